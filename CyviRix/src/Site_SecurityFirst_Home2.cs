/*
 * Automates a carrier's online homeowners and dwelling quote form through a browser helper, then
 * records either the rated premium or a zero quote with the site's error text.
 * CarrierSpecificTranslator first turns client and ho values into the exact labels and text the
 * site's boxes and lists take, and stores them in the private string fields. Many of those getters
 * branch on product flags, so GetProductType runs first. ScanForPage then inspects the open window
 * and returns the page method to run, testing for login, an expired password and the quote pages
 * in a fixed order. Each page method types its fields once, guarded by its Visited flag, then
 * clicks Next in HandsFREE mode or prompts the user, and loops until the page changes or quoting
 * is skipped or cancelled. The Coverages tab is handled twice: first to fill coverages, and, once
 * CoveragesPageVisited is set, as the premium page.
 */
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using By = OpenQA.Selenium.By;

namespace CyviRix
{
    /// <summary>
    /// Keeps one quoting run's state in instance fields: the mapped form values, the product flags,
    /// the claim lists and the per-page Visited flags. A page method returns an empty string when
    /// it finishes normally, and "Closed Unexpectedly" as soon as a browser helper reports
    /// "NoPage". ScanForPage decides from the window's content which page method runs next, so the
    /// page methods never call one another directly.
    /// </summary>
    class Site_SecurityFirst_Home2 : WebSitePropertyCarrier
    {
        /// <summary>
        /// CarrierName appears in the already-open prompt's text and title and in the closing
        /// status message. It is also the key passed to LoginCheck.CheckForCredentials when an
        /// interactive user is asked for new credentials after a failed sign-in.
        /// </summary>
        public override string CarrierName => "Security First";
        /// <summary>
        /// A new Guid is built from the same literal on every read, so the value never changes. It
        /// is sent as a string when carrier defaults are fetched, and it is stored as Carrier_Id on
        /// a saved home style default, so it must match the id those records were filed under.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fec62e-33b1-11ea-b9f6-000d3a7ae61a");

        /// <summary>
        /// Chooses the staging login URL in GetCreateSiteURL and adds a note to pqMessages in
        /// CarrierSpecificTranslator. It becomes true only through GetDefaults, when the stored
        /// default parses as true. For agencies outside the listed ids it is set back to false, so
        /// those agencies always get the base URL.
        /// </summary>
        private bool stagingEnv = false;
        private bool TemplateVisited = false;
        /// <summary>
        /// Set on the first pass that finds an open window, so Maximize and BringToFront are tried
        /// once per instance, whether or not they succeed.
        /// </summary>
        private bool siteMaxed = false;

        /// <summary>
        /// Product flags. Each GetProductType case sets at most one of them, and nothing in this
        /// class sets them back to false. A form that sets none of them, such as HO-8, falls to the
        /// final branch of each getter's if chain, for example "Single Family House" in
        /// GetStructureType.
        /// </summary>
        private bool HO3 = false;
        private bool HO4 = false;
        private bool HO5 = false;
        private bool HO6 = false;
        private bool DP1 = false;
        private bool DF3_DL = false;
        private bool DF3_DO = false;

        /// <summary>
        /// Most of these strings are filled once by CarrierSpecificTranslator with the exact text a
        /// site box or list takes, and the page methods only read them. The exceptions are
        /// homeStyle, which can also come from GetDefaults or from the DwellingPage prompt, and
        /// covFLimit, which is written inside GetCoverageE rather than assigned in the translator.
        /// </summary>
        private string dateOfBirth;
        private string coAppDateOfBirth;
        private string emailAddress;
        private string effectiveDate;
        private string entityType;
        private string productType;
        private string estimatedInsuranceScore;
        private string primaryPhone;
        private string primaryPhoneType;
        private string secondaryPhone;
        private string secondaryPhoneType;
        private string structureType;
        private string constructionType;
        private string stories;
        private string rentalTerm;
        private string occupancyType;
        private string usageType;
        private string homeStyle;
        private string roofCovering;
        private string windSpeedDesign;
        private string windSpeedLocation;
        private string terrain;
        private string designExposure;
        private string roofDeckAttachment;
        private string roofMaterial;
        private string openingProtection;
        private string roofSlope;
        private string roofWallConnection;
        private string secondaryWaterResistance;
        private string roofShape;
        private string hurAttAlumScrnEncCarport;
        private string milesToFireDepartment;
        private string fireHydrant;
        private string otherStructures;
        private string covALimit;
        private string covBLimitPct;
        private string covCLimitPct;
        private string covELimit;
        private string covFLimit;
        private string allPerilDed;
        private string hurricaneDed;
        private string waterDamageCov;
        private string limitedWaterDamageCov;
        private string roofLossSettlement;
        private string roofDed;
        private string ordinanceLawCov;
        private string limitedSECCov;
        private string personalInjuryCov;
        private string increasedReplacementCostDwelling;
        private string personalPropertyReplacementCost;
        private string specialPersonalPropCov;
        private string optionalSinkholeLoss;
        private string sinkholeDed;
        private string limitedFMWDBCov;
        private string compEquipCov;
        private string theftFraudExpenseCov;
        private string equipServiceEnhancement;
        private string limitedTheftCov;
        /// <summary>
        /// Holds the effective date after the 30-day cap in CarrierSpecificTranslator. When the cap
        /// applies, the value is formatted as MM/dd/yyyy. HomePage types this value into the new
        /// quote panel.
        /// </summary>
        private string policyEffectiveDate;


        /// <summary>
        /// Filled from the stored HO5 default by GetDefaults. When true, GetProductType quotes an
        /// HO3 form on the HO5 product, setting HO5 instead of HO3, so every later getter follows
        /// its HO5 branches.
        /// </summary>
        private bool quoteAsHO5 = false;
        /// <summary>
        /// Typed into the dwelling page's purchase price box. It comes from ho.PurchasePrice, or
        /// from ho.CoverageA when the purchase price is blank.
        /// </summary>
        private string purchasePrice;

        /// <summary>
        /// Each page method sets its flag on its first entry and types its fields only then. When
        /// ScanForPage returns the same page again, the method skips the typing and goes straight
        /// to its Next click or prompt and its wait loop. CoveragesPageVisited also tells
        /// ScanForPage whether the Coverages tab is the fill page or the premium page.
        /// </summary>
        public bool HomePageVisited { get; private set; } = false;
        public bool PolicyPageVisited { get; private set; } = false;
        public bool DwellingPageVisited { get; private set; } = false;
        public bool CoveragesPageVisited { get; private set; } = false;
        public bool LossesPageVisited { get; private set; } = false;

        /// <summary>
        /// Returns the URL used to open a new session. The defaults must be fetched before the
        /// stagingEnv test at the end, because GetDefaults is what sets that flag. Without that
        /// fetch the flag keeps its earlier value.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            // Carrier defaults are fetched only for the listed QR ids, and only once. Every other
            // agency is forced onto the production URL.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR224520038990"))
            {
                // Once CarrierDefaults is non-null, later calls skip both the service call and
                // GetDefaults. stagingEnv, quoteAsHO5 and homeStyle then keep the values read on
                // the first call.
                if (CarrierDefaults == null)
                {
                    CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
                    GetDefaults();
                }
            }
            else
            {
                stagingEnv = false;
            }

            // A true stagingEnv returns the fixed staging login address. Otherwise the base class
            // supplies the URL.
            if (stagingEnv)
                return "https://sfi-uat.mu-1-us-west-2.guidewire.net/login.jsp?rndtk=-1795141170";
            else
                return base.GetCreateSiteURL();
        }

        /// <summary>
        /// Parallel claim lists. GetClaims appends one entry to each list for every claim, and
        /// LossesPage reads index i from all five, so the lists must stay the same length. Nothing
        /// in this class removes entries from them.
        /// </summary>
        List<string> claimCause = new List<string>();
        List<string> claimSubCause = new List<string>();
        List<string> claimDate = new List<string>();
        List<string> claimStatus = new List<string>();
        List<string> claimAmount = new List<string>();

        /// <summary>
        /// Passes every argument straight to the base constructor. The fields here keep their
        /// initializers until GetCreateSiteURL and CarrierSpecificTranslator fill them.
        /// </summary>
        public Site_SecurityFirst_Home2(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, browserType)
        {

        }
        /// <summary>
        /// Opens an existing quote by typing PolicyID into the toolbar search, running the search
        /// and then clicking the Coverages step. The whole sequence sits inside the Chrome type
        /// test, so with any other browser type the method only updates the status box and returns.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Searching for " + PolicyID, LogFileName);
            string quoteNumber = PolicyID;

            // Searching uses the Chrome driver directly. A slow search box is logged and ignored,
            // and the typing that follows reports "NoPage" if the window is gone.
            if (browser is AutomateChrome ChromeBrowser)
            {
                try
                {
                    // WebDriverWait polls until an element with that id exists and throws when the
                    // five seconds pass. The catch below turns that into a log entry, so a missing
                    // box costs at most five seconds and does not end the method.
                    WebDriverWait quickSearchBox = new WebDriverWait(ChromeBrowser._driver, TimeSpan.FromSeconds(5));
                    quickSearchBox.Until(ExpectedConditions.ElementExists(By.Id("ToolbarSearchText")));
                }
                catch (Exception e)
                {
                    Logging.writeLog("Issue while waiting for the quick search text box: " + e.Message, LogFileName);
                }

                infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName);
                if (browser.TextBoxByIdSetValue("ToolbarSearchText", quoteNumber, "Highlight") == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                if (browser.LinkByIdClick("ToolbarSearch") == "NoPage")
                    return;

                // The pause lets the search result load before the Coverages link is clicked.
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicked Coverages", LogFileName);
                if (browser.LinkByIdClick("Wizard_Coverages") == "NoPage")
                    return;
            }
        }

        /// <summary>
        /// Reads three named entries from CarrierDefaults. An absent entry yields null, so
        /// homeStyle may be null here and is replaced later in CarrierSpecificTranslator.
        /// FirstOrDefault on a null collection throws, so CarrierDefaults has to be set before this
        /// runs, as it is in GetCreateSiteURL.
        /// </summary>
        protected override void GetDefaults()
        {
            homeStyle = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SecurityFirstHomeStyle")?.DefaultValue;
            // TryParse leaves the flag false when the default is missing or is not a boolean.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SecurityFirstHO5")?.DefaultValue, out quoteAsHO5);
            // This enables the UAT site only when the stored default parses as true.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SecurityFirstUseUAT")?.DefaultValue, out stagingEnv);
        }

        /// <summary>
        /// Fills the string fields that the page methods type, from client and ho values, and some
        /// getters add notes to pqMessages and addDesc along the way. Every path ends in return
        /// true, so nothing here rejects a quote: unrecognised inputs fall to a default option
        /// instead.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            if (stagingEnv)
                pqMessages += "Quoted in uat environment.\r\n\r\n";

            // The result of DateSetPolicyEffectiveDate is then tested with
            // GetDaysDifferenceFromDate. Only the over-30 case is rewritten, so a date in the past
            // or within 30 days is kept exactly as returned.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // The effective date is capped at 30 days from today. A date 45 days out, for example,
            // is replaced by today plus 30.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
                policyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");

            dateOfBirth = client.DateOfBirth;
            coAppDateOfBirth = client.CoApplicantDateOfBirth;
            // The email goes through GetValidEMail before the policy page types it. That page also
            // sets best way to contact to Email.
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // GetProductType must run before every other getter below, because it is what sets the
            // HO3, HO4, HO5, HO6, DP1, DF3_DL and DF3_DO flags that those getters branch on. If it
            // moves lower, those getters fall through to their generic branches.
            productType = GetProductType(ho.FormType);
            // GetEntityType tests ho.FormType itself rather than the product flags. Its HO3, HO4
            // and HO5 shortcut therefore still applies when an HO3 form is being quoted as HO5.
            entityType = GetEntityType(client.EntityType);
            // GetInsuranceScore turns a blank or unlisted AssumedCreditScore into "Average", so
            // the score list always gets one of four labels.
            estimatedInsuranceScore = GetInsuranceScore(client.AssumedCreditScore);
            // Home phone is primary when present, with cell as secondary. Otherwise cell is
            // primary and the alternate number is secondary.
            if (string.IsNullOrWhiteSpace(client.PhoneNumber))
            {
                // When client.PhoneNumber is blank, the cell number becomes primary even if it is
                // blank too. secondaryPhone stays null unless PhoneNumberAlt is filled, and
                // PolicyPage then skips both secondary phone fields.
                primaryPhone = client.PhoneCell;
                primaryPhoneType = "Mobile";
                if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                {
                    secondaryPhone = client.PhoneNumberAlt;
                    secondaryPhoneType = "Home";
                }
            }
            else
            {
                primaryPhone = client.PhoneNumber;
                primaryPhoneType = "Home";
                if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                {
                    secondaryPhone = client.PhoneCell;
                    secondaryPhoneType = "Mobile";
                }
            }

            // GetStructureType depends on the product flags and on ho.UnitsInBuilding. For DP
            // forms an Apartment structure returns an empty string, which DwellingPage passes to
            // the list as it is.
            structureType = GetStructureType(ho.StructureType);
            // A rowhouse or townhouse structure overrides any saved home style. Otherwise a blank
            // style falls back to "Cottage".
            if (ho.StructureType.Contains("Rowhouse"))
                homeStyle = "Rowhouse";
            else if (ho.StructureType.Contains("Townhouse"))
                homeStyle = "Townhouse";
            else if (string.IsNullOrWhiteSpace(homeStyle))
                homeStyle = "Cottage";

            // Purchase price falls back to Coverage A when the lead has none, so the required
            // field is never left blank.
            if (!string.IsNullOrWhiteSpace(ho.PurchasePrice))
                purchasePrice = ho.PurchasePrice;
            else
                purchasePrice = ho.CoverageA;

            // Both construction inputs are passed because the masonry and mixed types are refined
            // by ho.Construction, and the Log label is returned only for some products.
            constructionType = GetConstructionType(ho.ConstructionType, ho.Construction);
            stories = GetStories(ho.Stories);
            // ho.underwriting.RentalTerm is mapped for every form, including owner-occupied ones,
            // and a blank term becomes "Annual".
            rentalTerm = GetRentalTerm(ho.underwriting.RentalTerm);
            // Occupancy has to be set before usage, because GetUsageType reads occupancyType in
            // its first test.
            occupancyType = GetOccupancyType(ho.UsageType);
            usageType = GetUsageType(ho.UsageType);
            roofCovering = GetRoofCovering(ho.RoofCovering);
            // Both wind speed fields come from the same ho.WindSpeedDesign value but map to
            // different label sets. For example, "110" becomes "110 mph or greater" for design and
            // "110 mph" for location.
            windSpeedDesign = GetWindSpeedDesign(ho.WindSpeedDesign);
            windSpeedLocation = GetWindSpeedLocation(ho.WindSpeedDesign);
            // A blank terrain becomes "Unknown". DwellingPage writes terrain only when the page's
            // terrain box already holds text.
            terrain = string.IsNullOrWhiteSpace(ho.Terrain) ? "Unknown" : ho.Terrain;
            designExposure = GetDesignExposure(ho.BuildingCode);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            // Roof slope is a fixed value that does not depend on any input.
            roofSlope = "Low Roof Slope";
            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            roofShape = GetRoofShape(ho.RoofShape);
            // "Yes" only when the screened coverage field is non-blank and its digits are not just
            // "0". For example, "$5,000" gives Yes, while "$0" and blank give No.
            hurAttAlumScrnEncCarport = (CF.GetNumbersOnly(ho.ScreenedCoverage) != "0" && !string.IsNullOrWhiteSpace(ho.ScreenedCoverage)) ? "Yes" : "No";
            // Both fire protection getters send a blank or unlisted value to the nearest band,
            // "0-5" miles and "0-1,000" feet.
            milesToFireDepartment = GetFireStation(ho.FireStation);
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            // UpdateCoverages fills covALimit, covBLimitPct and covCLimitPct. It depends on the
            // product flags set above.
            UpdateCoverages();
            // GetCoverageE also sets covFLimit as a side effect, so Coverage F is always paired
            // with the Coverage E tier chosen here.
            covELimit = GetCoverageE(ho.CoverageE);
            // An "Excluded" request gives an empty allPerilDed. That empty value reaches the
            // all-peril list and, when water damage is Standard, the water deductible list too.
            allPerilDed = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            hurricaneDed = GetHurricaneDeductible(ho.HurricaneDeductible);
            // The renters form offers Yes/No for water damage, while the other forms offer
            // Standard/Excluded.
            if (HO4)
                waterDamageCov = ho.WaterDamageExclusion ? "No" : "Yes";
            else
                waterDamageCov = ho.WaterDamageExclusion ? "Excluded" : "Standard";
            // GetRoofLossSettlement adds a note to pqMessages for DP1, and for an Actual Cash
            // Value request on the other non-renter, non-condo forms. Renters and condo forms get
            // an empty value.
            roofLossSettlement = GetRoofLossSettlement(ho.RoofLossSettlement);
            // GetRoofDed reads allPerilDed, so it must stay after GetAOPDeductible. Otherwise the
            // roof deductible would be picked against a null all-peril value and would always fall
            // to "2%".
            roofDed = GetRoofDed(ho.AllOtherPerilsDeductible);

            // Limited water damage is set to $10,000 unless water damage is excluded.
            limitedWaterDamageCov = ho.WaterDamageExclusion ? "Excluded" : "$10,000";
            // Law and ordinance, fungus and mold, and screen coverage each map the request to a
            // tier that the current product lists, using the flags set above.
            ordinanceLawCov = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            limitedFMWDBCov = GetFungusMold(ho.FungusMold);
            limitedSECCov = GetScreenCoverage(ho.ScreenedCoverage);
            // These Yes/No and Included/Excluded values come straight from ho booleans, with no
            // product-specific mapping.
            personalInjuryCov = ho.PersonalInjuryCoverage ? "Yes" : "No";
            increasedReplacementCostDwelling = ho.IncreaseReplacementCostOnDwelling ? "Yes" : "No";
            personalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost ? "Yes" : "No";
            // Special personal property follows the same lead flag as personal property
            // replacement cost.
            specialPersonalPropCov = ho.OptionalPersonalPropertyReplacementCost ? "Yes" : "No";
            optionalSinkholeLoss = ho.SinkholeCoverage ? "Included" : "Excluded";
            theftFraudExpenseCov = ho.IdentityTheft ? "Yes" : "No";
            // compEquipCov, sinkholeDed and limitedTheftCov are fixed here and not taken from ho.
            compEquipCov = "None";
            sinkholeDed = "10%";
            // The equipment breakdown label depends on HO4 and HO6, so this call also relies on
            // GetProductType having run first.
            equipServiceEnhancement = GetEquipmentBreakdownServiceLine(ho.EquipmentBreakdown, ho.ServiceLine);
            // Because this is always "Yes", CoveragesPage's blank test on limitedTheftCov passes
            // and the list is set.
            limitedTheftCov = "Yes";
            // Claims are loaded only when the lead says it has them. The five claim lists are then
            // filled together by index.
            if (ho.Claims == "Yes")
                GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));

            if (handsFree)
            {
                // HandsFREE cannot stop to ask for a missing birth date, so a fixed placeholder
                // date fills the required field. The co-applicant date is filled only when a
                // co-applicant name exists.
                if (string.IsNullOrEmpty(dateOfBirth))
                    dateOfBirth = "01/01/1970";
                if (string.IsNullOrEmpty(coAppDateOfBirth) && !string.IsNullOrEmpty(client.CoApplicantNameFirst))
                    coAppDateOfBirth = "01/01/1970";
            }
            return true;
        }

        /// <summary>
        /// Returns the page method that matches the current window, CreateSite to open a new
        /// session, or null when nothing matches. firstRun is cleared on every first pass, whatever
        /// it finds, so the already-open handling and the CreateSite return each happen at most
        /// once.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            pageFound = false;
            // The site is looked for under both host names, because production and UAT run on
            // different domains.
            browser.AttachToPageByURL("securityfirstflorida.com", AttachToPageTimeoutLength);
            if (!browser.Exists)
                browser.AttachToPageByURL("guidewire.net", AttachToPageTimeoutLength);

            // A window already open on the first pass is closed in HandsFREE mode. In interactive
            // mode the user chooses whether to reuse it.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFREE", LogFileName);
                    // UserMenu is opened before the sign-out link is clicked. If the window still
                    // exists afterwards, a leftover webpage dialog is dismissed and the window is
                    // closed. That leaves browser.Exists false for the test below, so this same
                    // pass returns CreateSite.
                    browser.DivByIdClick("UserMenu");
                    browser.LinkByIdClick("SignOutInMenu");
                    if (browser.Exists)
                    {
                        if (browser.DialogBoxExist("Message from webpage"))
                            browser.CloseDialogNoTitle();
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // The message box's owner is a new TopMost form, so the question shows above
                    // the browser. Yes keeps the session and falls through to normal page
                    // detection. No signs out and closes, as the HandsFREE branch does.
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.DivByIdClick("UserMenu");
                        browser.LinkByIdClick("SignOutInMenu");
                        if (browser.Exists)
                        {
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle();
                            browser.Close();
                        }
                    }
                }
            }
            if (!browser.Exists)
            {
                // With no window, the first pass opens the site. Any later pass returns null,
                // which ends scanning for this carrier.
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;
                    return (null);
                }
            }
            else
            {
                // Maximizing is done only once. Failures are ignored because it only affects
                // layout.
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

                // This is an Internet Explorer error page URL. It is checked before the page
                // content tests.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;
                else if (browser.TextBoxByIdExists("j_username"))
                {
                    // A visible j_username box means the login form is showing, so it is tested
                    // before any quote page marker.
                    return LoginPage;
                }
                else
                {
                    // In HandsFREE mode a session that was already logged in before this run is
                    // signed out first, so the quote is made under the configured login.
                    if (!LoginVisited && handsFree)
                    {
                        // This sign-out runs only while LoginVisited is still false, that is,
                        // before this run has shown and filled its own login page. Once LoginPage
                        // has set the flag, reaching a quote page no longer signs out.
                        browser.DivByIdClick("UserMenu");
                        browser.LinkByIdClick("SignOutInMenu");

                        CF.WaitUsingTicks(1);
                        // After signing out, a login text box is expected. If none appears, the
                        // session cannot be confirmed, so a zero quote is recorded and the window
                        // is closed instead of quoting into an unknown session.
                        if (!browser.TextBoxByIdExists("j_username", LogFileName))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");

                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle();
                            browser.Close();
                            return (null);
                        }
                    }
                    // The expired password check comes before the page tests, because that notice
                    // can appear over any page.
                    if (browser.ElementByTextExists("Password has expired", "UseRegEx"))
                        return ExpiredPasswordPage;
                    else if (browser.ListItemByClassExists("nav-item active"))
                        return HomePage;
                    else if (browser.SpanByTextExists("Policy General"))
                        return PolicyPage;
                    else if (browser.SpanByTextExists("Valuation"))
                        return DwellingPage;
                    else if (browser.SpanByClassGetText("menu-item-content is-active").Contains("Coverages") && !CoveragesPageVisited)
                        return CoveragesPage;
                    else if (browser.SpanByTextExists("Loss History List"))
                        return LossesPage;
                    else if (browser.SpanByClassGetText("menu-item-content is-active").Contains("Coverages") && CoveragesPageVisited)
                        return CoveragesPremiumPage;
                    else
                    { return (null); }
                }
            }
        }

        /// <summary>
        /// Copies the coverage values shown on the page into PQ, keeping PQ's earlier value for any
        /// field that CheckGoodValue rejects. Only the Chrome type reads the page, but the
        /// deductible formatting at the end runs for every browser type. Exceptions are logged and
        /// swallowed, so the wait loops that call this on each tick keep running.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                if (browser is AutomateChrome ChromeBrowser)
                {
                    // Each field is read only if the page shows a usable value. Coverage C has a
                    // second element id, which is used when the first is empty.
                    if (CheckGoodValue(browser.SpanByIdGetText("QuoteAppSummary_EffectiveDt")))
                        PQ.EffectiveDate = browser.SpanByIdGetText("QuoteAppSummary_EffectiveDt");
                    // Coverage A is a text box, so its value is read. Coverages B, C and D are
                    // read as element text, and E, F and the deductibles as the selected list
                    // item.
                    if (CheckGoodValue(browser.TextBoxByIdGetValue("Building.CovALimit")))
                        PQ.CoverageA = browser.TextBoxByIdGetValue("Building.CovALimit");
                    if (CheckGoodValue(browser.ElementByIdGetText("CovBLimit", "NoRegEx")))
                        PQ.CoverageB = browser.ElementByIdGetText("CovBLimit", "NoRegEx");
                    if (CheckGoodValue(browser.ElementByIdGetText("CovCLimit", "NoRegEx")))
                        PQ.CoverageC = browser.ElementByIdGetText("CovCLimit", "NoRegEx");
                    else if (CheckGoodValue(browser.ElementByIdGetText("CoverageList_CovC_Limit1", "NoRegEx")))
                        PQ.CoverageC = browser.ElementByIdGetText("CoverageList_CovC_Limit1", "NoRegEx");
                    if (CheckGoodValue(browser.ElementByIdGetText("CovDLimit", "NoRegEx")))
                        PQ.CoverageD = browser.ElementByIdGetText("CovDLimit", "NoRegEx");
                    if (CheckGoodValue(browser.SelectListByIdGetSelection("Building.CovELimit")))
                        PQ.CoverageE = browser.SelectListByIdGetSelection("Building.CovELimit");
                    if (CheckGoodValue(browser.SelectListByIdGetSelection("Building.CovFLimit")))
                        PQ.CoverageF = browser.SelectListByIdGetSelection("Building.CovFLimit");
                    if (CheckGoodValue(browser.SelectListByIdGetSelection("Building.HurricaneDed")))
                        PQ.HurricaneDeductible = browser.SelectListByIdGetSelection("Building.HurricaneDed");
                    if (CheckGoodValue(browser.SelectListByIdGetSelection("Building.AllPerilDed")))
                        PQ.AllOtherPerils = browser.SelectListByIdGetSelection("Building.AllPerilDed");
                    if (CheckGoodValue(browser.SelectListByIdGetSelection("Building.OrdinanceLawCov")))
                        PQ.AdditionalLawOrdinance = browser.SelectListByIdGetSelection("Building.OrdinanceLawCov");
                    // Personal property replacement cost is always reset from the page, so a stale
                    // true does not survive a page where it is off.
                    if (browser.SelectListByIdGetSelection("Building.PersonalPropertyReplacementCost") == "Yes")
                        PQ.OptionalPersonalPropertyReplacementCost = true;
                    else
                        PQ.OptionalPersonalPropertyReplacementCost = false;
                }

                // Both deductibles are normalized through DeductibleFormatter on every call, even
                // when nothing was read from the page.
                PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
                PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error getting Property coverages - " + e.Message, LogFileName);
            }
        }
        /// <summary>
        /// Rejects blank, "0" and the helper sentinels "NoPage" and "Failed", so a missing field
        /// never overwrites a value already stored on PQ.
        /// </summary>
        private bool CheckGoodValue(string test)
        {
            // For example "$250,000" passes, while "", "0", "NoPage" and "Failed" are rejected.
            // "0.00" passes, because only the exact text "0" is rejected.
            if (!string.IsNullOrWhiteSpace(test) && test != "0" && test != "NoPage" && test != "Failed")
                return true;
            else return false;
        }

        /// <summary>
        /// Handles the login form: it types credentials on the first visit, then waits while the
        /// SignIn button is present. Invalid credentials end a HandsFREE run, and let an
        /// interactive user re-enter them once per visit. It returns an empty string on every path.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            // Credentials are typed only on the first visit. Later visits just wait for the
            // sign-in to finish.
            if (!LoginVisited)
            {
                // The flag is set before typing. That way ScanForPage stops signing out sessions
                // this run has logged into itself, even if FillLogin stops early on "NoPage".
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            // Local to this visit, so a later LoginPage visit can ask for credentials again.
            bool alreadyAsked = false;
            // Waits while the sign-in button remains, until the user skips or cancels.
            while (browser.ElementByIdExists("SignIn") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.DivByTextExists("Invalid user or password", "UseRegEx"))
                {

                    // In HandsFREE mode bad credentials end the quote with a zero quote and close
                    // the window.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        if (browser.DialogBoxExist("Message from webpage"))
                            browser.CloseDialogNoTitle();
                        browser.Close();
                    }
                    else
                    {
                        // Interactive users are asked for new credentials only once per visit. The
                        // form is refilled only if the username or password actually changed.
                        if (!alreadyAsked)
                        {
                            alreadyAsked = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // prevLogin holds the object that CLI referred to before the
                            // credentials are fetched again. Its username and password are
                            // compared with CLI's afterwards to decide whether to retype.
                            CarrierLoginInfo prevLogin = CLI;
                            // The state is upper-cased before it is passed to the credential
                            // check.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool needsUpdate = false;
                            if (prevLogin.Username != CLI.Username || prevLogin.Password != CLI.Password)
                                needsUpdate = true;
                            if (needsUpdate)
                                FillLogin();
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Types the username and password from CLI, pauses, then clicks SignIn. A null CLI sends
        /// null values. A "NoPage" from either text box returns before the click.
        /// </summary>
        protected override void FillLogin()
        {

            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("j_username", CLI?.Username, "Highlight", "NoRegEx") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("j_password", CLI?.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Sign In Button", LogFileName);
            if (browser.ElementByIdClick("SignIn", "Highlight", "NoRegEx") == "NoPage") { }
        }

        /// <summary>
        /// Handles the expired password notice. It returns an empty string once the notice is gone
        /// or the user skips or cancels.
        /// </summary>
        private string ExpiredPasswordPage()
        {
            infoBox.Update(browser.SafehWnd(), "Password Expired Page", LogFileName);
            // HandsFREE cannot change a password, so it records a zero quote and closes.
            // Interactive mode waits for the user.
            if (handsFree)
            {
                CreateZeroQuote("Password Expired. Log in manually and update password to quote.");
                browser.Close();
                valid = false;
                result = "Password Expired";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Pasword Expired, enter new password to continue quote, or close site to continue.", LogFileName, true);
            }
            // Waits until the expired notice is gone or the user skips or cancels.
            while (browser.ElementByTextExists("Password has expired", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Starts a new quote from the home page and picks the product. Any helper that reports
        /// "NoPage" makes it return "Closed Unexpectedly" at once.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            // The new quote, effective date and state are entered only on the first visit.
            // Returning to this page only repeats the product step.
            if (!HomePageVisited)
            {
                HomePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking New Quote", LogFileName);
                // An early return here leaves HomePageVisited true, so a later visit skips the new
                // quote steps and goes straight to the product step.
                if (browser.LinkByIdClick("QuickAction_NewQuote_Holder", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The date typed here is the capped policyEffectiveDate built in
                // CarrierSpecificTranslator.
                if (browser.TextBoxByIdSetValue("QuickAction_EffectiveDt", policyEffectiveDate, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The state list is set by the text that GetStateFromAbrev returns for ho.State.
                // The policy page's risk address uses the same call.
                if (browser.SelectListByIdSetBySelection("QuickAction_StateCd", CF.GetStateFromAbrev(ho.State), "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Clicking Start", LogFileName);
                if (browser.ElementByIdClick("QuickAction_NewQuote", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Selecting Product", LogFileName);
                // The product name from GetProductType is clicked by its visible text, so it must
                // match the site's label exactly.
                if (browser.ElementByTextClick(productType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Select Product", LogFileName, true);
            }
            // Errors are checked once right after the product step, and then again on every tick
            // of the loop below.
            CheckForErrors();

            // Waits on the product list until the page changes, checking for site errors each
            // second.
            while (browser.SpanByTextExists("Product Selection List") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills applicant, address and contact details on the Policy General page, clicks Next in
        /// HandsFREE mode, and waits until the heading goes away. Each typed field stops the method
        /// with "Closed Unexpectedly" when the helper returns "NoPage".
        /// </summary>
        private string PolicyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Page", LogFileName);
            // Applicant fields are filled only once, so reaching the page again does not retype
            // over the user's edits.
            if (!PolicyPageVisited)
            {
                PolicyPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                // ho.PurchaseDate is typed as it stands, with no reformatting.
                if (browser.TextBoxByIdSetValue("BasicPolicy.PurchaseDt", ho.PurchaseDate, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Entity Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("Insured.EntityTypeCd", entityType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // Entity type can change which name fields the page shows, so there is a pause
                // before the names are typed.
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Name", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredName.GivenName", client.NameFirst, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (browser.TextBoxByIdSetValue("InsuredName.Surname", client.NameLast, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                // dateOfBirth may be the HandsFREE placeholder set at the end of
                // CarrierSpecificTranslator.
                if (browser.TextBoxByIdSetValue("InsuredPersonal.BirthDt", dateOfBirth, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // The co-applicant block runs only when a co-applicant first name exists. The same
                // test makes GetEntityType choose "Joint" for the individual case.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coapplicant Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.GivenName", client.CoApplicantNameFirst, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.Surname", client.CoApplicantNameLast, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Coapplicant Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredPersonalJoint.BirthDt", coAppDateOfBirth, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Entity Name", LogFileName);
                // The commercial name is always sent, even for individual applicants.
                if (browser.TextBoxByIdSetValue("InsuredName.CommercialName", client.EntityName, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Estimated Insurance Scores", LogFileName);
                // estimatedInsuranceScore is one of "Excellent", "Good", "Average" or "Poor" from
                // GetInsuranceScore.
                if (browser.SelectListByIdSetBySelection("InsuredInsuranceScore.EstimatedInsuranceScore", estimatedInsuranceScore, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredRiskAddr.Addr1", ho.Address, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    if (browser.TextBoxByIdSetValue("InsuredRiskAddr.Addr2", ho.Address2, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredRiskAddr.City", ho.City, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The risk address state is set by the same state text as the home page's state
                // list.
                if (browser.SelectListByIdSetBySelection("InsuredRiskAddr.StateProvCd", CF.GetStateFromAbrev(ho.State), "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredRiskAddr.PostalCode", ho.Zip, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // The pause lets the address fields register before verification is clicked.
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Verifying Address", LogFileName);
                if (browser.ElementByIdClick("InsuredRiskAddr.addrVerifyImg", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                CF.WaitUsingTicks(1);
                // An unmatched address dialog is dismissed, and quoting goes on with the address
                // as typed.
                if (browser.DivByTextExists("Could not match address:", "UseRegEx"))
                    browser.SpanByTextClick("OK");

                infoBox.Update(browser.SafehWnd(), "Setting Primary Phone Type", LogFileName);
                // The phone type labels "Home" and "Mobile", set in CarrierSpecificTranslator,
                // must match this list's options.
                if (browser.SelectListByIdSetBySelection("InsuredPhonePrimary.PhoneName", primaryPhoneType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Primary Phone", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredPhonePrimary.PhoneNumber", primaryPhone, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // secondaryPhone is null when no second number was found, so both secondary fields
                // are skipped.
                if (!string.IsNullOrWhiteSpace(secondaryPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Phone Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("InsuredPhoneSecondary.PhoneName", secondaryPhoneType, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Phone", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredPhoneSecondary.PhoneNumber", secondaryPhone, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredEmail.EmailAddr", emailAddress, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Best Way To Contact", LogFileName);
                // Best way to contact is always Email, because an email address is always supplied
                // above.
                if (browser.SelectListByIdSetBySelection("InsuredPersonal.BestWayToContact", "Email", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            CheckForErrors();
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                // In HandsFREE mode NextPage_Bottom moves the wizard on. Interactive runs leave
                // the click to the user and only update the status box. The dwelling and coverages
                // pages repeat this pattern.
                if (browser.ElementByIdClick("NextPage_Bottom", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // Waits while the Policy General heading is shown, checking errors each second.
            while (browser.SpanByTextExists("Policy General") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills the dwelling details on the Valuation page. It first picks the New Customer row in
        /// a customer match table if one is shown. It then sets the structure, construction, roof
        /// and protection fields, and prompts an interactive user for a home style when none is
        /// known. It ends with Next in HandsFREE mode and a wait until Valuation is gone.
        /// </summary>
        private string DwellingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Page", LogFileName);
            if (!DwellingPageVisited)
            {
                DwellingPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Selecting Customer", LogFileName);

                if (browser is AutomateChrome ChromeBrowser)
                {
                    // FindElements returns an empty collection when no element has that id. The
                    // Count test, not an exception, decides whether the table is handled.
                    ReadOnlyCollection<OpenQA.Selenium.IWebElement> selectCustomerTable = ChromeBrowser._driver.FindElements(By.Id("Select Customer"));

                    // In the customer match table, the row whose third cell reads "New Customer"
                    // has its first cell's input clicked. Rows with three or fewer cells are
                    // headers or spacing and are skipped.
                    if (selectCustomerTable.Count > 0)
                    {
                        foreach (var rows in selectCustomerTable[0].FindElements(By.TagName("tr")))
                        {
                            // A row needs at least four cells before the cell at index 2 is read.
                            if (rows.FindElements(By.TagName("td")).Count() > 3)
                            {
                                string customerType = rows.FindElements(By.TagName("td"))[2].Text.Trim();
                                if (customerType == "New Customer")
                                {
                                    // The loop does not stop at the first match, so every New
                                    // Customer row has the input in its first cell clicked, by the
                                    // id read from that input.
                                    string selectCustomerID = rows.FindElements(By.TagName("td"))[0].FindElement(By.TagName("input")).GetAttribute("id");
                                    browser.ElementByIdClick(selectCustomerID);
                                }

                            }
                        }
                    }

                }

                infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                // structureType can be an empty string for a DP Apartment, and that empty value is
                // passed to the list as it is.
                if (browser.SelectListByIdSetBySelection("Building.StructureType", structureType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.OccupancyType", occupancyType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Usage Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.UsageType", usageType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.ConstructionCd", constructionType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                // Year built is typed straight from ho.YearBuilt. It is also the roof year
                // fallback below.
                if (browser.TextBoxByIdSetValue("Building.YearBuilt", ho.YearBuilt, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Year Roof Built", LogFileName);
                // Roof year falls back to year built when no roof update year is given.
                string yearRoofBuilt = string.IsNullOrWhiteSpace(ho.UpdateRoofYear) ? ho.YearBuilt : ho.UpdateRoofYear;
                if (browser.TextBoxByIdSetValue("Building.YearRoofBuilt", yearRoofBuilt, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                if (browser.TextBoxByIdSetValue("Building.SqFt", ho.SquareFeet, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Number Of Stories", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.NumberOfStories", stories, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // Stories is sent to both the building and the unit story lists. Only the one the
                // product shows is expected to take effect.
                if (browser.SelectListByIdSetBySelection("Building.NumberOfStoriesUnit", stories, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName);
                // purchasePrice is ho.PurchasePrice or, when that is blank, ho.CoverageA, as set
                // in CarrierSpecificTranslator.
                if (browser.TextBoxByIdSetValue("Building.PurchasePrice", purchasePrice, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Rental Term", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.RentalTerm", rentalTerm, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // The home style prompt appears only for interactive runs with no style set. If
                // "Always use" is ticked, the choice is saved as this user's carrier default.
                if (string.IsNullOrWhiteSpace(homeStyle) && !handsFree)
                {
                    // SetCoordinates provides xCoordinate and yCoordinate, which are passed to the
                    // prompt form's constructor.
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Select Home Style", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Select Home Style";
                    // The choices come from the site's own HomeStyle list, so whatever the user
                    // picks, and the text saved below, is one of the site's options.
                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("Building.HomeStyle");
                    CB.lblEntry.Text = "Home Style";
                    // A one-story home is preselected as Ranch, and anything else as Cottage.
                    if (ho.Stories == "1")
                        CB.cboComboBox.SelectedItem = "Ranch";
                    else
                        CB.cboComboBox.SelectedItem = "Cottage";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    // ShowDialog blocks until the form closes, so the text read here is the user's
                    // final choice.
                    homeStyle = CB.cboComboBox.Text;
                    if (CB.chkbxAlwaysUse.Checked)
                    {
                        // The saved record carries this user, this carrier and the same default
                        // name that GetDefaults reads. Its Id is that of the existing home style
                        // default when CarrierDefaults holds one, and 0 otherwise.
                        List<CarrierDefault> listCD = new List<CarrierDefault>() {
                            new CarrierDefault()
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = this.Carrier_Id,
                                DefaultName = "SecurityFirstHomeStyle",
                                DefaultValue = CB.cboComboBox.Text,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SecurityFirstHomeStyle")?.Id ?? 0
                            }
                        };
                        QRFrontDoorClient.SaveCarrierDefaults(listCD);
                    }
                    CB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Home Style", LogFileName);
                // homeStyle is the rowhouse or townhouse override, a saved default, the prompt's
                // choice or the "Cottage" fallback, in the order those are applied.
                if (browser.SelectListByIdSetBySelection("Building.HomeStyle", homeStyle, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Coverage Class", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.RoofCoverAgeClass", roofCovering, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Wind Speed Design", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.WindSpeedDesign", windSpeedDesign, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Wind Speed Location", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.WindSpeedLocation", windSpeedLocation, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // Terrain is written only when the field already has a value on the page.
                if (!string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("Building.LocationOfTerrain")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Location Of Terrain", LogFileName);
                    if (browser.TextBoxByIdSetValue("Building.LocationOfTerrain", terrain, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Design Exposure", LogFileName);
                // Design exposure is always sent as "Standard", whatever designExposure was mapped
                // to.
                if (browser.SelectListByIdSetBySelection("Building.DesignExposure", "Standard", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Slope", LogFileName);
                // roofSlope is the fixed value assigned in CarrierSpecificTranslator.
                if (browser.SelectListByIdSetBySelection("Building.RoofSlope", roofSlope, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.RoofShape", roofShape, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Deck", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.RoofDeck", roofDeckAttachment, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Attachment", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.RoofWallAttachment", roofWallConnection, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Attached Aluminum", LogFileName);
                // The value is "Yes" or "No", from the screened coverage test in
                // CarrierSpecificTranslator.
                if (browser.SelectListByIdSetBySelection("Building.HurricaneAttachedAluminum", hurAttAlumScrnEncCarport, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.RoofCd", roofMaterial, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.OpeningProtection", openingProtection, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // Disabled lists are skipped because the chosen product does not use them, and
                // setting them would fail.
                if (!browser.SelectListByIdIsDisabled("Building.SecondaryWaterResistance"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.SecondaryWaterResistance", secondaryWaterResistance, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Miles To Fire Department", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.MilesToFireDepartment", milesToFireDepartment, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Feet To Hydrant Or Water Source", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.FeetToHydrantOrWaterSource", fireHydrant, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

            }
            CheckForErrors();
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ElementByIdClick("NextPage_Bottom", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // Waits on the Valuation page until it changes, checking errors each second.
            while (browser.SpanByTextExists("Valuation") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// On the first visit it fills limits, deductibles and optional coverages. It then reads
        /// them back into PQ through GetCurrentCoverages, clicks Next in HandsFREE mode, and waits
        /// while the Coverages item stays active. Lists that depend on an earlier choice are set
        /// after a pause, and only when that choice makes them appear.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            // Coverage fields are filled only on the first visit. Later passes only read coverages
            // and wait.
            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Cov A Limit", LogFileName);
                // covALimit has already been raised to the product's minimum by UpdateCoverages.
                if (browser.TextBoxByIdSetValue("Building.CovALimit", covALimit, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Cov B Limit Percent", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.CovBLimitPct", covBLimitPct, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Cov C Limit Percent", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.CovCLimitPct", covCLimitPct, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Cov C Limit", LogFileName);
                // The Coverage C dollar box gets ho.CoverageC as submitted, right after the
                // Coverage C percent list has been set.
                if (browser.TextBoxByIdSetValue("Building.CovCLimit", ho.CoverageC, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Cov E Limit", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.CovELimit", covELimit, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Cov P Limit", LogFileName);
                // Coverage P takes the same value as Coverage E.
                if (browser.SelectListByIdSetBySelection("Building.CovPLimit", covELimit, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Cov F Limit", LogFileName);
                // covFLimit was set by GetCoverageE at the same time as covELimit, so the pair
                // always comes from one Coverage E tier.
                if (browser.SelectListByIdSetBySelection("Building.CovFLimit", covFLimit, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting All Perils Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.AllPerilDed", allPerilDed, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.HurricaneDed", hurricaneDed, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (!browser.SelectListByIdIsDisabled("Building.WaterDamageCov"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Damage Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.WaterDamageCov", waterDamageCov, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    // The water deductible list appears only after "Standard" is chosen, hence the
                    // pause. It reuses the all-peril deductible.
                    if (waterDamageCov == "Standard")
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting  Water Damage Deductible", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.WaterDed", allPerilDed, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                if (!browser.SelectListByIdIsDisabled("Building.RoofLossSettlement"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Loss Settlement", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.RoofLossSettlement", roofLossSettlement, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    // The roof deductible list appears only for replacement cost settlement.
                    if (roofLossSettlement == "Replacement Cost")
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Deductible", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.RoofDed", roofDed, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.LimitedWaterDamageCov", limitedWaterDamageCov, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Ordinance Law Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.OrdinanceLawCov", ordinanceLawCov, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Limited FMWDB Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.LimitedFMWDBCov", limitedFMWDBCov, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Limited SEC Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.LimitedSECCov", limitedSECCov, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.PersonalInjuryCov", personalInjuryCov, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost Dwelling", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.IncreasedReplacementCostDwelling", increasedReplacementCostDwelling, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (!browser.SelectListByIdIsDisabled("Building.PersonalPropertyReplacementCost"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.PersonalPropertyReplacementCost", personalPropertyReplacementCost, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Special Personal Prop Coverage", LogFileName);
                // Special personal property gets the same Yes/No input as personal property
                // replacement cost, but it is set without the disabled-list check.
                if (browser.SelectListByIdSetBySelection("Building.SpecialPersonalPropCov", specialPersonalPropCov, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Computer Equipment Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.CompEquipCov", compEquipCov, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Optional Sinkhole Loss", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.OptionalSinkholeLoss", optionalSinkholeLoss, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // The sinkhole deductible list appears only after sinkhole is included. It is
                // always 10%.
                if (optionalSinkholeLoss == "Included")
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.SinkholeDed", sinkholeDed, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Theft Fraud Expense Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.TheftFraudExpenseCov", theftFraudExpenseCov, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown and Service Line Enhancement", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.EquipServiceEnhancement", equipServiceEnhancement, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(limitedTheftCov))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Theft Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.LimitedTheftCov", limitedTheftCov, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Roommates is set to 1 only when the lead reports roommates and the page offers
                // the field.
                if (!browser.SelectListByIdIsDisabled("Building.NumberOfRoommates") && ho.underwriting.RoommatesBoarders)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roommtes", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.NumberOfRoommates", "1", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            CheckForErrors();
            // Coverages are read before leaving, and again on each wait tick, so PQ reflects the
            // latest changes the user made.
            GetCurrentCoverages();
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ElementByIdClick("NextPage_Bottom", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            while (browser.SpanByClassGetText("menu-item-content is-active").Contains("Coverages") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                GetCurrentCoverages();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// On the first visit it enters each claim from the parallel lists and returns to the loss
        /// history list. In HandsFREE mode it then clicks the Coverages step, which leads
        /// ScanForPage to the premium page.
        /// </summary>
        private string LossesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Losses Page", LogFileName);
            if (!LossesPageVisited)
            {
                LossesPageVisited = true;

                // The claim lists are parallel, filled together in GetClaims, so index i refers to
                // the same claim in every list.
                for (int i = 0; i < claimCause.Count(); i++)
                {
                    // Each claim opens a new loss row before its fields are set. The pause lets
                    // that row render.
                    browser.LinkByIdClick("AddPropertyLossHistory");
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Cause", LogFileName);
                    if (browser.SelectListByIdSetBySelection("LossHistory.LossCauseCd", claimCause[i], "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Date", LogFileName);
                    // Date and amount are typed as received. A blank amount was replaced with 1000
                    // in GetClaims.
                    if (browser.TextBoxByIdSetValue("LossHistory.LossDt", claimDate[i], "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Amount", LogFileName);
                    if (browser.TextBoxByIdSetValue("LossHistory.LossAmt", claimAmount[i], "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection("LossHistory.ClaimStatusCd", claimStatus[i], "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    // The subcause is skipped when GetClaimSubCause has no mapping for the claim.
                    if (!string.IsNullOrWhiteSpace(claimSubCause[i]))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Claim Subcause", LogFileName);
                        if (browser.SelectListByIdSetBySelection("LossHistory.SubLossCauseCd", claimSubCause[i], "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Returns to the loss history list once all claims are entered.
                browser.LinkByIdClick("Wizard_LossHistory");
            }

            CheckForErrors();
            if (handsFree)
            {
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Coverages Button", LogFileName);
                // Going back to Coverages is what brings up the rated premium, which ScanForPage
                // then treats as the premium page.
                if (browser.ElementByIdClick("Wizard_Coverages", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and return to Coverages page to see premium details", LogFileName, true);
            }

            while (browser.SpanByTextExists("Loss History List") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Reads the rated total and records a quote, or a zero quote with the page's fix-link
        /// messages when the total is 0. It then waits while Coverages stays active.
        /// </summary>
        private string CoveragesPremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Premium Page", LogFileName);
            string errorMessage = "";
            if (browser is AutomateChrome ChromeBrowser)
            {
                // Collects each distinct non-empty fix-link text once, to use as the failure
                // reason.
                ReadOnlyCollection<OpenQA.Selenium.IWebElement> errors = ChromeBrowser._driver.FindElements(By.ClassName("fix-link"));
                for (int i = 0; i < errors.Count; i++)
                {
                    // The raw text is appended with a separator, while the duplicate test uses the
                    // trimmed text. Two fix-links that read the same message therefore add it
                    // once.
                    if (!string.IsNullOrEmpty(errors[i].GetAttribute("text").Trim()) && !errorMessage.Contains(errors[i].GetAttribute("text").Trim()))
                        errorMessage += errors[i].GetAttribute("text") + "\r\n\r\n ";
                }
            }

            // Coverages are read before any quote is created, so the values stored on PQ match the
            // page that was rated.
            GetCurrentCoverages();

            // The total's text passes through GetNumbersAndDecimalOnly, and the result is what
            // both branches below compare with "0".
            string testForPremium = browser.ElementByIdGetText("CoverageList_Total");
            testForPremium = CF.GetNumbersAndDecimalOnly(testForPremium);

            // wo holds the premium last recorded. A quote is created only for a non-zero total
            // that differs from it, so coming back to this page with the same total does not
            // record the quote twice.
            if (testForPremium != "0" && testForPremium != wo)
            {
                // Storing the total here means a later visit with the same non-zero total matches
                // neither this branch nor the zero branch below, so it only waits.
                wo = testForPremium;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // The quote number is read from the summary header just before the quote is
                // created.
                PQ.PolicyId = browser.DivByIdGetText("QuoteAppSummary_QuoteAppNumber");
                PQ.PremiumText = wo;
                if (handsFree)
                {
                    // HandsFREE records the quote, then signs out and closes, so the next carrier
                    // starts clean.
                    CreateQuote();
                    browser.DivByIdClick("UserMenu");
                    browser.LinkByIdClick("SignOutInMenu");
                    CF.WaitUsingTicks(1);
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, true);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }
            else if (testForPremium == "0")
            {
                // When no fix-link text was collected, a generic validation message is used
                // instead.
                if (string.IsNullOrEmpty(errorMessage))
                    errorMessage = "Validation Errors - Unable to Quote at this time";
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName);
                    // In HandsFREE mode the zero quote also gets the digits of a quote id span's
                    // text.
                    CreateZeroQuote(errorMessage, CF.GetNumbersOnly(browser.SpanByIdGetText("ContentPlaceHolderHeader2_QuoteHeader1_lblQuoteId")));
                    result = "Error";
                    browser.DivByIdClick("UserMenu");
                    browser.LinkByIdClick("SignOutInMenu");
                    CF.WaitUsingTicks(1);
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, true);
                }
                else
                {
                    CreateZeroQuote(errorMessage);
                    infoBox.Update(browser.SafehWnd(), "Fix Errors Listed or Close Site to continue with next quote.", LogFileName, true);
                }
            }

            // Stays on the premium page while Coverages is active, until the user skips or
            // cancels.
            while (browser.SpanByClassGetText("menu-item-content is-active").Contains("Coverages") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string checkPremium = "";
                checkPremium = CF.GetNumbersAndDecimalOnly(checkPremium);
                if (checkPremium != wo && checkPremium != "0")
                {
                    break;
                }
            }
            return "";
        }


        #region Errors
        /// <summary>
        /// Collects the site's error messages from the error container. For a missing-information
        /// error it also collects the labels of the fields marked in error. A non-empty result ends
        /// a HandsFREE run with a zero quote and a closed window, or prompts an interactive user.
        /// It does nothing for non-Chrome browser types.
        /// </summary>
        void CheckForErrors()
        {
            if (browser is AutomateChrome automate)
            {
                string error = "";
                // Errors are gathered only when the error container is present.
                if (browser.DivByClassExists("error_content"))
                {
                    ReadOnlyCollection<OpenQA.Selenium.IWebElement> errors = automate._driver.FindElements(By.ClassName("error_severity_error"));
                    for (int i = 0; i < errors.Count; i++)
                    {
                        // Error texts are joined with no separator between them.
                        error += errors[i].Text;
                        // For missing required information, the labels of all fields marked in
                        // error are appended as a comma list, with required-field asterisks
                        // removed.
                        if (errors[i].Text.Contains("Missing Required Information"))
                        {
                            error += ": ";
                            // The labels come from every element with class error on the page,
                            // each read through its label element. For example, labels "Year
                            // Built*" and "Roof Shape*" give ": Year Built, Roof Shape" once
                            // asterisks are removed.
                            ReadOnlyCollection<OpenQA.Selenium.IWebElement> missingEntries = automate._driver.FindElements(By.ClassName("error"));
                            for (int m = 0; m < missingEntries.Count; m++)
                            {
                                error += missingEntries[m].FindElement(By.TagName("label")).Text;
                                if (m < missingEntries.Count - 1)
                                    error += ", ";
                            }
                            // The asterisk removal runs on the whole accumulated string, so it
                            // also strips asterisks from error texts collected earlier.
                            error = error.Replace("*", "");
                        }
                    }
                    error += "\r\n\r\n";
                }

                // Any error ends a HandsFREE quote with a zero quote and closes the window.
                // Interactive users are asked to correct it.
                if (!string.IsNullOrEmpty(error))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote(error);
                        if (browser.DialogBoxExist("Message from webpage"))
                            browser.CloseDialogNoTitle();
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Correct Errors and Click Next", LogFileName, true);
                    }
                }
            }
        }
        #endregion

        #region Getter Methods
        /// <summary>
        /// Maps ho.FormType to the product label that HomePage clicks, and sets the matching
        /// product flag. The match is on the exact form text, so a variant spelling goes to the
        /// default case. HO3 with quoteAsHO5 and both DP-3 cases also change addDesc, and the HO5
        /// swap also changes PQ.FormType.
        /// </summary>
        private string GetProductType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    if (quoteAsHO5)
                    {
                        // When the HO5 default is on, an HO3 lead is quoted on the HO5 product.
                        // The form type and description are changed so the recorded quote shows
                        // that.
                        addDesc = " Quoted as HO5. " + addDesc;
                        PQ.FormType = FormType.HO5;
                        HO5 = true;
                        return "Premier (HO5)";
                    }
                    HO3 = true;
                    return "Signature (HO3)";

                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return "Renters (HO4)";

                // An HO-5 form sets HO5 without touching addDesc or PQ.FormType.
                case "HO-5: Comprehensive Home Owners Policy":
                    HO5 = true;
                    return "Premier (HO5)";

                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "Condominium (HO6)";

                case "HO-8: Actual Cash Value":
                    // Forms this site does not write return an empty product name, so no product
                    // link is clicked for them.
                    return "";
                // DP1 is set only for the basic dwelling fire form. GetStructureType treats DP-1
                // and DP-3 alike, because it tests the form text for "DP" rather than a flag.
                case "DP-1: Dwelling Fire (Basic)":
                    DP1 = true;
                    return "Dwelling Basic (DF1)";

                case "DP-3 Dwelling Fire/Renters":
                    // DP-3 is split by usage: rental leads go to the landlord product and all
                    // others go to the owner product. The choice is noted in the description.
                    if (ho.UsageType == "Rental")
                    {
                        addDesc += " Quoted as DF3-DL. ";
                        DF3_DL = true;
                        return "Dwelling Flex Landlord (DF3-DL)";
                    }
                    else
                    {
                        addDesc += " Quoted as DF3-DO. ";
                        DF3_DO = true;
                        return "Dwelling Flex Owner (DF3-DO)";
                    }

                case "MHO: Mobile Home Owners Policy":
                    return "";

                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "";
                // Unknown form types are quoted as HO3 text, but no product flag is set in that
                // case.
                default:
                    return "Signature (HO3)";
            }
        }
        private string GetEquipmentBreakdownServiceLine(bool equipmentBreakdown, bool serviceLine)
        {
            // Renters and condo forms offer a single Yes/No. The other forms combine equipment
            // breakdown and service line, and service line alone maps to "None".
            if (HO4 || HO6)
            {
                // For example, an HO4 form with equipment breakdown but no service line gives
                // "Yes", while the same input on HO3 gives "Equipment Breakdown Only".
                if (equipmentBreakdown)
                    return "Yes";
                else
                    return "No";
            }

            // The non-short-circuit & gives the same result as && here, because both operands are
            // plain bools.
            if (equipmentBreakdown & serviceLine)
            {
                return "Equipment Breakdown and Service Line";
            }
            else if (equipmentBreakdown)
            {
                return "Equipment Breakdown Only";
            }
            else
            {
                return "None";
            }
        }
        private string GetInsuranceScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return "Excellent";
                case "Very Good":
                    // The site has no "Very Good" option, so it maps to "Good". Below Average and
                    // Poor both map to "Poor".
                    return "Good";
                case "Average":
                    return "Average";
                case "Below Average":
                case "Poor":
                    return "Poor";
                // A blank or unlisted score becomes "Average".
                default:
                    return "Average";
            }
        }
        /// <summary>
        /// Chooses the entity type list value. For the other forms the submitted type is mapped,
        /// and Individual becomes Joint when a co-applicant exists. For example, a DP-1 form with
        /// "LLC" or "Entity" gives "Limited Liability Company", and "INC" gives "Corporation".
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            // HO3, HO4 and HO5 ignore the lead's entity type and are always Individual, or Joint
            // when there is a co-applicant.
            if (ho.FormType == "HO-3: Home Owners Policy" || ho.FormType == "HO-4: Renters Policy. (Renting property and just insuring contents.)" || ho.FormType == "HO-5: Comprehensive Home Owners Policy")
            {
                if (string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                    return "Individual";
                else return "Joint";
            }
            else
            {
                switch (Submitted)
                {
                    case "Individual":
                        if (string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                            return "Individual";
                        else return "Joint";
                    case "Corporation":
                        return "Corporation";
                    case "Entity":
                        return "Limited Liability Company";
                    case "Estate":
                        return "Estate";
                    case "INC":
                        return "Corporation";
                    case "LLC":
                        return "Limited Liability Company";
                    case "Trust":
                        return "Trust";
                    default:
                        // An unlisted type becomes Individual even when a co-applicant exists,
                        // unlike the Individual case above.
                        return "Individual";
                }
            }
        }
        /// <summary>
        /// Maps the structure to a label for the current product. A form with none of the tested
        /// flags and no "DP" in its text, such as HO-8, gets "Single Family House" from the final
        /// else.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            // The unit count keeps digits only. Four units maps to "2 to 4 Units" and five or more
            // maps to "5+ Units", because the test is !(numUnits < 5).
            int numUnits = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.UnitsInBuilding));
            // HO3 and HO5 are tested before the DP text check and before the HO4 and HO6 flags,
            // and the first branch that matches decides the label set.
            if (HO3 || HO5)
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "Single Family House";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Townhouse";
                    case "Duplex":
                    case "Triplex":
                    case "Quadplex":
                        // For HO3 and HO5, two- to four-family buildings all map to "Duplex".
                        return "Duplex";
                    case "Condo":
                        // On HO3 and HO5 a condo maps to a single family house and an apartment to
                        // a townhouse.
                        return "Single Family House";
                    case "Apartment":
                        return "Townhouse";
                    case "Mobile Home":
                        return "Mobile/Manufactured/Park Model/RV";
                    default:
                        return "Single Family House";
                }
            }
            else if (ho.FormType.Contains("DP"))
            {
                // This branch tests ho.FormType rather than a flag, so it covers both DP-1 and
                // DP-3.
                switch (Submitted)
                {
                    case "Single Family":
                        return "Single Family House";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Townhouse";
                    case "Duplex":
                        return "Duplex";
                    case "Triplex":
                        return "Triplex";
                    case "Quadplex":
                        return "Fourplex";
                    case "Condo":
                        return "Townhouse";
                    case "Apartment":
                        return "";
                    case "Mobile Home":
                        return "Mobile/Manufactured/Park Model/RV";
                    default:
                        return "Single Family House";
                }
            }
            else if (HO4)
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "Single Family House";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Townhouse";
                    case "Duplex":
                        return "Duplex";
                    case "Triplex":
                        return "Triplex";
                    case "Quadplex":
                        return "Fourplex";
                    case "Condo":
                        // For example, "6" units gives "Condo - 5+ Units", and "2" gives "Condo -
                        // 2 to 4 Units".
                        if (!(numUnits < 5))
                            return "Condo - 5+ Units";
                        else
                            return "Condo - 2 to 4 Units";
                    case "Apartment":
                        if (!(numUnits < 5))
                            return "Apartments - 5+ Units";
                        else
                            return "Apartments - 2 to 4 Units";
                    case "Mobile Home":
                        return "Mobile/Manufactured/Park Model/RV";
                    default:
                        return "Single Family House";
                }
            }
            else if (HO6)
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "Single Family House";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Townhouse";
                    case "Duplex":
                        return "Duplex";
                    case "Triplex":
                        return "Triplex";
                    case "Quadplex":
                        return "Fourplex";
                    case "Mobile Home":
                        return "Mobile/Manufactured/Park Model/RV";
                    // For HO6, condo, apartment and any unlisted structure share the unit-count
                    // test.
                    case "Condo":
                    case "Apartment":
                    default:
                        if (!(numUnits < 5))
                            return "Condo - 5+ Units";
                        else
                            return "Condo - 2 to 4 Units";
                }
            }
            else
                return "Single Family House";
        }
        /// <summary>
        /// Maps the construction type, refined by the construction detail. For example, Masonry
        /// with Superior gives "Superior", and Masonry with any other detail gives "Masonry 100%".
        /// A blank or unlisted type also gives "Masonry 100%".
        /// </summary>
        private string GetConstructionType(string ConstructionType, string Construction)
        {
            switch (ConstructionType)
            {
                case "Masonry":
                    if (Construction == "Superior")
                        return "Superior";
                    else
                        return "Masonry 100%";
                case "Frame":
                    // Log construction is offered only on these forms. Other forms get plain
                    // frame.
                    if (Construction == "Logs" && (HO3 || HO5 || DP1 || DF3_DL || DF3_DO))
                        return "Log";
                    else
                        return "Frame 100%";
                case "Mixed Masonry-Frame":
                    // Only the exact text "Masonry 75% - Frame 25%" gives the 25% or less option.
                    // Every other mixed value, including blank, gives 26% or more.
                    if (Construction == "Masonry 75% - Frame 25%")
                        return "Mixed Masonry (25% or Less Frame)";
                    else
                        return "Mixed Masonry (26% or More Frame)";
                default:
                    return "Masonry 100%";
            }
        }
        /// <summary>
        /// Rounds half stories and split levels up to the next whole count: "1.5" and "Bi-Level"
        /// give "2", and "2.5" and "Tri-Level" give "3". Unlisted values, including blank, give
        /// "1".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                case "2":
                case "Bi-Level":
                    return "2";
                case "2.5":
                case "3":
                case "Tri-Level":
                    return "3";
                case "4":
                    // Renters and condo forms list "4", while the others list "4+".
                    if (HO4 || HO6)
                        return "4";
                    else return "4+";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Weekly rentals map to the short-term option, and daily rentals to daily or nightly. Any
        /// other or blank term gives "Annual".
        /// </summary>
        private string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                    return "Daily or Nightly";
                case "Weekly":
                    return "Short-Term (3 Day/2 Nights Minimum)";
                case "Monthly":
                    return "Monthly";
                case "Quarterly":
                    return "Quarterly";
                case "Semi-Annual":
                    return "Semi-Annual";
                case "Annual":
                    return "Annual";
                default:
                    return "Annual";
            }
        }
        /// <summary>
        /// HO3 and HO5 are owner occupied and HO4 tenant occupied, whatever the usage. DP1 and the
        /// remaining forms map the usage, with HO6 and both DF3 products handled in the last
        /// branch.
        /// </summary>
        private string GetOccupancyType(string Submitted)
        {
            if (HO3 || HO5)
                return "Owner Occupied";
            else if (HO4)
                return "Tenant Occupied";
            else if (DP1)
            {
                switch (Submitted)
                {
                    case "Primary":
                    case "Seasonal":
                    case "Secondary":
                        return "Owner Occupied";
                    case "Rental":
                        return "Tenant Occupied";
                    case "Vacant":
                        return "Vacant";
                    default:
                        return "Owner Occupied";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Primary":
                    case "Seasonal":
                    case "Secondary":
                        return "Owner Occupied";
                    case "Rental":
                        return "Tenant Occupied";
                    case "Vacant":
                        // For dwelling forms other than DP1, vacant is sent as owner occupied.
                        return "Owner Occupied";
                    default:
                        return "Owner Occupied";
                }
            }
        }
        /// <summary>
        /// Maps usage by product, after occupancyType is known. For example, HO6 with usage
        /// "Rental" first gets occupancy "Tenant Occupied", so the opening test returns "Rental
        /// Only". HO6 with "Primary" falls to the last branch and gives "Primary Residence, Not
        /// Rented".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            // C# binds && tighter than ||, so this reads as HO4 || (HO6 && occupancyType ==
            // "Tenant Occupied"). It reads the occupancyType field, so GetOccupancyType has to be
            // assigned before GetUsageType is called.
            if (HO4 || HO6 && occupancyType == "Tenant Occupied")
                return "Rental Only";
            else if (DP1)
            {
                switch (Submitted)
                {
                    case "Primary":
                        return "Primary Residence, Not Rented";
                    case "Secondary":
                    case "Seasonal":
                        return "Secondary Residence, Not Rented";
                    case "Rental":
                        return "Rental Only";
                    case "Vacant":
                        return "Vacant";
                    default:
                        return "Primary Residence, Not Rented";
                }
            }
            else if (DF3_DL)
            {
                // GetProductType picks DF3_DL only when ho.UsageType is "Rental", and this method
                // is passed that same value. In the translator flow this branch therefore returns
                // "Rental Only".
                switch (Submitted)
                {
                    case "Primary":
                        return "Primary Residence, Rented";
                    case "Secondary":
                    case "Seasonal":
                        return "Secondary Residence, Rented";
                    case "Rental":
                        return "Rental Only";
                    case "Vacant":
                    default:
                        return "Primary Residence, Rented";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Primary":
                        return "Primary Residence, Not Rented";
                    case "Secondary":
                    case "Seasonal":
                        return "Secondary Residence, Not Rented";
                    case "Rental":
                        if (HO6)
                            return "Primary Residence, Rented";
                        else
                            return "Primary Residence, Not Rented";
                    case "Vacant":
                        return "Primary Residence, Not Rented";
                    default:
                        return "Primary Residence, Not Rented";
                }
            }
        }
        /// <summary>
        /// Unknown and non-code roofs give "Non-FBC", and both listed code years give "FBC". A
        /// blank or unlisted value also gives "Non-FBC".
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Non-FBC":
                    return "Non-FBC";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "FBC";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    // Reinforced concrete roof deck is a roof covering choice only on the renters
                    // form. Elsewhere it counts as FBC.
                    if (HO4)
                        return "Reinforced Concrete Roof Deck";
                    else
                        return "FBC";
                default:
                    return "Non-FBC";
            }
        }
        /// <summary>
        /// Unlisted values, such as blank or "130", give the 100 mph option. "120" is the top band
        /// in both wind speed getters.
        /// </summary>
        private string GetWindSpeedDesign(string Submitted)
        {
            switch (Submitted)
            {
                case "100":
                    return "100 mph or greater";
                case "110":
                    return "110 mph or greater";
                case "120":
                    return "120 mph or greater";
                default:
                    return "100 mph or greater";
            }
        }
        private string GetWindSpeedLocation(string Submitted)
        {
            switch (Submitted)
            {
                case "100":
                    return "100 mph";
                case "110":
                    return "110 mph";
                case "120":
                    return "120 mph or greater";
                default:
                    return "100 mph";
            }
        }
        /// <summary>
        /// "A" and blank or unlisted values give "Standard", while "B" and "C" pass through
        /// unchanged.
        /// </summary>
        private string GetDesignExposure(string Submitted)
        {
            switch (Submitted)
            {
                case "A":
                    return "Standard";
                case "B":
                    return "B";
                case "C":
                    return "C";
                default:
                    return "Standard";
            }
        }
        /// <summary>
        /// Levels A to C map to their nail and spacing labels, and concrete decks to "Reinforced
        /// Concrete". Anything else gives "Unknown", except on DF3_DO, where level A is used
        /// instead.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Level A":
                    return "A - 6d @ 6\" / 12\"";
                case "Level B":
                    return "B - 8d @ 6\" / 12";
                case "Level C":
                    return "C - 8d @ 6\" / 6\"";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete";
                case "Metal Deck - Type II or III":
                case "Wood Deck - Type II only":
                    // The owner dwelling form has no "Unknown" deck option, so it gets level A.
                    if (DF3_DO)
                        return "A - 6d @ 6\" / 12\"";
                    else
                        return "Unknown";
                default:
                    if (DF3_DO)
                        return "A - 6d @ 6\" / 12\"";
                    else
                        return "Unknown";
            }
        }
        /// <summary>
        /// Wood shingles map to the asphalt or composition option. Blank or unlisted materials give
        /// "Other".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Shingles: Asphalt or Composition";
                case "Superior Construction w/Poured Concrete":
                    return "Built-Up: Concrete fill";
                case "Wood Shingle":
                    return "Shingles: Asphalt or Composition";
                case "Composite Shingle":
                    // Only HO5 distinguishes 3-tab from architectural shingles. Other forms use
                    // the general asphalt option.
                    if (HO5)
                        return "Shingles: 3-Tab";
                    else
                        return "Shingles: Asphalt or Composition";
                case "Architectural Shingles":
                    if (HO5)
                        return "Shingles: Architectural/Dimensional";
                    else
                        return "Shingles: Asphalt or Composition";
                case "Barrel Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Tile: S Curve Concrete, Clay or Composite";
                case "Flat Tile":
                    return "Tile: Flat Concrete, Clay or Composite";
                case "Metal":
                    return "Metal: Standing Seam";
                case "Tar and Gravel":
                    return "Built-up: Roof Ballasted";
                case "Poured Concrete":
                    return "Built-up: Concrete Fill";
                case "Rolled Roofing":
                case "Rubber":
                    return "Built-up: Not Ballasted";
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// A blank or unlisted value gives "Basic", so only "Unknown or None" produces "None".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";
                case "Basic":
                    return "Basic";
                case "Hurricane Protection":
                    return "Hurricane";
                default:
                    return "Basic";
            }
        }
        /// <summary>
        /// Single wraps map to "Wraps". Structural, N/A and unlisted connections give "Unknown".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Toe Nails":
                    return "Toe Nails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Wraps";
                case "Double Wraps":
                    return "Double Wraps";
                case "N/A":
                case "Structural":
                default:
                    return "Unknown";
            }
        }
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "SWR";
                case "No":
                    return "No SWR";
                default:
                    // The owner dwelling form has no "Unknown" option here, so it gets "No SWR".
                    if (DF3_DO)
                        return "No SWR";
                    else
                        return "Unknown";
            }
        }
        /// <summary>
        /// N/A, blank and unlisted shapes all give "Other".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Flat":
                    return "Flat";
                case "Gable":
                    return "Gable";
                case "N/A":
                    return "Other";
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Farther than five miles maps to the "5-7" band. A blank value defaults to "0-5".
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 5 Miles":
                    return "0-5";
                case "More than 5 Miles":
                    return "5-7";
                default:
                    return "0-5";
            }
        }
        /// <summary>
        /// Beyond 1,000 feet maps to the greater-than option. A blank value defaults to "0-1,000".
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return "0-1,000";
                case "More than 1000 Feet":
                    return "Greater than 1,000";
                default:
                    return "0-1,000";
            }
        }

        /// <summary>
        /// Sets covALimit, covBLimitPct and covCLimitPct. Coverage A is raised to the product
        /// minimum. B and C then use the submitted percentages unless those are "Custom", in which
        /// case percentages are first derived from the dollar amounts. Both Coverage C paths pass
        /// ho.OptionalPersonalPropertyReplacementCost to GetCoverageCPct.
        /// </summary>
        private void UpdateCoverages()
        {
            // The minimums are per form: 200000 for HO3, 60000 for HO5, 50000 for the dwelling
            // fire forms, and 1 otherwise.
            int minA;
            if (HO3)
                minA = 200000;
            else if (HO5)
                minA = 60000;
            else if (DP1 || DF3_DL || DF3_DO)
                minA = 50000;
            else
                minA = 1;

            covALimit = CF.GetNumbersOnly(ho.CoverageA);
            // Coverage A is raised to the form's minimum. An HO3 request of 150000 becomes 200000,
            // and a DP request of 40000 becomes 50000. For any other form the floor is 1.
            if (CF.ConvertStringToInteger(covALimit) < minA)
                covALimit = $"{minA}";

            if (!string.IsNullOrWhiteSpace(covALimit))
            {
                // "Custom" percentages are worked out from the dollar limits against Coverage A,
                // then snapped to the nearest option the site lists.
                if (ho.CoverageBPercent == "Custom")
                {
                    string estCoverageBPercent = CF.GetCoverageBPercent(covALimit, ho.CoverageB);
                    covBLimitPct = GetCoverageBPct(estCoverageBPercent);
                }
                else
                {
                    covBLimitPct = GetCoverageBPct(ho.CoverageBPercent);
                }

                if (ho.CoverageCPercent == "Custom")
                {
                    string estCoverageCPercent = CF.GetCoverageCPercent(covALimit, ho.CoverageC);
                    covCLimitPct = GetCoverageCPct(estCoverageCPercent, ho.OptionalPersonalPropertyReplacementCost);
                }
                else
                {
                    covCLimitPct = GetCoverageCPct(ho.CoverageCPercent, ho.OptionalPersonalPropertyReplacementCost);
                }
            }
        }
        /// <summary>
        /// Only the exact labels listed pass through. Any other text, including a derived custom
        /// percentage such as "3%" or "8%", gives "2%".
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                // Percentages below 2% are raised to the lowest option, 2%.
                case "0% - Excluded":
                case "1%":
                case "2%":
                    return "2%";

                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                case "15%":
                    return "15%";
                case "20%":
                    return "20%";
                default: return "2%";
            }
        }
        /// <summary>
        /// Maps Coverage C percentages to the list. Values above 75%, such as "80%", and anything
        /// unlisted give the "50%" default, while "0% - Excluded" gives "0%".
        /// </summary>
        private string GetCoverageCPct(string Submitted, bool PPRC)
        {
            if (PPRC)
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                        return "0%";
                    // 20% is raised to the lowest option above zero, 25%. Unlisted values default
                    // to 50%.
                    case "20%":
                    case "25%":
                        return "25%";
                    case "30%":
                        return "30%";
                    case "35%":
                        return "35%";
                    case "40%":
                        return "40%";
                    case "45%":
                        return "45%";
                    case "50%":
                        return "50%";
                    case "55%":
                        return "55%";
                    case "60%":
                        return "60%";
                    case "65%":
                        return "65%";
                    case "70%":
                        return "70%";
                    case "75%":
                        return "75%";
                    default: return "50%";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                        return "0%";
                    case "20%":
                    case "25%":
                        return "25%";
                    case "30%":
                        return "30%";
                    case "35%":
                        return "35%";
                    case "40%":
                        return "40%";
                    case "45%":
                        return "45%";
                    case "50%":
                        return "50%";
                    case "55%":
                        return "55%";
                    case "60%":
                        return "60%";
                    case "65%":
                        return "65%";
                    case "70%":
                        return "70%";
                    case "75%":
                        return "75%";
                    default: return "50%";
                }
            }
        }
        /// <summary>
        /// Returns the Coverage E label and sets covFLimit to the tier that goes with it: $100,000
        /// with $1,000, $200,000 with $2,500, and $300,000 to $500,000 with $5,000. For example,
        /// DP1 with "$500,000" returns "$300,000" and sets covFLimit to "$5,000".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                // A $0 liability request is kept only for the landlord dwelling form. Other forms
                // are raised to $100,000.
                case "$0":
                    if (DF3_DL)
                    {
                        covFLimit = "$0";
                        return "$0";
                    }
                    else
                    {
                        covFLimit = "$1,000";
                        return "$100,000";
                    }
                case "$100,000":
                    covFLimit = "$1,000";
                    return "$100,000";
                case "$200,000":
                    covFLimit = "$2,500";
                    return "$200,000";
                case "$300,000":
                    covFLimit = "$5,000";
                    return "$300,000";
                case "$400,000":
                case "$500,000":
                    covFLimit = "$5,000";
                    // DP1 is capped at $300,000 liability.
                    if (DP1)
                        return "$300,000";
                    else
                        return "$500,000";
                case "$1,000,000":

                    covFLimit = "$5000";
                    if (DP1)
                        return "$300,000";
                    else if (HO5)
                        return "$100,0000";
                    else
                        return "$500,000";
                // A blank or unlisted request gives "$100,000", with covFLimit "$1,000".
                default:
                    covFLimit = "$1,000";
                    return "$100,000";
            }
        }
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return "";
                // Amounts below $500, and a 1% request, are raised to $500. "Excluded" yields an
                // empty selection.
                case "1%":
                case "$100":
                case "$250":
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                // An unlisted value, such as "$10,000" or blank, gives "$1,000".
                default:
                    return "$1,000";
            }
        }
        /// <summary>
        /// Maps the hurricane deductible by product. HO4 takes dollar amounts only, so a "2%"
        /// request falls to the default "$1,000". HO3, HO5 and both DF3 products keep percentages,
        /// with "2%" as the default. DP1 and forms with no flag use the reduced list at the end.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            if (HO4)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "Ex-Wind";
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "$2,500":
                        return "$2,500";
                    case "$5,000":
                        return "$5,000";
                    default:
                        return "$1,000";
                }
            }
            else if (HO6)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "Ex-Wind";
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "1%":
                    case "2%":
                    case "3%":
                    case "5%":
                    case "10%":
                        // For HO6 a percentage hurricane deductible is turned into a dollar tier
                        // using Coverage C. For example, 2% of 40000 is 800, which gives "$1,000".
                        // 5% of 60000 is 3000, which gives "$5,000". A result of exactly 500 stays
                        // "$500".
                        double ho6Ded = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100 * CF.ConvertStringToInteger(ho.CoverageC);
                        if (ho6Ded <= 500)
                            return "$500";
                        else if (ho6Ded <= 1000)
                            return "$1,000";
                        else if (ho6Ded <= 2500)
                            return "$2,500";
                        else
                            return "$5,000";
                    default:
                        return "$1,000";
                }
            }
            else if (HO3 || HO5 || DF3_DL || DF3_DO)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "Ex-Wind";
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "1%":
                        return "1%";
                    case "2%":
                        return "2%";
                    case "3%":
                        return "3%";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "2%";
                }
            }
            else
            {
                // Other forms take only $500 or percentage deductibles. 1% to 3% map to 2%, and
                // $1,000 maps to $500.
                switch (Submitted)
                {
                    case "Excluded":
                        return "Ex-Wind";
                    case "$500":
                    case "$1,000":
                        return "$500";
                    case "1%":
                    case "2%":
                    case "3%":
                        return "2%";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "2%";
                }
            }
        }
        /// <summary>
        /// An Actual Cash Value request adds the note to both addDesc and pqMessages, while DP1
        /// adds it to pqMessages only. A returned "Replacement Cost" is what makes CoveragesPage
        /// set the roof deductible list.
        /// </summary>
        private string GetRoofLossSettlement(string Submitted)
        {
            // DP1 is always settled at actual cash value, and a message is added. Renters and
            // condo forms return empty, as they have no roof settlement.
            if (DP1)
            {
                pqMessages += "Roof Loss Settlement at Actual Cash Value.\r\n";
                return "Actual Cash Value";
            }
            else if (HO4 || HO6)
                return "";
            else
            {
                switch (Submitted)
                {
                    case "Actual Cash Value":
                        addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                        pqMessages += "Roof Loss Settlement at Actual Cash Value.\r\n";
                        return "Actual Cash Value";
                    case "Replacement Cost":
                        return "Replacement Cost";
                    default:
                        return "Replacement Cost";
                }
            }
        }
        /// <summary>
        /// The switch reads the raw ho.AllOtherPerilsDeductible, while the inner tests read the
        /// mapped allPerilDed. A raw "$250" maps allPerilDed to "$500" but has no case here, so the
        /// roof deductible is "2%". A raw "$500" gives "$1,000".
        /// </summary>
        private string GetRoofDed(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                case "$1,000":
                    // The roof deductible is set one step above the all-peril deductible.
                    // All-peril $500 gives a roof deductible of $1,000, all-peril $1,000 gives
                    // $2,500, and anything higher falls to 2%.
                    if (allPerilDed == "$500")
                        return "$1,000";
                    else if (allPerilDed == "$1,000")
                        return "$2,500";
                    else
                        return "2%";
                case "$2,500":
                    // A requested $2,500 is kept only when the all-peril deductible is below it.
                    // Otherwise the roof deductible becomes 2%.
                    if (allPerilDed == "$500" || allPerilDed == "$1,000")
                        return "$2,500";
                    else
                        return "2%";
                case "$5,000":
                default:
                    return "2%";
            }
        }
        /// <summary>
        /// A 10% request is raised to 25%, and blank or unlisted values also give 25%.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                case "25%":
                    return "25%";
                case "50%":
                    return "50%";
                default:
                    return "25%";
            }
        }
        /// <summary>
        /// For HO3, HO5 and HO6, a blank or "$0" request gives "None" and unlisted values give
        /// "$10,000".
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            if (HO3 || HO5 || HO6)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                        return "None";
                    case "$5,000":
                        return "$5,000";
                    case "$10,000":
                        return "$10,000";
                    case "$15,000":
                        return "$15,000";
                    case "$20,000":
                        return "$20,000";
                    case "$25,000":
                        return "$25,000";
                    case "$30,000":
                        return "$30,000";
                    case "$40,000":
                        return "$40,000";
                    case "$50,000":
                        return "$50,000";
                    default:
                        return "$10,000";
                }
            }
            else
            {
                // Non-HO forms have fewer screen coverage steps. Requests are rounded up, so
                // $5,000 becomes $10,000 and $15,000 becomes $20,000.
                switch (Submitted)
                {
                    case "$5,000":
                    case "$10,000":
                        return "$10,000";
                    case "$15,000":
                    case "$20,000":
                        return "$20,000";
                    case "$25,000":
                    case "$30,000":
                        return "$30,000";
                    case "$40,000":
                        return "$40,000";
                    case "$50,000":
                        return "$50,000";
                    // The non-HO branch returns no "None" value, so blank and "$0" fall to
                    // "$10,000" here.
                    default:
                        return "$10,000";
                }
            }
        }
        /// <summary>
        /// HO3, HO5 and HO6 pair each first limit with $50,000, while other non-renter forms use
        /// "$10,000/$10,000" for the lowest tier. For example, "$25,000" gives "$25,000/$50,000" on
        /// every non-renter form.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            // Renters quotes skip the fungus and mold limit.
            if (HO4)
                return "";
            else
            {
                switch (Submitted)
                {
                    case "$0":
                    case "$10,000":
                        // A $0 request maps to the lowest offered tier instead of none.
                        if (HO3 || HO5 || HO6)
                            return "$10,000/$50,000";
                        else
                            return "$10,000/$10,000";
                    case "$25,000":
                        return "$25,000/$50,000";
                    case "$50,000":
                        return "$50,000/$50,000";
                    default:
                        if (HO3 || HO5 || HO6)
                            return "$10,000/$50,000";
                        else
                            return "$10,000/$10,000";
                }
            }
        }
        /// <summary>
        /// Groups detailed claim descriptions into the site's loss causes. Several details share a
        /// cause and are told apart by GetClaimSubCause. For example, "Hurricane" and "Tornado"
        /// both become "Wind".
        /// </summary>
        private string GetClaimCause(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                    return "Falling Objects";
                case "Lightning":
                    return "Lightning";
                case "Hail":
                    return "Hail";
                case "Wind":
                case "Hurricane":
                case "Tornado":
                    return "Wind";
                case "Earthquake":
                case "Landslide":
                    return "Earth Movement";
                case "Flood":
                    return "Flood";
                case "Sinkhole":
                    return "Sinkhole Damage";
                case "Loss Assessment - Act of God":
                case "Loss Assessment - Non Act of God":
                    return "All Other";
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    return "Fire";
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    return "Bodily Injury";
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                    return "Property Damage Liability";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":
                    return "Med Pay";
                case "Theft":
                    return "Theft";
                case "Mysterious Disappearance - On Premises":
                    return "Mysterious Disappearance";
                case "Mysterious Disappearance - Off Premises":
                    return "Mysterious Disappearance";
                case "Plumbing":
                case "Sewer Back-up":
                case "Water Damage":
                    return "Water";
                case "Credit Card":
                    return "Credit Card Loss";
                case "Money":
                case "Securities":
                case "Computer":
                    return "Property Damage Liability";
                case "Refrigerator Contents":
                    return "Food Spoilage";
                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                    return "Property Damage Liability";
                case "Other Personal Property":
                    return "Other Personal Property";
                case "Explosion":
                    return "Explosion";
                case "Falling Trees":
                    return "Falling Trees";
                case "Glass":
                    return "Residential Glass";
                case "Smoke":
                    return "Smoke";
                case "Vandalism, Riot, Civil Commotion":
                    return "Vandalism and Malicious Mischief";
                // Causes with no mapping return an empty string, and that empty value is still
                // selected on the loss row.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Gives the sub-cause for the same detail text, or an empty string, which makes LossesPage
        /// skip the sub-cause list. For example, "Hail" gives cause "Hail" and no sub-cause, while
        /// "Other Physical Damage" gives sub-cause "All Other" but an empty cause.
        /// </summary>
        private string GetClaimSubCause(string Submitted)
        {
            switch (Submitted)
            {
                case "Wind":
                    return "Other";
                case "Hurricane":
                    return "Hurricane";
                case "Tornado":
                    return "Tornado";
                case "Loss Assessment - Act of God":
                    return "Act of God";
                case "Loss Assessment - Non Act of God":
                    return "Non Act of God";
                case "Electrical Fire":
                    return "Electrical";
                case "Fireplace Fire":
                    return "Fireplace";
                case "Heating System Fire":
                    return "All Other";
                case "Woodburning Stove Fire":
                    return "Cooking";
                case "Grease Fire":
                    return "Cooking";
                case "Smoking, Matches Fire":
                    return "Smoking";
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    return "All Other";
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                    return "Animal Liability";
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                    return "Slip and Fall";
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    return "All Other";
                case "Animal Related - Property Damage":
                    return "Caused by Animal";
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                    return "All Other";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                    return "All Other";
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                    return "Motor Vehicle";
                case "Watercraft Liability":
                    return "Watercraft";
                case "Theft":
                    return "On Premises";
                case "Plumbing":
                    return "Plumbing Leak or Break";
                case "Sewer Back-up":
                    return "Backup Sewer or Drains";
                case "Water Damage":
                    return "All Other";
                case "Money":
                case "Securities":
                case "Computer":
                case "SPP Physical Damage":
                    return "All Other";
                case "Watercraft Physical Damage":
                    return "Watercraft";
                case "Other Personal Property":
                case "Other Physical Damage":
                    return "All Other";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Every claim adds one entry to each list, keeping them the same length. A blank amount is
        /// entered as 1000, and unpaid claims are sent as Open.
        /// </summary>
        private void GetClaims(List<Claim> lstClaims)
        {
            foreach (Claim c in lstClaims)
            {
                // Cause and sub-cause both come from the same ClaimDetail text.
                claimCause.Add(GetClaimCause(c.ClaimDetail));
                claimSubCause.Add(GetClaimSubCause(c.ClaimDetail));
                // The date is stored as given, and LossesPage types it unchanged.
                claimDate.Add(c.Date);
                if (!string.IsNullOrWhiteSpace(c.Amount))
                    claimAmount.Add(c.Amount);
                else
                    claimAmount.Add("1000");
                // A claim with Paid true is sent as Closed.
                claimStatus.Add(c.Paid ? "Closed" : "Open");
            }
        }
        #endregion
    }
}
