/*
 * Automates a flood quote on a carrier web site by translating the client, ho and flood objects
 * into the site's wording and then filling whichever page the attached browser shows.
 * CarrierSpecificTranslator stores the translated values in fields, and the page handlers read
 * those fields, so the translation has to run before a handler uses them. ScanForPage identifies
 * the current page from element ids, a nonzero premium or an h1 heading, and returns the matching
 * handler. Each handler fills its page once, guarded by a visited flag, then waits until the page
 * changes or QRGlobals.NextSite or QRGlobals.CancelQuoting is set. Two form layouts are handled:
 * an id-based one ending in NewQuote and Premium, and a heading-based one ending in
 * PolicyBuilderPage and Premium2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Carrier adapter built on WebSiteFloodCarrier: the overrides give the login steps, the
    /// starting address and page detection, while the private handlers and helpers do the per-page
    /// filling. All state lives in the instance, so a new instance starts with every page
    /// unvisited.
    /// </summary>
    public class Site_FloodPro_Flood : CyviRix.Automation.WebSiteFloodCarrier
    {
        /// <summary>
        /// Passes every argument to the base unchanged. HandsFree defaults to false, so unless it
        /// is set, the handlers leave the final click on most pages to the user; BrowserType
        /// defaults to Chrome.
        /// </summary>
        public Site_FloodPro_Flood(FormBelmeRo belmeRo, Client C, HO H, Flood F, bool HandsFree = false, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(belmeRo, C, H, F, HandsFree, BrowserType)
        { }

        #region Properties
        /// <summary>
        /// Each flag below is set on the first call of its page handler, so that page's fields are
        /// filled only once; a later call, made when ScanForPage reports the same page again, skips
        /// straight to the waiting loop. Nothing in this class resets them, so one instance fills
        /// each page at most once.
        /// </summary>
        private bool HomeVisited = false;
        private bool NewQuoteVisited = false;
        private bool agentCodePageVisited = false;
        private bool dashboardPageVisited = false;
        private bool startApplicationPageVisited = false;
        private bool policyBuilderPageVisited = false;
        /// <summary>
        /// Site label for the building type, set by CarrierSpecificTranslator through
        /// GetStructureType. PolicyBuilderPage types it into the structure list and tests it to
        /// decide whether to ask for elevators, and GetOccupancy branches on it.
        /// </summary>
        private string structureType;
        /// <summary>
        /// Choices offered in the renewal bill-to dialog of NewQuote, which preselects "First
        /// Mortgagee"; the picked text is sent to the site unchanged.
        /// </summary>
        internal List<string> billToList = new List<string>() { "Insured", "Agent", "First Mortgagee", "Second Mortgagee", "Disaster Assistance Agency", "Loss Payee" };
        /// <summary>
        /// Choices shown when the translator left policyType empty; the dialog preselects
        /// "Standard", and a pick containing "PRP" triggers the eligibility prompt.
        /// </summary>
        internal List<string> policyTypeList = new List<string>() { "Preferred Risk (PRP)", "Mortgage Portfolio Protection Program (MPPP)", "Standard", "Tentative", "Provisional" };
        /// <summary>
        /// Choices shown when the translator left waitingPeriod empty; the dialog preselects
        /// "Standard - 30 Day Wait".
        /// </summary>
        internal List<string> waitingPeriodList = new List<string>() { "Standard - 30 Day Wait", "Lender Required - 30 Day Wait", "Loan Transaction - No Wait", "Map Revision - One Day", "Rollover / Renewal" };
        private List<string> locationOfContents = new List<string>() { "Lowest Floor Only Above Ground Level", "Lowest Floor Only Above Ground Level and Higher", "Above Ground Level More Than One Full Floor" };
        private List<string> floodOpeningMakeModel = new List<string>() { "FloodVENT: #1540-520", "SmartVENT: #1540-510", "FloodVENT Overhead Door: #1540-524", "SmartVENT Overhead Door: #1540-514", "Wood Wall FloodVENT: #1540-570", "Wood Wall FloodVENT Overhead Door: #1540-574", "FloodVent Stacker: #1540-521", "Freedom Flood Vent: #FFV-1608", "Flood Flaps, LLC: #FFWF12", "Flood Flaps, LLC: #FFNF12", "Flood Flaps, LLC: #FFWF08", "Flood Flaps, LLC: #FFNF08", "Flood Flaps, LLC: #FFWF05", "Flood Flaps, LLC: #FFNF05", "VENT_MODEL_SV_1540_511", "Other" };

        /// <summary>
        /// Also passed to LoginCheck.CheckForCredentials when the site rejects the login in an
        /// interactive run.
        /// </summary>
        public override string CarrierName { get { return "FloodPro"; } }
        /// <summary>
        /// Fixed identifier for this carrier; each read parses the same literal into a new but
        /// equal Guid value.
        /// </summary>
        public override Guid Carrier_Id { get { return new Guid("a0fed4ef-33b1-11ea-b9f6-000d3a7ae61a"); } }

        public string userName { get; set; }
        public string password { get; set; }
        /// <summary>
        /// Set the first time ScanForPage finds a window, so maximizing and bringing it forward
        /// happen once per instance.
        /// </summary>
        public bool siteMaxed { get; set; }
        public string billTo { get; set; }
        public string mailingState { get; set; }
        public string propertyState { get; set; }
        public DateTime dtNow { get; set; }
        /// <summary>
        /// Filled only for international clients; NewQuote types it into the second mailing street
        /// line.
        /// </summary>
        public string cityStateZip { get; set; }
        /// <summary>
        /// Shared scratch value for the two address-verification waits in NewQuote. It holds the
        /// dialog's display attribute, "none" when no dialog was found, or "Done" once the property
        /// address reads as Verified.
        /// </summary>
        public string display { get; set; }
        /// <summary>
        /// Empty after translation means the source value had no site equivalent, and NewQuote then
        /// asks the user for it.
        /// </summary>
        public string policyType { get; set; }
        public string waitingPeriod { get; set; }
        public string purchaseAfter { get; set; }
        public string underConstruction { get; set; }
        /// <summary>
        /// Stays unset when CarrierSpecificTranslator matches none of its cases, and NewQuote then
        /// skips the occupancy list.
        /// </summary>
        public string occupancy { get; set; }
        public string monthsOccupied { get; set; }
        public string condo { get; set; }
        public string condoDesc { get; set; }
        public string rental { get; set; }
        /// <summary>
        /// Empty for open or unknown foundations; NewQuote then leaves the foundation list alone,
        /// and otherwise sets only the first character.
        /// </summary>
        public string foundation { get; set; }
        /// <summary>
        /// Never empty after translation because GetStories has a default, which matters because
        /// NewQuote types its first character, e.g. "One Floor" gives "O".
        /// </summary>
        public string stories { get; set; }
        public string garage { get; set; }
        /// <summary>
        /// Raw premium text and policy number read by Premium or Premium2; both readers clear them
        /// first, so a failed read leaves them empty and no quote is created.
        /// </summary>
        public string theQuote { get; set; }
        public string pid { get; set; }
        /// <summary>
        /// Coverage amounts produced by the translator; NewQuote types them into the site and both
        /// premium readers copy them into FQ.
        /// </summary>
        public string buildingCoverage { get; set; }
        public string contentsCoverage { get; set; }
        public string replacementCost { get; set; }
        /// <summary>
        /// Comma-formatted deductible such as "1,250"; it is typed into both deductible boxes, and
        /// the premium readers pass it through CF.GetNumbersOnly before storing it in FQ.
        /// </summary>
        public string floodDeductible { get; set; }
        /// <summary>
        /// Only the translator writes it, as one of two fixed phrases typed into the over-water
        /// box.
        /// </summary>
        public string builtOverWater { get; private set; } // Getting this from ho data
        /// <summary>
        /// The user's Yes or No answer to the PRP eligibility dialog, written to the eligibility
        /// box.
        /// </summary>
        public string meetsPRP { get; set; }
        /// <summary>
        /// Read from the site's effective date box during NewQuote and copied into FQ.EffectiveDate
        /// by both premium readers.
        /// </summary>
        public string effectiveDate { get; set; }
        /// <summary>
        /// Values read back from the site after flood zone determination;
        /// UpdateFloodDetailsInBelmeRo compares each one with the flood object and offers to copy
        /// it into the belmeRo form.
        /// </summary>
        public string siteFloodZone { get; set; }
        public string siteMapPanel { get; set; }
        public string siteMapPanelSuffix { get; set; }
        public string siteCommunityNumber { get; set; }
        #endregion

        #region Translators
        /// <summary>
        /// Fills the string fields that the page handlers type into the site, from ho, client and
        /// flood. Every produced value is an exact site label or a number string, so any change
        /// here must still match the site's option text. The method returns true on every path that
        /// finishes.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            structureType = GetStructureType(ho.StructureType);
            policyType = GetPolicyType(flood.PolicyType);
            waitingPeriod = GetWaitingPeriod(flood.WaitingPeriod);
            // Both states go through CF.GetStateFromAbrev; propertyState feeds the property state
            // box and mailingState the domestic mailing state box in NewQuote.
            propertyState = CF.GetStateFromAbrev(ho.State);
            mailingState = CF.GetStateFromAbrev(client.State);
            // For international clients, city, state and zip are joined with single spaces, e.g. "
            // Springfield ", "ON" and "K1A" give "Springfield ON K1A"; only city and state are
            // trimmed. Domestic clients leave cityStateZip unset.
            if (client.International) cityStateZip = client.City.Trim() + " " + client.State.Trim() + " " + client.Zip;
            if (ho.UnderConstruction) underConstruction = "Yes"; else underConstruction = "No";

            // The underwriting OverWater flag picks one of two fixed phrases, with nothing in
            // between.
            if (ho.underwriting.OverWater) builtOverWater = "Fully/Entirely over Water"; else builtOverWater = "Not over Water";
            // Order decides overlaps: a Families value of "1" or a "Single Family" structure wins
            // first, so Families "1" with a "Condo" structure still gives "Single Family".
            // Otherwise condos and apartments give "Other Residential", and any other non-empty
            // Families, e.g. "3" on a "Duplex", gives "Two To Four Family".
            if (ho.Families == "1" || ho.StructureType == "Single Family") occupancy = "Single Family"; else if (ho.StructureType == "Condo" || ho.StructureType == "Apartment") occupancy = "Other Residential"; else if (!String.IsNullOrEmpty(ho.Families)) occupancy = "Two To Four Family";
            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            // Condos get the short values "Y" and "R", and every other structure gets the
            // spelled-out "No" and "Not a Condo"; NewQuote types each pair into the condo
            // ownership and condo type boxes, followed by Tab.
            if (ho.StructureType == "Condo")
            {
                condo = "Y";
                condoDesc = "R";
            }
            else
            {
                condo = "No";
                condoDesc = "Not a Condo";
            }
            // Rental is "Yes" only when the form type contains "DP-3" and the usage is exactly
            // "Rental"; PolicyBuilderPage instead uses ho.underwriting.Rented.
            if (ho.FormType.Contains("DP-3") && ho.UsageType == "Rental") rental = "Yes"; else rental = "No";
            foundation = GetFoundation(ho.FoundationType);
            stories = GetStories(ho.Stories);
            // Starts at "No" and flips to "Yes" at the first garage whose type contains "Attached"
            // or "Built", then stops looking. The test is a case-sensitive substring match, so
            // types "Detached" and "Built-In" give "Yes" through the second one, while "Detached"
            // alone stays "No"; garages with a null or empty type are skipped.
            garage = "No";
            foreach (Garages g in ho.GarageList)
            {
                if (!String.IsNullOrEmpty(g.Type))
                {
                    if (g.Type.Contains("Attached") || g.Type.Contains("Built")) { garage = "Yes"; break; }
                }
            }
            // Replacement cost always comes from ho.CoverageA, whatever building coverage is
            // entered on the flood object.
            replacementCost = CF.GetNumbersOnly(ho.CoverageA);
            // The flood building amount is used when CF.GetNumbersOnlyOrReturnEmpty finds
            // something in it; otherwise ho.CoverageA is the fallback, so an empty flood amount
            // quotes the dwelling coverage.
            if (!String.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage))) buildingCoverage = CF.GetNumbersOnly(flood.BuildingCoverage); else buildingCoverage = CF.GetNumbersOnly(ho.CoverageA);
            // Contents follows the same fallback, flood contents first and ho.CoverageC second,
            // with either one passed through CF.RoundUp with 100.
            if (!String.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage))) contentsCoverage = CF.RoundUp(CF.GetNumbersOnly(flood.ContentsCoverage), 100); else contentsCoverage = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 100);
            // Caps contents at 100000: a value of 150000 is replaced by "100000", while 100000 or
            // less is kept as is.
            if (CF.ConvertStringToInteger(contentsCoverage) > 100000) contentsCoverage = "100000";
            // An empty flood deductible gets "1,250", while a non-empty one goes through
            // GetFloodDeductible, whose fallback for unknown text is "1,000".
            if (String.IsNullOrEmpty(flood.FloodDeductible)) floodDeductible = "1,250"; else floodDeductible = GetFloodDeductible(flood.FloodDeductible);

            return true;
        }
        /// <summary>
        /// Maps the submitted dollar text to the site's comma-formatted deductible without the
        /// dollar sign. Values between steps move up to the next step, e.g. "$500" gives "1,000",
        /// "$2,500" gives "3,000" and "$4,500" gives "5,000". Matching is exact, so "$1250" without
        /// a comma, or any amount not listed, falls to "1,000".
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                case "$1,000":
                    return "1,000";
                case "$1,250":
                    return "1,250";
                case "$1,500":
                    return "1,500";
                case "$2,000":
                    return "2,000";
                case "$2,500":
                case "$3,000":
                    return "3,000";
                case "$3,500":
                case "$4,000":
                    return "4,000";
                case "$4,500":
                case "$5,000":
                    return "5,000";
                default:
                    return "1,000";
            }
        }
        /// <summary>
        /// Passes through only the three exact names listed; any other text, including null,
        /// returns "", so NewQuote prompts with policyTypeList. "Tentative" and "Provisional" can
        /// only come from that prompt.
        /// </summary>
        private string GetPolicyType(string Submitted)
        {
            switch (Submitted)
            {
                case "Standard":
                    return "Standard";
                case "Preferred Risk (PRP)":
                    return "Preferred Risk (PRP)";
                case "Mortgage Portfolio Protection Program (MPPP)":
                    return "Mortgage Portfolio Protection Program (MPPP)";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Rewrites four known waiting-period texts into the wording sent to the site, e.g. "Loan
        /// Closing - No Wait" becomes "Loan Transaction - No Wait". Any other text returns "",
        /// which makes NewQuote show waitingPeriodList and use the pick.
        /// </summary>
        private string GetWaitingPeriod(string Submitted)
        {
            switch (Submitted)
            {
                case "Standard 30 Day wait":
                    return "Standard 30 Day Wait";
                case "Loan Closing - No Wait":
                    return "Loan Transaction - No Wait";
                case "Map Revision":
                    return "Map Revision - One Day";
                case "Rollover/Transfer":
                    return "Rollover/Transfer";
                default:
                    return "";
            }
        }
        private string GetBuildingCoverage(string Submitted)
        {
            int Convert = CF.ConvertStringToInteger(Submitted);
            if (Convert == 0) return "";
            else if (Convert <= 20000) return "20000";
            else if (Convert <= 30000) return "30000";
            else if (Convert <= 50000) return "50000";
            else if (Convert <= 75000) return "75000";
            else if (Convert <= 100000) return "100000";
            else if (Convert <= 125000) return "125000";
            else if (Convert <= 150000) return "150000";
            else if (Convert <= 200000) return "200000";
            else return "250000";
        }
        /// <summary>
        /// Converts the story count to a floor-band label, rounding half stories up: "1.5" and
        /// "Bi-Level" give "Two Floors", and "2.5" and "Tri-Level" give "Three Or More Floors".
        /// Unknown values, including "5" or empty, default to "One Floor", so the result is never
        /// empty.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "One Floor";
                case "1.5":
                case "2":
                case "Bi-Level":
                    return "Two Floors";
                case "2.5":
                case "3":
                case "4":
                case "Tri-Level":
                    return "Three Or More Floors";
                default:
                    return "One Floor";
            }
        }
        /// <summary>
        /// Maps the foundation to the site's label, and all three crawl space percentages give the
        /// same crawlspace label. "Open Foundation" and unknown values give "", which NewQuote
        /// treats as a reason to skip the foundation list, while PolicyBuilderPage still passes it
        /// to SetSelectListByLabel.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab on Grade";
                case "Open Foundation":
                    return "";
                case "Crawl Space (25%)":
                    return "Above Grade Crawlspace";
                case "Crawl Space (50%)":
                    return "Above Grade Crawlspace";
                case "Crawl Space (100%)":
                    return "Above Grade Crawlspace";
                case "Piers (elevated)":
                    return "Elevated Without Enclosure";
                case "Basement":
                    return "Basement";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Buckets months of owner occupancy into percentage bands and accepts either a bare count
        /// or a range label: "0" to "3" give "50% or less", "4" to "8" give "51% to 79%", and "9"
        /// to "12" give "80% or more". Anything else, e.g. "13" or empty, returns "", and NewQuote
        /// then skips the primary residence box.
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                    return "50% or less";
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                    return "51% to 79%";
                case "9":
                case "10":
                case "11":
                case "12":
                    return "80% or more";
                case "9 months or more":
                    return "80% or more";
                case "4 - 8 months":
                    return "51% to 79%";
                case "0 - 3 months":
                    return "50% or less";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Every house-like type, including townhouses, rowhouses, two-to-four unit buildings,
        /// mobile homes and unknown values, maps to the single-family main dwelling label. Only
        /// "Condo" and "Apartment" get other labels, so these two are the only types for which
        /// PolicyBuilderPage's structure test is true.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                case "Mobile Home":
                    return "Single Family Main Dwelling";
                case "Condo":
                    return "Residential Condo Unit in a Residential Condo Building";
                case "Apartment":
                    return "Apartment Unit";
                default:
                    return "Single Family Main Dwelling";
            }
        }
        /// <summary>
        /// Branches on the stored structureType. When it equals "Single Family", a Submitted of "1"
        /// gives the single-family label and anything else gives the two-to-four label. Otherwise
        /// Submitted is converted with CF.ConvertStringToInteger, and a result below 5 gives
        /// two-to-four, while 5 or more, e.g. "6", gives the five-plus label.
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            if (structureType == "Single Family")
            {
                if (Submitted == "1") return "Single Family Residence";
                else return "Two to Four Families Residence";
            }
            else
            {
                if (CF.ConvertStringToInteger(Submitted) < 5) return "Two to Four Families Residence";
                else return "Five plus Families Residence";
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Types the username and password from CLI into the login boxes, waits three ticks, then
        /// clicks "Log In". Each step ends the method when the browser reports "NoPage", so a
        /// closed window skips the remaining steps. LoginPage calls it on the first visit and again
        /// after the credentials change.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("ctl00_Main_Content_loginCtl_UserName", CLI.Username, "Highlight", "NoRegEx", "KeyDown") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("ctl00_Main_Content_loginCtl_Password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;
            CF.WaitUsingTicks(3);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByValueClick("Log In", "Highlight", "NoRegEx") == "NoPage") return;
        }
        /// <summary>
        /// Starting address for this carrier: the site's login page.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://www.floodpro.net/Login.aspx";
        }
        /// <summary>
        /// This carrier reads no current coverages and sets no defaults, so both overrides do
        /// nothing.
        /// </summary>
        protected override void GetCurrentCoverages() { }
        protected override void GetDefaults() { }
        /// <summary>
        /// Opens the search panel, types the policy number and clicks Search, stopping at the first
        /// "NoPage"; it does not wait for the results.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            if (browser.SpanByIdClick("ctl00_Main_Body_lblSearchTitle", "Highlight", "NoRegEx") == "NoPage") return;
            if (browser.TextBoxByIdSetValue("ctl00_Main_Body_SearchPanel_vtxtNumber", PolicyID, "Highlight", "NoRegEx", "KeyDown") == "NoPage") return;
            if (browser.ButtonByIdClick("ctl00_Main_Body_SearchPanel_btnSearch", "Highlight", "NoRegEx") == "NoPage")
                return;
        }
        /// <summary>
        /// Works out which page the attached window shows and returns its handler, or null when
        /// none matches. pageFound ends true whenever a window is attached, even if no marker
        /// matched and null is returned; it is false only when no window was found after the first
        /// run.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;
            // Attaches to a window whose URL matches the site's host.
            browser.AttachToPageByURL("floodpro.net", 1, true);
            if (!browser.Exists)
            {
                // The first scan without a window returns CreateSite and clears firstRun, so every
                // later scan without a window returns null instead of CreateSite again.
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
                // Maximizing happens on the first attached scan only; any exception from it is
                // swallowed, so a window that cannot be resized still gets scanned.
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
                // The checks run in a fixed order, and the order matters. The NewQuote page also
                // carries the total premium span, so a nonzero premium is tested before the
                // bill-to box, and Premium is returned even though the bill-to box is still
                // present.
                if (browser.TextBoxByIdExists("ctl00_Main_Content_loginCtl_UserName")) return LoginPage;
                else if (browser.TextBoxByIdExists("ctl00_Main_Body_vcbxProducer_Input")) return AgentCodePage;
                else if (browser.SpanByIdExists("ctl01_Main_Body_lblCreateAppTitle")) return Home;
                else
                {
                    string data = browser.SpanByIdGetText("ctl00_Main_Body_lblTotalPremium2");
                    // A premium span that is empty, or whose digits are "0", counts as not
                    // calculated yet.
                    if (!String.IsNullOrEmpty(data) && CF.GetNumbersOnly(data) != "0") return Premium;
                    else if (browser.TextBoxByIdExists("ctl00_Main_Body_vcbxBillTo_Input")) return NewQuote;
                    else if (browser.ElementByTagAndTextExists("h1", "Dashboard")) return DashboardPage;
                    else if (browser.ElementByTagAndTextExists("h1", "Start Application")) return StartApplicationPage;
                    else if (browser.ElementByTagAndTextExists("h1", "Policy Builder")) return PolicyBuilderPage;

                    else return null;
                }
            }
        }
        /// <summary>
        /// Fills the Policy Builder form of the heading-based layout on the first visit:
        /// co-applicant, mailing address, address dialogs, building details, dialogs for values the
        /// objects lack, then garage, rental, business and construction toggles. Afterwards it
        /// waits until the page shows "Premium Due" or is left, and calls Premium2 itself, so the
        /// premium is read here and not through ScanForPage. Steps that report "NoPage" return
        /// "Closed Unexpectedly".
        /// </summary>
        private string PolicyBuilderPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Builder Page", LogFileName, false);
            if (!policyBuilderPageVisited)
            {
                policyBuilderPageVisited = true;
                // Only the first name is tested; when it is present, the last name is typed even
                // if it is empty, unlike NewQuote, which needs both names.
                if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Another Insured", LogFileName, false);
                    if (browser.SpanByTextClick("Include Another Insured") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting CoApp First Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("application.insured.people.additional[0].firstName", client.CoApplicantNameFirst, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting CoApp Last Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("application.insured.people.additional[0].lastName", client.CoApplicantNameLast, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // This comparison is exact and case-sensitive, so "Main St" against "MAIN ST"
                // opens the mailing section, while NewQuote compares upper-cased addresses.
                if (ho.Address != client.Address)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address is different than Property Address", LogFileName, false);
                    if (browser.SpanByTextClick("Mailing address is different than property address") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("application.insured.usAddress.line1", client.Address, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("application.insured.usAddress.city", client.City, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing State", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("application.insured.usAddress.state", CF.GetStateFromAbrev(client.State), "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Zip", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("application.insured.usAddress.zip", client.Zip, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Clicking Verify Address", LogFileName, false);
                    if (browser.SpanByTextClick("Verify Address", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                }
                // A fixed five-tick pause lets an address dialog appear before the checks below;
                // both checks run whether or not a mailing address was entered.
                CF.WaitUsingTicks(5);
                // The verification dialog is left to the user, and the loop ends only when its
                // heading disappears, however it was closed.
                if (browser.ElementByTagAndTextExists("h2", "Address Verification"))
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Address and Click Confirm", LogFileName, true);
                    while (browser.ElementByTagAndTextExists("h2", "Address Verification")) CF.WaitUsingTicks(1);
                }
                // An unrecognized address is confirmed automatically, then the code waits until
                // that dialog's heading is gone.
                if (browser.ElementByTagAndTextExists("h2", "Address Not Recognized"))
                {
                    infoBox.Update(browser.SafehWnd(), "Verifing Address Not Recognized", LogFileName, false);
                    browser.SpanByTextClick("Confirm");
                    while (browser.ElementByTagAndTextExists("h2", "Address Not Recognized")) CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Insured Structure", LogFileName, false);
                // The next three lists are found by data-testid through SetSelectListByDataTestId,
                // which swallows errors, so a missing list leaves that field blank and filling
                // goes on.
                SetSelectListByDataTestId("insured-structure-input", structureType);
                infoBox.Update(browser.SafehWnd(), "Setting Building Occupancy", LogFileName, false);
                SetSelectListByDataTestId("building-occupancy-input", GetOccupancy(ho.StructureType));
                infoBox.Update(browser.SafehWnd(), "Setting Primary Residence", LogFileName, false);
                // Primary residence is always sent as "80% or more residing", whatever the
                // translator put in monthsOccupied.
                SetSelectListByDataTestId("primary-residence-input", "80% or more residing");
                if (ho.StructureType == "Mobile Home")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home", LogFileName, false);
                    if (browser.SpanByTextClick("Manufactured (Mobile) Home", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Construction Date", LogFileName, false);
                // The date is "01/01" followed directly by the year, e.g. YearBuilt "1985" gives
                // "01/011985"; NewQuote types "01011985" instead.
                if (browser.TextBoxByNameSetValue("application.property.constructionDate", "01/01" + ho.YearBuilt, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Construction Source", LogFileName, false);
                SetSelectListByDataTestId("construction-source-input", "Original Construction Date");
                infoBox.Update(browser.SafehWnd(), "Setting Total Square Footage", LogFileName, false);
                if (browser.TextBoxByNameSetValue("application.property.totalSquareFootage", "", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (browser.TextBoxByNameSetValue("application.property.totalSquareFootage", ho.SquareFeet, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (browser.TextBoxByNameSetValue("application.property.totalSquareFootage", "", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // Units and replacement cost are sent raw from ho here, not as the translated
                // replacementCost or as NewQuote's fixed "1".
                infoBox.Update(browser.SafehWnd(), "Setting Units in Building", LogFileName, false);
                if (browser.TextBoxByNameSetValue("application.property.numberOfUnits", ho.UnitsInBuilding, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Estimated Building Replacement Cost", LogFileName, false);
                if (browser.TextBoxByNameSetValue("application.property.estimatedReplacementCost", ho.CoverageA, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName, false);
                // SetSelectListByLabel stamps the select with the id "Foundation Type", which is
                // why the read-back below can look it up by that id. If the list still reads "Not
                // Selected" after a tick, the value is set once more, with no further retry.
                SetSelectListByLabel("Foundation Type", foundation);
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdGetSelection("Foundation Type") == "Not Selected")
                {
                    infoBox.Update(browser.SafehWnd(), "Re-Setting Foundation Type", LogFileName, false);
                    SetSelectListByLabel("Foundation Type", foundation);
                }
                browser.SelectListByIdGetSelection("Foundation Type");
                infoBox.Update(browser.SafehWnd(), "Setting Number of Floors", LogFileName, false);
                // Number of floors is typed from the raw ho.Stories value, not from the translated
                // stories band; the helper sends a Backspace before each write.
                SetTextBoxByDataTestId("number-floors", "1");
                SetTextBoxByDataTestId("number-floors", ho.Stories);
                infoBox.Update(browser.SafehWnd(), "Setting Floor Unit is On", LogFileName, false);
                // A blank floor defaults to "1".
                SetTextBoxByDataTestId("unit-floor", String.IsNullOrWhiteSpace(ho.Floor) ? "1" : ho.Floor);
                SetCoordinates();
                // Elevators are asked for only in a building of more than one story that is a
                // condo or apartment or has more than three stories. A two-story condo or a
                // four-story house asks, and a two-story house does not. The typed number is
                // written only when it differs from what the box already holds, and the box is
                // cleared first.
                if (CF.ConvertStringToInteger(ho.Stories) > 1)
                {
                    if (structureType != "Single Family Main Dwelling" || CF.ConvertStringToInteger(ho.Stories) > 3)
                    {
                        infoBox.Update(browser.SafehWnd(), "Enter Number of Elevators", LogFileName, true);
                        TB = new FormTextBox(xCoordinate, yCoordinate);
                        TB.txtMessage.Text = "Enter Number of Elevators";
                        TB.txtEntry.Text = "";
                        TB.TopMost = true;
                        TB.ShowDialog();
                        if (browser.TextBoxByNameGetValue("application.property.numberOfElevators") != TB.txtEntry.Text)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Number of Elevators", LogFileName, false);
                            if (browser.TextBoxByNameSetValue("application.property.numberOfElevators", "", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            if (browser.TextBoxByNameSetValue("application.property.numberOfElevators", TB.txtEntry.Text, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        TB = null;
                    }
                }
                // Contents location is picked by the user; the list starts blank, and whatever
                // text shows when the dialog closes, blank included, is sent to the site.
                SetCoordinates();
                infoBox.Update(browser.SafehWnd(), "Contents Location", LogFileName, true);
                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                CB.txtMessage.Text = "Select Contents Location";
                CB.cboComboBox.DataSource = new List<string>() { "", "Foundation & Above", "Lowest Floor Only - Above Grade", "Lowest Floor Above Grade and Higher", "Next Higher Floor from Level Above Grade" };
                CB.lblEntry.Text = "Contents Location";
                CB.cboComboBox.SelectedItem = "";
                CB.TopMost = true;
                CB.ShowDialog();
                infoBox.Update(browser.SafehWnd(), "Setting Contents Location", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("application.foundation.contentsLocation", CB.cboComboBox.Text, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                CB = null;
                // Any garage at all ticks the attached-garage option. Location is filled
                // automatically only when some garage's type is exactly "Attached"; a type such as
                // "Built-In", which made the translator report a garage, still prompts.
                if (ho.GarageList.Any())
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Attached Garage", LogFileName, false);
                    if (browser.SpanByTextClick("Building has an attached garage", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    if (ho.GarageList.Any(g => g.Type == "Attached"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Garage Location", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("application.garage.location", "Adjacent to Building", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Garage Location", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Select Garage Location";
                        CB.cboComboBox.DataSource = new List<string>() { "", "Adjacent to Building", "Beneath the Building" };
                        CB.lblEntry.Text = "Garage Location";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        infoBox.Update(browser.SafehWnd(), "Setting Garage Location", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("application.garage.location", CB.cboComboBox.Text, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CB = null;
                    }
                    // Wall material and garage square feet are always asked for when any garage
                    // exists, and the answers are written as typed.
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Wall Material", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Select Wall Material";
                    CB.cboComboBox.DataSource = new List<string>() { "", "Light Wood Lattice", "Masonry Walls", "Solid Wood Frame Walls", "Insect Screening", "Other Wall Material" };
                    CB.lblEntry.Text = "Wall Material";
                    CB.cboComboBox.SelectedItem = "";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    infoBox.Update(browser.SafehWnd(), "Setting Wall Material", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("application.garage.enclosure.wallMaterial", CB.cboComboBox.Text, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CB = null;
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Enter Garage Square Feet", LogFileName, true);
                    TB = new FormTextBox(xCoordinate, yCoordinate);
                    TB.txtMessage.Text = "Enter Garage Square Feet";
                    TB.txtEntry.Text = "";
                    TB.TopMost = true;
                    TB.ShowDialog();
                    infoBox.Update(browser.SafehWnd(), "Setting Garage Square Feet", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("application.garage.enclosure.area", TB.txtEntry.Text, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    TB = null;
                }
                // Rental uses ho.underwriting.Rented here, not the translator's DP-3 rule used by
                // NewQuote.
                if (ho.underwriting.Rented)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental Property", LogFileName, false);
                    if (browser.SpanByTextClick("Building is a Rental Property", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Any business value other than blank or "No" ticks the small business option.
                if (!String.IsNullOrWhiteSpace(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business", LogFileName, false);
                    if (browser.SpanByTextClick("A Small Business", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (ho.UnderConstruction)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Under Construction", LogFileName, false);
                    if (browser.SpanByTextClick("Under Construction", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            // Hands-free runs click on their own; otherwise the user is told to check the entries
            // and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Review Quote.", LogFileName, true);
            }
            // Waits while the Policy Builder heading stays up and no "Premium Due" div shows,
            // unless the user moves on or cancels; Premium2 is then called directly.
            while (browser.ElementByTagAndTextExists("h1", "Policy Builder") && !browser.DivByTextExists("Premium Due") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            Premium2();
            return "";
        }
        /// <summary>
        /// Fills the applicant and property address fields of the heading-based Start Application
        /// page once, by data-testid. It then waits on the page and handles an Address Verification
        /// dialog on each tick: hands-free runs click Confirm, and otherwise the user confirms. It
        /// returns "" once the page is left.
        /// </summary>
        private string StartApplicationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Start Application Page", LogFileName, false);
            if (!startApplicationPageVisited)
            {
                startApplicationPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                SetTextBoxByDataTestId("first-name", client.NameFirst);
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                SetTextBoxByDataTestId("last-name", client.NameLast);
                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                SetTextBoxByDataTestId("primaryPhone", client.PhoneNumber);
                infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName, false);
                SetTextBoxByDataTestId("primaryEmail", client.EmailAddress);
                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName, false);
                SetTextBoxByDataTestId("property-address", ho.Address);
                infoBox.Update(browser.SafehWnd(), "Setting Property City", LogFileName, false);
                SetTextBoxByDataTestId("city", ho.City);
                infoBox.Update(browser.SafehWnd(), "Setting Property State", LogFileName, false);
                // The state list is set by the state name from CF.GetStateFromAbrev, while the
                // other fields take the raw values.
                SetSelectListByDataTestId("state", CF.GetStateFromAbrev(ho.State));
                infoBox.Update(browser.SafehWnd(), "Setting Property zip", LogFileName, false);
                SetTextBoxByDataTestId("postal-code", ho.Zip);
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName, false);
                browser.SpanByTextClick("Continue", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h1", "Start Application") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.ElementByTagAndTextExists("h2", "Address Verification"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Address Verification Confirm", LogFileName, false);
                        if (browser.SpanByTextClick("Confirm") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Address and Click Confirm", LogFileName, true);
                        while (browser.ElementByTagAndTextExists("h2", "Address Verification")) CF.WaitUsingTicks(1);
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// On the first visit it clicks the icon button span at index 4 of its class and then opens
        /// a new quote; later calls only wait until the Dashboard heading is gone.
        /// </summary>
        private string DashboardPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName, false);
            if (!dashboardPageVisited)
            {
                dashboardPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Closing Dialog", LogFileName, false);
                if (browser.SpanByClassAndByIndexClick("MuiIconButton-label", 4) == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Clicking New Quote", LogFileName, false);
                // New Quote is found by its text with the regex option.
                if (browser.ElementByTextClick("New Quote", "UseRegEx") == "NoPage")
                    return "Closed Unexpectedly";
            }
            while (browser.ElementByTagAndTextExists("h1", "Dashboard") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Lets the user choose an agent code from the site's own dropdown, then waits for the user
        /// to continue.
        /// </summary>
        private string AgentCodePage()
        {
            infoBox.Update(browser.SafehWnd(), " Page", LogFileName, false);
            if (!agentCodePageVisited)
            {
                agentCodePageVisited = true;
                // Opens the producer dropdown and reads all of its item text from the rcbSlide div
                // in one string.
                browser.LinkByIdClick("ctl00_Main_Body_vcbxProducer_Arrow");
                string agentCodes = browser.DivByClassGetText("rcbSlide", "UseRegEx");
                if (!String.IsNullOrWhiteSpace(agentCodes))
                {
                    // Splits on CRLF and keeps empty entries, e.g. "A1\r\nB2\r\n" gives "A1", "B2"
                    // and ""; the dialog preselects the first entry. When the text is empty,
                    // nothing is typed and the user picks on the page.
                    List<string> agentCodeList = agentCodes.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Please select the Write Your Own Company/Agent Code you would like to login under.", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please select the Write Your Own Company/Agent Code you would like to login under";
                    CB.cboComboBox.DataSource = agentCodeList;
                    CB.lblEntry.Text = "Agent Code";
                    CB.cboComboBox.SelectedIndex = 0;
                    CB.TopMost = true;
                    CB.ShowDialog();
                    string agentCode = CB.cboComboBox.Text;
                    CB = null;
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxProducer_Input", agentCode, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            // The final click is always the user's, even in hands-free mode; the loop ends when
            // the producer box disappears.
            infoBox.Update(browser.SafehWnd(), "Agent Code complete. Verify Entries and Click Continue.", LogFileName, true);
            while (browser.TextBoxByIdExists("ctl00_Main_Body_vcbxProducer_Input") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Logs in once through FillLogin, then polls every 0.1 tick while the username box exists,
        /// watching for the incorrect-login message.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited) { LoginVisited = true; FillLogin(); }

            bool UsernameOrPasswordBox = false;
            while (browser.TextBoxByIdExists("ctl00_Main_Content_loginCtl_UserName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(0.1);
                bool isStillOnLoginPage = false;
                if (browser.SpanByTextIsVisible("Login information was incorrect.", "UseRegEx")) isStillOnLoginPage = true;
                if (isStillOnLoginPage)
                {
                    // Hands-free runs give up on bad credentials: a zero quote is recorded with an
                    // explanation, result is set, the browser is closed and valid is cleared.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName, false);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        browser.Close();
                        valid = false;
                        return "";
                    }
                    else
                    {
                        // Interactive runs get one credential re-check per call; after that, the
                        // loop just keeps waiting for the user.
                        if (!UsernameOrPasswordBox)
                        {
                            UsernameOrPasswordBox = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // The old credentials are kept so the login is retyped only when the
                            // username or password changed after GetQuotingLogins.
                            var OldCLI = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            bool Matched = false;
                            if (OldCLI.Username != CLI.Username || OldCLI.Password != CLI.Password) Matched = true;
                            if (Matched) FillLogin();
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Fills the id-based quote form of the older layout on the first visit, then waits for a
        /// premium. The order follows the page: bill-to, insured and contact details, property
        /// address and verification, mailing address, flood zone determination, policy and waiting
        /// period, dates, building details and coverages. Each browser step that reports "NoPage"
        /// makes the method return "NoPage". After the fields, it loops until the total premium is
        /// nonzero, the page is left or the user moves on.
        /// </summary>
        private string NewQuote()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName, false);
            if (!NewQuoteVisited)
            {
                NewQuoteVisited = true;

                try
                {
                    // A show-section list is set by keyboard, two Down presses then Tab, but only
                    // when that box exists and the URL contains a specific fragment. The Selenium
                    // calls need an AutomateChrome browser, and any exception is swallowed, so the
                    // form still gets filled.
                    if (browser.TextBoxByIdExists("ctl00_Main_Body_vcbxShowSection_Input") && browser.GETURL().Contains("cabrillo"))
                    {
                        if (browser.LinkByIdClick("ctl00_Main_Body_vcbxShowSection_Arrow", "Highlight", "NoRegEx", "NoWait") == "NoPage") return "NoPage";
                        var _b = browser as Automation.AutomateChrome;
                        if (_b != null)
                        {
                            var eles = _b._driver.FindElements(OpenQA.Selenium.By.Id("ctl00_Main_Body_vcbxShowSection_Input"));
                            if (eles.Count > 0)
                            {
                                _b.actions.MoveToElement(eles[0]);
                                eles[0].SendKeys(OpenQA.Selenium.Keys.Down);
                                eles[0].SendKeys(OpenQA.Selenium.Keys.Down);
                                eles[0].SendKeys(OpenQA.Selenium.Keys.Tab);
                                CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                catch { }
                // Bill-to is asked for only while the box still shows the placeholder; the dialog
                // preselects "First Mortgagee", and the pick is set through jQuery with Tab.
                if (browser.TextBoxByIdGetValue("ctl00_Main_Body_vcbxBillTo_Input") == "- Select One -")
                {
                    infoBox.Update(browser.SafehWnd(), "Select On renewal, bill to:", LogFileName, true);
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Do you want to include Personal Property Plus Endorsement?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select bill to for renewals";
                    CB.cboComboBox.DataSource = billToList;
                    CB.lblEntry.Text = "Bill to:";
                    CB.cboComboBox.SelectedItem = "First Mortgagee";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    billTo = CB.cboComboBox.Text;
                    CB = null;
                    infoBox.Update(browser.SafehWnd(), "Setting On renewal, bill to:", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vcbxBillTo_Input", billTo, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vtxtInsuredPrimaryLastName", client.NameLast, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vtxtInsuredPrimaryFirstName", client.NameFirst, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Member ID to client ID", LogFileName, false);
                // The member id box receives the client's Id.
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vtxtInsuredPrimaryInsuredID", client.Id.ToString(), "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                // A phone number is typed only when CF.GetNumbersOnly gives exactly ten
                // characters, and the home phone type goes with it.
                if (!String.IsNullOrEmpty(client.PhoneNumber) && CF.GetNumbersOnly(client.PhoneNumber).Length == 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vtxtPhoneNumber", CF.GetNumbersOnly(client.PhoneNumber), "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone Number Type", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxPhoneType_Input", "Home Phone", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                // The alternate slot takes the alternate number when it has ten digits and the
                // cell number only otherwise, each with its own phone type; both are typed key by
                // key.
                if (!String.IsNullOrEmpty(client.PhoneNumberAlt) && CF.GetNumbersOnly(client.PhoneNumberAlt).Length == 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Alternate Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdTypeUsingKeyboard("ctl00_Main_Body_vtxtAltPhoneNumber", CF.GetNumbersOnly(client.PhoneNumberAlt), 0.001, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Alternate Phone Number Type", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxAltPhoneType_Input", "Work Phone", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                else if (!String.IsNullOrEmpty(client.PhoneCell) && CF.GetNumbersOnly(client.PhoneCell).Length == 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Alternate Cell Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdTypeUsingKeyboard("ctl00_Main_Body_vtxtAltPhoneNumber", CF.GetNumbersOnly(client.PhoneCell), 0.001, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Alternate Cell Phone Number Type", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxAltPhoneType_Input", "Mobile Phone", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                // Without an email, the no-email box is ticked instead.
                if (!String.IsNullOrEmpty(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vtxtEmail", client.EmailAddress, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Checking No Email address", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("ctl00_Main_Body_cbxNoEmail", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                // A secondary insured needs both co-applicant names.
                if (!String.IsNullOrEmpty(client.CoApplicantNameFirst) && !String.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Add Secondary Applicant", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("ctl00_Main_Body_cbxAddSecondaryInsured", "Highlight", "NoRegEx", "NoWait") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Coapplicant Last Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vtxtInsuredSecondaryLastName", client.CoApplicantNameLast, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Coapplicant First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vtxtInsuredSecondaryFirstName", client.CoApplicantNameFirst, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Checking Legal Address", LogFileName, false);
                // The descriptive address box is ticked on every run.
                if (browser.CheckBoxByIdCheck("ctl00_Main_Body_cbxIsAddressDescriptive", "Highlight", "NoRegEx", "NoWait") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_addrProperty_vtxtStreet1", ho.Address, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                if (!String.IsNullOrEmpty(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_addrProperty_vtxtStreet2", ho.Address2, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Postal Code", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_addrProperty_vtxtPostalCode", ho.Zip, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_addrProperty_vtxtCity", ho.City, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                // The placeholder is set first, so the second call always moves the box from a
                // different value to propertyState.
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_addrProperty_vcbxState_Input", "- Select One -", "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_addrProperty_vcbxState_Input", propertyState, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);
                CF.WaitUsingTicks(1);
                // When a verify link is shown, it is clicked, and the code waits while an Accept
                // Changes button exists and the dialog is displayed, stopping early when the
                // verified-address div contains "Verified". Any exception in the wait is
                // swallowed, and filling continues.
                if (browser.LinkByIdExists("ctl00_Main_Body_addrProperty_verify_button"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName, false);
                    if (browser.LinkByIdClick("ctl00_Main_Body_addrProperty_verify_button", "Highlight", "NoRegEx", "NoWait") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Clicked Verify Address - Click Accept, if prompted", LogFileName, true);
                    try
                    {
                        var _b = browser as Automation.AutomateChrome;
                        if (_b != null)
                        {
                            var Div = _b.FindElementsByXPath("div//[contains(@id, 'divDialog')]");
                            if (Div.Count > 0) display = Div[0].GetAttribute("display"); else display = "none";
                            while (browser.ButtonByTextExists("Accept Changes") && display == "block" && _b.Parent(Div[0], 1, "*") != null && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                CF.WaitUsingTicks(1);
                                display = Div[0].GetAttribute("display");
                                var result = browser.DivByIdGetText("divVerifiedctl00_Main_Body_addrProperty");
                                if (!String.IsNullOrEmpty(result) && result.Contains("Verified")) display = "Done";
                            }
                        }
                    }
                    catch (Exception) { }
                }

                // Mailing details are entered only when the addresses differ, ignoring case.
                if (client.Address.ToUpper() != ho.Address.ToUpper())
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Mailing Address different than property Address", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("ctl00_Main_Body_cbxAddMailingAddress", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    // Domestic mailing addresses fill street, the optional second line, zip, city
                    // and state, then offer a verify step. International ones put cityStateZip in
                    // the second street line and the country in the city box.
                    if (!client.International)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("ctl00_Main_Body_addrMailing_vtxtStreet1", client.Address, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        if (!String.IsNullOrEmpty(client.Address2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Mailing Address 2", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("ctl00_Main_Body_addrMailing_vtxtStreet2", client.Address2, "Highlight", "NoRegEx") == "NoPage")
                                return "NoPage";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Postal Code", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("ctl00_Main_Body_addrMailing_vtxtPostalCode", client.Zip, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("ctl00_Main_Body_addrMailing_vtxtCity", client.City, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing State", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("ctl00_Main_Body_addrMailing_vcbxState_Input", mailingState, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        // If the mailing verify button exists, it is clicked, and when the scrub
                        // dialog displays, the user is asked to accept; the wait polls every 0.1
                        // tick and ignores exceptions.
                        if (browser.ButtonByIdExists("btnVerifyaddrMailing"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Verify Mailing Address", LogFileName, false);
                            if (browser.ButtonByIdClick("btnVerifyaddrMailing", "Highlight", "NoRegEx") == "NoPage")
                                return "NoPage";
                            try
                            {
                                var _b = browser as Automation.AutomateChrome;
                                if (_b != null)
                                {
                                    var Div = _b.FindElementsByXPath(@"//div[contains(@id, 'AddressScrubctl00_Main_Body_addrMailing_c'");
                                    if(Div.Count > 0) display = Div[0].GetAttribute("display"); else display = "none";
                                    if (display == "block") infoBox.Update(browser.SafehWnd(), "Verify Address and Click Accept", LogFileName, true);
                                    while (browser.ButtonByIdExists("btnAcceptctl00_Main_Body_addrMailing") && display == "block" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    {
                                        CF.WaitUsingTicks(0.1);
                                        display = Div[0].GetAttribute("display");
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("ctl00_Main_Body_addrMailing_vtxtStreet1", client.Address, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing City, State, Zip", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("ctl00_Main_Body_addrMailing_vtxtStreet2", cityStateZip, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Country", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("ctl00_Main_Body_addrMailing_vtxtCity", client.Country, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Getting Flood zone details from site", LogFileName, false);

                // When the flood zone still shows the placeholder, a manual-mapping notice is
                // closed if present, the community determination is requested, and five ticks pass
                // before the fields are read.
                if (browser.TextBoxByIdGetValue("ctl00_Main_Body_vcbxFloodZone_Input") == "- Select One -")
                {
                    if (browser.ElementByTagAndTextExists("p", "A zone determination request has been submitted and requires manual mapping in order to be completed."))
                    {
                        try
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName, false);
                            var _b = browser as Automation.AutomateChrome;
                            if (_b != null)
                            {
                                // Clicks every displayed button whose text is exactly "Close".
                                var Div = _b.FindElementsByXPath("//button[text()=\"Close\"]");
                                foreach (var i in Div)
                                    if (i.Displayed) i.Click();
                            }
                        }
                        catch { }
                    }
                    infoBox.Update(browser.SafehWnd(), "Clicked Community Determination", LogFileName, false);
                    if (browser.ButtonByIdClick("ctl00_Main_Body_btnCommunityDetermination", "Highlight", "NoRegEx") == "NoPage") 
                        return "NoPage";
                    CF.WaitUsingTicks(5);
                }
                // The site's zone, community, panel and suffix are read whether or not they were
                // determined here, then reconciled with the flood object.
                siteFloodZone = browser.TextBoxByIdGetValue("ctl00_Main_Body_vcbxFloodZone_Input");
                siteCommunityNumber = browser.TextBoxByIdGetValue("ctl00_Main_Body_vtxtCommunityID");
                siteMapPanel = browser.TextBoxByIdGetValue("ctl00_Main_Body_vtxtPanelNumber");
                siteMapPanelSuffix = browser.TextBoxByIdGetValue("ctl00_Main_Body_vtxtMapSuffix");
                CF.WaitUsingTicks(1);

                UpdateFloodDetailsInBelmeRo();

                // Policy type is touched only while the site box shows the placeholder, and the
                // dialog appears only if the translator produced no value.
                if (browser.TextBoxByIdGetValue("ctl00_Main_Body_vcbxPolicyType_Input") == "- Select One -")
                {
                    if (String.IsNullOrEmpty(policyType))
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Policy Type", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select Policy Type";
                        CB.cboComboBox.DataSource = policyTypeList;
                        CB.lblEntry.Text = "Policy Type";
                        CB.cboComboBox.SelectedItem = "Standard";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        policyType = CB.cboComboBox.Text;
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxPolicyType_Input", policyType, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                        return "NoPage";
                    // Any policy type containing "PRP" also asks whether eligibility is met,
                    // preselecting "Yes".
                    if (policyType.Contains("PRP"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Select if Policy meets PRP eligibility requirements", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select if Policy meets PRP eligibility requirements";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Meets PRP Requirements:";
                        CB.cboComboBox.SelectedItem = "Yes";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        meetsPRP = CB.cboComboBox.Text;
                        CB = null;
                        infoBox.Update(browser.SafehWnd(), "Setting Policy meets PRP eligibility requirements", LogFileName, false);
                        if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vcbxPrpEligible_Input", meetsPRP, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                }
                // Waiting period works like policy type: it is prompted for only when empty, then
                // typed with Tab and a jQuery change event.
                if (browser.TextBoxByIdGetValue("ctl00_Main_Body_vcbxWaitingPeriod_Input") == "- Select One -")
                {
                    if (String.IsNullOrEmpty(waitingPeriod))
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Waiting Period", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select Waiting Period";
                        CB.cboComboBox.DataSource = waitingPeriodList;
                        CB.lblEntry.Text = "Waiting Period";
                        CB.cboComboBox.SelectedItem = "Standard - 30 Day Wait";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        waitingPeriod = CB.cboComboBox.Text;
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Waiting Period", LogFileName, false);
                    if(browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxWaitingPeriod_Input", waitingPeriod, "Highlight", "NoRegEx", "PressTab", "FireJQChg") == "NoPage")
                    return "NoPage";
                }
                // The purchase date is typed only when CF.GetNumbersOnly gives exactly eight
                // characters, and it is typed key by key without verifying the result.
                if (CF.GetNumbersOnly(ho.PurchaseDate).Length == 8)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName, false);
                    if (browser.TextBoxByIdTypeUsingKeyboard("ctl00_Main_Body_vdpPolPurchDate", CF.GetNumbersOnly(ho.PurchaseDate), 0.01, "Highlight", "NoRegEx", "Change", "DontVerify") == "NoPage")
                        return "NoPage";
                }
                // The effective date is read from the site rather than computed, and it later goes
                // into FQ.
                effectiveDate = browser.TextBoxByIdGetValue("ctl00_Main_Body_vdpEffectiveDate");
                CF.WaitUsingTicks(1);
                if (ho.StructureType == "Mobile Home")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Manufactured / Mobile Home", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vcbxIsMobileHome_Input", "Yes", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                // Construction source is typed as "O", and the construction date as "0101" plus
                // the year, e.g. "1985" gives "01011985".
                infoBox.Update(browser.SafehWnd(), "Setting Date of Construction Source", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxConstructionImprovement_Input", "O", "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Construction Date", LogFileName, false);
                if (browser.TextBoxByIdTypeUsingKeyboard("ctl00_Main_Body_vdpDateOfConstruction", "0101" + ho.YearBuilt, 0.01, "Highlight", "NoRegEx", "Change", "DontVerify") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Under Construction", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vcbxIsBldgInConstruction_Input", underConstruction, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Building Over Water", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxBuildingOverWater_Input", builtOverWater, "Highlight", "NoRegEx", "Enter") == "NoPage")
                    return "NoPage";
                if (!String.IsNullOrEmpty(occupancy))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName, false);
                    // Occupancy is picked from the opened list by its visible text, so occupancy
                    // has to match the site's option text exactly.
                    browser.LinkByIdClick("ctl00_Main_Body_vcbxOccupancy_Arrow", "NoRegEx", "RealClick");
                    if (browser.DivByTextClick(occupancy, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                        return "NoPage";
                }
                if (!String.IsNullOrEmpty(monthsOccupied))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Percent of Time Occupied", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxPrimaryResidence_Input", monthsOccupied, "Highlight", "NoRegEx", "PressTab", "DispatchChange") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Number of Units", LogFileName, false);
                // Number of units is always "1" here.
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vtxtNumberOfUnits", "1", "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Building Purpose", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxBldgPurpose_Input", "100% Residential", "Highlight", "NoRegEx", "Enter") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Condo", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxCondoFormOfOwnership_Input", condo, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Condo Description", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxCondoType_Input", condoDesc, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                // Any displayed Close button is clicked again here, with errors ignored, before
                // the rental and building description fields.
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName, false);
                    var _b = browser as Automation.AutomateChrome;
                    if (_b != null)
                    {
                        var Div = _b.FindElementsByXPath("//button[text()=\"Close\"]");
                        foreach (var i in Div)
                            if (i.Displayed) i.Click();
                    }
                }
                catch { }
                infoBox.Update(browser.SafehWnd(), "Setting Rental Property", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxIsRentalProp_Input", rental, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                // Building description, additions text and extensions are fixed values for every
                // quote.
                infoBox.Update(browser.SafehWnd(), "Setting Building Description", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxBuildingUseType_Input", "Main House", "Highlight", "NoRegEx", "Enter") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Additions Building Description", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vtxtBuildingDescription", "Main", "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Additions and Extensions", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxBldgExt_Input", "Building does not have addition(s) or extension(s)", "Highlight", "NoRegEx", "Enter") == "NoPage")
                    return "NoPage";
                if (!String.IsNullOrEmpty(foundation))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation", LogFileName, false);
                    browser.LinkByIdClick("ctl00_Main_Body_vcbxFoundation_Arrow", "NoRegEx", "NoWait");
                    // Only the first character of the foundation label is set, e.g. "Slab on
                    // Grade" gives "S" and "Basement" gives "B".
                    if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vcbxFoundation_Input", foundation.Substring(0, 1), "Highlight", "NoRegEx", "PressTab") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Number of Floors", LogFileName, false);
                // Only the first character of the floor band is typed, e.g. "One Floor" gives "O".
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxNumberOfFloors_Input", stories.Substring(0, 1), "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Attached Garage", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vcbxGarageAttached_Input", garage, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vtxtReplacementCost", replacementCost, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Building Coverage", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vcbxBldgCovrgAmt_Input", buildingCoverage, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Building Deductible", LogFileName, false);
                // The same deductible goes into both the building and contents deductible boxes.
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxBldgDeductibleAmt_Input", floodDeductible, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Content Coverage", LogFileName, false);
                if (browser.ControlByIdSetByValueUsingJQuery("ctl00_Main_Body_vcbxContentCovrgAmt_Input", contentsCoverage, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Content Deductible", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_Main_Body_vcbxContentDeductibleAmt_Input", floodDeductible, "Highlight", "NoRegEx", "PressTab") == "NoPage")
                    return "NoPage";
            }
            // The user triggers the calculation; the loop rereads the premium span on each tick
            // until it is nonzero or the bill-to box vanishes.
            infoBox.Update(browser.SafehWnd(), "New Quote Page Complete.  Verify Entries and Click Save and Calculate", LogFileName, true);
            var Quote = browser.SpanByIdGetText("ctl00_Main_Body_lblTotalPremium2");
            // Calculating
            while (browser.TextBoxByIdExists("ctl00_Main_Body_vcbxBillTo_Input") && (String.IsNullOrEmpty(Quote) || CF.GetNumbersOnly(Quote) == "0") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                Quote = browser.SpanByIdGetText("ctl00_Main_Body_lblTotalPremium2");
                CF.WaitUsingTicks(1);
                // While an error panel is shown, the status asks either for an elevation
                // certificate, matched by its exact span text, or for the validation messages to
                // be resolved.
                if (browser.DivByIdExists("errPnl"))
                {
                    if (browser.SpanByTextExists("An Elevation Certificate is required in order to calculate premium."))
                    {
                        infoBox.Update(browser.SafehWnd(), "An Elevation Certificate is required in order to calculate premium. Request Certificate or fill out details manually.", LogFileName, true);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Error messages in Validation Panel and resolve to continue.", LogFileName, true);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Copies the flood zone, map panel, panel suffix and community number read from the site
        /// into the BelmeRo form. It runs after the site fields are read, so any value that came
        /// back blank leaves the form untouched.
        /// </summary>
        private void UpdateFloodDetailsInBelmeRo()
        {
            // Each of the four site values is handled the same way: a blank site value is skipped,
            // a blank flood value is filled silently, a differing one is written only after the
            // user answers Yes, and an equal one is left alone. The flood zone goes into both zone
            // boxes of the form.
            if (!string.IsNullOrEmpty(siteFloodZone))
            {
                if (string.IsNullOrEmpty(flood.FloodZone))
                {
                    belmeRo.cboFloodZoneFlood.Text = siteFloodZone;
                    belmeRo.cboFloodZone.Text = siteFloodZone;
                }
                else if (!String.IsNullOrEmpty(flood.FloodZone) && flood.FloodZone != siteFloodZone)
                {
                    // A new topmost Form is the owner, so the question shows above the browser.
                    var result = System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, "Flood Zone entered in BelmeRo (" + flood.FloodZone + ") is different than the Flood Zone calculated by FloodPro (" + siteFloodZone + ").  Would you like to save the FloodPro Zone in BelmeRo?", "Flood Zone", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        belmeRo.cboFloodZoneFlood.Text = siteFloodZone;
                        belmeRo.cboFloodZone.Text = siteFloodZone;
                    }
                }
            }
            if (!string.IsNullOrEmpty(siteMapPanel))
            {
                if (string.IsNullOrEmpty(flood.MapPanel))
                {
                    belmeRo.txtMapPanel.Text = siteMapPanel;
                }
                else if (!String.IsNullOrEmpty(flood.MapPanel) && flood.MapPanel != siteMapPanel)
                {
                    var result = System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, "Map Panel entered in BelmeRo (" + flood.MapPanel + ") is different than the Map Panel calculated by FloodPro (" + siteMapPanel + ").  Would you like to save the FloodPro Map Panel in BelmeRo?", "Map Panel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        belmeRo.txtMapPanel.Text = siteMapPanel;
                    }
                }
            }
            if (!string.IsNullOrEmpty(siteMapPanelSuffix))
            {
                if (string.IsNullOrEmpty(flood.MapPanelSuffix))
                {
                    belmeRo.cboMapPanelSuffix.Text = siteMapPanelSuffix;
                }
                else if (!String.IsNullOrEmpty(flood.MapPanelSuffix) && flood.MapPanelSuffix != siteMapPanelSuffix)
                {
                    var result = System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, "Map Panel Suffix entered in BelmeRo (" + flood.MapPanelSuffix + ") is different than the Map Panel Suffix calculated by FloodPro (" + siteMapPanelSuffix + ").  Would you like to save the FloodPro Map Panel Suffix in BelmeRo?", "Map Panel Suffix", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        belmeRo.cboMapPanelSuffix.Text = siteMapPanelSuffix;
                    }
                }
            }
            if (!string.IsNullOrEmpty(siteCommunityNumber))
            {
                if (string.IsNullOrEmpty(flood.CommunityNumber))
                {
                    belmeRo.txtCommunityNumber.Text = siteCommunityNumber;
                }
                else if (!String.IsNullOrEmpty(flood.CommunityNumber) && flood.CommunityNumber != siteCommunityNumber)
                {
                    var result = System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, "Community Number entered in BelmeRo (" + flood.CommunityNumber + ") is different than the Community Number calculated by Mirabex Flood (" + siteCommunityNumber + ").  Would you like to save the Mirabex Community Number in BelmeRo?", "Community Number", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        belmeRo.txtCommunityNumber.Text = siteCommunityNumber;
                    }
                }
            }
        }

        /// <summary>
        /// The first visit clicks the create-application title without waiting and returns at once;
        /// later visits wait until that title is gone.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            if (!HomeVisited)
            {
                HomeVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Create a Quote - Waiting for Page to finish loading", LogFileName, false);
                if (browser.SpanByIdClick("ctl01_Main_Body_lblCreateAppTitle", "Highlight", "NoWait") == "NoPage")
                    return "NoPage";
            }
            else
            {
                while (browser.SpanByIdExists("ctl01_Main_Body_lblCreateAppTitle") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(0.1);
            }
            return "";
        }

        /// <summary>
        /// Reads the premium of the heading-based layout: the amount comes from the first h5 whose
        /// class contains "amountOwe". A quote is created only when an amount was found; after
        /// that, the method waits until the Policy Builder heading goes away.
        /// </summary>
        private string Premium2()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            theQuote = "";
            pid = "";
            CF.WaitUsingTicks(1);
            var _b = browser as Automation.AutomateChrome;
            if (_b != null)
            {
                var amt = _b.FindElementsByXPath(@"//h5[contains(@class, ""amountOwe"")]");
                if (amt.Count > 0)
                {
                    theQuote = CF.GetNumbersOnly(amt[0].Text);
                }
                // The policy number is the text of the element right after the Policy Builder
                // heading.
                amt = _b.FindElementsByText("h1", "Policy Builder");
                if (amt.Count > 0)
                {
                    pid = _b.NextSibling(amt[0],1,"").Text;
                }
            }
            if (!String.IsNullOrEmpty(theQuote))
            {
                FQ.PolicyId = pid;
                // ".00" is removed before CF.GetNumbersAndDecimalOnly, e.g. "1234.00" becomes
                // "1234" first.
                FQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote.Replace(".00", ""));
                FQ.CoverageA = buildingCoverage;
                FQ.CoverageC = contentsCoverage;
                FQ.EffectiveDate = effectiveDate;
                FQ.FloodDeductible = CF.GetNumbersOnly(floodDeductible);
                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                CreateQuote();
                infoBox.Update(browser.SafehWnd(), "LOGOUT and Close FloodPro site", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h1", "Policy Builder") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(0.1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Reads the premium of the id-based layout and clicks the premium link first when the
        /// total span is missing; the policy number comes from the current quote number span.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            theQuote = "";
            pid = "";
            if (!browser.SpanByIdExists("ctl00_Main_Body_lblTotalPremium2")) browser.LinkByIdClick("linkPrem");
            CF.WaitUsingTicks(1);
            theQuote = browser.SpanByIdGetText("ctl00_Main_Body_lblTotalPremium2");
            pid = CF.GetNumbersOnly(browser.SpanByIdGetText("ctl00_Left_Content_lblCURQUOTENBR"));
            // A quote number whose digits are "0" is treated as no number.
            if (pid == "0") pid = "";
            if (!String.IsNullOrEmpty(theQuote))
            {
                FQ.PolicyId = pid;
                FQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote.Replace(".00", ""));
                FQ.CoverageA = buildingCoverage;
                FQ.CoverageC = contentsCoverage;
                FQ.EffectiveDate = effectiveDate;
                FQ.FloodDeductible = CF.GetNumbersOnly(floodDeductible);
                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                CreateQuote();
                infoBox.Update(browser.SafehWnd(), "LOGOUT and Close FloodPro site", LogFileName, true);
            }
            while (browser.SpanByIdExists("ctl00_Main_Body_lblTotalPremium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(0.1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Gives the select found by data-testid an id equal to that data-testid, so the id-based
        /// browser call can reach it. Only the first match is stamped; without an AutomateChrome
        /// browser nothing is stamped, but the id call still runs. Exceptions are swallowed, so a
        /// missing element only leaves the value unset.
        /// </summary>
        private void SetSelectListByDataTestId(string dataTestId, string value)
        {
            try
            {
                var _b = browser as Automation.AutomateChrome;
                if (_b != null)
                {
                    var ele = _b.FindElementsByXPath($"//select[@data-testid=\"{dataTestId}\"]");
                    if (ele.Count > 0)
                    {
                        _b.SetAttribute(ele[0], "id", dataTestId);
                    }
                }
                browser.SelectListByIdSetBySelection(dataTestId, value, "Highlight");
            }
            catch { }
        }

        /// <summary>
        /// Works like the select helper but for inputs: a Backspace is sent to the box before its
        /// id is stamped and the value written.
        /// </summary>
        private void SetTextBoxByDataTestId(string dataTestId, string value)
        {
            try
            {
                var _b = browser as Automation.AutomateChrome;
                if (_b != null)
                {
                    var ele = _b.FindElementsByXPath($"//input[@data-testid=\"{dataTestId}\"]");
                    if (ele.Count > 0)
                    {
                        ele[0].SendKeys(OpenQA.Selenium.Keys.Backspace);
                        _b.SetAttribute(ele[0], "id", dataTestId);
                    }
                }

                browser.TextBoxByIdSetValue(dataTestId, value, "Highlight");

            }
            catch { }
        }

        /// <summary>
        /// Finds the select for a visible label by going from the label to its parent, then to that
        /// parent's next sibling, then to the first select inside it. The select gets the label
        /// text as its id, e.g. "Foundation Type", which PolicyBuilderPage then reads back by that
        /// id. When no select is found, the indexing throws and the exception is swallowed.
        /// </summary>
        private void SetSelectListByLabel(string label, string value)
        {
            try
            {
                var _b = browser as Automation.AutomateChrome;
                if (_b != null)
                {
                    var ele = _b.FindElementsByXPath($"//label[text()=\"{label}\"]");
                    if (ele.Count > 0)
                    {
                        var _class = _b.NextSibling(_b.Parent(ele[0],1,"*"), 1, "");
                        var selects = _class.FindElements(OpenQA.Selenium.By.TagName("select"));
                        _b.SetAttribute(selects[0], "id", label);
                    }
                }
                browser.SelectListByIdSetBySelection(label, value, "Highlight");

            }
            catch { }
        }
        #endregion
    }
}
