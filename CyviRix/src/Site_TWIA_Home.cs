/*
 * Automates one property quote on a carrier's web portal by driving a browser from page to page.
 * CarrierSpecificTranslator first converts the client and dwelling data into the exact option
 * texts and "true"/"false" strings the portal's controls expect, and stores them in fields that
 * the page handlers read later, so it has to run before any handler fills a page. ScanForPage
 * works out which page is showing from marker elements and returns the matching handler. Each
 * handler fills its page once, guarded by a visited flag. It then either clicks the advance
 * control (hands-free) or prompts the user, and waits until the page's marker goes away or the
 * user skips or cancels. PremiumPage reads the rated premium, records the quote and, in hands-free
 * mode, saves a draft and logs out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Page-driven automation whose handlers share state only through the fields below. The visited
    /// flags are set and never cleared, so an instance serves a single quote run: a second pass
    /// through a page skips the filling and only repeats the advance-and-wait part.
    /// </summary>
    class Site_TWIA_Home : Automation.WebSitePropertyCarrier
    {
        #region Declarations
        /// <summary>
        /// Used in user prompts and status text, in the credential lookup after a failed login, in
        /// the effective-date rule call, and passed to the replacement-cost helper so it can label
        /// its log entries.
        /// </summary>
        public override string CarrierName
        {
            get { return "TWIA"; }
        }

        /// <summary>
        /// Returns a new Guid on each call, but always with the same value, so comparisons and
        /// saved defaults stay consistent. It is stored as Carrier_Id when the user saves an
        /// agency-location default in NewSubmissionPage.
        /// </summary>
        public override Guid Carrier_Id
        {
            get { return new Guid("1187361c-4608-4713-bf46-aa3c4e93cff8"); }
        }
        /// <summary>
        /// Each visited flag is set on the first entry to its page so that its fields are filled
        /// only once. If the scan lands on the same page again, for example after a validation
        /// message keeps it open, only the advance-and-wait part runs, and values the user changed
        /// are not overwritten.
        /// </summary>
        private bool homePageVisited = false;
        private bool createAccountVisited = false;
        private bool newSubmissionVisited = false;
        private bool qualificationsVisited = false;
        private bool locationPageVisited = false;
        private bool riskPageVisited = false;
        /// <summary>
        /// Makes sure the window is maximized and brought to the front only on the first scan that
        /// finds an open browser, not on every later scan.
        /// </summary>
        private bool siteMaxed = false;


        /// <summary>
        /// The fields from here down to nameLast are written by CarrierSpecificTranslator and read
        /// by the page handlers. Most hold the exact option text of a portal select list, so a
        /// changed mapping must still match an option on the site.
        /// </summary>
        private string phoneNumber;
        private string policyEffectiveDate;
        /// <summary>
        /// Holds "true" or "false" as text because it is passed as the value of the first
        /// qualification radio button.
        /// </summary>
        private string countyCovered;
        /// <summary>
        /// Holds "true" or "false" as text and is used as the value of the flood question's radio
        /// button on the qualification page.
        /// </summary>
        private string floodInsurance;
        private string structureType;
        private string usageType;
        private string formType;
        /// <summary>
        /// Holds "true" when a wind/hail deductible is present and is not "Excluded", otherwise
        /// "false". RiskItemPage uses it as the value of the wind-driven rain radio button.
        /// </summary>
        private string windCoverage;
        private string construction;
        private string structureCondition;
        private string coverageA;
        private string coverageC;
        /// <summary>
        /// Set only when a global replacement-cost estimate exists, rounded with a step of 100.
        /// Whether it is blank decides the "true"/"false" answer to the personal-property
        /// replacement cost question in RiskItemPage.
        /// </summary>
        private string rceValue;
        private string allOtherPerils;
        /// <summary>
        /// Holds "10%" or "None", the option texts of the increased construction cost list.
        /// </summary>
        private string increasedConstructionCost;
        private string riskCategory;
        private string aptCondoConstruction;
        private string emailAddress;
        private string agencyName;
        /// <summary>
        /// Holds the first space-separated word of the agency name. NewSubmissionPage uses it as a
        /// looser partial-match fallback when the full name matches no agency location.
        /// </summary>
        private string agencyNameShort;
        private string agencyLocation;
        private string nameFirst;
        private string nameLast;
        /// <summary>
        /// Matched against ho.County with List.Contains, which needs an exact, case-sensitive
        /// match. "Galveston" matches, but "galveston" or "Galveston County" do not, and those
        /// answer the county qualification question with "false".
        /// </summary>
        private List<string> coveredCounties = new List<string>()
        {
            "Aransas",
            "Brazoria",
            "Calhoun",
            "Cameron",
            "Chambers",
            "Galveston",
            "Jefferson",
            "Kenedy",
            "Kleberg",
            "Matagorda",
            "Nueces",
            "Refugio",
            "San Patricio",
            "Willacy",
            "Harris"
        };
        #endregion Declarations

        /// <summary>
        /// Adds nothing to the base constructor. With HandsFree left false, the run is interactive:
        /// handlers fill fields and then wait for the user to click through.
        /// </summary>
        public Site_TWIA_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Reopens an existing submission instead of starting a new one. It enters the policy area,
        /// switches to the top_frame frame that holds the application's content, opens My
        /// Submissions and clicks the link whose text is "T" followed by the ID. For an ID of
        /// 12345, it clicks the link "T12345".
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Clicking Open Policy Center", LogFileName);
            browser.ButtonByValueClick("Open Policy Center");
            browser.FrameAttachById("top_frame");
            browser.LinkByTextClick("My Submissions", "Highlight");
            browser.LinkByTextClick("T" + PolicyID, "Highlight");
        }

        #region Page-Specific States
        /// <summary>
        /// Loads the saved agency location for this user and carrier. The null-conditional makes
        /// the value null when no "AgencyLocation" default exists, and a null value sends
        /// NewSubmissionPage into its automatic or user-driven selection path.
        /// </summary>
        protected override void GetDefaults()
        {
            agencyLocation = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AgencyLocation")?.DefaultValue;
        }
        /// <summary>
        /// Builds every derived field the page handlers need and always returns true. The order
        /// matters in one place: structureType must be set before GetAOPDeductible runs, because
        /// that method reads the field.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, CarrierName);
            // Caps the effective date. When the day difference reported for it is greater than 65,
            // the date is replaced with today plus 65 days in MM/dd/yyyy form, so a lead dated 90
            // days out is entered as 65 days out.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 65) policyEffectiveDate = DateTime.Now.AddDays(65).ToString("MM/dd/yyyy");
            agencyName = QRGlobals.agency.AgencyName;
            string[] agentSplit; 
            // string.Split always returns at least one element, so the length check always passes.
            // "Alpha Beta Agency" gives agencyNameShort "Alpha", and a name with no spaces becomes
            // its own short form.
            agentSplit = agencyName.Split(' ');
            if (agentSplit.Length >= 1)
            {
                agencyNameShort = agentSplit[0];
            }
            nameFirst = client.NameFirst;
            // Pads one-character names with a period, so "J" becomes "J." and an empty name
            // becomes ".". Names of two or more characters pass through unchanged.
            if(nameFirst.Length < 2)
            {
                nameFirst += ".";
            }
            nameLast = client.NameLast;
            if (nameLast.Length < 2)
            {
                nameLast += ".";
            }

            // Takes the first non-blank number in the order main, alternate, cell. If all three
            // are blank, phoneNumber is never assigned here and CreateAccountPage enters whatever
            // value it already holds.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) phoneNumber = client.PhoneNumber;
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt)) phoneNumber = client.PhoneNumberAlt;
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell)) phoneNumber = client.PhoneCell;
            // The branches are tried in order and the first match wins. Only the year-built and
            // flood-zone branches explain their choice in pqMessages. A non-blank zone without a
            // capital "V", such as "AE", gives "true". A zone such as "VE", or a blank zone, falls
            // through to "false" unless an earlier branch matched.
            if (ho.FloodPolicy)
            {
                floodInsurance = "true";
            }
            else if (CF.GetYearsDifferenceBetweenYears(ho.YearBuilt, "2009") > 0)
            {
                pqMessages += "Flood insurance requirement set to Yes based on age of home.\r\n\r\n";
                floodInsurance = "true";
            }
            else if (!string.IsNullOrWhiteSpace(ho.FloodZone) && !ho.FloodZone.Contains("V"))
            {
                pqMessages += "Flood insurance requirement set to Yes based on risk not in Flood zone V.\r\n\r\n";
                floodInsurance = "true";
            }
            else
            {
                floodInsurance = "false";
            }
            if (coveredCounties.Contains(ho.County)) countyCovered = "true";
            else countyCovered = "false";

            // Converts the lead's structure description into the portal's coverage-form option.
            // That option is also read by GetAOPDeductible a few lines below.
            structureType = GetStructureType(ho.StructureType);
            
            usageType = GetUsageType(ho.UsageType);
            if (!string.IsNullOrWhiteSpace(ho.WindHailDeductible) && ho.WindHailDeductible != "Excluded") windCoverage = "true";
            else windCoverage = "false";
            construction = GetConstruction(ho.Construction);
            aptCondoConstruction = GetAptCondoConstruction(ho.ConstructionType);

            structureCondition = GetStructureCondition(ho.QualityGrade);

            riskCategory = GetRiskCategory(ho.StructureType);
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            formType = GetFormType(ho.FormType);
            // Coverage amounts are reduced to digits so that "$250,000" becomes "250000" before it
            // goes into the portal's amount boxes. RiskItemPage may later replace coverageA with
            // the replacement-cost estimate.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            coverageC = CF.GetNumbersOnly(ho.CoverageC);
            // Uses a rounding step of 100 here. RiskItemPage rounds the same global value with a
            // step of 1000 when it replaces coverageA after the replacement-cost helper runs.
            if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue)) rceValue = CF.RoundUp(QRGlobals.RCEValue, 100);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            if (ho.IncreaseReplacementCostOnDwelling) increasedConstructionCost = "10%";
            else increasedConstructionCost = "None";

            return true;
        }
        /// <summary>
        /// Identifies the current page and returns the handler to run, or null. It tries three
        /// attach patterns in turn, each used only if the previous one found no window. It then
        /// deals with a session that was already open on the first scan, and finally checks page
        /// markers in a fixed order.
        /// </summary>
        protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
        {
            pageFound = false;

            browser.AttachToPageByURL("portal.twia.org",AttachToPageTimeoutLength);
            if (!browser.Exists) browser.AttachToPageByURL("https://portal.twia.org/twia/do/login",AttachToPageTimeoutLength);
            if (!browser.Exists) browser.AttachToPageByURL("twia.org", AttachToPageTimeoutLength);
            // Runs only on the first scan, when a portal window was already open. Hands-free mode
            // always logs out and closes it so the run starts from a fresh login. Interactive mode
            // asks the user, and only a "No" answer logs out and closes. "Yes" keeps the session,
            // and the handlers continue from the page it is on.
            if (firstRun && browser.Exists)
            {
                browser.FrameAttachById("top_frame");
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.LinkByTextClick("Log Out");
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
                        browser.LinkByTextClick("Log Out");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }

            }

            // With no window found, the first scan returns CreateSite to open the site and clears
            // firstRun. On any later scan, a missing window means the site was closed, so the scan
            // returns null with pageFound false.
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
            else
            {
                //Maximizes browser window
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

                pageFound = true;
                firstRun = false;

                // The markers are checked in a fixed order and the first hit decides the page. A
                // page that shows several marker texts is therefore routed to the earliest check;
                // for example, "Location Information" is tested before "Locations and Risk Items".
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;
                else if (browser.TextBoxByIdExists("frmLogin_UserName"))
                {
                    return LoginPage;
                }
                else
                {
                    // A hands-free run that reached this point without passing the login page is
                    // using an existing session. The code logs out and expects a login form with a
                    // j_username box. If that form does not appear, it records a zero quote and
                    // closes, because the session could not be checked.
                    if (!LoginVisited && handsFree)
                    {
                        browser.LinkByTextClick("Log Out");
                        CF.WaitUsingTicks(1);
                        if (!browser.TextBoxByNameExists("j_username"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }
                    // The landing page offers an "Open Policy Center" button. Every lookup after
                    // that targets the top_frame frame, so the frame is attached before the
                    // markers below are tested.
                    if (browser.ButtonByValueExists("Open Policy Center"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Open Policy Center", LogFileName);
                        browser.ButtonByValueClick("Open Policy Center");
                    }
                    browser.FrameAttachById("top_frame");

                    if (browser.LinkByIdExists("Desktop:DesktopMenuActions"))
                        return HomePage;
                    else if (browser.TextBoxByIdExists("CreateAccount:CreateAccountScreen:CreateAccountDV:CreateAccountContactInputSet:FirstName"))
                        return CreateAccountPage;
                    else if (browser.SpanByTextExists("Account File Summary"))
                        return NewSubmissionPage;
                    else if (browser.SpanByTextExists("Qualification"))
                        return QualificationPage;
                    else if (browser.SpanByTextExists("Policy Info"))
                        return PolicyInfoPage;
                    else if(browser.DivByTextExists("Location Information") || browser.SpanByTextExists("Location Information"))
                        return LocationPage;
                    else if (browser.SpanByTextExists("Locations and Risk Items"))
                        return RiskItemPage;
                    else if (browser.SpanByTextExists("Summary"))
                        return PremiumPage;
                    else if (browser.ElementByTextExists("The system you tried to access is currently unavailable"))
                        return SystemUnavailablePage;
                }
            }
            // Reached when a window exists but no marker matched, for example while a page is
            // still loading. pageFound stays true.
            return null;
        }

        /// <summary>
        /// Reads the values the portal accepted back from the building popup into PQ, so the saved
        /// quote reflects the page and not the lead. The structure insurance amount is preferred
        /// for CoverageA, with the personal-property amount as the fallback. AllOtherPerils is read
        /// from whichever deductible list exists. The hurricane deductible is not read here and is
        /// only reformatted.
        /// </summary>
        protected override void GetCurrentCoverages()
        {

            if (browser.TextBoxByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureInsuranceAmount", "NoRegEx"))
            {
                PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureInsuranceAmount", "NoRegEx"));
            }
            else if (browser.TextBoxByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:PPInsuranceAmount"))
            {
                PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:PPInsuranceAmount", "NoRegEx"));
            }


            if (browser.TextBoxByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:ReplacementCostNonMSB", "NoRegEx"))
            {
                PQ.CoverageC = browser.TextBoxByNameGetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:ReplacementCostNonMSB", "NoRegEx");
            }

            if (browser.SelectListByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureDeductible"))
            {
                PQ.AllOtherPerils = browser.SelectListByNameGetSelection("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureDeductible");
            }
            else if (browser.SelectListByIdExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:PPDeductible"))
            {
                PQ.AllOtherPerils = browser.SelectListByNameGetSelection("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:PPDeductible");
            }
            // Turns the portal's labeled option back into a plain percentage: "1% ($100 min.)" is
            // stored as "1%".
            if (PQ.AllOtherPerils.Contains("($100 min.)"))
            {
                PQ.AllOtherPerils = "1%";
            }
            // Both deductible values pass through DeductibleFormatter via the "{0}" format, so
            // each is stored in that formatter's output form.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }
        /// <summary>
        /// Handles the maintenance page. Hands-free mode records a zero quote with an explanation,
        /// marks the run invalid and closes the browser. Interactive mode shows a message and waits
        /// until its element check ends or the user moves to the next site or cancels. It always
        /// returns an empty string.
        /// </summary>
        private string SystemUnavailablePage()
        {
            infoBox.Update(browser.SafehWnd(), "System Unavailable Page", LogFileName);
            if (handsFree)
            {
                CreateZeroQuote("TWIA System unavailable. Site is under maintenance.");
                result = "System Unavailable.";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "System Unavailable, close site to continue with next quote.", LogFileName, true);
                while (browser.ElementByTextExists("aProblemsLoggingInForgotPw") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }
            return "";
        }
        /// <summary>
        /// Fills the login form once per run. While "Login Failure:" shows, it handles the failure
        /// according to mode. The loop also ends when the user skips or cancels quoting.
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

            bool CredsChecked = false;

            while (browser.TableCellByTextExists("Login Failure:") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.TableCellByTextExists("Login Failure:"))
                {
                    // In hands-free mode nobody can supply new credentials, so the run is ended
                    // with an "invalid logins" zero quote and the browser is closed.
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
                        // The local CredsChecked flag limits the credential prompt to one time per
                        // call to this method. Later passes of the loop just wait for the failure
                        // message to go away.
                        if (!CredsChecked)
                        {
                            CredsChecked = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // Keeps the credentials that were in use before the check, so they can
                            // be compared with the logins loaded afterwards. Only a changed
                            // username or password leads to a retry.
                            var tempLogin = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            var CredsChanged = false;
                            if (tempLogin.Username != CLI.Username || tempLogin.Password != CLI.Password) CredsChanged = true;

                            if (CredsChanged)
                            {
                                browser.ButtonByValueClick("Retry Login");
                                CF.WaitUsingTicks(1);
                                FillLogin();
                            }
                        }
                    }
                }

            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName); return "";
        }
        /// <summary>
        /// Enters the username, password and terms checkbox, then clicks the login button, in that
        /// order. Each step stops the method when the browser helper returns "NoPage", which means
        /// the page is gone, so no later field is typed into a missing page.
        /// </summary>
        protected override void FillLogin()
        {

            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("frmLogin_UserName", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("frmLogin_Password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Checking Terms of Use", LogFileName);
            if (browser.CheckBoxByNameCheck("termsAndConditions") == "NoPage") return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByIdClick("btnLogin", "Highlight", "NoRegEx") == "NoPage") return;
        }
        /// <summary>
        /// Adds the building risk item. On first entry it fills the building popup's general tab,
        /// optionally runs the separate replacement-cost helper, fills the coverages tab, reads the
        /// accepted values back, and confirms. Every step returns "Closed Unexpectedly" as soon as
        /// a browser call reports "NoPage". On later entries it only advances or prompts and waits.
        /// </summary>
        private string RiskItemPage()
        {
            infoBox.Update(browser.SafehWnd(), "Risk Item Page", LogFileName);
            if (!riskPageVisited)
            {
                riskPageVisited = true;
                
                infoBox.Update(browser.SafehWnd(), "Clicking New Item", LogFileName);
                if (browser.LinkByIdClick("SubmissionWizard:LOBWizardStepGroup:LineWizardStepSet:CPBuildingsScreen:CPBuildingsAndLocationsLV:0:Actions:AddBuilding:AddNewBuilding", "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Risk Category", LogFileName);
                // The risk category is always set to the same fixed option text, whatever the lead
                // contains. The riskCategory field is not read here.
                if (browser.SelectListByNameSetBySelection("CPBuildingPopup:CPBuildingExtCV:RiskCategory", "Residential Structures with the Option to add Personal Property", "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Risk Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:CoverageForm", structureType, "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);

                // The link appears only for some risk types. When it does, the replacement-cost
                // helper runs in the same browser and produces a number to import.
                if (browser.LinkByIdExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingResMSBExtPanelSet:GoToMSB"))
                {
                    if (browser.LinkByIdClick("CPBuildingPopup:CPBuildingExtCV:CPBuildingResMSBExtPanelSet:GoToMSB", "Highlight") == "NoPage") return "Closed Unexpectedly";

                    // The using block disposes the helper once its number has been read. An
                    // exception from StartRCE is written to the shared log and the helper's log
                    // and is not rethrown, so the quote continues without an imported value.
                    using (Site_MSB_RCE x = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, FindRCE:false,rceReturns:true))
                    {
                        try
                        {
                            x.StartRCE();
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error occurred in " + x.CarrierName + " and recorded to the " + x.LogFileName + " Log File", "BelmeRo");
                            Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, x.LogFileName);
                        }

                        // The helper drives the same browser elsewhere, so the portal page and its
                        // top_frame frame must be attached again before any popup field can be
                        // found.
                        browser.AttachToPageByURL("https://portal.twia.org/",AttachToPageTimeoutLength);
                        browser.FrameAttachById("top_frame");

                        if (!string.IsNullOrWhiteSpace(x.msbPolicyNumReturnValue))
                        {
                            // The number goes into both the number box and its confirmation box,
                            // with Tab pressed after each. Import is clicked only when the helper
                            // returned a non-blank number.
                            browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingResMSBExtPanelSet:MSBNumber", x.msbPolicyNumReturnValue, "Highlight", "PressTab");
                            browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingResMSBExtPanelSet:MSBNumberConfirm", x.msbPolicyNumReturnValue, "Highlight", "PressTab");
                            browser.LinkByIdClick("CPBuildingPopup:CPBuildingExtCV:CPBuildingResMSBExtPanelSet:ImportMSB", "Highlight");
                        }
                    }
                    // After the helper runs, the global estimate, rounded with a step of 1000,
                    // becomes the structure amount entered on the coverages tab below.
                    if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue)) coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:OccupancyType", usageType, "Highlight") == "NoPage") return "Closed Unexpectedly";


                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:CompanionPolicyType", formType, "Highlight") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Structure Condition", LogFileName);
                if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:StructureCondition", structureCondition, "Highlight") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Wind Driven Rain Coverage", LogFileName);
                if (browser.RadioButtonByNameAndValueClick("CPBuildingPopup:CPBuildingExtCV:WindRainCoverage", windCoverage, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Construction Date", LogFileName);

                // Some forms show month and day lists instead of a date box. January 1 is chosen
                // in them, with a pause and a page-complete wait between the two because the day
                // list depends on the month. In the text-box form, a YearBuilt of 1995 becomes
                // "01/01/1995".
                if (browser.SelectListByIdExists("CPBuildingPopup:CPBuildingExtCV:CPConstructionDateExtInputSet:CPResMSBConstructionDateExtInputSet:0:Month"))
                {
                    browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:CPConstructionDateExtInputSet:CPResMSBConstructionDateExtInputSet:0:Month", "1", "Highlight");
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete(10);
                    browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:CPConstructionDateExtInputSet:CPResMSBConstructionDateExtInputSet:0:Day", "1", "Highlight");
                }
                else
                {
                    if (browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:CPConstructionDateExtInputSet:ConstructionDate", "01/01/" + ho.YearBuilt, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(2);
                if(browser.TextBoxByNameExists("CPBuildingPopup:CPBuildingExtCV:ConstructionDetails:MSBNumberOfStoriesFieldNonMSB"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                    if (browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:ConstructionDetails:MSBNumberOfStoriesFieldNonMSB", ho.Stories, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // These lists appear only for risk types rated as commercial. The wall type comes
                // from aptCondoConstruction, and the second list always receives the same fixed
                // option text.
                if (browser.SelectListByNameExists("CPBuildingPopup:CPBuildingExtCV:ExteriorWallForCommerciallyRated:ConstructionTypeNonMSB"))
                {
                    if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:ExteriorWallForCommerciallyRated:ConstructionTypeNonMSB", aptCondoConstruction, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:ExteriorWallForCommerciallyRated:BGIISymbolDescTypeListNonMSB", "B - Ordinary - Frame or Brick", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("CPBuildingPopup:CPBuildingExtCV:ConstructionDetails:CPExteriorWallsExtInputSet:ExteriorWallsNonMSB"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exterior Walls", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:ConstructionDetails:CPExteriorWallsExtInputSet:ExteriorWallsNonMSB", construction, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                

                CF.WaitUsingTicks(1);
                // Compared with the lead's raw construction value rather than the mapped one,
                // because GetConstruction turns "Superior" into an ordinary option text.
                if(ho.Construction == "Superior")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Superior Construction", LogFileName);
                    if (browser.CheckBoxByIdCheck("CPBuildingPopup:CPBuildingExtCV:ConstructionDetails:SuperiorConstruction", construction, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if(browser.RadioButtonByNameExists("CPBuildingPopup:CPBuildingExtCV:CPConstructionDateExtInputSet:Wpi8ExceptionHistoryStructuresID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting WPI-8 Exclusion", LogFileName);
                    // When the WPI-8 question is shown, it is always answered "false".
                    if (browser.RadioButtonByNameAndValueClick("CPBuildingPopup:CPBuildingExtCV:CPConstructionDateExtInputSet:Wpi8ExceptionHistoryStructuresID", "false", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                

                infoBox.Update(browser.SafehWnd(), "Clicking Coverages Tab", LogFileName);
                // The coverage fields below are only on the coverages tab, so that tab is opened
                // and given a moment to load first.
                if (browser.LinkByNameClick("CPBuildingPopup:CPBuildingExtCV:BuildingCoveragesTab", "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);



                infoBox.Update(browser.SafehWnd(), "Setting Insurance Amount", LogFileName);
                if (browser.TextBoxByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureInsuranceAmount"))
                {
                    if (browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureInsuranceAmount", coverageA, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:PPInsuranceAmount"))
                {
                    if (browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:PPInsuranceAmount", coverageC, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureDeductible"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Actual Cash Value", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureDeductible", allOtherPerils, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:PPDeductible"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:PPDeductible", allOtherPerils, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if(browser.RadioButtonByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:rccMyModifierID"))
                {
                    // Gives the text "true" when rceValue is non-blank and "false" otherwise,
                    // which is the value of the replacement-cost radio button. With "false", the
                    // replacement cost box gets coverageC; with "true", it gets rceValue.
                    string rce = (!string.IsNullOrWhiteSpace(rceValue)).ToString().ToLower();
                    

                    if (browser.RadioButtonByNameAndValueClick("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:rccMyModifierID", rce, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    if (browser.TextBoxByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:ReplacementCostNonMSB"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName);
                        if (browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:ReplacementCostNonMSB", (rce == "false" ? coverageC : rceValue), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (browser.TextBoxByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:ACV"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Actual Cash Value", LogFileName);
                        // Enter is pressed after the actual cash value, which takes effect on the
                        // popup before the structure fields are set.
                        if (browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:ACV", coverageC, "Highlight", "NoRegEx", "PressEnter") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                
                if(browser.TextBoxByNameExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:ReplacementCostNonMSB"))
                {
                    // A non-blank rceValue is replaced with coverageA before the structure
                    // replacement cost box is filled with coverageA.
                    if(!string.IsNullOrWhiteSpace(rceValue))
                    {
                        rceValue = coverageA;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName);

                    if (browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:ReplacementCostNonMSB", coverageA, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(1);

                if (browser.SelectListByIdExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureCoinsurance1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible Amount Coinsurance", LogFileName);
                    // Coinsurance is always set to "80%" when the list is present.
                    if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:StructureCoinsurance1", "80%", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:iccPercentModifierExtID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible Amount Coinsurance", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:StructureCoverageInputGroup:iccPercentModifierExtID", increasedConstructionCost, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);

                // Reads the accepted coverages back into PQ while the popup is still open, because
                // these field names exist only inside it.
                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Clicked Ok Button", LogFileName);
                if (browser.LinkByIdClick("CPBuildingPopup:Update") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);
                // If confirming is rejected for a missing actual cash value, the value is entered
                // again and confirmation is clicked once more. No further retry is made.
                if(browser.SpanByTextExists("Actual Cash Value : Missing required field \"Actual Cash Value\""))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Actual Cash Value", LogFileName);
                    if (browser.TextBoxByNameSetValue("CPBuildingPopup:CPBuildingExtCV:CPBuildingCovExtDV:PersonalPropertyCoverageInputGroup:ACV", coverageC, "Highlight", "NoRegEx", "PressEnter") == "NoPage") return "Closed Unexpectedly";

                    if (browser.LinkByIdClick("CPBuildingPopup:Update") == "NoPage") return "Closed Unexpectedly";
                }

            }
            // This runs on every entry, including re-entries that skip the filling. Hands-free
            // mode asks the portal to rate the quote, and interactive mode leaves that click to
            // the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Calculate Premium Button", LogFileName);
                if (browser.LinkByIdClick("SubmissionWizard:LOBWizardStepGroup:LineWizardStepSet:CPBuildingsScreen:JobWizardToolbarButtonSet:QuoteOrReview__dup_1") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Calculate Premium", LogFileName, true);
            }


            while ((browser.SpanByTextExists("Locations and Risk Items") || browser.SpanByTextExists("New Item(s)")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills the risk location popup once: county, street address, city and ZIP. It then
        /// confirms (hands-free) or prompts, and stays in a loop while the location popup is shown.
        /// The loop answers a follow-up question and watches for an ineligibility message.
        /// </summary>
        private string LocationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Location Page", LogFileName);
            if (!locationPageVisited)
            {
                locationPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                // The county is chosen by exact option text from ho.County, so the lead's county
                // must be spelled the way the portal lists it.
                if (browser.SelectListByIdSetBySelection("CPLocationPopup:CPLocationDetailExtPanelSet:AccountLocationDetailExtPanelSet:County", ho.County, "Highlight") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByNameSetValue("CPLocationPopup:CPLocationDetailExtPanelSet:AccountLocationDetailExtPanelSet:StreetAddress:LocationExtInputSet:AddressLine1", ho.Address, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByNameSetValue("CPLocationPopup:CPLocationDetailExtPanelSet:AccountLocationDetailExtPanelSet:City", ho.City, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByNameSetValue("CPLocationPopup:CPLocationDetailExtPanelSet:AccountLocationDetailExtPanelSet:PostalCodePicker", ho.Zip, "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);


            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked OK Button", LogFileName);
                if (browser.LinkByIdClick("CPLocationPopup:Update") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click OK", LogFileName, true);
            }

            // The popup can stay open after confirming, either because a further question was
            // added or because a message was shown. The loop checks for both cases each second.
            while ((browser.DivByTextExists("Location Information") || browser.SpanByTextExists("Location Information")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { 

                CF.WaitUsingTicks(1);

                // The inside-city-limits question appears only for some locations. It is always
                // answered "true", the note about the location limit is added to pqMessages, and
                // the popup is confirmed again.
                if (browser.RadioButtonByNameExists("CPLocationPopup:CPLocationDetailExtPanelSet:AccountLocationDetailExtPanelSet:InsideCityLimits"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Harris County Location", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("CPLocationPopup:CPLocationDetailExtPanelSet:AccountLocationDetailExtPanelSet:InsideCityLimits", "true", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    pqMessages += "Quote is only valid if dwelling is east of Highway 146.";

                    infoBox.Update(browser.SafehWnd(), "Clicked OK Button", LogFileName);
                    if (browser.LinkByIdClick("CPLocationPopup:Update") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.DivByClassExists("message"))
                {
                    string messageText = browser.DivByClassGetText("message");
                    if(!string.IsNullOrWhiteSpace(messageText) && messageText.Contains("is not eligible for coverage"))
                    {
                        string policyNumText = browser.SpanByIdGetText("SubmissionWizard:JobWizardInfoBar:AccountNumber_link");
                        // Takes the text after the first "#" and trims it, so "Account #A1234 "
                        // gives "A1234". When no "#" is present, IndexOf returns -1, the substring
                        // starts at 0, and the whole text is used.
                        string policyNumber = policyNumText.Substring(policyNumText.IndexOf('#')+1).Trim();
                        pqMessages += "County is not eligible for coverage";
                        CreateZeroQuote(messageText, policyNumber);
                        if (handsFree)
                        {
                            // After recording a zero quote for the ineligible county, a hands-free
                            // run attaches to the application page, clicks log out without
                            // waiting, closes the "Message from webpage" dialog if it appears, and
                            // closes the browser. It also sets valid to false so the run is not
                            // treated as a good quote.
                            browser.AttachToPageByURL("https://portal.twia.org/pc/PolicyCenter.do", AttachToPageTimeoutLength, false);
                            browser.FrameAttachById("top_frame");
                            browser.LinkByIdClick("TabBar:agentPortalLogOutTabBarLink", "HighLight", "NoRegEx", "NoWait");
                            valid = false;
                            CF.WaitUsingTicks(1);
                            if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                            CF.WaitUsingTicks(1);
                            if (browser.Exists) browser.Close();
                        }
                        else
                        {
                            // In interactive mode the message is shown to the user, and the code
                            // waits until the location popup disappears or the user moves on.
                            infoBox.Update(browser.SafehWnd(), messageText+" Close site to continue with next quote.", LogFileName, true);
                            while ((browser.DivByTextExists("Location Information") || browser.SpanByTextExists("Location Information")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        }
                    }
                }
                    
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Nothing on this page is filled. Hands-free mode clicks the "&gt;" next control,
        /// interactive mode asks the user to check and continue, and both wait until "Policy Info"
        /// is no longer shown.
        /// </summary>
        private string PolicyInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Template Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.SpanByTextClick(">", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Information is Correct and Click Next", LogFileName, true);
            }

            while ((browser.SpanByTextExists("Policy Info")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Answers three qualification questions by their row position 0, 1 and 2. The
        /// county-covered flag, a fixed "true" and the flood flag are used in that order, with a
        /// pause and a page-complete wait between answers because an answer can refresh the form.
        /// The loop that follows reacts to the two warnings the portal can show.
        /// </summary>
        private string QualificationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Qualifications Page", LogFileName);
            if (!qualificationsVisited)
            {
                qualificationsVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Risk Items", LogFileName);
                if (browser.RadioButtonByNameAndValueClick("SubmissionWizard:SubmissionWizard_PreQualificationScreen:PreQualQuestionSetsDV:QuestionSetsDV:0:QuestionSetLV:0:QuestionInputSet:BooleanRadioInput", countyCovered, "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();

                infoBox.Update(browser.SafehWnd(), "Setting Evidence of Declination", LogFileName);
                // The second question is always answered "true", regardless of the lead.
                if (browser.RadioButtonByNameAndValueClick("SubmissionWizard:SubmissionWizard_PreQualificationScreen:PreQualQuestionSetsDV:QuestionSetsDV:0:QuestionSetLV:1:QuestionInputSet:BooleanRadioInput", "true", "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();

                infoBox.Update(browser.SafehWnd(), "Setting Flood Insurance", LogFileName);
                if (browser.RadioButtonByNameAndValueClick("SubmissionWizard:SubmissionWizard_PreQualificationScreen:PreQualQuestionSetsDV:QuestionSetsDV:0:QuestionSetLV:2:QuestionInputSet:BooleanRadioInput", floodInsurance, "Highlight") == "NoPage") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.SpanByTextClick(">", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }


            while ((browser.SpanByTextExists("Qualification")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Shown when the first answer puts the risk outside the coverage area. Hands-free
                // mode parses the account number the same way as LocationPage, records a zero
                // quote, logs out, sets valid to false and closes. Interactive mode only asks the
                // user to check the answer.
                if (browser.SpanByTextExists("Only include those risk items that are located in the TWIA coverage area."))
                {
                    if (handsFree)
                    {
                        string policyNumText = browser.SpanByIdGetText("SubmissionWizard:JobWizardInfoBar:AccountNumber_link");
                        string policyNumber = policyNumText.Substring(policyNumText.IndexOf('#') + 1).Trim();

                        CreateZeroQuote("Dwelling is not inside TWIA coverage area", policyNumber);
                        browser.AttachToPageByURL("https://portal.twia.org/pc/PolicyCenter.do", AttachToPageTimeoutLength, false);
                        browser.FrameAttachById("top_frame");
                        browser.LinkByIdClick("TabBar:agentPortalLogOutTabBarLink", "HighLight", "NoRegEx", "NoWait");
                        valid = false;
                        if (browser.Exists) browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify dwelling is inside TWIA coverage area to continue.", LogFileName, true);
                    }
                }

                // The flood warning is shown as either a span or a div. It adds a note to both the
                // description and pqMessages, and in hands-free mode clicks ">" again so the quote
                // can go on past the warning.
                if(browser.SpanByTextExists("You will not be able to submit the application for UW Approval until flood insurance requirements are met.") || browser.DivByTextExists("You will not be able to submit the application for UW Approval until flood insurance requirements are met."))
                {
                    addDesc += " Check messages for UW messages.";
                    pqMessages += "You will not be able to submit the application for UW Approval until flood insurance requirements are met.\r\n";
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                        if (browser.SpanByTextClick(">", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify prompt regarding flood insurance and click next to cvontinue quote.", LogFileName, true);
                    }
                }
            }
                
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Starts a new submission from the account page. It sets the effective date and chooses
        /// the agency location, then continues or prompts, and waits while a "Continue" control is
        /// shown. The loop also retries once an "Agency Location is required" message appears.
        /// </summary>
        private string NewSubmissionPage()
        {
            infoBox.Update(browser.SafehWnd(), "New Submission Page", LogFileName);

            
            if (!newSubmissionVisited)
            {
                newSubmissionVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking New Submission", LogFileName);
                browser.LinkByIdClick("AccountFile:AccountFileMenuActions:AccountFileMenuActions_Create:AccountFileMenuActions_NewSubmission", "Highlight");

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("NewSubmission:NewSubmissionScreen:DefaultPPEffDate", policyEffectiveDate, "Highlight") == "NoPage") return "Closed Unexpectedly";

                // A saved default is selected by exact option text. Without one, the choice
                // depends on the mode and on how many options the list holds.
                if (!string.IsNullOrWhiteSpace(agencyLocation))
                {
                    if (browser.SelectListByIdSetBySelection("NewSubmission:NewSubmissionScreen:AgencyLocationExtID", agencyLocation, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    List<string> selections = browser.SelectListByIdGetAllSelectionsReturnList("NewSubmission:NewSubmissionScreen:AgencyLocationExtID");
                    if (handsFree)
                    {
                        // With exactly two options, the second is taken and named in pqMessages.
                        // With fewer than two, nothing is chosen here, and the "Agency Location is
                        // required" retry in the wait loop below may supply one.
                        if (selections.Count == 2)
                        {
                            if (browser.SelectListByIdSetBySelection("NewSubmission:NewSubmissionScreen:AgencyLocationExtID", selections[1], "Highlight") == "NoPage") return "Closed Unexpectedly";
                            pqMessages = pqMessages + "Agency value used is  + " + selections[1] + ".";
                        }
                        else if (selections.Count > 2)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("NewSubmission:NewSubmissionScreen:AgencyLocationExtID", agencyName, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            if (browser.SelectListByIdGetSelection("NewSubmission:NewSubmissionScreen:AgencyLocationExtID") == "<none selected>")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Partial Agency", LogFileName);
                                if (browser.SelectListByIdSetBySelectionPartialMatch("NewSubmission:NewSubmissionScreen:AgencyLocationExtID", agencyNameShort, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            }
                            if (browser.SelectListByIdGetSelection("NewSubmission:NewSubmissionScreen:AgencyLocationExtID") == "<none selected>")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Agency Again", LogFileName);
                                if (browser.SelectListByIdSetBySelection("NewSubmission:NewSubmissionScreen:AgencyLocationExtID", selections[1], "Highlight") == "NoPage") return "Closed Unexpectedly";
                                pqMessages = pqMessages + "Agency value used is  + " + selections[1] + ".";
                            }
                            if (browser.SelectListByIdGetSelection("NewSubmission:NewSubmissionScreen:AgencyLocationExtID") == "<none selected>")
                            {
                                CreateZeroQuote("Agency Location could not be determined. Please run in execute to select a default Agency Location");
                                result = "Agency Location Required";
                                browser.LinkByTextClick("Log Out");
                                browser.Close();
                            }
                        }
                        
                    }
                    else
                    {
                        // The first entry is blanked and the combo box's selection set to "", so
                        // the dialog opens without a preselected location and the user has to pick
                        // one.
                        selections[0] = "";
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Please select an Agency Location", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please select an Agency Location.";
                        CB.cboComboBox.DataSource = selections;
                        CB.lblEntry.Text = "Agency Location"; 
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        agencyLocation = CB.cboComboBox.Text;

                        // When "always use" is ticked, the choice is saved as this user's default
                        // for this carrier. The Id of an existing "AgencyLocation" default is
                        // reused, or 0 when none exists, so a later run's GetDefaults finds the
                        // value.
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            List<CarrierDefault> defaultList = new List<CarrierDefault>();

                            defaultList.Add(new CarrierDefault
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName ="AgencyLocation",
                                DefaultValue = CB.cboComboBox.Text,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AgencyLocation")?.Id ?? 0
                            });

                            QRFrontDoorClient.SaveCarrierDefaults(defaultList);
                        }

                        if (browser.SelectListByIdSetBySelection("NewSubmission:NewSubmissionScreen:AgencyLocationExtID", agencyLocation, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        // The dialog reference is cleared after the chosen location has been
                        // entered, so the next prompt builds a fresh dialog.
                        CB = null;
                    }
                }
                
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
                if (browser.SpanByTextClick("Continue", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            while ((browser.SpanByTextExists("Continue")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (browser.DivByClassExists("message"))
                {
                    string message = browser.DivByClassGetText("message");
                    if(message == "Agency Location is required")
                    {
                        string selectList = browser.SelectListByIdGetAllSelections("NewSubmission:NewSubmissionScreen:AgencyLocationExtID");
                        if(!string.IsNullOrWhiteSpace(selectList))
                        {
                            // The option list is split on '*' and the second part is selected,
                            // then Continue is clicked again. For "a*b*c", the option "b" is
                            // selected.
                            string useTheOption = selectList.Split('*')[1];
                            if (browser.SelectListByIdSetBySelection("NewSubmission:NewSubmissionScreen:AgencyLocationExtID", useTheOption, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            if (browser.SpanByTextClick("Continue", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                }
            }


            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }


        /// <summary>
        /// Fills the new account's contact details once: phone, email, first address line and the
        /// second line only when it is present. It then validates the address. It picks the first
        /// suggested address if one is offered, otherwise the alternative radio option, and
        /// confirms with OK.
        /// </summary>
        private string CreateAccountPage()
        {

            infoBox.Update(browser.SafehWnd(), "Create Account Page", LogFileName);

            if (!createAccountVisited)
            {
                createAccountVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Home Phone", LogFileName);
                if (browser.TextBoxByIdSetValue("CreateAccount:CreateAccountScreen:CreateAccountDV:CreateAccountContactInputSet:HomePhone", phoneNumber, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
                if (browser.TextBoxByIdSetValue("CreateAccount:CreateAccountScreen:CreateAccountDV:CreateAccountContactInputSet:EmailAddress1", emailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdSetValue("CreateAccount:CreateAccountScreen:CreateAccountDV:AddressInputSet:AddressLine1", client.Address, "Highlight") == "NoPage") return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    if (browser.TextBoxByIdSetValue("CreateAccount:CreateAccountScreen:CreateAccountDV:AddressInputSet:AddressLine2", client.Address2, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicking Validate Address", LogFileName);
                if (browser.SpanByTextClick("Validate Address", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";

                if (browser.RadioButtonByIdExists("AddressSearchPopup:AddressSearchScreen:SuggestedAddressesLV:0:PickListAddressSelectedCell"))
                {
                    if (browser.RadioButtonByIdClick("AddressSearchPopup:AddressSearchScreen:SuggestedAddressesLV:0:PickListAddressSelectedCell", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.RadioButtonByIdExists("AddressSearchPopup:AddressSearchScreen:6"))
                {
                    if (browser.RadioButtonByIdClick("AddressSearchPopup:AddressSearchScreen:6", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Clicking OK", LogFileName);
                if (browser.SpanByTextClick("OK", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            // Hands-free mode clicks Update to create the account. Both modes wait while an
            // "Update" span or the screen's message div is shown, so a validation error keeps this
            // handler waiting.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Update Button", LogFileName);
                if (browser.LinkByIdClick("CreateAccount:CreateAccountScreen:Update", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and Click Update", LogFileName, true);
            }
            while ((browser.SpanByTextExists("Update") || browser.DivByIdExists("CreateAccount:CreateAccountScreen:0")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Starts from the desktop. It opens the Account tab's menu, checks that a New Account link
        /// is present, and fills the new-account search form with the client's name and address
        /// before searching. Hands-free mode then clicks "Create New Individual Account". Both
        /// modes wait while any of the three markers from this step remain.
        /// </summary>
        string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            if (!homePageVisited)
            {
                homePageVisited = true;

                if (browser.LinkByIdClick("TabBar:AccountTab_arrow", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                // A missing New Account link is taken to mean these logins cannot create new
                // quotes. Hands-free mode records a zero quote, marks the run invalid and closes.
                // Interactive mode waits until the desktop is left or the user moves on.
                if (browser.LinkByIdExists("TabBar:AccountTab:AccountTab_NewAccount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking New Account", LogFileName);
                    if (browser.LinkByIdClick("TabBar:AccountTab:AccountTab_NewAccount", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Logins do not have ability to create new quote.");
                        result = "Cannot create new quote.";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Logins do not have ability to create new quote. close site to continue with next quote.", LogFileName, true);
                        while (browser.LinkByIdExists("Desktop:DesktopMenuActions") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                    return "";
                }
           
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                // nameFirst and nameLast come from the translator, so one-letter names arrive
                // padded with a period.
                if (browser.TextBoxByIdSetValue("NewAccount:NewAccountScreen:NewAccountSearchDV:FirstName", nameFirst, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("NewAccount:NewAccountScreen:NewAccountSearchDV:LastName", nameLast, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("NewAccount:NewAccountScreen:NewAccountSearchDV:AddressAutofillSearchInputSet:DVCityExt", client.City, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                if (browser.TextBoxByIdSetValue("NewAccount:NewAccountScreen:NewAccountSearchDV:AddressAutofillSearchInputSet:DVCountyExt", client.County, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // State and country are chosen by option value, not display text, so client.State
                // must be in the list's value form. The country value is always "US".
                if (browser.SelectListByIdSetByValue("NewAccount:NewAccountScreen:NewAccountSearchDV:AddressAutofillSearchInputSet:DVStateExt", client.State, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.TextBoxByIdSetValue("NewAccount:NewAccountScreen:NewAccountSearchDV:AddressAutofillSearchInputSet:DVPostalCodeExt", client.Zip, "Highlight") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Country", LogFileName);
                if (browser.SelectListByIdSetByValue("NewAccount:NewAccountScreen:NewAccountSearchDV:AddressAutofillSearchInputSet:DVCountry", "US", "Highlight") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName);
                if (browser.SpanByIdClick("NewAccount:NewAccountScreen:NewAccountSearchDV:SearchAndResetInputSet:SearchLinksInputSet:Search_link", "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Create New Individual Account", LogFileName);
                if (browser.LinkByIdClick("NewAccount:NewAccountScreen:NewAccountSearchResultsLV_tb:NewAccountButton2", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Create New Individual Account", LogFileName, true);
            }


                while ((browser.SpanByTextExists("Create New Individual Account") || browser.SpanByIdExists("NewAccount:NewAccountScreen:NewAccountSearchDV:SearchAndResetInputSet:SearchLinksInputSet:Search_link") || browser.LinkByIdExists("Desktop:DesktopMenuActions")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Reads the rated premium and records a quote each time a new non-zero premium appears. wo
        /// keeps the last recorded premium text, and a repeated value is not saved a second time.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            string premium = browser.SpanByIdGetText("SubmissionWizard:SubmissionWizard_QuoteScreen:RatingCumulDetailsPanelSet:locationIterator:0:0:PremiumsAndSurchargesAmountCellBold");

            // Only digits and the decimal point are kept, so "$1,234.50" becomes "1234.50". The
            // comparison with "0" and with wo uses this stripped text.
            premium = CF.GetNumbersAndDecimalOnly(premium);
            if (premium != "0" && premium != wo)
            {
                wo = premium;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                PQ.PolicyId = browser.SpanByIdGetText("SubmissionWizard:SubmissionWizard_QuoteScreen:Quote_SummaryDV:JobNumber");
                PQ.PremiumText = wo;

                // Hands-free mode creates the quote record, saves the submission as a draft, logs
                // out without waiting, closes the "Message from webpage" dialog if it appears, and
                // closes the browser. Interactive mode lets the user adjust the description when
                // the record is created, then asks them to log out and close the site.
                if (handsFree)
                {
                    CreateQuote();
                    browser.LinkByIdClick("SubmissionWizard:SubmissionWizard_QuoteScreen:JobWizardToolbarButtonSet:Draft__dup_1", "Highlight");
                    browser.LinkByTextClick("Log Out", "HighLight", "NoRegEx", "NoWait");
                    if (CF.DialogBoxExist("Message from webpage")) DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }

            // Waits while the summary is shown. The loop stops early when the premium changes to a
            // new non-zero value, for example after the user re-rates "1234.50" to "1310.00". The
            // next scan then returns to this handler, which saves the new quote.
            while ((browser.SpanByTextExists("Summary")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                CF.WaitUsingTicks(1);
                string currentPremiumValue = browser.SpanByIdGetText("SubmissionWizard:SubmissionWizard_QuoteScreen:RatingCumulDetailsPanelSet:locationIterator:0:0:PremiumsAndSurchargesAmountCellBold");
                currentPremiumValue = CF.GetNumbersAndDecimalOnly(currentPremiumValue);
                if (currentPremiumValue != wo && currentPremiumValue != "0")
                {
                    break;
                }
            }
            return "";
        }
        #endregion
        #region Site-Specific Methods

        /// <summary>
        /// Maps the lead's policy form to the portal's companion policy option. The HO-3, HO-5,
        /// HO-6 and DP-3 forms, and any unlisted form, use the combined HO/condo option. HO-8 and
        /// the two mobile-home forms return an empty string.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                case "HO-5: Comprehensive Home Owners Policy":
                case "HO-6: Condo Owners Policy":
                case "DP-3 Dwelling Fire/Renters":
                    return "HO/Condo Unit Owner/FRO/TDP-3/TFR-3";
                case "HO-8: Actual Cash Value":
                    return "";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Tenant HO (contents only)";
                case "DP-1: Dwelling Fire (Basic)":
                    return "TDP-1 or 2 / TFR 1 or 2";
                case "MHO: Mobile Home Owners Policy":
                    return "";
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "";
                default:
                    return "HO/Condo Unit Owner/FRO/TDP-3/TFR-3";
            }
        }
        /// <summary>
        /// Seasonal homes count as secondary dwellings, while rentals and unknown values count as
        /// primary dwellings.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary Dwelling";
                case "Secondary":
                    return "Secondary Dwelling";
                case "Seasonal":
                    return "Secondary Dwelling";
                case "Rental":
                    return "Primary Dwelling";
                default:
                    return "Primary Dwelling";
            }
        }

        /// <summary>
        /// Every townhouse, rowhouse, multiplex, condo and apartment type maps to the multi-family
        /// option. Single family and any unlisted value map to the single-family option.
        /// </summary>
        private string GetRiskCategory(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Personal Property in a Single Family Dwelling/Outbuilding";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                case "Condo":
                case "Apartment":
                    return "Personal Property in a Multi-family Structure";
                default:
                    return "Personal Property in a Single Family Dwelling/Outbuilding";
            }
        }

        /// <summary>
        /// The returned text is also read by GetAOPDeductible, where "Apartment Building" and
        /// "Condo Personal Property Only" force that method's fixed deductible. All duplex, triplex
        /// and quadplex types map to "Duplex".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Single Family Dwelling";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Individually Owned Townhome";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "Duplex";
                case "Condo":
                    return "Condo Personal Property Only";
                case "Apartment":
                    return "Apartment Building";
                case "Mobile Home":
                    return "";//Mobile Home doesn't exist on TWIA.
                default:
                    return "Single Family";
            }
        }

        /// <summary>
        /// Maps the lead's wall type to the exterior-wall option text. Mixed masonry and frame
        /// values are resolved by calling this method again on the lead's frame or masonry
        /// component. For "Masonry 75% - Frame 25%" with MasonryConstruction "Solid Brick", the
        /// result is "Brick on Masonry". Unlisted values fall back to "Concrete Block, Painted".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    return "Concrete Block, Painted";
                case "Solid Brick":
                    return "Brick on Masonry";
                case "Solid Stone":
                    return "Stone on Masonry";
                case "Superior":
                    return "Concrete Block, Painted";
                case "Frame":
                case "Frame - Stucco":
                    return "Stucco on Frame";
                case "Aluminum Siding":
                    return "Siding, Aluminum";
                case "Vinyl Siding":
                    return "Siding, Vinyl";
                case "Wood Siding":
                    return "Wood Siding on Masonry";
                case "Hardiplank Siding":
                    return "Siding, Hardboard";
                case "Masonry Veneer":
                    return "Masonry, Plastered";
                case "Brick Veneer":
                    return "Brick on Frame"; 
                case "Stone Veneer":
                    return "Stone on Frame"; 
                case "Logs":
                    return "Logs, Solid";
                case "Asbestos":
                    return "EIFS on Frame";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    // Both the 50/50 and the 67/33 splits use the frame component, and only the
                    // 75/25 split uses the masonry component.
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "Concrete Block, Painted";
            }
        }
        /// <summary>
        /// Only an exact "Masonry" gives the ISO 2 option. "Frame" and every other value give ISO
        /// 1.
        /// </summary>
        private string GetAptCondoConstruction(string Submitted)
        {
            switch(Submitted)
            {
                case "Masonry":
                    return "Masonry (ISO 2)";
                case "Frame":
                    return "Frame (ISO 1)";
                default:
                    return "Frame (ISO 1)";
            }
        }
        /// <summary>
        /// Depends on the structureType field as well as its argument, so it must run after
        /// GetStructureType. Apartment and condo structures always get "1% ($1000 min.)". For other
        /// structures, "1%", "2%", "5%", "$100" and "$250" map to matching options. Larger dollar
        /// amounts and unknown values fall back to "1% ($100 min.)", so "$500" becomes "1% ($100
        /// min.)".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            if(structureType == "Apartment Building" || structureType == "Condo Personal Property Only")
            {
                return "1% ($1000 min.)";
            }
            else
            {
                switch (Submitted)
                {
                    case "1%":
                        return "1% ($100 min.)";
                    case "2%":
                        return "2%";
                    case "5%":
                        return "5%";
                    case "$100":
                        return "$100";
                    case "$250":
                        return "$250";
                    case "$500":
                    case "$1,000":
                    case "$2,500":
                    case "$5,000":
                    default:
                        return "1% ($100 min.)";
                }
            }
            
        }
        /// <summary>
        /// Maps the lead's quality grade to a condition option: "Economy" becomes "Fair", "Above
        /// Average" becomes "Very Good" and "Premium" becomes "Excellent". "Standard", "Custom" and
        /// unknown grades all become "Average".
        /// </summary>
        private string GetStructureCondition(string Submitted)
        {
            switch(Submitted)
            {
                case "Economy":
                    return "Fair";
                case "Standard":
                    return "Average";
                case "Above Average":
                    return "Very Good";
                case "Premium":
                    return "Excellent";
                case "Custom":
                default:
                    return "Average";
            }
        }
        #endregion
    }
}
