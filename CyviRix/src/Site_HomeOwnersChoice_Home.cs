/*
 * Drives a browser through a carrier's homeowners quoting site, turning client and ho data into
 * the site's option labels and control IDs and entering them page by page.
 * CarrierSpecificTranslator stores every translated value in private fields, and the page handlers
 * only read those fields, so translation has to run before any page is filled. ScanForPage looks
 * at the current URL or a page element and returns the matching handler. That handler fills its
 * page once, guarded by a visited flag, then waits until the page changes. Hands-free mode clicks
 * onward and turns site errors into zero quotes, while attended mode prompts the user. Summary
 * reads the premium, quote number and coverage table, then saves the quote.
 */
using DocumentFormat.OpenXml.Bibliography;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Internal;
using OpenQA.Selenium.Support.Events;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

// Implementation of Interface for cosite HOC

namespace CyviRix
{
    /// <summary>
    /// One instance carries one quote run. The visited flags and siteMaxed only ever go from false
    /// to true, and covTbl is only ever set, never cleared. Most fields hold either a label that a
    /// select list is set to by its visible text, or the full ID of a radio button to click. The
    /// translator therefore makes each choice, and the page handler only applies it.
    /// </summary>
    public sealed class Site_HomeOwnersChoice_Home : WebSitePropertyCarrier
    {
        #region "Local Variables"

        /// <summary>
        /// agent holds the agent list entry to pick on the Name Address page. It starts from the
        /// HOCAgent carrier default. When that is blank, NameAddress replaces it with the second
        /// list entry or with the user's dialog choice.
        /// </summary>
        private string agent;
        /// <summary>
        /// formType is the short code from GetFormType ("HO3", "HO4", "HO6" or "DP3"), or the raw
        /// form label when that label is not recognised. It is passed as the option value of the
        /// policy type list and compared by exact text on the Coverages and Ratings pages.
        /// </summary>
        private string formType;
        private string nameLast;
        private string nameFirst;
        /// <summary>
        /// effectiveDate is the text typed into the effective date box on the Name Address page.
        /// The translator caps it at 60 days ahead.
        /// </summary>
        private string effectiveDate;
        private string emailAddress;
        private string homePhone;
        /// <summary>
        /// homePhone, workPhone and cellPhone are either the first 10 digits of a number or left
        /// null. A null, blank or "0" value makes NameAddress skip that box. In hands-free mode
        /// homePhone is always filled, with a placeholder if needed.
        /// </summary>
        private string workPhone;
        private string cellPhone;
        /// <summary>
        /// exWind holds the full ID of the wind coverage radio, so RiskQualify clicks it directly
        /// without further mapping.
        /// </summary>
        private string exWind;
        private string coverageA;
        /// <summary>
        /// coverageBPct and coverageCPct hold the option text for the Coverage B and C percentage
        /// lists. When either contains "Other", the Coverages page also types a dollar amount into
        /// the box the site shows.
        /// </summary>
        private string coverageBPct;
        private string coverageC;
        private string coverageCPct;
        private string coverageE;
        private string ordinanceLaw;
        /// <summary>
        /// floodCoverageId and floodEndorsementId start on the "_1" radios. They switch to "_0"
        /// only when a flood endorsement is requested and the zone resolves to A or V.
        /// </summary>
        private string floodCoverageId;
        private string floodEndorsementId;
        /// <summary>
        /// floodZone stays null unless the zone text contains A or V. A null value keeps the "_1"
        /// flood radios and also skips the flood zone list on the Coverages page.
        /// </summary>
        private string floodZone;
        private string fungusMold;
        private string lossAssessment;
        private string hurricaneDeductible;
        private string allOtherPerils;
        private string sinkhole;
        private string personalPropertyReplacementCost;
        private string lienHolderId;
        private string unitsInFirewall;
        private string construction;
        private string protectionClass;
        private string usage;
        private string homeUse;
        private string gatedCommunity;
        private string lapses;
        private string sprinklers;
        private string burglarAlarm;
        private string fireAlarm;
        /// <summary>
        /// The wind mitigation fields, from the inspection date down to HVHZ, are set only inside
        /// the translator's wind mitigation block or its hands-free fallback. Both use the same
        /// condition, so outside it these fields remain null.
        /// </summary>
        private string windMitigationInspectionDate;
        private string windMitControlId;
        private string buildingCode;
        private string roofCovering;
        private string roofMaterialWM;
        private string roofDeckAttachment;
        private string roofWallAttachment;
        /// <summary>
        /// checkRoofWallBoxes is only ever set to true and never back to false. It tells WindMit to
        /// tick the two minimal-condition boxes.
        /// </summary>
        private bool checkRoofWallBoxes;
        private string roofShapeRB;
        private string secondaryWaterResistance;
        private string openingProtection;
        private string terrain;
        private string windSpeed;
        private string windDesign;
        private string HVHZ;
        private string roofShape;
        private string roofMaterial;
        private string stories;
        private string floor;
        private string ownerShip;
        private string rentalLenght;
        /// <summary>
        /// BCEG holds the grade label for the BCEG list. It can be blank, for example when the
        /// submitted grade is empty. The Ratings page then defaults it or prompts for it.
        /// </summary>
        private string BCEG;

        #region "Control Booleans"

        /// <summary>
        /// siteMaxed makes ScanForPage maximize and raise the browser only on the first pass that
        /// finds it open.
        /// </summary>
        private bool siteMaxed = false;
        /// <summary>
        /// Each ...Visited flag limits one page handler's field filling to its first call. The
        /// handler's closing wait loop still runs every time that handler is returned.
        /// </summary>
        private bool homePageVisited = false;
        private bool riskQualifyPageVisited = false;
        private bool nameAddressPageVisited = false;
        /// <summary>
        /// closed is shared between CheckforErrors and the wait loops of NameAddress, Coverages and
        /// Ratings. Each loop resets it to false before waiting and stops calling CheckforErrors
        /// once it turns true.
        /// </summary>
        private bool closed = false;
        private bool coveragesPageVisited = false;
        private bool ratingPageVisited = false;
        private bool windMitVisited = false;

        #endregion

        /// <summary>
        /// CarrierName appears in the already-open prompt and is passed to the credential check
        /// after a failed login.
        /// </summary>
        public override string CarrierName => "HomeOwners Choice";
        /// <summary>
        /// A new Guid is built from the literal on each access. It identifies the carrier when the
        /// agent default is saved on the Name Address page.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fec467-33b1-11ea-b9f6-000d3a7ae61a");
        /// <summary>
        /// covTbl is the coverage table found by Summary's table scan and read by
        /// GetCurrentCoverages. It stays null until Summary finds a visible table whose first row
        /// contains "Dwelling (A):".
        /// </summary>
        IWebElement covTbl = null;

        #endregion
        #region "Constructor"
        //Constructor
        public Site_HomeOwnersChoice_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        #endregion
        #region "Open Policy"

        /// <summary>
        /// Only the part of the policy id before the first '-' is searched. For example, "12345-01"
        /// searches "12345".
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            // st marks the start of the 10-second wait measured by the loop below.
            DateTime st = DateTime.Now;
            // The loop waits up to 10 seconds for the search link, then proceeds either way.
            while (!browser.LinkByTextExists("Search Quotes") && CF.ElapsedTime(st) < 10)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Search Quotes", LogFileName);
            // Each browser call that returns "NoPage" ends the method at once, so later steps
            // never act on a page that is gone.
            if (browser.LinkByTextClick("Search Quotes") == "NoPage")
                return;
            // Split always returns at least one element, so an id without any '-' is searched
            // whole.
            string[] words = PolicyID.Split('-');
            CF.WaitUsingTicks(0.5);
            infoBox.Update(browser.SafehWnd(), "Entered Policy Id", LogFileName);
            if (browser.TextBoxByIdSetValue("cphMaster_txtQuoteNo", words[0]) == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
            // The method returns right after the search click and does not wait for the results to
            // load.
            if (browser.ButtonByIdClick("cphMaster_btnSearch") == "NoPage")
                return;
        }
        #endregion
        #region "Get Defaults from Carrier database"
        protected override void GetDefaults()
        {
            // Only this one default is read. FirstOrDefault gives null when no HOCAgent row
            // exists, and the ?. then leaves agent null, so NameAddress falls back to the site's
            // list.
            agent = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HOCAgent")?.DefaultValue;
        }
        #endregion
        #region "Translate into Carrier Specific Information"
        /// <summary>
        /// Always returns true. Any exception thrown during translation propagates to the caller
        /// instead of becoming false. Order matters where one value feeds another: Coverage A comes
        /// before the Custom percentages, the flood zone before the flood control IDs, and the
        /// parsed year before the wind mitigation block and its hands-free fallback.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            formType = GetFormType(ho.FormType);

            // Both names keep only letters, so any other characters are dropped before they are
            // typed on the Name Address page.
            nameLast = CF.GetLettersOnly(client.NameLast);
            nameFirst = CF.GetLettersOnly(client.NameFirst);

            // The submitted effective date is normalised first, and the result is then checked
            // against the 60-day window.
            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // An effective date more than 60 days out is pulled back to today plus 60 days, which
            // keeps it inside a range the site accepts.
            if (CF.GetDaysDifferenceFromDate(effectiveDate) > 60)
            {
                // The MM/dd/yyyy format is the text later typed into the effective date box.
                this.effectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
            }

            // A blank result makes NameAddress skip the email box entirely.
            emailAddress = CF.GetValidEMail(client.EmailAddress);

            // Home phone prefers the main number and falls back to the alternate. That means the
            // alternate can fill both home and work. Only the first 10 digits are kept, so
            // "1-800-555-0100 x2" becomes "1800555010".
            if (CF.GetNumbersOnly(client.PhoneNumber).Length >= 10) homePhone = CF.GetNumbersOnly(client.PhoneNumber).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10) homePhone = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);

            // The work phone comes only from the alternate number and stays null when that number
            // has fewer than 10 digits.
            if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10) workPhone = (CF.GetNumbersOnly(client.PhoneNumberAlt)).Substring(0, 10);
            if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10) cellPhone = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
            // Only an exact "Excluded" hurricane deductible selects the "_1" wind radio, and any
            // other value selects "_0". The same input also feeds GetHurricaneDeductible for the
            // deductible list.
            if (ho.HurricaneDeductible == "Excluded") exWind = "cphMaster_cphQuote_rbnlstWind_1";
            else exWind = "cphMaster_cphQuote_rbnlstWind_0";
            // Coverage A is reduced to its numeric form before the optional raise, which parses it
            // as a number.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            // The Coverage A minimum is raised only for hands-free HO3 quotes. See
            // GetIncreasedCoverageA for the floor values.
            if (handsFree && IncreaseCoverageA && formType.Contains("HO3"))
                coverageA = GetIncreasedCoverageA(coverageA);
            // calcCoverageBPct is an intermediate percentage string used only for the label
            // mapping below. It is not kept.
            string calcCoverageBPct;
            if (ho.CoverageBPercent == "Custom")
            {
                // The "Custom" percentages are derived from the dollar amounts and Coverage A.
                // They must be computed after Coverage A may have been raised above, so the
                // percent reflects the raised value.
                calcCoverageBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
            }
            else
            {
                calcCoverageBPct = ho.CoverageBPercent;
            }
            // A percentage GetCoverageBPct does not list, including a Custom result outside its
            // cases, passes through unchanged and is then used as the list label.
            coverageBPct = GetCoverageBPct(calcCoverageBPct);
            string calcCoverageCPct;
            if (ho.CoverageCPercent == "Custom")
            {
                // Like Coverage B, the Custom C percent is computed against the possibly raised
                // coverageA.
                calcCoverageCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
            }
            else
            {
                calcCoverageCPct = ho.CoverageCPercent;
            }
            // coverageC is the amount typed on the Risk Qualify page. It is typed again on the
            // Coverages page whenever the C list is set to an "Other" option.
            coverageC = CF.GetNumbersOnly(ho.CoverageC);
            coverageCPct = GetCoverageCPct(calcCoverageCPct);
            // Coverage E is mapped to the liability list label. See GetCoverageE for how higher
            // limits are grouped.
            coverageE = GetCoverageE(ho.CoverageE);
            // Only an exact "50%" picks the 50% option. Every other value, blank included, selects
            // the included 25% option.
            if (ho.AdditionalLawOrdinance == "50%") ordinanceLaw = "50% of Coverage A";
            else ordinanceLaw = "25% of Coverage A (Included)";
            // These are the defaults for both flood radios. They hold unless the endorsement block
            // below switches them.
            floodCoverageId = "cphMaster_cphQuote_rbFloodCoverage_1";
            floodEndorsementId = "cphMaster_cphQuote_rblstFloodEnd_1";
            // Without a flood endorsement request the zone is never read, floodZone stays null,
            // and no flood note is recorded.
            if (ho.FloodEndorsement)
            {
                if (!string.IsNullOrWhiteSpace(ho.FloodZone))
                {
                    // A is tested before V, so a value containing both letters maps to "A".
                    if (ho.FloodZone.Contains("A"))
                    {
                        floodZone = "A";
                    }
                    else if (ho.FloodZone.Contains("V"))
                    {
                        floodZone = "V";
                    }
                }
                // The flood endorsement is selected only for zones containing A or V. Any other
                // zone, or a missing zone, leaves the "_1" controls chosen and records a note on
                // the quote instead.
                if (!string.IsNullOrWhiteSpace(floodZone))
                {
                    floodCoverageId = "cphMaster_cphQuote_rbFloodCoverage_0";
                    floodEndorsementId = "cphMaster_cphQuote_rblstFloodEnd_0";
                }
                else
                {
                    // addDesc is appended to, not replaced, so text added earlier in the run is
                    // kept ahead of this note.
                    addDesc += "No Flood Coverage on quote. Check Messages for more details.";
                    pqMessages = $"{pqMessages}Flood Endorsement not available for Flood zone {ho.FloodZone}. Quoted with NO Flood Coverage." + Environment.NewLine;
                }
            }
            // The mold, loss assessment, hurricane and AOP helpers return list labels. The last
            // three choose their option sets by whether the raw form label contains "HO-6".
            fungusMold = GetFungusMold(ho.FungusMold);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // The sinkhole request becomes one of two fixed list labels: the 10% option or the
            // exclusion.
            if (ho.SinkholeCoverage) sinkhole = "10% of Coverage A";
            else sinkhole = "Coverage Excluded";
            // A requested personal property replacement cost clicks "_0", and anything else clicks
            // "_1".
            if (ho.OptionalPersonalPropertyReplacementCost)
                personalPropertyReplacementCost = "cphMaster_cphQuote_rbRepCost_0";
            else
                personalPropertyReplacementCost = "cphMaster_cphQuote_rbRepCost_1";
            // Only an exact "Yes" mortgage answer selects the "_0" lien holder radio.
            if (ho.Mortgage == "Yes")
                lienHolderId = "cphMaster_cphQuote_rbLienHolder_0";
            else
                lienHolderId = "cphMaster_cphQuote_rbLienHolder_1";
            // A blank units-in-firewall value defaults to "1", so the Ratings box always receives
            // a number.
            if (string.IsNullOrWhiteSpace(ho.UnitsInFirewall))
                unitsInFirewall = "1";
            else
                unitsInFirewall = CF.GetNumbersOnly(ho.UnitsInFirewall);
            construction = GetConstruction(ho.Construction);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            usage = GetUsageType(ho.UsageType);
            homeUse = GetHomeUsageType(ho.UsageType);
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
            // The Ratings page compares lapses with the "_0" ID to decide whether to also type the
            // current policy expiration date.
            if (ho.AnyLapses == "Yes")
                lapses = "cphMaster_cphQuote_rbPriorIns_0";
            else
                lapses = "cphMaster_cphQuote_rbPriorIns_1";
            sprinklers = GetSprinklers(ho.Sprinklers);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            // BCEG examples: "98" or "Ungraded" gives "98 - Ungraded", and "99" gives "99 -
            // Unknown". "7" gives 7 / 10 = 0, so "07". "12" passes through as is. An empty grade
            // has length 0, passes through as "", and triggers the Ratings page's blank-BCEG
            // handling.
            if (ho.BCEG == "98" || ho.BCEG == "Ungraded")
                BCEG = "98 - Ungraded";
            else if (ho.BCEG == "99")
                BCEG = "99 - Unknown";
            else if (ho.BCEG.Length == 1 && (int.Parse(ho.BCEG) / 10) == 0)
                BCEG = "0" + ho.BCEG;
            else BCEG = ho.BCEG;
            // Convert.ToInt16 throws when YearBuilt has no digits or when its digits exceed 32767.
            // The translator does not catch this, so a bad year aborts translation.
            short tmpYear = Convert.ToInt16(CF.GetNumbersOnly(ho.YearBuilt));
            // Wind mitigation fields are built when a form is on file or the home was built in
            // 2002 or later. Otherwise they stay null, and the WindMit page would click null
            // control IDs.
            if (ho.HaveWindMitForm || tmpYear >= 2002)
            {
                // The inspection date is padded with leading zeros. When none was given, the
                // hands-free block below replaces it with today's date.
                windMitigationInspectionDate = CF.AddLeadingZerosToDate(ho.WindMitigationInspectionDate);
                // The form selection radio is always the "_1" option, and WindMitSelect clicks it.
                windMitControlId = "cphMaster_cphQuote_rblWMFormNumber_1";
                // The parsed year is passed to both the building code and roof covering helpers.
                // They use it only for values they do not list.
                buildingCode = GetBuildingCode(ho.BuildingCode, tmpYear);
                roofCovering = GetRoofCovering(ho.RoofCovering, tmpYear);
                roofMaterialWM = GetRoofMaterialWM(ho.RoofMaterial);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                // GetRoofWallConnection returns a full RWA_ control ID for every input, since its
                // default is the G option. The A and G results leave the boxes unticked.
                roofWallAttachment = GetRoofWallConnection(ho.RoofWallConnection);
                if (!string.IsNullOrWhiteSpace(roofWallAttachment))
                {
                    // Connection types B through E (clips, wraps, structural) also need the two
                    // minimal-condition boxes ticked on the WindMit page. A and G do not.
                    if (roofWallAttachment.Contains("RWA_B") || roofWallAttachment.Contains("RWA_C") || roofWallAttachment.Contains("RWA_D") || roofWallAttachment.Contains("RWA_E"))
                        checkRoofWallBoxes = true;
                }
                // An unlisted roof shape passes through GetRoofShapeRB unchanged and is then used
                // as a radio ID.
                roofShapeRB = GetRoofShapeRB(ho.RoofShape);
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                openingProtection = GetOpeningProtection(ho.OpeningProtection);
                // A blank terrain is derived from the county and coast distance, prefixed with
                // "Exposure " and mapped by GetTerrain. Only a result of "B" or "C" matches a
                // listed case, and anything else gives exposure B.
                if (string.IsNullOrWhiteSpace(ho.Terrain))
                    terrain = GetTerrain("Exposure " + CF.TerrainCalculation(ho.County, ho.MilesToCoast));
                else
                    terrain = GetTerrain(ho.Terrain);
                // Without a design speed, the year built picks the speed. With one, only 100, 110
                // or 120 are recognised.
                if (string.IsNullOrWhiteSpace(ho.WindSpeedDesign))
                    windSpeed = GetWindSpeedCalc(ho.YearBuilt);
                else
                    windSpeed = GetWindSpeed(ho.WindSpeedDesign);
                // Wind design control IDs mirror the wind speed IDs with "WD" in place of "WS".
                // For example, rbnWS110 becomes rbnWD110.
                windDesign = windSpeed.Replace("WS", "WD");
                // The county comparison is exact and case-sensitive. Outside this block HVHZ stays
                // null, and WindMit then skips that radio.
                if (ho.County == "Broward" || ho.County == "Miami-Dade")
                    HVHZ = "cphMaster_cphQuote_rbnHVHZ_Yes";
                else
                    HVHZ = "cphMaster_cphQuote_rbnHVHZ_No";
            }
            // roofShape and roofMaterial are set for every quote because the Ratings page always
            // uses them, unlike the wind mitigation roof fields.
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            // Numeric story counts are rounded up, so "1.5" becomes "2". Text values containing
            // "Level" map to 3 when they also contain "Tri", and to 2 otherwise. A null Stories
            // value throws here.
            if (!ho.Stories.Contains("Level"))
            {
                stories = CF.RoundUpToNextWholeNumber(ho.Stories);
            }
            else
            {
                if (ho.Stories.Contains("Tri"))
                    stories = "3";
                else
                    stories = "2";
            }
            // Floor defaults to "1" and is typed only for HO6 quotes.
            if (string.IsNullOrWhiteSpace(ho.Floor))
                floor = "1";
            else
                floor = ho.Floor;
            // Ownership comes from the client's entity type and is set on the page only for DP3
            // quotes.
            ownerShip = GetOwnership(client.EntityType);
            // The rental term is read from ho.underwriting and used only when usage maps to
            // "Tenant".
            rentalLenght = GetRentalLenght(ho.underwriting.RentalTerm);
            // The hands-free fallbacks run last so they only fill values still missing after
            // translation. The home phone placeholder ensures the required field is never blank.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(homePhone) || CF.GetNumbersOnly(homePhone).Length != 10)
                    homePhone = "5555555555";
                // The inspection date becomes today when a wind mitigation page will be filled and
                // no date was given. It uses the same condition as the translation block above.
                if ((ho.HaveWindMitForm || tmpYear >= 2002) && string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
                {
                    // ToShortDateString follows the current culture's short date pattern, and the
                    // padding helper is then applied to that text.
                    windMitigationInspectionDate = DateTime.Now.ToShortDateString();
                    windMitigationInspectionDate = CF.AddLeadingZerosToDate(windMitigationInspectionDate);
                }
                // GetProtectionClass never returns empty, so this fallback only matters if that
                // mapping changes.
                if (string.IsNullOrWhiteSpace(protectionClass))
                {
                    // "01" matches the default GetProtectionClass already returns for unknown
                    // classes. The note records that the default was applied.
                    protectionClass = "01";
                    addDesc += " Protection Class set to 1 for HandsFree quote.";
                }
            }
            return true;
        }
        #endregion
        #region "Find Page"

        /// <summary>
        /// Returns the handler for the page now showing. On a first pass with no browser it returns
        /// CreateSite, and for the DNS error URL it returns DNSErrorPage. It returns null when
        /// nothing matches or the run has to stop. pageFound and firstRun are updated as side
        /// effects.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            // pageFound and firstRun are shared with the base class loop. Returning CreateSite
            // only on the first pass means a browser closed later ends the run with null instead
            // of reopening the site.
            pageFound = false;
            // Each scan starts with a one-second pause, then attaches to any open page on the
            // carrier's host within the attach timeout.
            CF.WaitUsingTicks(1);
            browser.AttachToPageByURL("hcpci.com", AttachToPageTimeoutLength);
            if (firstRun)
            {
                if (browser.Exists)
                {
                    // In hands-free mode an existing session is always logged out, so the quote
                    // never runs under an unknown prior login.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
                        // Clicking the login status link logs out. The page is then attached
                        // again, so the following checks see whatever appears after logout.
                        browser.LinkByIdClick("lgnStatusMasterPage");
                        browser.AttachToPageByURL("hcpci.com", AttachToPageTimeoutLength);
                    }
                    else
                    {
                        // The user's answer decides the session. Yes keeps the page and continues
                        // scanning. No logs out and closes the browser, so the check below then
                        // returns CreateSite.
                        infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                        if (MessageBox.Show(new Form { TopMost = true }, $"QuoteRush has detected that you already have {CarrierName} open."
                                            + Environment.NewLine + Environment.NewLine + $"If this is the same lead you are running now, would you like to fill the existing page?"
                                            + Environment.NewLine + "(No will close window and start a new session)", $"{CarrierName} Already Open",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                            browser.LinkByIdClick("lgnStatusMasterPage");
                            browser.Close();
                        }
                    }
                }
            }
            // With no browser, the first pass asks for a new site and every later pass returns
            // null.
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
            else if (!siteMaxed)
            {
                siteMaxed = true;
            // The window is maximized only once per run. Failures are ignored because sizing is
            // cosmetic.
            try
            {
                browser.Maximize();
                browser.BringToFront();
            }
            catch { }
            }
            try
            {
                // Page-load waiting is capped at 10 and its exceptions are ignored, so a slow or
                // erroring page is still scanned.
                browser.WaitForComplete(10);
            }
            catch { }
            {
                // The block below runs for any open browser. pageFound is set to true before the
                // page is identified, and it stays true even on the paths that return null.
                pageFound = true;
                firstRun = false;
                // The DNS error check looks for the browser's built-in DNS error resource in the
                // URL.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                        return DNSErrorPage;
                else if (browser.TextBoxByIdExists("cphSAMSMaster_lgnLogin_UserName"))
                {
                    return LoginPage;
                }
                else
                {
                    // If the first page seen is not the login page, hands-free mode forces a
                    // logout so that credentials can be verified. When no login box appears
                    // afterward, the quote is abandoned.
                    if (!LoginVisited)
                    {
                        if (handsFree)
                        {
                            // The logout is followed by a single one-second wait before the login
                            // box is looked for.
                            browser.LinkByIdClick("lgnStatusMasterPage");
                            CF.WaitUsingTicks(1);
                            if (!browser.TextBoxByIdExists("cphSAMSMaster_lgnLogin_UserName"))
                            {
                                CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                                browser.Close();
                                return null;
                            }
                        }
                    }
                    // URL checks come before the element checks, and the order matters. The wind
                    // mitigation form selector can appear on another page's URL, so it is tested
                    // before windmit.aspx. Each page type also has DP and HO6 variants, which is
                    // why several names map to the same handler.
                    if (browser.GETURL().ToLower().Contains("policysearch.aspx")) return Home;
                    else if (browser.GETURL().ToLower().Contains("riskqualify.aspx")) return RiskQualify;
                    else if (browser.GETURL().ToLower().Contains("contactinfo.aspx")) return NameAddress;
                    else if (browser.GETURL().ToLower().Contains("covdeductibles.aspx") || browser.GETURL().ToLower().Contains("covdeductiblesdp.aspx") || browser.GETURL().ToLower().Contains("covdeduct6.aspx"))
                        return Coverages;
                    else if (browser.GETURL().ToLower().Contains("rating.aspx") || browser.GETURL().ToLower().Contains("ratingdp.aspx") || browser.GETURL().ToLower().Contains("rating6.aspx"))
                        return Ratings;
                    else if (browser.SpanByIdExists("cphMaster_cphQuote_rblWMFormNumber"))
                        return WindMitSelect;
                    else if (browser.GETURL().ToLower().Contains("windmit.aspx") || browser.GETURL().ToLower().Contains("windmitform"))
                        return WindMit;
                    else if (browser.GETURL().ToLower().Contains("priceme.aspx"))
                        return Summary;
                    else return null;
                }
            }
        }

        /// <summary>
        /// Copies the quoted coverages from the summary coverage table into PQ, then overrides
        /// several PQ fields from ho and formats the deductibles. Nothing is read from the page
        /// when covTbl is null or the browser is not an AutomateChrome.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            if (covTbl != null)
            {
                // Table rows are read through AutomateChrome helpers, so any other browser type
                // skips straight to the fixed assignments at the end.
                var b = browser as AutomateChrome;
                if (b != null)
                {
                    // Each row is read separately, and a row that throws is skipped without
                    // affecting the rows after it.
                    var tr = covTbl.FindElements(By.XPath(".//tr"));
                    foreach (var tRow in tr)
                    {
                        try
                        {
                            var cells = b.TableRowGetCells(tRow);
                            if (cells.Count > 0 && cells[0].Text != null)
                            {
                                // Labels are matched by exact text, including the trailing colon
                                // and letter, so a label whose text differs in any way leaves that
                                // coverage unread.
                                if (cells[0].Text == "Dwelling (A):")
                                {
                                    // The coverage amount is taken from the cell right after its
                                    // label.
                                    PQ.CoverageA = CF.GetNumbersOnly(cells[1].Text);
                                }
                                else if (cells[0].Text == "Other Structures (B):")
                                {
                                    PQ.CoverageB = CF.GetNumbersOnly(cells[1].Text);
                                }
                                else if (cells[0].Text == "Personal Property (C):")
                                {
                                    PQ.CoverageC = CF.GetNumbersOnly(cells[1].Text);
                                }
                                else if (cells[0].Text == "Loss of Use (D):")
                                {
                                    PQ.CoverageD = CF.GetNumbersOnly(cells[1].Text);
                                }
                                else if (cells[0].Text == "Personal Liability (E):")
                                {
                                    PQ.CoverageE = CF.GetNumbersOnly(cells[1].Text);
                                }
                                else if (cells[0].Text == "Medical Payments (F):")
                                {
                                    PQ.CoverageF = CF.GetNumbersOnly(cells[1].Text);
                                }
                                // The deductible labels sit in columns 2 and 3 of the same row as
                                // the coverage label. A row with fewer than four cells throws
                                // here, and the catch below skips the rest of that row.
                                if (cells[2].Text == "AOP Deductible:")
                                {
                                    PQ.AllOtherPerils = CF.GetNumbersOnly(cells[3].Text);
                                }
                                else if (cells[2].Text == "Hurricane Deductible:")
                                {
                                    // The hurricane deductible keeps the displayed text rather
                                    // than digits only, so a percentage such as "2%" keeps its
                                    // sign.
                                    PQ.HurricaneDeductible = cells[3].Text;
                                    // The site reports excluded wind as a 100% hurricane
                                    // deductible, so that value is stored as "Excluded".
                                    if (PQ.HurricaneDeductible.Trim() == "100%")
                                    {
                                        PQ.HurricaneDeductible = "Excluded";
                                    }

                                }
                                else if (cells[2].Text == "Ordinance or Law Coverage:")
                                {
                                    // Only the first word is kept. For example, "25% of Coverage
                                    // A" becomes "25%".
                                    var s = cells[3].Text.Split(' ');
                                    PQ.AdditionalLawOrdinance = s[0];
                                }
                                else if (cells[2].Text == "Personal Property Repl. Cost:")
                                {
                                    // Only an exact "Yes" counts here, and the assignment after
                                    // the loop replaces this value with the one from ho.
                                    if (cells[3].Text == "Yes")
                                        PQ.OptionalPersonalPropertyReplacementCost = true;
                                    else
                                        PQ.OptionalPersonalPropertyReplacementCost = false;
                                }
                            }
                        }
                        catch { /*We are not worried about blank cells*/ }
                    }
                }

            }
            // These assignments run whether or not covTbl was found, so they override anything
            // read from the table. The replacement-cost flag always ends up as the submitted HO
            // value, and both deductibles are always passed through DeductibleFormatter, even when
            // empty.
            PQ.HaveWindMit = ho.HaveWindMitForm;
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }
        #endregion
        #region Login Page
        /// <summary>
        /// Fills the login form on the first visit, then waits while the user name box is present
        /// and reacts to the first login error text it sees. Every path returns "".
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                // An existing logout link is clicked first, so the form is entered on a fresh
                // login page.
                if (browser.LinkByIdExists("cphSAMSMaster_lnkLogout"))
                {
                    browser.LinkByIdClick("cphSAMSMaster_lnkLogout");
                    CF.WaitUsingTicks(1);
                }
                FillLogin();
            }
            // pc makes the error text react only once per login page visit. Without it, the same
            // error would create a zero quote or re-prompt for credentials every second.
            bool pc = false;
            // The wait ends when the user name box disappears, which means the site moved past
            // login, or when NextSite or CancelQuoting is set.
            while (browser.TextBoxByIdExists("cphSAMSMaster_lgnLogin_UserName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Error text is read from the login table, and any non-blank text is treated as an
                // error to classify.
                string errorCheck = browser.TableByIdGetText("cphSAMSMaster_lgnLogin");
                if (!string.IsNullOrWhiteSpace(errorCheck))
                {
                    if (!pc)
                    {
                        pc = true;
                        // Only these two messages count as bad credentials. Any other error text
                        // goes to the unknown-error branch below.
                        if (errorCheck.Contains("Username/password does not match our record") || errorCheck.Contains("login attempt was not successful"))
                        {
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);
                                CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                                result = "Invalid Logins";
                                valid = false;
                                browser.Close();
                            }
                            else
                            {
                                pc = true;
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                //Check for updated credentials
                                QRFrontDoor.CarrierLoginInfo oldLog = CLI;
                                LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                                GetQuotingLogins();
                                bool NewCreds = false;
                                if (oldLog.Username != CLI.Username || oldLog.Password != CLI.Password)
                                    NewCreds = true;
                                if (NewCreds)
                                    FillLogin();
                                CF.WaitUsingTicks(1);
                            }
                        }
                        else
                        {
                            // An unknown error creates a zero quote in both modes. Only hands-free
                            // mode also closes the browser and returns at once, while attended
                            // mode keeps waiting in the loop.
                            CreateZeroQuote("There was an unknown error while attempting to log in.");
                            if (handsFree)
                            {
                                result = "Login Error";
                                valid = false;
                                browser.Close();
                                return "";
                            }
                        }

                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Types the user name and password, then clicks login, stopping at the first step that
        /// reports "NoPage". The password call passes an extra "Password" option that the other two
        /// calls do not.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting UserName", LogFileName);
            if (browser.TextBoxByIdSetValue("cphSAMSMaster_lgnLogin_UserName", CLI.Username, "Highlight") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("cphSAMSMaster_lgnLogin_Password", CLI.Password, "Highlight", "Password") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);
            if (browser.ButtonByIdClick("cphSAMSMaster_lgnLogin_LoginButton", "Highlight") == "NoPage")
                return;
        }
        #endregion
        #region Home Page
        /// <summary>
        /// Handles the policy search page. On the first visit it waits for the Create Quote link
        /// and clicks it, then it waits until the search button is gone. Hands-free mode returns
        /// "No Create Quote" when the link never shows, and a click that finds no page returns
        /// "Closed Unexpectedly".
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            if (!homePageVisited)
            {
                homePageVisited = true;
                // st is the start of the 10-second window for the Create Quote link.
                DateTime st = DateTime.Now;
                // The loop waits up to 10 seconds for "Create Quote". A missing link is treated as
                // the login lacking quoting rights. In attended mode the method then blocks until
                // the user leaves the site.
                while (!browser.LinkByTextExists("Create Quote") && browser.GETURL().Contains("hcpci.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    if (CF.ElapsedTime(st) > 10)
                    {
                        string msg = "Login credentials do not have access to Create a Quote";
                        infoBox.Update(browser.SafehWnd(), msg, LogFileName);
                        if (handsFree)
                        {
                            CreateZeroQuote(msg);
                            result = "No Create Quote";
                            valid = false;
                            browser.LinkByIdClick("lgnStatusMasterPage");
                            browser.Close();
                            return result;
                        }
                        else
                        {
                            // In attended mode the zero quote is created, then the method waits
                            // until the browser leaves the carrier's host or the run is moved on.
                            CreateZeroQuote(msg);
                            infoBox.Update(browser.SafehWnd(), "LOGOUT and Close HomeOwners Choice site to continue with next quote", LogFileName, true);
                            while (browser.GETURL().ToLower().Contains("hcpci.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Clicked Create Quote Link", LogFileName);
                if (browser.LinkByTextClick("Create Quote", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            // The search button identifies the policy search page, so its disappearance marks the
            // move to the next page. This wait also runs on later visits.
            while (browser.ButtonByIdExists("cphMaster_btnSearch") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region Risk Qualify Page
        /// <summary>
        /// Handles the risk qualification page. It sets policy type, wind, flood, zip and Coverages
        /// A and C, then submits. After that it reacts to a closed-zip message and to the Quote
        /// Continue button before waiting for the page to change.
        /// </summary>
        private string RiskQualify()
        {
            infoBox.Update(browser.SafehWnd(), "Risk Qualify Page", LogFileName);
            if (!riskQualifyPageVisited)
            {
                riskQualifyPageVisited = true;
                // Every page handler fills fields only on its first visit, tracked by a *Visited
                // flag. The wait loop at the end still runs on re-entry, so a user returning to a
                // page after an error is not overwritten.
                while (!browser.SelectListByIdExists("cphMaster_cphQuote_ddlPolicyType") && browser.GETURL().Contains("hcpci.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
                // The policy type list is set by option value using formType, while most other
                // lists here are set by visible text.
                if (browser.SelectListByIdSetByValue("cphMaster_cphQuote_ddlPolicyType", formType, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Wind Coverage", LogFileName);
                if (browser.RadioButtonByIdClick(exWind, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // The flood endorsement radios exist only for some zips and policy types, so they
                // are clicked only when present.
                if (browser.RadioButtonByIdExists("cphMaster_cphQuote_rblstFloodEnd_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Endorsement Coverage", LogFileName);
                    if (browser.RadioButtonByIdClick(floodEndorsementId, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                // The zip is typed exactly as stored on ho, without any translation.
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtZip", ho.Zip, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                // coverageA may already have been raised for hands-free HO3 quotes, and the raised
                // value is what the site receives.
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtCoverageA", coverageA, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtCoverageC", coverageC, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Clicked Qualify Risk Button", LogFileName);
                if (browser.ButtonByIdClick("cphMaster_cphQuote_btnQualifyRisk", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            // The messages span is read on every visit, including visits after the first fill.
            string errorCheck = browser.SpanByIdGetText("cphMaster_lblMessages");
            if (!string.IsNullOrWhiteSpace(errorCheck) && (errorCheck.Contains("ZipCode is closed for this Policy Type and Coverage")
                || errorCheck.Contains("Zip code is closed")))
            {
                infoBox.Update(browser.SafehWnd(), "Zip Closed - Creating 0 Quote", LogFileName);
                // Both modes record a zero quote for a closed zip. Only hands-free mode also logs
                // out, closes the browser and returns "Zip closed".
                if (handsFree)
                {
                    CreateZeroQuote(errorCheck);
                    result = "Zip closed";
                    valid = false;
                    browser.LinkByIdClick("lgnStatusMasterPage");
                    browser.Close();
                    return result;
                }
                else
                {
                    // Attended mode does not return here. It goes on to the Quote Continue prompt
                    // and the wait loop, leaving the user to close the site.
                    CreateZeroQuote(errorCheck);
                    infoBox.Update(browser.SafehWnd(), "Close HomeOwners Choice site to continue with next quote", LogFileName, true);
                }
            }
            // In hands-free mode, a missing Quote Continue button after Qualify Risk is read as a
            // declined risk.
            if (handsFree)
            {
                if (browser.ButtonByIdExists("cphMaster_cphQuote_btnQuoteContinue", "Highlight"))
                {
                    // The click result is not checked. The wait loop below decides when the page
                    // has changed.
                    browser.ButtonByIdClick("cphMaster_cphQuote_btnQuoteContinue", "Highlight");
                }
                else
                {
                    CreateZeroQuote("Risk Not Qualified.  Unable to quote at this time.");
                    result = "Not Qualified";
                    valid = false;
                    browser.LinkByIdClick("lgnStatusMasterPage");
                    browser.Close();
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "If Risk Qualified, Click Quote Continue", LogFileName, true);

            }
            // The existence checks use "NoRegEx" so the exact page control is matched. The loop
            // ends when the policy type list disappears, which means the site has moved to the
            // next page.
            while (browser.SelectListByIdExists("cphMaster_cphQuote_ddlPolicyType", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region Name Address Page
        /// <summary>
        /// Handles the contact page. On the first visit it fills the effective date, names, email,
        /// phones, address and agent. It then continues or prompts, and waits while the agent list
        /// exists, checking for site errors each second.
        /// </summary>
        private string NameAddress()
        {
            infoBox.Update(browser.SafehWnd(), "Name Address Page", LogFileName);
            if (!nameAddressPageVisited)
            {
                nameAddressPageVisited = true;
                // Filling starts once the effective date box exists, as long as the browser is
                // still on the carrier's host.
                while (!browser.TextBoxByIdExists("cphMaster_cphQuote_txtEffDate") && browser.GETURL().Contains("hcpci.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtEffDate", effectiveDate, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtFirstName", nameFirst, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtLastName", nameLast, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail address ", LogFileName);
                    // The email is set and then blurred, the same blur step the phone boxes use.
                    if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtEmail", emailAddress, "Highlight", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Each phone is skipped when null, blank or "0". Otherwise its stored 10 digits
                // are typed.
                if (!string.IsNullOrWhiteSpace(cellPhone) && cellPhone != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cell Phone", LogFileName);
                    // Phones are typed rather than set, and then blurred. The site's field
                    // formatting appears to depend on keystroke and blur events.
                    if (browser.TextBoxByIdTypeText("cphMaster_cphQuote_txtCPhoneNo", cellPhone, "Highlight", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(homePhone) && homePhone != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Phone", LogFileName);
                    if (browser.TextBoxByIdTypeText("cphMaster_cphQuote_txtHPhoneNo", homePhone, "Highlight", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(workPhone) && workPhone != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Work Phone", LogFileName);
                    if (browser.TextBoxByIdTypeText("cphMaster_cphQuote_txtWPhoneNo", workPhone, "Highlight", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                // Address, the optional second line and city are typed as stored on ho, without
                // translation.
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtAddress1", ho.Address, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtAddress2", ho.Address2, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtCity", ho.City, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                bool usingAgent = false;
                // Without a saved agent default, the second list entry is preselected, since entry
                // 0 is taken to be a placeholder. An attended user is then asked to confirm it.
                if (string.IsNullOrWhiteSpace(agent))
                {
                    usingAgent = true;
                    // The full option list is read, and entry 1 is used only when the list has at
                    // least two entries. Otherwise agent stays blank.
                    List<string> ags = browser.SelectListByIdGetAllSelectionsReturnList("cphMaster_cphQuote_ddlAgent");
                    if (ags.Count > 1)
                        agent = ags[1];
                }
                // The agent dialog appears only in attended mode and only when no saved default
                // existed. Hands-free mode uses the preselected entry as is.
                if (usingAgent && !handsFree)
                {
                    SetCoordinates();
                    // The dialog is placed at the coordinates from SetCoordinates. Its list is the
                    // agent options read again from the page, and its selection starts on agent.
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Please Select an Agent";
                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("cphMaster_cphQuote_ddlAgent");
                    CB.lblEntry.Text = "Agent";
                    CB.cboComboBox.SelectedItem = agent;
                    CB.TopMost = true;
                    CB.ShowDialog();
                    // The combo box text becomes the agent whether or not the user changed it.
                    agent = CB.cboComboBox.Text;
                    // "Always use" saves the choice as the HOCAgent carrier default. It reuses the
                    // existing default's Id when there is one, so the default is updated rather
                    // than duplicated. Id 0 means a new row.
                    if (CB.chkbxAlwaysUse.Checked)
                    {
                        List<CarrierDefault> defaultsList = new List<CarrierDefault>();
                        defaultsList.Add(new CarrierDefault
                        {
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Carrier_Id = this.Carrier_Id,
                            DefaultName = "HOCAgent",
                            DefaultValue = CB.cboComboBox.Text,
                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HOCAgent")?.Id ?? 0
                        });
                        // The saved list holds one default, for the current agency user and this
                        // carrier.
                        QRFrontDoorClient.SaveCarrierDefaults(defaultsList);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Agent", LogFileName);
                // agent is applied by its visible option text.
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlAgent", agent, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            // In hands-free mode the continue button is clicked to reach rating, and its result is
            // not checked.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Rating", LogFileName);
                browser.ButtonByIdClick("cphMaster_cphQuote_btnContinue", "Highlight");
            }
            else
                infoBox.Update(browser.SafehWnd(), "Name Address page complete. Verify Entries and Click Rating", LogFileName, true);
            // closed is reset so CheckforErrors runs again on this page even if an earlier page
            // set it.
            closed = false;
            // The page counts as done when the agent list disappears. "NoRegEx" makes the check
            // match that exact ID.
            while (browser.SelectListByIdExists("cphMaster_cphQuote_ddlAgent", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!closed)
                    CheckforErrors();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region Coverages Page
        /// <summary>
        /// Handles the coverages and deductibles page. The first visit sets Coverages B and C by
        /// form type, then liability, mold, loss assessment, ordinance, replacement cost, lien
        /// holder, flood, hurricane, AOP and sinkhole. It then moves on or prompts, and waits while
        /// the Coverage E list exists.
        /// </summary>
        private string Coverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            if (!coveragesPageVisited)
            {
                coveragesPageVisited = true;
                // Filling begins once the Coverage E list exists, as long as the browser is still
                // on the carrier's host.
                while (!browser.SelectListByIdExists("cphMaster_cphQuote_ddlCovE") && browser.GETURL().Contains("hcpci.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                // HO3 and DP3 take percentage lists for B and C, plus an amount box when "Other"
                // is chosen. Other forms always use "Other (25% - 50%)" with the dollar amount for
                // C.
                if (formType == "HO3" || formType == "DP3")
                {
                    // The Coverage B list is set only when present, but the "Other" amount check
                    // below runs either way.
                    if (browser.SelectListByIdExists("cphMaster_cphQuote_ddlCovB"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlCovB", coverageBPct, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    // "Other" from GetCoverageBPct (the 1% case) needs the dollar amount typed
                    // into the box the site reveals after that selection.
                    if (coverageBPct.Contains("Other"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B Amount", LogFileName);
                        // The B amount comes straight from ho.CoverageB, reduced to its numeric
                        // form, not from a translated field.
                        if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtCoverageB", CF.GetNumbersOnly(ho.CoverageB), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                    // On these forms the C list is set without an existence check.
                    if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlCovC", coverageCPct, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (coverageCPct.Contains("Other"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B Amount", LogFileName);
                        if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtCoverageC", coverageC, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    if (browser.SelectListByIdExists("cphMaster_cphQuote_ddlCovC"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C %", LogFileName);
                        // On other forms the C list, when present, is set to "Other (25% - 50%)"
                        // so that the amount box below applies.
                        if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlCovC", "Other (25% - 50%)", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                    // coverageC is typed whether or not the C list existed.
                    if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtCoverageC", coverageC, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlCovE", coverageE, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // A blank mold value skips the list. GetFungusMold returns "" for an empty input,
                // because only a single space matches its blank case.
                if (!string.IsNullOrWhiteSpace(fungusMold))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mold Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlMOLDPINC", fungusMold, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Loss assessment is set only when its list is on the page.
                if (browser.SelectListByIdExists("cphMaster_cphQuote_ddlLOSSASSESS"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlLOSSASSESS", lossAssessment, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                // ordinanceLaw is one of the two labels chosen in the translator.
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlIncOrdCover", ordinanceLaw, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                if (browser.RadioButtonByIdClick(personalPropertyReplacementCost, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Lien holder", LogFileName);
                if (browser.RadioButtonByIdClick(lienHolderId, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage", LogFileName);
                if (browser.RadioButtonByIdClick(floodCoverageId, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // The flood zone list is set only when floodZone resolved to A or V.
                if (!string.IsNullOrWhiteSpace(floodZone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlFloodZone", floodZone, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                // hurricaneDeductible is a percentage label ending in "of Coverage A" or "of
                // Coverage C", depending on the HO-6 test, or "$500".
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlWNDDED", hurricaneDeductible, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlDEDUCT", allOtherPerils, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Sinkhole", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlSINKHOLE", sinkhole, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (handsFree)
            {
                // The Wind Mitigation button is followed only when a form is on file and the site
                // offers the button. Otherwise the flow goes straight to Summary.
                if (ho.HaveWindMitForm && browser.ButtonByIdExists("cphMaster_cphQuote_btnWindMit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Wind Mitigation", LogFileName);
                    browser.ButtonByIdClick("cphMaster_cphQuote_btnWindMit", "Highlight");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Summary", LogFileName);
                    browser.ButtonByIdClick("cphMaster_cphQuote_btnPriceMe", "Highlight");
                }
            }
            else
            {
                // Attended users get the same choice as a prompt: Wind Mitigation when a form is
                // on file and the button exists, otherwise Summary.
                if (ho.HaveWindMitForm && browser.ButtonByIdExists("cphMaster_cphQuote_btnWindMit"))
                    infoBox.Update(browser.SafehWnd(), "Click Wind Mitigation to Continue", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Click Summary to Continue", LogFileName, true);
            }
            closed = false;
            // The wait ends when the Coverage E list is gone. CheckforErrors runs each second
            // until it sets closed.
            while (browser.SelectListByIdExists("cphMaster_cphQuote_ddlCovE", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!closed)
                    CheckforErrors();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region Ratings Page
        /// <summary>
        /// Handles the rating page. The first visit fills construction, year, units, protection
        /// class, BCEG, stories, floor, roof, occupancy, use, gated, incidental occupancy, rental,
        /// lapses, unoccupied months, alarms and ownership. It then continues or prompts, and waits
        /// while the construction list exists, correcting the pre-1995 BCEG error and watching for
        /// others.
        /// </summary>
        private string Ratings()
        {
            infoBox.Update(browser.SafehWnd(), "Ratings Page", LogFileName);
            if (!ratingPageVisited)
            {
                ratingPageVisited = true;
                // Filling begins once the construction list exists, as long as the browser is
                // still on the carrier's host.
                while (!browser.SelectListByIdExists("cphMaster_cphQuote_ddlConstCode") && browser.GETURL().Contains("hcpci.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName);
                // construction is a label from GetConstruction, where unmatched inputs pass
                // through unchanged.
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlConstCode", construction, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                // The year built is typed as stored on ho, not as the parsed value used by the
                // translator.
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtYrCons", ho.YearBuilt, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Fire Units", LogFileName);
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtFireUnits", unitsInFirewall, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Family Units", LogFileName);
                // Family units are typed straight from ho.Families.
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtNoUnits", ho.Families, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlProtClass", protectionClass, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // A blank BCEG defaults to "99 - Unknown" in hands-free mode. Attended users are
                // prompted only when the site's list is still on "Select".
                if (string.IsNullOrWhiteSpace(BCEG)) //Prompt User
                {
                    if (handsFree)
                    {
                        BCEG = "99 - Unknown";
                    }
                    else
                    {
                        // The attended prompt appears only when the page's list still reads
                        // "Select", with "99 - Unknown" preselected. If the list already shows
                        // another value, BCEG stays blank.
                        if (browser.SelectListByIdGetSelection("cphMaster_cphQuote_ddlBCEGGrade") == "Select")
                        {
                            infoBox.Update(browser.SafehWnd(), "Enter Building Code Effectiveness Grade", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select Building Code Effectiveness Grading";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("cphMaster_cphQuote_ddlBCEGGrade");
                            CB.cboComboBox.SelectedItem = "99 - Unknown";
                            CB.lblEntry.Text = "BCEG";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            BCEG = CB.cboComboBox.Text;
                        }
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Building Code Effectiveness Grade", LogFileName);
                // The BCEG list is set with a "Change" option, as are the roof shape and roof
                // material lists below.
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlBCEGGrade", BCEG, "Highlight", "Change") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName);
                // stories is the rounded or "Level"-derived count from the translator.
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtNoofStories", stories, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (formType == "HO6")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Floor", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtUnitFloor", floor, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Year Roof Built", LogFileName);
                // The roof year is typed as stored on ho.UpdateRoofYear.
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtRoofYear", ho.UpdateRoofYear, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlRoofShape", roofShape, "Highlight", "Change") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlRoofType", roofMaterial, "Highlight", "Change") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                // usage is "Owner occupied" or "Tenant" for the four known usage types. homeUse is
                // "Primary", "Secondary" or "Seasonal", with rentals counted as "Primary".
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlOccupancy", usage, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Home Use", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlHomeUse", homeUse, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlGated", gatedCommunity, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Incidental Occupancy Dwelling", LogFileName);
                // Incidental occupancy and rented-to-others are always answered "No" (the _1
                // option). The other-structures question appears only on some forms.
                if (browser.RadioButtonByIdClick("cphMaster_cphQuote_rbIncidOccMain_1", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (browser.RadioButtonByIdExists("cphMaster_cphQuote_rbIncidOccOther_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Incidental Occupancy Other Structures", LogFileName);
                    if (browser.RadioButtonByIdClick("cphMaster_cphQuote_rbIncidOccOther_1", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Tenant occupancy (rental usage) asks for the rental term instead of the
                // rented-to-others question.
                if (usage != "Tenant")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Stuctures Rented to Others", LogFileName);
                    if (browser.RadioButtonByIdClick("cphMaster_cphQuote_rbEverRented_1", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental Lenght", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlTimeRented", rentalLenght, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Lapse in Coverage?", LogFileName);
                if (browser.RadioButtonByIdClick(lapses, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // The expiration date box is filled only when lapses is the "_0" radio, which the
                // translator picks when AnyLapses is "Yes".
                if (lapses == "cphMaster_cphQuote_rbPriorIns_0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Expiration Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtCurrEndDate", ho.PropertyCurrentPolicyExpDate, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // Primary homes tick "None" for unoccupied months. In hands-free mode, non-primary
                // homes tick July always, April–June plus August–September unless nine months'
                // occupancy is indicated, and March plus October–November when occupancy is three
                // months or less. Attended users set these themselves.
                if (homeUse == "Primary")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Unoccupied", LogFileName);
                    // The result of ticking "None" is not checked, unlike the month boxes below.
                    browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbNone", "Highlight");
                }
                else if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Months Unoccupied", LogFileName);
                    if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbJul", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    // && binds before ||. The test is: no "9" anywhere, or a short value whose
                    // number is below 9. For example, "6" ticks the extra months, while "9" and
                    // "10 months" do not. A null MonthsOwnerOccupied throws.
                    if (!ho.MonthsOwnerOccupied.Contains("9") || ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) < 9)
                    {
                        if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbApr", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbMay", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbJun", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbAug", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbSep", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    // Contains("3") alone also matches longer values. For example, "3" and "13
                    // months" both tick March, October and November. "12" has no "3", has length
                    // 2, and 12 <= 3 is false, so it ticks none of them.
                    if (ho.MonthsOwnerOccupied.Contains("3") || ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) <= 3)
                    {
                        if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbMar", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbOct", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_cbNov", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Fire Sprinklers", LogFileName);
                // Sprinkler, burglar and fire alarm lists take labels from their helpers, and
                // unlisted inputs pass through as submitted.
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlSprinkler", sprinklers, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlBurgAlarm", burglarAlarm, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlFire", fireAlarm, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // Ownership is asked only on dwelling-fire (DP3) quotes.
                if (formType == "DP3")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ownership", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlOwnership", ownerShip, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Coverage and Deductibles", LogFileName);
                // Hands-free mode clicks Continue to go to coverages and deductibles, and the
                // result is not checked.
                browser.ButtonByIdClick("cphMaster_cphQuote_btnContinue", "Highlight");
            }
            else
            {
                // The attended prompt mentions unoccupied months only for non-primary homes, since
                // attended mode leaves those boxes to the user.
                if (homeUse == "Primary")
                    infoBox.Update(browser.SafehWnd(), "Click Coverage and Deductible to Continue", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Check Months Unoccupied and then Click Coverage and Deductible to Continue", LogFileName, true);
            }
            closed = false;    
            // This wait loop lasts as long as the Ratings page's construction list exists. On each
            // pass it looks for the carrier's pre-1995 BCEG error, resets the grade to "99 -
            // Unknown", and in hands-free mode clicks Continue again. That makes the BCEG error
            // self-correcting, while every other error goes through CheckforErrors.
            while (browser.SelectListByIdExists("cphMaster_cphQuote_ddlConstCode", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                //This is a test to see if there are pqmessages in the HMTL
                AutomateChrome b = browser as AutomateChrome;
                // The BCEG scan runs only when the browser is an AutomateChrome. Other browser
                // types go straight to the waits and CheckforErrors.
                if (b != null)
                {
                    // Error icons are found as img elements inside the messages span, and their
                    // src must contain "Error.png".
                    IWebElement tbl = b.FindElementById("span", "cphMaster_lblMessages");
                    ReadOnlyCollection<IWebElement> imgs = tbl.FindElements(By.XPath(".//img"));
                    if (imgs.Count > 0)
                    {
                        for (int x = 0; x < imgs.Count; x++)
                        {
                            string msg = imgs[x].GetAttribute("src");
                            if (!string.IsNullOrWhiteSpace(msg))
                            {
                                if (msg.Contains("Error.png"))
                                {
                                    // The message text comes from the element after the icon's
                                    // parent, the same layout CheckforErrors depends on.
                                    string ErrorMsg = b.NextSibling(b.Parent(imgs[x], 1), 1).Text;
                                    if (!string.IsNullOrWhiteSpace(ErrorMsg))
                                    {
                                        if (ErrorMsg.Contains("Year construction prior to 1995 must be a BCEG 99"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting Building Code Effectiveness Grade to 99 per carrier", LogFileName);
                                            // The grade is reset to "99 - Unknown" by visible text
                                            // with the "Change" option, the same way it was first
                                            // set.
                                            if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlBCEGGrade", "99 - Unknown", "Highlight", "Change") == "NoPage")
                                                return "Closed Unexpectedly";
                                            addDesc += " BCEG set to 99 for pre-1995 construction as per carrier.";
                                            if (handsFree)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Clicked Coverage and Deductibles", LogFileName);
                                                browser.ButtonByIdClick("cphMaster_cphQuote_btnContinue", "Highlight");
                                            }
                                            else
                                            {
                                                infoBox.Update(browser.SafehWnd(), "BCEG set to 00 per carrier. Click Coverage & Deductibles again to continue", LogFileName, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // After the BCEG scan the loop waits one second, runs CheckforErrors while closed
                // is false, then waits another second. Each pass therefore takes at least two
                // seconds.
                CF.WaitUsingTicks(1);
                if (!closed)
                {
                    CheckforErrors();
                    // This is checked after CheckforErrors and is also gated by closed, so it only
                    // fires when no other error has already ended the quote.
                    if (browser.SpanByTextExists("Unit Floor cannot be greater than Number of Stories"))
                    {
                        // closed is set so that neither CheckforErrors nor this check runs again
                        // on later passes.
                        closed = true;
                        if (handsFree)
                        {
                            CreateZeroQuote("Unit Floor cannot be greater than Number of Stories");
                            result = "Error";
                            valid = false;
                            browser.LinkByIdClick("lgnStatusMasterPage");
                            browser.Close();
                            return result;
                        }
                        else
                        {
                            CreateZeroQuote("Unit Floor cannot be greater than Number of Stories");
                            infoBox.Update(browser.SafehWnd(), "Update Information or Close HomeOwners Choice site to continue with next quote", LogFileName, true);
                        }
                    }
                }
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        /// <summary>
        /// Scans the messages span for error icons. For any error other than the two excluded ones,
        /// it records a zero quote and sets closed. In hands-free mode it also logs out, closes the
        /// browser and returns at the first such error. Every exception, including a missing span,
        /// is swallowed, so a failed scan reports nothing.
        /// </summary>
        private void CheckforErrors()
        {
            //Search HTML for msg
            try
            {
                AutomateChrome b = browser as AutomateChrome;
                if (b != null)
                {
                    // The span is looked up by tag and ID on each call, so a page without it
                    // throws into the catch and nothing is reported.
                    IWebElement tbl = b.FindElementById("span", "cphMaster_lblMessages");
                    ReadOnlyCollection<IWebElement> imgs = tbl.FindElements(By.XPath(".//img"));
                    if (imgs.Count > 0)
                    {
                        for (int x = 0; x < imgs.Count; x++)
                        {
                            string msg = imgs[x].GetAttribute("src");
                            if (!string.IsNullOrWhiteSpace(msg))
                            {
                                if (msg.Contains("Error.png"))
                                {
                                    // The message text is taken from the element after the icon's
                                    // parent, so this depends on the icon and its text sitting in
                                    // sibling cells. Any exception from a changed layout is
                                    // swallowed by the outer catch.
                                    string ErrorMsg = b.NextSibling(b.Parent(imgs[x], 1), 1).Text;
                                    if (!string.IsNullOrWhiteSpace(ErrorMsg))
                                    {
                                        // The pre-1995 BCEG message is excluded here because the
                                        // Ratings loop corrects it. The flood-zone message is
                                        // excluded because the translator already records the
                                        // missing flood coverage in the quote messages. Any other
                                        // error-icon message ends the quote.
                                        if (!ErrorMsg.Contains("Year construction prior to 1995 must be a BCEG 99")
                                            && !ErrorMsg.Contains("Flood Coverage Endorsement is only available in Flood Zones A and V"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), ErrorMsg, LogFileName);
                                            // Setting closed stops the calling wait loops from
                                            // running this check again. Without it, every later
                                            // second would create another zero quote for the same
                                            // message.
                                            closed = true;
                                            if (handsFree)
                                            {
                                                // result is set to "Ineligible" and valid to false
                                                // before the logout and close.
                                                CreateZeroQuote(ErrorMsg);
                                                result = "Ineligible";
                                                valid = false;
                                                browser.LinkByIdClick("lgnStatusMasterPage");
                                                browser.Close();
                                                return;
                                            }
                                            else
                                            {
                                                // In attended mode the scan continues after this
                                                // branch. Further error icons in the same pass can
                                                // each create their own zero quote.
                                                CreateZeroQuote(ErrorMsg);
                                                infoBox.Update(browser.SafehWnd(), "Update Information or Close HomeOwners Choice site to continue with next quote", LogFileName, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        #region Wind Mit Entries
        /// <summary>
        /// Picks the wind mitigation form on the selection page and waits until the selector is
        /// gone. It has no visited flag, so it repeats each time ScanForPage returns it.
        /// </summary>
        private string WindMitSelect()
        {
            infoBox.Update(browser.SafehWnd(), "Wind Mitigation Form Selection Page", LogFileName);
            infoBox.Update(browser.SafehWnd(), "Selected Current Wind Mitigation Form", LogFileName);
            // windMitControlId is the "_1" form radio chosen by the translator.
            if (browser.RadioButtonByIdClick(windMitControlId, "Highlight") == "NoPage")
                return "Closed Unexpectedly";
            else
            {
                CF.WaitUsingTicks(1);
                // Choosing the form number raises an untitled dialog that must be dismissed before
                // the page advances.
                browser.CloseDialogNoTitle();
                // The selector span disappearing marks the move to the wind mitigation page
                // itself.
                while (browser.SpanByIdExists("cphMaster_cphQuote_rblWMFormNumber") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                return "";
            }
        }
        /// <summary>
        /// Fills the wind mitigation page once: inspection date, building code, roof covering and
        /// type, deck and wall attachment, geometry, water resistance, openings, terrain, wind
        /// speed and HVHZ. Each control is matched with "NoRegEx". The method then continues or
        /// prompts, and waits while the building code radio exists.
        /// </summary>
        private string WindMit()
        {
            infoBox.Update(browser.SafehWnd(), "Wind Mitigation Page", LogFileName);
            if (!windMitVisited)
            {
                windMitVisited = true;
                // A one-second pause precedes filling. Unlike the other handlers, there is no wait
                // for a specific field here.
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Inspection Date", LogFileName);
                if (browser.TextBoxByIdSetValue("cphMaster_cphQuote_txtInspectionDate", windMitigationInspectionDate, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Building Code", LogFileName);
                if (browser.RadioButtonByIdClick(buildingCode, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                if (browser.RadioButtonByIdClick(roofCovering, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                // The roof covering type list appears only for some coverings, so it is filled
                // only when present.
                if (browser.SelectListByIdExists("cphMaster_cphQuote_ddlRoffCovType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering Type", LogFileName);
                    // roofMaterialWM uses the wind mitigation covering labels, which differ from
                    // the Ratings roof material labels for the same input.
                    if (browser.SelectListByIdSetBySelection("cphMaster_cphQuote_ddlRoffCovType", roofMaterialWM, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                if (browser.RadioButtonByIdClick(roofDeckAttachment, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Attachment", LogFileName);
                if (browser.RadioButtonByIdClick(roofWallAttachment, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                if (checkRoofWallBoxes)
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Roof Wall Attachment Minimal Conditions", LogFileName);
                    // The two minimal-condition boxes are ticked only when checkRoofWallBoxes was
                    // set for connection types B through E.
                    if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_chkMC1", "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.CheckBoxByIdCheck("cphMaster_cphQuote_chkMC2", "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName);
                if (browser.RadioButtonByIdClick(roofShapeRB, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                if (browser.RadioButtonByIdClick(secondaryWaterResistance, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                if (browser.RadioButtonByIdClick(openingProtection, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
                if (browser.RadioButtonByIdClick(terrain, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                // A wind speed ID the page does not offer is skipped instead of failing the page.
                // The design radio is assumed to exist whenever its speed radio does.
                if (!string.IsNullOrWhiteSpace(windSpeed) && browser.RadioButtonByIdExists(windSpeed))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Speed / Design", LogFileName);
                    if (browser.RadioButtonByIdClick(windSpeed, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.RadioButtonByIdClick(windDesign, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // HVHZ is null unless the wind mitigation block ran. When it ran, HVHZ holds the
                // Yes or No radio chosen by county.
                if (!string.IsNullOrWhiteSpace(HVHZ))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting HVHZ", LogFileName);
                    if (browser.RadioButtonByIdClick(HVHZ, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Summary", LogFileName);
                // "NoWait" lets the following dialog be closed. Waiting for the page would block
                // behind that dialog.
                browser.ButtonByIdClick("cphMaster_cphQuote_btnContinue", "Highlight", "NoWait");
                browser.CloseDialogNoTitle();
            }
            else
            {
                // Attended users click Summary themselves, and the wait below then watches for the
                // page to change.
                infoBox.Update(browser.SafehWnd(), "Wind Mitigation Page complete.  Verify Entries and Click Summary", LogFileName, true);
            }
            // The building-code radio disappearing marks that the WindMit page is done.
            while (browser.RadioButtonByIdExists(buildingCode, "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion

        #region Summary Page
        /// <summary>
        /// Reads the quote from the summary page. It finds the quote number, premium, coverage and
        /// developed-minimum tables by their first rows, and saves the quote when the total is new.
        /// It then waits on the page and breaks out when a different non-zero total appears. Any
        /// exception ends it quietly with "".
        /// </summary>
        private string Summary()
        {
            infoBox.Update(browser.SafehWnd(), "Sumary Page - Getting Premium", LogFileName);
            // quote first holds the raw total text from the premium table. Inside the wait loop it
            // is reduced to digits and decimal point.
            string quote = "";
            try
            {
                var b = browser as AutomateChrome;
                if (b != null)
                {
                    IWebElement pidTable = null;
                    IWebElement prmTable = null;
                    IWebElement devTable = null;
                    // The string forms keep the raw text for the underwriting message, while the
                    // doubles are used for the comparison.
                    string basePremium = "";
                    string DevPremiumMinimum = "";
                    double premium = 0;
                    double devPremiumMinimum = 0;
                    try
                    {
                        // Tables are recognised by the text of their first row, and only visible
                        // tables count. covTbl is stored on the instance so GetCurrentCoverages
                        // can read it.
                        var t = b.FindElementsByXPath("//table");
                        foreach (var table in t)
                        {
                            var tr = table.FindElements(By.XPath(".//tr"));
                            // Hidden tables and tables without rows are skipped. A table is
                            // assigned by the first label that matches in this order, so a first
                            // row containing both "Quote No:" and "Premium:" is treated as the
                            // quote number table.
                            if (table.Displayed && tr.Count > 0)
                            {
                                if (!string.IsNullOrWhiteSpace(tr[0].Text))
                                {
                                    string tabletext = tr[0].Text;
                                    if (tabletext.Contains("Quote No:"))
                                    {
                                        Logging.writeLog($"Found PID Table", LogFileName);
                                        pidTable = table;
                                    }
                                    else if (tabletext.Contains("Premium:"))
                                    {
                                        Logging.writeLog($"Premium Table", LogFileName);
                                        prmTable = table;
                                    }
                                    else if (tabletext.Contains("Dwelling (A):"))
                                    {
                                        Logging.writeLog($"Found Coverage Table", LogFileName);
                                        covTbl = table;
                                    }
                                    else if (tabletext.Contains("Developed premium minimum"))
                                    {
                                        Logging.writeLog("Found Developed Premium Table", LogFileName);
                                        devTable = table;
                                    }
                                }
                            }
                        }
                    }
                    catch { }

                    // The premium table is searched row by row for "premium:" and "total policy
                    // charges:", compared exactly after lower-casing the label cell.
                    if (prmTable != null)
                    {
                        var tr = prmTable.FindElements(By.XPath(".//tr"));
                        Logging.writeLog($"Looking for Premium", LogFileName);
                        foreach (var x in tr)
                        {
                            try
                            {
                                var cells = b.TableRowGetCells(x);
                                if (cells.Count > 0 && cells[0].Text != null)
                                {
                                    if (cells[0].Text.ToLower() == "premium:")
                                    {
                                        Logging.writeLog("Found Premium Text", LogFileName);
                                        basePremium = cells[1].Text;
                                        Logging.writeLog("Found Base Premium", LogFileName);
                                    }
                                    else
                                    if (cells[0].Text.ToLower() == "total policy charges:")
                                    {
                                        Logging.writeLog("Found Total Policy Charges Text", LogFileName);
                                        // quote keeps the cell's full text, not only its digits,
                                        // for the comparison below.
                                        quote = cells[1].Text;
                                        Logging.writeLog("Found The Quote", LogFileName);
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    // The quote is saved only when the total read from the premium table is
                    // neither "0" nor equal to wo. The wait loop below compares against the same
                    // field, and wo is cleared once this page is done.
                    if (quote != "0" && quote != wo)
                    {
                        try
                        {
                            // The developed-minimum table is optional. When it is absent,
                            // devPremiumMinimum stays 0.
                            if (devTable != null)
                            {
                                Logging.writeLog("Looking for Developed Premium Minimum", LogFileName);
                                var trs = devTable.FindElements(By.XPath(".//tr"));
                                foreach (var tr in trs)
                                {
                                    var cells = b.TableRowGetCells(tr);
                                    try
                                    {
                                        // Each row is checked for the minimum message in its
                                        // second cell and for the RCE note in its first cell. They
                                        // sit in separate try blocks, so a short row only skips
                                        // its own check.
                                        if (cells.Count > 1 && !string.IsNullOrWhiteSpace(cells[1].Text))
                                        {
                                            if (cells[1].Text.Contains("Developed premium minimum is"))
                                            {
                                                Logging.writeLog("Found Developed Premium Minimum Text", LogFileName);
                                                // Only the digits of the message are kept. For
                                                // example, "Developed premium minimum is $1,600"
                                                // gives "1600".
                                                DevPremiumMinimum = CF.GetNumbersOnly(cells[1].Text);
                                                Logging.writeLog("Found Developed Premium Minimum", LogFileName);
                                                // The break stops the row scan at the minimum
                                                // message, so neither that row nor any later row is
                                                // checked for the RCE note.
                                                break;
                                            }
                                        }
                                    }
                                    catch { /*We are not worried about blank cells*/ }
                                    try
                                    {
                                        if (cells.Count > 0 && !string.IsNullOrWhiteSpace(cells[0].Text))
                                        {
                                            // The RCE note is appended to addDesc once for each
                                            // matching row found before the break.
                                            if (cells[0].Text.Contains("Submission of a RCE and Underwriting review required"))
                                            {
                                                Logging.writeLog("Found RCE and Underwriting Reviewed Required Text", LogFileName);
                                                addDesc += " Submission of a RCE and underwriting review required before binding.";
                                            }
                                        }
                                    }
                                    catch { /*We are not worried about blank cells*/ }
                                }
                            }
                                if (!string.IsNullOrWhiteSpace(DevPremiumMinimum))
                                {
                                    // A conversion error jumps to the catch below, leaving any
                                    // value not yet converted at 0.
                                    devPremiumMinimum = Convert.ToDouble(DevPremiumMinimum);
                                    devPremiumMinimum *= 1;
                                }
                                if (!string.IsNullOrWhiteSpace(basePremium))
                                    premium = Convert.ToDouble(CF.GetNumbersOnly(basePremium));
                        }
                        catch { }
                        infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                        // covTbl is set only by the table scan above. GetCurrentCoverages must run
                        // after that scan, or it reads nothing from the page and falls back to the
                        // HO values only.
                        GetCurrentCoverages();
                        // The developed minimum stays 0 when its row is missing, and the premium
                        // stays 0 when the "Premium:" row is missing. Any positive premium
                        // therefore passes this check. Example: a base of "$1,450" against a
                        // minimum of 1600 gives 1450 < 1600, so the underwriting note is added.
                        if (premium < devPremiumMinimum)
                            addDesc = $"{addDesc} Requires Underwriting Approval. Calculated premium before fees of ${basePremium} is less than the Developed Minimum premium of ${DevPremiumMinimum}.";
                        // pdName stays "" when no quote number row is found, and that empty value
                        // is stored as the policy id.
                        string pdName = "";
                        if (pidTable != null)
                        {
                            Logging.writeLog($"Looking for PID", LogFileName);
                            var tr = pidTable.FindElements(By.XPath(".//tr"));
                            foreach (var x in tr)
                            {
                                try
                                {
                                    var cells = b.TableRowGetCells(x);
                                    if (cells.Count > 0 && cells[0].Text != null)
                                    {
                                        if (cells[0].Text.Contains("Quote No:"))
                                        {
                                            Logging.writeLog("Found Quote No:", LogFileName);
                                            // The quote number is the cell after "Quote No:", and
                                            // the loop stops at the first match.
                                            pdName = cells[1].Text;
                                            Logging.writeLog("Found PID", LogFileName);
                                            break;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        PQ.PolicyId = pdName;
                        PQ.PremiumText = wo;
                        if (handsFree)
                        {
                            // The hands-free run saves the quote, then logs out and waits until
                            // the site URL is gone before returning.
                            CreateQuote();
                            browser.LinkByIdClick("lgnStatusMasterPage");
                            browser.Close();
                            // This wait has no NextSite or CancelQuoting check. It ends only when
                            // the URL no longer contains the carrier's host.
                            while (browser.GETURL().ToLower().Contains("hcpci.com"))
                                CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                            // In attended mode the quote is created after the description prompt,
                            // and the browser is left open for the user.
                            CreateQuote();
                            infoBox.Update(browser.SafehWnd(), "Close HomeOwners Choice site to continue with next quote", LogFileName, true);
                        }
                    }
                    // This loop keeps the Summary page alive while the summary link is present. It
                    // re-reads "Total policy charges:" each second and breaks once the
                    // digits-and-decimal total differs from wo and from "0", so a recalculated
                    // premium ends the wait.
                    while (browser.LinkByIdExists("cphMaster_cphQuote_hlSummary") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                        // quote is cleared on each pass, so a total that has vanished reads as ""
                        // rather than the previous value.
                        quote = "";
                        if (prmTable != null)
                        {
                            Logging.writeLog($"Looking for Premium", LogFileName);
                            var tr = prmTable.FindElements(By.XPath(".//tr"));
                            foreach (var x in tr)
                            {
                                var cells = b.TableRowGetCells(x);
                                try
                                {
                                    if (cells.Count > 0 && cells[0].Text != null)
                                    {
                                        if (cells[0].Text.ToLower() == "total policy charges:")
                                        {
                                            Logging.writeLog("Found Total Policy Charges Text", LogFileName);
                                            quote = cells[1].Text;
                                            Logging.writeLog($"Found The Quote", LogFileName);
                                        }
                                    }
                                }
                                catch { /*We are not worried about blank cells*/ }
                            }
                        }
                        // Only digits and the decimal point are kept before comparing with wo and
                        // "0".
                        quote = CF.GetNumbersAndDecimalOnly(quote);
                        if (quote != wo && quote != "0")
                        {
                            break;
                        }
                    }
                    // wo is cleared once the summary wait ends, so a later page cannot compare
                    // against this quote's value.
                    wo = null;
                }
            }
            catch { }
            return "";
        }
        #endregion

        #region Local Methods
        /// <summary>
        /// This maps the requested loss assessment to the site's option text. HO-6 starts at 2,000
        /// and other forms at 1,000 (Included). Amounts of 3,000 or more cap at "3,000", and
        /// unknown values fall back to the base option.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            if (ho.FormType.Contains("HO-6"))
            {
                // Example: "$2,000" gives "2,000" on both forms. "$10,000" gives "3,000" on HO-6
                // but the default "1,000 (Included)" otherwise, since the second table does not
                // list it.
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$1,000":
                    case "$2,000":
                        return "2,000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        return "3,000";
                    default:
                        return "2,000";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$1,000":
                        return "1,000 (Included)";
                    case "$2,000":
                        return "2,000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        return "3,000";
                    default:
                        return "1,000 (Included)";
                }
            }
        }

        /// <summary>
        /// Maps the client's entity type to the DP3 ownership list. Individuals and unknown types
        /// give "Individual". Corporations, "INC" and "LLC" give "Corporation". Entities, estates
        /// and trusts give "Association".
        /// </summary>
        private string GetOwnership(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "Individual";
                case "Corporation":
                    return "Corporation";
                case "Entity":
                case "Estate":
                    return "Association";
                case "INC":
                case "LLC":
                    return "Corporation";
                case "Trust":
                    return "Association";
                default:
                    return "Individual";
            }
        }

        /// <summary>
        /// Maps the underwriting rental term to the site's rental frequency list. Daily rentals are
        /// grouped with weekly ones, and any unknown term becomes "Annually".
        /// </summary>
        private string GetRentalLenght(string Submitted)
        {
            switch (Submitted)
            {
                case "Annual":
                    return "Annually";
                case "Semi-Annual":
                    return "Semi-Annually";
                case "Quarterly":
                    return "Quarterly";
                case "Monthly":
                    return "Monthly";
                case "Weekly":
                case "Daily":
                    return "Weekly";
                default:
                    return "Annually";
            }
        }



        /// <summary>
        /// This raises Coverage A to a floor: 250000 in Miami-Dade and 150000 elsewhere. Zero or
        /// non-numeric input is returned unchanged. For example, 120000 in Broward becomes
        /// "150000".
        /// </summary>
        private string GetIncreasedCoverageA(string coverageA)
        {
            try
            {
                // A blank or non-numeric value makes the conversion throw, and the catch then
                // returns the input unchanged.
                double d = Convert.ToDouble(CF.GetNumbersOnly(coverageA));
                if (d > 0)
                {
                    // The county is upper-cased before comparing, so any capitalisation of
                    // Miami-Dade gets the higher floor.
                    if (ho.County.ToUpper() == "MIAMI-DADE")
                    {
                        if (d < 250000) return "250000";
                    }
                    else
                    {
                        if (d < 150000) return "150000";
                    }
                }
            }
            catch { }
            // Values already at or above the floor, and every failed conversion, come back exactly
            // as passed in.
            return coverageA;
        }

        /// <summary>
        /// Blank (a single space) or $0 maps to the included 10,000. Other unlisted values pass
        /// through as given, which can leave a label the list lacks.
        /// </summary>
        private static string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case " ":
                case "$0":
                case "$10,000":
                    return "10,000 (Included)";
                case "$25,000":
                    return "25,000";
                case "$50,000":
                    return "50,000";
                default:
                    // An empty string does not match the single-space case, so "" passes through
                    // as "". The Coverages page then skips the mold list.
                    return Submitted;
            }
        }

        /// <summary>
        /// Percentages the site lists map to their exact option, 30–45% maps to "Other" with the
        /// dollar amount, and 50% or more caps at 50%.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0% of Coverage A";
                // 20% is raised to the 25% option, the lowest listed percentage above zero.
                case "20%":
                case "25%":
                    return "25% of Coverage A";
                case "35%":
                    return "35% of Coverage A";
                case "30%":
                case "40%":
                case "45%":
                    return "Other (25% - 50%)";
                case "50%":
                case "55%":
                case "60%":
                case "65%":
                case "70%":
                case "75%":
                    return "50% of Coverage A";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// 1% has no fixed option, so it uses "Other", and the Coverages page types the dollar
        /// amount. 10–20% all map to 10%.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0% of Coverage A";
                case "1%":
                    return "Other";
                case "2%":
                    return "2% of Coverage A";
                case "5%":
                    return "5% of Coverage A";
                case "10%":
                case "15%":
                case "20%":
                    return "10% of Coverage A";
                default:
                    // Unlisted percentages, such as 25% or a Custom result outside these cases,
                    // pass through as raw text and become the list label.
                    return Submitted;
            }
        }

        /// <summary>
        /// Protection classes "1" to "10" become two-digit labels. Any other value, including blank
        /// or "11", becomes "01".
        /// </summary>
        private string GetProtectionClass(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "01";
                case "2":
                    return "02";
                case "3":
                    return "03";
                case "4":
                    return "04";
                case "5":
                    return "05";
                case "6":
                    return "06";
                case "7":
                    return "07";
                case "8":
                    return "08";
                case "9":
                    return "09";
                case "10":
                    return "10";
                default:
                    return "01";
            }
        }

        /// <summary>
        /// Without a design speed, homes built before 2002 get 100 and the rest get 120.
        /// Non-numeric years get 100.
        /// </summary>
        private string GetWindSpeedCalc(string YearBuilt)
        {
            if (!string.IsNullOrWhiteSpace(YearBuilt) && CF.IsNumeric(YearBuilt))
            {
                // The year is parsed only after the numeric check. For example, "1998" gives the
                // 100 radio and "2005" gives the 120 radio.
                short Year = Convert.ToInt16(YearBuilt);
                if (Year < 2002)
                    return "cphMaster_cphQuote_rbnWS100";
                else
                    return "cphMaster_cphQuote_rbnWS120";
            }
            return "cphMaster_cphQuote_rbnWS100";
        }

        /// <summary>
        /// Only design speeds "100", "110" and "120" have radios here. Any other value, such as
        /// "130", falls back to 100.
        /// </summary>
        private string GetWindSpeed(string WindSpeed)
        {
            switch (WindSpeed)
            {
                case "100":
                    return "cphMaster_cphQuote_rbnWS100";
                case "110":
                    return "cphMaster_cphQuote_rbnWS110";
                case "120":
                    return "cphMaster_cphQuote_rbnWS120";
                default:
                    return "cphMaster_cphQuote_rbnWS100";
            }
        }

        /// <summary>
        /// An HVHZ terrain value maps to exposure C, and anything unrecognised maps to B.
        /// </summary>
        private string GetTerrain(string Submitted)
        {
            switch (Submitted)
            {
                case "Exposure B":
                    return "cphMaster_cphQuote_rbnTerrainB";
                case "HVHZ":
                case "Exposure C":
                    return "cphMaster_cphQuote_rbnTerrainC";
            }
            return "cphMaster_cphQuote_rbnTerrainB";
        }

        /// <summary>
        /// Opening protection maps to one of three radios. Blank, "Unknown or None" and anything
        /// unlisted share the X option.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown or None":
                    return "cphMaster_cphQuote_rbnOP_X";
                case "Basic":
                    return "cphMaster_cphQuote_rbnOP_C1";
                case "Hurricane Protection":
                    return "cphMaster_cphQuote_rbnOP_A1";
                default:
                    return "cphMaster_cphQuote_rbnOP_X";
            }
        }

        private string GetSecondaryWaterResistance(string Submitted)
        {
            // Secondary water resistance: "Yes" gives A, "No" gives B, and every other value,
            // blank included, gives C.
            switch (Submitted)
            {
                case "Yes":
                    return "cphMaster_cphQuote_rbnSWR_A";
                case "No":
                    return "cphMaster_cphQuote_rbnSWR_B";
                //By Request Nuetral Rating
                case "":
                default:
                    return "cphMaster_cphQuote_rbnSWR_C";
            }
        }

        /// <summary>
        /// Returns a wall construction checkbox ID and a percentage box ID joined by a comma.
        /// Masonry-type walls give type C, while frame, siding, veneer, EIFS and log walls give
        /// type A. An unlisted value returns ",", which splits into two empty IDs.
        /// </summary>
        private string GetWindMitConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "cphMaster_cphQuote_chkWallConstType_2,cphMaster_cphQuote_txtTypeCPerc";
                case "Concrete Block - Stucco":
                    return "cphMaster_cphQuote_chkWallConstType_2,cphMaster_cphQuote_txtTypeCPerc";
                case "Solid Brick":
                    return "cphMaster_cphQuote_chkWallConstType_2,cphMaster_cphQuote_txtTypeCPerc";
                case "Solid Stone":
                    return "cphMaster_cphQuote_chkWallConstType_2,cphMaster_cphQuote_txtTypeCPerc";
                case "Frame":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "Frame - Stucco":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "Aluminum Siding":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "Vinyl Siding":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "Wood Siding":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "Masonry Veneer":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "Brick Veneer":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "Stone Veneer":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "EIFS":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "Logs":
                    return "cphMaster_cphQuote_chkWallConstType_0,cphMaster_cphQuote_txtTypeAPerc";
                case "Masonry":
                    return "cphMaster_cphQuote_chkWallConstType_2,cphMaster_cphQuote_txtTypeCPerc";
                case "Superior":
                    return "cphMaster_cphQuote_chkWallConstType_2,cphMaster_cphQuote_txtTypeCPerc";
                default:
                    return ",";
            }
        }
        /// <summary>
        /// Maps gable end bracing to three radios. FBC 2001 and reinforced concrete give 0, Non-FBC
        /// and FBC 1994 give 1, and blank, unknown and anything else give 2.
        /// </summary>
        private string GetGableEndBracing(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown":
                    return "cphMaster_cphQuote_rbnGableEndBracing_2";
                case "Non-FBC":
                    return "cphMaster_cphQuote_rbnGableEndBracing_1";
                case "Meets FBC 2001":
                    return "cphMaster_cphQuote_rbnGableEndBracing_0";
                case "Meets FBC 1994":
                    return "cphMaster_cphQuote_rbnGableEndBracing_1";
                case "Reinf Concrete Roof Deck":
                    return "cphMaster_cphQuote_rbnGableEndBracing_0";
                default:
                    return "cphMaster_cphQuote_rbnGableEndBracing_2";
            }
        }

        /// <summary>
        /// Roof geometry radios: hip is A, flat is B and gable is C. Any other shape, including
        /// "N/A", returns the submitted text as the ID.
        /// </summary>
        private string GetRoofShapeRB(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    return "cphMaster_cphQuote_rbnRG_C";
                case "Hip":
                    return "cphMaster_cphQuote_rbnRG_A";
                case "Flat":
                    return "cphMaster_cphQuote_rbnRG_B";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Ratings roof shape labels: gable, hip and flat map to themselves, "N/A" becomes
        /// "Unknown", and other text passes through.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    return "Gable";
                case "Hip":
                    return "Hip";
                case "Flat":
                    return "Flat";
                case "N/A":
                    return "Unknown";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Toe nails through structural connections map to RWA options A through E. Unknown, "N/A"
        /// and every other value use G, so the result is never blank.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Toe Nails":
                    return "cphMaster_cphQuote_rbnRWA_A";
                case "Clips":
                    return "cphMaster_cphQuote_rbnRWA_B";
                case "Single Wraps":
                    return "cphMaster_cphQuote_rbnRWA_C";
                case "Double Wraps":
                    return "cphMaster_cphQuote_rbnRWA_D";
                case "Structural":
                    return "cphMaster_cphQuote_rbnRWA_E";
                case "Unknown":
                case "N/A":
                default:
                    return "cphMaster_cphQuote_rbnRWA_G";
            }
        }

        /// <summary>
        /// Roof deck levels A to C and reinforced concrete (either spelling) map to RDA options A
        /// to D. Blank, unknown and unlisted values use F.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown":
                    return "cphMaster_cphQuote_rbnRDA_F";
                case "Level A":
                    return "cphMaster_cphQuote_rbnRDA_A";
                case "Level B":
                    return "cphMaster_cphQuote_rbnRDA_B";
                case "Level C":
                    return "cphMaster_cphQuote_rbnRDA_C";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "cphMaster_cphQuote_rbnRDA_D";
                default:
                    return "cphMaster_cphQuote_rbnRDA_F";
            }
        }

        /// <summary>
        /// Unlisted coverings count as meeting the newer code only for homes built after 2002. Note
        /// this is strictly after, while the wind mitigation block uses 2002 and later.
        /// </summary>
        private string GetRoofCovering(string Submitted, int YearBuilt)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown":
                    return "cphMaster_cphQuote_rbnRC_C";
                case "Non-FBC":
                    return "cphMaster_cphQuote_rbnRC_C";
                case "Meets FBC 2001":
                    return "cphMaster_cphQuote_rbnRC_A";
                case "Meets FBC 1994":
                    return "cphMaster_cphQuote_rbnRC_B";
                case "Reinf Concrete Roof Deck":
                    return "cphMaster_cphQuote_rbnRC_A";
                default:
                    // Example: an unlisted covering on a 2003 home gives A. On a 2002 home the
                    // break falls through to the C return below.
                    if (YearBuilt > 2002)
                        return "cphMaster_cphQuote_rbnRC_A";
                    break;
            }
            return "cphMaster_cphQuote_rbnRC_C";
        }

        /// <summary>
        /// Ratings roof material labels: shingles become asphalt or wood shingle, most tiles become
        /// clay tile, and flat tile becomes "Tile Other". Metal, concrete, tar, rolled and rubber
        /// roofs become "Other". Unlisted values pass through.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Shingle Asphalt";
                case "Superior Construction w/Poured Concrete":
                    return "Other";
                case "Wood Shingle":
                    return "Shingle Wood";
                case "Composite Shingle":
                    return "Shingle Asphalt";
                case "Architectural Shingles":
                    return "Shingle Asphalt";
                case "Clay Tile":
                    return "Tile Clay";
                case "Barrel Tile":
                    return "Tile Clay";
                case "Flat Tile":
                    return "Tile Other";
                case "Tile":
                    return "Tile Clay";
                case "Tile-Concrete":
                    return "Tile Clay";
                case "Metal":
                    return "Other";
                case "Tar and Gravel":
                    return "Other";
                case "Poured Concrete":
                    return "Other";
                case "Rolled Roofing":
                    return "Other";
                case "Rubber":
                    return "Other";
                case "Other":
                    return "Other";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Wind mitigation covering labels for the same inputs as GetRoofMaterial. Here wood
        /// shingle is "Other", metal keeps its own "Metal" label, and every tile type shares
        /// "Concrete/Clay Tile".
        /// </summary>
        private string GetRoofMaterialWM(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Asphalt/Fiberglass shingle";
                case "Superior Construction w/Poured Concrete":
                    return "Other";
                case "Wood Shingle":
                    return "Other";
                case "Composite Shingle":
                    return "Asphalt/Fiberglass shingle";
                case "Architectural Shingles":
                    return "Asphalt/Fiberglass shingle";
                case "Clay Tile":
                case "Barrel Tile":
                    return "Concrete/Clay Tile";
                case "Flat Tile":
                    return "Concrete/Clay Tile";
                case "Tile":
                    return "Concrete/Clay Tile";
                case "Tile-Concrete":
                    return "Concrete/Clay Tile";
                case "Metal":
                    return "Metal";
                case "Tar and Gravel":
                    return "Other";
                case "Poured Concrete":
                    return "Other";
                case "Rolled Roofing":
                    return "Other";
                case "Rubber":
                    return "Other";
                case "Other":
                    return "Other";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Building code radios: A and C map directly, and B depends on county. Any other value
        /// picks A for homes built after 2002 and C otherwise, the same strictly-after test
        /// GetRoofCovering uses.
        /// </summary>
        private string GetBuildingCode(string Submitted, int YearBuilt)
        {
            switch (Submitted)
            {
                case "A":
                    return "cphMaster_cphQuote_rbnBC_A";
                case "B":
                    // B maps to B only in those two counties, and to A elsewhere. The comparison
                    // is case-sensitive on "Miami-dade".
                    if (ho.County == "Miami-dade" || ho.County == "Broward")
                        return "cphMaster_cphQuote_rbnBC_B";
                    return "cphMaster_cphQuote_rbnBC_A";
                case "C":
                    return "cphMaster_cphQuote_rbnBC_C";
                default:
                    if (YearBuilt > 2002)
                        return "cphMaster_cphQuote_rbnBC_A";
                    else
                        return "cphMaster_cphQuote_rbnBC_C";
            }
        }

        /// <summary>
        /// Fire alarm list: only a central-station alarm is "Yes". Blank, none, smoke and local
        /// alarms are "No", and unlisted text passes through.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "No";
                case "Smoke Alarm":
                    return "No";
                case "Rep to Central Station":
                    return "Yes";
                case "Local Fire Alarm":
                    return "No";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Burglar alarm list: local and central-station alarms are "Yes", and "None" is "No".
        /// There is no blank case, so an empty value passes through as "".
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No";
                case "Local Burglar Alarm":
                    return "Yes";
                case "Rep to Central Station":
                    return "Yes";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Sprinklers: blank or none gives "C (None)", partial gives "A (Half)" and full gives "B
        /// (Full)". Other text passes through.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "C (None)";
                case "Partial":
                    return "A (Half)";
                case "Full":
                    return "B (Full)";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Gated community: blank, "No" and single entry are "No". Either 24-hour option is
        /// "Security Guard", and a passkey gate is "Locked Security Gate".
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No":
                    return "No";
                case "Single Entry":
                    return "No";
                case "24 hr Security":
                    return "Security Guard";
                case "24 hr Manned Gate":
                    return "Security Guard";
                case "Passkey Gate":
                    return "Locked Security Gate";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Home use list: rentals count as "Primary", which also makes the Ratings page tick "None"
        /// for unoccupied months.
        /// </summary>
        private string GetHomeUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                    return "Secondary";
                case "Seasonal":
                    return "Seasonal";
                case "Rental":
                    return "Primary";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Occupancy list: the three owner uses share "Owner occupied", and "Rental" becomes
        /// "Tenant". "Tenant" switches the Ratings page from the rented-to-others radio to the
        /// rental term list.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Owner occupied";
                case "Secondary":
                    return "Owner occupied";
                case "Seasonal":
                    return "Owner occupied";
                case "Rental":
                    return "Tenant";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Groups wall types into the site's construction classes. Solid masonry is "Masonry",
        /// frame and sidings are "Frame", veneers are "Masonry Veneer", and logs and asbestos are
        /// "Frame". Unlisted values pass through.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";
                case "Frame":
                    return "Frame";
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                    return "Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";
                case "Logs":
                case "Asbestos":
                    return "Frame";
                case "Masonry":
                    return "Masonry";
                case "Superior":
                    return "Superior";
                case "Masonry 67% - Frame 33%":
                case "Masonry 50% - Frame 50%":
                    // Mixed masonry/frame values resolve through the sub-construction field
                    // recorded on the HO. GetConstruction recurses on it.
                    return GetConstruction(ho.FrameConstruction);
                //Return Masonry as Masonry 75% would get frame as Primary Construction seems like a DAP flaw.
                case "Masonry 75% - Frame 25%":
                    // The 75% masonry mix resolves through ho.MasonryConstruction rather than the
                    // frame field used by the other two mixes.
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// HO-6 options carry a "$" and other forms do not, so the same request yields different
        /// label text per form.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            //Case "$0" is no longer an option on HO-6 Deductorbles it is defaulted to 1000
            if (ho.FormType.Contains("HO-6"))
            {
                // Example: "$5,000" gives "$2,500" on HO-6 and "2,500" otherwise. "$250" or blank
                // gives the form's 1,000 option.
                switch (Submitted)
                {
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "$2,500":
                    case "$5,000":
                        return "$2,500";
                    default:
                        return "$1,000";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$500":
                        return "500";
                    case "$1,000":
                        return "1,000";
                    case "$2,500":
                    case "$5,000":
                        return "2,500";
                    default:
                        return "1,000";
                }
            }
        }

        /// <summary>
        /// HO-6 percentages apply to Coverage C and other forms to Coverage A. "Excluded" still
        /// selects 2%, since exclusion is set separately by the wind radio on the Risk Qualify
        /// page.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            if (ho.FormType.Contains("HO-6"))
            {
                // Example on HO-6: "1%" or "3%" gives "2% of Coverage C", and a flat "$1,000"
                // gives "$500".
                switch (Submitted)
                {
                    case "Excluded":
                        return "2% of Coverage C";
                    case "$500":
                    case "$1,000":
                        return "$500";
                    case "1%":
                    case "2%":
                    case "3%":
                        return "2% of Coverage C";
                    case "5%":
                        return "5% of Coverage C";
                    case "10%":
                        return "10% of Coverage C";
                    default:
                        return "2% of Coverage C";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "2% of Coverage A";
                    case "$500":
                    case "$1,000":
                        return "$500";
                    case "1%":
                    case "2%":
                    case "3%":
                        return "2% of Coverage A";
                    case "5%":
                        return "5% of Coverage A";
                    case "10%":
                        return "10% of Coverage A";
                    default:
                        return "2% of Coverage A";
                }
            }
        }

        /// <summary>
        /// Every limit above 100,000 maps to 300,000, the highest option used here.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            // Example: "$500,000" selects "300,000". Limits not listed here, such as "$750,000",
            // pass through unchanged as the list label.
            switch (Submitted)
            {
                case "$100,000":
                    return "100,000 (Included)";
                case "$200,000":
                    return "300,000";
                case "$300,000":
                    return "300,000";
                case "$400,000":
                    return "300,000";
                case "$500,000":
                    return "300,000";
                case "$1,000,000":
                    return "300,000";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Unrecognised form labels pass through unchanged. Later checks compare against "HO3",
        /// "HO6" and "DP3", while GetLossAssessment, GetAOPDeductible and GetHurricaneDeductible
        /// test the raw "HO-6" label.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            // Each known label must match exactly, including its punctuation and the full renters
            // wording, or it passes through unshortened.
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "HO4";
                case "HO-6: Condo Owners Policy":
                    return "HO6";
                case "DP-3 Dwelling Fire/Renters":
                    return "DP3";
                default:
                    return Submitted;
            }
        }
        #endregion
    }
}
