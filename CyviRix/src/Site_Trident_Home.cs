/*
 * Drives a browser through a carrier's homeowners quoting portal for one lead, turning lead and
 * home data into the portal's field values and saving the resulting premium as a quote.
 * CarrierSpecificTranslator runs first and fills the many private fields that the page handlers
 * later type or select; GetDefaults and the interactive question prompts can also seed or change
 * some of them. On each pass ScanForPage inspects the open browser and returns the handler for the
 * page it recognizes. Each handler fills its fields only on its first visit, clicks forward in
 * HandsFree mode or asks the user to, then polls until its page heading goes away while
 * CheckForErrors watches for portal errors. CalculatedPremiumPage reads the total premium, builds
 * the quote URL on the bridge host and records the quote, and ClickSignOut ends the session when
 * running unattended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using SeleniumExtras.WaitHelpers;
using Keys = OpenQA.Selenium.Keys;

namespace CyviRix
{
    /// <summary>
    /// Sealed carrier site built on WebSitePropertyCarrier: the base class runs the page loop, and
    /// this class supplies the start URL, the lead translations, page detection and one handler per
    /// portal page. Most state lives in instance fields, so handlers that run on separate scan
    /// passes can share the translated values and remember which pages they have already filled.
    /// </summary>
    public sealed class Site_Trident_Home : WebSitePropertyCarrier
    {
        #region Website Managed Properties

        /// <summary>
        /// Used in user-facing messages, passed to the effective date helper and the credential
        /// check, and shown in the already-open prompt.
        /// </summary>
        public override string CarrierName => "Trident";
        /// <summary>
        /// Identifies this carrier when carrier defaults are fetched and saved. The expression body
        /// builds a new Guid on every read, but always from the same text, so the values compare
        /// equal.
        /// </summary>
        public override Guid Carrier_Id => new("7bd4219a-b4ef-45ce-b040-b2284fd5417a");

        #endregion

        #region Global Variables

        /// <summary>
        /// Chooses the test environment for every URL this class builds. The constructor seeds it,
        /// and GetDefaults overwrites it from the saved UAT default; bool.TryParse writes false
        /// when that default is missing or not a boolean. GetCreateSiteURL forces it to false for
        /// agencies outside the matched ids, and OpenPolicyURL turns it on for a UAT link.
        /// DashboardPage and ConvertToNautilusURL read it when they build links.
        /// </summary>
        private bool stagingEnv;
        /// <summary>
        /// Guards the one-time maximize and bring-to-front in ScanForPage, so later scans leave the
        /// window as it is.
        /// </summary>
        private bool siteMaxed;
        private bool TemplateVisited;
        /// <summary>
        /// Set on the first dashboard visit, so the jump to the submissions list happens once; a
        /// later detection of the dashboard only reports loading.
        /// </summary>
        private bool dashboardVisited;
        /// <summary>
        /// Allows one hard refresh for the failed-table message. A second occurrence in the same
        /// run ends the quote with a zero quote.
        /// </summary>
        private bool tableLoadRefreshed;
        /// <summary>
        /// Allows one hard refresh when the New Submission button is missing, before the account is
        /// reported as unable to quote.
        /// </summary>
        private bool submissionPageRefreshed;
        /// <summary>
        /// Prevents the applicant fields from being retyped if the application page is detected
        /// again, so corrections made after the first fill stay in place.
        /// </summary>
        private bool newSubmissionVisited;
        /// <summary>
        /// Set once the application page has been handled. If the submissions list shows up again,
        /// SubmissionsPage then opens the existing submission by address or name instead of
        /// starting a new one.
        /// </summary>
        private bool clickLeadPolicy;
        /// <summary>
        /// The visited flags give each page the same fill-once rule: fields are entered on the
        /// first detection only, while the click-forward and wait steps run on every detection of
        /// that page.
        /// </summary>
        private bool propertyInfoVisited;
        private bool mailingInfoVisited;
        private bool coveragePageVisited;
        private bool additionalCoveragePageVisited;
        /// <summary>
        /// Also gates the Generate Quote click and the premium capture, so a quote is recorded at
        /// most once per instance.
        /// </summary>
        private bool calculatedPremiumPageVisited;
        /// <summary>
        /// Set only when the lead is currently insured. Otherwise it stays false and the lapse
        /// checkbox is left unchecked.
        /// </summary>
        private bool hasLapsedPriorInsurance;
        /// <summary>
        /// Each of these ineligibility flags drives one checkbox on the application page: true
        /// checks it and false leaves it untouched.
        /// </summary>
        private bool hasIneligableStructureType;
        private bool hasNonConventionalConstruction;
        private bool hasIneligableFoundation;
        private bool hasIneligableWiring;
        private bool hasPolybutylenePlumbing;
        /// <summary>
        /// True for any listed pool type except None and unknown values. It also gates the
        /// enclosure, empty pool and diving board questions.
        /// </summary>
        private bool hasPool;
        /// <summary>
        /// Compares only the street lines of the mailing and property addresses, ignoring case;
        /// city, state and zip are not compared. It controls the same-as-mailing checkbox and
        /// whether the mailing page types the client's address.
        /// </summary>
        private bool sameAsMailing;
        /// <summary>
        /// Checks the mortgagee-billed box on the coverages page. It comes from the same BillTo
        /// value as paymentPlan.
        /// </summary>
        private bool mortgageBilled;
        /// <summary>
        /// Not read from the lead: it starts false and only the interactive prompt can change it,
        /// so a HandsFree run leaves this checkbox unchecked.
        /// </summary>
        private bool twoMortgages;
        /// <summary>
        /// Like twoMortgages, only the prompt on the application page can set this.
        /// </summary>
        private bool hasEIFS;
        /// <summary>
        /// Asked only when a pool is present, through the same yes/no prompt.
        /// </summary>
        private bool emptyPool;

        /// <summary>
        /// Starts at "0", so leads without claims still select a value on the additional coverages
        /// page. It is replaced by the bucketed claim count when claims are on file.
        /// </summary>
        private string numberOfLosses = "0";
        /// <summary>
        /// Number of unpaid recent claims from GetNumberOfOpenClaims. Any positive value checks the
        /// open-claims box.
        /// </summary>
        private int openClaims;

        /// <summary>
        /// Option text picked in the Policy Type list, taken from GetFormType.
        /// </summary>
        private string formType;

        /// <summary>
        /// Full names join first, optional middle and last with single spaces. fullLeadName is
        /// typed as the insured name and is also the fallback search text for reopening a
        /// submission.
        /// </summary>
        private string fullLeadName;
        /// <summary>
        /// Street, city, state and zip joined as "STREET, CITY, ST ZIP" with street and city
        /// upper-cased. This is the first text ClickLeadByText looks for in the submissions list.
        /// </summary>
        private string fullAddress;
        /// <summary>
        /// Left null unless the co-applicant first name is filled. NewSubmissionPage checks it for
        /// blankness to decide whether to fill the co-applicant block.
        /// </summary>
        private string fullCoAppName;

        /// <summary>
        /// Occupancy option from GetUsageType; primary, secondary, seasonal and unknown usage all
        /// become Owner.
        /// </summary>
        private string usageType;
        /// <summary>
        /// Primary/seasonal option from GetMonthsOccupied, which can choose the homestead exempt
        /// variant.
        /// </summary>
        private string monthsOccupied;

        /// <summary>
        /// Amperage bucket text from GetAmps.
        /// </summary>
        private string amps;
        /// <summary>
        /// Coverage A as a digit string, raised to at least 400000 by the translator. It is also
        /// the divisor for dollar hurricane deductibles and the base for the Coverage B and C
        /// amounts in GetCurrentCoverages.
        /// </summary>
        private string coverageA;
        /// <summary>
        /// Coverage B and C percentages as site option text. A C value of "0%" skips the
        /// replacement cost selection on the coverages page.
        /// </summary>
        private string coverageBPercent;
        private string coverageCPercent;
        private string coverageD;
        /// <summary>
        /// Liability and medical payments limits, bucketed to the amounts the site lists.
        /// </summary>
        private string coverageE;
        private string coverageF;
        /// <summary>
        /// Hurricane deductible as "2%", "5%" or "10%".
        /// </summary>
        private string hurricaneDed;
        /// <summary>
        /// Non-hurricane deductible from GetAOPDeductible; "$500" when the lead's value is unknown.
        /// </summary>
        private string aop;
        /// <summary>
        /// Law and ordinance percent; "25%" unless the lead asks for 10% or 50%.
        /// </summary>
        private string lawOrd;
        private string burglarAlarm;
        private string fireAlarm;
        /// <summary>
        /// Gated community option text from GetGatedCommunity.
        /// </summary>
        private string securityType;
        private string sinkholeCoverage;
        /// <summary>
        /// "Yes" only for actual cash value roof settlement.
        /// </summary>
        private string acvRoofCoverage;
        /// <summary>
        /// Opening protection option text; "None" when unknown.
        /// </summary>
        private string openingProtection;
        /// <summary>
        /// Choices offered by the smart home water prompt; they match the values
        /// GetSmartHomeWaterProtection keeps.
        /// </summary>
        private readonly List<string> smartHomeWaterOptions = new() { "None", "Level 1", "Level 2", "Level 3", "Level 4" };
        /// <summary>
        /// Seeded from the saved carrier default, normalized in the translator, then passed through
        /// the prompt on the coverages page.
        /// </summary>
        private string smartHomeWaterProt;
        /// <summary>
        /// Follows the same path as smartHomeWaterProt, using the yes/no list and its own default
        /// name.
        /// </summary>
        private string hvacMaint;
        /// <summary>
        /// The roof update year when one is given, otherwise the year built.
        /// </summary>
        private string roofYear;
        /// <summary>
        /// Payment plan option text from GetPaymentPlan.
        /// </summary>
        private string paymentPlan;


        /// <summary>
        /// "Yes" or "No" for personal property replacement cost. GetCurrentCoverages turns it back
        /// into a bool for the PQ.
        /// </summary>
        private string pprc;
        /// <summary>
        /// Starts as the saved package default and is normalized to Basic when missing or unknown.
        /// The chosen package also appears in the quote description and in the messages.
        /// </summary>
        private string package;
        /// <summary>
        /// The "Yes"/"No" strings for animal liability and water backup, and option text for screen
        /// enclosure, fungi and limited water coverage.
        /// </summary>
        private string animalLiability;
        private string screenedEnclosureCoverage;
        private string fungiMold;
        private string waterBackupSump;
        private string limitedWater;

        // Wind Mits
        private string roofCovering;
        /// <summary>
        /// The wind mitigation fields hold option text for SetWindMits. AdditionalCoveragesPage may
        /// overwrite them after a rejected calculation: roof covering becomes Other and the rest
        /// become System Default.
        /// </summary>
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string terrain;
        private string fbcWindSpeed;
        private string windSpeedDesign;
        private string swr;
        private string roofShape;
        private string wbdr;
        private string internalPressure;
        /// <summary>
        /// The effective date split on '/': index 0 is the month, 1 the day and 2 the year,
        /// matching the three segment inputs.
        /// </summary>
        private string[] effectiveDate;
        /// <summary>
        /// The co-applicant birth date split the same way. It is assigned only when a co-applicant
        /// exists and read only under that same condition.
        /// </summary>
        private string[] fullCoAppBirthday;

        #endregion

        #region Constructor

        /// <summary>
        /// Passes the lead objects and run options to the base. The staging argument only seeds
        /// stagingEnv, which later steps can change.
        /// </summary>
        public Site_Trident_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, CyviRix.Automation.BrowserType browserType = CyviRix.Automation.BrowserType.Chrome, bool staging = false)
            : base(belmeRo, C, H, HandsFree, TreeNode, browserType)
        {
            stagingEnv = staging;
        }

        #endregion

        #region AutomateHome Website Functions

        #region Open Site

        /// <summary>
        /// Builds the BelmeRo property site URL to prepare for quoting. If the Agency is BelmeRo, prepares to quote UAT site and adjusts coverages for testing.
        /// </summary>
        /// <returns>Returns the BelmeRo Trident Site to quote with combined with Ratepage ID assigned. Example: https://trident-uat.federato.ai/uw-portal/submissions/account</returns>
        protected override string GetCreateSiteURL()
        {
            // Only the matched agency ids load carrier defaults and keep the UAT setting.
            // CF.CheckQRIdMatch is called once with the group list and once with a single extra
            // id.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR409058397963"))
            {
                // Defaults are fetched once per instance. ScanForPage calls this method on every
                // pass, so without the null check each scan would fetch them again.
                if (CarrierDefaults == null)
                {
                    // GetDefaults reads CarrierDefaults, so it has to run after this assignment.
                    CarrierDefaults = QRFrontDoor.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
                    GetDefaults();
                }
            }
            else
            {
                // Other agencies are forced back to the live site, overriding the constructor's
                // staging value.
                stagingEnv = false;
            }

            // The live URL comes from the base class; only the UAT case is fixed here.
            if (stagingEnv)
                return "https://trident-uat.federato.ai/uw-portal/submissions/account";
            else
                return base.GetCreateSiteURL();
        }

        /// <summary>
        /// Opens the property dashboard based on the unique property id. 
        /// This is used to open the policy from UI>Policy Summary>Resources>
        /// Property Dashboard
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
        }

        /// <summary>
        /// Opens the property dashboard based on the direct URL of the page.
        /// </summary>
        /// <param name="uri">Direct URI link of the property page.</param>
        protected override void OpenPolicyURL(Uri uri)
        {
            // uri may be null. The null-conditional checks below then leave it unchanged, and it
            // reaches the base class as is.
            string link = uri?.ToString();

            // A UAT portal link switches the instance to staging, so the converted bridge URL
            // points at the development host.
            if (!stagingEnv && link?.Contains("https://trident-uat.federato") == true)
                stagingEnv = true;

            // Links already on the bridge domain open unchanged. A null link gives null, which is
            // not equal to false, so it also skips conversion.
            if (link?.Contains("tridentreciprocal.com") == false)
            {
                // Takes the digits of the final path segment as the policy id.
                string policyId = GetPolicyIdFromURL(link);

                // When no id is found, the original portal link is kept.
                if (!string.IsNullOrWhiteSpace(policyId))
                    uri = new Uri(ConvertToNautilusURL(policyId));
            }

            // After the link opens, the load waits give the handoff page time to settle before
            // FillLogin fills whichever sign-in form appears.
            base.OpenPolicyURL(uri);
            infoBox.Update(browser.SafehWnd(), "Bridging to Trident Reciprocal", LogFileName);
            browser.WaitForComplete();
            CF.WaitUsingTicks(1);
            FillLogin();
        }

        #endregion

        #region Defaults

        /// <summary>
        /// Gets any QRFrontDoor carrier defaults related to the carrier.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TridentPackage")?.DefaultValue;
            // Each lookup matches DefaultName exactly. A missing default leaves the field null,
            // and the translator normalizes it later.
            smartHomeWaterProt = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TridentSmartHomeWaterDiscount")?.DefaultValue;
            hvacMaint = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TridentHVACMaintContract")?.DefaultValue;
            // The discard drops TryParse's success flag. On failure stagingEnv is set to false.
            _ = bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TridentUAT")?.DefaultValue, out stagingEnv);
        }

        #endregion

        #region Carrier Specific Translations

        /// <summary>
        /// Gets any carrier specific options needed for the quote from the lead database and translates them to values used by the 
        /// carrier's website.
        /// </summary>
        /// <returns>True if ALL carrier specific options were gathered.</returns>
        protected override bool CarrierSpecificTranslator()
        {
            // The environment note is written first, so it leads both the description and the
            // messages.
            if (stagingEnv)
            {
                addDesc += "Quoted in uat environment, ";
                pqMessages += "Quoted in uat environment." + Environment.NewLine + Environment.NewLine;
            }

            // The carrier-adjusted effective date text; its '/'-separated parts feed the date
            // inputs.
            string effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, CarrierName);

            // A date more than 91 days out, as CF.GetDaysDifferenceFromDate reports it, is pulled
            // back to today plus 91 days in MM/dd/yyyy. The split below still yields month, day
            // and year.
            if (CF.GetDaysDifferenceFromDate(effectiveDate) > 91)
                effectiveDate = DateTime.Now.AddDays(91).ToString("MM/dd/yyyy");

            // Added on every run to warn that values can change when the quote is bridged.
            pqMessages += "Per Carrier, Trident Federato quotes are bridged to Trident Reciprocal when completed." +
                "Please be aware that some fields may change when bridging to Trident Reciprocal. Be sure to verify them for accuracy."
                    + Environment.NewLine + Environment.NewLine;

            // The this. prefix is required because the local effectiveDate shadows the field of
            // the same name.
            this.effectiveDate = effectiveDate.Split('/');
            fullLeadName = GetFullName(client.NameFirst, client.NameLast, client.NameMiddle);
            // The search text for reopening the submission is fixed here, with street and city
            // upper-cased.
            fullAddress = $"{ho.Address.ToUpper()}, {ho.City.ToUpper()}, {ho.State} {ho.Zip}";

            // Name and birth date are set together, so the birth date array exists whenever
            // fullCoAppName is set.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
            {
                fullCoAppName = GetFullName(client.CoApplicantNameFirst, client.CoApplicantNameLast, client.CoApplicantNameMiddle);
                fullCoAppBirthday = client.CoApplicantDateOfBirth.Split('/');
            }

            // Claims are fetched only when the lead answers Yes. Otherwise openClaims stays 0 and
            // numberOfLosses stays "0".
            if (ho.Claims == "Yes")
            {
                var claims = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                
                openClaims = GetNumberOfOpenClaims(claims);
                // Every returned claim counts toward losses, paid or not; only the open count
                // filters by payment and age.
                numberOfLosses = GetNumberOfPriorLosses(claims.Count);
            }

            // The lapse question is answered only for leads who are currently insured.
            if (ho.CurrentlyInsured == "Yes")
                hasLapsedPriorInsurance = GetBoolFromYesNo(ho.AnyLapses);

            hasNonConventionalConstruction = GetNonConventionalConstruction(ho.Construction);
            hasIneligableFoundation = GetIneligableFoundation(ho.FoundationType);
            // True when the client and property street lines match ignoring case, for example "12
            // main st" and "12 MAIN ST".
            sameAsMailing = client.Address.ToUpper() == ho.Address.ToUpper() ? true : false;
            formType = GetFormType(ho.FormType);
            usageType = GetUsageType(ho.UsageType);
            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            hasIneligableStructureType = GetIneligableStructureType(ho.StructureType);
            screenedEnclosureCoverage = GetScreenCoverage(ho.ScreenedCoverage);
            roofShape = GetRoofShape(ho.RoofShape);
            hasPool = HasPool(ho.Pool);
            // An updated roof year wins over the year built whenever it is not blank.
            roofYear = !string.IsNullOrWhiteSpace(ho.UpdateRoofYear)
                ? ho.UpdateRoofYear
                : ho.YearBuilt;
            // A true breaker flag makes the wiring ineligible regardless of ElectricalType.
            hasIneligableWiring = GetIneligableWiring(ho.ElectricalType, ho.underwriting.CircuitBreakerType);
            amps = GetAmps(ho.underwriting.ElectricAmps);
            hasPolybutylenePlumbing = GetPolybutylenePlumbing(ho.PlumbingType);
            // Keeps the digits of the lead's Coverage A, so the value can be typed into the
            // Coverage A box and compared as a number.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);

            // Values under 400000 are raised. For example, a digit string of 350000 converts below
            // the floor and is replaced with "400000", and a message is added.
            if (CF.ConvertStringToInteger(coverageA) < 400000)
            {
                coverageA = "400000";
                pqMessages += "Coverage A was set to the minimum of 400,000 so the quote could complete." + Environment.NewLine + Environment.NewLine;
            }

            // B and C percentages are validated against the already raised coverageA before being
            // bucketed to the site's options.
            coverageBPercent = GetCoverageBPct(ho.GetValidatedCoverageBPct(coverageA));
            coverageCPercent = GetCoverageCPct(ho.GetValidatedCoverageCPct(coverageA));
            pprc = ho.OptionalPersonalPropertyReplacementCost ? "Yes" : "No";
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Must run after the Coverage A floor, because dollar hurricane deductibles are
            // divided by coverageA.
            hurricaneDed = GetHurricaneDeductible(ho.HurricaneDeductible);
            aop = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            roofCovering = GetRoofCovering(ho.RoofCovering);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            terrain = GetTerrain(ho.Terrain);
            // Internal pressure and wind-borne debris region are not taken from the lead; both
            // start at System Default.
            internalPressure = GetInternalPressure();
            wbdr = GetWBDR();
            // The same WindSpeedDesign value feeds both wind speed lists, each with its own option
            // text.
            fbcWindSpeed = GetFBCWindSpeed(ho.WindSpeedDesign);
            windSpeedDesign = GetWindSpeedDesign(ho.WindSpeedDesign);
            swr = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            // BillTo drives both the mortgagee-billed checkbox and the payment plan.
            mortgageBilled = GetMortgageBilled(ho.BillTo);
            paymentPlan = GetPaymentPlan(ho.BillTo);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // The fire alarm and sprinkler answers share one combined list on the site.
            fireAlarm = GetFireAlarmAndSprinklers(ho.FireAlarm, ho.Sprinklers);
            securityType = GetGatedCommunity(ho.GatedCommunity);
            lawOrd = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            fungiMold = GetFungusMold(ho.FungusMold);
            sinkholeCoverage = ho.SinkholeCoverage ? "Yes" : "No";
            // Called here because GetRoofLossSettlement also appends to addDesc and pqMessages
            // when ACV is chosen.
            acvRoofCoverage = GetRoofLossSettlement(ho.RoofLossSettlement);
            package = GetPackage(package);
            smartHomeWaterProt = GetSmartHomeWaterProtection(smartHomeWaterProt);
            hvacMaint = GetHVACContract(hvacMaint);
            animalLiability = ho.DogLiability ? "Yes" : "No";
            waterBackupSump = ho.WaterBackup ? "Yes" : "No";
            // Homes older than 40 years get limited water damage regardless of the exclusion flag.
            limitedWater = GetLimitedWaterDamage(ho.WaterDamageExclusion, ho.YearBuilt);
            
            // Returns true unconditionally; no translation step here stops the quote.
            return true;
        }

        #endregion

        #region Site Queue Management

        /// <summary>
        /// Although implemented as part of the framework, this is called by the server to get the current page in the quote 
        /// being displayed. If you do not define a current page, when the site is added to the quote queue the server will
        /// attempt to click the "Next" button and go log the progress to the log and proceed to the next site. If you are not
        /// planning on quoting via HandsFree, the Site doesn't need to have a defined page. Otherwise if this is not defined,
        /// the server will not recognize the site needs to be stopped for user entry and progress in the web site and will be
        /// stuck until the user clears or cancels the quote.
        /// </summary>
        /// <returns>The currently rendered webpage of Trident Home</returns>
        protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
        {
            // pageFound starts false on each pass. It becomes true once an open window is found or
            // site creation is requested.
            pageFound = false;
            // Attaching by the create URL also runs GetCreateSiteURL, which loads carrier defaults
            // on the first pass for matched agencies.
            browser.AttachToPageByURL(GetCreateSiteURL(), AttachToPageTimeoutLength, true);

            // On the first pass, an already open portal window is either closed (HandsFree) or
            // reused at the user's choice.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFREE", LogFileName);
                    // Signing out first ends the portal session, not just the window.
                    ClickSignOut(3);

                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // No closes the old session; Yes keeps it, and the checks below identify the
                    // page it is on.
                    if (MessageBox.Show(new Form { TopMost = true }, $"BelmeRo has detected that you already have {CarrierName} open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), $"Closing {CarrierName}", LogFileName);
                        ClickSignOut(3);

                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // With no window, the first pass returns CreateSite so the base can open the site, and
            // any later pass reports no page.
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
                // Maximizing is attempted once. Failures are swallowed so page detection still
                // goes ahead.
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
                        // ignored
                    }
                }
                // From here on, an open window counts as found even if no handler matches.
                pageFound = true;
                firstRun = false;

                // DNS Error Page
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;
                // Login
                if (browser.TextBoxByIdExists("username")) return LoginPage;

                // In HandsFree, a session this run did not log into is signed out to force a fresh
                // login. If no username box appears afterward, the quote is abandoned with a zero
                // quote.
                if (!LoginVisited && handsFree)
                {
                    ClickSignOut(3);

                    if (!browser.TextBoxByIdExists("username", LogFileName))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }

                // Submissions (Error)
                if (browser.DivByTextIsVisible("This submission type is not supported", new[] { "UseRegEx" }) || browser.DivByTextIsVisible("Failed to load table", new[] { "NoRegEx" })) return SubmissionsErrorPage;
                // Dashboard
                if (browser.DivByTextExists("My Book", new[] { "UseRegEx" })) return DashboardPage;
                // Submissions
                if (browser.ButtonByTextExists("New Submission") || browser.LabelByTextExists("Search")) return SubmissionsPage;
                // Policy Information
                if (browser.LabelByTextExists("Applicant Information")) return NewSubmissionPage;

                // Property Information
                if (IsElementDisplayedByAttributeValue("Property Information", "h2", "text", 3, true)) return PropertyInformationPage;
                // Each heading probe waits up to 3 seconds for its element, so pages late in this
                // list are reached only after the earlier probes time out. The order also decides
                // which handler wins when several headings are present.
                if (IsElementDisplayedByAttributeValue("Property Address Confirmation", "h2", "text", 3, true)) return PropertyAddressConfirmationPage;
                if (IsElementDisplayedByAttributeValue("Mailing Information", "h2", "text", 3, true)) return MailingInformationPage;
                if (IsElementDisplayedByAttributeValue("Mailing Address Confirmation", "h2", "text", 3, true)) return MailingAddressConfirmationPage;
                if (IsElementDisplayedByAttributeValue("Status", "h2", "text", 3, true)) return StatusPage;
                if (IsElementDisplayedByAttributeValue("Coverage Limits", "h2", "text", 3, true)) return CoveragesPage;
                if (IsElementDisplayedByAttributeValue("Additional Coverage Options", "h2", "text", 3, true)) return AdditionalCoveragesPage;
                // Calculated Premium is probed last; a page matching none of these falls through
                // to null.
                if (IsElementDisplayedByAttributeValue("Calculated Premium", "h2", "text", 3, true)) return CalculatedPremiumPage;
                
                // Error
                return null;
            }
        }

        /// <summary>
        /// Gets the current coverage values on page of the quote for the PQ.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // Coverages come from the translated values sent to the site, not from reading the
            // page back; Coverage D is the exception and comes straight from ho.
            PQ.CoverageA = coverageA;
            // B and C amounts are derived from coverageA and the chosen percent through the CF
            // helpers.
            PQ.CoverageB = CF.GetCoverageBFromPercent(coverageA, coverageBPercent);
            PQ.CoverageC = CF.GetCoverageCByPercent(coverageA, coverageCPercent);
            PQ.CoverageD = ho.CoverageD;
            PQ.CoverageE = coverageE;
            PQ.CoverageF = coverageF;
            // Deductibles and law and ordinance go through DeductibleFormatter with the plain
            // "{0}" format.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", aop);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", hurricaneDed);
            PQ.AdditionalLawOrdinance = string.Format(new DeductibleFormatter(), "{0}", lawOrd);
            // Turns the "Yes"/"No" string back into the bool the PQ field holds.
            PQ.OptionalPersonalPropertyReplacementCost = pprc == "Yes" ? true : false;
        }

        #endregion

        #region Site Pages
        /// <summary>
        /// Automates the login page.
        /// </summary>
        /// <returns>Returns empty string if successful or breaks out the application on failure 
        /// and closes the site.</returns>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            // Credentials are filled once per run; later detections of the login page only wait.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);
            // Limits the interactive credential prompt to one showing per call.
            bool promptShown = false;

            // Keeps polling while the Continue button is still shown, which this loop treats as
            // login not yet complete, until quoting is skipped or cancelled.
            while (browser.ButtonByTextExists("Continue") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // Check for errors.
                if (browser.SpanByIdExists("error-element-password"))
                {
                    // In HandsFree, a password error ends the run: zero quote, result and valid
                    // set, then sign out and close.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        ClickSignOut(3);
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        // Interactively, the credential check is shown once, and the form is
                        // refilled only if the username or password changed.
                        if (!promptShown)
                        {
                            promptShown = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // Keeps the previous CLI reference so it can be compared with the
                            // values loaded by GetQuotingLogins.
                            var oldCLI = CLI;
                            _ = LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            bool loginsUpdated = false;

                            if (oldCLI.Username != CLI.Username || oldCLI.Password != CLI.Password)
                                loginsUpdated = true;

                            if (loginsUpdated)
                                FillLogin();
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills out the login credentials for BelmeRo.
        /// </summary>
        protected override void FillLogin()
        {
            // Login w/ Okta (0-auth)
            if (browser.SpanByTextExists("Continue with Trident SSO", new[] { "NoRegEx" }))
            {
                // The SSO step runs first, so the username checks that follow can act on the form
                // it leads to within the same call.
                infoBox.Update(browser.SafehWnd(), "Clicked SSO Login", LogFileName);
                // Every step returns when the browser call reports "NoPage", leaving the remaining
                // steps undone for that call.
                if (browser.SpanByTextClick("Continue with Trident SSO", new[] { "NoRegEx" }) == "NoPage") return;
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();
            }

            // User name & Password
            if (browser.TextBoxByIdExists("username", new[] { "NoRegEx" }))
            {
                // The first login layout is found by the username and password ids. CLI is read
                // with null-conditionals, so a null CLI passes null values.
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("username", CLI?.Username, new[] { "Highlight", "NoRegEx" }) == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByIdSetValue("password", CLI?.Password, new[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                if (browser.ButtonByTextClick("Continue", new[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }

            // Login portal
            if (browser.TextBoxByIdExists("1-email", new[] { "NoRegEx" }))
            {
                // A second login layout uses different ids. Both checks run, so whichever form is
                // present gets filled.
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("1-email", CLI?.Username, new[] { "Highlight", "NoRegEx" }) == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByIdSetValue("1-password", CLI?.Password, new[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                if (browser.ButtonByIdClick("1-submit", new[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }

            // A short wait and a load wait before returning, so the next scan sees the post-login
            // page.
            CF.WaitUsingTicks(1);
            browser.WaitForComplete();
        }

        /// <summary>
        /// Sends the browser from the dashboard to the submissions list once, using the UAT or live
        /// host according to stagingEnv. It returns empty so the scan loop goes on to detect the
        /// next page.
        /// </summary>
        private string DashboardPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);

            if (!dashboardVisited)
            {
                dashboardVisited = true;
                infoBox.Update(browser.SafehWnd(), $"Navigating to Submission Page", LogFileName);
                string link = "https://trident.federato.ai/uw-portal/submissions/account";
                if (stagingEnv) link = "https://trident-uat.federato.ai/uw-portal/submissions/account";
                browser.GoTo(link);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Handles the two submissions errors that ScanForPage detects. A failed table load gets
        /// one hard refresh before a zero quote; the unsupported-submission message ends the run at
        /// once as an outage. In both failure cases valid is cleared, result is returned, and the
        /// window is closed only in HandsFree.
        /// </summary>
        private string SubmissionsErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Submissions Error Page", LogFileName);

            if (browser.DivByTextIsVisible("Failed to load table", new[] { "NoRegEx" }))
            {
                if (!tableLoadRefreshed)
                {
                    // The flag is set before the refresh, so if the message appears again after
                    // reloading the next detection takes the failure branch.
                    tableLoadRefreshed = true;
                    browser.HardRefresh();
                    browser.WaitForComplete();
                    return "";
                }
                else
                {
                    Logging.writeLog("Unable to load submissions table.", LogFileName);
                    CreateZeroQuote("There was an unexpected error trying to quote Trident. Please try again later.");
                    if (handsFree) browser.Close();
                    result = "Error";
                    valid = false;
                    return result;
                }
            }
            else if (browser.DivByTextIsVisible("This submission type is not supported", new[] { "UseRegEx" }))
            {
                // No retry for this message; it is reported as an outage immediately.
                CreateZeroQuote("Trident may be having issues with an outage, please try quoting again later.");
                if (handsFree) browser.Close();
                result = "Outage";
                valid = false;
                return result;
            }

            return "";
        }

        /// <summary>
        /// Starts a new submission, or reopens the one created earlier in this run when
        /// clickLeadPolicy is set. Afterwards it waits for the New Submission button to disappear
        /// before returning to the scan loop.
        /// </summary>
        private string SubmissionsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Submissions Page", LogFileName);

            // A missing button matters only when starting fresh; when returning to an existing
            // submission this check is skipped.
            if (!browser.ButtonByTextExists("New Submission") && !clickLeadPolicy)
            {
                infoBox.Update(browser.SafehWnd(), "New Submission Button not detected.", LogFileName);

                if (!submissionPageRefreshed)
                {
                    // One hard refresh is tried before concluding that the account cannot create
                    // submissions.
                    submissionPageRefreshed = true;
                    browser.HardRefresh();
                    browser.WaitForComplete();
                    return "";
                }
                else
                {
                    CreateZeroQuote($"New Submission Button doesn't exist. Account may not have access to quote. Please reach out to Trident to resolve this issue.");
                    if (handsFree) browser.Close();
                    valid = false;
                    result = "No New Submission Button";
                    return result;
                }
            }

            if (clickLeadPolicy)
            {
                // An empty results list is refreshed before the lead row is searched for.
                if (browser.SpanByTextExists("No data was found"))
                {
                    browser.HardRefresh();
                    browser.WaitForComplete();
                }

                infoBox.Update(browser.SafehWnd(), $"Clicked Address {fullAddress}", LogFileName);

                // The address text is tried first, then the lead's full name.
                if (!ClickLeadByText(fullAddress))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked Lead {fullLeadName}", LogFileName);
                    ClickLeadByText(fullLeadName);
                }
            }
            else
            {
                // HandsFree clicks New Submission; interactive mode asks the user to click it.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked New Submission", LogFileName);
                    if (browser.ButtonByTextClick("New Submission", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Click New Submission", LogFileName, true);
                }
            }

            // Waits for the button to go away, unless quoting is skipped or cancelled.
            while (browser.ButtonByTextExists("New Submission") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the applicant, policy, address and eligibility questions on the first visit, then
        /// submits and waits for the page to leave. Each yes-type eligibility answer is a checkbox
        /// that is checked only when its translated flag is true; other boxes are left as the site
        /// shows them. Setting clickLeadPolicy here makes any later return to the submissions list
        /// reopen this submission instead of creating another.
        /// </summary>
        private string NewSubmissionPage()
        {
            infoBox.Update(browser.SafehWnd(), "New Submission Page", LogFileName);

            if (!newSubmissionVisited)
            {
                newSubmissionVisited = true;

                infoBox.Update(browser.SafehWnd(), $"Entering Insured Name: {fullLeadName}", LogFileName);
                // Inputs are located by aria-label and set by id. GetIdByAriaLabel returns empty
                // when the label is not found within 3 seconds.
                if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Insured Name"), fullLeadName, new[] { "Highlight" }) == "No Page") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), $"Entering Insured Email: {client.EmailAddress}", LogFileName);
                if (browser.TextBoxByIdSetValue(GetIdByAriaLabel($"Insured Email"), client.EmailAddress, new[] { "Highlight" }) == "No Page") return "Closed Unexpectedly";

                // The co-applicant box is checked before its name, email, relationship and birth
                // date fields are filled.
                if (!string.IsNullOrWhiteSpace(fullCoAppName))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Is there a co-applicant?", LogFileName);
                    if (browser.CheckBoxByIdCheck("is-there-a-co-applicant", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), $"Entering Co Applicant Name: {fullCoAppName}", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetIdByAriaLabel($"Co-applicant Name"), fullCoAppName, new[] { "Highlight" }) == "No Page") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), $"Entering Co Applicant Email: {client.CoApplicantEmail}", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetIdByAriaLabel($"Co-applicant Email"), client.CoApplicantEmail, new[] { "Highlight" }) == "No Page") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), $"Entering Co Applicant Relationship: {client.CoApplicantRelationship}", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetIdByAriaLabel($"Co-applicant Relationship"), client.CoApplicantRelationship, new[] { "Highlight" }) == "No Page") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Co Applicant Co-applicant Date of Birth", LogFileName);
                    // The birth date is a three-part segmented input, filled month, day, year,
                    // with a Tab after each part.
                    ElementByAttributeSetValue("month, Co-applicant Date of Birth", fullCoAppBirthday[0], "div", "aria-label");
                    ElementByAttributeSetValue("day, Co-applicant Date of Birth", fullCoAppBirthday[1], "div", "aria-label");
                    ElementByAttributeSetValue("year, Co-applicant Date of Birth", fullCoAppBirthday[2], "div", "aria-label");
                }

                infoBox.Update(browser.SafehWnd(), $"Selecting Form Type: {formType}", LogFileName);
                // Dropdowns are found through their label span's id and chosen by exact option
                // text in SelectListOptionBySpanId.
                SelectListOptionBySpanId(browser.SpanByTextGetId("Policy Type"), formType);

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                ElementByAttributeSetValue("month, Effective Date", effectiveDate[0], "div", "aria-label");
                ElementByAttributeSetValue("day, Effective Date", effectiveDate[1], "div", "aria-label");
                ElementByAttributeSetValue("year, Effective Date", effectiveDate[2], "div", "aria-label");

                // Checked only when the property and mailing street lines match.
                if (sameAsMailing)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Property Address is same as Mailing Address", LogFileName);
                    if (browser.CheckBoxByIdCheck("same_as_mailing", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), $"Entering Property Address: {ho.Address}", LogFileName);
                // ClearUsingKeyboard removes any prefilled text before typing.
                if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Property Address - Street"), ho.Address, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), $"Entering Property Address 2: {ho.Address2}", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Property Address - Street Line 2"), ho.Address2, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), $"Entering Property State: {ho.State}", LogFileName);
                // The state field takes the full state name from CF.GetStateFromAbrev, typed in
                // and then clicked in the suggestion list.
                if (SelectOptionByTypingTextAndAriaLabel("Property Address - State", CF.GetStateFromAbrev(ho.State)) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), $"Entering Property City: {ho.City}", LogFileName);
                if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Property Address - City"), ho.City, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), $"Entering Property Zip: {ho.Zip}", LogFileName);
                if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Property Address - ZIP Code"), ho.Zip, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), $"Selecting Type of Occupancy: {usageType}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("What is the type of Occupancy?"), usageType);

                infoBox.Update(browser.SafehWnd(), $"Selecting Primary/Seasonal: {monthsOccupied}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Is the home occupied on a Primary or Seasonal basis?"), monthsOccupied);

                infoBox.Update(browser.SafehWnd(), $"Selecting Number of Amps: {amps}", LogFileName);
                // Long question texts are used word for word as the label that locates each list.
                SelectListOptionBySpanId(browser.SpanByTextGetId("What is the size (amount of amps) of the circuit breaker box servicing the home?"), amps);

                // Underwriting flags on ho map straight to checkboxes; only true values are
                // clicked.
                if (ho.underwriting.Rented)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is the property, or any part thereof, rented at any time during the year?", LogFileName);
                    if (browser.CheckBoxByIdCheck("is_rented_at_any_time", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.underwriting.RoommatesBoarders)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is the property part of any home sharing or bed-and-breakfast program?", LogFileName);
                    if (browser.CheckBoxByIdCheck("home_sharing_or_bed_and_breakfast", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.underwriting.Foreclosure)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is the home in foreclosure", LogFileName);
                    if (browser.CheckBoxByIdCheck("is_in_foreclosure", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                // Any open claim from GetNumberOfOpenClaims checks this box.
                if (openClaims > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Are there any open claims?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_open_claims", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                // No lead field holds this answer. The prompt asks interactively, and in HandsFree
                // it returns the current value, which starts false.
                twoMortgages = ExecuteQuestionPrompt(twoMortgages, "Are there more than two (2) mortgagees?", "Two Mortgages:");

                if (twoMortgages)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Are there more than two (2) mortgagees?", LogFileName);
                    if (browser.CheckBoxByIdCheck("more_than_two_mortgagees", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (hasLapsedPriorInsurance)
                {
                    infoBox.Update(browser.SafehWnd(), "Has the applicant had force placed insurance or has there been a lapse in coverage greater than 14 days?", LogFileName);
                    if (browser.CheckBoxByIdCheck("had_prior_insurance_excluding_force_placed_insurance", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (hasIneligableStructureType)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is the Dwelling a Duplex, Triplex, Quadplex, Condominium, Apartment, Manufactured or Mobile Home/Trailer?", LogFileName);
                    if (browser.CheckBoxByIdCheck("is_ineligible_dwelling", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (hasNonConventionalConstruction)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is the home built with non-conventional construction, such as log kit homes, dome homes, self-constructed, or a home built in whole or in part by other than a licensed contractor?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_non_conventional_construction", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                // Same prompt pattern as the mortgagee question, here for synthetic stucco.
                hasEIFS = ExecuteQuestionPrompt(hasEIFS, "Is there Enhanced Insulation and Finishing Systems (EIFS) – Synthetic Stucco – used in whole or in part?", "EIFS:");

                if (hasEIFS)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is there Enhanced Insulation and Finishing Systems (EIFS) – Synthetic Stucco – used in whole or in part?", LogFileName);
                    if (browser.CheckBoxByIdCheck("is_eifs_used", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (hasIneligableFoundation)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is there a Basement, Open foundation, Partial Basement, Piers & Stills, or stilts?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_ineligible_foundation", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (hasIneligableWiring)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is there any presence of fuses, knob and tube, aluminum or cloth wiring, Federal Pacific breakers, Challenger or Zinsco electric panels or Stab-Lok® circuit breakers?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_ineligible_wiring", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (hasPolybutylenePlumbing)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is there any polybutylene plumbing in the home?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_polybutylene_plumbing", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.underwriting.ExistingDamage)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Does the risk have existing damage, in disrepair, including outbuildings or other structures, or property that reflects hazardous conditions/lack of maintenance?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_damage_or_lack_of_maintenance", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.WoodBurningStove)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Does the risk have a wood-burning stove or portable space heater?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_wood_stove_or_space_heater", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (hasPool)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Is there a swimming pool?", LogFileName);
                    if (browser.CheckBoxByIdCheck("is_there_a_swimming_pool", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    // Either a fence or a screened enclosure answers the enclosure question.
                    if (ho.PoolFence || ho.PoolScreenedEnclosure)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Is the swimming pool in an enclosed area with a 4 foot high fence and locking gate or screen enclosure with locked doors?", LogFileName);
                        if (browser.CheckBoxByIdCheck("is_swimming_pool_in_enclosed_area_or_screened_enclosure", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // The empty-pool question is asked only inside the pool branch.
                    emptyPool = ExecuteQuestionPrompt(emptyPool, "Does the property have an empty swimming pool?", "Empty Pool:");

                    if (emptyPool)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Does the property have an empty swimming pool?", LogFileName);
                        if (browser.CheckBoxByIdCheck("has_empty_swimming_pool", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    if (ho.PoolDivingboardSlide)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Does the swimming pool have diving boards or slides?", LogFileName);
                        if (browser.CheckBoxByIdCheck("has_diving_boards_or_slides", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Bite history, a vicious dog or exotic animals all answer the single animal
                // question.
                if (ho.underwriting.DogWithBiteHistory || ho.underwriting.ViciousDog || ho.underwriting.ExoticAnimals)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Are there any aggressive, vicious or exotic animals or any animals with a history of attacking or biting?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_animal_ever_bitten_requiring_medical_attention_boolean", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.underwriting.FarmAnimals)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Are there any livestock or saddle animal exposure, other than for personal use by insured or resident relative(s)?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_livestock_or_saddle_animal_non_personal_use", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (ho.underwriting.SkateboardRamp || ho.underwriting.Trampoline)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Are there any skateboard or bicycle ramps or trampolines?", LogFileName);
                    if (browser.CheckBoxByIdCheck("has_skateboard_bicycle_ramps_or_trampolines", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
            }

            // Set even when nothing was filled on this call, so any later return to the
            // submissions list reopens this submission.
            clickLeadPolicy = true;

            // Submit is tried before Next, so Submit is clicked when both buttons are present.
            if (handsFree)
            {
                // Submit/Next
                if (browser.ButtonByTextExists("Submit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Submit Button", LogFileName);
                    if (browser.ButtonByTextClick("Submit", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.ButtonByTextExists("Next"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                    if (browser.ButtonByTextClick("Next", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Submit or Next", LogFileName, true);
            }

            // Polls while the application page is still shown. On an error, a zero quote is
            // created and polling continues instead of returning.
            while (browser.LabelByTextExists("Applicant Information") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (CheckForErrors(out string error))
                {
                    CreateZeroQuote(error, "", pqMessages);

                    if (handsFree)
                    {
                        ClickSignOut(3);
                        browser.Close();
                    }

                    // Holds while an element with that id is displayed, then pauses two ticks
                    // before the next poll.
                    while (IsElementDisplayedByAttributeValue("athena-icon-circleXmark", "*", "id", 3, false))
                        CF.WaitUsingTicks(1);

                    CF.WaitUsingTicks(2);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Property Info
        /// </summary>
        /// <returns></returns>
        private string PropertyInformationPage()
        {
            // Repeats the property address entry on its own page; the fields are filled only on
            // the first visit.
            infoBox.Update(browser.SafehWnd(), "Property Information Page", LogFileName);

            if (!propertyInfoVisited)
            {
                propertyInfoVisited = true;

                if (sameAsMailing)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Property Address is same as Mailing Address", LogFileName);
                    if (browser.CheckBoxByIdCheck("same_as_mailing", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), $"Entering Property Address: {ho.Address}", LogFileName);
                if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Property Address - Street"), ho.Address, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), $"Entering Property Address 2: {ho.Address2}", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Property Address - Street Line 2"), ho.Address2, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), $"Entering Property City: {ho.City}", LogFileName);
                if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Property Address - City"), ho.City, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), $"Entering Property State: {ho.State}", LogFileName);
                if (SelectOptionByTypingTextAndAriaLabel("Property Address - State", CF.GetStateFromAbrev(ho.State)) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), $"Entering Property Zip: {ho.Zip}", LogFileName);
                if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Property Address - ZIP Code"), ho.Zip, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByTextClick("Next", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // Returns after the first detected error, leaving the scan loop to pick up whatever
            // page is shown next.
            while (IsElementDisplayedByAttributeValue("Property Information", "h2", "text", 3, false) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (CheckForErrors(out string error))
                {
                    CreateZeroQuote(error, "", pqMessages);

                    if (handsFree)
                    {
                        ClickSignOut(3);
                        browser.Close();
                    }

                    return "";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Has no visited flag: every detection clicks Confirm, and in HandsFree the wait loop
        /// clicks it again while the button is still present. The first detected error ends the
        /// wait with a zero quote.
        /// </summary>
        private string PropertyAddressConfirmationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Property Address Confirmation Page", LogFileName);
            infoBox.Update(browser.SafehWnd(), "Clicked Confirm Button", LogFileName);
            if (browser.ButtonByTextClick("Confirm", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";

            CF.WaitUsingTicks(1);

            while (IsElementDisplayedByAttributeValue("Property Address Confirmation", "h2", "text", 3, false) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (CheckForErrors(out string error))
                {
                    CreateZeroQuote(error, "", pqMessages);

                    if (handsFree)
                    {
                        ClickSignOut(3);
                        browser.Close();
                    }

                    return "";
                }

                if (handsFree)
                {
                    if (browser.ButtonByTextExists("Confirm", new[] { "NoRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Confirm Button", LogFileName);
                        if (browser.ButtonByTextClick("Confirm", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Types the client's mailing address only when it differs from the property street; when
        /// the two match, the page is just advanced.
        /// </summary>
        private string MailingInformationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Mailing Information Page", LogFileName);

            if (!mailingInfoVisited)
            {
                mailingInfoVisited = true;

                // When sameAsMailing is true, the site is assumed to hold the address from the
                // earlier checkbox and nothing is typed.
                if (!sameAsMailing)
                {
                    infoBox.Update(browser.SafehWnd(), $"Entering Mailing Address: {client.Address}", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Mailing Address - Street"), client.Address, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";

                    if (!string.IsNullOrWhiteSpace(client.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Entering Mailing Address 2: {client.Address2}", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetIdByAriaLabel($"Mailing Address - Street Line 2"), client.Address2, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), $"Entering Mailing City: {client.City}", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetIdByAriaLabel($"Mailing Address - City"), client.City, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), $"Entering Mailing State: {client.State}", LogFileName);
                    if (SelectOptionByTypingTextAndAriaLabel($"Mailing Address - State", CF.GetStateFromAbrev(client.State)) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), $"Entering Client Zip: {client.Zip}", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetIdByAriaLabel($"Mailing Address - ZIP Code"), client.Zip, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByTextClick("Next", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // Unlike the property pages, an error here does not return; polling continues until
            // the heading disappears or quoting is skipped or cancelled.
            while (IsElementDisplayedByAttributeValue("Mailing Information", "h2", "text", 3, false) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (CheckForErrors(out string error))
                {
                    CreateZeroQuote(error, "", pqMessages);
                    if (handsFree)
                    {
                        ClickSignOut(3);
                        browser.Close();
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Clicks Finalize on every detection. In HandsFree it clicks again while the button
        /// remains and the heading is still displayed, and each detected error creates a zero
        /// quote.
        /// </summary>
        private string MailingAddressConfirmationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Mailing Address Confirmation Page", LogFileName);
            infoBox.Update(browser.SafehWnd(), "Clicked Finalize Button", LogFileName);
            if (browser.ButtonByTextClick("Finalize", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";

            while (IsElementDisplayedByAttributeValue("Mailing Address Confirmation", "h2", "text", 3, false) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (CheckForErrors(out string error))
                {
                    CreateZeroQuote(error, "", pqMessages);

                    if (handsFree)
                    {
                        ClickSignOut(3);
                        browser.Close();
                    }
                }

                if (handsFree)
                {
                    if (browser.ButtonByTextExists("Finalize", new[] { "NoRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Finalize Button", LogFileName);
                        if (browser.ButtonByTextClick("Finalize", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Reads the status paragraph and stops on a declined status; otherwise it moves forward
        /// and waits for the page to change.
        /// </summary>
        private string StatusPage()
        {
            infoBox.Update(browser.SafehWnd(), "Status Page", LogFileName);
            // Gets the text of a paragraph matching "Status: " as a regular expression.
            string status = browser.ElementByTagAndAttributeValueGetText("p", "text", "Status: ", new[] { "UseRegEx", "Highlight" });

            // The upper-cased text must contain "STATUS: DECLINED"; a blank or missing status goes
            // on as not declined.
            if (!string.IsNullOrWhiteSpace(status) && status.ToUpper().Contains("STATUS: DECLINED"))
            {
                CreateZeroQuote($"Trident has declined this quote. No reason provided on Status Page.");
                // The raw status text becomes the result returned to the caller.
                result = status;

                // valid is cleared and the window closed only in HandsFree; interactively the
                // browser stays open with the zero quote already created.
                if (handsFree)
                {
                    ClickSignOut(3);
                    valid = false;
                    browser.Close();
                }

                return result;
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByTextClick("Next", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            while (IsElementDisplayedByAttributeValue("Status", "h2", "text", 3, false) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (CheckForErrors(out string error))
                {
                    CreateZeroQuote(error, "", pqMessages);

                    if (handsFree)
                    {
                        ClickSignOut(3);
                        browser.Close();
                    }
                }
            }

            browser.WaitForComplete();
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills coverage limits, percentages, payment plan, alarms, roof years, deductibles,
        /// protection and discount lists on the first visit, including the two discount prompts. It
        /// then advances and polls for errors until the Coverage Limits heading goes away.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);

            if (!coveragePageVisited)
            {
                coveragePageVisited = true;

                // The Coverage A id is looked up once so the same element can be read from and
                // then written to.
                string id = GetIdByAriaLabel("Coverage A Limit");

                // When coverageA is blank or "0", the site's own value is read and typed back, so
                // GetCurrentCoverages still has an amount to report.
                if (string.IsNullOrWhiteSpace(coverageA) || coverageA == "0")
                    coverageA = browser.TextBoxByIdGetValue(id);

                infoBox.Update(browser.SafehWnd(), $"Entering Coverage A: {coverageA}", LogFileName);
                if (browser.TextBoxByIdSetValue(id, coverageA, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), $"Selecting Coverage B%: {coverageBPercent}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Percent of Coverage Limit for Other Structures"), coverageBPercent);

                infoBox.Update(browser.SafehWnd(), $"Selecting Coverage C%: {coverageCPercent}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Personal Property Coverage"), coverageCPercent);
                // Pauses after the C percent choice; the replacement cost list that follows is
                // used only when C is not "0%".
                CF.WaitUsingTicks(2);

                if (coverageCPercent != "0%")
                {
                    infoBox.Update(browser.SafehWnd(), $"Selecting Personal Property Replacement Cost: {pprc}", LogFileName);
                    SelectListOptionBySpanId(browser.SpanByTextGetId("Personal Property Replacement Cost Coverage"), pprc);
                }

                // Payment Plan
                if (mortgageBilled)
                {
                    // Mortgagee billing is checked before the payment plan is chosen.
                    infoBox.Update(browser.SafehWnd(), "Checking Mortgagee Billed", LogFileName);
                    if (browser.CheckBoxByIdCheck("mortgagee_billed", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), $"Selecting Payment Plan: {paymentPlan}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Payment Plan Details"), paymentPlan);
                    
                // LAW & ORD
                infoBox.Update(browser.SafehWnd(), $"Selecting Law & Ord: {lawOrd}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Percent of Coverage Limit for Law and Ordinance"), lawOrd);

                infoBox.Update(browser.SafehWnd(), $"Selecting Burglar Alarm: {burglarAlarm}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Burglar Alarm In Place"), burglarAlarm);

                infoBox.Update(browser.SafehWnd(), $"Selecting Fire Alarm & Sprinkler: {fireAlarm}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Alarm Type and Sprinkler Type"), fireAlarm);

                id = GetIdByAriaLabel("Year Built");

                // Year Built is typed only when the input is enabled; a disabled box keeps the
                // site's value.
                if (!browser.TextBoxByIdIsDisabled(id))
                {
                    infoBox.Update(browser.SafehWnd(), $"Entering Year Built: {ho.YearBuilt}", LogFileName);
                    if (browser.TextBoxByIdSetValue(id, ho.YearBuilt, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), $"Entering Roof Year: {roofYear}", LogFileName);
                if (browser.TextBoxByIdSetValue(GetIdByAriaLabel("Year of Roof"), roofYear, new[] { "Highlight", "ClearUsingKeyboard" }) == "No Page") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), $"Selecting Non-Hurricane Deductible: {aop}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Non-Hurricane Deductible"), aop);

                infoBox.Update(browser.SafehWnd(), $"Selecting Hurricane Deductible Percentage: {hurricaneDed}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Hurricane Deductible Percentage"), hurricaneDed);

                infoBox.Update(browser.SafehWnd(), $"Selecting Opening Protection: {openingProtection}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Opening Protection"), openingProtection);

                infoBox.Update(browser.SafehWnd(), $"Selecting Type of Security: {securityType}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Type of Security"), securityType);

                // The prompt returns the stored value unchanged when it is not blank or the run is
                // HandsFree. Otherwise it asks, and ticking always-use saves the answer under the
                // named default.
                smartHomeWaterProt = ExecuteQuestionPrompt(smartHomeWaterProt, "Select the Smart Home Water Protection Discount", smartHomeWaterOptions, "Smart Home Water Protection Discounts:", "TridentSmartHomeWaterDiscount");

                infoBox.Update(browser.SafehWnd(), $"Selecting Smart Home Water Protection Discounts: {smartHomeWaterProt}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Smart Home Water Protection Discounts"), smartHomeWaterProt);

                // yesNoList comes from the base class. This prompt saves under the HVAC default
                // name in the same way.
                hvacMaint = ExecuteQuestionPrompt(hvacMaint, "Select if lead has a HVAC Maintenance Contract", yesNoList, "HVAC Maintenance Contract:", "TridentHVACMaintContract");

                infoBox.Update(browser.SafehWnd(), $"Selecting HVAC Maintenance Contract: {hvacMaint}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("HVAC Maintenance Contract"), hvacMaint);

                infoBox.Update(browser.SafehWnd(), $"Selecting Sinkhole Coverage: {sinkholeCoverage}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Sinkhole Coverage"), sinkholeCoverage);
                
                infoBox.Update(browser.SafehWnd(), $"Selecting ACV Roof Coverage: {acvRoofCoverage}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("ACV Roof Coverage"), acvRoofCoverage);
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByTextClick("Next", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            while (IsElementDisplayedByAttributeValue("Coverage Limits", "h2", "text", 3, false) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (CheckForErrors(out string error))
                {
                    CreateZeroQuote(error, "", pqMessages);

                    if (handsFree)
                    {
                        ClickSignOut(3);
                        browser.Close();
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills liability, medical payments, package and add-on coverages, the number of losses
        /// and the wind mitigation lists, then triggers Calculate. A rejected calculation whose
        /// message points at wind mitigation, or is the generic error, gets one retry with the wind
        /// mitigation lists reset. Any other error, or a second one, produces a zero quote.
        /// </summary>
        private string AdditionalCoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Additional Coverages Page", LogFileName);

            if (!additionalCoveragePageVisited)
            {
                additionalCoveragePageVisited = true;
                infoBox.Update(browser.SafehWnd(), $"Selecting Personal Liability Limit: {coverageE}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Personal Liability Limit"), coverageE);

                infoBox.Update(browser.SafehWnd(), $"Selecting Medical Payments Limit: {coverageF}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Medical Payments Limit"), coverageF);

                infoBox.Update(browser.SafehWnd(), $"Select Protection Plus Package: {package}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Protection Plus Package"), package);
                // The chosen package is recorded in the messages as soon as it is selected.
                pqMessages += $"Quoted with The Protection Plus Package: ({package})." + Environment.NewLine + Environment.NewLine;

                infoBox.Update(browser.SafehWnd(), $"Selecting Animal Liability Coverage: {animalLiability}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Animal Liability Coverage"), animalLiability);

                infoBox.Update(browser.SafehWnd(), $"Selecting Screen Enclosure Coverage: {screenedEnclosureCoverage}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Screen Enclosure Coverage"), screenedEnclosureCoverage);

                infoBox.Update(browser.SafehWnd(), $"Selecting Fungi Coverage: {fungiMold}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Fungi Coverage"), fungiMold);

                infoBox.Update(browser.SafehWnd(), $"Selecting Water Back Up And Sump Discharge Coverage: {waterBackupSump}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Water Back Up And Sump Discharge Coverage"), waterBackupSump);

                infoBox.Update(browser.SafehWnd(), $"Selecting Limited Water Damage Coverage: {limitedWater}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Limited Water Damage Coverage"), limitedWater);

                infoBox.Update(browser.SafehWnd(), $"Selecting Number Of Losses: {numberOfLosses}", LogFileName);
                SelectListOptionBySpanId(browser.SpanByTextGetId("Number Of Losses"), numberOfLosses);

                // The wind mitigation lists are set last, after the coverages.
                SetWindMits();
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName);
                if (browser.ButtonByTextClick("Calculate", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Calculate", LogFileName, true);
            }

            // Limits the wind mitigation reset to one attempt per call.
            bool wasReset = false;

            while (IsElementDisplayedByAttributeValue("Additional Coverage Options", "h2", "text", 3, false) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (CheckForErrors(out string error))
                {
                    // The second comparison must exactly match TranslateError's text for a bare
                    // "Error". The first catches the translated wind mitigation message, whose
                    // wording contains "System Defaults". Changing either wording in
                    // TranslateError disables this retry.
                    if (!wasReset && (error.Contains("System Default") || error == "Trident is reporting a generic error about the quote and cannot continue. Please contact Trident for further details."))
                    {
                        wasReset = true;
                        infoBox.Update(browser.SafehWnd(), "Wind Mits are being reset to System Default", LogFileName);
                        pqMessages += "All wind mits on carrier site were set to System Default so the quote could complete." + Environment.NewLine + Environment.NewLine;
                        Logging.writeLog("Setting Wind Mits to default due to error", LogFileName);
                        // Roof covering is reset to Other; the other nine lists are reset to
                        // System Default.
                        roofCovering = "Other";
                        terrain = "System Default";
                        fbcWindSpeed = "System Default";
                        windSpeedDesign = "System Default";
                        internalPressure = "System Default";
                        wbdr = "System Default";
                        roofShape = "System Default";
                        swr = "System Default";
                        roofDeckAttachment = "System Default";
                        roofWallConnection = "System Default";
                        // The lists are selected again with the reset values, and the calculation
                        // is triggered again in HandsFree or requested from the user.
                        SetWindMits();

                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName);
                            if (browser.ButtonByTextClick("Calculate", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Calculate", LogFileName, true);
                        }
                    }
                    else
                    {
                        // Errors of any other kind, and any error after the reset, end with a zero
                        // quote while the loop keeps polling.
                        CreateZeroQuote(error, "", pqMessages);

                        if (handsFree)
                        {
                            ClickSignOut(3);
                            browser.Close();
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Generates the quote once, waits for the result, and copies the wind mitigation values
        /// the site used into the messages. It then reads the premium and records the quote when
        /// the premium is nonzero and new. Afterwards it waits while the rating navigation is
        /// present.
        /// </summary>
        private string CalculatedPremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            // The generate, capture and save steps run only on the first visit, so rescans of this
            // page do not create duplicate quotes.
            if (!calculatedPremiumPageVisited)
            {
                calculatedPremiumPageVisited = true;

                browser.WaitForComplete();
                infoBox.Update(browser.SafehWnd(), "Clicked Generate Quote", LogFileName);
                if (browser.ButtonByTextClick("Generate Quote", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                // Check for results or error.
                while (IsElementDisplayedByAttributeValue("Calculated Premium", "h2", "text", 3, true) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);

                    if (CheckForErrors(out string error))
                    {
                        CreateZeroQuote(error, "", pqMessages);

                        if (handsFree)
                        {
                            ClickSignOut(3);
                            browser.Close();
                        }
                    }
                }
                
                browser.WaitForComplete();
                infoBox.Update(browser.SafehWnd(), "Clicking Calculated Premium tab", LogFileName);
                // The Calculated Premium tab is opened before its inputs are read below.
                if (browser.SpanByTextClick("Calculated Premium") == "NoPage") return "Closed Unexpectedly";

                // Reads the wind mitigation values the site rated with, each from the input found
                // by its aria-label, so the messages show the values actually used. SWR comes from
                // the Roof Subshape input.
                pqMessages += $"The following wind mits were used for the quote:" + Environment.NewLine +
                              $"Age of Home: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Age Of Home Relative To 2002"))}" + Environment.NewLine +
                              $"Roof Cover: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Roof Cover"))}" + Environment.NewLine +
                              $"Terrain: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Terrain"))}" + Environment.NewLine +
                              $"FBC Wind Speed: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("FBC Wind Speed"))}" + Environment.NewLine +
                              $"Wind Speed Of Design: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Wind Speed Of Design"))}" + Environment.NewLine +
                              $"Internal Pressure: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Internal Pressure"))}" + Environment.NewLine +
                              $"Wind Borne Debris Region: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Wind Borne Debris Region"))}" + Environment.NewLine +
                              $"Roof Shape: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Roof Shape"))}" + Environment.NewLine +
                              $"Opening Protection: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Opening Protection"))}" + Environment.NewLine +
                              $"SWR: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Roof Subshape"))}" + Environment.NewLine +
                              $"Roof Deck Attachment: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Roof Deck Attachment"))}" + Environment.NewLine +
                              $"Roof Wall Connection: {browser.TextBoxByIdGetValue(GetIdByAriaLabel("Roof Wall Connection"))}" + Environment.NewLine;
                // The total premium text is passed through CF.GetNumbersAndDecimalOnly before
                // comparison.
                string premium = CF.GetNumbersAndDecimalOnly(browser.TextBoxByIdGetValue("total_premium"));

                // A premium equal to "0" or to the current wo is not saved.
                if (premium != "0" && premium != wo)
                {
                    wo = premium;
                    // Coverages are written into the PQ before the quote is created.
                    GetCurrentCoverages();

                    infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                    // The description records which package was quoted.
                    addDesc += $"Quoted with {package} package, ";

                    // The current portal URL is turned into a bridge link when its last segment
                    // yields an id; otherwise the portal URL itself is stored.
                    string quoteURL = browser.GETURL();
                    string nautilusId = GetPolicyIdFromURL(quoteURL);

                    if (!string.IsNullOrWhiteSpace(nautilusId))
                    {
                        quoteURL = ConvertToNautilusURL(nautilusId);
                    }

                    PQ.urlQuote = quoteURL;
                    PQ.PremiumText = wo;

                    if (handsFree)
                    {
                        // HandsFree saves the quote, signs out, closes a leftover dialog titled
                        // "Message from webpage" if one exists, and closes the browser.
                        CreateQuote();
                        ClickSignOut(3);

                        if (CF.DialogBoxExist("Message from webpage"))
                            DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());

                        CF.WaitUsingTicks(1);
                        if (browser.Exists) browser.Close();
                    }
                    else
                    {
                        // Interactively, CreateQuote runs after the prompt to adjust the
                        // description, and the user is told to log out and close the site to move
                        // on.
                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                        CreateQuote();
                        infoBox.Update(browser.SafehWnd(), $"Logout and Close {CarrierName} site to continue with next quote", LogFileName, true);
                    }
                }
            }

            // Waits while the rating navigation list exists, so this handler keeps control until
            // the user leaves the results or quoting is skipped or cancelled.
            while (DoesElementExistByAttributeValue("rating-nav", "ul", "data-testid") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (CheckForErrors(out string error))
                {
                    CreateZeroQuote(error, "", pqMessages);

                    if (handsFree)
                    {
                        ClickSignOut(3);
                        browser.Close();
                    }
                }
            }

            return "";
        }
        #endregion
        #endregion

        #region Helper Functions

        /// <summary>
        /// Gets the Carrier entity type from the submitted type.
        /// NOTE: Entity type is for residential carriers only, commercial lines use different names.
        /// </summary>
        /// <param name="Submitted">The submitted entity type.</param>
        /// <returns>Returns the carrier entity type or empty string if lookup fails.</returns>
        private static string GetEntityType(string Submitted) => Submitted switch
        {
            "Individual" => "",
            "Corporation" => "",
            "Entity" => "",
            "Estate" => "",
            "INC" => "",
            "LLC" => "",
            "Trust" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Carrier name prefix from the submitted prefix.
        /// </summary>
        /// <param name="Submitted">The submitted prefix.</param>
        /// <returns>Returns the carrier prefix or empty string if lookup fails.</returns>
        private static string GetNamePrefix(string Submitted) => Submitted switch
        {
            "Mr." => "",
            "Mrs." => "",
            "Ms." => "",
            "Miss" => "",
            "Dr." => "",
            "Prof." => "",
            "Hon." => "",
            "Rev." => "",
            "Father" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Carrier suffix from the submitted suffix.
        /// </summary>
        /// <param name="Submitted">The submitted suffix name.</param>
        /// <returns>Returns the carrier suffix or empty string if lookup fails.</returns>
        private static string GetNameSuffix(string Submitted) => Submitted switch
        {
            "I" => "",
            "II" => "",
            "III" => "",
            "IV" => "",
            "Sr." => "",
            "Jr." => "",
            "Esq." => "",
            "D.D.S" or "D.D.S." => "",
            "M.D." => "",
            "Ph.D." => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Carrier gender from the submitted gender.
        /// </summary>
        /// <param name="Submitted">The submitted gender.</param>
        /// <returns>Returns the carrier gender or empty string if lookup fails.</returns>
        private static string GetGender(string Submitted) => Submitted switch
        {
            "Male" => "",
            "Female" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Carrier suffix from the submitted suffix.
        /// </summary>
        /// <param name="Submitted">The submitted suffix.</param>
        /// <returns>Returns the carrier suffix or empty string if lookup fails.</returns>
        private static string GetSuffix(string Submitted) => Submitted switch
        {
            "I" => "",
            "II" => "",
            "III" => "",
            "IV" => "",
            "Sr." => "",
            "Jr." => "",
            "Esq." => "",
            "D.D.S." => "",
            "M.D." => "",
            "Ph.D." => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Carrier marital status from the submitted marital status.
        /// </summary>
        /// <param name="Submitted">The submitted marital status.</param>
        /// <returns>Returns the carrier marital status or empty string if lookup fails.</returns>
        private static string GetMaritalStatus(string Submitted) => Submitted switch
        {
            "Single" => "",
            "Married" => "",
            "Widowed" => "",
            "Divorced" => "",
            "Separated" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Carrier Education Level from the submitted Education Level.
        /// </summary>
        /// <param name="Submitted">The submitted Education Level.</param>
        /// <returns>Returns the carrier education level or empty string if lookup fails.</returns>
        private static string GetEducationLevel(string Submitted) => Submitted switch
        {
            "No High School Diploma" => "",
            "High School Diploma" => "",
            "Some College - No Degree" => "",
            "Vocational/Technical Degree" => "",
            "Associates Degree" => "",
            "Bachelors" => "",
            "Masters" => "",
            "Phd" => "",
            "Medical Degree" => "",
            "Law Degree" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Relationship To Insured from the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted relationship to insured.</param>
        /// <returns>Returns the carrier relationship or empty string if lookup fails.</returns>
        private static string GetRelationshipToInsured(string Submitted) => Submitted switch
        {
            "" => "",
            "Spouse" => "",
            "Child" => "",
            "Parent" => "",
            "Grandchild" => "",
            "Grandparent" => "",
            "Other Relative" => "",
            "Roommate" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Industry from the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted industry.</param>
        /// <returns>Returns the carrier industry or empty string if lookup fails.</returns>
        private static string GetIndustry(string Submitted) => Submitted switch
        {
            "Homemaker/House person" => "",
            "Retired" => "",
            "Disabled" => "",
            "Unemployed" => "",
            "Agriculture/Forestry/Fishing" => "",
            "Art/Design/Media" => "",
            "Banking/Finance/Real Estate" => "",
            "Business/Sales/Office" => "",
            "Construction/Energy Trades" => "",
            "Education/Library" => "",
            "Engineer/Architect/Science/Math" => "",
            "Government/Military" => "",
            "Information Technology" => "",
            "Insurance" => "",
            "Legal/Law Enforcement/Security" => "",
            "Maintenance/Repair/Housekeeping" => "",
            "Manufacturing/Production" => "",
            "Medical/Social Services/Religion" => "",
            "Personal Care/Service" => "",
            "Restaurant/Hotel Services" => "",
            "Sports/Recreation" => "",
            "Student" => "",
            "Travel/Transportation/Warehousing" => "",
            "Other" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Credit Score from the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted credit score.</param>
        /// <returns>Returns the carrier credit score or empty string if lookup fails.</returns>
        private static string GetCreditScore(string Submitted) => Submitted switch
        {
            "Excellent" => "",
            "Very Good" => "",
            "Average" => "",
            "Below Average" => "",
            "Poor" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the whether the mortgagee is billed or not.
        /// </summary>
        /// <param name="Submitted">The submitted option from BelmeRo</param>
        /// <returns>Returns the bool having the mortgage billed or not</returns>
        private static bool GetMortgageBilled(string Submitted) => Submitted switch
        {
            "Mortgage Billed" => true,
            "Insured Pay Plan" or "Insured Full Pay" => false,
            _ => false,
        };

        /// <summary>
        /// Only "Insured Pay Plan" maps to the four-pay plan; mortgage billed, full pay and unknown
        /// values all use the annual plan.
        /// </summary>
        private static string GetPaymentPlan(string submitted) => submitted switch
        {
            "Mortgage Billed" => "Annual Payment Plan",
            "Insured Pay Plan" => "Budget 4-Pay Payment Plan",
            "Insured Full Pay" => "Annual Payment Plan",
            _ => "Annual Payment Plan",
        };

        /// <summary>
        /// Gets the Dog Breed from the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted dog breed.</param>
        /// <returns>Returns the carrier dog breed or empty string if lookup fails.</returns>
        private static string GetDogBreed(string Submitted) => Submitted switch
        {
            "Affenpinscher" => "",
            "Afghan Hound" => "",
            "Airedale Terrier" => "",
            "Akita" => "",
            "Alaskan Malamute" => "",
            "American Bandogge Mastiff" => "",
            "American Bulldog" => "",
            "American English Coonhound" => "",
            "American Eskimo Dog" => "",
            "American Foxhound" => "",
            "American Hairless Terrier" => "",
            "American Staffordshire Terrier" => "",
            "American Water Spaniel" => "",
            "Anatolian Shepherd" => "",
            "Australian Shepherd" => "",
            "Australian Terrier" => "",
            "Basenji" => "",
            "Basset Hound" => "",
            "Beagle" => "",
            "Bearded Collie" => "",
            "Beauceron" => "",
            "Bedlington Terrier" => "",
            "Belgian Malinois" => "",
            "Belgian Sheepdog" => "",
            "Belgian Tervuren" => "",
            "Bergamasco" => "",
            "Bernese Mountain Dog" => "",
            "Bichon Frise" => "",
            "Black and Tan Coonhound" => "",
            "Black Russian Terrier" => "",
            "Bloodhound" => "",
            "Bluetick Coonhound" => "",
            "Boerboel" => "",
            "Border Collie" => "",
            "Border Terrier" => "",
            "Borzoi" => "",
            "Boston Terrier" => "",
            "Bouvier des Flandres" => "",
            "Boxer" => "",
            "Boykin Spaniel" => "",
            "Brazilian Mastiffs" => "",
            "Briard" => "",
            "Brittany" => "",
            "Brussels Griffon" => "",
            "Bullmastiff" => "",
            "Cairn Terrier" => "",
            "Canaan Dog" => "",
            "Cane Corso" => "",
            "Cardigan Welsh Corgi" => "",
            "Catahoula Leopard" => "",
            "Caucasian Mountain Dog" => "",
            "Cavalier King Charles Spaniel" => "",
            "Cesky Terrier" => "",
            "Chesapeake Bay Retriever" => "", 
            "Chihuahua" => "",
            "Chinese Crested Dog" => "",
            "Chinese Shar Pei" => "",
            "Chinook" => "",
            "Chow Chow" => "",
            "Clumber Spaniel" => "", 
            "Cocker Spaniel" => "",
            "Collie" => "",
            "Coton de Tulear" => "",
            "Curly-Coated Retriever" => "",
            "Dachshund" => "",
            "Dalmatian" => "",
            "Dandie Dinmont Terrier" => "",
            "Dingo" => "",
            "Doberman Pinscher" => "",
            "Dogue de Bordeaux" => "",
            "English Bulldog" => "",
            "English Cocker Spaniel" => "",
            "English Foxhound" => "",
            "English Setter" => "",
            "English Springer Spaniel" => "",
            "English Toy Spaniel" => "",
            "Entlebucher Mountain Dog" => "",
            "Field Spaniel" => "",
            "Finnish Lapphund" => "",
            "Finnish Spitz" => "",
            "Flat-Coated Retriever" => "",
            "French Bulldog" => "",
            "Fox Terrier" => "",
            "German Pinscher" => "",
            "German Shepherd" => "",
            "German Shorthaired Pointer" => "",
            "German Wirehaired Pointer" => "", 
            "Giant Schnauzer" => "",
            "Glen of Imaal Terrier" => "",
            "Golden Retriever" => "",
            "Gordon Setter" => "",
            "Great Dane" => "",
            "Great Pyrenees" => "",
            "Greater Swiss Mountain Dog" => "",
            "Greyhound" => "",
            "Harrier" => "",
            "Havanese" => "",
            "Ibizan Hound" => "",
            "Icelandic Sheepdog" => "",
            "Irish Setter" => "",
            "Irish Terrier" => "",
            "Irish Water Spaniel" => "",
            "Irish Wolfhound" => "",
            "Italian Greyhound" => "",
            "Japanese Chin" => "",
            "Keeshond" => "",
            "Kerry Blue Terrier" => "", 
            "Komondor" => "",
            "Korean Jindo" => "",
            "Kuvasz" => "",
            "Kyiapso" => "",
            "Labrador Retriever" => "",
            "Lakeland Terrier" => "", 
            "Leonberger" => "",
            "Lhasa Apso" => "",
            "Lowchen" => "",
            "Maltese" => "",
            "Manchester Terrier" => "",
            "Mastiff" => "",
            "Miniature Bull Terrier" => "", 
            "Miniature Pinscher" => "",
            "Miniature Schnauzer" => "",
            "Mixed Breed" => "",
            "Neapolitan Mastiff" => "",
            "Newfoundland" => "",
            "Norfolk Terrier" => "",
            "Norwegian Buhund" => "",
            "Norwegian Elkhound" => "",
            "Norwegian Lundehund" => "",
            "Norwich Terrier" => "",
            "Nova Scotia Duck-Tolling Retriever" => "",
            "Old English Sheepdog" => "",
            "Otterhound" => "",
            "Ovtcharka" => "",
            "Papillon" => "",
            "Parson Russell Terrier" => "",
            "Pekingese" => "",
            "Pembroke Welsh Corgi" => "",
            "Petit Basset Griffon Vendeen" => "",
            "Pharaoh Hound" => "",
            "Pit Bull" => "",
            "Plott" => "",
            "Pointer" => "",
            "Polish Lowland Sheepdog" => "",
            "Pomeranian" => "",
            "Poodle" => "",
            "Portuguese Podengo Pequeno" => "",
            "Portuguese Water Dog" => "",
            "Presa Canario" => "",
            "Pug" => "",
            "Puli" => "",
            "Pyrenean Shepherd" => "",
            "Rat Terrier" => "",
            "Rhodesian Ridgeback" => "",
            "Rottweiler" => "",
            "Russell Terrier" => "",
            "St. Bernard" => "",
            "Saluki" => "",
            "Samoyed" => "",
            "Schipperke" => "",
            "Scottish Deerhound" => "",
            "Scottish Terrier" => "",
            "Sealyham Terrier" => "",
            "Shetland Sheepdog" => "",
            "Shiba Inu" => "",
            "Shih Tzu" => "",
            "Siberian Husky" => "",
            "Silky Terrier" => "",
            "Skye Terrier" => "",
            "Smooth Fox Terrier" => "",
            "Soft-Coated Wheaten Terrier" => "",
            "Spinone Italiano" => "",
            "Staffordshire Bull Terrier" => "",
            "Standard Schnauzer" => "",
            "Sussex Spaniel" => "",
            "Swedish Vallhund" => "",
            "Thai Ridgeback" => "",
            "Tibetan Mastiff" => "",
            "Tibetan Spaniel" => "",
            "Tibetan Terrier" => "",
            "Treeing Walker Coonhound" => "",
            "Vizsla" => "",
            "Weimaraner" => "",
            "Welsh Springer Spaniel" => "",
            "Welsh Terrier" => "", 
            "West Highland White Terrier" => "",
            "Whippet" => "",
            "Wire Fox Terrier" => "",
            "Wirehaired Pointing Griffon" => "",
            "Wirehaired Vizsla" => "",
            "Wolf" => "",
            "Xoloitzcuintli" => "",
            "Yorkshire Terrier" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the number of open claims from the claims list based on claim date and paid flags.
        /// </summary>
        /// <param name="claims">List of claims from the Lead Database</param>
        /// <returns>The number of open claims based on date limitations imposed by carrier</returns>
        private int GetNumberOfOpenClaims(List<QRFrontDoor.Claim> claims)
        {
            // The reference date is taken once, so every claim is measured against the same
            // moment.
            DateTime date = DateTime.Now;
            int notPaid = 0;

            foreach (var x in claims)
            {
                // Paid claims, and claims whose date text does not parse, are not counted.
                if (x.Paid || !DateTime.TryParse(x.Date, out var claimDate))
                    continue;

                // Claims more than 6 months from today, as CF.GetMonthsDifferenceBetweenDates
                // measures it, are not counted. For example, an unpaid claim 3 months old counts
                // and one 8 months old does not.
                if (CF.GetMonthsDifferenceBetweenDates(date.ToShortDateString(), claimDate.ToShortDateString()) > 6)
                    continue;

                notPaid++;
            }

            // An empty list returns 0.
            return notPaid;
        }

        /// <summary>
        /// Maps the claim count to the site's loss buckets: 0 to 3 become the same digit as text, 4
        /// or more become "4 or More", and the default arm also sends negative counts to "4 or
        /// More".
        /// </summary>
        private string GetNumberOfPriorLosses(int losses) => losses switch
        {
            0 => "0",
            1 => "1",
            2 => "2",
            3 => "3",
            4 or > 4 => "4 or More",
            _ => "4 or More"
        };

        /// <summary>
        /// Gets the Claim Detail from the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted claim detail.</param>
        /// <returns>Returns the carrier claim detail or empty string if lookup fails.</returns>
        private static string GetClaimDetail(string Submitted) => Submitted switch
        {
            "Falling Objects" => "",
            "Lightning" => "",
            "Hail" => "",
            "Wind" => "",
            "Hurricane" => "",
            "Earthquake" => "",
            "Landslide" => "",
            "Flood" => "",
            "Tornado" => "",
            "Sinkhole" => "",
            "Loss Assessment - Act of God" => "",
            "Loss Assessment - Non Act of God" => "",
            "Electrical Fire" => "",
            "Fireplace Fire" => "",
            "Heating System Fire" => "",
            "Woodburning Stove Fire" => "",
            "Grease Fire" => "",
            "Smoking, Matches Fire" => "",
            "Storage of combustible materials Fire" => "",
            "Off Premises Fire" => "",
            "Undetermined Fire" => "",
            "Animal Bite - Bodily Injury" => "",
            "Animal Related (non-bite) - Bodily Injury" => "",
            "Fall on Ice and Snow - Bodily Injury" => "",
            "Fall Inside Home - Bodily Injury" => "",
            "Fall Outside Home - Bodily Injury" => "",
            "Sports Related - Bodily Injury" => "",
            "Other Bodily Injury" => "",
            "Animal Related - Property Damage" => "",
            "Sports Related - Property Damage" => "",
            "Property Damage to Property of Others" => "", 
            "Residence Employee Liability" => "",
            "Additional Dwelling Rented to Others Liability" => "",
            "Additional Dwelling Maintained by Insured Liability" => "",
            "Business Pursuits Liability" => "",
            "Incidental Office Occupancy Liability" => "",
            "Day Care Liability" => "",
            "All Terrain Vehicle Liability" => "",
            "Snowmobile Liability" => "",
            "Watercraft Liability" => "",
            "Theft" => "",
            "Mysterious Disappearance - On Premises" => "",
            "Mysterious Disappearance - Off Premises" => "",
            "Plumbing" => "",
            "Sewer Back-up" => "",
            "Water Damage" => "",
            "Credit Card" => "",
            "Money" => "",
            "Securities" => "",
            "Computer" => "",
            "Refrigerator Contents" => "",
            "SPP Physical Damage" => "",
            "Watercraft Physical Damage" => "",
            "Other Personal Property" => "",
            "Explosion" => "",
            "Falling Trees" => "",
            "Glass" => "",
            "Smoke" => "",
            "Vandalism, Riot, Civil Commotion" => "",
            "Other Physical Damage" => "",
            _ => "" 
        };

        /// <summary>
        /// Gets the form type value from the lead submitted.
        /// </summary>
        /// <param name="Submitted">The submitted form type name.</param>
        /// <returns>The form type selected</returns>
        private static string GetFormType(string Submitted) => Submitted switch
        {
            "HO-3: Home Owners Policy" => "Property HO-3",
            "HO-4: Renters Policy. (Renting property and just insuring contents.)" => "", 
            "HO-5: Comprehensive Home Owners Policy" => "",
            "HO-6: Condo Owners Policy" => "",
            "HO-8: Actual Cash Value" => "",
            "DP-1: Dwelling Fire (Basic)" => "",
            "DP-3 Dwelling Fire/Renters" => "",
            "MHO: Mobile Home Owners Policy" => "",
            "MDP: Mobile Home Dwelling Fire/Renters" => "",
            _ => ""
        };

        /// <summary>
        /// Gets the usage type from the lead.
        /// </summary>
        /// <param name="Submitted">The submitted usage type name.</param>
        /// <returns>The usage type selected</returns>
        private static string GetUsageType(string Submitted) => Submitted switch
        {
            "Primary" or "Secondary" or "Seasonal" => "Owner",
            "Rental" => "Tenant",
            "Vacant" => "Vacant/Unoccupied",
            _ => "Owner",
        };

        /// <summary>
        /// Gets the rental term for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted rental term</param>
        /// <returns>The rental term listed for the usage type selected</returns>
        private static string GetRentalTerm(string Submitted) => Submitted switch
        {
            "Daily" => "",
            "Weekly" => "",
            "Monthly" => "",
            "Quarterly" => "",
            "Semi-Annual" => "",
            "Annual" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Homestead Exempt Option for the home.
        /// </summary>
        /// <param name="Submitted">The submitted times that the home is occupied.</param>
        /// <returns>Returns the carrier homestead exempt option or empty string if lookup fails.</returns>
        private string GetMonthsOccupied(string Submitted)
        {
            // Nine or more months means primary. It becomes Homestead Exempt only when the home is
            // not a new purchase and the usage type is Primary, and that choice is noted in
            // pqMessages.
            switch (Submitted)
            {
                case "9 months or more":
                    if (ho.NewPurchase != "Yes" && ho.UsageType == "Primary")
                    {
                        pqMessages += "Usage Type set to Homestead Exempt (Primary).\r\n";
                        return "Homestead Exempt (Primary)";
                    }

                    return "Occupied > 9 Months (Primary)";
                // Four to eight months maps to the over-90-day seasonal option, and zero to three
                // months to the under-90-day option.
                case "4 - 8 months":
                    return "Occupied > 90 Days (Seasonal)";
                case "0 - 3 months":
                    return "Occupied < 90 Days (Seasonal)";
                // Blank or unknown values are treated as primary occupancy without the homestead
                // option.
                default:
                    return "Occupied > 9 Months (Primary)";
            }
        }

        /// <summary>
        /// Gets the Carrier miles to coast value based on the submitted miles in feet.
        /// </summary>
        /// <param name="Submitted">The submitted miles in feet.</param>
        /// <returns>Returns the carrier miles to coast or string if lookup fails.</returns>
        private static string GetMilesToCoast(string Submitted)
        {
            double converted = CF.ConvertStringToInteger(Submitted);

            // Miles values
            if (converted >= 30)
                return "";
            else if (converted > 25)
                return "";
            else if (converted > 20)
                return "";
            else if (converted > 15)
                return "";
            else if (converted > 5)
                return "";
            else if (converted > 4)
                return "";
            else if (converted > 3)
                return "";
            else if (converted > 2)
                return "";
            else if (converted > 1)
                return "";
            else if (converted == 1)
                return "";
            else
            {
                // Feet values
                double feetConverted = converted * 5280;

                if (feetConverted >= 2501)
                    return "";
                else if (feetConverted > 2000)
                    return "";
                else if (feetConverted > 1500)
                    return "";
                else if (feetConverted > 1000)
                    return "";
                else if (feetConverted > 500)
                    return "";
                else
                    return "";
            }
        }

        /// <summary>
        /// Gets age of the home for the property type.
        /// </summary>
        /// <param name="YearBuilt">The submitted year of the home.</param>
        /// <returns>The age of the home</returns>
        private int GetAgeOfHomeNum(string YearBuilt)
        {
            int year = CF.ConvertStringToInteger(YearBuilt);
            return DateTime.Now.Year - year;
        }

        /// <summary>
        /// Gets the Structure Type for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted structure type.</param>
        /// <returns>Returns true if the structure type is ineligible.</returns>
        private static bool GetIneligableStructureType(string Submitted) => Submitted switch
        {
            // Valid
            "Single Family" or "Townhouse (End Unit)" or "Townhouse (Center Unit)" or "Rowhouse(End Unit)" or "Rowhouse(Center Unit)" => false,
            // Invalid
            "Duplex" or "Triplex" or "Quadplex" or "Condo" or "Apartment" or "Mobile Home" => true,
            _ => false,
        };


        /// <summary>
        /// Gets the Occupied families for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted occupied families.</param>
        /// <returns>The occupied families listed for the property</returns>
        private static string GetFamilies(string Submitted) => Submitted switch
        {
            "" or "1" => "",
            "2" => "",
            "3" => "",
            "4" => "",
            "5" => "",
            "6" => "",
            "7" => "",
            "8" => "",
            "9" => "",
            _ => ""
        };

        /// <summary>
        /// Gets the stories for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted stories.</param>
        /// <returns>Returns the carrier stories or empty string if lookup fails.</returns>
        private static string GetStories(string Submitted) => Submitted switch
        {
            "1" => "",
            "1.5" => "",
            "2" => "",
            "2.5" => "",
            "3" => "",
            "4" => "",
            "Bi-Level" => "",
            "Tri-Level" => "",
            _ => "",
        };

        /// <summary>
        /// Gets whether the solution found in QR is a non conventional construction.
        /// </summary>
        /// <param name="Submitted">The submitted the option from BelmeRo.</param>
        /// <returns>True if the construction is a non conventional type false if not</returns>
        private bool GetNonConventionalConstruction(string Submitted) => Submitted switch
        {
            // Valid
            "Concrete Block" or "Concrete Block - Stucco" or "Solid Brick" or "Solid Stone" or "Superior" or "Frame" or "Frame - Stucco" or "Aluminum Siding" or "Vinyl Siding" or
            "Wood Siding" or "Hardiplank Siding" or "Masonry Veneer" or "Brick Veneer" or "Stone Veneer" or "Asbestos" => false,
            // Invalid
            "Logs" => true,
            // Masonry/Frame
            "Masonry 50% - Frame 50%" or "Masonry 67% - Frame 33%" => GetNonConventionalConstruction(ho.FrameConstruction),
            "Masonry 75% - Frame 25%" => GetNonConventionalConstruction(ho.MasonryConstruction),
            _ => false,
        };

        /// <summary>
        /// Gets the Construction Type for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted construction type.</param>
        /// <returns>Returns the carrier construction type or empty string if lookup fails.</returns>
        private static string GetConstructionType(string Submitted) => Submitted switch
        {
            "Masonry" => "",
            "Frame" => "",
            "Mixed Masonry-Frame" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Construction for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted Construction.</param>
        /// <returns>Returns the carrier construction or empty string if lookup fails.</returns>
        private string GetConstruction(string Submitted) => Submitted switch
        {
            // Valid
            "Concrete Block" => "",
            "Concrete Block - Stucco" => "",
            "Solid Brick" => "",
            "Solid Stone" => "",
            "Superior" => "",
            "Frame" => "",
            "Frame - Stucco" => "",
            "Aluminum Siding" => "",
            "Vinyl Siding" => "",
            "Wood Siding" => "",
            "Hardiplank Siding" => "",
            "Masonry Veneer" => "",
            "Brick Veneer" => "",
            "Stone Veneer" => "",
            "Logs" => "",
            "Asbestos" => "",
            // Masonry/Frame
            "Masonry 50% - Frame 50%" or "Masonry 67% - Frame 33%" => GetConstruction(ho.FrameConstruction),
            "Masonry 75% - Frame 25%" => GetConstruction(ho.MasonryConstruction),
            _ => "",
        };

        /// <summary>
        /// Gets the Masonry Construction for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted MasonryConstruction.</param>
        /// <returns>Returns the carrier Masonry Construction or empty string if lookup fails.</returns>
        private static string GetMasonryConstruction(string Submitted) => Submitted switch
        {
            "Concrete Block" => "",
            "Concrete Block - Stucco" => "",
            "Solid Brick" => "",
            "Solid Stone" => "",
            "Superior" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Frame Construction for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted FrameConstruction.</param>
        /// <returns>Returns the carrier Frame Construction or empty string if lookup fails.</returns>
        private static string GetFrameConstruction(string Submitted) => Submitted switch
        {
            "Frame" => "",
            "Frame - Stucco" => "",
            "Aluminum Siding" => "",
            "Vinyl Siding" => "",
            "Wood Siding" => "",
            "Hardiplank Siding" => "",
            "Masonry Veneer" => "",
            "Brick Veneer" => "",
            "Stone Veneer" => "",
            "Logs" => "",
            "Asbestos" => "",
            _ => "",
        };

        /// <summary>
        /// Gets whether a foundation type is invalid.
        /// </summary>
        /// <param name="Submitted">The foundation type to check.</param>
        /// <returns>Returns True if invalid or False if it is valid.</returns>
        private static bool GetIneligableFoundation(string Submitted) => Submitted switch
        {
            // Valid
            "Slab" or "Crawl Space (25%)" or "Crawl Space (50%)" or "Crawl Space (100%)" => false,
            // Invalid
            "Open Foundation" or "Piers (elevated)" or "Basement" => true,
            _ => false,
        };

        /// <summary>
        /// Gets whether a plumbing type is invalid.
        /// </summary>
        /// <param name="Submitted">The plumbing type to check.</param>
        /// <returns>Returns True if invalid or False if it is valid.</returns>
        private static bool GetPolybutylenePlumbing(string Submitted) => Submitted switch
        {
            // Valid
            "Copper" or "Galvanized" or "PEX" or "PVC" => false,
            // Invalid
            "Polybutylene" => true,
            _ => false,
        };

        /// <summary>
        /// Gets the roof shape for the carrier.
        /// </summary>
        /// <param name="Submitted">The roof type to check.</param>
        /// <returns>Returns "Hip" for hip roofs, "Other" for flat, gable or N/A, else "System Default".</returns>
        private static string GetRoofShape(string Submitted) => Submitted switch
        {
            // Valid
            "Hip" => "Hip",
            // To Other
            "Flat" or "Gable" or "N/A" => "Other",
            // Other
            _ => "System Default",
        };

        /// <summary>
        /// Gets the Roof Material for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted Roof Material.</param>
        /// <returns>The roof material listed for the property</returns>
        private static string GetRoofMaterial(string Submitted) => Submitted switch
        {
            "Asphalt Shingle" => "",
            "Superior Construction w/Poured Concrete" => "",
            "Wood Shingle" => "",
            "Composite Shingle" => "",
            "Architectural Shingles" => "", 
            "Barrel Tile" => "",
            "Flat Tile" => "",
            "Tile" => "",
            "Tile-Concrete" => "",
            "Metal" => "",
            "Tar and Gravel" => "",
            "Poured Concrete" => "",
            "Rubber" => "",
            "Other" => "",
            _ => ""
        };

        /// <summary>
        /// Gets the Roof Loss Settlement for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted Roof Loss Settlement.</param>
        /// <returns>Returns "Yes" for actual cash value roof coverage, otherwise "No".</returns>
        private string GetRoofLossSettlement(string Submitted)
        {
            // Actual cash value returns "Yes" and notes the choice in addDesc and pqMessages;
            // replacement cost and any other value return "No" without a note.
            switch (Submitted)
            {
                case "Actual Cash Value":
                    addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                    pqMessages += "Roof Loss Settlement at Actual Cash Value.\r\n";
                    return "Yes";
                case "Replacement Cost":
                    return "No";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Gets the whether the home has a pool for the property type or not.
        /// </summary>
        /// <param name="Submitted">The submitted Pool.</param>
        /// <returns>Returns true when has pool false when not.</returns>
        private static bool HasPool(string Submitted) => Submitted switch
        {
            "None" => false,
            "Inground - small < 300 sq. ft." => true,
            "Inground - 300 - 600 sq. ft." => true,
            "Inground - large > 600 sq. ft." => true,
            "Inground - small < 300 sq. ft. - Detached" => true,
            "Inground - 300 - 600 sq. ft. - Detached" => true,
            "Inground - large > 600 sq. ft. - Detached" => true,
            "Above Ground - Detached" => true,
            _ => false
        };

        /// <summary>
        /// Gets the Carrier coverage percentage for Coverage B from the submitted percentage.
        /// </summary>
        /// <param name="Submitted">The submitted coverage percentage.</param>
        /// <returns>Returns the carrier coverage percentage.</returns>
        private static string GetCoverageBPct(string Submitted) => Submitted switch
        {
            "0% - Excluded" => "0%",
            "1%" or "2%" => "2%",
            "5%" => "5%",
            "10%" => "10%",
            "15%" or "20%" => "15%",
            _ => "2%",
        };

        /// <summary>
        /// Gets the Carrier coverage percentage for Coverage C from the submitted percentage.
        /// </summary>
        /// <param name="Submitted">The submitted coverage percentage.</param>
        /// <returns>Returns the carrier coverage percentage.</returns>
        private static string GetCoverageCPct(string Submitted) => Submitted switch
        {
            "0% - Excluded" => "0%",
            "20%" or "25%" => "25%",
            "30%" or "35%" or "40%" or "45%" or "50%" => "50%",
            "55%" or "60%" or "65%" or "70%" or "75%" => "75%",
            _ => "25%",
        };

        /// <summary>
        /// Gets the Carrier coverage percentage for Coverage D from the submitted percentage.
        /// </summary>
        /// <param name="Submitted">The submitted coverage percentage.</param>
        /// <returns>Returns the carrier coverage percentage or empty string if lookup fails.</returns>
        private static string GetCoverageDPct(string Submitted) => Submitted switch
        {
            "0% - Excluded" => "",
            "5%" => "",
            "10%" => "",
            "20%" => "",
            "25%" => "",
            "30%" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Carrier coverage for Coverage E from the submitted amount.
        /// </summary>
        /// <param name="Submitted">The submitted coverage.</param>
        /// <returns>Returns the carrier coverage.</returns>
        private static string GetCoverageE(string Submitted) => Submitted switch
        {
            "$0" or "$100,000" => "$100,000",
            "$200,000" or "$300,000" => "$300,000",
            "$400,000" or "$500,000" or "$1,000,000" => "$400,000",
            _ => "$100,000",
        };

        /// <summary>
        /// Gets the Carrier coverage for Coverage F from the submitted amount.
        /// </summary>
        /// <param name="Submitted">The submitted coverage.</param>
        /// <returns>Returns the carrier coverage.</returns>
        private static string GetCoverageF(string Submitted) => Submitted switch
        {
            "$0" or "$1,000" or "$2,000" => "$2,000",
            "$3,000" => "$3,000",
            "$4,000" => "$4,000",
            "$5,000" or "$10,000" => "$5,000",
            _ => "$2,000",
        };

        /// <summary>
        /// Gets the prior liability for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted prior liability.</param>
        /// <returns>Returns the carrier prior liability or empty string if lookup fails.</returns>
        private static string GetPriorLiability(string Submitted) => Submitted switch
        {
            "" => "",
            "$100,000" => "",
            "$200,000" => "",
            "$300,000" => "",
            "$400,000" => "",
            "$500,000" => "",
            "First Time Home Buyer" => "",
            "No Prior Liability Limit" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the earthquake deductible for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted earthquake deductible.</param>
        /// <returns>Returns the carrier earthquake deductible or empty string if lookup fails.</returns>
        private static string GetEarthquakeDeductible(string Submitted) => Submitted switch
        {
            "" => "",
            "No Coverage" => "",
            "5%" => "",
            "10%" => "",
            "15%" => "",
            "20%" => "",
            "25%" => "",
            _ => ""
        };

        /// <summary>
        /// Gets the Hurricane deductible. (Wind/Hail deductible by any other name, respectively.)
        /// </summary>
        /// <param name="Submitted">The submitted hurricane deductible.</param>
        /// <returns>Returns the carrier hurricane deductible.</returns>
        private string GetHurricaneDeductible(string Submitted)
        {
            // If $ amount convert to percentage
            if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("$"))
            {
                // A dollar deductible becomes a percent of coverageA, so this must run after
                // coverageA is set. For 8000 against 400000 the ratio is 2, giving "2%"; 10000
                // gives 2.5 and "5%"; 25000 gives 6.25 and "10%".
                var percentage = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageA))) * 100;

                // The bounds are inclusive: exactly 2 percent maps to "2%" and exactly 5 percent
                // to "5%".
                if (percentage <= 2)
                    return "2%";
                else if (percentage <= 5)
                    return "5%";
                else
                    return "10%";
            }

            // Normal %
            return Submitted switch
            {
                "Excluded" => "2%",
                "$500" or "$1,000" or "$2,500" or "$5,000" or "1%" or "2%" => "2%",
                "3%" or "5%" => "5%",
                "10%" => "10%",
                _ => "2%"
            };
        }

        /// <summary>
        /// Gets the wind/hail deductible. (Wind/Hail deductible by any other name, respectively.)
        /// </summary>
        /// <param name="Submitted">The submitted wind/hail deductible.</param>
        /// <param name="CovA">Coverage A Amount</param>
        /// <returns>Returns the carrier wind/hail deductible or empty string if lookup fails.</returns>
        private static string GetWindHailDeductible(string Submitted, string CovA)
        {
            // If $ amount convert to percentage
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                var percentage = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;

                if (percentage <= 2)
                    return "";
                else if (percentage <= 5)
                    return "";
                else
                    return "";
            }

            // Normal %
            return Submitted switch
            {
                "Excluded" => "",
                "1%" => "",
                "2%" => "",
                "3%" => "",
                "4%" => "",
                "5%" => "",
                "10%" => "",
                _ => ""
            };

        }

        /// <summary>
        /// Gets the wind/hail named storm deductible, falling back to the Wind/Hail deductible.
        /// </summary>
        /// <param name="NamedStorm">The submitted named storm deductible.</param>
        /// <param name="WindHail">The submitted wind/hail deductible.</param>
        /// <returns>Returns the carrier wind/hail named storm deductible or empty string if lookup fails.</returns>
        private static string GetWindHailNamedStormDeductible(string NamedStorm, string WindHail) => NamedStorm switch
        {
            "Excluded" => "",
            "1%" => "",
            "2%" => "",
            "3%" => "",
            _ => WindHail switch
            {
                "Excluded" => "",
                "$1,000" => "",
                "$2,000" => "",
                "$5,000" => "",
                "1%" => "",
                "2%" => "",
                "3%" => "",
                "4%" => "",
                "5%" => "",
                _ => ""
            },
        };

        /// <summary>
        /// Gets the all other perils deductible for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted all other perils deductible.</param>
        /// <returns>Returns the carrier all other perils deductible.</returns>
        private static string GetAOPDeductible(string Submitted) => Submitted switch
        {
            "1%" or "$100" or "$250" or "$500" => "$500",
            "$1,000" => "$1,000",
            "$2,500" => "$2,500",
            "$5,000" => "$5,000",
            _ => "$500",
        };

        /// <summary>
        /// Gets the flood deductible for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted flood deductible.</param>
        /// <returns>Returns the carrier flood deductible or empty string if lookup fails.</returns>
        private static string GetFloodDeductible(string Submitted) => Submitted switch
        {
            "$500" => "",
            "$1,000" => "",
            "$1,250" => "",
            "$1,500" => "",
            "$2,000" => "",
            "$2,500" => "",
            "$3,000" => "",
            "$3,500" => "",
            "$4,000" => "",
            "$4,500" => "",
            "$5,000" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Primary Heat Source for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted primary heat source.</param>
        /// <returns>Returns the carrier primary heat source or empty string if lookup fails.</returns>
        private static string GetPrimaryHeatSource(string Submitted) => Submitted switch
        {
            "" or "None" => "",
            "Gas" => "",
            "Electric" => "",
            "Propane" => "",
            "Oil tank located inside" => "",
            "Oil tank located outside above ground" => "",
            "Oil tank located outside underground" => "",
            _ => "",
        };

        /// <summary>
        /// Gets whether the submitted wiring type and/or breaker type is invalid.
        /// </summary>
        /// <param name="Submitted">The submitted wiring type to check.</param>
        /// <param name="breakerType">The submitted breakerType to check.</param>
        /// <returns>Returns True if invalid or False if they are valid.</returns>
        private static bool GetIneligableWiring(string Submitted, bool breakerType)
        {
            // A true breaker flag marks the wiring ineligible before the wiring type is looked at.
            if (breakerType)
                return true;

            // Only fuses and knob and tube are ineligible; circuit breakers and unknown types
            // pass.
            return Submitted switch
            {
                "Circuit Breakers" => false,
                // Invalid
                "Fuses" => true,
                "Knob and Tube" => true,
                _ => false
            };
        }

        /// <summary>
        /// Gets the number of amps for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted amount of amps.</param>
        /// <returns>Returns the carrier amps range.</returns>
        private static string GetAmps(string Submitted)
        {
            // Blank amperage is treated as the top bucket.
            if (string.IsNullOrWhiteSpace(Submitted))
                return "150 or above";

            // For example, 125 falls in "100-149", 99 in "Less than 100" and 200 in "150 or
            // above".
            int amps = CF.ConvertStringToInteger(Submitted);

            if (amps < 100)
                return "Less than 100";
            else if (amps is >= 100 and <= 149)
                return "100-149";
            else
                return "150 or above";
        }

        /// <summary>
        /// Gets the IBHS Designation for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted IBHS.</param>
        /// <returns>Returns the carrier IBHS or empty string if lookup fails.</returns>
        private static string GetIBHS(string Submitted) => Submitted switch
        {
            "" => "",
            "None" => "",
            "Bronze" => "",
            "Silver" => "",
            "Gold" => "",
            "Fortified" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Impact Resistant Roof for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted ImpactResistantRoof.</param>
        /// <returns>Returns the carrier ImpactResistantRoof or empty string if lookup fails.</returns>
        private static string GetImpactResistantRoof(string Submitted) => Submitted switch
        {
            "" => "",
            "None" => "",
            "Class 1" => "",
            "Class 2" => "",
            "Class 3" => "",
            "Class 4" => "",
            _ => "",
        };


        /// <summary>
        /// Gets the Internal Pressure for the property type.
        /// </summary>
        /// <returns>The Internal Pressure listed for the property</returns>
        private string GetInternalPressure() => "System Default";

        /// <summary>
        /// Gets the Wind Borne Debris Region for the property type.
        /// </summary>
        /// <returns>The Wind Borne Debris Region listed for the property</returns>
        private string GetWBDR() => "System Default";

        /// <summary>
        /// Gets the Roof Covering for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted Roof Material.</param>
        /// <returns>The roof material listed for the property</returns>
        private string GetRoofCovering(string Submitted) => Submitted switch
        {
            "Unknown" => "Other",
            "Non-FBC" => "Non-FBC Equivalent",
            "Meets FBC 2001" or "Meets FBC 1994" => "FBC Equivalent",
            "Reinf Concrete Roof Deck" or "Reinforced Concrete Roof Deck" => "Reinforced Concrete Roof Deck",
            _ => "Other",
        };

        /// <summary>
        /// Gets the Roof Deck Attachment for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted Roof Deck Attachment.</param>
        /// <returns>The Roof Deck Attachment listed for the property</returns>
        private string GetRoofDeckAttachment(string Submitted) => Submitted switch
        {
            // Valid
            "Unknown" => "N/A",
            "Level A" or "Metal Deck - Type II or III" => "A",
            "Level B" => "B",
            "Level C" => "C",
            _ => "System Default",
        };

        /// <summary>
        /// Gets the Roof Wall Connection for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted Roof Wall Connection.</param>
        /// <returns>The Roof Wall Connection listed for the property</returns>
        private string GetRoofWallConnection(string Submitted) => Submitted switch
        {
            "Unknown" => "System Default",
            "Toe Nails" => "Toe Nails",
            "Clips" => "Clips",
            "Single Wraps" => "Single Wraps",
            "Double Wraps" => "Double Wraps",
            "N/A" => "N/A",
            "Structural" => "System Default",
            _ => "System Default",
        };

        /// <summary>
        /// Gets the opening protection for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted Opening Protection.</param>
        /// <returns>The opening protection listed for the property</returns>
        private string GetOpeningProtection(string Submitted) => Submitted switch
        {
            "Unknown or None" => "None",
            "Basic" => "Basic - Windows or All",
            "Hurricane Protection" => "Hurricane - Windows or All",
            _ => "None",
        };

        /// <summary>
        /// Gets the opening protection for the property type in Texas.
        /// </summary>
        /// <param name="Submitted">The submitted Opening Protection.</param>
        /// <returns>The opening protection listed for the property (Texas)</returns>
        private string GetOpeningProtectionTX(string Submitted) => Submitted switch
        {
            "Unknown or None" => "",
            "All Openings protected" => "",
            "Only Windows protected" => "",
            _ => ""
        };

        /// <summary>
        /// Gets the secondary water resistance for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted secondary water resistance.</param>
        /// <returns>The secondary water resistance listed for the property</returns>
        private static string GetSecondaryWaterResistance(string Submitted) => Submitted switch
        {
            "Yes" => "SWR",
            "No" => "NO SWR",
            _ => "System Default",
        };

        /// <summary>
        /// Gets the terrain for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted terrain.</param>
        /// <returns>The terrain listed for the property</returns>
        private static string GetTerrain(string Submitted) => Submitted switch
        {
            "Exposure B" => "B",
            "Exposure C" => "C",
            _ => "System Default"
        };

        /// <summary>
        /// Gets the FBC Wind Speed for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted FBC Wind Speed.</param>
        /// <returns>The FBC Wind Speed listed for the property</returns>
        private static string GetFBCWindSpeed(string Submitted) => Submitted switch
        {
            "100" => "100",
            "110" => "110",
            "120" => "GreaterEqual 120",
            _ => "System Default"
        };

        /// <summary>
        /// Gets the Wind Speed Design for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted Wind Speed Design.</param>
        /// <returns>The Wind Speed Design listed for the property</returns>
        private static string GetWindSpeedDesign(string Submitted) => Submitted switch
        {
            "100" => "GreaterEqual 100",
            "110" => "GreaterEqual 110",
            "120" => "GreaterEqual 120",
            _ => "System Default"
        };

        /// <summary>
        /// Gets the whether the home has a burglar alarm for the property type or not.
        /// </summary>
        /// <param name="Submitted">The submitted option.</param>
        /// <returns>Returns the carrier value of the Burglar Alarm.</returns>
        private static string GetBurglarAlarm(string Submitted) => Submitted switch
        {
            "None" => "No",
            "Rep to Central Station" or "Local Burglar Alarm" => "Yes",
            _ => "No",
        };

        /// <summary>
        /// Gets the whether the home has a fire alarm and sprinkler for the property type or not.
        /// </summary>
        /// <param name="fireAlarm">The submitted fire alarm option.</param>
        /// <param name="sprinklers">The submitted sprinkler option.</param>
        /// <returns>Returns the carrier value of the Fire Alarm & Sprinklers.</returns>
        private static string GetFireAlarmAndSprinklers(string fireAlarm, string sprinklers) => fireAlarm switch
        {
            // Fire Alarm
            "None" or "Smoke Alarm" or "Local Fire Alarm" =>
                sprinklers switch
                {
                    // Sprinkler
                    "None" => "No Alarm & No Sprinkler",
                    _ => "No Alarm & No Sprinkler",
                },
            "Rep to Central Station" =>
                sprinklers switch
                {
                    // Sprinkler
                    "None" => "Central Fire Alarm & No Sprinkler",
                    _ => "Central Fire Alarm & No Sprinkler",
                },
            _ => "No Alarm & No Sprinkler",
        };


        /// <summary>
        /// Gets the builder program value for the submitted lead database value.
        /// </summary>
        /// <param name="Submitted">The submitted data from the lead database.</param>
        /// <returns>The correct matching option for the carrier.</returns>
        private static string GetAccreditedBuilder(string Submitted) => Submitted switch
        {
            "" => "",
            "1st Choice Custom Homes" => "",
            "Abbot Builders" => "",
            "Aburton Homes" => "",
            "Action Construction" => "",
            "Acuff Builders" => "",
            "Adams Homes" => "",
            "Aho Homes" => "",
            "All American Homes of Gainesville Inc" => "",
            "American Dream Homes" => "",
            "Anco Homes" => "",
            "Armstrong Homes" => "",
            "Arthur Rutenberg Homes" => "",
            "Ashton Woods" => "",
            "Atlantic Homes" => "",
            "Austin Builders" => "",
            "AV Homes" => "",
            "Avatar Homes" => "",
            "Avery Construction LLC" => "",
            "Avtec Homes" => "",
            "AWI Construction" => "",
            "Badd & Badd Construction" => "",
            "Banyan Homes" => "",
            "Barry Davis Homes" => "",
            "Baudo & Associates Homebuilders" => "",
            "Bayview Construction Corp" => "",
            "Bear Inc" => "",
            "Beazer Homes" => "",
            "Belk Construction" => "",
            "Bella Homes" => "",
            "Bellagio Custom Homes" => "",
            "Benchmark Homes" => "",
            "Best Home Builders" => "",
            "Beverly Construction" => "",
            "Blackwell Builders" => "",
            "Bonterra Homes" => "",
            "Brayseon Homes" => "",
            "Brookline Homes" => "",
            "Brunson Construction" => "",
            "Bryan-Co Services, Inc" => "",
            "Bryants Construction" => "",
            "Buffington Homes" => "",
            "C. Richard Dodson Builders" => "",
            "CalAtlantic Homes" => "",
            "Capitol City Homes" => "",
            "Carlton Construction, Inc" => "",
            "Carlton Naumann Construction Inc" => "",
            "Carolina Cays" => "",
            "Carrell Homes LTD" => "",
            "Cason Homes" => "",
            "Cassidy Homes" => "",
            "Caviness and Cates" => "",
            "CBV Resort Homes" => "",
            "CDF Construction LLC dba Horizon Homes" => "",
            "Center State Construction, Inc" => "",
            "Centex Homes" => "",
            "Century Communities" => "",
            "Charlotte Harbor Construction, Inc" => "",
            "Chelsea Building Group" => "",
            "Chesmar Homes, Ltd" => "",
            "Citrus Hills Construction LLC" => "",
            "Coachman Homes Inc" => "",
            "Coastal Contractors" => "",
            "Collins Builders LLC" => "",
            "Colony Homes" => "",
            "Contemporary Builders" => "",
            "Craft Build" => "",
            "Craft Building & Design" => "",
            "Crapse Construction" => "",
            "Curington Contracting, Inc" => "",
            "Custom Homes by Robert Lawson" => "",
            "D McGuire Construction" => "",
            "D.R. Horton" => "",
            "Dan Ryan Builders" => "",
            "David Weekley Builders" => "",
            "David Weekley Homes" => "",
            "Davidson Homes, LLC" => "",
            "Davalia" => "",
            "Delk Homes" => "",
            "Dell Webb" => "",
            "Dennis Sexton Home Builders" => "",
            "Denny's Construction" => "",
            "Dillard-Jones Builders" => "",
            "Divosta Homes" => "",
            "Dream Finder Homes, LLC" => "",
            "Drees Homes" => "",
            "DSLD Homes" => "",
            "DSR Builders" => "",
            "DTJ, LLC" => "",
            "E S Johnson Builders" => "",
            "Eastwood Homes" => "",
            "Elite Florida Homebuilders Inc" => "",
            "Engle Homes" => "",
            "Epcon Builders" => "",
            "Essex Homes" => "",
            "Evans Coghill Builders" => "",
            "Extreme Remodelers of Sarasota" => "",
            "Fabian Dinkins Construction, Inc" => "",
            "Farrel Construction" => "",
            "Findley Construction" => "",
            "First Choice Custom Homes" => "",
            "First Coast Homes" => "",
            "Five Star Builders, Inc" => "",
            "Flagstar Construction" => "",
            "Florida, LLC" => "",
            "Foundation Homes" => "",
            "Futrell Builders" => "",
            "Future Homes by Jim Thompson" => "",
            "G. Tupper III Construction" => "",
            "Gallery Houses of Deland, Inc" => "",
            "Gooding Contractors" => "",
            "GL Homes" => "",
            "Gray Line Homes" => "",
            "Great Southern Homes" => "",
            "Greater Homes" => "",
            "GW Robinson Builders" => "",
            "Hall Custom Homes" => "",
            "Hampton Construction Co" => "",
            "Hanover Homes" => "",
            "Harbor Hills Development L.P." => "",
            "Harbor Homes" => "",
            "Harden Tuten Custom Homes" => "",
            "Hayes Barton Homes" => "",
            "Heartland Homes" => "",
            "HH Homes" => "",
            "Hibiscus Homes of Florida" => "",
            "Hickman Homes" => "",
            "Hiester Construction" => "",
            "Highland Homes" => "",
            "Hoffman Custom Builder Homes, LLC" => "",
            "Holder Johnson Homes" => "",
            "Holiday Builders" => "",
            "Hollison Homes" => "",
            "Homes by Dickerson" => "",
            "Homes by West Bay" => "Homes by WestBay",
            "Housing & Urban Design Inc" => "",
            "Howard Custom Builders" => "",
            "Huish Homes" => "",
            "Hulbert Homes" => "",
            "Hull Construction Company" => "",
            "ICI Homes" => "",
            "Ike Construction" => "",
            "Inland Homes" => "",
            "J & J Homes Inc" => "",
            "J. Cherry & Sons" => "",
            "JD Smith Company" => "",
            "Jeffrey M. Wilde, Builder Inc" => "",
            "Jerry Gasque Homebuilders" => "",
            "JEZ, LLC" => "",
            "Jimmy Edwards Construction" => "",
            "Joco Construction" => "",
            "John Cannon Homes Inc" => "",
            "John Hiedel Homes" => "",
            "John Tilton Homes" => "",
            "Jon Ruffy Homes" => "",
            "Jones and Roberts Construction  Co" => "",
            "JSL, LLC" => "",
            "KB Homes" => "",
            "K Hovnanian Homes" => "",
            "Kearey Homes" => "",
            "Keith Smith Builders, LLC" => "",
            "Keystone Builders" => "",
            "Kinsey Company" => "",
            "KMW Custom Homes" => "",
            "Kolter Homes" => "",
            "L.W. Paul Construction Co Inc" => "",
            "Ladd  Company Homes" => "",
            "Lakeview Construction" => "",
            "Landmarc Custom Homes" => "",
            "Landstar Homes" => "",
            "Langford Construction" => "",
            "Lauren Homes LLC" => "",
            "Lazarus Homes" => "",
            "LC Barnaba" => "",
            "Leary Homes Inc" => "",
            "Legacy Custom Homes" => "",
            "Lennar/US Home Corp" => "",
            "Lenner Homes" => "",
            "Levit & Sons" => "",
            "LGI Homes, LTD" => "",
            "Linnane Homes" => "",
            "LISI" => "",
            "Little Construction Co" => "",
            "Live Well Homes" => "",
            "Lorenz Custom Homes" => "",
            "Luxcom Builders" => "",
            "M/I Homes" => "",
            "Manatee" => "",
            "Marco Polo Builders Inc" => "",
            "Marick Home Builder" => "",
            "Maronda Homes" => "",
            "Marsella Enterprises Inc" => "",
            "Marsh-Howard Builders" => "",
            "Mattamy Homes" => "",
            "Mayfair Corporation" => "",
            "MCCR Homes" => "",
            "McKee Homes" => "",
            "MDC Holdings-American Homes" => "",
            "Medallion Homes" => "",
            "Mercedes Homes" => "",
            "Meridian" => "",
            "Meritage Homes" => "",
            "Merritt Custom Homes" => "",
            "MI Homes" => "",
            "Midas Construction Group" => "",
            "Midland Homes" => "",
            "Milestone Custom Homes" => "",
            "Minto Communities LLC" => "",
            "Morrison Homes" => "",
            "Mungo Homes" => "",
            "Muprhy Kaufman Builders, Inc" => "",
            "Murray Homes" => "",
            "Mustang Builders" => "",
            "Neal Community" => "",
            "Nelson Homes Inc / Arthur Rutenberg Homes" => "",
            "New Traditional Builders & Architects" => "",
            "Newmark Homes" => "",
            "Niblock Homes" => "",
            "Norfleet Homes" => "",
            "NVR Homes" => "",
            "O Connell Signature Homes" => "",
            "Oasis Custom Homes" => "",
            "Olsen Custom Homes" => "",
            "Pacific Homes" => "",
            "Palmetto Custom Construction" => "",
            "Paradime Construction" => "",
            "Paragon Homes" => "",
            "Patterson Residential" => "",
            "Peachtree Residential Builders" => "",
            "Pender Brothers Construction" => "",
            "Peterson Homes Inc" => "",
            "PGI Group Inc" => "",
            "Pingry Homes Inc" => "",
            "Pinnacle Builders" => "",
            "Pioneer Homes" => "",
            "Plantation Housing Corp" => "",
            "Plattner Custom Builders" => "",
            "Plymel Homes Inc" => "",
            "Poinsett Homes" => "",
            "Portrait" => "",
            "Poulin Design & Building" => "",
            "Powell Brothers" => "",
            "Premier Construction & Development" => "",
            "Premier Homes Inc" => "",
            "Princeton Homes" => "",
            "Pringle Development" => "",
            "Providence Homes" => "",
            "Pulte Homes" => "",
            "Quinn & Satterfield Builders" => "",
            "Randy Jeffcoast Builders" => "",
            "Randy Walker Homes" => "",
            "Reardon Brothers" => "",
            "Reavis-Comer Development" => "",
            "Reed Homes" => "",
            "Residential Development Corp" => "",
            "Richmond American Homes" => "",
            "Rick Strawbridge Homes" => "",
            "Robinshore Inc" => "",
            "Robuck Homes" => "",
            "Roumilant Builders" => "",
            "Round Hill Development" => "",
            "Royal Oaks Homes" => "",
            "Ryan Homes" => "",
            "Ryland Homes" => "",
            "Ryman Construction" => "",
            "S & H Enterprises" => "",
            "S E Smith Construction" => "",
            "Saltt Custom Homes" => "",
            "Samuel Taylor Homes" => "",
            "Saussy Burbank" => "",
            "Scenic Homes" => "",
            "Schmidt Brothers Homes Inc" => "",
            "Schumaker Homes" => "",
            "SeaGate Homes" => "",
            "Sextion-Griffith Builders" => "",
            "Shea Homes" => "",
            "Sid Higginbotham Builder, Inc" => "",
            "Simonini Builders" => "",
            "Sintra Homes" => "",
            "Socia Homes" => "",
            "Southeast Custom Homes" => "",
            "Southern Cottage Builders" => "",
            "Southern Homes" => "",
            "Spain & Cooper Construction" => "",
            "Sparks Builders" => "",
            "Spartan Construction Homes" => "",
            "SPO Construction" => "",
            "Standard Pacific Homes" => "",
            "Stanley Homes, Inc" => "",
            "Stone Construction" => "",
            "Stonemill Builders Carolina, Inc" => "",
            "Sunbelt Homes" => "",
            "Sweetwater Homes of Citrus Inc" => "",
            "Taylor Morrison Homes" => "",
            "Terramor Homes" => "",
            "Terry Pothress Homes" => "",
            "The Home Group" => "",
            "The Johnson Group" => "",
            "The Villages of Lake Sumter" => "",
            "Thomas Moore Homes" => "",
            "Thomas W. Hunt" => "",
            "TLC Construction" => "",
            "Toll Brothers" => "",
            "Tom Palmber Homes" => "",
            "Tommy Waters Custom Homes Inc" => "",
            "Tommy Williams Homes" => "",
            "Tower Homes" => "",
            "Transeastern Homes" => "",
            "Traton Homes" => "",
            "Treasury of Homes Builders" => "",
            "Trophy Homes" => "",
            "Tropical Homes" => "",
            "True Homes USA" => "",
            "Trusst Builder Group" => "",
            "Tucker Building" => "",
            "Tyler Homes of Polk County" => "",
            "US Homes" => "",
            "Vestor" => "",
            "Vintage Estate Homes" => "",
            "VSP Enterprise" => "",
            "Walker Homes Inc" => "",
            "Warren Norman & Company" => "",
            "Watson Construction" => "",
            "WCI" => "",
            "Windjammer Home Builders" => "",
            "Woodland Custom Homes" => "",
            "Woodside Home Builders" => "",
            "Woodside Homes of Southeast" => "",
            "Zurich" => "",
            _ => "",
        };


        /// <summary>
        /// Gets the Distance to Fire Station for the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted distance.</param>
        /// <returns>Returns the carrier distance or empty string if lookup fails.</returns>
        private static string GetFireStation(string Submitted) => Submitted switch
        {
            "" or "Within 5 Miles" => "",
            "More than 5 Miles" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Distance to Fire Hydrant for the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted distance.</param>
        /// <returns>Returns the carrier distance or empty string if lookup fails.</returns>
        private static string GetFireHydrant(string Submitted) => Submitted switch
        {
            "" or "Within 1000 Feet" => "",
            "More than 1000 Feet" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Security Community for the submitted type.
        /// </summary>
        /// <param name="Submitted">The submitted security community option</param>
        /// <returns>Returns the carrier option.</returns>
        private static string GetGatedCommunity(string Submitted) => Submitted switch
        {
            // Valid
            "No" => "None",
            "Single Entry" or "24 hr Security" => "Single entry with 24-hour security",
            "24 hr Manned Gate" or "Passkey Gate" => "24-hour manned gates",
            _ => "None",
        };

        /// <summary>
        /// Gets the Additional Law & Ordinance for the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted option.</param>
        /// <returns>The corresponding response for the carrier site.</returns>
        private static string GetAdditionalLawAndOrd(string Submitted) => Submitted switch
        {
            "10%" => "10%",
            "25%" => "25%",
            "50%" => "50%",
            _ => "25%",
        };

        /// <summary>
        /// Gets the Fungus/Mold for the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted fungus/mold.</param>
        /// <returns>Returns the carrier fungus/mold option.</returns>
        private static string GetFungusMold(string Submitted) => Submitted switch
        {
            "$0" or "$10,000" => "Basic",
            "$25,000" => "$25,000",
            "$50,000" => "$50,000",
            _ => "Basic",
        };

        /// <summary>
        /// Gets the Screened Coverage for the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted screen coverage.</param>
        /// <returns>Returns the carrier coverage or "0" if lookup fails.</returns>
        private static string GetScreenCoverage(string Submitted) => Submitted switch
        {
            "$5,000" or "$10,000" => "$10,000",
            "$15,000" or "$20,000" => "$20,000",
            "$25,000" or "$30,000" => "$30,000",
            "$40,000" => "$40,000",
            "$50,000" => "$50,000",
            _ => "0"
        };

        /// <summary>
        /// Gets the Water Backup Amount for the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted water backup.</param>
        /// <returns>Returns the carrier limit or empty string if lookup fails.</returns>
        private static string GetWaterBackupAmount(string Submitted) => Submitted switch
        {
            "" => "",
            "$2,000" => "",
            "$5,000" => "",
            "$10,000" => "",
            "$15,000" => "",
            "$20,000" => "",
            "$25,000" => "",
            "$30,000" => "",
            "$50,000" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the Loss Assessment for the submitted value.
        /// </summary>
        /// <param name="Submitted">The submitted option.</param>
        /// <returns>The corresponding response for the carrier site.</returns>
        private static string GetLossAssessment(string Submitted) => Submitted switch
        {
            "" or "$0" => "",
            "$1,000" => "",
            "$2,000" => "",
            "$3,000" => "",
            "$4,000" => "",
            "$5,000" => "",
            "$10,000" => "",
            "$15,000" => "",
            "$20,000" => "",
            "$25,000" => "",
            _ => "",
        };

        /// <summary>
        /// Gets the business on premises for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted business on premises.</param>
        /// <returns>The business on premises listed for the property</returns>
        private static string GetBusinessOnPremises(string Submitted) => Submitted switch
        {
            "No" => "",
            "Business" => "",
            "Daycare" => "",
            _ => ""
        };

        /// <summary>
        /// Gets the Site Access for the property type.
        /// </summary>
        /// <param name="Submitted">The submitted Site Access.</param>
        /// <returns>The Site Access listed for the property</returns>
        private static string GetSiteAccess(string Submitted) => Submitted switch
        {
            "Normal Access" => "",
            "Island - Bridge Access" => "",
            "Island - Boat Access" => "",
            "Rural / Remote" => "",
            _ => ""
        };

        /// <summary>
        /// Gets the mailing country for the submitted type.
        /// </summary>
        /// <param name="Submitted">The mailing country from BelmeRo.</param>
        /// <returns>Returns the mailing country, or the submitted value if lookup fails.</returns>
        private static string GetMailingCountry(string Submitted) => Submitted switch
        {
            "" => "",
            "United States" => "",
            "Canada" => "",
            "Afghanistan" => "",
            "Albania" => "",
            "Algeria" => "",
            "American Samoa" => "",
            "Andorra" => "",
            "Angola" => "",
            "Anguilla" => "",
            "Antarctica" => "",
            "Antigua and Barbuda" => "",
            "Argentina" => "",
            "Armenia" => "",
            "Aruba" => "",
            "Australia" => "",
            "Austria" => "",
            "Azerbaijan" => "",
            "Bahamas" => "",
            "Bahrain" => "",
            "Bangladesh" => "",
            "Barbados" => "",
            "Belarus" => "",
            "Belgium" => "",
            "Belize" => "",
            "Benin" => "",
            "Bermuda" => "",
            "Bhutan" => "",
            "Bolivia" => "",
            "Bosnia and Herzegovina" => "",
            "Botswana" => "",
            "Bouvet Island (Bouvetoya)" => "",
            "Brazil" => "",
            "British Indian Ocean Territory (Chagos Archipelago)" => "",
            "British Virgin Islands" => "",
            "Brunei" => "",
            "Bulgaria" => "",
            "Burkina Faso" => "",
            "Burundi" => "",
            "Cambodia" => "",
            "Cameroon" => "",
            "Cape Verde" => "",
            "Cayman Islands" => "",
            "Central African Republic" => "",
            "Chad" => "",
            "Chile" => "",
            "China" => "",
            "Christmas Island" => "",
            "Cocos (Keeling) Islands" => "",
            "Colombia" => "",
            "Comoros" => "",
            "Congo - Brazzaville" => "",
            "Congo - Kinshasa" => "",
            "Cook Islands" => "",
            "Costa Rica" => "",
            "Croatia" => "",
            "Cuba" => "",
            "Cyprus" => "",
            "Czech Republic" => "",
            "Denmark" => "",
            "Djibouti" => "",
            "Dominica" => "",
            "Dominican Republic" => "",
            "Ecuador" => "",
            "Egypt" => "",
            "El Salvador" => "",
            "Equatorial Guinea" => "",
            "Eritrea" => "",
            "Estonia" => "",
            "Ethiopia" => "",
            "Falkland Islands (Malvinas)" => "",
            "Faroe Islands" => "",
            "Fiji, Republic of the Fiji Islands" => "",
            "Finland" => "",
            "France" => "",
            "French Guiana" => "",
            "French Polynesia" => "",
            "French Southern Territories" => "",
            "Gabon" => "",
            "Gambia" => "",
            "Georgia" => "",
            "Germany" => "",
            "Ghana" => "",
            "Gibraltar" => "",
            "Greece" => "",
            "Greenland" => "",
            "Grenada" => "",
            "Guadeloupe" => "",
            "Guam" => "",
            "Guatemala" => "",
            "Guinea" => "",
            "Guinea-Bissau" => "",
            "Guyana" => "",
            "Haiti" => "",
            "Heard and McDonald Islands" => "",
            "Honduras" => "",
            "Hong Kong SAR China" => "",
            "Hungary" => "",
            "Iceland" => "",
            "India" => "",
            "Indonesia" => "",
            "Iran" => "",
            "Iraq" => "",
            "Ireland" => "",
            "Israel" => "",
            "Italy" => "",
            "Ivory Coast" => "",
            "Jamaica" => "",
            "Japan" => "",
            "Jordan" => "",
            "Kazakhstan" => "",
            "Kenya" => "",
            "Kiribati" => "",
            "Korea, North" => "",
            "Korea, South" => "",
            "Kuwait" => "",
            "Kyrgyz Republic" => "",
            "Laos" => "",
            "Latvia" => "",
            "Lebanon" => "",
            "Lesotho" => "",
            "Liberia" => "",
            "Libya" => "",
            "Liechtenstein" => "",
            "Lithuania" => "",
            "Luxembourg" => "",
            "Macau SAR China" => "",
            "Macedonia" => "",
            "Madagascar" => "",
            "Malawi" => "",
            "Malaysia" => "",
            "Maldives" => "",
            "Mali" => "",
            "Malta" => "",
            "Marshall Islands" => "",
            "Martinique" => "",
            "Mauritania" => "",
            "Mauritius" => "",
            "Mayotte" => "",
            "Mexico" => "",
            "Micronesia, Federated States of" => "",
            "Moldova" => "",
            "Monaco" => "",
            "Mongolia" => "",
            "Montenegro" => "",
            "Montserrat" => "",
            "Morocco" => "",
            "Mozambique" => "",
            "Myanmar [Burma]" => "",
            "Namibia" => "",
            "Nauru" => "",
            "Nepal" => "",
            "Netherlands" => "",
            "Netherlands Antilles" => "",
            "New Caledonia" => "",
            "New Zealand" => "",
            "Nicaragua" => "",
            "Niger" => "",
            "Nigeria" => "",
            "Niue" => "",
            "Norfolk Island" => "",
            "Northern Mariana Islands" => "",
            "Norway" => "",
            "Oman" => "",
            "Pakistan" => "",
            "Palau" => "",
            "Palestinian Interim Self-Government Authority" => "",
            "Panama" => "",
            "Papua New Guinea" => "",
            "Paraguay" => "",
            "Peru" => "",
            "Philippines" => "",
            "Pitcairn Island" => "",
            "Poland" => "",
            "Portugal" => "",
            "Puerto Rico" => "",
            "Qatar" => "",
            "Reunion" => "",
            "Romania" => "",
            "Russia" => "",
            "Rwanda" => "",
            "Saint Barthelemy" => "",
            "Saint Martin" => "",
            "Samoa" => "",
            "San Marino" => "",
            "Sao Tome and Principe" => "",
            "Saudi Arabia" => "",
            "Senegal" => "",
            "Serbia" => "",
            "Seychelles" => "",
            "Sierra Leone" => "",
            "Singapore" => "",
            "Slovakia" => "",
            "Slovenia" => "",
            "Solomon Islands" => "",
            "Somalia" => "",
            "South Africa" => "",
            "South Georgia and the South Sandwich Islands" => "",
            "Spain" => "",
            "Sri Lanka" => "",
            "St. Helena" => "",
            "St. Kitts and Nevis" => "",
            "St. Lucia" => "",
            "St. Pierre and Miquelon" => "",
            "St. Vincent and the Grenadines" => "",
            "Sudan" => "",
            "Suriname" => "",
            "Svalbard and Jan Mayen Islands" => "",
            "Swaziland" => "",
            "Sweden" => "",
            "Switzerland" => "",
            "Syria" => "",
            "Taiwan" => "",
            "Tajikistan" => "",
            "Tanzania" => "",
            "Thailand" => "",
            "Timor-Leste" => "",
            "Togo" => "",
            "Tokelau (Tokelau Islands)" => "",
            "Tonga" => "",
            "Trinidad and Tobago" => "",
            "Tunisia" => "",
            "Turkey" => "",
            "Turkmenistan" => "",
            "Turks and Caicos Islands" => "",
            "Tuvalu" => "",
            "U.S. Minor Outlying Islands" => "",
            "U.S. Virgin Islands" => "",
            "Uganda" => "",
            "Ukraine" => "",
            "United Arab Emirates" => "",
            "United Kingdom" => "",
            "Uruguay" => "",
            "Uzbekistan" => "",
            "Vanuatu" => "",
            "Vatican City" => "",
            "Venezuela" => "",
            "Vietnam" => "",
            "Wallis and Futuna Islands" => "",
            "Western Sahara" => "",
            "Yemen" => "",
            "Zambia" => "",
            "Zimbabwe" => "",
            _ => Submitted,
        };

        /// <summary>
        /// Passes the five known levels through and turns anything else, including null, into None.
        /// </summary>
        private string GetSmartHomeWaterProtection(string submitted) => submitted switch
        {
            "None" => "None",
            "Level 1" => "Level 1",
            "Level 2" => "Level 2",
            "Level 3" => "Level 3",
            "Level 4" => "Level 4",
            _ => "None"
        };

        /// <summary>
        /// Keeps Yes or No and turns anything else, including null, into No.
        /// </summary>
        private string GetHVACContract(string submitted) => submitted switch
        {
            "Yes" => "Yes",
            "No" => "No",
            _ => "No"
        };

        /// <summary>
        /// Age is checked first, so a home older than 40 years, by CF.GetYearsDifferenceFromYear,
        /// gets "Yes" even without the exclusion; otherwise the exclusion flag decides.
        /// </summary>
        private string GetLimitedWaterDamage(bool waterDamageExclusion, string yearBuilt)
        {
            if (CF.GetYearsDifferenceFromYear(yearBuilt) > 40)
                return "Yes";
            
            return waterDamageExclusion ? "Yes" : "No";
        }


        /// <summary>
        /// Gets the submitted package from the quote.
        /// </summary>
        /// <param name="submitted">The submitted package</param>
        /// <returns>Returns the submitted package desired</returns>
        private string GetPackage(string submitted) => submitted switch
        {
            "Basic" => submitted,
            "Plus" => submitted,
            "Preferred" => submitted,
            "Premium" => submitted,
            _ => "Basic",
        };

        /// <summary>
        /// Gets a full name.
        /// </summary>
        /// <param name="first">The first name.</param>
        /// <param name="last">The last name.</param>
        /// <param name="middle">The middle name.</param>
        /// <returns>Returns the full name of a lead.</returns>
        private string GetFullName(string first, string last, string middle = "")
        {
            // Parts are joined with single spaces and a blank middle name is left out, so "A" and
            // "B" with no middle give "A B", and with middle "M" give "A M B".
            string fullName;

            if (!string.IsNullOrWhiteSpace(middle))
                fullName = first + " " + middle + " " + last;
            else
                fullName = first + " " + last;

            return fullName;
        }

        /// <summary>
        /// Only the exact text "Yes" gives true; "No", blank, null or any other text gives false.
        /// </summary>
        private bool GetBoolFromYesNo(string submitted) => submitted switch
        {
            "Yes" => true,
            "No" => false,
            _ => false
        };

        #endregion

        #region Helper Methods

        private string GetIdFromAriaLabelledBy(string submittedId, int waitTime = 3)
        {
            string id = "";

            // Get Open Dialog ID
            if (browser is Automation.AutomateChrome cbrowser)
            {
                string xPath = XPathBuilder.Create(submittedId, LogFileName, "*", "aria-labelledby", 0, true);
                IWebElement parentElement = null;

                try
                {
                    WebDriverWait wait = new(cbrowser._driver, TimeSpan.FromSeconds(waitTime));
                    parentElement = wait.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue while waiting for aria labelled by element: {e.Message}", LogFileName);
                    return "";
                }

                string[] splitIds = [];

                try
                {
                    // Split if multiple are found
                    splitIds = parentElement?.GetAttribute("aria-labelledby").Split(' ');
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue while getting aria labelled by attribute text: {e.Message}", LogFileName);
                    return "";
                }

                foreach (var splitId in splitIds)
                {
                    if (splitId == submittedId)
                        continue;

                    id = splitId;
                }
            }

            if (string.IsNullOrWhiteSpace(id))
                Logging.writeLog($"Could not find an id from aria-labelledby element.", LogFileName);

            return id;
        }

        /// <summary>
        /// Selects an option in a custom dropdown. It finds the trigger whose aria-labelledby
        /// matches the label span id, skips if the trigger already shows the option, clicks it open
        /// and waits for aria-controls to name the open list. It then clicks the first div in that
        /// list whose text equals the option and whose id contains the list id. Failures are logged
        /// and end the method without a selection; outside AutomateChrome only the initial wait
        /// happens.
        /// </summary>
        private void SelectListOptionBySpanId(string submittedId, string option, int waitTime = 3, int minWaitTime = 1)
        {
            // Pauses minWaitTime before searching; 1 by default.
            if (minWaitTime > 0)
                CF.WaitUsingTicks(minWaitTime);

            // Get Open Dialog ID
            if (browser is Automation.AutomateChrome cbrowser)
            {
                // Matched with useRegEx true. A null result makes the text comparison below throw,
                // which is logged, and then the click fails and the method returns.
                IWebElement parentElement = GetElementByAttributeValue(submittedId, "*", "aria-labelledby", true);

                // Check if already there
                try
                {
                    // Comparing the trigger's visible text avoids reopening a list already set to
                    // the wanted option.
                    if (parentElement.Text == option)
                    {
                        Logging.writeLog($"Skipping - The submitted option ({option}) is the same as the current selected option {parentElement.Text}", LogFileName);
                        return;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue comparing options: {e.Message}", LogFileName);
                }

                // Click parent element
                try
                {
                    cbrowser.ClickElement(parentElement);
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue clicking element: {e.Message}", LogFileName);
                    return;
                }

                // Wait until parent clicked
                bool buttonWasClicked = false;

                try
                {
                    WebElementWait wait = new(parentElement, TimeSpan.FromSeconds(waitTime));
                    // The opening counts as done once aria-controls is non-blank, since that
                    // attribute is read below to find the open list.
                    buttonWasClicked = wait.Until(e =>
                    {
                        if (!string.IsNullOrWhiteSpace(e.GetAttribute("aria-controls")))
                            return true;

                        return false;
                    });
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue waiting for element: {e.Message}", LogFileName);
                }

                // One extra click is tried when the list did not report opening within waitTime.
                if (!buttonWasClicked)
                {
                    try
                    {
                        cbrowser.ClickElement(parentElement);
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog($"Issue clicking element: {e.Message}", LogFileName);
                        return;
                    }
                }

                // Find option in list
                try
                {
                    // Get the open dialog id attribute
                    string openDialogId = parentElement.GetAttribute("aria-controls");

                    // Get open dialog element
                    var listElement = cbrowser._driver.FindElement(By.Id(openDialogId));
                    // Only div descendants of the open list are considered as options.
                    var selectionList = listElement?.FindElements(By.XPath(".//div"));

                    foreach (var listOption in selectionList)
                    {
                        if (listOption.Text == option)
                        {
                            string elementId = listOption.GetAttribute("id");

                            // Make sure is the right element
                            if (string.IsNullOrWhiteSpace(elementId) || !elementId.Contains(openDialogId)) continue;

                            // Click option
                            cbrowser.ClickElement(listOption);
                            // Stops at the first valid match; when nothing matches, no option is
                            // selected and nothing is logged.
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue clicking list element: {e.Message}", LogFileName);
                    return;
                }
            }
        }

        /// <summary>
        /// Waits up to waitTime for an element matching the aria-label XPath from
        /// XPathBuilder.Create and returns its id. A timeout or other failure is logged and returns
        /// empty; non-Chrome browsers also get empty.
        /// </summary>
        private string GetIdByAriaLabel(string attributeValue, int waitTime = 3)
        {
            if (browser is Automation.AutomateChrome cbrowser)
            {
                string xPath = XPathBuilder.Create(attributeValue, LogFileName);
                IWebElement webElement = null;

                try
                {
                    WebDriverWait wait = new(cbrowser._driver, TimeSpan.FromSeconds(waitTime));
                    webElement = wait.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue while waiting for aria-label by value ({attributeValue}): {e.Message}", LogFileName);
                    return "";
                }

                return webElement?.GetAttribute("id");
            }

            return "";
        }

        /// <summary>
        /// Fills a type-ahead field: it types the value into the input found by aria-label without
        /// tabbing away or blurring, then clicks the span whose text equals the value. Returns
        /// "Closed Unexpectedly" when either browser call reports "No Page", otherwise empty.
        /// </summary>
        private string SelectOptionByTypingTextAndAriaLabel(string labelText, string value, double typeTime = 0.1)
        {
            // Type value in select field
            if (browser.TextBoxByIdTypeUsingKeyboard(GetIdByAriaLabel(labelText), value, typeTime, new[] { "Highlight", "NoTab", "NoBlur" }) == "No Page")
                return "Closed Unexpectedly";

            // Select the displayed option
            if (browser.SpanByTextClick(value) == "No Page")
                return "Closed Unexpectedly";

            return "";
        }

        /// <summary>
        /// Types a value into the element whose attribute matches, then presses Tab unless noTab is
        /// set; the segmented date inputs are filled this way one part at a time. Returns false on
        /// a timeout or a typing failure, and true otherwise, including when the browser is not
        /// AutomateChrome.
        /// </summary>
        private bool ElementByAttributeSetValue(string attributeValue, string value, string tag = "*", string attribute = "id", int waitTime = 3, bool noTab = false)
        {
            if (browser is Automation.AutomateChrome cbrowser)
            {
                string xPath = XPathBuilder.Create(attributeValue, LogFileName, tag, attribute);
                IWebElement webElement = null;

                try
                {
                    WebDriverWait wait = new(cbrowser._driver, TimeSpan.FromSeconds(waitTime));
                    webElement = wait.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue while waiting for tag {tag} by attribute ({attribute}): {e.Message}", LogFileName);
                    return false;
                }

                try
                {
                    webElement?.SendKeys(value);

                    if (!noTab)
                        webElement?.SendKeys(Keys.Tab);
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue while entering value ({value}) for tag {tag} by attribute ({attribute}): {e.Message}", LogFileName);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Shared lookup for the probing helpers: waits up to waitTime for an element matching the
        /// XPath from XPathBuilder.Create and returns it, or null. Timeouts happen whenever a
        /// probed page is not shown, so only other exceptions are logged; logXPath is passed to
        /// XPathBuilder.Create negated.
        /// </summary>
        private IWebElement GetElementByAttributeValue(string attributeValue, string tag = "*", string attribute = "id", bool useRegEx = false, int waitTime = 3, bool logXPath = true)
        {
            IWebElement element = null;

            if (browser is Automation.AutomateChrome cbrowser)
            {
                string xPath = XPathBuilder.Create(attributeValue, LogFileName, tag, attribute, 0, useRegEx, !logXPath);

                try
                {
                    WebDriverWait wait = new(cbrowser._driver, TimeSpan.FromSeconds(waitTime));
                    element = wait.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                }
                catch (Exception e)
                {
                    if (e is not WebDriverTimeoutException)
                    {
                        Logging.writeLog($"Issue while waiting for tag {tag} by attribute ({attribute}): {e.Message}", LogFileName);
                    }

                    return null;
                }
            }


            return element;
        }

        /// <summary>
        /// Checks existence only; the element may be hidden.
        /// </summary>
        private bool DoesElementExistByAttributeValue(string attributeValue, string tag = "*", string attribute = "id", int waitTime = 3)
        {
            return GetElementByAttributeValue(attributeValue, tag, attribute, false, waitTime) != null;
        }

        /// <summary>
        /// Missing elements and exceptions while reading Displayed both give false; the exception
        /// case is logged.
        /// </summary>
        private bool IsElementDisplayedByAttributeValue(string attributeValue, string tag = "*", string attribute = "id", int waitTime = 3, bool logXPath = true)
        {
            IWebElement element = GetElementByAttributeValue(attributeValue, tag, attribute, false, waitTime, logXPath);
            bool isDisplayed;

            if (element == null)
            {
                isDisplayed = false;
            }
            else
            {
                try
                {
                    isDisplayed = element.Displayed;
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Issue while waiting for element to be displayed: {e.Message}", LogFileName);
                    return false;
                }
            }

            return isDisplayed;
        }

        /// <summary>
        /// Clicks the span whose text equals searchText. If that click throws, it pulls the href
        /// out of the exception message, finds the element with that href and clicks it through
        /// JavaScript, returning true in that case; parsing or lookup failures are logged and give
        /// false.
        /// </summary>
        private bool ClickLeadByText(string searchText)
        {
            IWebElement element = GetElementByAttributeValue(searchText, "span", "text");

            try
            {
                element?.Click();
            }
            catch (Exception e)
            {
                string youClicked = e.Message;
                string href;

                try
                {
                    // Takes the text after the first 'href="' up to the next '>' and trims quotes;
                    // a message containing href="abc"> yields abc.
                    href = youClicked.Split(new[] { "href=\"" }, System.StringSplitOptions.None)?[1]?.Split('>')?[0]?.Trim('"');
                    IWebElement hrefElement = GetElementByAttributeValue(href, "*", "href");

                    if (browser is Automation.AutomateChrome cbrowser)
                    {
                        cbrowser.js.ExecuteScript("arguments[0].click();", hrefElement);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while trying to click href: " + ex.Message, LogFileName);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Blank input gives empty; otherwise the last '/'-separated segment is passed through
        /// CF.GetNumbersOnly.
        /// </summary>
        private string GetPolicyIdFromURL(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return "";

            var urlSplit = url.Split('/');

            if (urlSplit is not {Length: >= 1})
                return "";

            return CF.GetNumbersOnly(urlSplit[urlSplit.Length - 1]);
        }

        /// <summary>
        /// Builds the bridge link with the id as the externalId query value, on the development
        /// host when stagingEnv is set and the production host otherwise.
        /// </summary>
        private string ConvertToNautilusURL(string policyId)
        {
            if (stagingEnv)
                return $"https://portal-dev.tridentreciprocal.com/quote/bridge?externalId={policyId}";

            return $"https://portal.tridentreciprocal.com/quote/bridge?externalId={policyId}";
        }

        /// <summary>
        /// Selects the ten wind mitigation lists from the current field values in a fixed order. It
        /// is used for the first fill and again after a reset to System Default, and swr goes into
        /// the Roof Sub Shape list.
        /// </summary>
        private void SetWindMits()
        {
            infoBox.Update(browser.SafehWnd(), $"Selecting Roof Cover: {roofCovering}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("Roof Cover"), roofCovering);

            infoBox.Update(browser.SafehWnd(), $"Selecting Terrain: {terrain}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("Terrain"), terrain);

            infoBox.Update(browser.SafehWnd(), $"Selecting FBC Wind Speed: {fbcWindSpeed}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("FBC Wind Speed"), fbcWindSpeed);

            infoBox.Update(browser.SafehWnd(), $"Selecting Wind Speed Of Design: {windSpeedDesign}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("Wind Speed Of Design"), windSpeedDesign);

            infoBox.Update(browser.SafehWnd(), $"Selecting Internal Pressure: {internalPressure}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("Internal Pressure"), internalPressure);

            infoBox.Update(browser.SafehWnd(), $"Selecting Wind Borne Debris Region: {wbdr}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("Wind Borne Debris Region"), wbdr);

            infoBox.Update(browser.SafehWnd(), $"Selecting Roof Shape: {roofShape}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("Roof Shape"), roofShape);

            infoBox.Update(browser.SafehWnd(), $"Selecting Roof Sub Shape: {swr}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("Roof Sub Shape"), swr);

            infoBox.Update(browser.SafehWnd(), $"Selecting Roof Deck Attachment: {roofDeckAttachment}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("Roof Deck Attachment"), roofDeckAttachment);

            infoBox.Update(browser.SafehWnd(), $"Selecting Roof Wall Connection: {roofWallConnection}", LogFileName);
            SelectListOptionBySpanId(browser.SpanByTextGetId("Roof Wall Connection"), roofWallConnection);
        }

        /// <summary>
        /// Looks for portal errors in three places and returns true on the first kind found: a
        /// role=status div whose text is not a success or submitting text, visible error icons
        /// whose nearby paragraphs are translated into pqMessages, and three known inline messages.
        /// A pending-review status is not an error; its text is appended to pqMessages. When
        /// nothing is found, the status lookup and the icon wait can each take about 3 seconds,
        /// which sets the pace of every polling loop.
        /// </summary>
        private bool CheckForErrors(out string error, int waitTime = 3)
        {
            error = "";

            // Check label validation errors.
            IWebElement label = GetElementByAttributeValue("status", "div", "role", false, 3, false);

            if (label != null)
            {
                string labelText = label?.Text;

                if (!string.IsNullOrWhiteSpace(labelText))
                {
                    // Any status text other than the listed success texts, or one containing
                    // "Submitting", is treated as an error and translated.
                    if (labelText != "Success" && labelText != "Policy is pending further review" && labelText != "Successfully submitted" && !labelText.Contains("Submitting"))
                    {
                        Logging.writeLog($"Error: {labelText}", LogFileName);
                        error = TranslateError(labelText);
                        return true;
                    }
                    else if (labelText == "Policy is pending further review")
                    {
                        // Pending review is kept as a message and the remaining checks go on.
                        pqMessages += "Per carrier: " + labelText + Environment.NewLine + Environment.NewLine;
                    }
                }
            }

            // Check submission errors
            if (browser is Automation.AutomateChrome cbrowser)
            {
                List<IWebElement> errorList = [];

                try
                {
                    WebDriverWait wait = new(cbrowser._driver, TimeSpan.FromSeconds(waitTime));
                    string xPath = XPathBuilder.Create("athena-icon-circleXmark", LogFileName, "span", "data-testid", 0, false, true);
                    // Waits for at least one icon to be visible before collecting them all; no
                    // icon within waitTime is a timeout, which is not logged.
                    wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPath)));
                    errorList = cbrowser._driver.FindElements(By.XPath(xPath))?.ToList();
                }
                catch (Exception e)
                {
                    if (e is not WebDriverTimeoutException)
                        Logging.writeLog($"Issue while waiting for Submission Page errors: {e.Message}", LogFileName);
                }

                if (errorList?.Count > 0)
                {
                    // The returned error is a generic pointer; the details go to pqMessages.
                    error = "There were errors found, please check Messages in QR for more details";
                    pqMessages += Environment.NewLine + "Errors:" + Environment.NewLine;
                    string extractedError = "";

                    foreach (var submissionError in errorList)
                    {
                        try
                        {
                            // Each error text is the p element under the icon's parent.
                            extractedError = submissionError.FindElement(By.XPath("./.."))?.FindElement(By.TagName("p"))?.Text;
                        }
                        catch (Exception e)
                        {
                            Logging.writeLog($"Error while finding submission page error: {e.Message}", LogFileName);
                        }

                        string translation = TranslateError(extractedError);

                        // Texts already present in pqMessages are not added again.
                        if (!pqMessages.Contains(translation))
                        {
                            pqMessages += translation + Environment.NewLine;
                        }
                    }

                    // Return results
                    return true;
                }
            }

            // Check Errors
            if (browser.DivByTextIsVisible("This field is required", new[] { "UseRegEx" }))
            {
                // The inline field messages are checked only when no status or icon error was
                // found.
                error = "There are fields that are required, please review & resubmit.";
                return true;
            }
            else if (browser.DivByTextIsVisible("A policy cannot be quoted in the past. Please change policy effective date.", new[] { "UseRegEx" }))
            {
                error = "A policy cannot be quoted in the past. Please change policy effective date.";
                return true;
            }
            else if (browser.ElementByTagAndAttributeValueExists("p", "text", "Policy was declined due to not being in our current risk appetite", new[] { "UseRegEx" }))
            {
                error = "Policy was declined due to not being in Trident's risk appetite";
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps known portal error texts to messages for the user, mostly by exact text. Unknown
        /// texts pass through unchanged, and a blank text gives empty.
        /// </summary>
        private string TranslateError(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return "";

            // AdditionalCoveragesPage compares against this exact returned text when deciding on
            // the wind mitigation reset.
            if (submitted == "Error")
                return "Trident is reporting a generic error about the quote and cannot continue. Please contact Trident for further details.";

            // Compared upper-cased, so any letter case of this message matches.
            if (submitted.ToUpper() == "ERROR GENERATING QUOTE")
                return "Trident is reporting a generic error and cannot generate the quote. Please contact Trident for further details.";

            if (submitted == "We’re sorry, there was not enough information found in the public data sources to be able to complete an estimate. Please provide the following information in contingent tag: architectural_style, square_footage, year_built")
                return "There was not enough information Trident could find about the address to complete an estimate.";

            // The returned wording contains "System Defaults", which AdditionalCoveragesPage tests
            // for.
            if (submitted == "Invalid combination of Wind Mitigation Factors provided. Please modify or reset to System Defaults, and try again.")
                return "Trident reports the entered Wind Mitigation options aren't valid. Resetting to System Defaults and trying again.";

            // Matched by upper-cased containment of an address-validation quota message.
            if (submitted.ToUpper().Contains("EXCEEDED QUOTA LIMIT. PLEASE CONTACT APISUPPORT@USPS.GOV AND A REPRESENTATIVE WILL ASSIST."))
                return "Trident has hit an address validation limit and cannot continue to quote.";
            
            return submitted;
        }

        /// <summary>
        /// String prompt: in HandsFree, or when defaultAnswer is not blank, it returns
        /// defaultAnswer without asking. Otherwise CB is built with the question, options and
        /// label, preselected with defaultAnswer and shown modally, and the combo text is returned.
        /// When the always-use box is ticked and defaultName is given, the answer is saved as a
        /// carrier default.
        /// </summary>
        private string ExecuteQuestionPrompt(string defaultAnswer, string question, List<string> dataSource, string label, string defaultName)
        {
            // Default
            if (handsFree || !string.IsNullOrWhiteSpace(defaultAnswer)) return defaultAnswer;

            // Execute
            string returnResult = "";

            // SetCoordinates supplies xCoordinate and yCoordinate for placing the dialog.
            SetCoordinates();
            CB = new(xCoordinate, yCoordinate, true)
            {
                txtMessage = {Text = question},
                cboComboBox =
                {
                    DataSource = dataSource
                },
                lblEntry = { Text = label },
                TopMost = true
            };
            CB.cboComboBox.SelectedItem = defaultAnswer;

            CB.ShowDialog();
            returnResult = CB.cboComboBox.Text;

            // Save Default
            if (CB.chkbxAlwaysUse.Checked && !string.IsNullOrWhiteSpace(defaultName))
            {
                List<QRFrontDoor.CarrierDefault> list =
                [
                    new()
                    {
                        // The saved record carries the current agency user, this carrier, the
                        // default name and the chosen text, and passes the Id of an existing
                        // default with that name, or 0 when there is none.
                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                        Carrier_Id = Carrier_Id,
                        DefaultName = defaultName,
                        DefaultValue = CB.cboComboBox.Text,
                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == defaultName)?.Id ?? 0
                    }
                ];
                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(list);
            }

            return returnResult;
        }

        /// <summary>
        /// Yes/no prompt: HandsFree returns defaultAnswer. Otherwise it asks every time, preselects
        /// No whatever defaultAnswer is, and saves nothing.
        /// </summary>
        private bool ExecuteQuestionPrompt(bool defaultAnswer, string question, string label)
        {
            // Default
            if (handsFree) return defaultAnswer;

            bool answer = false;

            SetCoordinates();
            CB = new(xCoordinate, yCoordinate)
            {
                txtMessage = { Text = question },
                cboComboBox =
                {
                    DataSource = yesNoList
                },
                lblEntry = { Text = label },
                TopMost = true
            };
            CB.cboComboBox.SelectedItem = "No";

            CB.ShowDialog();
            // The chosen text goes through GetBoolFromYesNo, so only Yes gives true.
            answer = GetBoolFromYesNo(CB.cboComboBox.Text);
            return answer;
        }

        /// <summary>
        /// Opens the profile menu through the avatar element, then clicks the Sign Out button by
        /// its text, with waits around each step. A missing avatar is logged and the Sign Out click
        /// is still attempted; maxWait bounds only the avatar wait.
        /// </summary>
        private void ClickSignOut(int maxWait = 3)
        {
            if (browser is Automation.AutomateChrome cbrowser)
            {
                string xPath1 = XPathBuilder.Create("athena-avatar-label", LogFileName, "*", "data-testid");
                WebDriverWait wait1 = new(cbrowser._driver, TimeSpan.FromSeconds(maxWait));

                try
                {
                    IWebElement ProfileBtn = wait1.Until(ExpectedConditions.ElementExists(By.XPath(xPath1)));

                    if (ProfileBtn != null)
                        cbrowser.ClickElement(ProfileBtn);
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Error while waiting for signout: {e.Message}", LogFileName);
                }
            }

            CF.WaitUsingTicks(2);
            browser.WaitForComplete();
            browser.ButtonByTextClick("Sign Out", LogFileName);

            CF.WaitUsingTicks(2);
            browser.WaitForComplete();
        }
        #endregion
    }
}
