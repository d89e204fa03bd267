/*
 * Automates a homeowners or dwelling-fire quote on one carrier's agent web site, through a browser
 * wrapper, for a single client and home lead. The translator runs first. It turns the lead into
 * the exact option texts the site lists and stores them in private fields, which the page handlers
 * read later. ScanForPage attaches to the site, recognises the page on screen and returns its
 * handler. Each handler fills its form once, guarded by a visited flag, then clicks on in
 * hands-free mode or waits for the user. The premium page builds a custom plan, applies
 * endorsements, reads the premium and creates the quote, while CheckForErrors turns known site
 * messages into zero quotes along the way.
 */
using Microsoft.Win32;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace CyviRix
{
    /// <summary>
    /// All per-run state lives in instance fields: the translated values, the form flags and one
    /// visited flag per page. The visited flags are only ever set to true, so a second run on the
    /// same object would skip every fill block. The handlers assume the translator has already
    /// filled the fields they read.
    /// </summary>
    public sealed class Site_Heritage_Majesco_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// The option that makes the browser calls match ids and texts as patterns.
        /// </summary>
        private const string RegEx = StringAction.UseRegEx;
        /// <summary>
        /// Set from the constructor's RceOnly argument and honoured only when surplus is false. In
        /// that case the translator returns after the first-page values, and RcePage waits for the
        /// site to close instead of going on to quote.
        /// </summary>
        private bool rceOnly = false;
        /// <summary>
        /// Set from UseES. Besides switching the carrier name and id, it skips the underwriting
        /// hard stops in Translator, forces the "ES" form tile in GetFormType and cancels the
        /// rce-only shortcut.
        /// </summary>
        private bool surplus = false;
        /// <summary>
        /// Set to true before the first maximize attempt. The window is therefore maximized and
        /// brought forward at most once per run, even when that attempt throws.
        /// </summary>
        private bool siteMaxed = false;
        /// <summary>
        /// One flag per page handler. Each is set on the first visit, before any field is written,
        /// so a handler that returns early on a lost browser still counts as visited. Later scans
        /// of the same page only repeat the waiting or clicking part.
        /// </summary>
        private bool dashboardPageVisited = false;
        private bool newQuotePageVisited = false;
        private bool rcePageVisited = false;
        private bool newQuoteContPageVisited = false;
        private bool newQuoteContThirdTimePageVisited = false;
        /// <summary>
        /// True when the lead has pool text other than "None", or a hot tub. poolType and
        /// poolEnclosureType are assigned only when this is true and stay null otherwise.
        /// NewQuoteContPage reads them only inside the same condition.
        /// </summary>
        private bool poolOrHotTub = false;
        private string poolType, poolEnclosureType;
        /// <summary>
        /// Holds the effective date after the 45-day cap, in MM/dd/yyyy form when the cap applies.
        /// NewQuotePage types it into the first form.
        /// </summary>
        private string policyEffectiveDate = null;
        private string structureType = null;
        private string occupancy = null;
        private string usage = null;
        private string monthsOccupied = null;
        /// <summary>
        /// Empty until RcePage runs. There it takes the RCE value or the lead's Coverage A and is
        /// then raised to the carrier floor. Code that runs earlier, such as the custom Coverage B
        /// and C and the dollar hurricane deductible, falls back to ho.CoverageA while this is
        /// empty.
        /// </summary>
        private string coverageA = null;
        private string constructionType = null;
        private string foundationType = null;
        private string terrain = null;
        private string fireHydrantDist = null;
        private string burglarAlarm = null;
        private string fireAlarm = null;
        private string securedCommunity = null;
        private string predominantElectricalSystem = null;
        private string accreditedBuilderName = null;
        private string financialScore = null;
        /// <summary>
        /// The lead's property claims as returned by the front-door service. They are only used to
        /// count the non-catastrophe, non-liability claims.
        /// </summary>
        private List<QRFrontDoor.Claim> claimsList;
        /// <summary>
        /// One of "0", "1" or "2+", matching the site's claim-count list.
        /// </summary>
        private string nonCatClaims = null;
        private string openingProtection = null;
        private string roofDeckAttachment = null;
        private string roofWallConnection = null;
        /// <summary>
        /// The year written to the roof installed-year box: the update year when given, otherwise
        /// the year built.
        /// </summary>
        private string roofYear = null;
        private string secondaryWaterResistance = null;
        private string fungusMold;
        private string screenedCoverage;
        private string lossAssessment;
        private string additionalLawOrd;
        /// <summary>
        /// The agency's package choice from the carrier defaults. ApplyEndorsements compares it
        /// with two exact package names, so null or any other text adds no package.
        /// </summary>
        private string package;
        private string coverageBPct;
        private string coverageCPct;
        private string coverageE;
        private string coverageF;
        private string aop;
        private string hurricane;
        /// <summary>
        /// The dashboard tile text for the form, such as "HO-3", "DP-3" or "ES". A form the carrier
        /// does not quote gives an empty string.
        /// </summary>
        private string formType;
        /// <summary>
        /// Form flags set by GetFormType. They start false and are only ever set to true within
        /// this object. GetMinimumCoverageA reads HO3, HO5, HO6 and DP3, and GetFinancialScore and
        /// GetScreenedCoverage read DP3.
        /// </summary>
        private bool HO3;
        private bool HO4;
        private bool HO5;
        private bool HO6;
        private bool DP3;
        /// <summary>
        /// Set when GetMinimumCoverageA raises Coverage A to the carrier floor.
        /// </summary>
        private bool covAUpdated;
        /// <summary>
        /// One of "Company Info", "First Time Owner" or "None", which are the texts of the
        /// prior-coverage list on the continued page. Only "Company Info" leads to the prior
        /// carrier fields being filled.
        /// </summary>
        private string currentlyInsuredValue;
        private string priorLiabilityLimit;
        private string priorCarrierName;
        private string priorPolicyExpirationDate;
        /// <summary>
        /// A digits-only count of families, kept between "1" and "4" by the translator to match the
        /// site's list.
        /// </summary>
        private string families;
        private string entityType;
        private string roofMaterial;
        private string roofShape;
        private string roofCover;
        private string bceg;
        /// <summary>
        /// Either "Yes" or "Not Applicable", the two list texts the site uses for a protected
        /// subdivision.
        /// </summary>
        private string protectedSubdivision;
        private string subdivisionName;
        /// <summary>
        /// The first letter of the middle name, or empty. Both quote pages compare this with the
        /// middle-initial box and write it there.
        /// </summary>
        private string middleNameInitial;
        /// <summary>
        /// The insured's full name as one string, used for the customer name box on both quote
        /// pages.
        /// </summary>
        private string fullName;

        /// <summary>
        /// The surplus flag switches both the display name and the carrier id, so the defaults and
        /// quotes are stored under the surplus carrier.
        /// </summary>
        public override string CarrierName { get { return surplus ? "Heritage - Surplus" : "Heritage"; } }
        /// <summary>
        /// Both ids are fixed literals chosen only by the surplus flag. That flag is set once in
        /// the constructor, so the id stays the same for the whole run. Translator passes this id
        /// when it loads the carrier defaults.
        /// </summary>
        public override Guid Carrier_Id { get { return surplus ? new Guid("865f42f7-9ea1-44bf-bb39-e72bb2aff61c") : new Guid("a0fec4df-33b1-11ea-b9f6-000d3a7ae61a"); } }
        
        /// <summary>
        /// Looks up the logins by the carrier's plain name, for the current user and the quoting
        /// state, upper-cased when present. The lookup key is the same for surplus runs. The result
        /// goes into CLI, which FillLogin reads. Translator calls this first, and LoginPage calls
        /// it again after a credential check.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Heritage", QRGlobals.User.EmailAddress, QuotingState?.ToUpper(), handsFree, "");
        }

        /// <summary>
        /// The hands-free and manual names differ only by the "HF_" prefix. Both end with the log
        /// time.
        /// </summary>
        protected override string GetLogFileName()
        {
            // Spaces in the last name become hyphens for the log file name. Trim removes the stray
            // underscores left by a missing client.
            if (handsFree)
                return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_Heritage_Home_" + logDateTime).Trim('_');
            else
                return (client?.NameLast?.Replace(" ", "-") + "_Heritage_Home_" + logDateTime).Trim('_');
        }

        
        /// <summary>
        /// The base class receives the lead, the browser type and the hands-free flag, and this
        /// class keeps only the two extra options. UseES selects the surplus carrier, which changes
        /// CarrierName and Carrier_Id from then on.
        /// </summary>
        public Site_Heritage_Majesco_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome, bool RceOnly = false, bool UseES = false) : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType)
        {
            rceOnly = RceOnly;
            surplus = UseES;
        }

        public override void OpenWebsite(QRFrontDoor.CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            // Marks the browser to be left open after this call. This path fills the login and
            // stops without quoting.
            leaveSiteOpen = true;
            CreateInfoBox();
            // The caller's login is used directly instead of a lookup. Both LoginsAreEmpty and
            // FillLogin work on it.
            CLI = carrierLoginInfo;
            // Franchise logins outside an enterprise agency may not deep-link. Dropping the uri
            // forces the normal site, and such logins return before FillLogin, so the user signs
            // in by hand.
            if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                uri = null;
            ClearLogFile();
            SetBrowserSettings();
            // A given uri is only honoured when it points at the carrier's own agent domain. Any
            // other link falls back to the normal site.
            if (uri != null && uri.IsAbsoluteUri && (uri.Host.Equals("hrtgagents.com", StringComparison.OrdinalIgnoreCase) || uri.Host.EndsWith(".hrtgagents.com", StringComparison.OrdinalIgnoreCase)) && !(CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise))
                CreateSiteWithURL(uri);
            else
                CreateSite();
            // Without logins the site stays on its start page. The message is shown with the
            // highlight flag for about five ticks before the method returns.
            if (LoginsAreEmpty())
            {
                infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in QuoteRush.", LogFileName, true);
                CF.WaitUsingTicks(5);
            }
            else
            {
                // Franchise logins stop here, leaving the user to log in themselves.
                if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                {
                    // Returning here also skips the policy search.
                    return;
                }
                // The login is filled here directly, not through the page scan, so LoginVisited is
                // not set on this path.
                FillLogin();
                // A policy is opened only when no deep link was used, since a link already lands
                // on its own page.
                if (uri == null)
                {
                    // A blank or whitespace policy id skips the search and leaves the user on the
                    // landing page after login.
                    if (!string.IsNullOrWhiteSpace(PolicyID))
                        OpenPolicy(PolicyID);
                }
            }
        }

        /// <summary>
        /// Searches the site header for a quote or application number and opens the result. It
        /// relies on login having finished, which is why it starts by waiting for the loading
        /// spinner.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            WaitForLoading();
            // Quotes are searched by their quote or application number, and the matching link is
            // then opened.
            browser.SelectListByIdSetBySelection("_objHeaderSearch_0_selSearchType_0", "Quote/Application");
            CF.WaitUsingTicks(1);
            browser.TextBoxByIdSetValue("_objHeaderSearch_0_txtSearch_0", PolicyID, new string[] { });
            // The search icon is matched by its exact class, not as a pattern, through the
            // "NoRegEx" option.
            browser.DivByClassClick("header-search-icon", new[] { "NoRegEx" });
            // Waits for the results to load, then clicks the link whose text is the policy id
            // itself.
            WaitForLoading();
            browser.LinkByTextClick(PolicyID);
        }

        /// <summary>
        /// Only the package default is read from the carrier defaults loaded in Translator. If the
        /// agency has no entry with that default name, package stays null.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritagePackage")?.DefaultValue;
        }
        /// <summary>
        /// Prepares all values before any page is filled. Logins load first. The underwriting hard
        /// stops then run for non-surplus quotes, followed by the carrier defaults for the current
        /// Carrier_Id, the package default and the lead translation. A hard-stop hit returns false
        /// before the defaults are loaded.
        /// </summary>
        protected override bool Translator()
        {
            GetQuotingLogins();

            //For Stand Alone Surplus
            if (!surplus)
            {
                //Run Underwriting Hard Stops
                if (UnderwritingHardStopHit()) return false;
            }
            

            // Defaults are keyed by the quoting user and by Carrier_Id, so a surplus run reads the
            // surplus carrier's defaults.
            CarrierDefaults = QRFrontDoor.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
            GetDefaults();
            return CarrierSpecificTranslator();
        }
        /// <summary>
        /// Fills every translated field from the client and home lead. The method always returns
        /// true. A mapping with no match falls to a default value instead of failing.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Only the first letter of the middle name is sent. An empty or null middle name gives
            // an empty initial instead of throwing.
            middleNameInitial = string.IsNullOrEmpty(client.NameMiddle) ? "" : client.NameMiddle.Substring(0, 1);
            // Empty name parts leave double spaces, so one pass of Replace and Trim tidies them.
            // For example, "Ann", "", "Lee", "" becomes "Ann Lee". Three empty parts in a row can
            // still leave a double space.
            fullName = (client.NameFirst + " " + client.NameMiddle + " " + client.NameLast + " " + client.NameSuffix).Replace("  ", " ").Trim();
            // The bool becomes one of the two texts of the protected-subdivision list.
            protectedSubdivision = ho.ProtectedSubdivision ? protectedSubdivision = "Yes" : protectedSubdivision = "Not Applicable";
            // An empty subdivision is sent as the text "not given" rather than left blank.
            subdivisionName = string.IsNullOrEmpty(ho.Subdivision) ? subdivisionName = "not given" : subdivisionName = ho.Subdivision;
            // The helper turns the lead's date into the effective date used for quoting and logs
            // to this run's file.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // An effective date more than 45 days ahead is pulled back to today plus 45. For
            // example, a lead 60 days out is quoted 45 days out.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 45)
            {
                policyEffectiveDate = DateTime.Now.AddDays(45).ToString("MM/dd/yyyy");
            }

            // These prior-insurance answers feed the prior carrier block of the continued page.
            currentlyInsuredValue = GetCurrentlyInsuredValue();
            priorLiabilityLimit = GetPriorLiability(ho.PriorLiabilityLimits);
            priorCarrierName = ho.CurrentCarrier;
            priorPolicyExpirationDate = ho.PropertyCurrentPolicyExpDate;

            structureType = GetStructureType(ho.StructureType);
            // Every lead is sent as owner-occupied. Usage and months occupied are sent separately.
            occupancy = "Owner";
            usage = GetUsageType(ho.UsageType);
            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            // GetFormType sets the form flags as a side effect. It has to stay ahead of
            // GetFinancialScore, GetScreenedCoverage and RcePage's Coverage A floor.
            formType = GetFormType(ho.FormType);
            // Gives "Individual" or "Business", matching the type-of-insured list that
            // NewQuotePage sets first.
            entityType = GetEntityType(client.EntityType);

            // An RCE-only run needs only the fields on the first quote page, so the rest of the
            // translation is skipped. Surplus runs always translate everything.
            if (rceOnly && !surplus) return true;

            /////////// Second time on this page ///////////
            constructionType = GetConstruction(ho.Construction);
            foundationType = GetFoundation(ho.FoundationType);
            terrain = GetTerrain(ho.Terrain);
            // Everything but digits is stripped before the range check.
            families = CF.GetNumbersOnly(ho.Families);
            // Families is kept in the site's range of 1 to 4. For example, "0" or an empty value
            // becomes "1", and "6" becomes "4".
            var i = CF.ConvertStringToInteger(families);
            // For example, "2 families" becomes "2" and stays as it is.
            if (i < 1) families = "1";
            else if (i > 4) families = "4";
            // An empty or unknown distance counts as within 1000 feet.
            fireHydrantDist = GetFireHydrant(ho.FireHydrant);
            // A hot tub alone also counts as a pool. Then ho.Pool may be empty or "None".
            poolOrHotTub = !string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None" || ho.HotTub;
            if (poolOrHotTub)
            {
                // Any pool text without "Inground" is treated as above ground, and this includes
                // the hot-tub-only case.
                poolType = ho.Pool != null && ho.Pool.Contains("Inground") ? "In ground" : "Above Ground";
                // A fence wins over a screened enclosure when both are set.
                if (ho.PoolFence) poolEnclosureType = "Fenced";
                else if (ho.PoolScreenedEnclosure) poolEnclosureType = "Screened";
                else poolEnclosureType = "None";                 
            }
            // CheckForErrors also reads burglarAlarm. It only repairs the unoccupied-dwelling rule
            // when this text contains "Central".
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // Only a central-station fire alarm maps to something other than "None".
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            // A full sprinkler system is only reported when there is no fire alarm to report, so a
            // central-station fire alarm keeps priority.
            if (fireAlarm == "None" && ho.Sprinklers == "Full") fireAlarm = "Complete Home Sprinkler System";
            // An empty value here makes CheckForErrors fall through to the burglar alarm when the
            // unoccupied-dwelling rule is raised.
            securedCommunity = GetGatedCommunity(ho.GatedCommunity);
            predominantElectricalSystem = GetElectricType(ho.ElectricalType);
            accreditedBuilderName = GetAccreditedBuilder(ho.AccreditedBuilderName);
            // Uses the DP3 flag set by GetFormType above. An unknown score adds a note to
            // pqMessages.
            financialScore = GetFinancialScore(client.AssumedCreditScore);

            //Non Cat Non Liability Claims
            claimsList = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            // An empty claim list gives "0" without counting.
            if (claimsList.Any())
            {
                // Only claims that are neither catastrophic nor injury or liability claims are
                // counted. The site offers "0", "1" or "2+", so any count above 1 is capped at
                // "2+".
                var numClaims = claimsList.Count(c => !c.CatastrophicLoss && !c.ClaimDetail.Contains("Injury") && !c.ClaimDetail.Contains("Liability"));
                // For example, three water claims plus one claim marked catastrophic give a count
                // of 3, which is sent as "2+".
                if (numClaims > 1)
                    nonCatClaims = "2+";
                else
                    nonCatClaims = numClaims.ToString();
            }
            else
            {
                nonCatClaims = "0";
            }


            // The roof and wind-mitigation values below feed the wind-mitigation lists on the
            // continued page.
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            roofShape = GetRoofShape(ho.RoofShape);
            // BCEG codes keep their two-digit form, and 98 and 99 get the site's label text.
            bceg = GetBCEG(ho.BCEG);
            roofCover = GetRoofCovering(ho.RoofCovering);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            // With no roof update year, the roof is taken to be as old as the house.
            roofYear = string.IsNullOrWhiteSpace(ho.UpdateRoofYear) ? ho.YearBuilt : ho.UpdateRoofYear;
            fungusMold = GetFungusMold(ho.FungusMold);
            // Empty when the amount is not offered. ApplyEndorsements then leaves the screened
            // coverage unticked.
            screenedCoverage = GetScreenedCoverage(ho.ScreenedCoverage);
            // Empty for "$0" or an unknown amount, which skips the loss assessment endorsement.
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            // Any amount not listed becomes 10%, so the ordinance endorsement list is always set.
            additionalLawOrd = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            if (ho.CoverageBPercent == "Custom")
            {
                // For a custom Coverage B or C, the lead's dollar amount is turned into a
                // percentage of Coverage A and then snapped to the site's options.
                var x = CF.GetCoverageBPercent(string.IsNullOrWhiteSpace(coverageA) ? ho.CoverageA : coverageA, ho.CoverageB);
                // The computed percentage goes through the same snapping switch as a picked
                // option, so a result that matches no case becomes "2%".
                coverageBPct = GetCoverageBPct(x);
            }
            else
            {
                // A preset percentage such as "1%" goes through the switch and becomes "2%".
                coverageBPct = GetCoverageBPct(ho.CoverageBPercent);
            }
            if (ho.CoverageCPercent == "Custom")
            {
                var x = CF.GetCoverageCPercent(string.IsNullOrWhiteSpace(coverageA) ? ho.CoverageA : coverageA, ho.CoverageC);
                // Any result that matches no case of GetCoverageCPct becomes "50%".
                coverageCPct = GetCoverageCPct(x);
            }
            else
            {
                coverageCPct = GetCoverageCPct(ho.CoverageCPercent);
            }
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Dollar amounts are converted using whichever Coverage A is available at this point.
            // GetHurricaneDeductible does the rounding.
            hurricane = GetHurricaneDeductible(ho.HurricaneDeductible);
            aop = GetAOPDeductible(ho.AllOtherPerilsDeductible);

            // Reaching this line means the full translation ran, since rce-only runs returned
            // earlier.
            return true;
        }

        

        /// <summary>
        /// Returns the text of a prior-coverage list option. Any CurrentlyInsured value other than
        /// "Yes", including null, counts as not insured.
        /// </summary>
        private string GetCurrentlyInsuredValue()
        {
            // Currently insured takes priority. A new purchase only counts when there is no
            // current insurer.
            if (ho.CurrentlyInsured == "Yes")
            {
                return "Company Info";
            }
            else
            {
                return ho.NewPurchase == "Yes" ? "First Time Owner" : "None";
            }
        }

        /// <summary>
        /// For example, "$250,000" is not listed and falls to the default of "$100,000". Null and
        /// the two no-prior answers get the same result.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            // Prior liability has two choices. Amounts from $200k to $500k map to $300k, and
            // everything else maps to $100k.
            switch (Submitted)
            {
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                    return "$300,000";
                case "First Time Home Buyer":
                case "No Prior Liability Limit":
                default:
                    return "$100,000";
            }
        }

        /// <summary>
        /// Runs on each scan to tell which page is showing and return its handler. pageFound is
        /// false only when the browser is gone after the first scan. In every other case, including
        /// an unrecognised page, it is true, and the returned handler may be null.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;
            //Get Browser Page
            browser.AttachToPageByURL("hrtgagents.com", AttachToPageTimeoutLength);
            // These checks run only on the first scan. A session that is already open is closed in
            // hands-free mode. In manual mode the user chooses whether to reuse it, and choosing
            // No logs out and closes it.
            if (firstRun && browser.Exists)
            {
                // Hands-free runs never reuse a session, so the existing one is logged out and
                // closed before the rest of this scan.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
                    // Logging out first ends the site session, and the window is closed only if it
                    // is still there.
                    browser.SpanByTextClick("Log Out");
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // The owner form is made topmost so the question appears in front of the
                    // browser window. Yes leaves the session as it is, and this scan carries on to
                    // identify the page.
                    if (System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true },"QuoteRush has detected that you already have " + CarrierName + " open." + System.Environment.NewLine + System.Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + System.Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName , LogFileName, false);
                        browser.SpanByTextClick("Log Out");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }
            // A missing browser on the first scan means a new site must be created. On a later
            // scan it means the user or the code closed it, and returning null ends the scan.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    // CreateSite is handed back as the handler so that a fresh site opens next.
                    // pageFound is true because there is still work to do.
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
                //Maximize browser window so it's in a consistent state
                if (!siteMaxed)
                {
                    // siteMaxed is set before the attempt, so a maximize that throws is swallowed
                    // and not retried.
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch
                    {
                        // ignored
                    }
                }
                // From here on the browser is present, so the scan counts as having found a page
                // even when no handler matches.
                pageFound = true;
                firstRun = false;

                //Identify current page  
                if (browser.TextBoxByIdExists("username"))
                {
                    // The username box marks the login page.
                    return LoginPage;
                }
                else
                {
                    // Hands-free must start from a fresh login. If a page other than login appears
                    // first, the run logs out. If the login box still does not appear, it records
                    // a zero quote and abandons the site instead of quoting under an unknown
                    // session.
                    if (!LoginVisited && handsFree)
                    {
                        //Just in case were already logged in, try to logoff and then log in
                        browser.LinkByTextClick("Logout", new []{LogFileName});
                        // A short pause gives the logout time to bring up the login form before
                        // the check.
                        CF.WaitUsingTicks(1);
                        //Check if login is visible
                        if (!browser.TextBoxByIdExists("username"))
                        {
                            // The zero quote records why the lead was not quoted. The browser is
                            // then closed, and null ends this scan.
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }
                    // The order of these checks matters. The new-quote page is told apart from the
                    // continued page by the missing "Coverage Info" tab. The BCEG-only page is
                    // checked after both because the continued page also shows a BCEG list.
                    if (browser.ButtonByTextExists("GET A QUOTE"))
                        return DashboardPage;
                    else if (browser.SelectListByIdExists("_selTypeOfInsured_0") && !browser.SpanByTextExists("Coverage Info"))
                        return NewQuotePage;
                    else if (browser.SpanByTextExists("Coverage Info"))
                        return NewQuoteContPage;
                    else if (browser.SelectListByIdExists("_objPropertyDetails_0_selBCEG_0"))
                        return NewQuoteContThirdTimePage;
                    else if (browser.DivByTextExists("Total Annual Premium"))
                        return PremiumPage;
                    else
                        return null;
                }
            }
            
        }

        /// <summary>
        /// Handles the page recognised by the BCEG list without the "Coverage Info" tab. It sets
        /// only BCEG and the secured community, and leaves moving on to the site or the user.
        /// </summary>
        private string NewQuoteContThirdTimePage()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Continued Page", LogFileName);
            // This page is filled only once, but "Page Loading..." is shown on every scan so that
            // the wait goes on.
            if (!newQuoteContThirdTimePageVisited)
            {
                newQuoteContThirdTimePageVisited = true;
                if (browser.SelectListByIdExists("_objPropertyDetails_0_selBCEG_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                    // A "NoPage" result from a setter means the browser was lost, so the handler
                    // returns "Closed Unexpectedly" at once. The same check follows most setters
                    // in these handlers.
                    if (browser.SelectListByIdSetBySelection("_objPropertyDetails_0_selBCEG_0", bceg, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrEmpty(securedCommunity) && browser.SelectListByIdExists("_objDwellingSafetyNSecurityInfo_0_selSecuredCommunity_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objDwellingSafetyNSecurityInfo_0_selSecuredCommunity_0", securedCommunity, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // Returns an empty string, unlike the "Closed Unexpectedly" result used when the
            // browser is lost.
            return "";
        }

        /// <summary>
        /// Fills the long continued form that follows prequalification, once per run. It covers the
        /// insured names, prior coverage, co-applicant, property details, pool, safety, discounts,
        /// credit, claims and wind mitigation. It then moves to coverage info, by clicking in
        /// hands-free mode or by asking the user, and waits there while it checks for site errors.
        /// </summary>
        private string NewQuoteContPage()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Continued Page", LogFileName);
            if (!newQuoteContPageVisited)
            {
                newQuoteContPageVisited = true;
                //enter policy information
                //Info about insured
                if (browser.TextBoxByIdExists("txtCustomerName_0", RegEx) && browser.TextBoxByIdGetValue("txtCustomerName_0", RegEx) != fullName)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Customer Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtCustomerName_0", fullName, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("txtFirstName_0", RegEx) && browser.TextBoxByIdGetValue("txtFirstName_0", RegEx) != client.NameFirst)

                {
                    infoBox.Update(browser.SafehWnd(), "Setting Contact Person First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtFirstName_0", client.NameFirst, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                // An empty middle initial matches an empty box, so nothing is typed when there is
                // no middle name.
                if (browser.TextBoxByIdExists("txtMIName_0", RegEx) && browser.TextBoxByIdGetValue("txtMIName_0", RegEx) != middleNameInitial)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Contact Person Middle Initial", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtMIName_0", middleNameInitial, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("txtLastName_0", RegEx) && browser.TextBoxByIdGetValue("txtLastName_0", RegEx) != client.NameLast)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Contact Person Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtLastName_0", client.NameLast, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("rdoPriorCarrier", RegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier Coverage Type", LogFileName);
                    // The prior-coverage choice is set first, since the prior carrier fields below
                    // depend on it.
                    if (browser.SelectListByIdSetBySelection("rdoPriorCarrier", currentlyInsuredValue, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    // Prior liability, carrier name and expiry date only appear when prior
                    // coverage is chosen.
                    if (currentlyInsuredValue == "Company Info")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Liability Limit", LogFileName);
                        // The limit list is set without checking that it exists, unlike the
                        // carrier name and expiry date boxes.
                        if (browser.SelectListByIdSetBySelection("_objPriorCarrier_0_selPriorLiabilityBase_0", priorLiabilityLimit, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByIdExists("_objPriorCarrier_0_txtPriorCarrier_0")) {
                            if (browser.TextBoxByIdSetValue("_objPriorCarrier_0_txtPriorCarrier_0", priorCarrierName, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                        if (browser.TextBoxByIdExists("_objPriorCarrier_0_dtPriorCarrierExpDate_0"))
                        {
                            if (browser.TextBoxByIdSetValue("_objPriorCarrier_0_dtPriorCarrierExpDate_0", priorPolicyExpirationDate, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                }
                //Insured Property Info
                
                //remaining from first time

                if (browser.SelectListByIdExists("_objPropertyDetails_0_Terrain_0"))
                {
                    // Terrain is set here whenever its list exists, and again further down only
                    // when the list is enabled.
                    infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objPropertyDetails_0_Terrain_0", terrain, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                
                //If Co-Applicant Exists
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant", LogFileName);
                    // The co-applicant fields only render after the joint-holder radio is set,
                    // hence the short wait.
                    RBByJS("_rdoJointPolicyHolder_0_0");
                    CF.WaitUsingTicks(1);
                    if (browser.TextBoxByIdExists("_objJointPolicyHolder_0_txtFirstName_0"))
                    {
                        if (browser.TextBoxByIdSetValue("_objJointPolicyHolder_0_txtFirstName_0", client.CoApplicantNameFirst, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    // The co-applicant's middle box gets the whole middle name, not an initial,
                    // and it is written without an existence check.
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        if (browser.TextBoxByIdSetValue("_objJointPolicyHolder_0_txtMIName_0", client.CoApplicantNameMiddle, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    if (browser.TextBoxByIdExists("_objJointPolicyHolder_0_txtLastName_0"))
                    {
                        if (browser.TextBoxByIdSetValue("_objJointPolicyHolder_0_txtLastName_0", client.CoApplicantNameLast, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    if (browser.TextBoxByIdExists("_objJointPolicyHolder_0_dtDob_0"))
                    {
                        // The date of birth is typed as it is stored on the client record.
                        if (browser.TextBoxByIdSetValue("_objJointPolicyHolder_0_dtDob_0", client.CoApplicantDateOfBirth, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    if (browser.SpanByTextExists("Save"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Saving Co-Applicant", LogFileName);
                        // Save confirms the co-applicant entry, and it is clicked only when a
                        // "Save" span is on the page.
                        if (browser.SpanByTextClick("Save", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }

                //New purchase
                if (ho.NewPurchase == "Yes" && browser.RadioButtonByIdExists("_objPropertyDetails_0_rdisPropertypurchaseDate_0_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                    RBByJS("_objPropertyDetails_0_rdisPropertypurchaseDate_0_0");
                }
                else
                {
                    // This else branch covers two cases, so the not-new-purchase radio is also
                    // clicked when the new-purchase radio is missing.
                    infoBox.Update(browser.SafehWnd(), "Setting Not New Purchase", LogFileName);
                    RBByJS("_objPropertyDetails_0_rdisPropertypurchaseDate_0_1");
                }
                // Year built is typed only into an enabled box. A disabled box keeps what the site
                // already has.
                if (browser.TextBoxByIdExists("_objPropertyDetails_0_txtYearOfConstruction_0") && !browser.TextBoxByIdIsDisabled("_objPropertyDetails_0_txtYearOfConstruction_0"))
                {
                    if (browser.TextBoxByIdSetValue("_objPropertyDetails_0_txtYearOfConstruction_0", ho.YearBuilt, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                // The purchase date is typed whenever its box exists, even for a lead that is not
                // a new purchase.
                if (browser.TextBoxByIdExists("_objPropertyDetails_0_dtPropertyPurchaseDate_0"))
                {
                    if (browser.TextBoxByIdSetValue("_objPropertyDetails_0_dtPropertyPurchaseDate_0", ho.PurchaseDate, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objPropertyDetails_0_selConstructionType_0") && !browser.TextBoxByIdIsDisabled("_objPropertyDetails_0_selConstructionType_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objPropertyDetails_0_selConstructionType_0", constructionType, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objPropertyDetails_0_txtFoundation_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objPropertyDetails_0_txtFoundation_0", foundationType, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objPropertyDetails_0_Terrain_0") && !browser.SelectListByIdIsDisabled("_objPropertyDetails_0_Terrain_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objPropertyDetails_0_Terrain_0", terrain, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                // families is already clamped to "1" through "4", the options of this list.
                if (browser.SelectListByIdExists("_objAdditionalPropertyDetails_0_selNoOfFamilies_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Families", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objAdditionalPropertyDetails_0_selNoOfFamilies_0", families, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                // The wind-borne debris answer follows WindOnlyEligible. "Yes" clicks the first
                // radio and anything else clicks the second.
                if (browser.RadioButtonByIdExists("_objPropertyDetails_0_selWindBornDebrisRegion_0_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Borne Debris Region", LogFileName);
                    if (ho.WindOnlyEligible == "Yes")
                    {
                        RBByJS("_objPropertyDetails_0_selWindBornDebrisRegion_0_0");
                    }
                    else
                    {
                        RBByJS("_objPropertyDetails_0_selWindBornDebrisRegion_0_1");
                    }
                }
                // BCEG is written here only while the list is enabled. The repeat at the end of
                // the block sets it whenever the list exists.
                if (browser.SelectListByIdExists("_objPropertyDetails_0_selBCEG_0") && !browser.SelectListByIdIsDisabled("_objPropertyDetails_0_selBCEG_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objPropertyDetails_0_selBCEG_0", bceg, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                // The wind-pool radio index is 0 for Yes and 1 for No. The id is matched by
                // pattern here and exactly further down, because the site has used both forms.
                var windPool = ho.WindOnlyEligible == "Yes" ? "0" : "1";
                if (browser.RadioButtonByIdExists("rdoLocInWindPoolArea_0_" + windPool, RegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Pool Zone", LogFileName);
                    infoBox.Update(browser.SafehWnd(), "Setting Is Property located in wind pool zone?", LogFileName);
                     RBByJS("rdoLocInWindPoolArea_0_" + windPool);
                }
                // Square feet is typed the normal way here, then written again by script at the
                // end.
                if (browser.TextBoxByIdExists("_objPropertyDetails_0_txtTotalDwellingSqFeet_0") && !browser.TextBoxByIdIsDisabled("_objPropertyDetails_0_txtTotalDwellingSqFeet_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                    if (browser.TextBoxByIdSetValue("_objPropertyDetails_0_txtTotalDwellingSqFeet_0", ho.SquareFeet, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("_objAdditionalPropertyDetails_0_selFireHydrantDistance_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant Distance", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objAdditionalPropertyDetails_0_selFireHydrantDistance_0", fireHydrantDist, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objAdditionalPropertyDetails_0_selProtectedSubdiv_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protected Subdivision", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objAdditionalPropertyDetails_0_selProtectedSubdiv_0", protectedSubdivision, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("_objAdditionalPropertyDetails_0_selSubDivName_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Subdivision Name", LogFileName);
                    // The translator turns an empty subdivision into "not given", so this box
                    // never gets an empty value.
                    if (browser.TextBoxByIdSetValue("_objAdditionalPropertyDetails_0_selSubDivName_0", subdivisionName, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                // The radio pair is found by pattern and then clicked by its exact id. NotVisible
                // clicks the second radio, and otherwise the first is clicked.
                if (browser.RadioButtonByIdExists("VisibleToNeighbors", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Visible to Neighbors", LogFileName);
                    if (ho.underwriting.NotVisible)
                    {
                        RBByJS("_objAdditionalPropertyDetails_0_selVisibleToNeighborsStreet_0_1");
                    }
                    else
                    {
                        RBByJS("_objAdditionalPropertyDetails_0_selVisibleToNeighborsStreet_0_0");
                    }

                }
                // Road access is always answered with the first radio of the pair.
                if (browser.RadioButtonByIdExists("WellMaintainedRoadsAccessible", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Road Accessible", LogFileName);
                    RBByJS("_objAdditionalPropertyDetails_0_selWellMaintainedRoadsAccessible_0_0");
                }
                // In this block, as with the other yes-or-no radios on the page, the id ending in
                // _0 is clicked for yes and the one ending in _1 for no.
                if (poolOrHotTub && browser.RadioButtonByIdExists("_objAdditionalPropertyDetails_0_rdoSwimmingPoolHtTub_0_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    RBByJS("_objAdditionalPropertyDetails_0_rdoSwimmingPoolHtTub_0_0");
                    if (browser.SelectListByIdExists("_objAdditionalPropertyDetails_0_txtPoolType_0"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("_objAdditionalPropertyDetails_0_txtPoolType_0", poolType, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    }
                    if (browser.SelectListByIdExists("_objAdditionalPropertyDetails_0_txtEnclosureType_0"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Enclosure Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("_objAdditionalPropertyDetails_0_txtEnclosureType_0", poolEnclosureType, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    // This else branch covers two cases, so the no-diving-board radio is also
                    // clicked when the yes radio is missing.
                    if (ho.PoolDivingboardSlide && browser.RadioButtonByIdExists("_objAdditionalPropertyDetails_0_rdoDivingBoardSlide_0_0"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Diving Board or Slide", LogFileName);
                        RBByJS("_objAdditionalPropertyDetails_0_rdoDivingBoardSlide_0_0");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Diving Board or Slide", LogFileName);
                        RBByJS("_objAdditionalPropertyDetails_0_rdoDivingBoardSlide_0_1");
                    }
                }
                else
                {
                    // A lead with no pool and no hot tub, or a page without the yes radio, gets
                    // the no answer.
                    infoBox.Update(browser.SafehWnd(), "Setting No Swimming Pool", LogFileName);
                    RBByJS("_objAdditionalPropertyDetails_0_rdoSwimmingPoolHtTub_0_1");
                }

                if (browser.SelectListByIdExists("_objDwellingSafetyNSecurityInfo_0_selBurglar_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objDwellingSafetyNSecurityInfo_0_selBurglar_0", burglarAlarm, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objDwellingSafetyNSecurityInfo_0_selFireAlarm_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objDwellingSafetyNSecurityInfo_0_selFireAlarm_0", fireAlarm, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrEmpty(securedCommunity) && browser.SelectListByIdExists("_objDwellingSafetyNSecurityInfo_0_selSecuredCommunity_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objDwellingSafetyNSecurityInfo_0_selSecuredCommunity_0", securedCommunity, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objDwellingSafetyNSecurityInfo_0_selPreDomElectricalSystem_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Electrical System", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objDwellingSafetyNSecurityInfo_0_selPreDomElectricalSystem_0", predominantElectricalSystem, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                // Only the exact text "Yes" answers yes. An empty or different value answers no.
                if (ho.CentralHeatAndAir == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Heat and Air", LogFileName);
                    RBByJS("_objDwellingSafetyNSecurityInfo_0_rdoCentralHeating_0_0");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Heat and Air", LogFileName);
                    RBByJS("_objDwellingSafetyNSecurityInfo_0_rdoCentralHeating_0_1");
                }
                // Only the plumbing type "Polybutylene" answers the first radio of this pair.
                // Every other type answers the second.
                if (ho.PlumbingType == "Polybutylene")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Polybutylene Plumbing", LogFileName);
                    RBByJS("_objDwellingSafetyNSecurityInfo_0_selPlumbingGalvnizedSteel_0_0");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Polybutylene Plumbing", LogFileName);
                    RBByJS("_objDwellingSafetyNSecurityInfo_0_selPlumbingGalvnizedSteel_0_1");
                }
                
                // The paperless question is always answered, with yes when the lead wants an
                // electronic policy.
                if (ho.EPolicy)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Go Paperless", LogFileName);
                    RBByJS("_objDwellingNOtherInfo_0_rdoGoPaperLess_0_0");
                }
                else
                {
                    RBByJS("_objDwellingNOtherInfo_0_rdoGoPaperLess_0_1");
                }
                // The senior check runs when either date of birth is valid. Anyone older than 54
                // gets the discount.
                if (!(string.IsNullOrEmpty(client.DateOfBirth) || !CF.IsDate(client.DateOfBirth)) || (!string.IsNullOrEmpty(client.CoApplicantDateOfBirth) && CF.IsDate(client.CoApplicantDateOfBirth)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Senior Discount", LogFileName);
                    // For example, a 60-year-old applicant answers yes, while valid dates for a
                    // 40-year-old and a 50-year-old answer no.
                    if (CF.GetYearsDifferenceFromDate(client.DateOfBirth) > 54 || CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth) > 54)
                    {
                        RBByJS("_objDwellingNOtherInfo_0_rdoSeniorRetireeDiscount_0_0");
                    }
                    else
                    {
                        RBByJS("_objDwellingNOtherInfo_0_rdoSeniorRetireeDiscount_0_1");
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Senior Discount", LogFileName);
                    RBByJS("_objDwellingNOtherInfo_0_rdoSeniorRetireeDiscount_0_1");
                }
                // Proof of insurance within 30 days is answered Yes for new purchases and for
                // leads that are currently insured.
                if (ho.NewPurchase == "Yes" || ho.CurrentlyInsured =="Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Proof of Insurance", LogFileName);
                    RBByJS("_objDwellingNOtherInfo_0_rdoQuesProofInsurance30Days_0_0");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Proof of Insurance", LogFileName);
                    RBByJS("_objDwellingNOtherInfo_0_rdoQuesProofInsurance30Days_0_1");
                }
                // Builders the site does not list were mapped to empty. This list is therefore set
                // only for a known builder, and without an existence check.
                if (!string.IsNullOrWhiteSpace(accreditedBuilderName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objDwellingNOtherInfo_0_selAccBuilderName_0", accreditedBuilderName, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objDwellingNOtherInfo_0_selFinancialResponsibilityCredit_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Financial Responsibility Credit", LogFileName);
                    // financialScore uses either the DP-3 bands or the general bands, depending on
                    // the form flags.
                    if (browser.SelectListByIdSetBySelection("_objDwellingNOtherInfo_0_selFinancialResponsibilityCredit_0", financialScore, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objDwellingNOtherInfo_0_selNumberOfNonCATClaims_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Non-CAT Claims", LogFileName);
                    // nonCatClaims is "0", "1" or "2+", which matches this list.
                    if (browser.SelectListByIdSetBySelection("_objDwellingNOtherInfo_0_selNumberOfNonCATClaims_0", nonCatClaims, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objWindMitigationInfo_0_selOpeningProtection_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objWindMitigationInfo_0_selOpeningProtection_0", openingProtection, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objWindMitigationInfo_0_selISORoofType_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                    // The roof type list takes roofMaterial, the composition, tile, metal or other
                    // texts from GetRoofMaterial.
                    if (browser.SelectListByIdSetBySelection("_objWindMitigationInfo_0_selISORoofType_0", roofMaterial, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objWindMitigationInfo_0_selRoofShape_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objWindMitigationInfo_0_selRoofShape_0", roofShape, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objWindMitigationInfo_0_rdoRoofCover_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objWindMitigationInfo_0_rdoRoofCover_0", roofCover, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objWindMitigationInfo_0_txtRoofDeck_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objWindMitigationInfo_0_txtRoofDeck_0", roofDeckAttachment, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("_objWindMitigationInfo_0_selRoofToWallConn_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof To Wall Connection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objWindMitigationInfo_0_selRoofToWallConn_0", roofWallConnection, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Roof Updated Year", LogFileName);
                // The installed-year box is written only when Year Built is known, and it gets the
                // roof year, which falls back to Year Built.
                if (!string.IsNullOrEmpty(ho.YearBuilt))
                {
                    // For example, with no update year and a year built of 1998, 1998 is written
                    // as the installed year.
                    browser.TextBoxByIdSetValue("_objWindMitigationInfo_0_txtRoofInstalledYear_0", roofYear, new[] { "Highlight" });
                }

                infoBox.Update(browser.SafehWnd(), "Setting Roof Renovation Status", LogFileName);
                if (!string.IsNullOrEmpty(ho.UpdateRoofType))
                {
                    // The renovation radio is clicked by its value, so ho.UpdateRoofType must
                    // match a radio value on the page. If there is no type, "No" is clicked.
                    browser.RadioButtonByValueClick(ho.UpdateRoofType);
                }
                else
                {
                    browser.RadioButtonByValueClick("No");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Roof Updated Year", LogFileName);
                if (!string.IsNullOrEmpty(ho.UpdateRoofYear))
                {
                    // The separate roofing-year box is written only when the lead has an update
                    // year, and it gets no fallback.
                    browser.TextBoxByIdSetValue("_objWindMitigationInfo_0_txtRoofingYr_0", ho.UpdateRoofYear, new[] { "Highlight" });
                }
                if (browser.SelectListByIdExists("_objWindMitigationInfo_0_selSecondaryWaterResistance_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_objWindMitigationInfo_0_selSecondaryWaterResistance_0", secondaryWaterResistance, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                // The wind, BCEG, wind-pool and square-feet fields are set a second time at the
                // end, since earlier answers on this page can reset them.
                if (browser.RadioButtonByIdExists("_objPropertyDetails_0_selWindBornDebrisRegion_0_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Borne Debris Region", LogFileName);
                    if (ho.WindOnlyEligible == "Yes")
                    {
                        RBByJS("_objPropertyDetails_0_selWindBornDebrisRegion_0_0");
                    }
                    else
                    {
                        RBByJS("_objPropertyDetails_0_selWindBornDebrisRegion_0_1");
                    }
                }
                if (browser.SelectListByIdExists("_objPropertyDetails_0_selBCEG_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                    // Unlike the first pass, this pass sets BCEG without checking whether the list
                    // is disabled.
                    if (browser.SelectListByIdSetBySelection("_objPropertyDetails_0_selBCEG_0", bceg, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                var windPool2 = ho.WindOnlyEligible == "Yes" ? "0" : "1";
                if (browser.RadioButtonByIdExists("_objPropertyDetails_0_rdoLocInWindPoolArea_0_" + windPool2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is Property located in wind pool zone?", LogFileName);
                    // windPool2 holds the same index as windPool, but this time the full id is
                    // matched exactly.
                    RBByJS("_objPropertyDetails_0_rdoLocInWindPoolArea_0_" + windPool2);
                }
                // Square feet is set last by script, so it survives a re-render caused by the
                // fields above it.
                if (browser.TextBoxByIdExists("_objPropertyDetails_0_txtTotalDwellingSqFeet_0")) TBByJS("_objPropertyDetails_0_txtTotalDwellingSqFeet_0", ho.SquareFeet, "Setting Square Feet", false);
                // Waits for the spinner after the last field, so the coverage step starts on a
                // settled page.
                WaitForLoading();
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Coverage Info", LogFileName);
                // This is the first click on the coverage tab. The loop below clicks again if the
                // tab stays.
                browser.SpanByTextClick("Coverage Info");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Coverage Info.", LogFileName, true);
            }
            // Start time for the 20-second re-click interval.
            var timer = DateTime.Now;
            // This runs until the coverage tab is gone. Every pass checks for site errors, and in
            // hands-free mode the tab is clicked again every 20 seconds in case the first click
            // was lost.
            while (browser.SpanByTextExists("Coverage Info") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
                if (handsFree && CF.ElapsedTime(timer) > 20)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Coverage Info", LogFileName);
                    browser.SpanByTextClick("Coverage Info");
                    // Resetting the timer spaces the re-clicks 20 seconds apart.
                    timer = DateTime.Now;
                }
            }
            // The loop also ends when the user skips to the next site or cancels quoting.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Checks the page for known site messages and reacts to each one. Most become a zero
        /// quote. Hands-free runs then set result to "Error", mark the quote invalid and close the
        /// browser, while manual runs show a prompt and wait until the message is gone. A few are
        /// repaired instead: required fields that lose their value, the RCE service popup and the
        /// unoccupied-dwelling rule. Every exception is swallowed, so a lost browser just ends the
        /// check.
        /// </summary>
        private void CheckForErrors()
        {
            try
            {
                // On a required-field error, the two lists known to lose their value are set once
                // more, Families and Financial Responsibility Credit. Only if the error is still
                // there afterwards is the quote failed.
                if (browser.DivByTextIsVisible("Field required", new[] { "UseRegEx" }) || browser.DivByTextIsVisible("Field is required", new[] { "UseRegEx" }))
                {
                    // Each list has a wrapper div with a "-div" suffix, and that wrapper is used
                    // to tell whether the list is on the page right now.
                    if (browser.DivByIdExists("_objAdditionalPropertyDetails_0_selNoOfFamilies_0-div"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Trying to fix Families", LogFileName);
                        // Families is set again with the translated value, without a "NoPage"
                        // check.
                        browser.SelectListByIdSetBySelection("_objAdditionalPropertyDetails_0_selNoOfFamilies_0", families, new[] { "Highlight" });
                    }
                    if (browser.DivByIdExists("_objDwellingNOtherInfo_0_selFinancialResponsibilityCredit_0-div"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Trying to fix Financial Responsibility Credit", LogFileName);
                        browser.SelectListByIdSetBySelection("_objDwellingNOtherInfo_0_selFinancialResponsibilityCredit_0", financialScore, new[] { "Highlight" });
                    }
                    if (browser.DivByTextIsVisible("Field required", new[] { "UseRegEx" }) || browser.DivByTextIsVisible("Field is required", new[] { "UseRegEx" }))
                    {
                        // The zero quote is created in both modes, and only hands-free stops here.
                        CreateZeroQuote("Required Fields found. Please review and fix.");
                        if (handsFree)
                        {
                            result = "Error";
                            valid = false;
                            browser.Close();
                            return;
                        }
                        infoBox.Update(browser.SafehWnd(), "Error on site, resolve or close site to continue.", LogFileName, true);
                        // In manual mode this waits while the "Field required" text is visible.
                        // The "Field is required" wording is not checked here, so that variant
                        // ends the wait at once.
                        while (browser.DivByTextIsVisible("Field required", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                //Risk is ineligible for quote
                if(browser is AutomateChrome)
                {
                    // The decline search needs the Chrome wrapper, and other browsers skip it.
                    AutomateChrome ch = browser as AutomateChrome;
                    // Every underwriting-decline list item is gathered, and their texts are joined
                    // with spaces into one zero-quote reason.
                    ReadOnlyCollection <IWebElement> invalidRiskList = ch.FindElementsByText("li", "risk cannot be underwritten", new[] { "UseRegEx" });
                    string riskMessage = "";
                    if (invalidRiskList.Count > 0)
                    {
                        for (int i = 0; i < invalidRiskList.Count; i++)
                        {
                            // For example, two items reading "A" and "B" give the reason "A B ",
                            // with a trailing space.
                            riskMessage = riskMessage + invalidRiskList[i].Text + " ";
                        }
                        CreateZeroQuote(riskMessage);
                        if (handsFree)
                        {
                            result = "Error";
                            valid = false;
                            browser.Close();
                            return;
                        }
                        infoBox.Update(browser.SafehWnd(), "Error on site, resolve or close site to continue.", LogFileName, true);
                        while (browser.ListItemByTextExists("risk cannot be underwritten", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }
                
                // This only applies when the error popup is actually showing, since the same text
                // can appear elsewhere on the page.
                if (browser.ListItemByTextExists("Dwelling limits are outside of acceptable limits", RegEx) &&
                    browser.DivByIdIsVisible("editsPopup"))
                {
                    CreateZeroQuote("Dwelling limits are outside of acceptable limits");
                    if (handsFree)
                    {
                        result = "Error";
                        valid = false;
                        browser.Close();
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Error on site, resolve or close site to continue.", LogFileName, true);
                    while (browser.ListItemByTextExists("Dwelling limits are outside of acceptable limits", RegEx) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                // When the replacement-cost service is down, the first footer button of the error
                // popup is clicked to carry on without it. No zero quote is recorded.
                if (browser.ListItemByTextExists("Due to technical failure of E2Value , RCV is not available.", RegEx))
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome ch = browser as AutomateChrome;
                        // The footer buttons are found by class directly through the driver, and
                        // only the first is clicked.
                        ReadOnlyCollection<IWebElement> RCEQuote = ch._driver.FindElements(By.ClassName("edit-footer-btn"));
                        if (RCEQuote.Count > 0)
                        {
                            ch.HighlightElement(RCEQuote[0]);
                            RCEQuote[0].Click();
                        }
                    }
                }

                // This message also becomes a zero quote, with its text minus the final period.
                if (browser.ListItemByTextExists("Properties in a Protection Class 9 that are unoccupied during the year require a central station fire and burglar alarm.", new[] { "UseRegEx" }))
                {
                    CreateZeroQuote("Properties in a Protection Class 9 that are unoccupied during the year require a central station fire and burglar alarm");
                    if (handsFree)
                    {
                        result = "Error";
                        valid = false;
                        browser.Close();
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Error on site, resolve or close site to continue.", LogFileName, true);
                    while (browser.ListItemByTextExists("Properties in a Protection Class 9 that are unoccupied during the year require a central station fire and burglar alarm.", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                }

                if (browser is AutomateChrome)
                {
                    AutomateChrome ch = browser as AutomateChrome;
                    // Only the first list inside the "editsPopup" element is read. Its items are
                    // queried again on every pass of the loop, so the count and the texts reflect
                    // the page at that moment.
                    if (ch._driver.FindElements(By.Id("editsPopup")).Count > 0)
                    {
                        IWebElement ep = ch._driver.FindElement(By.Id("editsPopup"));
                        if (ep.FindElements(By.TagName("ul")).Count > 0)
                        {
                            IWebElement ul = ep.FindElements(By.TagName("ul"))[0];
                            if (ul.FindElements(By.TagName("li")).Count > 0)
                            {
                                // The "unoccupied more than 3 months" rule is met by a secured
                                // community or a central-station burglar alarm, so whichever one
                                // the lead has is set again. Only when it has neither does the
                                // quote fail.
                                for (int i = 0; i < ul.FindElements(By.TagName("li")).Count; i++)
                                {
                                    //this should be the outside coverage message, that same message appears elsewhere.
                                    if (ul.FindElements(By.TagName("li"))[i].Text.Contains("unoccupied for more than 3 months per year"))
                                    {
                                        //if not secured community it has to be a central station burglar alarm
                                        if (!string.IsNullOrEmpty(securedCommunity))
                                        {
                                            if (!string.IsNullOrEmpty(securedCommunity) && browser.SelectListByIdExists("_objDwellingSafetyNSecurityInfo_0_selSecuredCommunity_0"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName);
                                                // A lost browser returns from the whole check and
                                                // skips every check below.
                                                if (browser.SelectListByIdSetBySelection("_objDwellingSafetyNSecurityInfo_0_selSecuredCommunity_0", securedCommunity, new[] { "Highlight" }) == "NoPage") return;
                                            }
                                        }
                                        else if (burglarAlarm.Contains("Central"))
                                        {
                                            if (browser.SelectListByIdExists("_objDwellingSafetyNSecurityInfo_0_selBurglar_0"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                                                if (browser.SelectListByIdSetBySelection("_objDwellingSafetyNSecurityInfo_0_selBurglar_0", burglarAlarm, new[] { "Highlight" }) == "NoPage") return;
                                            }
                                        }
                                        else
                                        {
                                            CreateZeroQuote("Dwellings unoccupied for more than 3 months per year must either be located in a secured community or must have central station reporting burglar and fire alarms.");
                                            if (handsFree)
                                            {
                                                result = "Error";
                                                valid = false;
                                                browser.Close();
                                                return;
                                            }
                                            infoBox.Update(browser.SafehWnd(), "Error on site, resolve or close site to continue.", LogFileName, true);
                                            while (browser.ListItemByTextExists("Dwellings unoccupied for more than 3 months per year must either be located in a secured community or must have central station reporting burglar and fire alarms.", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                
                //When system indicates risk cannot be underwritten.
                if (browser.ListItemByTextExists("Risk is ineligible", RegEx))
                {
                    try
                    {
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome ch = (AutomateChrome)browser;
                            // One decline message becomes the zero-quote text. Several are joined
                            // by line breaks into the detail, under a short summary.
                            ReadOnlyCollection<IWebElement> riskMessageList = ch.FindElementsByXPath(XPathBuilder.Create("Risk is ineligible", LogFileName, "li", "text()", 0, true));
                            if (riskMessageList.Any())
                            {
                                if (riskMessageList.Count > 1)
                                {
                                    var riskMessage = string.Join("\r\n", riskMessageList.Select(x => x.Text));
                                    // The short summary becomes the zero-quote text, and the
                                    // joined messages become the detail.
                                    CreateZeroQuote("Risk is ineligible. Check messages for details.", riskMessage);
                                }
                                else
                                    CreateZeroQuote(riskMessageList.First().Text ?? "");
                            }
                        }
                        // In hands-free mode the quote fails even when the Chrome element search
                        // finds nothing.
                        if (handsFree)
                        {
                            result = "Error";
                            valid = false;
                            browser.Close();
                            return;
                        }

                        infoBox.Update(browser.SafehWnd(), "Error on site, resolve or close site to continue.", LogFileName, true);
                        while (browser.ListItemByTextExists("Risk is ineligible", RegEx) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Runs the replacement-cost estimate once inside the site's "isoReport" frame, then closes
        /// that frame on every visit. Non-rce-only runs then fix Coverage A for the rest of the
        /// run. It is the estimate's value when QRGlobals.RCEValue is set and the lead's value
        /// otherwise, raised to the carrier floor.
        /// </summary>
        private string RcePage()
        {
            infoBox.Update(browser.SafehWnd(), "RCE Page", LogFileName);
            if (!rcePageVisited)
            {
                rcePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Starting RCE", LogFileName);
                //Combined RCE will add Contents Limit based on contents selection and FFE limit and it will append it onto the WF Comment description.
                //This needs to be recorded as part of COV A.  However, not for WF.
                using (Site_E2Value_RCE RCE = new Site_E2Value_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true, false, "isoReport", ""))
                {
                    // The estimator shares this browser and log file. "isoReport" names the frame
                    // it works in, the same name NewQuotePage checks before calling here. The
                    // using block disposes the estimator whether the estimate ends or fails.
                    try
                    {
                        RCE.StartRCE();
                    }
                    catch (Exception rceEx)
                    {
                        // A failed estimate is logged twice, as a pointer in the general log and
                        // as the full error in this run's log. It is not rethrown, so quoting goes
                        // on.
                        Logging.writeLog("Error occurred in " + RCE.CarrierName + " and recorded to the " + RCE.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + rceEx.Message + Environment.NewLine + rceEx.StackTrace, RCE.LogFileName);
                    }
                }

                // In an RCE-only run the method stops here and never reaches the quote pages. It
                // waits until the browser is gone, re-attaching each second, so the scan loop ends
                // once the site is closed.
                if (rceOnly && !surplus)
                {
                    if(handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "RCE Complete, Closing Site.", LogFileName);
                        // Hands-free closes the site itself, and the loop below ends as soon as
                        // the browser is gone.
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "RCE Complete, Close Site to complete quoting.", LogFileName, true);
                    }
                    while (browser.Exists && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                        browser.AttachToPageByURL("hrtgagents.com", AttachToPageTimeoutLength);
                    }
                    return "";
                }
                //Use RCE as CovA if one has been selected
                if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue))
                    coverageA = QRGlobals.RCEValue;
                else
                    coverageA = ho.CoverageA;
               
                // The Coverage A floor depends on the form flags set in GetFormType and on the
                // county. So GetFormType must run in the translator before this point, or every
                // minimum stays 0.
                coverageA = GetMinimumCoverageA(coverageA, ho.County, ho.YearBuilt);
            }
            //iso frame exists on confirmation page after adding policy.  This would occur on Policy Tab, easier to look for policy tab then, but it would never reach
            //frame condition that would close it after it was clicked.
            infoBox.Update(browser.SafehWnd(), "RCE Complete, Closing RCE frame.", LogFileName);
            // This close is done on every visit, not only the first. It dismisses the RCE frame,
            // which can also appear again on the confirmation page.
            browser.ButtonByClassClick("close iso-modal-close-data");

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Sets a select list, reads the selection back and sets it a second time if it differs.
        /// There is no third attempt and no result is returned. Despite its name, it uses the list
        /// setter rather than a script.
        /// </summary>
        private void SLByJS(string identifier, string value)
        {
            browser.SelectListByIdSetBySelection(identifier, value, new[] { "Highlight" });
            // The selection is read back and set once more if it did not take, because some lists
            // reset right after the first change.
            if (browser.SelectListByIdGetSelection(identifier) != value)
            {
                browser.SelectListByIdSetBySelection(identifier, value, new[] { "Highlight" });
            }
            return;
        }

        private void BTByJS(string identifier)
        {
            // Highlights the element yellow and clicks it through two separate scripts. The
            // identifier goes inside a double-quoted script string, so an id containing a double
            // quote would break the script.
            var script = "document.getElementById(\"" + identifier + "\").style.backgroundColor = '#FFFF00';";
            browser.RunScript(script);
            script = "document.getElementById(\"" + identifier + "\").click();";
            browser.RunScript(script);
        }
        private void RBByJS(string identifier)
        {
            // Works like BTByJS, with a yellow highlight followed by a script click. Every radio
            // on the quote forms is answered this way. A script click runs the element's click
            // handler without moving the pointer.
            var script = "document.getElementById(\"" + identifier + "\").style.backgroundColor = '#FFFF00';";
            browser.RunScript(script);
            script = "document.getElementById(\"" + identifier + "\").click();";
            browser.RunScript(script);
        }

        private void TBByJS(string identifier, string value, string message, bool highlight)
        {
            // Shows the message with the given highlight flag before writing.
            infoBox.Update(browser.SafehWnd(), message, LogFileName, highlight);
            var script = "document.getElementById(\"" + identifier + "\").style.backgroundColor = '#FFFF00';";
            browser.RunScript(script);
            // The value is put straight into a script string literal. A value with a double quote
            // or a backslash breaks the script, and then the field stays as it was.
            script = "document.getElementById(\"" + identifier + "\").value = \"" + value + "\";";
            // Assigning .value through script does not by itself raise the page's input or change
            // events.
            browser.RunScript(script);
        }

        /// <summary>
        /// Fills the first quote form once: effective date, insured type, names, contact details,
        /// address, year built, structure, occupancy, usage, months and square feet. Coverage
        /// limits stay at the site's defaults. It then clicks Next or asks the user to, and checks
        /// for errors until the continued form appears. When the report frame is present
        /// afterwards, it runs RcePage.
        /// </summary>
        private string NewQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName);
            if (!newQuotePageVisited)
            {
                newQuotePageVisited = true;
                //information about policy
                if (browser.TextBoxByIdSetValue("_dtPolicyEffectiveDate_0", policyEffectiveDate, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                if (browser.SelectListByIdExists("_selTypeOfInsured_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type of Insured", LogFileName);
                    if (browser.SelectListByIdSetBySelection("_selTypeOfInsured_0", entityType, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    // Changing the insured type redraws the name fields, so there is a short pause
                    // before filling them.
                    CF.WaitUsingTicks(1);
                }
                
                //Info about insured
                if (browser.TextBoxByIdExists("txtCustomerName_0", RegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Customer Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtCustomerName_0", fullName, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("txtFirstName_0", RegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Contact Person First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtFirstName_0", client.NameFirst, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                // The middle initial is typed only when there is a middle name. Unlike the other
                // name boxes, it is written without the pattern option.
                if (browser.TextBoxByIdExists("txtMIName_0", RegEx) && !string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Contact Person Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtMIName_0", middleNameInitial, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("txtLastName_0", RegEx) )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Contact Person Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtLastName_0", client.NameLast, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("txtEmailId_0", RegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtEmailId_0", client.EmailAddress, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("dtDob_0", RegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("dtDob_0", client.DateOfBirth, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("_objAddress_0_txtGoogleAddress_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    string completeAddress;
                    // The lookup box takes one line of text. Address line 2 is added only when it
                    // is given.
                    if (string.IsNullOrEmpty(ho.Address2))
                    {
                        completeAddress = ho.Address + " " + ho.City + " " + ho.State + " " + ho.Zip;
                    }
                    else
                    {
                        completeAddress = ho.Address + " " + ho.Address2 + " " + ho.City + " " + ho.State + " " + ho.Zip;
                    }
                    // The lookup box gets the whole address on one line, and its result is not
                    // checked for a lost browser.
                    browser.TextBoxByIdSetValue("_objAddress_0_txtGoogleAddress_0", completeAddress, new[] { "Highlight" });
                }
                if (browser.TextBoxByIdExists("_objAddress_0_txtAddressLine1_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                    if (browser.TextBoxByIdSetValue("_objAddress_0_txtAddressLine1_0", ho.Address, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(ho.Address2) && browser.TextBoxByIdExists("_objAddress_0_txtAddressLine2_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("_objAddress_0_txtAddressLine2_0", ho.Address2, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("_objAddress_0_txtCity_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("_objAddress_0_txtCity_0", ho.City, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                    // The prequalification form is the only place where Year Built goes in before
                    // the later pages, so it is entered here whenever the box exists.
                    if (browser.TextBoxByIdExists("_txtYearOfConstruction_0"))
                    {
                        //In prequalification there is no update on Year Built so enter it here first
                        infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                        if (browser.TextBoxByIdSetValue("_txtYearOfConstruction_0", ho.YearBuilt, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                //Information about the property    
                infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                // Structure, occupancy, usage and months are set without existence checks, but
                // each still stops the handler on a lost browser.
                if (browser.SelectListByIdSetBySelection("_selStructureTypeCode_0", structureType, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                if (browser.SelectListByIdSetBySelection("_selOccupancy_0", occupancy, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Usage", LogFileName);
                if (browser.SelectListByIdSetBySelection("_selUsage_0", usage, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Months Occupied", LogFileName);
                // The site's list asks for months unoccupied, and it is given monthsOccupied,
                // whose values are "9", "8" or "3".
                if (browser.SelectListByIdSetBySelection("_selMonthsUnoccupied_0", monthsOccupied, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                if (browser.TextBoxByIdExists("_txtTotalDwellingSqFeet_0"))
                {
                    if (browser.TextBoxByIdSetValue("_txtTotalDwellingSqFeet_0", ho.SquareFeet, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                //leave all coverage limits at carrier defaults.
                
            }

            // Hands-free clicks Next itself. In manual mode the user checks the entries and clicks
            // it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.SpanByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            //Prequalifications can be submitted. One or more message received that underwriting refer but prequalification was successful previous to filling out all info. Some of these referrals are for information that isn't entered yet such as square footage. So does make sense to get prequalified here so that first visit gets the right message.  Later visits return messaged that are meaningless.
            while (!browser.SpanByTextExists("COVERAGE INFO") && !browser.TextBoxByIdExists("_objPropertyDetails_0_txtYearOfConstruction_0") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // An empty URL means the window is gone, so the handler stops with "Closed
                // Unexpectedly".
                if (String.IsNullOrEmpty(browser.GETURL()))
                    return "Closed Unexpectedly";
                //This only gets evaluated on the first submission for pre-qualification. 
                CheckForErrors();
            }
            // Reaching this line means the loop ended, either because the continued form showed or
            // because the user moved on or cancelled.
            WaitForLoading();

            //Run rce since prequalification can be accepted
            if (browser.CheckFrameExistsByName("isoReport"))
            {
                // The estimate runs right after prequalification, before the continued form is
                // filled.
                RcePage();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        private void WaitForLoading()
        {
            DateTime start = DateTime.Now;
            // The spinner is waited on for at most 20 seconds, then there is always a 5-tick
            // pause. The pause applies even when no spinner showed, because fields render after it
            // goes.
            while (browser.DivByClassIsVisible("loader-logo") && CF.ElapsedTime(start) < 20)
                CF.WaitUsingTicks(1);
            // For example, a spinner that clears after 3 seconds gives a total wait of about 3
            // seconds plus the 5 ticks.
            CF.WaitUsingTicks(5);
        }

        /// <summary>
        /// Starts a quote from the dashboard. On the first visit it clicks the line tile, which is
        /// "HO", or "DP" with "DF" as a fallback. It then clicks the exact form tile and enters the
        /// zip. Later visits only click or prompt for GET A QUOTE and wait for the form to load.
        /// </summary>
        private string DashboardPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);
            if (!dashboardPageVisited)
            {
                dashboardPageVisited = true;
                CF.WaitUsingTicks(2);
                //Note: Formtype are all caps, e.g. if formType starts with HO-3: then it's o.k. if it starts with ho-3: isn't recognized.
                
                if (formType.Contains("HO"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking HO", LogFileName);
                    if (browser.DivByTextClick("HO", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                }
                else if (formType.Contains("DP"))
                {
                    // The DP tile is clicked through the driver, so only the Chrome wrapper can
                    // reach it. Other browsers skip this step.
                    if(browser is AutomateChrome)
                    {
                        AutomateChrome ch = (AutomateChrome)browser;
                        string xpath = XPathBuilder.Create("DP", LogFileName, "div", "text()", 0, false);
                        ReadOnlyCollection<IWebElement> DPList = ch._driver.FindElements(By.XPath(xpath));
                        if (DPList != null && DPList.Count > 0)
                        {
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicking DP", LogFileName);
                                ch.HighlightElement(DPList[0]);
                                // A failed click is ignored, and the exact form tile is still
                                // tried below.
                                DPList[0].Click();
                            }
                            catch { }
                        }
                        else
                        {
                            // Some logins list the dwelling menu as "DF" instead of "DP", so the
                            // DF tile is tried when DP is not found.
                            Logging.writeLog("Couldn't find the DP menu item, trying by DF instead.", LogFileName);
                            //see if it's classed as DF instead.
                            string xpath2 = XPathBuilder.Create("DF", LogFileName, "div", "text()", 0, false);
                            ReadOnlyCollection<IWebElement> DPList2 = ch._driver.FindElements(By.XPath(xpath2));
                            if (DPList2 != null && DPList2.Count > 0)
                            {
                                try
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicking DF", LogFileName);
                                    ch.HighlightElement(DPList2[0]);
                                    DPList2[0].Click();
                                }
                                catch { }
                            }
                        }
                        CF.WaitUsingTicks(2);
                    }
                }
                
                // If the tile for the exact form type is missing, the login cannot quote that
                // form. The run is marked invalid and a zero quote explains why.
                if (browser.DivByTextExists(formType, new[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking " + formType, LogFileName);
                    if (browser.DivByTextClick(formType, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                }
                else
                {
                    // The zero quote is recorded in both modes, and its text names the form type.
                    CreateZeroQuote("Login credentials don't have access to quote " + formType);
                    if (handsFree)
                    {
                        result = "Error";
                        browser.SpanByTextClick("Log Out");
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Logins don't have access to quote " + formType + ", Close site to continue.", LogFileName, true);
                        // In manual mode this waits while the dashboard button is still shown, so
                        // the user can close the site or skip it.
                        while (browser.ButtonByTextExists("GET A QUOTE", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                    // The run is marked invalid in both modes. The empty result ends this handler
                    // without entering a zip.
                    valid = false;
                    return "";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser is AutomateChrome)
                {
                    AutomateChrome ch = (AutomateChrome)browser;
                    // The zip box has no id, so one is set through its placeholder. That lets the
                    // id-based TextBoxByIdSetValue reach it. Only the Chrome driver can do this,
                    // so other browsers depend on an existing "ZipCode" id.
                    ReadOnlyCollection<IWebElement> zip = ch.FindElementsByXPath("//input[@placeholder=\"Enter Zip Code\"]");
                    // Only the first input with that placeholder gets the id.
                    if (zip.Count > 0)
                        ch.SetAttribute(zip[0], "id", "ZipCode");
                }
                if (browser.TextBoxByIdSetValue("ZipCode", ho.Zip, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Get A Quote Button", LogFileName);
                if (browser.ButtonByTextClick("GET A QUOTE", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click GET A QUOTE", LogFileName, true);
            }
            // This waits for the dashboard to hand off to the quote form. It stops early on a
            // zip-closure message, and it breaks out at once when a "dashboardAlert" div appears,
            // since that alert comes up before new-business zip codes and is expected.
            while (browser.ButtonByTextExists("GET A QUOTE") && !browser.DivByTextExists("Zip Closure is in effect, risk cannot be underwritten.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The dashboard alert ends the wait even though GET A QUOTE is still on screen.
                if (browser.DivByClassExists("dashboardAlert"))
                {
                    //Alert pops up before NBZip Codes, so OK
                    break;
                }
                CF.WaitUsingTicks(1);
            }
            // With a closed zip, hands-free records a zero quote and closes the browser. Manual
            // mode waits until the user leaves the message. The final wait has no cancel check, so
            // it only ends when the message is gone.
            if (browser.DivByTextExists("Zip Closure is in effect, risk cannot be underwritten."))
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Zip Code Closed", LogFileName);
                    CreateZeroQuote("Zip Code Closed. Coverage is unavailable for this home at this time.");
                    // The result text names the closed zip, unlike the generic "Error" used
                    // elsewhere.
                    result = "Zip Code Closed";
                    valid = false;
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Zip Code Closed, Close website to proceed with quoting.", LogFileName, true);
                }
                while (browser.DivByTextExists("Zip Closure is in effect, risk cannot be underwritten.")) CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Reads the shown option of the select marked with this data-coveragecode.
        /// GetCurrentCoverages uses "PLHO" for Coverage E and "MPHO" for Coverage F.
        /// </summary>
        private string GetSelectListValueByDataCoverageCode(string coverageCode)
        {
            try
            {
                AutomateChrome ch = browser as AutomateChrome;
                if (ch != null)
                {
                    IWebElement selectList = ch.FindElementByXPath("//select[@data-coveragecode=\"" + coverageCode + "\"]");
                    var test = new SelectElement(selectList);
                    // Any lookup failure, or a browser that is not Chrome, gives "", which then
                    // reads back as an empty coverage.
                    return test.SelectedOption.Text;
                }
            }
            catch
            {
                //ignore errors
            }

            return "";
        }

        /// <summary>
        /// Finds the first div whose text matches the label as a pattern, then reads the select
        /// beside it. GetCurrentCoverages uses it for the AOP and hurricane deductibles, and
        /// SetSelectListByLabel walks the same path to write them.
        /// </summary>
        private string GetSelectListValueByLabel(string label)
        {
            try
            {
                AutomateChrome ch = browser as AutomateChrome;
                if (ch != null)
                {
                    // The select sits in the sibling of the label's parent div. If that layout
                    // changes, or no select has text, the catch returns "".
                    ReadOnlyCollection<IWebElement> loc = ch.FindElementsByText("div", label, new[] { "UseRegEx" });
                    if (loc.Count > 0)
                    {
                        IWebElement div1 = ch.Parent(loc[0], 1);
                        IWebElement div2 = ch.NextSibling(div1, 1);
                        ReadOnlyCollection<IWebElement> selectLists = div2.FindElements(By.TagName("select"));
                        // The last select after the label with visible option text is used. Hidden
                        // or empty selects come earlier in the same block and are skipped.
                        SelectElement slAOP = new SelectElement(selectLists.Last(t => !string.IsNullOrWhiteSpace(t.Text)));
                        return slAOP.SelectedOption.Text;
                    }
                }
            }
            catch
            {
                //ignore errors
            }

            return "";
        }

        /// <summary>
        /// Reads back what the site shows into PQ. Coverage A to D come from the custom limit
        /// boxes, E and F from their coverage-code lists, and the two deductibles from their
        /// labelled lists. PremiumPage calls this just before creating the quote, so PQ holds the
        /// site's values rather than the lead's.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            //Detailed Form
            PQ.CoverageA = CF.GetNumbersOnly(
                browser.TextBoxByIdGetValue("_lstMandatoryCoverage_0_objCUSTOM_0_txtCvrgLimit_0_"));
            PQ.CoverageB = CF.GetNumbersOnly(
                browser.TextBoxByIdGetValue("_lstMandatoryCoverage_0_objCUSTOM_1_txtCvrgLimit_1_"));
            PQ.CoverageC = CF.GetNumbersOnly(
                browser.TextBoxByIdGetValue("_lstMandatoryCoverage_0_objCUSTOM_2_txtCvrgLimit_1_"));
            PQ.CoverageD = CF.GetNumbersOnly(
                browser.TextBoxByIdGetValue("_lstMandatoryCoverage_0_objCUSTOM_3_txtCvrgLimit_1_"));
            PQ.CoverageE = CF.GetNumbersOnly(GetSelectListValueByDataCoverageCode("PLHO"));
            PQ.CoverageF = CF.GetNumbersOnly(GetSelectListValueByDataCoverageCode("MPHO"));
            PQ.AllOtherPerils = CF.GetNumbersOnly(GetSelectListValueByLabel("AOP"));
            PQ.HurricaneDeductible = CF.GetNumbersOnly(GetSelectListValueByLabel("Hurricane"));

            // The deductibles are read as digits only and then formatted for display. For example,
            // "$2,500" becomes "2500" before it is formatted.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Fills the login once per run, then waits while the login button is shown. The button
        /// disappearing means the login went through. An invalid-credentials message closes a
        /// hands-free run and gives a manual run one chance to update the stored logins.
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
            // The stored credentials are re-checked only once per login page. If the user enters
            // new ones and they change, the login is filled again. A second failure just keeps
            // waiting.
            bool credChecked = false;
            while (browser.ButtonByIdExists("kc-login") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.DivByTextExists("Invalid User ID or Password"))
                {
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
                        if (!credChecked)
                        {
                            credChecked = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // The login held before the check, which is compared below with the
                            // one loaded afterwards.
                            var tempLogin = CLI;
                            // This check looks the credentials up by CarrierName and the home's
                            // state, while GetQuotingLogins uses the quoting state.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            var loginChanged = false;
                            // The login counts as changed when either the user name or the
                            // password differs from the copy taken before the credential check.
                            if (tempLogin.Username != CLI.Username || tempLogin.Password != CLI.Password)
                                loginChanged = true;
                            // An unchanged login is not refilled, and the user can still type a
                            // new one by hand while the loop waits.
                            if (loginChanged)
                                FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Needs CLI to be set, either by GetQuotingLogins or by OpenWebsite. The "username" and
        /// "password" ids are the same ones ScanForPage uses to recognise the login page.
        /// </summary>
        protected override void FillLogin()
        {
            // The login fields are filled by script instead of by typing.
            TBByJS("username", CLI.Username, "Setting User Name", false);
            TBByJS("password", CLI.Password, "Setting Password", false);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            // The wait for the page to finish loading is skipped when the browser has gone away.
            if (browser.ButtonByIdClick("kc-login", new[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            browser.WaitForComplete(10);
        }

        /// <summary>
        /// Ticks the optional coverages the lead asks for on the custom plan and sets their amount
        /// lists. It then calculates the premium and closes two known referral popups.
        /// SetCheckboxByDataCoverageCode clicks rather than sets, so each call toggles the box from
        /// its current state.
        /// </summary>
        private void ApplyEndorsements()
        {
            infoBox.Update(browser.SafehWnd(), "Clicking Expand All", LogFileName);
            // Every coverage section is expanded first, so that the checkboxes and lists below can
            // be reached.
            if (browser.SpanByTextClick("Expand All", new[] { "Highlight", "UseRegEx" }) == "NoPage") return;
            CF.WaitUsingTicks(2);
            if (ho.EquipmentBreakdown)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown Enhancement", LogFileName);
                SetCheckboxByDataCoverageCode("EBC");
            }
            if (ho.IncreaseReplacementCostOnDwelling)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Increase Replacement Cost on Dwelling", LogFileName);
                SetCheckboxByDataCoverageCode("IRCD");
            }
            if (!string.IsNullOrWhiteSpace(fungusMold))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Fungi, Wet or Dry Rot, or Bacteria Coverage", LogFileName);
                // The fungus amount is picked from its list without ticking a box first, and an
                // empty amount leaves the default.
                SetSelectListByDataCoverageCode("LFWDBHO", fungusMold);
            }
            if (!string.IsNullOrWhiteSpace(screenedCoverage))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Screened Coverage/Carport", LogFileName);
                // The screened coverage box is ticked before its amount list is set.
                SetCheckboxByDataCoverageCode("SECHC");
                SetSelectListByDataCoverageCode("SECHC", screenedCoverage);
            }
            if (!string.IsNullOrWhiteSpace(lossAssessment))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                SetSelectListByDataCoverageCode("LACHO", lossAssessment);
            }
            if (!string.IsNullOrWhiteSpace(additionalLawOrd))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Additional Ordinance Or Law", LogFileName);
                SetSelectListByDataCoverageCode("INOLHO", additionalLawOrd);
            }
            if (ho.ServiceLine)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Service Line Coverage", LogFileName);
                SetCheckboxByDataCoverageCode("SLE");
                // Service Line requires Equipment Breakdown. It is ticked here only when it was
                // not already ticked above, because ticking it twice would uncheck it.
                if (!ho.EquipmentBreakdown)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown Enhancement (Required with Service Line)", LogFileName);
                    SetCheckboxByDataCoverageCode("EBC");
                }
            }
            if (ho.SinkholeCoverage)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Sinkhole", LogFileName);
                SetCheckboxByDataCoverageCode("SNKHO");
                // The sinkhole list is set to "None" as soon as it is ticked.
                SetSelectListByDataCoverageCode("SNKHO", "None");
            }
            if (ho.WaterBackup)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Water Back Up And Sump", LogFileName);
                SetCheckboxByDataCoverageCode("WBUSO");
            }
            if (ho.DogLiability)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName);
                SetCheckboxByDataCoverageCode("ALC");
            }
            if (ho.PersonalInjuryCoverage)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName);
                SetCheckboxByDataCoverageCode("PICHO");
            }
            // The package default comes from the agency's carrier defaults, and only one of the
            // two packages is applied. The choice is added to the quote description.
            if (package == "Preferred Pillar")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Preferred Pillar Package", LogFileName);
                SetCheckboxByDataCoverageCode("PILL");
                // The description text is appended without a separator, so it follows any earlier
                // addDesc text directly.
                addDesc += "Quoted with Preferred Pillar Package";
            }
            else if (package == "Preferred Pillar Plus")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Preferred Pillar Plus Package", LogFileName);
                SetCheckboxByDataCoverageCode("PILLP");
                addDesc += "Quoted with Preferred Pillar Plus Package";
            }
            if (ho.OptionalPersonalPropertyReplacementCost)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                SetCheckboxByDataCoverageCode("RCPPHO");
            }
            if (ho.WaterDamageExclusion)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion", LogFileName);
                SetCheckboxByDataCoverageCode("WDEHO");
            }
            // An "Excluded" hurricane deductible also needs the windstorm and hail exclusion
            // endorsement.
            if (ho.HurricaneDeductible == "Excluded")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Windstorm or Hail Exclusion", LogFileName);
                SetCheckboxByDataCoverageCode("WHEHO");
            }
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicking Calculate Premium", LogFileName);
            // A lost browser returns before the premium is calculated, which also skips the
            // referral checks.
            if (browser.SpanByTextClick("Calculate Premium", new[] { "Highlight", "UseRegEx" }) == "NoPage") return;
            WaitForLoading();
            //85005193 – 	Underwriting Referral Number on www.hrtgagents.com Premium Calculation
            if (browser.ListItemByTextExists("85005193", RegEx))
            {
                // Either referral number in a list item means a popup with an OK div is showing,
                // and clicking OK clears it before the premium is read. Other messages are left
                // for CheckForErrors.
                infoBox.Update(browser.SafehWnd(), "Clicking OK", LogFileName);
                if (browser.DivByTextClick("OK", new[] { "Highlight", "UseRegEx" }) == "NoPage") return;
            }
            //85199913	Underwriting Referral Number on www.hrtgadvantage.com Premium Calculation
            if (browser.ListItemByTextExists("85199913", RegEx))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking OK", LogFileName);
                if (browser.DivByTextClick("OK", new[] { "Highlight", "UseRegEx" }) == "NoPage") return;
            }
        }

        /// <summary>
        /// SelectByText with false asks for an exact text match. No matching option, or a missing
        /// list, throws and is ignored, so the site keeps its current choice. Only the Chrome
        /// wrapper is supported.
        /// </summary>
        private void SetSelectListByDataCoverageCode(string coverageCode, string value)
        {
            try
            {
                AutomateChrome ch = browser as AutomateChrome;
                if (ch != null)
                {
                    IWebElement selectList = ch.FindElementByXPath("//select[@data-coveragecode=\"" + coverageCode + "\"]");
                    var test = new SelectElement(selectList);
                    test.SelectByText(value, false);
                }
            }
            catch
            {
                //ignore errors
            }
        }

        /// <summary>
        /// Finds the checkbox input by its data-coveragecode and clicks it, which toggles it. If
        /// the lookup itself fails, div is still null and the error does not mention "intercept",
        /// so it is dropped without a retry. Other browsers do nothing.
        /// </summary>
        private void SetCheckboxByDataCoverageCode(string coverageCode)
        {
            IWebElement div = null;
            AutomateChrome ch = browser as AutomateChrome;
            if (ch != null)
            {
                try
                {
                    // The click can report a "click intercepted" error even when it landed. In
                    // that case the click is retried through the helper, and any other error is
                    // dropped.
                    div = ch.FindElementByXPath("//input[@data-coveragecode=\"" + coverageCode + "\"]");
                    div.Click();
                }
                catch (Exception ex)
                {
                    //click on checkbox was picking up an exception even when check box was checked.
                    if (ex.Message.Contains("intercept"))
                    {
                        ch.ClickElement(div);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the translated limits onto the custom plan: Coverage A by name, B and C as
        /// percentages, E and F as amounts, and the AOP and hurricane deductibles through their
        /// labelled lists. A lost browser while typing Coverage A returns before any of the others
        /// are set.
        /// </summary>
        private void SetCoverages()
        {
            AutomateChrome ch = browser as AutomateChrome;
            if (ch != null)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                try
                {
                    IWebElement inputCovA = ch.FindElementByXPath("//input[@data-coveragecode=\"DWELHO\"]");
                    // The Coverage A input has no usable name, so one is set from its coverage
                    // code, which lets the name-based setter fill it.
                    ch.SetAttribute(inputCovA, "name", "DWELHO");
                    if (browser.TextBoxByNameSetValue("DWELHO", coverageA, new[] {"Highlight", "UseRegEx"}) == "NoPage")
                        return;
                }
                catch
                {
                    //ignore errors
                }
            }
                
            

            infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
            // coverageBPct and coverageCPct are percentage texts such as "2%" and "50%", matched
            // exactly against the list options.
            SetSelectListByDataCoverageCode("OTHHO", coverageBPct);

            infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
            SetSelectListByDataCoverageCode("PPHO", coverageCPct);

            infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName);
            SetSelectListByDataCoverageCode("PLHO", coverageE);

            infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName);
            SetSelectListByDataCoverageCode("MPHO", coverageF);

            infoBox.Update(browser.SafehWnd(), "Setting AOP", LogFileName);
            // AOP and hurricane have no coverage code here, so they are found by their label text.
            SetSelectListByLabel("AOP", aop);

            infoBox.Update(browser.SafehWnd(), "Setting Hurricane", LogFileName);
            SetSelectListByLabel("Hurricane", hurricane);
            CF.WaitUsingTicks(1);
            // Excluding the hurricane deductible opens a confirmation dialog, and OK has to be
            // clicked before the page takes more input.
            if (hurricane == "Excluded") browser.DivByTextClick("OK", new[] {"UseRegEx"});
        }

        /// <summary>
        /// Writes the labelled select found the same way as in GetSelectListValueByLabel, picking
        /// the option whose text equals value exactly. Any failure, including a non-Chrome browser,
        /// leaves the list unchanged.
        /// </summary>
        private void SetSelectListByLabel(string label, string value)
        {
            try
            {
                AutomateChrome ch = browser as AutomateChrome;
                if (ch != null)
                {
                    ReadOnlyCollection<IWebElement> loc = ch.FindElementsByText("div", label, new[] {"UseRegEx"});
                    if (loc.Count > 0)
                    {
                        IWebElement div1 = ch.Parent(loc[0], 1);
                        IWebElement div2 = ch.NextSibling(div1, 1);
                        ReadOnlyCollection<IWebElement> selectLists = div2.FindElements(By.TagName("select"));
                        SelectElement slAOP = new SelectElement(selectLists.Last(t => !string.IsNullOrWhiteSpace(t.Text)));
                        slAOP.SelectByText(value, false);
                    }
                }
            }
            catch
            {
                //ignore errors
            }
        }

        /// <summary>
        /// Turns the premium page into a saved quote. It checks errors, switches to the custom
        /// plan, applies coverages and endorsements, checks errors again and reads the premium. A
        /// quote is created only when the premium is non-zero and differs from wo, the last premium
        /// recorded. Afterwards the page stays open while the user adjusts it.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            // Errors are checked before the custom coverages are set and again after the premium
            // is calculated, so ineligible risks fail before a premium is read.
            CheckForErrors();
            CF.WaitUsingTicks(5);
            infoBox.Update(browser.SafehWnd(), "Clicking Custom Coverage", LogFileName);
            // The custom plan must be selected first. The coverage and endorsement fields below
            // belong to it.
            if (browser.DivByTextClick("CUSTOM", new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
            CF.WaitUsingTicks(1);

            //Set page coverages
            SetCoverages();

            //Apply endorsements
            ApplyEndorsements();
            // Errors raised by the recalculation are handled before the premium is read, and in
            // hands-free mode this can close the browser.
            CheckForErrors();
            // The third "plan-amount" div (index 2) holds the custom plan built by SetCoverages
            // and ApplyEndorsements. If that one is empty, the first div (index 0) is read as a
            // fallback and the description notes that the standard plan was used.
            string premium = browser.DivByClassAndIndexGetText("plan-amount", 2);
            if (string.IsNullOrWhiteSpace(premium))
            {
                premium = browser.DivByClassAndIndexGetText("plan-amount", 0);
                if (!string.IsNullOrWhiteSpace(premium))
                {
                    addDesc += "Error getting customized quote, premium retrieved is the standard plan. ";
                }
            }
            // For example, "$1,234.56" becomes "1234.56".
            premium = CF.GetNumbersAndDecimalOnly(premium);
            //Make sure that the premium has changed.
            //Side note: Sometimes the quote doesn't go throught because of a coverage value and the previous premium is returned,
            //causing the overwrite of the maxed quote
        
            if (premium != "0" && premium != wo)
            {
                // wo remembers this premium so the same figure is not saved twice.
                wo = premium;
                // Coverages are read back before PolicyId and the premium text are filled in, and
                // CreateQuote then uses PQ.
                GetCurrentCoverages();
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // The policy id is the text after the first hyphen in the "policy-quote-sec" div,
                // trimmed. For example, "Quote - 12345" gives "12345". Text with no hyphen makes
                // the index throw, so the quote is never saved for that page.
                PQ.PolicyId = browser.DivByClassGetText("policy-quote-sec").Split(new char[]{'-'})[1].Trim();
                PQ.PremiumText = wo;
                if (handsFree)
                {
                    // Hands-free saves the quote first, then uses the site's Save for Later and
                    // closes the window.
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Clicking Save For Later", LogFileName);
                    browser.SpanByTextClick("Save for Later", new[] { "HighLight", "NoRegEx", "NoWait" });
                    CF.WaitUsingTicks(1);
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    // Manual mode shows this prompt before CreateQuote, so the user can adjust the
                    // description while adding the entry.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
                //Wait till window is closed - Force the user to close window.
                while (browser.DivByTextExists("Total Annual Premium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }
            // This keeps the premium page open while the user changes coverages by hand. The loop
            // breaks out as soon as a new non-zero premium appears, so the next scan returns to
            // PremiumPage and records the changed quote.
            while (browser.DivByTextExists("Total Annual Premium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                //In case the user manually adjusts the coverages
                string currPremium = browser.DivByClassGetText("plan-amount");
                currPremium = CF.GetNumbersAndDecimalOnly(currPremium);
                if (currPremium != wo && currPremium != "0")
                {
                    // A changed, non-zero premium stops the wait. The method returns, so the next
                    // scan comes back here.
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// Raises Coverage A to the carrier's floor for the form and, in Florida, for the county.
        /// The result is either the submitted text unchanged or the floor as plain digits. For
        /// example, an RCE of 180000 for an HO-3 outside Florida returns "200000" and adds a note
        /// to pqMessages.
        /// </summary>
        private string GetMinimumCoverageA(string Submitted, string County, string YearBuilt)
        {
            var COVA = CF.ConvertStringToInteger(Submitted);
            var Min = 0;

            // In Florida the checks run in order and a later match overwrites an earlier one. For
            // example, HO-3 in Broward first gets 250000 and then 275000, and HO-3 in Palm Beach
            // ends at 400000. HO-5 keeps 250000. HO-6 gets 25000 only when neither HO-3 nor DP-3
            // is set.
            if(ho.State == "FL")
            {
                if (HO3 || HO5)
                {
                    Min = 250000;
                }
                if (HO3 || DP3)
                {
                    // County names are compared exactly, including the capitalisation
                    // "Miami-dade".
                    if (County == "Miami-dade" || County == "Broward")
                    {
                        Min = 275000;
                    }
                    else if (County == "Palm Beach")
                    {
                        //DP-3 is lowest, values from underwriting
                        Min = 400000;
                    }
                }
                else if (HO6)
                {
                    // conversation with U/W says $25K.
                    Min = 25000;
                }
            }
            else
            {
                // Outside Florida only HO-3 and HO-5 have a floor. HO-4, HO-6, DP-3 and surplus
                // runs keep the submitted value.
                if (HO3 || HO5)
                {
                    //200000 	The Policyholder must Insure the Covered Building for at least $200,000
                    Min = 200000;
                }
            }
            
            // Only a raise is applied, never a cut. The carrier-minimum note is added to
            // pqMessages once, even if this runs again.
            if (COVA < Min)
            {
                covAUpdated = true;
                // The Contains check keeps a repeated RCE pass from stacking the same note twice
                // in the quote messages.
                if (!pqMessages.Contains("Coverage A set to carrier minimum"))
                    pqMessages = pqMessages + "Coverage A set to carrier minimum of " + Min + " for " + County + ".\r\n";
                return Min.ToString();
            }
            else
                return Submitted;
        }

        /// <summary>
        /// Only "Secondary" and "Seasonal" map to the combined option. Everything else, including
        /// rentals and null, goes as "Primary".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                case "Seasonal":
                    return "Secondary/Seasonal";
                // Rentals are quoted as primary usage, since the site has no rental option on this
                // list.
                case "Rental":
                    //Frequently Rented.
                    return "Primary";
                default:
                    return "Primary";
            }
        }

        private string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                // Each band maps to its upper month count, and an unknown band is treated as full
                // occupancy.
                case "9 months or more":
                    return "9";
                case "4 - 8 months":
                    return "8";
                case "0 - 3 months":
                    return "3";
                default:
                    return "9";
            }
        }

        /// <summary>
        /// Townhouse and rowhouse variants share one option and condos keep their own. Every other
        /// structure, including multi-family and mobile homes, is sent as a residential dwelling.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse / Rowhouse";
                case "Condo":
                    return "Condo";
                case "Single Family":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                case "Apartment":
                case "Mobile Home":
                default:
                    return "Residential Dwelling";
            }
        }
        /// <summary>
        /// Siding and frame-like materials map to "Frame", veneers map to "Masonry Veneer", and
        /// solid block, brick, stone and logs map to "Masonry".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Asbestos":
                    return "Frame";
                case "Hardiplank Siding":
                    return "Hardiplank Siding";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                case "Logs":
                    return "Masonry";
                case "Superior":
                    return "Superior";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    // Mixed construction is resolved from the lead's separate frame or masonry
                    // detail. The recursion stops because those values map directly or fall to the
                    // default "Frame".
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "Frame";
            }
        }

        /// <summary>
        /// Slab, basement and any crawl space count as closed. Only an open foundation and elevated
        /// piers get their own options.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                case "Basement":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Closed or Slab";
                case "Open Foundation":
                    return "Open";
                case "Piers (elevated)":
                    return "Piers and Post";
                default:
                    return "Closed or Slab";
            }
        }

        /// <summary>
        /// Only knob and tube gets the combined wiring option, and unknown types count as circuit
        /// breakers.
        /// </summary>
        private string GetElectricType(string Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return "Circuit Breakers";
                case "Fuses":
                    return "Fuses";
                case "Knob and Tube":
                    return "Knob and Tube or Aluminum wiring";
                default:
                    return "Circuit Breakers";
            }
        }

        /// <summary>
        /// The three nailing levels map to the site's Type A, B and C options. Metal and wood deck
        /// types and unknown values become "Unknown".
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Level A":
                    return "Type A - 6d @ 6\"/12\"";
                case "Level B":
                    return "Type B - 8d @ 6\"/12\"";
                case "Level C":
                    return "Type C - 8d @ 6\"/6\"";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete";
                case "Metal Deck - Type II or III":
                case "Wood Deck - Type II only":
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// The wrap answers drop the plural to match the site's texts, and "N/A" and unknown
        /// answers become "Unknown".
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
                    return "Single Wrap";
                case "Double Wraps":
                    return "Double Wrap";
                case "N/A":
                    return "Unknown";
                case "Structural":
                    return "Structural/Reinforced Concrete";
                default:
                    return "Unknown";
            }
        }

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
                    // When no opening protection is given, the lead's A3 flag maps to "Basic".
                    // Otherwise the answer is "None".
                    if (ho.OpeningProtectionA3)
                        return "Basic";
                    break;
            }
            return "None";
        }

        /// <summary>
        /// Anything but "Yes", including null, is sent as no secondary water resistance.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "SWR";
                case "No":
                    return "No SWR";
                default:
                    return "No SWR";
            }
        }

        private string GetTerrain(string Submitted)
        {
            switch (Submitted)
            {
                case "Exposure B":
                    return "B";
                case "Exposure C":
                    return "C";
                default:
                    // Without an explicit exposure class, terrain comes from the county and the
                    // distance to the coast.
                    return CF.TerrainCalculation(ho.County, ho.MilesToCoast);
            }
        }

        /// <summary>
        /// The central-station text is the only result containing "Central", which CheckForErrors
        /// relies on for the unoccupied-dwelling rule.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Rep to Central Station":
                    return "Complete Burglar Alarm reporting to Police or Central Station";
                case "Local Burglar Alarm":
                    return "Complete Local Burglar Alarm";
                default:
                    return "None";
            }
        }
        /// <summary>
        /// Smoke alarms and local fire alarms give "None", which lets the translator send a full
        /// sprinkler system instead.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Smoke Alarm":
                    return "None";
                case "Rep to Central Station":
                    return "Fire Alarm reporting to Fire or Central Station";
                case "Local Fire Alarm":
                    return "None";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Maps the lead's builder name to the site's exact option text. Many entries only add
        /// punctuation or fix spelling, and several lead names share one site name. Builders the
        /// site does not accept, and any unknown name, map to empty, which NewQuoteContPage treats
        /// as no builder.
        /// </summary>
        private string GetAccreditedBuilder(string Submitted)
        {
            switch (Submitted)
            {
                    // An empty name stays empty, the same as the default.
                    case "":
                        return "";
                    case "1st Choice Custom Homes":
                        return "1st Choice Custom Homes";
                    case "Abbot Builders":
                        return "Abbot Builders";
                    case "Aburton Homes":
                        return "";
                    case "Action Construction":
                        return "Action Construction";
                    case "Acuff Builders":
                        return "Acuff Builders";
                    case "Adams Homes":
                        return "";
                    case "Aho Homes":
                        return "Aho Homes";
                    case "All American Homes of Gainesville Inc":
                        return "";
                    case "American Dream Homes":
                        return "American Dream Homes";
                    case "Anco Homes":
                        return "";
                    case "Armstrong Homes":
                        return "";
                    case "Arthur Rutenberg Homes":
                        return "Arthur Rutenberg Homes";
                    case "Ashton Woods":
                        return "Ashton Woods";
                    case "Atlantic Homes":
                        return "Atlantic Homes";
                    case "Austin Builders":
                        return "Austin Builders";
                    case "AV Homes":
                        return "AV Homes";
                    case "Avatar Homes":
                        return "";
                    case "Avery Construction LLC":
                        return "Avery Construction LLC";
                    case "Avtec Homes":
                        return "Avtec Homes";
                    case "AWI Construction":
                        return "AWI Construction";
                    case "Badd & Badd Construction":
                        return "Babb & Babb Construction";
                    case "Banyan Homes":
                        return "";
                    case "Barry Davis Homes":
                        return "Barry Davis Homes";
                    case "Baudo & Associates Homebuilders":
                        return "Baudo & Associates Homebuilders";
                    case "Bayview Construction Corp":
                        return "Bayview Construction Corp.";
                    case "Bear Inc":
                        return "Bear Inc";
                    case "Beazer Homes":
                        return "Beazer Homes";
                    case "Belk Construction":
                        return "Belk Construction";
                    case "Bella Homes":
                        return "Bella Homes";
                    case "Bellagio Custom Homes":
                        return "Bellagio Custom Homes";
                    case "Benchmark Homes":
                        return "Benchmark Homes";
                    case "Best Home Builders":
                        return "Best Home Builders";
                    case "Beverly Construction":
                        return "Beverly Construction";
                    case "Blackwell Builders":
                        return "Blackwell Builders";
                    case "Bonterra Homes":
                        return "Bonterra Homes";
                    case "Brayseon Homes":
                        return "Brayson Homes";
                    case "Brookline Homes":
                        return "Brookline Homes";
                    case "Brunson Construction":
                        return "Brunson Construction";
                    case "Bryan-Co Services, Inc":
                        return "Bryan-Co Services, Inc.";
                    case "Bryants Construction":
                        return "Bryants Construction";
                    case "Buffington Homes":
                        return "Buffington Homes";
                    case "C. Richard Dodson Builders":
                        return "C. Richard Dobson Builders";
                    case "CalAtlantic Homes":
                        return "Calatlantic Homes";
                    case "Capitol City Homes":
                        return "Capitol City Homes";
                    case "Carlton Construction, Inc":
                        return "Carlton Construction, Inc.";
                    case "Carlton Naumann Construction Inc":
                        return "Carlton Naumann Construction Inc.";
                    case "Carolina Cays":
                        return "Carolina Cays";
                    case "Carrell Homes LTD":
                        return "Carrell Homes LTD";
                    case "Cason Homes":
                        return "Cason Homes";
                    case "Cassidy Homes":
                        return "";
                    case "Caviness and Cates":
                        return "Caviness and Cates";
                    case "CBV Resort Homes":
                        return "CBV Resort Homes";
                    case "CDF Construction LLC dba Horizon Homes":
                        return "CDF Construction LLC d/b/a Horizon Homes";
                    case "Center State Construction, Inc":
                        return "Center State Construction, Inc.";
                    case "Centex Homes":
                        return "Centex Homes";
                    case "Century Communities":
                        return "Century Communities";
                    case "Charlotte Harbor Construction, Inc":
                        return "Charlotte Harbor Construction, Inc.";
                    case "Chelsea Building Group":
                        return "Chelsea Building Group";
                    case "Chesmar Homes, Ltd":
                        return "Chesmar Homes, Ltd.";
                    case "Citrus Hills Construction LLC":
                        return "";
                    case "Coachman Homes Inc":
                        return "Coachman Homes Inc.";
                    case "Coastal Contractors":
                        return "Coastal Contractors";
                    case "Collins Builders LLC":
                        return "Collins Builders";
                    case "Colony Homes":
                        return "Colony Homes";
                    case "Contemporary Builders":
                        return "Contemporary Builders";
                    case "Craft Build":
                        return "Craft Build";
                    case "Craft Building & Design":
                        return "Craft Building & Design";
                    case "Crapse Construction":
                        return "Crapse Construction";
                    case "Curington Contracting, Inc":
                        return "Curington Contracting, Inc.";
                    case "Custom Homes by Robert Lawson":
                        return "Custom Homes by Robert Lawson";
                    case "D McGuire Construction":
                        return "D McGuire Construction";
                    case "D.R. Horton":
                        return "D.R. Horton";
                    case "Dan Ryan Builders":
                        return "Dan Ryan Builders";
                    case "David Weekley Builders":
                        return "David Weekley Builders";
                    case "David Weekley Homes":
                        return "David Weekley Homes";
                    case "Davidson Homes, LLC":
                        return "Davidson Homes, LLC";
                    case "Davalia":
                        return "Davalia";
                    case "Delk Homes":
                        return "Delk Homes";
                    case "Dell Webb":
                        return "Dell Webb";
                    case "Dennis Sexton Home Builders":
                        return "Dennis Sexton Home Builders";
                    case "Denny's Construction":
                        return "Denny's Construction";
                    case "Dillard-Jones Builders":
                        return "Dillard-Jones Builders";
                    case "Divosta Homes":
                        return "Divosta homes";
                    case "Dream Finder Homes, LLC":
                        return "Dream Finder Homes, LLC";
                    case "Drees Homes":
                        return "Drees Homes";
                    case "DSLD Homes":
                        return "DSLD Homes";
                    case "DSR Builders":
                        return "DSR Builders";
                    case "DTJ, LLC":
                        return "DTJ, LLC";
                    case "E S Johnson Builders":
                        return "E S Johnson Builders";
                    case "Eastwood Homes":
                        return "Eastwood Homes";
                    case "Elite Florida Homebuilders Inc":
                        return "Elite Florida Homebuilders Inc.";
                    case "Engle Homes":
                        return "Engle Homes Inc";
                    case "Epcon Builders":
                        return "Epcon Builders";
                    case "Essex Homes":
                        return "Essex Homes";
                    case "Evans Coghill Builders":
                        return "Evans Coghill Builders";
                    case "Extreme Remodelers of Sarasota":
                        return "Extreme Remodelers of Sarasota";
                    case "Fabian Dinkins Construction, Inc":
                        return "Fabian Dinkins Construction, Inc.";
                    case "Farrel Construction":
                        return "Farrel Construction";
                    case "Findley Construction":
                        return "Findley Construction";
                    case "First Choice Custom Homes":
                        return "First Choice Custom Homes";
                    case "First Coast Homes":
                        return "First Coast Homes";
                    case "Five Star Builders, Inc":
                        return "Five Star Builders, Inc.";
                    case "Flagstar Construction":
                        return "Flagstar Construction";
                    case "Florida, LLC":
                        return "Florida, LLC";
                    case "Foundation Homes":
                        return "Foundation Homes";
                    case "Futrell Builders":
                        return "Futrell Builders";
                    case "Future Homes by Jim Thompson":
                        return "Future Homes by Jim Thompson";
                    case "G. Tupper III Construction":
                        return "G. Tupper III Construction";
                    case "Gallery Houses of Deland, Inc":
                        return "Gallery Houses of Deland, Inc.";
                    case "Gooding Contractors":
                        return "Gooding Contractors";
                    case "GL Homes":
                        return "GL Homes";
                    case "Gray Line Homes":
                        return "Gray Line Homes";
                    case "Great Southern Homes":
                        return "Great Southern Homes";
                    case "Greater Homes":
                        return "Greater Homes";
                    case "GW Robinson Builders":
                        return "GW Robinson Builders";
                    case "Hall Custom Homes":
                        return "Hall Custom Homes";
                    case "Hampton Construction Co":
                        return "Hampton Construction Co";
                    case "Hanover Homes":
                        return "Hanover Homes";
                    case "Harbor Hills Development L.P.":
                        return "Harbor Hills Development L.P.";
                    case "Harbor Homes":
                        return "Harbor Homes";
                    case "Harden Tuten Custom Homes":
                        return "Harden Tuten Custom Homes";
                    case "Hayes Barton Homes":
                        return "Hayes Barton Homes";
                    case "Heartland Homes":
                        return "Heartland Homes";
                    case "HH Homes":
                        return "HH Homes";
                    case "Hibiscus Homes of Florida":
                        return "Hibiscus Homes of Florida";
                    case "Hickman Homes":
                        return "";
                    case "Hiester Construction":
                        return "Hiester Construction";
                    case "Highland Homes":
                        return "Highland Homes";
                    case "Hoffman Custom Builder Homes, LLC":
                        return "Hoffman Custom Built Homes, LLC";
                    case "Holder Johnson Homes":
                        return "Holder Johnson Homes";
                    case "Holiday Builders":
                        return "Holiday Builders";
                    case "Hollison Homes":
                        return "Hollison Homes";
                    case "Homes by Dickerson":
                        return "Homes by Dickerson";
                    case "Housing & Urban Design Inc":
                        return "Housing & Urban Design, Inc.";
                    case "Howard Custom Builders":
                        return "Howard Custom Builders";
                    case "Huish Homes":
                        return "Huish Homes";
                    case "Hulbert Homes":
                        return "";
                    case "Hull Construction Company":
                        return "Hull Construction Company";
                    case "ICI Homes":
                        return "ICI Homes";
                    case "Ike Construction":
                        return "Ike Construction";
                    case "Inland Homes":
                        return "Inland Homes";
                    case "J & J Homes Inc":
                        return "J & J Homes, Inc.";
                    case "J. Cherry & Sons":
                        return "";
                    case "JD Smith Company":
                        return "JD Smith Company";
                    case "Jeffrey M. Wilde, Builder Inc":
                        return "Jeffrey M. Wilde, Builder, Inc.";
                    case "Jerry Gasque Homebuilders":
                        return "Jerry Gasque Homebuilders";
                    case "JEZ, LLC":
                        return "JEZ, LLC";
                    case "Jimmy Edwards Construction":
                        return "Jimmy Edwards Construction";
                    case "Joco Construction":
                        return "Joco Construction";
                    case "John Cannon Homes Inc":
                        return "John Cannon Homes inc";
                    case "John Hiedel Homes":
                        return "John Hiedel Homes";
                    case "John Tilton Homes":
                        return "John Tilton Homes";
                    case "Jon Ruffy Homes":
                        return "Jon Ruffy Homes";
                    case "Jones and Roberts Construction  Co":
                        return "Jones and Roberts Construction Co";
                    case "JSL, LLC":
                        return "JSL, LLC";
                    case "KB Homes":
                        return "KB Homes";
                    case "K Hovnanian Homes":
                        return "K. Hovnanian Homes";
                    case "Kearey Homes":
                        return "Kearey Homes";
                    case "Keith Smith Builders, LLC":
                        return "Keith Smith Builders LLC";
                    case "Keystone Builders":
                        return "Keystone Builders";
                    case "Kinsey Company":
                        return "Kinsey Company";
                    case "KMW Custom Homes":
                        return "KMW Custom Homes";
                    case "Kolter Homes":
                        return "";
                    case "L.W. Paul Construction Co Inc":
                        return "L.W. Paul Construction Co Inc";
                    case "Ladd  Company Homes":
                        return "Ladd Company Homes";
                    case "Lakeview Construction":
                        return "Lakeview Construction";
                    case "Landmarc Custom Homes":
                        return "Landmarc Custom Homes";
                    case "Landstar Homes":
                        return "Landstar Homes";
                    case "Langford Construction":
                        return "Langford Construction";
                    case "Lauren Homes LLC":
                        return "Lauren Homes LLC";
                    case "Lazarus Homes":
                        return "Lazarus Homes";
                    case "LC Barnaba":
                        return "LC Barnaba";
                    case "Leary Homes Inc":
                        return "Leary Homes Inc";
                    case "Legacy Custom Homes":
                        return "Legacy Custom Homes";
                    case "Lennar/US Home Corp":
                        return "Lennar";
                    case "Lenner Homes":
                        return "Lennar";
                    case "Levit & Sons":
                        return "Levitt & Sons";
                    case "LGI Homes, LTD":
                        return "LGI Homes, LTD";
                    case "Linnane Homes":
                        return "Linnane Homes";
                    case "LISI":
                        return "LISI";
                    case "Little Construction Co":
                        return "Little Construction Co";
                    case "Live Well Homes":
                        return "Live Well Homes";
                    case "Lorenz Custom Homes":
                        return "Lorenz Custom Homes";
                    case "Luxcom Builders":
                        return "Luxcom Builders";
                    case "M/I Homes":
                        return "M/I Homes";
                    case "Manatee":
                        return "Manatee";
                    case "Marco Polo Builders Inc":
                        return "Marco Polo Builders Inc.";
                    case "Marick Home Builder":
                        return "Marick Home Builder";
                    case "Maronda Homes":
                        return "Maronda Homes";
                    case "Marsella Enterprises Inc":
                        return "";
                    case "Marsh-Howard Builders":
                        return "Marsh-Howard Builders";
                    case "Mattamy Homes":
                        return "Mattamy Homes";
                    case "Mayfair Corporation":
                        return "Mayfair Corporation";
                    case "MCCR Homes":
                        return "MCCAR Homes";
                    case "McKee Homes":
                        return "McKee Homes";
                    case "MDC Holdings-American Homes":
                        return "MDC Holdings-American Homes";
                    case "Medallion Homes":
                        return "Medallion Homes";
                    case "Mercedes Homes":
                        return "Mercedes Homes";
                    case "Meridian":
                        return "Meridian";
                    case "Meritage Homes":
                        return "Meritage Homes";
                    case "Merritt Custom Homes":
                        return "Merritt Custom Homes";
                    case "MI Homes":
                        return "";
                    case "Midas Construction Group":
                        return "Midas Construction Group";
                    case "Midland Homes":
                        return "Midland Homes";
                    case "Milestone Custom Homes":
                        return "Milestone Custom Homes";
                    case "Minto Communities LLC":
                        return "Minto Communities LLC";
                    case "Morrison Homes":
                        return "Morrison Homes";
                    case "Mungo Homes":
                        return "Mungo Homes";
                    case "Muprhy Kaufman Builders, Inc":
                        return "Murphy Kaufman Builders, Inc.";
                    case "Murray Homes":
                        return "Murray Homes";
                    case "Mustang Builders":
                        return "Mustang Builders";
                    case "Neal Community":
                        return "Neal Community";
                    case "Nelson Homes Inc / Arthur Rutenberg Homes":
                        return "Nelson Homes Inc./ Arthur Rutenberg Homes";
                    case "New Traditional Builders & Architects":
                        return "New Traditional Builders & Architects";
                    case "Newmark Homes":
                        return "Newmark Homes";
                    case "Niblock Homes":
                        return "Niblock Homes";
                    case "Norfleet Homes":
                        return "Norfleet Homes";
                    case "NVR Homes":
                        return "NVR Homes";
                    case "O Connell Signature Homes":
                        return "O Connell Signature Homes";
                    case "Oasis Custom Homes":
                        return "Oasis Custom Homes";
                    case "Olsen Custom Homes":
                        return "Olsen Custom Homes";
                    case "Pacific Homes":
                        return "Pacific Homes";
                    case "Palmetto Custom Construction":
                        return "Palmetto Custom Construction";
                    case "Paradime Construction":
                        return "Paradime Construction";
                    case "Paragon Homes":
                        return "Paragon Homes";
                    case "Patterson Residential":
                        return "Patterson Residential";
                    case "Peachtree Residential Builders":
                        return "Peachtree Residential Builders";
                    case "Pender Brothers Construction":
                        return "Pender Brothers Construction";
                    case "Peterson Homes Inc":
                        return "Peterson Homes, Inc.";
                    case "PGI Group Inc":
                        return "PGI Group, Inc.";
                    case "Pingry Homes Inc":
                        return "Pingry Homes Inc";
                    case "Pinnacle Builders":
                        return "Pinnacle Builders";
                    case "Pioneer Homes":
                        return "Pioneer Homes";
                    case "Plantation Housing Corp":
                        return "Plantation Housing Corp.";
                    case "Plattner Custom Builders":
                        return "Plattner Custom Builders";
                    case "Plymel Homes Inc":
                        return "Plymel Homes, Inc.";
                    case "Poinsett Homes":
                        return "Poinsett Homes";
                    case "Portrait":
                        return "Portrait";
                    case "Poulin Design & Building":
                        return "Poulin Design & Building";
                    case "Powell Brothers":
                        return "Powell Brothers";
                    case "Premier Construction & Development":
                        return "Premier Homes Inc.";
                    case "Premier Homes Inc":
                        return "Premier Homes Inc.";
                    case "Princeton Homes":
                        return "Princeton Homes";
                    case "Pringle Development":
                        return "";
                    case "Providence Homes":
                        return "Providence Homes";
                    case "Pulte Homes":
                        return "Pulte Homes";
                    case "Quinn & Satterfield Builders":
                        return "Quinn & Satterfield Builders";
                    case "Randy Jeffcoast Builders":
                        return "Randy Jeffcoat Builders";
                    case "Randy Walker Homes":
                        return "Randy Walker Homes";
                    case "Reardon Brothers":
                        return "Reardon Brothers";
                    case "Reavis-Comer Development":
                        return "Reavis-Comer Development";
                    case "Reed Homes":
                        return "Reed Homes";
                    case "Residential Development Corp":
                        return "Residential Development Corp./dba Walker Homes Inc.";
                    case "Richmond American Homes":
                        return "Richmond American Homes";
                    case "Rick Strawbridge Homes":
                        return "";
                    case "Robinshore Inc":
                        return "Robinshore, Inc.";
                    case "Robuck Homes":
                        return "Robuck Homes";
                    case "Roumilant Builders":
                        return "Roumillant Builders";
                    case "Round Hill Development":
                        return "Round Hill Development";
                    case "Royal Oaks Homes":
                        return "Royal Oaks Homes";
                    case "Ryan Homes":
                        return "Ryan Homes";
                    case "Ryland Homes":
                        return "Ryland Homes";
                    case "Ryman Construction":
                        return "Ryman Construction";
                    case "S & H Enterprises":
                        return "S & H Enterprises";
                    case "S E Smith Construction":
                        return "S E Smith Construction";
                    case "Saltt Custom Homes":
                        return "Saltt Custom Homes";
                    case "Samuel Taylor Homes":
                        return "Samuel Taylor Homes";
                    case "Saussy Burbank":
                        return "Saussy Burbank";
                    case "Scenic Homes":
                        return "Scenic Homes";
                    case "Schmidt Brothers Homes Inc":
                        return "Schmidt Brothers Homes, Inc.";
                    case "Schumaker Homes":
                        return "Schumaker Homes";
                    case "SeaGate Homes":
                        return "SeaGate Homes";
                    case "Sextion-Griffith Builders":
                        return "Sexton-Griffith Builders";
                    case "Shea Homes":
                        return "Shea Homes";
                    case "Sid Higginbotham Builder, Inc":
                        return "Sid Higginbotham Builder, Inc.";
                    case "Simonini Builders":
                        return "Simonini Builders";
                    case "Sintra Homes":
                        return "Sintra Homes";
                    case "Socia Homes":
                        return "";
                    case "Southeast Custom Homes":
                        return "Southeast Custom Homes";
                    case "Southern Cottage Builders":
                        return "Southern Cottage Builders";
                    case "Southern Homes":
                        return "Southern Homes LLC";
                    case "Spain & Cooper Construction":
                        return "Spain & Cooper Construction";
                    case "Sparks Builders":
                        return "Sparks Builders";
                    case "Spartan Construction Homes":
                        return "Spartan Construction Homes";
                    case "SPO Construction":
                        return "SPO Construction Standard";
                    case "Standard Pacific Homes":
                        return "";
                    case "Stanley Homes, Inc":
                        return "Stanley Homes, Inc.";
                    case "Stone Construction":
                        return "Stone Construction";
                    case "Stonemill Builders Carolina, Inc":
                        return "Stonemill Builders Carolina, Inc.";
                    case "Sunbelt Homes":
                        return "Sunbelt Homes";
                    case "Sweetwater Homes of Citrus Inc":
                        return "";
                    case "Taylor Morrison Homes":
                        return "Taylor Morrison Homes";
                    case "Terramor Homes":
                        return "Terramor Homes";
                    case "Terry Pothress Homes":
                        return "Terry Poythress Homes";
                    case "The Home Group":
                        return "The Home Group";
                    case "The Johnson Group":
                        return "The Johnson Group";
                    case "The Villages of Lake Sumter":
                        return "The Villages of Lake Sumter";
                    case "Thomas Moore Homes":
                        return "Thomas Moore Homes";
                    case "Thomas W. Hunt":
                        return "Thomas W. Hunt";
                    case "TLC Construction":
                        return "TLC Construction";
                    case "Toll Brothers":
                        return "Toll Brothers";
                    case "Tom Palmber Homes":
                        return "Tom Palmer Homes";
                    case "Tommy Waters Custom Homes Inc":
                        return "Tommy Waters Custom Homes Inc.";
                    case "Tommy Williams Homes":
                        return "Tommy Williams Homes";
                    case "Tower Homes":
                        return "Tower Homes";
                    case "Transeastern Homes":
                        return "Transeastern Homes";
                    case "Traton Homes":
                        return "Traton Homes";
                    case "Treasury of Homes Builders":
                        return "Treasury of Homes Builders";
                    case "Trophy Homes":
                        return "Trophy Homes";
                    case "Tropical Homes":
                        return "Tropical Homes";
                    case "True Homes USA":
                        return "True Homes USA";
                    case "Trusst Builder Group":
                        return "Trusst Builder Group";
                    case "Tucker Building":
                        return "Tucker Building";
                    case "Tyler Homes of Polk County":
                        return "";
                    case "US Homes":
                        return "US Homes";
                    case "Vestor":
                        return "Vestor";
                    case "Vintage Estate Homes":
                        return "Vintage Estate Homes";
                    case "VSP Enterprise":
                        return "VSP Enterprises/dba Construction of";
                    case "Walker Homes Inc":
                        return "";
                    case "Warren Norman & Company":
                        return "Warren Norman & Company";
                    case "Watson Construction":
                        return "Watson Construction";
                    case "WCI":
                        return "WCI";
                    case "Windjammer Home Builders":
                        return "Windjammer Home Builders";
                    case "Woodland Custom Homes":
                        return "Woodland Custom Homes";
                    case "Woodside Home Builders":
                        return "Woodside Home Builders";
                    case "Woodside Homes of Southeast":
                        return "Woodside Homes of Southeast";
                    case "Zurich":
                        return "Zurich";
                    default:
                        return "";
            }
        }

        /// <summary>
        /// An empty answer and any unknown answer count as within 1000 feet.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "1000 Feet or Less";
                case "More than 1000 Feet":
                    return "More than 1000 Feet";
                default:
                    return "1000 Feet or Less";
            }
        }

        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                // "No" and unknown answers become empty. Every secured-community setter skips an
                // empty value.
                case "No":
                    return "";
                case "Single Entry":
                    return "Single Entry";
                case "24 hr Security":
                    return "24-Hour Security Patrol";
                case "24 hr Manned Gate":
                    return "24-Hour Manned Gates";
                case "Passkey Gate":
                    return "Pass-Key Gates";
                default:
                    return "";
            }
        }

        /// <summary>
        /// For example, "Average" gives "676-700" for HO-3 and "Less than 700" for DP-3.
        /// </summary>
        private string GetFinancialScore(string Submitted)
        {
            // DP-3 has its own credit bands. The DP3 flag is set in GetFormType, which runs before
            // this in the translator. An unknown score goes to the top band and is noted in the
            // quote messages.
            if (DP3)
            {
                switch (Submitted)
                {
                    case "Poor":
                    case "Below Average":
                    case "Average":
                        return "Less than 700";
                    case "Very Good":
                        return "700 - 749";
                    case "Excellent":
                        return "750 or greater";
                    default:
                        pqMessages = pqMessages + "Credit Score Defaulted to '750 or greater' per Carrier" + Environment.NewLine;
                        return "750 or greater";
                }
            }
            else
            {
                //All other forms
                switch (Submitted)
                {
                    case "Poor":
                        return "576-600";
                    case "Below Average":
                        return "626-650";
                    case "Average":
                        return "676-700";
                    case "Very Good":
                        return "751-775";
                    case "Excellent":
                        return "801-825";
                    default:
                        pqMessages = pqMessages + "Credit Score Defaulted to '801-825' per Carrier" + Environment.NewLine;
                        return "801-825";
                }
            }
        }

        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                // "$0" or an unknown amount returns empty, and then the fungus endorsement is left
                // at the carrier default.
                case "$0":
                    return "";
                case "$10,000":
                    return "$10,000/$50,000";
                case "$25,000":
                    return "$25,000/$50,000";
                case "$50,000":
                    return "$50,000/$50,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Amounts above $50,000 and unknown values give empty in both branches, which skips the
        /// endorsement.
        /// </summary>
        private string GetScreenedCoverage(string Submitted)
        {
            // DP-3 offers only 10k steps, so smaller amounts round up. For example, $15,000
            // becomes $20,000.
            if (DP3)
            {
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
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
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
                        return "";
                }
            }
        }

        /// <summary>
        /// For example, "$3,000" is sent as "$5,000" and "$20,000" as "$10,000".
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                // Loss assessment is rounded up to the site's $1,000, $5,000 or $10,000 options.
                // An empty result skips the endorsement.
                case "":
                case "$0":
                    return "";
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "$10,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Any value other than the three offered percentages, including empty, becomes 10%, so
        /// ApplyEndorsements always sets this list.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "10%";
                case "25%":
                    return "25%";
                case "50%":
                    return "50%";
                default:
                    return "10%";
            }
        }

        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                // Coverage B rounds 1% up to 2%, and an unknown value defaults to 2%.
                case "0% - Excluded":
                    return "0%";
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
                default:
                    return "2%";
            }
        }

        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                // Coverage C rounds 20% up to 25%, and an unknown value defaults to 50%.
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
                default:
                    return "50%";
            }
        }

        /// <summary>
        /// "$0" also maps to "$100,000", the lowest offered amount.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            // Personal liability is snapped to $100k, $200k or $300k. Anything above $300k is
            // capped at $300k.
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
                    return "$100,000";
            }
        }

        /// <summary>
        /// "$0" maps to the lowest offered amount, "$1,000".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            // Medical payments are snapped to $1,000, $2,500 or $5,000. For example, $2,000
            // becomes $2,500.
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,500";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "$5,000";
                default:
                    return "$1,000";
            }
        }

        private string GetHurricaneDeductible(string Submitted)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                // $500 is the only flat-dollar hurricane deductible passed through as it is. Every
                // other dollar amount is turned into a percentage of Coverage A.
                if (Submitted == "$500")
                    return "$500";
                else
                {
                    // A dollar hurricane deductible becomes a percentage of Coverage A, rounded up
                    // to the next option the site offers. For example, $5,000 on $250,000 is 2%,
                    // which gives "2%", and $10,000 on $250,000 is 4%, which gives "5%". Anything
                    // above 10% falls back to "2%".
                    double covA;
                    // coverageA is set by RcePage, and before that the lead's own Coverage A is
                    // used. A failed parse leaves covA at 0.
                    double.TryParse(CF.GetNumbersOnly(string.IsNullOrWhiteSpace(coverageA) ? ho.CoverageA : coverageA), out covA);
                    // This is double arithmetic, so a zero Coverage A gives infinity or NaN
                    // instead of throwing. Neither passes the checks below, so the result is "2%".
                    double deductible = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / covA * 100;
                    if (deductible <= 2)
                        return "2%";
                    if (deductible <= 5)
                        return "5%";
                    if (deductible <= 10)
                        return "10%";
                    return "2%";
                }
            }
            else
            {
                // Percentages round up to the next offered step, with "1%" going to "2%" and "3%"
                // to "5%". Unknown or empty values get "2%".
                switch (Submitted)
                {
                    case "Excluded":
                        return "Excluded";
                    case "1%":
                    case "2%":
                        return "2%";
                    case "3%":
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "2%";
                }
            }
        }

        private string GetAOPDeductible(string Submitted)
        {
            // Percentage AOP deductibles and small dollar ones are raised to the $1,000 minimum.
            // An unknown value defaults to $2,500.
            switch (Submitted)
            {
                case "1%":
                case "2%":
                case "5%":
                case "$100":
                case "$250":
                case "$500":
                case "$1,000":
                    return "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                default:
                    return "$2,500";
            }
        }

        /// <summary>
        /// Maps the lead's form to the dashboard tile text and sets the matching form flag as a
        /// side effect.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            // Surplus runs always use the "ES" form tile and set no form flags, so the Coverage A
            // floor and the DP-3 mappings do not apply to them.
            if (surplus)
            {
                return "ES";
            }
            else
            {
                switch (Submitted)
                {
                    case "HO-3: Home Owners Policy":
                        HO3 = true;
                        return "HO-3";
                    case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                        HO4 = true;
                        return "HO-4";
                    case "HO-5: Comprehensive Home Owners Policy":
                        HO5 = true;
                        return "HO-5";
                    case "HO-6: Condo Owners Policy":
                        HO6 = true;
                        return "HO-6";
                    // Forms the carrier does not quote return empty. The dashboard then fails to
                    // find a matching tile and records a zero quote.
                    case "HO-8: Actual Cash Value":
                        return "";
                    case "DP-1: Dwelling Fire (Basic)":
                        return "";
                    case "DP-3 Dwelling Fire/Renters":
                        DP3 = true;
                        return "DP-3";
                    case "MHO: Mobile Home Owners Policy":
                        return "";
                    case "MDP: Mobile Home Dwelling Fire/Renters":
                        return "";
                    // Unknown forms default to HO-3 and set its flag.
                    default:
                        HO3 = true;
                        return "HO-3";
                }
            }
        }

        /// <summary>
        /// "N/A" counts as gable, while unknown shapes count as hip.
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
                case "N/A":
                    return "Gable";
                default:
                    return "Hip";
            }
        }

        /// <summary>
        /// Both building-code years map to one option, and unknown values count as meeting the
        /// code.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "Meets FBC";
                case "Non-FBC":
                    return "Does not meet FBC";
                case "Reinf Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";
                default:
                    return "Meets FBC";
            }
        }

        /// <summary>
        /// Unknown roof materials are sent as architectural shingle.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Architectural Shingles":
                    return "Composition - Architectural Shingle";
                case "Asphalt Shingle":
                case "Composite Shingle":
                    return "Composition - 3 Tab Shingle";
                case "Tile":
                    return "Tile - Clay";
                case "Barrel Tile":
                case "Flat Tile":
                    return "Tile - Glazed";
                case "Poured Concrete":
                case "Superior Construction w/Poured Concrete":
                case "Tile-Concrete":
                    return "Tile - Concrete";
                case "Metal":
                    return "Metal - Painted Rib";
                case "Other":
                    return "Other";
                case "Rolled Roofing":
                    return "Composition - Roll Roofing";
                case "Rubber":
                    return "Membrane - EPDM or PVC";
                case "Tar and Gravel":
                    return "Built-up - (hot mopped) w/Gravel";
                case "Wood Shingle":
                    return "Wood Shingles or Shakes";
                default:
                    return "Composition - Architectural Shingle";
            }
        }

        /// <summary>
        /// Business forms, trusts and estates are all sent as "Business". Everything else,
        /// including null, is sent as "Individual".
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "Individual";
                case "LLC":
                case "INC":
                case "Estate":
                case "Corporation":
                case "Trust":
                case "Entity":
                    return "Business";
                default:
                    return "Individual";
            }
        }

        /// <summary>
        /// For example, "07" stays "07" and "99" becomes "99 (Ungraded)".
        /// </summary>
        private string GetBCEG(string Submitted)
        {
            switch (Submitted)
            {
                case "01":
                    return "01";
                case "02":
                    return "02";
                case "03":
                    return "03";
                case "04":
                    return "04";
                case "05":
                    return "05";
                case "06":
                    return "06";
                case "07":
                    return "07";
                case "08":
                    return "08";
                case "09":
                    return "09";
                case "10":
                    return "10";
                case "98":
                    return "98 (Non Participating)";
                case "99":
                    return "99 (Ungraded)";
                default:
                    // Codes outside 01 to 10, 98 and 99 are passed through unchanged, for the site
                    // to accept or reject.
                    return Submitted;
            }
        }
    }
}
