/*
 * Drives a browser through one insurer's web quoting flow for a property lead.
 * CarrierSpecificTranslator first turns the client and ho data into the exact option strings the
 * site's forms expect and caches them in private fields, which the page methods read later.
 * ScanForPage is polled to find out which page is showing by checking marker elements in the
 * site's named frames, and it returns the matching page method as a PageCallback, or null. Each
 * page method fills its form once, guarded by a visited flag. It then clicks Continue itself in
 * hands-free mode or asks the user to, and polls until its marker element disappears. PremiumPage
 * reads the total premium, refreshes the entered coverages through GetCurrentCoverages and saves
 * the quote with the policy number that BasicPage captured. The Get... helpers at the end map the
 * lead's wording to site options, some of them also consulting ho or formType.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.EllaNia;
using OpenQA.Selenium.Interactions;
using RestSharp;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// Subclass of WebSitePropertyCarrier that overrides its open-policy, translation,
    /// page-scanning, login and coverage hooks. browser, infoBox, client, ho, handsFree, PQ, wo,
    /// pqMessages and the other members used here without a declaration are inherited from the base
    /// class.
    /// </summary>
    class Site_TexasSecurityGeneral_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// These are once-only flags. Each page method fills its form only the first time it is
        /// reached. A later scan that lands on the same page, for example after the site sends the
        /// user back, only waits or clicks Continue instead of re-entering every field.
        /// </summary>
        private bool homePageVisited = false;
        /// <summary>
        /// Set on the first scan that finds an open window, before the attempt, so Maximize and
        /// BringToFront are tried only once even if they throw.
        /// </summary>
        private bool siteMaxed = false;
        private bool basicPageVisited = false;
        private bool ratingInfoPage = false;
        private bool appInfoPageVisited = false;

        /// <summary>
        /// Holds the digits of the policy number read from the Basic page heading. PremiumPage
        /// copies it into PQ.PolicyId, so it is still null at save time if the Basic page was never
        /// filled in this run.
        /// </summary>
        private string policyId;
        /// <summary>
        /// Site policy-type option chosen by GetFormType. Later translator steps test it for
        /// "Coastal", so it must be assigned before GetRoofMaterial, GetCoverageE, GetCoverageF and
        /// the two deductible helpers run.
        /// </summary>
        private string formType;
        private string emailAddress;
        private string phoneNumber;
        private string usageType;
        private string wallConstruction;
        private string hasAsbestos;
        private string trampoline;
        private string swimmingPool;
        private string renovations;
        private string duplex;
        private string structureType;
        private string ownerTenant;
        private string roofMaterial;
        private string woodShakeRoof;
        private string metalRoof;
        private string coverageA;
        private string coverageB;
        private string coverageC;
        private string coverageE;
        private string coverageF;
        private string coverageBPercent;
        private string coverageCPercent;
        private string coverageDPercent;
        /// <summary>
        /// Deductible option texts exactly as the site's select lists show them, for example "2%
        /// (1,000 minimum)". They are matched by visible selection text, so any wording change on
        /// the site breaks the match.
        /// </summary>
        private string windHailDeductible;
        private string allOtherPerils;
        private string namedStorm;
        /// <summary>
        /// Holds "Central", "Local" or "None". RatingInfoPage compares against those exact words to
        /// answer the separate central-station and local-alarm questions.
        /// </summary>
        private string burglarAlarm;
        private string fireAlarm;
        private string claimFree;
        private string priorCoverage;
        private string martialStatus;
        private string gender;
        /// <summary>
        /// Claim-free credit band text chosen from the months since the newest claim, or the top
        /// band when no claims are reported.
        /// </summary>
        private string condition;
        private string fireStation;
        private string fireHydrant;
        private string withinCityLimits;
        private string roofShape;
        private string heatSource;
        private string electricType;
        private string underwritingDogBreed;
        private string farmExoticAnimals;
        private string fireTheftLiabilityClaim;
        private string businessOnPremises;
        private string bankruptcyForecloseRepo;
        private string homeVacantRentalSeasonal;
        private string homeVacant;
        /// <summary>
        /// Shared by the two conviction questions on the app info page. Whichever of them runs last
        /// decides its final value.
        /// </summary>
        private string arson;
        private string triplexOrQuadplex;
        private string stiltsPilings;
        private string parkSubdivision;
        /// <summary>
        /// Mobile home details, assigned only when the mapped structure type is Mobile Home. Blank
        /// source values become "N/A".
        /// </summary>
        private string mhLength;
        private string mhWidth;
        private string mhMake;
        private string mhModel;
        private string mhSerialNumber;
        private string mhTiedDown;

        /// <summary>
        /// Used in the user prompts and passed to LoginCheck.CheckForCredentials when credentials
        /// are refreshed after a failed login.
        /// </summary>
        public override string CarrierName => "Texas Security General";
        /// <summary>
        /// Expression-bodied, so a new Guid is parsed from the fixed string on every read.
        /// Comparisons still work because Guid compares by value.
        /// </summary>
        public override Guid Carrier_Id => new Guid("46aefc39-bbfd-4e11-941b-e36b6bd08b80");
        /// <summary>
        /// Returns the site's logon page address, the entry point used when no session window
        /// exists yet.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://isi.texassecuritygeneral.com/is/root/logon/index.cfm";
        }

        /// <summary>
        /// Loss types that AppInfoPage marks as weather-related on each claim row. Matching against
        /// Claim.ClaimDetail is exact and case-sensitive.
        /// </summary>
        private List<string> weatherClaims = new List<string>
        {
            "Lightning",
            "Hail",
            "Wind",
            "Hurricane",
            "Earthquake",
            "Landslide",
            "Flood",
            "Tornado",
            "Sinkhole"
        };

        /// <summary>
        /// If any loaded claim's detail equals one of these exactly, the translator answers Yes to
        /// the fire, theft or liability loss question.
        /// </summary>
        private List<string> fireClaims = new List<string>
        {
            "Electrical Fire",
            "Fireplace Fire",
            "Heating System Fire",
            "Woodburning Stove Fire",
            "Grease Fire",
            "Smoking, Matches Fire",
            "Storage of combustible materials Fire",
            "Off Premises Fire",
            "Undetermined Fire"
        };

        /// <summary>
        /// Liability claim details, checked the same way as fireClaims when deriving
        /// fireTheftLiabilityClaim.
        /// </summary>
        private List<string> liabilityClaims = new List<string>
        {
            "Animal Bite - Bodily Injury",
            "Animal Related (non-bite) - Bodily Injury",
            "Fall on Ice and Snow - Bodily Injury",
            "Fall Inside Home - Bodily Injury",
            "Fall Outside Home - Bodily Injury",
            "Sports Related - Bodily Injury",
            "Other Bodily Injury",
            "Animal Related - Property Damage",
            "Sports Related - Property Damage",
            "Property Damage to Property of Others",
            "Residence Employee Liability",
            "Additional Dwelling Rented to Others Liability",
            "Additional Dwelling Maintained by Insured Liability",
            "Business Pursuits Liability",
            "Incidental Office Occupancy Liability",
            "Day Care Liability",
            "All Terrain Vehicle Liability",
            "Snowmobile Liability",
            "Watercraft Liability"
        };

        /// <summary>
        /// Holds one comma-joined string rather than separate breeds. Each '*'-separated breed from
        /// the lead is compared to this whole string for exact equality.
        /// </summary>
        private List<string> underwriteDogBreeds = new List<string>
        {
            "German Shepherd, Doberman, Pit Bull, Chow, Akita, Rottweiler, Great Dane, Wolf",
        };       

        /// <summary>
        /// Counties for which GetFormType selects the coastal policy variants. List.Contains uses
        /// exact, case-sensitive string equality, so "GALVESTON" or a value with trailing spaces
        /// counts as inland.
        /// </summary>
        List<string> coastalCounties = new List<string>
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
            "Willacy"
        };

        /// <summary>
        /// Claims loaded by the translator when ho.Claims is "Yes", and AppInfoPage enters one site
        /// row per item. It starts empty, so AppInfoPage's Any() check is false when nothing was
        /// loaded.
        /// </summary>
        List<Claim> clList = new List<Claim>();
        /// <summary>
        /// The lead's dog breeds after splitting ho.underwriting.DogBreeds on '*'.
        /// </summary>
        List<string> dogBreeds = new List<string>();

        /// <summary>
        /// Adds no setup of its own; every argument goes straight to the base constructor.
        /// </summary>
        public Site_TexasSecurityGeneral_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }
        /// <summary>
        /// Reopens an existing quote. The lookup type must be set to "Quotes" before the id is
        /// searched. The three-tick pause after the search comes before attaching to the MainIS7
        /// frame, which is matched by regular expression, and clicking its Edit button.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            browser.SelectListByIdSetBySelection("lookuptype", "Quotes", new[] { "Highlight" });

            CF.WaitUsingTicks(1);
            browser.TextBoxByIdSetValue("TopSearchBox", PolicyID, new[] { "Highlight" });
            browser.ImageByIdClick("TopSearchButton", new[] { "Highlight" });
            CF.WaitUsingTicks(3);
            browser.FrameAttachByName("MainIS7", new[] { "UseRegEx" });
            browser.ButtonByTextClick("Edit", new[] { "Highlight" });
        }
        protected override void GetDefaults()
        {
         
        }
        /// <summary>
        /// Translates lead data into site option strings and stores them in fields that the page
        /// methods read, so it has to complete before any page is filled. Several steps depend on
        /// earlier results: formType feeds the roof, liability, medical and deductible helpers, and
        /// coverageA feeds both deductible helpers. structureType, roofMaterial and
        /// wallConstruction feed the Yes/No flags derived from them. Every path that completes
        /// returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Uses the first non-blank of the main, alternate and cell numbers. If all three are
            // blank, phoneNumber keeps its previous value, null on a fresh instance, before the
            // digit filter below.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                phoneNumber = client.PhoneNumber;
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                phoneNumber = client.PhoneNumberAlt;
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                phoneNumber = client.PhoneCell;

            phoneNumber = CF.GetNumbersOnly(phoneNumber);
            martialStatus = GetMaritalStatus(client.MaritalStatus);
            gender = GetGender(client.Gender);
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // Must stay ahead of the roof material, liability, medical and deductible lines below,
            // because each of those tests formType for "Coastal".
            formType = GetFormType(ho.FormType);
            usageType = GetUsageType(ho.UsageType);
            ownerTenant = usageType == "Rental" ? "Tenant" : "Owner";
            structureType = GetStructureType(ho.StructureType);
            // Both flags compare against the mapped structure type. For example, a lead of
            // "Triplex" gives duplex "No" and triplexOrQuadplex "Yes", and an unmapped type
            // becomes Single Family, so both are "No".
            duplex = structureType == "Duplex" ? "Yes" : "No";
            triplexOrQuadplex = structureType == "Triplex" || structureType == "Quadplex" ? "Yes" : "No";
            // Mixed masonry and frame values are resolved inside GetConstruction from the lead's
            // separate frame or masonry construction fields.
            wallConstruction = GetConstruction(ho.Construction);
            // Both roof mappings branch on the lead's raw FormType, so the same shape or material
            // can produce different option text for different policy forms.
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            // Any mapped material containing "Wood" counts, which covers "Wood Shakes", "Wood",
            // "Wood Shake" and "Wood Shingle" from GetRoofMaterial's branches. A metal roof needs
            // the exact text "Metal" or "Aluminum".
            woodShakeRoof = roofMaterial.Contains("Wood") ? "Yes" : "No";
            metalRoof = roofMaterial == "Metal" || roofMaterial == "Aluminum" ? "Yes" : "No";
            // Coverage amounts are passed through CF.GetNumbersOnly before being typed into text
            // boxes. This coverageA is also the value the deductible helpers divide by or
            // multiply.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            coverageB = CF.GetNumbersOnly(ho.CoverageB);
            coverageC = CF.GetNumbersOnly(ho.CoverageC);
            // Liability and medical options depend on formType, so these two lines must follow the
            // formType assignment.
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Other structures is either excluded or fixed at 10%. Only the exact lead text "0% -
            // Excluded" gives "Excluded"; every other value, including blank, gives "10%".
            coverageBPercent = ho.CoverageBPercent == "0% - Excluded" ? "Excluded" : "10%";
            // Personal property and loss of use each snap to two site options. A personal property
            // value of 45 is above 40 and gives "50%", while 30 gives "40%". Loss of use gives
            // "10%" up to 10 and "20%" above.
            coverageCPercent = CF.GetNum(ho.CoverageCPercent) <= 40 ? "40%" : "50%";
            coverageDPercent = CF.GetNum(ho.CoverageDPercent) <= 10 ? "10%" : "20%";
            // Receives the coverageA value computed above rather than the raw lead text, so both
            // deductible lines must stay after it.
            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);
            // Named storm depends only on the lead's own named storm choice, not on Coverage A or
            // the form.
            namedStorm = GetNamedStormDeductible(ho.NamedStormDeductible);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            fireStation = GetFireStation(ho.FireStation);
            fireHydrant = GetFireHydrant(ho.FireHydrant);

            // Depends on the exact label GetConstruction returns for asbestos and fiber-cement
            // siding. Changing that label there turns this answer to No for every lead.
            hasAsbestos = wallConstruction == "Asbestos / Hardy Plank" ? "Yes" : "No";
            trampoline = ho.underwriting.Trampoline ? "Yes" : "No";
            // A blank pool value or "None" means no pool. Any other text, whatever the pool type,
            // counts as Yes.
            swimmingPool = string.IsNullOrWhiteSpace(ho.Pool) || ho.Pool == "None" ? "No" : "Yes";

            // A new purchase takes precedence over the currently-insured answer, so "New Purchase"
            // is sent even when CurrentlyInsured is "Yes".
            if (ho.NewPurchase == "Yes")
                priorCoverage = "New Purchase";
            else
                priorCoverage = ho.CurrentlyInsured == "Yes" ? "Yes" : "No";

            // Renovations are Yes only for homes at least 30 years old, per
            // CF.GetYearsDifferenceFromYear on YearBuilt, that also have at least one electrical,
            // heating or plumbing update year filled in. Any one of the three is enough.
            if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) >= 30 && (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear)
                || !string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) || !string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear)))
                    renovations = "Yes";
                else
                    renovations = "No";

            if (ho.Claims == "Yes")
            {
                // Loads the lead's property claims by agency and client id. The same list later
                // drives the claim rows entered on the app info page.
                clList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);

                // The newest claim date, read with DateTime.Parse under the current culture, sets
                // the claim-free band from the months elapsed. For example, 30 months passes the
                // 12 and 24 tests and ends at "24 Months No losses". Under 12 months leaves
                // claimFree unchanged.
                var latestClaim = clList.Max(d => DateTime.Parse(d.Date));
                int claimYears = CF.GetMonthsDifferenceFromDate(latestClaim.ToShortDateString());
                if (claimYears >= 12) claimFree = "12 Months No losses";
                if (claimYears >= 24) claimFree = "24 Months No losses";
                if (claimYears >= 36) claimFree = "36 Months No losses";
                // Claim details are collected once for the exact-match tests below.
                var claimList = clList.Select(c => c.ClaimDetail).ToArray();

                // Yes when any claim detail exactly matches a fire or liability type, when any
                // detail is "Theft", or when any claim is flagged catastrophic; otherwise No.
                if (fireClaims.Any(f => claimList.Any(c => c == f)) || 
                    liabilityClaims.Any(f => claimList.Any(c => c == f) || claimList.Any(c => c == "Theft")) || 
                    clList.Any(c => c.CatastrophicLoss == true))
                {
                    fireTheftLiabilityClaim = "Yes";
                }
                else
                {
                    fireTheftLiabilityClaim = "No";
                }
            }
            else
            {
                // Without reported claims the top band is used. fireTheftLiabilityClaim is not
                // assigned on this path.
                claimFree = "36 Months No losses";
            }

            // Quality grades collapse to Good or Excellent for the property condition question.
            condition = GetPropertyCondition(ho.QualityGrade);
            withinCityLimits = ho.WithinCityLimits ? "Yes" : "No";
            heatSource = GetPrimaryHeatSource(ho.PrimaryHeatSource);
            electricType = GetElectricType(ho.ElectricalType);

            // The breed list is '*'-separated. A bite history or vicious-dog flag forces Yes even
            // when no breed matches. A blank breed list gives No without checking those two flags.
            if (!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds))
            {
                dogBreeds = ho.underwriting.DogBreeds.Split('*').ToList();
                if (underwriteDogBreeds.Any(u => dogBreeds.Any(d => d == u)) || ho.underwriting.DogWithBiteHistory == true || ho.underwriting.ViciousDog == true)
                {
                    underwritingDogBreed = "Yes";
                }
                else
                {
                    underwritingDogBreed = "No";
                }
            }
            else
            {
                underwritingDogBreed = "No";
            }
                     
            // Either farm animals or exotic animals alone is enough for Yes.
            if (ho.underwriting.ExoticAnimals || ho.underwriting.FarmAnimals)            
                farmExoticAnimals = "Yes";         
            else            
                farmExoticAnimals = "No";

            // Any value other than exactly "No" or the empty string counts as a business on
            // premises, for example "Home Office".
            if (ho.BusinessOnPremises != "No" && ho.BusinessOnPremises != "")
                businessOnPremises = "Yes";
            else
                businessOnPremises = "No";

            // A bankruptcy whose year is at most 5 years back gives Yes and an older one gives No.
            // A bankruptcy with no year recorded is treated as recent and gives Yes.
            if (ho.underwriting.Bankruptcy)
            {
                if (!string.IsNullOrWhiteSpace(ho.underwriting.BankruptcyYears))
                {
                    if (CF.GetYearsDifferenceFromYear(ho.underwriting.BankruptcyYears) <= 5)
                        bankruptcyForecloseRepo = "Yes";
                    else
                        bankruptcyForecloseRepo = "No";
                }        
                else
                {
                    bankruptcyForecloseRepo = "Yes";
                }                   
            }       
            else
            {
                bankruptcyForecloseRepo = "No";
            }
                
            // Uses the lead's raw usage type rather than usageType, because GetUsageType folds
            // Seasonal into Secondary and Rental into Primary.
            if (ho.UsageType == "Vacant" || ho.UsageType == "Secondary" || ho.UsageType == "Seasonal" || ho.UsageType == "Rental")            
                homeVacantRentalSeasonal = "Yes";           
            else            
                homeVacantRentalSeasonal = "No";
            
            // Only a vacant home answers the separate vacant, unoccupied or condemned question
            // Yes; secondary, seasonal and rental homes answer No there.
            if (ho.UsageType == "Vacant")            
                homeVacant = "Yes";
            else           
                homeVacant = "No";

            // Produces None, Open or Closed for the stilts and pilings list.
            stiltsPilings = GetStilsPilings(ho.FoundationType);

            // Mobile home details are fetched only for mobile homes. For any other structure the
            // park and mh fields keep their previous values.
            if (structureType == "Mobile Home")
            {
                MobileHome mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());
                // A missing location or the not-in-park value gives "No". Otherwise the stored
                // park or subdivision value is kept, and RatingInfoPage treats any value other
                // than "No" as being in a park.
                if (string.IsNullOrWhiteSpace(mh.Location) || mh.Location == "Not In Park or Subdivision")
                    parkSubdivision = "No";
                else
                    parkSubdivision = mh.ParkSubdivision;

                // Blank dimensions, make, model and serial are sent as "N/A" instead of an empty
                // box.
                mhLength = string.IsNullOrWhiteSpace(mh.Length) ? "N/A" : mh.Length;
                mhWidth = string.IsNullOrWhiteSpace(mh.Width) ? "N/A" : mh.Width;
                mhMake = string.IsNullOrWhiteSpace(mh.Make) ? "N/A" : mh.Make;
                mhModel = string.IsNullOrWhiteSpace(mh.Model) ? "N/A" : mh.Model;
                mhSerialNumber = string.IsNullOrWhiteSpace(mh.SerialNumber) ? "N/A" : mh.SerialNumber;
                mhTiedDown = mh.TieDownCompliant ? "Yes" : "No";
            }

            // No path in this method returns false.
            return true;
        }

        /// <summary>
        /// Works out which page is showing and returns the method that handles it, or null when
        /// nothing matches or the window is gone. It attaches to a site window with a one-tick
        /// wait, then with the full AttachToPageTimeoutLength. Next come first-run handling of an
        /// already open session and the DNS error and login checks. Frames are then checked in a
        /// fixed order: home markers in main, the premium label in help, then the basic, rating and
        /// app info markers back in main.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // pageFound starts false on every scan and is set true only once a window is known to
            // exist.
            pageFound = false;

            // A quick one-tick attach comes first, and the longer timeout is spent only when it
            // fails.
            browser.AttachToPageByURL("https://isi.texassecuritygeneral.com", 1);
            if (!browser.Exists)
                browser.AttachToPageByURL("https://isi.texassecuritygeneral.com", AttachToPageTimeoutLength);

            // An open session found on the very first scan is handled once here; firstRun is
            // cleared further down, so later scans skip this block.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    // Hands-free runs never reuse an existing session, so the open one is logged
                    // out through the menu frame and the window closed.
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.FrameAttachById("menu");
                    browser.TableCellByTextClick("Logout");
                    if (browser.Exists)
                    { browser.Close(); }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // A throwaway TopMost form is used as the message box owner so the question
                    // appears above the browser window.
                    Form MsgForm = new Form { TopMost = true };
                    if (MessageBox.Show(MsgForm, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine +
                        "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
                        "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Answering No logs out and closes the window. Answering Yes keeps the
                        // session, and this same scan goes on to identify its page.
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.FrameAttachById("menu");
                        browser.TableCellByTextClick("Logout");
                        if (browser.Exists)
                        { browser.Close(); }
                    }
                }
            }
            // With no window, the first scan returns CreateSite to open the site and clears
            // firstRun. Every later scan without a window returns null with pageFound false.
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

            // Maximize and BringToFront failures are ignored; siteMaxed is set before the attempt,
            // so a failure is not retried.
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
                    // Just ignore if not able to maximize
                }
            }

            pageFound = true;
            firstRun = false;

            // A navigation failure shows the browser's DNS error page, which is routed to
            // DNSErrorPage before any form checks.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))     
                return DNSErrorPage;          
            // The login box is checked before any frame is attached.
            if (browser.TextBoxByNameExists("userloginid"))        
                return LoginPage;

            // A hands-free run that reaches a logged-in page without passing through LoginPage
            // logs out first. If the login box does not appear one tick later the session cannot
            // be verified, so a zero quote is recorded, the window closed and null returned.
            if (LoginVisited == false && handsFree)
            {
                browser.FrameAttachById("menu");
                browser.TableCellByTextClick("Logout");
                CF.WaitUsingTicks(1);
                if (!browser.TextBoxByNameExists("userloginid"))
                {
                    CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                    browser.Close();
                    return null;
                }              
            }

            //check which page we are on
            browser.FrameAttachById("main", new[] { "UseRegEx" });
            // Either the policy-type list or the New Quote item marks the home page.
            if (browser.SelectListByNameExists("PolicyTypeCode") || browser.ListItemByIdExists("NewQuote", new[] { "UseRegEx" }))            
                return HomePage;

            // The page is re-attached before each frame switch, the same pattern used throughout
            // this class when moving between the main, help and menu frames.
            browser.AttachToPageByURL("https://isi.texassecuritygeneral.com", 1);
            browser.FrameAttachById("help");

            if (browser.TableCellByTextExists("Total Premium, Taxes and Fees."))
                return PremiumPage;

            browser.AttachToPageByURL("https://isi.texassecuritygeneral.com", 1);
            browser.FrameAttachById("main");

            // A page with the first-name box but no Insurer1 box is the basic page. Pages that
            // also have Insurer1 fall through to the AppInfoPage test below, since this check runs
            // first.
            if (browser.TextBoxByIdExists("ApplicantFirstzzzz1") && !browser.TextBoxByIdExists("Insurer1"))
                return BasicPage;

            // The protection class list marks the rating page. It is tested before Insurer1, so a
            // page showing both goes to RatingInfoPage.
            if (browser.SelectListByNameExists("ProtectionClass_1"))
                return RatingInfoPage;

            if (browser.TextBoxByIdExists("Insurer1"))
                return AppInfoPage;

            return null;
        }

        /// <summary>
        /// Fills the application page once, then continues or waits. A "NoPage" result from any
        /// setter returns "Closed Unexpectedly" at once and abandons the rest of the form; an empty
        /// string means the page was handled. Most fields are filled only if their element exists,
        /// because the page carries different field ids for different policy forms. Some questions
        /// are asked of the user in interactive mode, while hands-free mode enters fixed answers
        /// and appends a note to pqMessages.
        /// </summary>
        private string AppInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "App Info Page", LogFileName);

            if (appInfoPageVisited == false)
            {
                appInfoPageVisited = true;

                // Claim rows are entered only when the Details button exists, the lead reported
                // claims and the translator actually loaded some.
                if (browser.ButtonByValueExists("Details") && ho.Claims == "Yes" && clList.Any())
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Details Button", LogFileName);
                    if (browser.ButtonByValueClick("Details", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    // The claim detail form lives in the help frame. After Save, the code returns
                    // to the main frame for the rest of the page.
                    browser.AttachToPageByURL("isi.texassecuritygeneral.com", AttachToPageTimeoutLength);
                    browser.FrameAttachById("help");

                    // Site row ids are numbered from 1, and count rises only after Add Another
                    // creates the next row. With three claims, rows 1, 2 and 3 are filled and Add
                    // Another is clicked twice.
                    var count = 1;
                    foreach (var item in clList)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Date of Loss", LogFileName);
                        if (browser.TextBoxByIdSetValue($"DateOfLossxxxx{count}", item.Date, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Type of Loss", LogFileName);
                        if (browser.TextBoxByIdSetValue($"TypeOfLossxxxx{count}", item.ClaimDetail, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Amount of Loss", LogFileName);
                        if (browser.TextBoxByIdSetValue($"AmountOfLossxxxx{count}", item.Amount, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Claim Reported", LogFileName);
                        if (browser.SelectListByIdSetBySelection($"ClaimReportedxxxx{count}", "Yes", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        // Weather-related is Yes only when the claim detail exactly matches a
                        // weatherClaims entry, so "Hail" matches but "hail" does not.
                        var wType = weatherClaims.Contains(item.ClaimDetail) ? "Yes" : "No";
                        infoBox.Update(browser.SafehWnd(), "Setting Claim Weather Related", LogFileName);
                        if (browser.SelectListByIdSetBySelection($"ClaimWeatherRelatedxxxx{count}", wType, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        // Add Another is skipped after the last claim, so no extra empty row is
                        // created before Save.
                        if (!item.Equals(clList.Last()))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Another Button", LogFileName);
                            if (browser.ButtonByValueClick("Add Another", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                                return "Closed Unexpectedly";

                            count++;
                        }                           
                    }
                    browser.ButtonByValueClick("Save", new[] { "Highlight" });
                    browser.AttachToPageByURL("isi.texassecuritygeneral.com", AttachToPageTimeoutLength);
                    browser.FrameAttachById("main");
                }

                // Prior coverage is "New Purchase", "Yes" or "No" as chosen by the translator.
                infoBox.Update(browser.SafehWnd(), "Setting Prior Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("PriorCoverage_1", priorCoverage, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // Prior carrier and prior policy number are entered only when the lead has them.
                if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    if (browser.TextBoxByIdSetValue("PriorCarrier_1", ho.CurrentCarrier, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(ho.CurrentPolicyNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("PriorPolicyNumber_1", ho.CurrentPolicyNumber, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The expiration date and the 30-day question are entered only when the lead has a
                // date and the date box is on the page.
                if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate) && browser.TextBoxByIdExists("PriorPolicyExpirationDate_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Expiration Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("PriorPolicyExpirationDate_1", ho.PropertyCurrentPolicyExpDate, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    // The day count from CF.GetDaysDifferenceFromDate on the expiration date picks
                    // the answer: 45 gives Yes, 10 gives No.
                    var days = CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate);
                    infoBox.Update(browser.SafehWnd(), "Setting uninsured for 30 days or more", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Uninsured30days_1", days >= 30 ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Interactive runs ask the user for the two previously contacted insurers.
                // Hands-free runs enter "Unknown" for both and leave a note telling the agent to
                // complete them.
                if (!handsFree)
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Enter First Provider contacted by the client for Due Diligence Declaration", LogFileName, true);

                    TB = new FormTextBox(xCoordinate, yCoordinate, new[] { "Required" })
                    {
                        txtMessage = { Text = "Enter First Provider contacted by the client for Due Diligence Declaration." },
                        TopMost = true
                    };
                    TB.ShowDialog();

                    // Whatever was typed when the dialog closed is entered as is.
                    string provider1 = TB.txtEntry.Text;
                    if (browser.TextBoxByIdSetValue("Insurer1", provider1, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Enter Second Provider contacted by the client for Due Diligence Declaration", LogFileName, true);

                    TB = new FormTextBox(xCoordinate, yCoordinate, new[] { "Required" })
                    {
                        txtMessage = { Text = "Enter Second Provider contacted by the client for Due Diligence Declaration." },
                        TopMost = true
                    };
                    TB.ShowDialog();

                    string provider2 = TB.txtEntry.Text;
                    if (browser.TextBoxByIdSetValue("Insurer2", provider2, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Provider contacted by the client for Due Diligence Declaration", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insurer1", "Unknown", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    if (browser.TextBoxByIdSetValue("Insurer2", "Unknown", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    pqMessages += "Agent must manually enter previously contacted insurance providers for Due Diligence Declaration";
                }

                // Marital status falls back to Single for unknown values, and gender to an empty
                // selection.
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("ApplicantMaritalStatuszzzz1", martialStatus, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                // Gender uses the name-based setter, unlike the id-based setters around it.
                if (browser.SelectListByNameSetBySelection("ApplicantSexzzzz1", gender, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantBirthDatezzzz1", client.DateOfBirth, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                if (browser.TextBoxByIdSetValue("OccupationTypezzzz1", client.Occupation, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // From here most questions are wrapped in existence checks because the set of
                // questions differs between policy forms.
                if (browser.SelectListByIdExists("PropertyCondition_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Condition of Property", LogFileName);
                    if (browser.SelectListByIdSetBySelection("PropertyCondition_1", condition, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Pride of ownership, housekeeping and step railings are always answered Yes when
                // present; they are not taken from the lead.
                if (browser.SelectListByIdExists("PrideofOwnership_1"))
                {
                    if (browser.SelectListByIdSetBySelection("PrideofOwnership_1", "Yes", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("YearBuilt_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year of Construction", LogFileName);
                    if (browser.TextBoxByIdSetValue("YearBuilt_1", ho.YearBuilt, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Housekeeping_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting home well-maintained", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Housekeeping_1", "Yes", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("StepsRailings_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting steps have railings", LogFileName);
                    if (browser.SelectListByIdSetBySelection("StepsRailings_1", "Yes", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Visibility is the inverse of the NotVisible underwriting flag and is written
                // under either of two ids.
                if (browser.SelectListByIdExists("VisibleToNeighborsORRoad_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting visible to neighbors", LogFileName);
                    if (browser.SelectListByIdSetBySelection("VisibleToNeighborsORRoad_1", ho.underwriting.NotVisible == false ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("VisibleToNeighbors_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting visible to neighbors", LogFileName);
                    if (browser.SelectListByIdSetBySelection("VisibleToNeighbors_1", ho.underwriting.NotVisible == false ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Number of families and acres are always set. Acres is fixed at 1, and the
                // NumberAcres_1 variant gets the same value when present.
                infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                if (browser.TextBoxByIdSetValue("NumberFamilies_1", ho.Families, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Number of Acres", LogFileName);
                if (browser.TextBoxByIdSetValue("NumberofAcres_1", "1", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                if (browser.TextBoxByIdExists("NumberAcres_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Acres", LogFileName);
                    if (browser.TextBoxByIdSetValue("NumberAcres_1", "1", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Purchase date and price are copied from the lead unchanged.
                if (browser.TextBoxByIdExists("PurchaseDate_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("PurchaseDate_1", ho.PurchaseDate, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("PurchasePrice_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName);
                    if (browser.TextBoxByIdSetValue("PurchasePrice_1", ho.PurchasePrice, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Both the actual cash value and replacement cost boxes receive coverageC, the
                // Coverage C value prepared in the translator.
                if (browser.TextBoxByIdExists("ACValue_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting ACV", LogFileName);
                    if (browser.TextBoxByIdSetValue("ACValue_1", coverageC, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("ReplacementCost_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName);
                    if (browser.TextBoxByIdSetValue("ReplacementCost_1", coverageC, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Each distance is written to the select list and then to its companion text box
                // with the same band text.
                if (browser.TextBoxByIdExists("FireHydrantDist_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                    if (browser.SelectListByIdSetBySelection("FireHydrantDist_1", fireHydrant, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    if (browser.TextBoxByIdSetValue("DistanceFireHydrant_1", fireHydrant, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("RatedStationDist_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RatedStationDist_1", fireStation, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    if (browser.TextBoxByIdSetValue("DistanceFireStation_1", fireStation, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Square footage is copied unchanged; the rating page writes it again when its own
                // box is present.
                if (browser.TextBoxByIdExists("SquareFootage_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByIdSetValue("SquareFootage_1", ho.SquareFeet, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Mobile home size is asked interactively, starting from an empty item. Hands-free
                // runs pick Single Wide and record that choice in pqMessages.
                if (browser.SelectListByIdExists("MobileHomeSize_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Size", LogFileName);
                    if (!handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Mobile Home Size", LogFileName, true);

                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
                        {
                            txtMessage =
                            {
                                Text = "What is the size of the mobile home?"
                            },
                            cboComboBox =
                            {
                                DataSource = new List<string>
                                {
                                    "",
                                    "Single Wide",
                                    "Multi-Sectional"
                                }
                            },
                            lblEntry =
                            {
                                Text = "Mobile Home Size"
                            },
                            TopMost = true
                        };

                        // Starting on the empty item means a dialog closed without a choice sends
                        // an empty selection.
                        CB.cboComboBox.SelectedItem = "";
                        CB.ShowDialog();

                        if (browser.SelectListByIdSetBySelection("MobileHomeSize_1", CB.cboComboBox.Text, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        CB = null;
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelection("MobileHomeSize_1", "Single Wide", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        pqMessages += "Quote was made with Mobile Home size of Single Wide";
                    }
                }

                // The mobile home boxes take the values the translator prepared. Those fields are
                // unassigned when the structure type was not Mobile Home.
                if (browser.TextBoxByIdExists("MHLength_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Length", LogFileName);
                    if (browser.TextBoxByIdSetValue("MHLength_1", mhLength, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("MHWidth_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Width", LogFileName);
                    if (browser.TextBoxByIdSetValue("MHWidth_1", mhWidth, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("MHMake_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                    if (browser.TextBoxByIdSetValue("MHMake_1", mhMake, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("MHModel_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                    if (browser.TextBoxByIdSetValue("MHModel_1", mhModel, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("MHSerialNumber_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Serial Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("MHSerialNumber_1", mhSerialNumber, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Skirting is not in the lead data, so it is asked interactively or defaulted to
                // Yes with a note in hands-free mode.
                if (browser.SelectListByIdExists("MHSkirted_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Skirted", LogFileName);
                    if (!handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Mobile Home Skirted", LogFileName, true);

                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
                        {
                            txtMessage =
                            {
                                Text = "Is the mobile home skirted?"
                            },
                            cboComboBox =
                            {
                                DataSource = new List<string>
                                {
                                    "",
                                    "Yes",
                                    "No"
                                }
                            },
                            lblEntry =
                            {
                                Text = "Mobile Home Skirted"
                            },
                            TopMost = true
                        };

                        CB.cboComboBox.SelectedItem = "";
                        CB.ShowDialog();

                        if (browser.SelectListByIdSetBySelection("MHSkirted_1", CB.cboComboBox.Text, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        CB = null;
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelection("MHSkirted_1", "Yes", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        pqMessages += "Quote was made with 'Is Mobile Home Skirted' value of 'Yes'.";
                    }
                }

                // Tied-down comes from the mobile home record's TieDownCompliant flag.
                if (browser.SelectListByIdExists("MHTiedDown_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Tied Down", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MHTiedDown_1", mhTiedDown, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Stories are always entered, as the lead's text.
                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                if (browser.TextBoxByIdSetValue("NumberStories_1", ho.Stories, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // Within city limits comes from the lead's boolean as Yes or No.
                if (browser.SelectListByIdExists("WithinCity_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Within City Limits", LogFileName);
                    if (browser.SelectListByIdSetBySelection("WithinCity_1", withinCityLimits, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Flat roof is Yes only when the mapped roofShape is exactly "Flat".
                if (browser.SelectListByIdExists("RoofFlat_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flat Roof", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RoofFlat_1", roofShape == "Flat" ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // More than one roof layer is always answered No.
                if (browser.SelectListByIdExists("RoofLayers_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting More Than One roof Layer", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RoofLayers_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Roof age in years is derived from the last roof update year, not the build year.
                if (browser.TextBoxByIdExists("RoofAge_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Age", LogFileName);
                    if (browser.TextBoxByIdSetValue("RoofAge_1", CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear).ToString(), new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Miles to coast goes into the body-of-water distance here and into
                // DistanceFromCoast_1 on the rating page.
                if (browser.TextBoxByIdExists("DistanceBodyWater_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Coast", LogFileName);
                    if (browser.TextBoxByIdSetValue("DistanceBodyWater_1", ho.MilesToCoast, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Roof covering uses the same mapped material as the rating page.
                if (browser.SelectListByIdExists("RoofCovering_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RoofCovering_1", roofMaterial, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Heat type uses the mapped heat source, in which Propane becomes Gas and a blank
                // source becomes Other.
                if (browser.SelectListByIdExists("HeatType1_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Source", LogFileName);
                    if (browser.SelectListByIdSetBySelection("HeatType1_1", heatSource, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Home on poles is Yes only for an elevated pier foundation.
                if (browser.SelectListByIdExists("HomeOnPoles_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home on Stilts/Pilings", LogFileName);
                    if (browser.SelectListByIdSetBySelection("HomeOnPoles_1", ho.FoundationType == "Piers (elevated)" ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // This list takes the None, Open or Closed value from GetStilsPilings.
                if (browser.SelectListByIdExists("StiltsPilings_1"))
                {
                    if (browser.SelectListByIdSetBySelection("StiltsPilings_1", stiltsPilings, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Fireplaces are copied from the lead unchanged.
                if (browser.TextBoxByIdExists("FirePlaces_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Fireplaces", LogFileName);
                    if (browser.TextBoxByIdSetValue("FirePlaces_1", ho.Fireplaces, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Coal stoves and space heaters are always answered No; wood stoves come from the
                // lead's flag.
                if (browser.SelectListByIdExists("OtherStoves_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coal burning stoves/space heaters/kerosene heaters", LogFileName);
                    if (browser.SelectListByIdSetBySelection("OtherStoves_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("HaveWoodStoves_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wood Burning Stove", LogFileName);
                    if (browser.SelectListByIdSetBySelection("HaveWoodStoves_1", ho.WoodBurningStove ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The service panel takes Fuse Box or Circuit Breakers from GetElectricType.
                if (browser.SelectListByIdExists("ServicePanel_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Main Service Panel", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ServicePanel_1", electricType, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Knob and tube is judged from the raw electrical type, while the service panel
                // above uses the mapped value.
                if (browser.SelectListByIdExists("ElectricalKnobTube_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Knob and Tube or Aluminum Wiring", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ElectricalKnobTube_1", ho.ElectricalType == "Knob and Tube" ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("LastElectricalUpdate_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year of last electrical update", LogFileName);
                    if (browser.TextBoxByIdSetValue("LastElectricalUpdate_1", ho.UpdateElectricalYear, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Water heater age is always entered, as years since WaterHeaterYear.
                infoBox.Update(browser.SafehWnd(), "Setting Age of Water Heater in Years", LogFileName);
                if (browser.TextBoxByIdSetValue("WaterHeaterAge_1", CF.GetYearsDifferenceFromYear(ho.WaterHeaterYear).ToString(), new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // Pool presence uses the translator's rule that blank or "None" means no pool.
                if (browser.SelectListByIdExists("SwimmingPool_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    if (browser.SelectListByIdSetBySelection("SwimmingPool_1", swimmingPool, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Diving board and slide share the single PoolDivingboardSlide flag.
                if (browser.SelectListByIdExists("DivingBoard_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Diving Board/Slide", LogFileName);
                    if (browser.SelectListByIdSetBySelection("DivingBoard_1", ho.PoolDivingboardSlide ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                   
                    if (browser.SelectListByIdExists("SlidingBoard_1"))
                    {
                        if (browser.SelectListByIdSetBySelection("SlidingBoard_1", ho.PoolDivingboardSlide ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                        
                }

                // The pool fence flag answers both the fenced question and the approved-fence
                // question.
                if (browser.SelectListByIdExists("SwimPoolFenced_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Pool Fence", LogFileName);
                    if (browser.SelectListByIdSetBySelection("SwimPoolFenced_1", ho.PoolFence ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ApprovedFence_1"))
                {
                
                    if (browser.SelectListByIdSetBySelection("ApprovedFence_1", ho.PoolFence ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Trampoline comes from the underwriting flag.
                if (browser.SelectListByIdExists("Trampoline_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Trampoline", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Trampoline_1", trampoline, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("StiltsPilings_1"))
                {
                    // Gives a Yes/No answer for this list: piers, open foundation or any
                    // foundation containing "Crawl Space" count as Yes.
                    string stilts = ho.FoundationType == "Piers (elevated)" || ho.FoundationType == "Open Foundation" || ho.FoundationType.Contains("Crawl Space") ? "Yes" : "No";
                    infoBox.Update(browser.SafehWnd(), "Setting Home on Stilts/Pilings", LogFileName);
                    if (browser.SelectListByIdSetBySelection("StiltsPilings_1", stilts, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Declined or cancelled coverage is always answered No; it is not taken from the
                // lead.
                if (browser.SelectListByIdExists("GQDeclineInsurance"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting any coverage declined, canceled, or non renewed", LogFileName);
                    if (browser.SelectListByIdSetBySelection("GQDeclineInsurance", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // AnyPets1 takes the dog-breed flag and AnyPets2 the farm or exotic animal flag.
                if (browser.SelectListByIdExists("AnyPets1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dog Breeds", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AnyPets1", underwritingDogBreed, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("AnyPets2"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Farm/Exotic Animals", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AnyPets2", farmExoticAnimals, new[] { "NoRegEx", "Highlight"}) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Uses the loss flag computed from the claim list in the translator.
                if (browser.SelectListByIdExists("LossFireTheftWater_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire, Theft, Liability or Large Loss", LogFileName);
                    if (browser.SelectListByIdSetBySelection("LossFireTheftWater_1", fireTheftLiabilityClaim, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Business or farming is always answered, from the translator's business flag.
                infoBox.Update(browser.SafehWnd(), "Setting Business on Premises", LogFileName);
                if (browser.SelectListByIdSetBySelection("BusinessFarming_1", businessOnPremises, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // Unemployed is Yes only when the client's industry is exactly "Unemployed".
                if (browser.SelectListByIdExists("Unemplyd_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Applicant Unemployed", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Unemplyd_1", client.Industry == "Unemployed" ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Kerosene heaters and supplemental heating are always answered No.
                infoBox.Update(browser.SafehWnd(), "Setting Kerosene Heater", LogFileName);
                if (browser.SelectListByIdSetBySelection("Kerosene_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                if (browser.SelectListByIdExists("SuppHeatSource_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Supplemental Heating", LogFileName);
                    if (browser.SelectListByIdSetBySelection("SuppHeatSource_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                }

                // Uses the same 30-year age test as the renovations flag in the translator.
                if (browser.SelectListByIdExists("Dwelling30YearsOld_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Older Than 30 Years", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Dwelling30YearsOld_1", CF.GetYearsDifferenceFromYear(ho.YearBuilt) >= 30 ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Personal property above 60% is always answered No.
                if (browser.SelectListByIdExists("IncreasePersonalProperty_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Requesting Personal Property exceeding 60%", LogFileName);
                    if (browser.SelectListByIdSetBySelection("IncreasePersonalProperty_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Uses the bankruptcy result from the translator, so a recent or undated
                // bankruptcy gives Yes.
                if (browser.SelectListByIdExists("ForeclRepossbankrup_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foreclosure/Repo/Bankruptcy in past 5 years", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ForeclRepossbankrup_1", bankruptcyForecloseRepo, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Vacant, rented or seasonal is always answered; it is Yes for Vacant, Secondary,
                // Seasonal or Rental usage.
                infoBox.Update(browser.SafehWnd(), "Setting Home Vacant/Rented/Seasonal", LogFileName);
                if (browser.SelectListByIdSetBySelection("VacantUnoccupied_1", homeVacantRentalSeasonal, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                if (browser.SelectListByIdExists("UnoccupiedDwelling_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Vacant/Unoccupied/Condemned", LogFileName);
                    if (browser.SelectListByIdSetBySelection("UnoccupiedDwelling_1", homeVacant, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The arson answer is collected interactively or defaulted to No in hands-free
                // mode, stored in the arson field, then entered.
                if (browser.SelectListByIdExists("ArsonConviction_1"))
                {
                    if (!handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Has the client been convicted of Arson in the past 5 years?", LogFileName, true);

                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
                        {
                            txtMessage =
                            {
                                Text = "Has the client been convicted of Arson in the past 5 years?"
                            },
                            cboComboBox =
                            {
                                DataSource = new List<string>
                                {
                                    "",
                                    "Yes",
                                    "No"
                                }
                            },
                            lblEntry =
                            {
                                Text = "Arson Conviction"
                            },
                            TopMost = true
                        };

                        CB.cboComboBox.SelectedItem = "";
                        CB.ShowDialog();

                        arson = CB.cboComboBox.Text;                     

                        CB = null;
                    }
                    else
                    {
                        arson = "No";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Arson", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ArsonConviction_1", arson, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }         

                // Under construction comes from the lead's flag, while residence conversion is
                // always No.
                if (browser.SelectListByIdExists("BldgRenovConstr_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Under Construction", LogFileName);
                    if (browser.SelectListByIdSetBySelection("BldgRenovConstr_1", ho.UnderConstruction ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ResidenceConv_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Converted", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ResidenceConv_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("AnyLosses3Years_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire/Vandalism/Mischief/Liability Loss", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AnyLosses3Years_1", string.IsNullOrWhiteSpace(fireTheftLiabilityClaim) ? "No" : "Yes", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Foreclosure comes from its own underwriting flag, separate from the combined
                // bankruptcy answer above.
                if (browser.SelectListByIdExists("GQForeclosure_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property in Foreclosure", LogFileName);
                    if (browser.SelectListByIdSetBySelection("GQForeclosure_1", ho.underwriting.Foreclosure ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Other insurance is always answered No.
                if (browser.SelectListByIdExists("GQOtherInsurance_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Insurance", LogFileName);
                    if (browser.SelectListByIdSetBySelection("GQOtherInsurance_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Unrepaired damage is written under either of two ids from the same
                // ExistingDamage flag.
                if (browser.SelectListByIdExists("GQUnrepairedDamage_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unrepaired damage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("GQUnrepairedDamage_1", ho.underwriting.ExistingDamage ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("UnrepairedDamage_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unrepaired damage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("UnrepairedDamage_1", ho.underwriting.ExistingDamage ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The arson-or-fraud question reuses the arson field. Hands-free sets it to No;
                // interactively the user's new answer replaces any earlier one.
                if (browser.SelectListByIdExists("GQFraudConviction_1"))
                {
                    if (handsFree)
                    {
                        arson = "No";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "During the last ten (10) years, have you or any member of your household been convicted of the crime of arson or fraud?", LogFileName, true);

                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
                        {
                            txtMessage =
                            {
                                Text = "During the last ten (10) years, have you or any member of your household been convicted of the crime of arson or fraud?"
                            },
                            cboComboBox =
                            {
                                DataSource = new List<string>
                                {
                                    "",
                                    "Yes",
                                    "No"
                                }
                            },
                            lblEntry =
                            {
                                Text = "Arson Conviction"
                            },
                            TopMost = true
                        };

                        CB.cboComboBox.SelectedItem = "";
                        CB.ShowDialog();

                        arson = CB.cboComboBox.Text;

                        CB = null;
                    }

                    if (browser.SelectListByIdSetBySelection("GQFraudConviction_1", arson, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                

                // Renovation comes from the lead's flag, while condemned is always No.
                if (browser.SelectListByIdExists("GQRenovation_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Undergoing Renovation", LogFileName);
                    if (browser.SelectListByIdSetBySelection("GQRenovation_1", ho.UnderRenovation ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("GQCondemned_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Condemned", LogFileName);
                    if (browser.SelectListByIdSetBySelection("GQCondemned_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Exotic and farm animal descriptions are joined with one space. With both blank,
                // a single space is sent.
                if (browser.TextBoxByIdExists("GQAllAnimals_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Description of All Animals", LogFileName);
                    if (browser.TextBoxByIdSetValue("GQAllAnimals_1", $"{ho.underwriting.ExoticAnimalDesc} {ho.underwriting.FarmAnimalDesc}", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("AnimalsOwned"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Description of All Animals", LogFileName);
                    if (browser.TextBoxByIdSetValue("AnimalsOwned", $"{ho.underwriting.ExoticAnimalDesc} {ho.underwriting.FarmAnimalDesc}", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Blank, whitespace or "No" answers No, and any other business value answers Yes.
                if (browser.SelectListByIdExists("BusinessConducted_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business on Property", LogFileName);
                    if (browser.SelectListByIdSetBySelection("BusinessConducted_1", string.IsNullOrWhiteSpace(ho.BusinessOnPremises) || ho.BusinessOnPremises == "No" ? "No" : "Yes", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The question is worded negatively, so the hands-free default "No" states that
                // the dwelling does have railings, and a note records it.
                if (browser.SelectListByIdExists("SafetyRailings_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Not have Safety Railings", LogFileName);
                    if (!handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Does dwelling NOT have safety railings?", LogFileName, true);

                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                        {
                            txtMessage =
                            {
                                Text = "Does dwelling NOT have safety railings?"
                            },
                            cboComboBox =
                            {
                                DataSource = new List<string>
                                {
                                    "",
                                    "Yes",
                                    "No"
                                }
                            },
                            lblEntry =
                            {
                                Text = "Safety Railings"
                            },
                            TopMost = true
                        };

                        CB.cboComboBox.SelectedItem = "";
                        CB.ShowDialog();

                        if (browser.SelectListByIdSetBySelection("SafetyRailings_1", CB.cboComboBox.Text, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        CB = null;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Not have Safety Railings", LogFileName);
                        if (browser.SelectListByIdSetBySelection("SafetyRailings_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        pqMessages += "Quote was completed with 'Does dwelling NOT have safey railings' to 'No'";
                    }
                }

                // Distance to water is not in the lead data, so it is asked interactively or
                // defaulted to No with a note.
                if (browser.SelectListByIdExists("MHWithinWater1Mile_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Within 1 Mile of Water", LogFileName);
                    if (!handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Is dwelling within 1 mile of any water?", LogFileName, true);

                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                        {
                            txtMessage =
                            {
                                Text = "Is dwelling within 1 mile of any water?"
                            },
                            cboComboBox =
                            {
                                DataSource = new List<string>
                                {
                                    "",
                                    "Yes",
                                    "No"
                                }
                            },
                            lblEntry =
                            {
                                Text = "Safety Railings"
                            },
                            TopMost = true
                        };

                        CB.cboComboBox.SelectedItem = "";
                        CB.ShowDialog();

                        if (browser.SelectListByIdSetBySelection("MHWithinWater1Mile_1", CB.cboComboBox.Text, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        CB = null;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Not have Safety Railings", LogFileName);
                        if (browser.SelectListByIdSetBySelection("MHWithinWater1Mile_1", "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        pqMessages += "Quote was completed with 'Is dwelling within 1 mile of any water' to 'No'";
                    }
                }
            }

            // Hands-free clicks Continue, then clicks Rate in the menu frame if that link exists.
            // Interactive runs leave both steps to the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked CONTINUE", LogFileName);
                if (browser.ButtonByValueClick("CONTINUE", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
                browser.FrameAttachById("menu");

                if (browser.TableCellByTextExists("Rate", new[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                    if (browser.TableCellByTextClick("Rate", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
            browser.FrameAttachById("main");

            // Waits while Continue is still in the main frame, checking for rating errors each
            // tick. It leaves early once the help frame shows a Print Quote button, or when
            // NextSite or CancelQuoting is set.
            while (browser.ButtonByValueExists("CONTINUE") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError("main");
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("https://isi.texassecuritygeneral.com", 1);
                browser.FrameAttachById("help");
                if (browser.ButtonByValueExists("Print Quote")) {break;}
                browser.AttachToPageByURL("https://isi.texassecuritygeneral.com", 1);
                browser.FrameAttachById("main");
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Looks in the help frame for rating error text. Every path returns false, and any
        /// exception raised while checking is discarded. The browser finishes attached to the frame
        /// named by frameId, so the caller's polling continues in the frame it expects.
        /// </summary>
        private bool CheckForError(string frameId)
        {
            browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
            browser.FrameAttachById("help");

            try
            {
                if (browser.TableCellByTextExists("Rating Validation") || browser.TableCellByTextExists("ERRORS - Please correct and try again", new[] { "NoRegEx" }))
                {
                    string errMsg = "";
                    if (errMsg.Contains("Coverage A can not be greater than"))
                    {
                        coverageA = CF.GetNumbersOnly(errMsg);
                        addDesc += "Coverage A reduced to max of " + coverageA;

                        browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
                        browser.FrameAttachById(frameId);
                        if (browser.TextBoxByIdExists("COVERAGEA_1"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                            browser.TextBoxByIdSetValue("COVERAGEA_1", coverageA, new[] { "NoRegEx", "Highlight" });
                        }

                        if (browser.TextBoxByIdExists("DwellingLimit_1"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                            browser.TextBoxByIdSetValue("DwellingLimit_1", coverageA, new[] { "NoRegEx", "Highlight" });
                        }

                        if (browser.TextBoxByIdExists("MHLimit_1"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                            browser.TextBoxByIdSetValue("MHLimit_1", coverageA, new[] { "NoRegEx", "Highlight" });
                        }

                        browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
                        browser.FrameAttachById("menu");

                        infoBox.Update(browser.SafehWnd(), "Clicked Rate Again", LogFileName);
                        browser.TableCellByTextClick("Rate", new[] { "NoRegEx", "Highlight" });

                        browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
                        browser.FrameAttachById(frameId);

                        return false;
                    }

                    if (!string.IsNullOrWhiteSpace(errMsg))
                    {
                        CreateZeroQuote(errMsg);

                        if (handsFree)
                        {
                            result = "Error";
                            valid = false;
                            browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
                            browser.Close();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Error getting quote, please resolve or close site to continue", LogFileName, true);
                        }                      

                        while (browser.TableCellByTextExists("Rating Validation") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
                else if (browser.ElementByTextExists("Error in Rating - Check selections and try again", new[] { "UseRegEx" }))
                {
                    // A free-text rating error records a zero quote. Hands-free then sets result
                    // to Error, marks the run invalid and closes the window. Interactive runs wait
                    // until the message clears or the user moves on.
                    CreateZeroQuote("Error in Rating - Check selections and try again");

                    if (handsFree)
                    {
                        result = "Error";
                        valid = false;
                        browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Error getting quote, please resolve or close site to continue", LogFileName, true);
                        while (browser.ElementByTextExists("Error in Rating - Check selections and try again", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Runs after the try block, so the frame is restored even when a check threw.
            browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
            browser.FrameAttachById(frameId);

            return false;
        }
        /// <summary>
        /// Fills the rating page once. Each field id variant is tried only if present, so different
        /// policy forms receive the same value through whichever id they use, and any "NoPage"
        /// result ends with "Closed Unexpectedly". After filling, GetCurrentCoverages reads back
        /// what was entered. Hands-free then clicks Continue, and the method polls until the
        /// protection class list disappears.
        /// </summary>
        private string RatingInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Rating Info Page", LogFileName);

            if (ratingInfoPage == false)
            {
                ratingInfoPage = true;

                // Protection class is set by option value, not visible text, and is skipped when
                // the lead has none.
                if (!string.IsNullOrWhiteSpace(ho.ProtectionClass))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                    if (browser.SelectListByNameSetByValue("ProtectionClass_1", ho.ProtectionClass, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
 
                // The rating page uses the name-based list setter with the distance bands chosen
                // by the translator.
                if (browser.SelectListByIdExists("FireHydrantDist_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                    if (browser.SelectListByNameSetBySelection("FireHydrantDist_1", fireHydrant, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }


                if (browser.SelectListByIdExists("RatedStationDist_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                    if (browser.SelectListByNameSetBySelection("RatedStationDist_1", fireStation, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("DistanceFromCoast_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Coast", LogFileName);
                    if (browser.TextBoxByIdSetValue("DistanceFromCoast_1", ho.MilesToCoast, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Both park answers come from parkSubdivision. Only exactly "No" gives No and
                // "Non-Park or Unprotected"; anything else gives Yes and "Park / Protected".
                if (browser.SelectListByIdExists("WithinPark_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Within Park or Subdivision", LogFileName);
                    if (browser.SelectListByNameSetBySelection("WithinPark_1", parkSubdivision == "No" ? "No" : "Yes", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ParkClassification_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Park Classification", LogFileName);
                    if (browser.SelectListByNameSetBySelection("ParkClassification_1", parkSubdivision == "No" ? "Non-Park or Unprotected" : "Park / Protected", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Construction type uses the class from GetConstruction, and the asbestos answer
                // is derived from that same class.
                if (browser.SelectListByIdExists("ConstructionType_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByNameSetBySelection("ConstructionType_1", wallConstruction, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Asbestos_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the construction asbestos?", LogFileName);
                    if (browser.SelectListByNameSetBySelection("Asbestos_1", hasAsbestos, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Trampoline_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Trampoline", LogFileName);
                    if (browser.SelectListByNameSetBySelection("Trampoline_1", trampoline, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("SwimmingPool_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    if (browser.SelectListByNameSetBySelection("SwimmingPool_1", swimmingPool, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }


                if (browser.TextBoxByIdExists("SquareFootage_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByIdSetValue("SquareFootage_1", ho.SquareFeet, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Year built and year renovated both receive the lead's build year.
                if (browser.TextBoxByIdExists("ConstructionYear_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue("ConstructionYear_1", ho.YearBuilt, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("YearRenovated_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Renovated", LogFileName);
                    if (browser.TextBoxByIdSetValue("YearRenovated_1", ho.YearBuilt, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("RoofConstructionYear_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roof Replaced", LogFileName);
                    if (browser.TextBoxByIdSetValue("RoofConstructionYear_1", ho.UpdateRoofYear, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Roof shape uses the slope- or pitch-worded text chosen by GetRoofShape, and roof
                // covering appears under two ids.
                if (browser.SelectListByIdExists("RoofGeometry_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RoofGeometry_1", roofShape, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("RoofCovering_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RoofCovering_1", roofMaterial, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("RoofingCovering_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RoofingCovering_1", roofMaterial, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Renovations are written under either of two ids from the translator's 30-year
                // rule.
                if (browser.SelectListByIdExists("ConfirmedRenovationsGL_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Renovations", LogFileName);
                    if (browser.SelectListByNameSetBySelection("ConfirmedRenovationsGL_1", renovations, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ConfirmedRenovations_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Renovations", LogFileName);
                    if (browser.SelectListByNameSetBySelection("ConfirmedRenovations_1", renovations, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Duplex_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Duplex", LogFileName);
                    if (browser.SelectListByNameSetBySelection("Duplex_1", duplex, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("TriORFourPlex_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Triplex or Quadplex", LogFileName);
                    if (browser.SelectListByNameSetBySelection("TriORFourPlex_1", triplexOrQuadplex, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Occupancy uses the mapped usageType, Primary or Secondary, under either id.
                if (browser.SelectListByIdExists("Occupancy002_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                    if (browser.SelectListByNameSetBySelection("Occupancy002_1", usageType, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Occupancy_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                    if (browser.SelectListByNameSetBySelection("Occupancy_1", usageType, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The wood shake and metal answers are derived from the mapped roof material.
                if (browser.SelectListByIdExists("WoodShakeRoof_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wood Shake Roof", LogFileName);
                    if (browser.SelectListByNameSetBySelection("WoodShakeRoof_1", woodShakeRoof, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("MetalRoof_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Metal Roof", LogFileName);
                    if (browser.SelectListByNameSetBySelection("MetalRoof_1", metalRoof, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Business use on this page reuses the businessOnPremises Yes/No flag.
                if (browser.SelectListByIdExists("SmallMercantile_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business Use", LogFileName);
                    if (browser.SelectListByNameSetBySelection("SmallMercantile_1", businessOnPremises, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Bite history comes straight from the underwriting flag, independent of the breed
                // check.
                if (browser.SelectListByIdExists("AnyPetsBite_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any Animals with Bite History", LogFileName);
                    if (browser.SelectListByNameSetBySelection("AnyPetsBite_1", ho.underwriting.DogWithBiteHistory ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Coverage A goes into whichever of the three dwelling limit boxes is present.
                if (browser.TextBoxByIdExists("COVERAGEA_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                    if (browser.TextBoxByIdSetValue("COVERAGEA_1", coverageA, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("DwellingLimit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                    if (browser.TextBoxByIdSetValue("DwellingLimit_1", coverageA, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("MHLimit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                    if (browser.TextBoxByIdSetValue("MHLimit_1", coverageA, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Other structures is entered as an amount or as a percent, depending on which
                // control the form shows.
                infoBox.Update(browser.SafehWnd(), "Setting Other Structures Limit", LogFileName);
                if (browser.TextBoxByIdExists("OtherStructureBaseLimit_1"))
                {
                    if (browser.TextBoxByIdSetValue("OtherStructureBaseLimit_1", coverageB, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("OtherStructureBasePerc_1"))
                {
                    if (browser.SelectListByNameSetBySelection("OtherStructureBasePerc_1", coverageBPercent, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The site labels personal property as Coverage B, so the lead's Coverage C goes
                // into these boxes, with the percent list as an alternative.
                infoBox.Update(browser.SafehWnd(), "Setting Coverage B - Personal Property", LogFileName);
                if (browser.TextBoxByIdExists("COVERAGEBFormA_1"))
                {
                    if (browser.TextBoxByIdSetValue("COVERAGEBFormA_1", coverageC, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("COVERAGEB_1"))
                {
                    if (browser.TextBoxByIdSetValue("COVERAGEB_1", coverageC, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("PersonalPropertyPerc_1"))
                {
                    if (browser.SelectListByIdSetBySelection("PersonalPropertyPerc_1", coverageCPercent, new[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("PersonalEffects_1"))
                {
                    if (browser.TextBoxByIdSetValue("PersonalEffects_1", coverageC, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("LossOfUsePerc_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss of Use", LogFileName);
                    if (browser.SelectListByIdSetBySelection("LossOfUsePerc_1", coverageDPercent, new[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The site's Coverage C is personal liability and takes the lead's Coverage E
                // mapping. The COVERAGEC_1 variant is sent with "$" added in front.
                if (browser.SelectListByIdExists("COVERAGEC002_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Liability", LogFileName);
                    if (browser.SelectListByIdSetBySelection("COVERAGEC002_1", coverageE, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("LiabilityLimit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Liability", LogFileName);
                    if (browser.SelectListByIdSetBySelection("LiabilityLimit_1", coverageE, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("COVERAGEC_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Liability", LogFileName);
                    if (browser.SelectListByIdSetBySelection("COVERAGEC_1", "$" + coverageE, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("PersonalLiability_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Liability", LogFileName);
                    if (browser.SelectListByIdSetBySelection("PersonalLiability_1", coverageE, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }


                // Medical payments come from the lead's Coverage F. For COVERAGED_1, a "$" is
                // added only when the value lacks one, so "$1,000" is sent unchanged.
                if (browser.SelectListByIdExists("COVERAGED_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage D - Medical Payments", LogFileName);
                    if (browser.SelectListByIdSetBySelection("COVERAGED_1", !coverageF.Contains('$') ? "$" + coverageF : coverageF, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("MedicalLimit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage D - Medical Payments", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MedicalLimit_1", coverageF, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Wind and hail is written under either of two ids, and all other perils under any
                // of three.
                if (browser.SelectListByIdExists("WindHailDeductible002_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind, Hurricane, and Hail", LogFileName);
                    if (browser.SelectListByIdSetBySelection("WindHailDeductible002_1", windHailDeductible, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("WindHailDeductible_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind, Hurricane, and Hail", LogFileName);
                    if (browser.SelectListByIdSetBySelection("WindHailDeductible_1", windHailDeductible, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Deductible002a_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Deductible002a_1", allOtherPerils, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Deductible_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Deductible_1", allOtherPerils, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("DeductibleOther_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                    if (browser.SelectListByIdSetBySelection("DeductibleOther_1", allOtherPerils, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // A flood deductible is selected only when the lead has the flood endorsement; its
                // option text is fixed.
                if (browser.SelectListByIdExists("DeductibleFlood_1") && ho.FloodEndorsement)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("DeductibleFlood_1", "2% ($2,500 Minimum)", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }


                if (browser.SelectListByIdExists("NamedStormDeductible_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Named Storm", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NamedStormDeductible_1", namedStorm, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                // Each alarm kind has separate central and local Yes/No lists. burglarAlarm and
                // fireAlarm hold "Central", "Local" or "None", so at most one of each pair is Yes.
                if (browser.SelectListByIdExists("ProtectionCSB_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Station Burglary", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ProtectionCSB_1", burglarAlarm == "Central" ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ProtectionCSF_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Station Fire", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ProtectionCSF_1", fireAlarm == "Central" ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }


                if (browser.SelectListByIdExists("ProtectionLAB_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Local Burglary", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ProtectionLAB_1", burglarAlarm == "Local" ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ProtectionLAF_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Local Fire", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ProtectionLAF_1", fireAlarm == "Local" ? "Yes" : "No", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Claim-free credit uses the band the translator chose from the newest claim date,
                // under either of two ids.
                if (browser.SelectListByIdExists("ClaimFreeCredit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Free Credit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ClaimFreeCredit_1", claimFree, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("HWClaimFreeCredit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Free Credit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("HWClaimFreeCredit_1", claimFree, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Reads the entered coverages back into PQ. It leaves the browser in the help
                // frame, which is why the hands-free branch below re-attaches to the main frame
                // before clicking Continue.
                GetCurrentCoverages();
            }

            if (handsFree)
            {
                browser.AttachToPageByURL("https://isi.texassecuritygeneral.com", 1);
                browser.FrameAttachByName("main");

                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
                if (browser.ButtonByValueClick("CONTINUE", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            // Waits while the protection class list is still shown. If the site shows the
            // rating-zone error item, a zero quote is recorded and the window closed.
            while (browser.SelectListByNameExists("ProtectionClass_1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.ListItemByTextExists("Error Number: -99"))
                {
                    CreateZeroQuote("Error on site - Rating Zone invalid.");
                    browser.Close();
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills the applicant and property details once and captures the policy number. It then
        /// continues in hands-free mode, or waits for the user, until the first-name box
        /// disappears.
        /// </summary>
        private string BasicPage()
        {
            infoBox.Update(browser.SafehWnd(), "Basic Information Page", LogFileName);

            if (basicPageVisited == false)
            {
                basicPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantFirstzzzz1", client.NameFirst, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // Middle name and suffix are skipped when blank, leaving whatever the site
                // prefilled.
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("ApplicantMiddlezzzz1", client.NameMiddle, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantLastzzzz1", client.NameLast, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(client.NameSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    if (browser.TextBoxByIdSetValue("ApplicantSuffixzzzz1", client.NameSuffix, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting E-Mail Address", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantEMailzzzz1", emailAddress, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantAddress1", client.Address, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    if (browser.TextBoxByIdSetValue("ApplicantAddress2", client.Address, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantCity", client.City, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Mailing Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantZip", client.Zip, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Phone", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantHomePhonezzzz1", phoneNumber, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // Owner or tenant comes from the translator's comparison on the mapped usage type.
                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
                if (browser.SelectListByNameSetBySelection("OwnerCode", ownerTenant, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantAddress1_1", ho.Address, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    if (browser.TextBoxByIdSetValue("ApplicantAddress2_1", ho.Address2, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Property City", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantCity_1", ho.City, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Property Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantZip_1", ho.Zip, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // The policy number is read from the first heading cell carrying the given classes
                // in the help frame. Its digits are kept in policyId, which PremiumPage saves with
                // the quote; the code then returns to the main frame.
                browser.AttachToPageByURL("isi.texassecuritygeneral.com", AttachToPageTimeoutLength);
                browser.FrameAttachById("help");

                string policyIdFull = browser.TableCellByClassAndByIndexGetText("heading2a DarkBackground ISiBasicH3", 0);
                policyId = CF.GetNumbersOnly(policyIdFull);

                browser.AttachToPageByURL("isi.texassecuritygeneral.com", AttachToPageTimeoutLength);
                browser.FrameAttachById("main");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
                if (browser.ButtonByValueClick("CONTINUE", new[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }           

            while (browser.TextBoxByIdExists("ApplicantFirstzzzz1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Starts a new quote once. It clicks New Quote in the MainIS7 frame, selects the policy
        /// type from formType and the state by upper-case full name, and clicks Quote. It then
        /// closes the current window and attaches to a page on the site with the full timeout, and
        /// waits while the policy type list is still visible.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            if (homePageVisited == false)
            {
                homePageVisited = true;

                browser.FrameAttachByName("MainIS7");

                infoBox.Update(browser.SafehWnd(), "Clicked Start a New Quote", LogFileName);
                if (browser.ListItemByIdClick("NewQuote", new[] { "UseRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
                // formType is the empty string for DP-1 leads and "Homeowners" for unrecognised
                // form names.
                browser.SelectListByNameSetBySelection("PolicyTypeCode", formType, new[] { "Highlight", "NoRegEx" });

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                browser.SelectListByNameSetBySelection("StateCode", CF.GetStateFromAbrev(ho.State).ToUpper(), new[] { "Highlight", "NoRegEx" });

                infoBox.Update(browser.SafehWnd(), "Clicking Quote", LogFileName);
                browser.ButtonByIdClick("quoteAppButton", new[] { "Highlight" });

                browser.Close();

                browser.AttachToPageByURL("isi.texassecuritygeneral.com", AttachToPageTimeoutLength);
            }

            while (browser.SelectListByNameExists("PolicyTypeCode") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Reads the values now in the main frame into PQ. When a form has several ids for one
        /// coverage, later reads overwrite earlier ones. The percent-based B, C and D values are
        /// computed from PQ.CoverageA, so the Coverage A reads must come first. Deductibles lose
        /// their parenthetical note, all-other-perils and hurricane are passed through
        /// DeductibleFormatter, and the method ends attached to the help frame.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
            browser.FrameAttachById("main");

            if (browser.TextBoxByIdExists("COVERAGEA_1"))
                PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("COVERAGEA_1"));

            if (browser.TextBoxByIdExists("DwellingLimit_1"))
                PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("DwellingLimit_1"));

            if (browser.TextBoxByIdExists("OtherStructureBaseLimit_1"))
                PQ.CoverageB = browser.TextBoxByIdGetValue("OtherStructureBaseLimit_1");

            // If a form shows both an amount box and a percent list, the percent result wins
            // because it is read second.
            if (browser.SelectListByIdExists("OtherStructureBasePerc_1"))
            {
                string percentString = browser.SelectListByIdGetSelection("OtherStructureBasePerc_1");
                PQ.CoverageB = CF.GetCoverageBFromPercent(PQ.CoverageA, percentString);
            }

            if (browser.TextBoxByIdExists("COVERAGEBFormA_1"))
                PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("COVERAGEBFormA_1"));

            if (browser.TextBoxByIdExists("COVERAGEB_1"))
                PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("COVERAGEB_1"));

            if (browser.SelectListByIdExists("PersonalPropertyPerc_1"))
            {
                string percentString = browser.SelectListByIdGetSelection("PersonalPropertyPerc_1");
                PQ.CoverageC = CF.GetCoverageCByPercent(PQ.CoverageA, percentString);
            }

            if (browser.SelectListByIdExists("LossOfUsePerc_1"))
            {
                string percentString = browser.SelectListByIdGetSelection("LossOfUsePerc_1");
                PQ.CoverageD = CF.GetCoverageDFromPercent(PQ.CoverageA, percentString);
            }

            if (browser.SelectListByIdExists("COVERAGEC002_1"))
                PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("COVERAGEC002_1"));

            if (browser.SelectListByIdExists("LiabilityLimit_1"))
                PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("LiabilityLimit_1"));

            if (browser.SelectListByIdExists("COVERAGEC_1"))
                PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("COVERAGEC_1"));

            if (browser.SelectListByIdExists("COVERAGED_1"))
                PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("COVERAGED_1"));

            if (browser.SelectListByIdExists("MedicalLimit_1"))
                PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("MedicalLimit_1"));

            // Each deductible selection is stored without its parenthetical minimum, for example
            // "2%" instead of "2% (1,000 minimum)".
            if (browser.SelectListByIdExists("WindHailDeductible002_1"))
            {
                string percentString = browser.SelectListByIdGetSelection("WindHailDeductible002_1");
                PQ.WindHailDeductible = CheckForParentheses(percentString);
            }

            if (browser.SelectListByIdExists("WindHailDeductible_1"))
            {
                string percentString = browser.SelectListByIdGetSelection("WindHailDeductible_1");
                PQ.WindHailDeductible = CheckForParentheses(percentString);
            }

            if (browser.SelectListByIdExists("Deductible002a_1"))
            {
                string percentString = browser.SelectListByIdGetSelection("Deductible002a_1");
                PQ.AllOtherPerils = CheckForParentheses(percentString);
            }

            if (browser.SelectListByIdExists("Deductible_1"))
            {
                string percentString = browser.SelectListByIdGetSelection("Deductible_1");
                PQ.AllOtherPerils = CheckForParentheses(percentString);
            }

            // HurricaneDeductible is not set in this method, so it is reformatted from whatever
            // value PQ already holds.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);

            browser.AttachToPageByURL("isi.texassecuritygeneral.com", 1);
            browser.FrameAttachById("help");

        }
        /// <summary>
        /// Drops a trailing parenthetical: "2% (1,000 minimum)" becomes "2%". Strings without '('
        /// or starting with it come back unchanged. The argument is expected to be non-null.
        /// </summary>
        private string CheckForParentheses(string percentString)
        {
            var index = percentString.IndexOf('(');
            if (index > 0)
            {
                percentString = percentString.Substring(0, index).Trim();
            }
            return percentString;
        }
        /// <summary>
        /// Fills the login form once per instance, then polls while the login box is present. An
        /// expired-password prompt or invalid-credential message ends a hands-free run: a zero
        /// quote is recorded, result is set to "Invalid Logins", valid to false, and the window is
        /// closed. Interactively the user updates an expired password, and after invalid
        /// credentials they are refreshed once, with the form refilled only if the username or
        /// password changed.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            if (LoginVisited == false)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            // Local to this call, so the credential refresh below happens at most once per call.
            bool InvalidPass = false;
            while (browser.TextBoxByNameExists("userloginid") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (browser.TextBoxByNameExists("resetpassword"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Expired Password", LogFileName);
                        CreateZeroQuote("Expired Password, please log in manually and update credentials.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Expired Password, update credentials manually to continue quote.", LogFileName, true);
                        while (browser.TextBoxByNameExists("resetpassword") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }

                if (browser.TableCellByTextExists("You have entered an invalid Password, ID or Username.") ||
                    browser.TableCellByTextExists("You have entered an invalid ID or Agent Code and/or Username"))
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
                        if (!InvalidPass)
                        {
                            InvalidPass = true;

                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // Holds the credentials in use before the refresh, so the comparison
                            // below can tell whether new ones were obtained.
                            CarrierLoginInfo C = CLI;

                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();

                            bool reLogin = false;
                            if (C.Username != CLI.Username || C.Password != CLI.Password)
                                reLogin = true;

                            if (reLogin) FillLogin();
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Enters agency id, username and password, then clicks Login. A "NoPage" result from any
        /// entry stops before the remaining steps. The password setter receives the "Password"
        /// option.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Agent Code", LogFileName);
            if (browser.TextBoxByNameSetValue("userloginid", CLI.AgencyId, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByNameSetValue("userloginname", CLI.Username, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByNameSetValue("password", CLI.Password, new[] { "Highlight", "NoRegEx", "Password" }) == "NoPage")
                return;

            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByValueClick("Login", new[] { "Highlight", "NoRegEx" }) == "NoPage")
            { }
        }
        /// <summary>
        /// Reads the premium from the cell next to the total label, keeping digits and the decimal
        /// point. A non-zero value different from the last saved one in wo is saved with the
        /// coverages and policy id. The method then polls until the label disappears or a different
        /// non-zero premium appears. For example, after saving 1234.56, a change to 1300.00 breaks
        /// the loop and the next visit saves again.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            string newWo = browser.TableCellByTextAndIndexGetNextSiblingText("Total Premium, Taxes and Fees.", 0);
            newWo = CF.GetNumbersAndDecimalOnly(newWo);

            if (newWo != "0" && newWo != wo)
            {
                wo = newWo;
                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PolicyId = policyId;
                PQ.PremiumText = wo;
                // Hands-free saves, dismisses a webpage message box if one appeared, and closes
                // the window. Interactively the user adjusts the description during CreateQuote
                // and then closes the site.
                if (handsFree)
                {
                    CreateQuote();
                    if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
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

            while (browser.TableCellByTextExists("Total Premium, Taxes and Fees.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                string testWo = browser.TableCellByTextAndIndexGetNextSiblingText("Total Premium, Taxes and Fees.", 0);
                testWo = CF.GetNumbersAndDecimalOnly(testWo);
                
                if (testWo != wo && testWo != "0")
                {
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// Passes Male and Female through; anything else, including null, gives an empty selection.
        /// </summary>
        private string GetGender(string Submitted)
        {
            switch (Submitted)
            {
                case "Male":
                    return ("Male");
                case "Female":
                    return ("Female");
                default:
                    return ("");
            }
        }
        /// <summary>
        /// Known statuses pass through unchanged; any other value, including null, is sent as
        /// Single.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single":
                    return ("Single");
                case "Married":
                    return ("Married");
                case "Widowed":
                    return ("Widowed");
                case "Divorced":
                    return ("Divorced");
                case "Separated":
                    return ("Separated");
                default:
                    return ("Single");
            }
        }
        /// <summary>
        /// Maps the lead's policy form to the site's policy type. In a coastal county, homeowners
        /// forms become "Coastal Homeowners", and the actual-cash-value, dwelling fire and mobile
        /// home dwelling forms become "Coastal Dwelling". For example, an HO-3 lead in Nueces
        /// county gives "Coastal Homeowners" and inland gives "Homeowners". DP-1 gives an empty
        /// string, and unknown forms default to "Homeowners".
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    if (coastalCounties.Contains(ho.County))
                        return "Coastal Homeowners";
                    else
                        return "Homeowners";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return ("Renters (HOBT)");
                case "HO-5: Comprehensive Home Owners Policy":
                    if (coastalCounties.Contains(ho.County))
                        return "Coastal Homeowners";
                    else
                        return "Homeowners";
                case "HO-6: Condo Owners Policy":
                    return ("Condo");
                case "HO-8: Actual Cash Value":
                    if (coastalCounties.Contains(ho.County))
                        return "Coastal Dwelling";
                    else
                        return "Dwelling Property";
                case "DP-1: Dwelling Fire (Basic)":
                    return ("");
                case "DP-3 Dwelling Fire/Renters":
                    if (coastalCounties.Contains(ho.County))
                        return "Coastal Dwelling";
                    else
                        return "Dwelling Property";
                case "MHO: Mobile Home Owners Policy":
                    return ("Mobile Homeowners");
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    if (coastalCounties.Contains(ho.County))
                        return "Coastal Dwelling";
                    else
                        return "Dwelling Property";
                default:
                    return "Homeowners";
            }
        }
        /// <summary>
        /// Seasonal is sent as Secondary and Rental as Primary; unknown values default to Primary.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return ("Primary");
                case "Secondary":
                    return ("Secondary");
                case "Seasonal":
                    return ("Secondary");
                case "Rental":
                    return ("Primary");
                default:
                    return ("Primary");
            }
        }
        /// <summary>
        /// Townhouse and rowhouse end or centre units collapse into one type each; unknown types
        /// default to Single Family.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return ("Single Family");
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return ("Townhouse");
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return ("Rowhouse");
                case "Duplex":
                    return ("Duplex");
                case "Triplex":
                    return ("Triplex");
                case "Quadplex":
                    return ("Quadplex");
                case "Condo":
                    return ("Condo");
                case "Apartment":
                    return ("Apartment");
                case "Mobile Home":
                    return ("Mobile Home");
                default:
                    return ("Single Family");
            }
        }
        /// <summary>
        /// Maps wall construction to the site's broad classes. Block, solid masonry and stone
        /// become Brick, veneers Brick Veneer, stucco variants Stucco, and siding, logs and unknown
        /// values Frame. Mixed values are resolved by mapping ho.FrameConstruction (for 50/50 and
        /// 67/33) or ho.MasonryConstruction (for 75/25) through this same method.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return ("Brick");
                case "Concrete Block - Stucco":
                    return ("Stucco");
                case "Solid Brick":
                    return ("Brick");
                case "Solid Stone":
                    return ("Brick");
                case "Superior":
                    return ("Frame");
                case "Frame":
                    return ("Frame");
                case "Frame - Stucco":
                    return ("Stucco");
                case "Aluminum Siding":
                    return ("Frame");
                case "Vinyl Siding":
                    return ("Frame");
                case "Wood Siding":
                    return ("Frame");
                case "Hardiplank Siding":
                    return ("Asbestos / Hardy Plank");
                case "Masonry Veneer":
                    return ("Frame");
                case "Brick Veneer":
                    return ("Brick Veneer");
                case "Stone Veneer":
                    return ("Brick Veneer");
                case "Logs":
                    return ("Frame");
                case "Asbestos":
                    return ("Asbestos / Hardy Plank");
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return ("Frame");
            }
        }
        /// <summary>
        /// Slab and unknown foundations give None, open, crawl space and pier foundations give
        /// Open, and a basement gives Closed.
        /// </summary>
        private string GetStilsPilings(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "None";
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                case "Piers (elevated)":
                    return "Open";
                case "Basement":
                    return "Closed";
                default:
                    return "None";
            }
        }
        /// <summary>
        /// Renters, mobile home and condo forms use the slope-worded option list, in which unknown
        /// shapes become "Unknown". All other forms use the pitch-worded list and default to "Hip,
        /// Moderate Pitch". The form test reads the lead's raw FormType text.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            if (ho.FormType.Contains("HO-4") || ho.FormType.Contains("MHO") || ho.FormType.Contains("HO-6"))
            {
                switch (Submitted)
                {
                    case "Hip":
                        return ("Hip, slope less than 26.5 degrees");
                    case "Flat":
                        return ("Flat without Parapets");
                    case "Gable":
                        return ("Gable, slope less than 26.5 degrees");
                    case "N/A":
                    default:
                        return ("Unknown");
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Hip":
                        return ("Hip, Moderate Pitch");
                    case "Flat":
                        return ("Flat");
                    case "Gable":
                        return ("Gable, Moderate Pitch");
                    case "N/A":
                        return ("Hip, Moderate Pitch");
                    default:
                        return ("Hip, Moderate Pitch");
                }
            }
        }
        /// <summary>
        /// Picks one of four option vocabularies by form: renters, mobile home and condo forms
        /// first, then DP-3, then any coastal formType, then the rest. Branch order matters, so a
        /// DP-3 lead in a coastal county uses the DP-3 list, not the coastal one. "Tile", for
        /// example, becomes "Concrete/Clay Tiles", "Tile (Concrete or Clay)", "Ceramic Tile" or
        /// "Tile" depending on the branch.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            if (ho.FormType.Contains("HO-4") || ho.FormType.Contains("MHO") || ho.FormType.Contains("HO-6"))
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                    case "Architectural Shingles":
                    case "Composite Shingle":
                        return ("Normal Shingle");
                    case "Superior Construction w/Poured Concrete":
                    case "Poured Concrete":
                        return ("Concrete/Clay Tiles");
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return ("Concrete/Clay Tiles");
                    case "Wood Shingle":
                        return ("Wood Shakes");
                    case "Metal":
                        return ("Metal, Concealed fasteners");
                    case "Tar and Gravel":
                    case "Rubber":
                        return ("Built-up or Single Ply Membrane without gutters");
                    case "Other":
                    default:
                        return ("Unknown");
                }
            }
            else if (ho.FormType.Contains("DP-3"))
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                    case "Architectural Shingles":
                    case "Composite Shingle":
                        return ("Composition Shingles");
                    case "Superior Construction w/Poured Concrete":
                    case "Poured Concrete":
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return ("Tile (Concrete or Clay)");
                    case "Wood Shingle":
                        return ("Wood");
                    case "Metal":
                        return ("Aluminum");
                    case "Tar and Gravel":
                        return ("Tar and Gravel");
                    case "Rubber":
                        return ("Single Ply Membrane Systems");
                    case "Other":
                        return ("Other");
                    default:
                        return ("Composition Shingles");
                }
            }
            else if (formType.Contains("Coastal"))
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                    case "Architectural Shingles":
                    case "Composite Shingle":
                        return ("Composition Tile/Shingles");
                    case "Superior Construction w/Poured Concrete":
                    case "Poured Concrete":
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return ("Ceramic Tile");
                    case "Wood Shingle":
                        return ("Wood Shake");
                    case "Metal":
                        return ("Metal");
                    case "Tar and Gravel":
                    case "Rubber":
                    case "Other":
                    default:
                        return ("Composition Tile/Shingles");
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                    case "Architectural Shingles":
                        return ("Tar");
                    case "Superior Construction w/Poured Concrete":
                    case "Poured Concrete":
                        return ("Slate");
                    case "Wood Shingle":
                        return ("Wood Shingle");
                    case "Composite Shingle":
                        return ("Comp");
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return ("Tile");
                    case "Metal":
                        return ("Metal");
                    case "Tar and Gravel":
                        return ("Gravel");
                    case "Rubber":
                    case "Other":
                        return ("Other");
                    default:
                        return ("Tar");
                }
            }
        }
        /// <summary>
        /// Coastal forms use dollar-prefixed liability options up to $1,000,000, while other forms
        /// use unprefixed options that stop at 300,000. Amounts between options round up: $200,000
        /// becomes 300,000 inland or $300,000 coastal, and $0 gives 25,000 inland or $100,000
        /// coastal.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            if (formType.Contains("Coastal"))
            {
                switch (Submitted)
                {
                    case "$0":
                    case "$100,000":
                        return ("$100,000");
                    case "$200,000":
                    case "$300,000":
                        return ("$300,000");
                    case "$400,000":
                    case "$500,000":
                        return ("$500,000");
                    case "$1,000,000":
                        return ("$1,000,000");
                    default:
                        return ("$100,000");
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$0":
                        return ("25,000");
                    case "$100,000":
                        return ("100,000");
                    case "$200,000":
                    case "$300,000":
                        return ("300,000");
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return ("300,000");
                    default:
                        return ("100,000");
                }
            }
        }
        /// <summary>
        /// Coastal and condo forms offer $500 to $5,000, with $3,000 mapped down to $2,500. Other
        /// forms offer $1,000, $2,000 or $5,000: $0 is raised to $1,000, and $3,000 or $4,000 to
        /// $5,000. Unlisted amounts get the lowest option of each list.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            if (formType.Contains("Coastal") || ho.FormType.Contains("HO-6"))
            {
                switch (Submitted)
                {
                    case "$0":
                        return ("$500");
                    case "$1,000":
                        return ("$1,000");
                    case "$2,000":
                        return ("$2,000");
                    case "$3,000":
                        return ("$2,500");
                    case "$4,000":
                    case "$5,000":
                    case "$10,000":
                        return ("$5,000");
                    default:
                        return ("$500");
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$0":
                    case "$1,000":
                        return ("$1,000");
                    case "$2,000":
                        return ("$2,000");
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return ("$5,000");
                    default:
                        return ("$1,000");
                }
            }
        }
        /// <summary>
        /// Turns the lead's wind and hail deductible into a site option, and "Excluded" passes
        /// straight through. Condo forms map dollar amounts to $500 or $1,000 and turn percentages
        /// into a dollar figure of Coverage A. Other forms convert a dollar amount into its percent
        /// of Coverage A and take the first percent tier that covers it, or map a percent choice
        /// directly.
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (Submitted == "Excluded")
            {
                return ("Excluded");
            }
            if (ho.FormType.Contains("HO-6"))
            {
                if (Submitted.Contains("$"))
                {
                    switch (Submitted)
                    {
                        case "$500":
                            return ("$500");
                        case "$1,000":
                        case "$2,000":
                        case "$2,500":
                        case "$5,000":
                            return ("$1,000");
                        default:
                            return ("$500");
                    }
                }
                else
                {
                    // The percent is applied to CovA and floored to a tier: 1% of 80000 is 800,
                    // which is at least 500 and gives "$500".
                    double Ded = Convert.ToDouble(CF.GetNumbersOnly(CovA)) * (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / 100);
                    if (Ded >= 1000)
                        return "$1,000";
                    else if (Ded >= 500)
                        return "$500";
                    else
                        return "$250";
                }

            }
            else
            {
                // A null or empty value skips the arithmetic and reaches the switch below, whose
                // default answers Excluded.
                if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
                {
                    // Expresses the dollar amount as a percent of Coverage A. With "$2,000" and
                    // CovA 200000, Ded = 2000 / 200000 * 100 = 1, which gives "1% (500)" inland
                    // and "2% (1,000 minimum)" coastal. A zero CovA yields an infinite or NaN Ded
                    // that fails every comparison and takes the final return.
                    double Ded = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;

                    if (formType.Contains("Coastal"))
                    {
                        if (Ded <= 2) return ("2% (1,000 minimum)");
                        if (Ded <= 4) return ("4%");
                        if (Ded <= 5) return ("5%");
                        else return ("2% (1,000 minimum)");
                    }
                    else
                    {
                        if (Ded <= 1) return ("1% (500)");
                        if (Ded <= 2) return ("2% (1,000 minimum)");
                        if (Ded <= 4) return ("4%");
                        if (Ded <= 5) return ("5%");
                        else return ("Excluded");
                    }
                }
                else
                {
                    // Percent choices map directly, and 10% is capped at the highest site option,
                    // 5%.
                    switch (Submitted)
                    {
                        case "Excluded": return ("Excluded");
                        case "1%": return ("1% (1,000 minimum)");
                        case "2%": return ("2% (1,000 minimum)");
                        case "3%": return ("3% (1,500 minimum)");
                        case "4%": return ("4%");
                        case "5%": return ("5%");
                        case "10%": return ("5%");
                        default: return ("Excluded");
                    }                  
                }
            }
        }
        /// <summary>
        /// Only 1%, 2% and 3% have named storm options; anything else, including null, is Excluded.
        /// </summary>
        private string GetNamedStormDeductible(string NamedStorm)
        {
            switch (NamedStorm)
            {
                case "Excluded":
                    return ("Excluded");
                case "1%":
                    return ("1% (500 minimum)");
                case "2%":
                    return ("2% (1000 minimum)");
                case "3%":
                    return ("3% (2000 minimum)");
                default:
                    return ("Excluded");
            }
        }
        /// <summary>
        /// Maps the all-other-perils deductible. Renters forms pick $1,000 or $5,000 from dollar or
        /// percent input and return "0" for anything else. Condo forms follow the wind and hail
        /// helper's dollar and percent-of-Coverage-A rules with a $250 floor. Other forms convert
        /// dollars into a percent of Coverage A and take the first tier that covers it, defaulting
        /// to the 1% option.
        /// </summary>
        private string GetAOPDeductible(string Submitted, string CovA)
        {
            if (ho.FormType.Contains("HO-4"))
            {
                switch (Submitted)
                {
                    case "1%":
                    case "2%":
                    case "5%":
                    case "$100":
                    case "$250":
                    case "$500":
                    case "$1,000":
                        return ("$1,000");
                    case "$2,500":
                    case "$5,000":
                        return ("$5,000");
                    default:
                        return "0";
                }               
            }
            else if (ho.FormType.Contains("HO-6"))
            {
                if (Submitted.Contains("$"))
                {
                    switch (Submitted)
                    {
                        case "$250":
                            return ("$250");
                        case "$500":
                            return ("$500");
                        case "$1,000":
                        case "$2,000":
                        case "$2,500":
                        case "$5,000":
                            return ("$1,000");
                        default:
                            return ("250");
                    }
                }
                else
                {
                    // For example, 1% of 300000 is 3000, which is at least 1000, so the answer is
                    // "$1,000".
                    double Ded = Convert.ToDouble(CF.GetNumbersOnly(CovA)) * (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / 100);
                    if (Ded >= 1000)
                        return "$1,000";
                    else if (Ded >= 500)
                        return "$500";
                    else
                        return "$250";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
                {
                    // Uses the same conversion as the wind and hail helper: $2,500 on CovA 100000
                    // gives 2.5, which first passes the <= 3 test and gives "3%". Results above 5
                    // fall back to the 1% option.
                    double Ded = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
                    if (formType.Contains("Coastal"))
                    {
                        if (Ded <= 1) return ("1% (1,000 minimum)");
                        if (Ded <= 2) return ("2%");
                        if (Ded <= 3) return ("3%");
                        if (Ded <= 4) return ("4%");
                        if (Ded <= 5) return ("5%");
                        else return ("1% (1,000  minimum)");
                    }
                    else
                    {
                        if (Ded <= 1) return ("1% (500 minimum)");
                        if (Ded <= 2) return ("2%");
                        if (Ded <= 3) return ("3%");
                        if (Ded <= 4) return ("4%");
                        if (Ded <= 5) return ("5%");
                        else return ("1% (500 minimum)");

                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "1%":
                            return ("1% (500 minimum)");
                        case "2%":
                            return ("2%");
                        case "5%":
                            return ("5%");
                        default:
                            return ("1% (500 minimum)");
                    }
                }
            }
        }
        /// <summary>
        /// Blank and None become Other, Propane is sent as Gas, all three oil tank placements
        /// become Oil, and unknown sources default to Electric.
        /// </summary>
        private string GetPrimaryHeatSource(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return ("Other");
                case "Gas":
                    return ("Gas");
                case "Electric":
                    return ("Electric");
                case "Propane":
                    return ("Gas");
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return ("Oil");
                default:
                    return ("Electric");
            }
        }
        /// <summary>
        /// Fuses and knob and tube both become Fuse Box; anything else is sent as Circuit Breakers.
        /// </summary>
        private string GetElectricType(string Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return ("Circuit Breakers");
                case "Fuses":
                case "Knob and Tube":
                    return ("Fuse Box");
                default:
                    return ("Circuit Breakers");
            }
        }
        /// <summary>
        /// Central station and local burglar alarms map to the Central and Local values that
        /// RatingInfoPage tests; anything else is None.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return ("None");
                case "Rep to Central Station":
                    return ("Central");
                case "Local Burglar Alarm":
                    return ("Local");
                default:
                    return ("None");
            }
        }
        /// <summary>
        /// Fire alarms follow the same scheme, and a plain smoke alarm counts as None.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Smoke Alarm":
                    return ("None");
                case "Rep to Central Station":
                    return ("Central");
                case "Local Fire Alarm":
                    return ("Local");
                default:
                    return ("None");
            }
        }
        /// <summary>
        /// A blank distance is treated like within 5 miles and gets the nearest band, "0-5 miles".
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return ("0-5 miles");
                case "More than 5 Miles":
                    return ("Over 5 miles");
                default:
                    return ("0-5 miles");
            }
        }
        /// <summary>
        /// Blank and within-1000-feet values map to the nearest band, "0 - 500 feet"; more than
        /// 1000 feet maps to "Over 1001 feet".
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return ("0 - 500 feet");
                case "More than 1000 Feet":
                    return ("Over 1001 feet");
                default:
                    return ("0 - 500 feet");
            }
        }
        /// <summary>
        /// Economy and Standard quality grades are sent as Good and the higher grades as Excellent;
        /// unknown grades default to Good.
        /// </summary>
        private string GetPropertyCondition(string Submitted)
        {
            switch (Submitted)
            {
                case "Economy":
                case "Standard":
                    return ("Good");
                case "Above Average":
                case "Custom":
                case "Premium":
                    return ("Excellent");
                default:
                    return ("Good");
            }
        }
    }
}
