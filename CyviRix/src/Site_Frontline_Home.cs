/*
 * Drives the carrier's homeowner quoting website through browser automation. It picks the start
 * URL, reads carrier defaults and converts the lead's client and property data into carrier field
 * values. It works out which site page is showing so the matching page handler can run, opens an
 * existing quote, and reads back the coverages shown on screen. GetDefaults must run before
 * CarrierSpecificTranslator, which reads the package, water heater and one-package settings it
 * stores. Most other fields are filled by the translator and read by page handlers that are not in
 * this file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Frontline_Home : WebSitePropertyCarrier
    {
        #region Visited Booleans
        /// <summary>
        /// Per-page flags, one for each quote page this class steps through.
        /// </summary>
        private bool NewQuotePageVisited;
        private bool HomeDetailsVisited;
        private bool WindMitigationInfoVisited;
        private bool DiscountsVisited;
        private bool CoverageSVisited;
        #endregion

        /// <summary>
        /// Set the first time ScanForPage sees an open browser, so the window is maximized and
        /// brought to front only once per run.
        /// </summary>
        private bool siteMaxed;
        private string pid;
        private string producerCode;
        private string customID;
        private string policyType;
        private string policyWriter;
        private string effectiveDate;
        private int index;
        private string constructionType;
        private string distanceToFireHydrant;
        private string coverageA;
        private string protectionClass;
        private string territoryCode;
        private string bceg;
        private string residenceType;
        private string usageType;
        private string occupancyType;
        private string roofType;
        private string roofShape;
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string roofCovering;
        /// <summary>
        /// Radio option positions set by CarrierSpecificTranslator. The discount indexes are 0 when
        /// the discount applies and 1 when it does not.
        /// </summary>
        private int swrIndex;
        private string openingProtection;
        private string windSpeed;
        private string terrain;
        private int burglarAlarmIndex;
        private int guardedCommunityIndex;
        private int gatedCommunityIndex;
        private int fireAlarmIndex;
        private int smokeAlarmIndex;
        private int fireSprinklerIndex;
        private string coverageBPct;
        private string coverageCExcluded;
        private string coverageC;
        private string coverageDPct;
        private string windExcluded;
        private string allOtherPerils;
        private string waterDeductible;
        private string coverageE;
        private string coverageF;
        private string fungiMold;
        private string waterBackup;
        private string lossAssessment;
        private string earthquakeDeductible;
        private string ordAndLaw;
        private string replacementCost;
        private string hurricane;
        private string package;
        private bool runPackage;
        private string screenCoverage;
        private string inflation;
        private bool onePackageOnly;
        private bool built2002OrNewer;
        private int seniorCitizenIndex;
        private int retireeIndex;
        private int militaryIndex;
        private bool livedAtCurrentAddressMoreThan3Years;
        private string preAddress;
        private string preCity;
        private string preState;
        private string preZip;
        private string lastMonth;
        private string lastYear;
        private string windHail;
        private string earthquakeExcludeMasonryVeneer;
        private bool earthquakeCoverage;
        private bool hasEarthquakeLossAssessment;
        private string earthquakeLossAssessmentLimit;
        private string waterHeaterType;
        private string waterHeaterLocation;
        private string waterHeaterYear;
        private string exteriorSiding;
        private string theQuote;
        private bool isWaterDamageExcluded;
        private string stepdownDeductible;
        private bool hasStepdownDeductible;
        private int stories;
        private int weeksRented;
        private string unitsInFirewall;
        private string prefix;
        private string suffix;
        private bool insuranceScoreFields;
        private string insuranceScore;
        private string dateOfBirth;
        private string numberOfLosses;
        private bool addLivedAtaddressMsg;
        private string entityType;
        private bool HO3;
        private bool HO4;
        private bool HO6;
        private bool DP3;
        private bool MHO;

        // Additional properties
        public override string CarrierName => "Frontline";
        public override Guid Carrier_Id => new Guid("a0fec37c-33b1-11ea-b9f6-000d3a7ae61a");
        /// <summary>
        /// Two specific usernames get training gateway URLs, but only when the agency's QR ID
        /// matches the company list or the fixed ID. Every other case uses the base class URL.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            if (CLI?.Username == "user1acme" && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR000000000001")))
                return "https://train-gateway.frontlineinsurance.com/auth/realms/Training-GPA/protocol/openid-connect/auth?response_type=code&scope=openid&client_id=Training-GPA&state=6uvV04rrmgCRp8pEbgikA5oOp3M&redirect_uri=https%3A%2F%2Ftrain-gateway.frontlineinsurance.com%2Fredirect_uri&nonce=_HvNS0J4_dZ0rWJaSAZ1B7ijQpqMP6ei4VxNTUIPYR4";
            else if (CLI?.Username == "user4sample" && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR000000000001")))
                return "https://train-gateway.frontlineinsurance.com";
            else
                return base.GetCreateSiteURL();
        }

        internal List<string> guardList = new List<string>() { "None", "Guardian" };

        /// <summary>
        /// Passes all arguments to the base carrier class; no carrier-specific setup happens here.
        /// </summary>
        public Site_Frontline_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// For usernames other than the two training accounts, goes straight to the quote summary
        /// route using only the digits of PolicyID. Any navigation error is swallowed. The training
        /// accounts instead search through the site's Quote Search screen.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            if (CLI?.Username != "user1acme" && CLI?.Username != "user4sample")
            {
                try
                {
                    var policyNumber = CF.GetNumbersOnly(PolicyID);
                    infoBox.Update(browser.SafehWnd(), "Opening Policy", LogFileName);
                    browser.GoTo("https://gateway.frontlineinsurance.com/#/quotes/" + policyNumber + "/summary");
                }
                catch
                {
                    // Do Nothing
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Quote Search", LogFileName);
                // A "NoPage" result means the browser window is gone, so nothing further is tried.
                if (browser.DivByTextClick("Quote Search", "Highlight") == "NoPage")
                    return;
                CF.WaitUsingTicks(.5);

                // Only the Chrome driver path selects the policy radio button and types the ID.
                // Other browsers go straight to clicking a link with the policy ID text.
                if (browser is AutomateChrome)
                {
                    AutomateChrome chr = (AutomateChrome)browser;
                    IWebElement elem = null;
                    var wait = new OpenQA.Selenium.Support.UI.WebDriverWait(chr._driver, TimeSpan.FromSeconds(10));
                    string bValue = XPathBuilder.Create("!searchFilterForPolicy", LogFileName, "input", "ng-checked", 0, false) + XPathBuilder.CreateAttributePath("radio", LogFileName, "type");
                    try
                    {
                        // Waits up to 10 seconds for the radio button. On timeout elem stays null,
                        // and the null-conditional Click below does nothing.
                        elem = wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementExists(By.XPath(bValue)));
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error while waiting for quote search radio button element: " + ex.Message, LogFileName);
                    }
                    try
                    {
                        elem?.Click();
                    }
                    catch (Exception ex)
                    {
                        // When another element covers the radio button or it cannot take input, a
                        // JavaScript click on the same element is tried instead. Other click
                        // errors are only logged.
                        if (ex is OpenQA.Selenium.ElementClickInterceptedException || ex is OpenQA.Selenium.ElementNotInteractableException)
                        {
                            try
                            {
                                chr.js.ExecuteScript("arguments[0].click();", elem);
                            }
                            catch (Exception err2)
                            {
                                Logging.writeLog("Issue while trying to click radio button: " + err2.Message, LogFileName);
                            }
                        }
                        else
                        {
                            Logging.writeLog("Issue while trying to click radio button: " + ex.Message, LogFileName);
                        }
                    }

                    CF.WaitUsingTicks(2);
                    var box = chr._driver.FindElement(By.XPath("//input[@ng-model=\"jobSearchRequestView.jobNumber.value\"]"));
                    try
                    {
                        // Clears the box through script, then types the ID. Focusing and blurring
                        // the box fires its events so the page registers the typed value before
                        // Enter submits the search.
                        chr.js.ExecuteScript("arguments[0].value = arguments[1]", box, "");
                        box?.SendKeys(PolicyID);
                        chr.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", box);
                        box?.SendKeys(OpenQA.Selenium.Keys.Enter);
                    }
                    catch (Exception err)
                    {
                        Logging.writeLog("Error while entering policy ID: " + err.Message, LogFileName);
                    }
                }

                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Opening Policy", LogFileName);
                // The search results list the quote as a link whose text is the policy ID.
                if (browser.LinkByTextClick(PolicyID) == "NoPage")
                    return;
            }
        }

        /// <summary>
        /// Uses the client's agency ID as producer code and falls back to the stored carrier
        /// default only when it is blank. Each other value is null when no default with that name
        /// exists.
        /// </summary>
        protected override void GetDefaults()
        {
            producerCode = CLI.AgencyId;
            if (string.IsNullOrWhiteSpace(producerCode))
                producerCode = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlineProducerCode")?.DefaultValue;
            policyWriter = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlinePolicyWriter")?.DefaultValue;
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlinePackage")?.DefaultValue;
            inflation = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlineInflation")?.DefaultValue;
            // TryParse leaves onePackageOnly false when the default is missing or not
            // "true"/"false".
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlineHFPackageOnly")?.DefaultValue, out onePackageOnly);
            waterHeaterType = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlineWaterHeaterType")?.DefaultValue;
            stepdownDeductible = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlineStepdownDeductible")?.DefaultValue;
        }

        /// <summary>
        /// Converts lead and property data into the carrier's field values, page by page, and
        /// returns true. The order matters: coverage A is raised before the B, C and D limits are
        /// derived from it, and built2002OrNewer is set before opening protection uses it. The
        /// water damage flag is set before the fungi and mold choice reads it.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // In hands-free mode the package is cleared and runPackage is set, unless the
            // one-package-only default is on.
            if (handsFree && !onePackageOnly)
            {
                package = "";
                runPackage = true;
            }

            policyType = GetFormType(ho.FormType);
            prefix = GetPrefix(client.NamePrefix);
            suffix = GetSuffix(client.NameSuffix);
            insuranceScore = GetInsuranceScore(client.AssumedCreditScore);
            dateOfBirth = CF.DateWithSlash224(client.DateOfBirth);
            
            // Loss count comes from stored property claims only when the lead says there were
            // claims; otherwise it is "0".
            if (ho.Claims == "Yes")
                numberOfLosses = GetLosses(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            else
                numberOfLosses = "0";

            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Effective dates more than 55 days out are pulled back to today plus 55 days.
            if (CF.GetDaysDifferenceFromDate(effectiveDate) > 55)
                effectiveDate = DateTime.Now.AddDays(55).ToString("MM/dd/yyyy");
            if (policyType.Contains("HO3") || policyType.Contains("HO6"))
                insuranceScoreFields = true;
            if (client.EntityType != "Individual")
            {
                entityType = GetEntityType(client.EntityType);
            }

            addLivedAtaddressMsg = false;

            // On a new purchase where the client's mailing address differs from the property
            // address, the mailing address is taken as the prior address.
            if (ho.NewPurchase == "Yes" && client.Address.ToLower() != ho.Address.ToLower())
            {
                preAddress = client.Address;
                preCity = client.City;
                preState = client.State;
                preZip = client.Zip;
            }
            else
            {

                var newAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");

                // A stored previous address is used only when the property was bought less than 36
                // months ago. If any of street, city, state or zip is blank, a lived-at-address
                // note is flagged and the client is treated as having lived there over 3 years.
                if (newAddress != null && CF.GetMonthsDifferenceFromDate(ho.PurchaseDate) < 36)
                {
                    preAddress = newAddress.Address;
                    preCity = newAddress.City;
                    preState = newAddress.State;
                    preZip = newAddress.Zip;
                    lastMonth = newAddress.LastMonth;
                    lastYear = newAddress.LastYear;
                    if (string.IsNullOrWhiteSpace(preAddress) || string.IsNullOrWhiteSpace(preCity) || string.IsNullOrWhiteSpace(preState) || string.IsNullOrWhiteSpace(preZip))
                    {
                        addLivedAtaddressMsg = true;
                        livedAtCurrentAddressMoreThan3Years = true;
                    }
                    else
                    {
                        // With a complete prior address, the month and year the client left it
                        // decide the 3-year answer.
                        livedAtCurrentAddressMoreThan3Years = CheckIfLivedAtCurrentAddressFor3Years(lastMonth, lastYear);
                    }
                }
                else
                {
                    // No usable previous address: a purchase under 36 months ago flags the note.
                    // Either way the client is treated as over 3 years at the current address.
                    if (CF.GetMonthsDifferenceFromDate(ho.PurchaseDate) < 36)
                    {
                        addLivedAtaddressMsg = true;
                    }
                    livedAtCurrentAddressMoreThan3Years = true;
                }
            }
            constructionType = GetConstruction(ho.Construction);
            exteriorSiding = GetExteriorSiding(ho.Construction);
            // Coverages Page
            //////////////////////////////////////
            coverageA = ho.CoverageA;
            // HO3 and DP3 policies get coverage A raised to a county minimum before B, C and D are
            // derived from it.
            if (HO3 || DP3)
                coverageA = RaiseCoverageAToMinimum(coverageA, ho.County);
            coverageBPct = GetCoverageBPct(coverageA);
            coverageC = GetMinimumCoverageC(coverageA, ho.CoverageC, constructionType);
            if (ho.OptionalPersonalPropertyReplacementCost)
                replacementCost = "Replacement Cost Value";
            else
                replacementCost = "Actual Cash Value";
            coverageDPct = GetCoverageDPct(coverageA);
            coverageE = GetCoverageE(ho.CoverageE, ho.FormType);
            coverageF = GetCoverageF(ho.CoverageF);
            if (ho.HurricaneDeductible == "Excluded")
                windExcluded = "Yes";
            else
                windExcluded = "No";
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible, ho.FormType);
            // waterBackup is set only when the lead asks for water backup; otherwise it keeps its
            // earlier value.
            if (ho.WaterBackup)
                waterBackup = GetWaterBackup(ho.WaterBackupAmount);
            distanceToFireHydrant = GetFireHydrant(ho.FireHydrant);
            built2002OrNewer = CF.ConvertStringToInteger(ho.YearBuilt) >= 2002;
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            territoryCode = ho.Territory;
            // Left-pads short territory codes with zeros to three characters: "7" becomes "007"
            // and "12" becomes "012". Blank codes are left unchanged.
            if (!string.IsNullOrWhiteSpace(territoryCode) && territoryCode.Length < 3)
            {
                while (territoryCode.Length < 3)
                    territoryCode = "0" + territoryCode;
            }
            bceg = ho.BCEG;
            residenceType = GetResidenceType(ho.StructureType, ho.Families);
            usageType = GetUsageType(ho.UsageType);
            // A primary home occupied by the owner for 8 months or less is reported as Secondary.
            // The test matches the "0 - 3 months" and "4 - 8 months" options, or a value under 3
            // characters whose digits are 8 or less. "6" becomes Secondary, while "10" stays
            // Primary.
            if (usageType == "Primary" && (ho.MonthsOwnerOccupied == "4 - 8 months" || (ho.MonthsOwnerOccupied == "0 - 3 months" || ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) <= 8)))
                usageType = "Secondary";
            unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
            // HO-4 forms are always sent as owner occupied; other forms map the lead's usage type.
            if (!ho.FormType.Contains("HO-4"))
                occupancyType = GetOccupancy(ho.UsageType);
            else
                occupancyType = "Owner Occupied";
            // Weeks rented are derived from months owner occupied, and only for tenant-occupied
            // homes.
            if (occupancyType == "Tenant Occupied")
                weeksRented = GetWeeksRented(ho.MonthsOwnerOccupied);
            stories = GetStories(ho.Stories);
            roofType = GetRoofMaterial(ho.RoofMaterial);
            roofShape = GetRoofShape(ho.RoofShape);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            roofCovering = GetRoofCovering(ho.RoofCovering, ho.RoofDeckAttachment);
            swrIndex = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            openingProtection = GetOpeningProtection(ho.OpeningProtection, built2002OrNewer);
            windSpeed = GetWindSpeed(ho.WindSpeedDesign);
            terrain = GetTerrain(ho.Terrain, ho.County, ho.MilesToCoast);

            // Discounts Page
            //////////////////////////////////////

            if (CF.GetYearsDifferenceFromDate(dateOfBirth) >= 55)
            {
                // Clients 60 or older get senior index 0, and those 55 to 59 get 1. The retiree
                // index is 0 only for clients 55 or older whose occupation or industry is Retired.
                if (CF.GetYearsDifferenceFromDate(dateOfBirth) < 60)
                    seniorCitizenIndex = 1;
                else
                    seniorCitizenIndex = 0;
                if (client.Occupation == "Retired" || client.Industry == "Retired")
                    retireeIndex = 0;
                else
                    retireeIndex = 1;
            }
            else
            {
                seniorCitizenIndex = 1;
                retireeIndex = 1;
            }
            // The condition reduces to: industry is Government/Military, or the client has the
            // military discount, or the co-applicant does. Any of these gives index 0.
            if (!(client.Industry != "Government/Military" && !client.MilitaryDiscount) || client.CoApplicantMilitaryDiscount)
                militaryIndex = 0;
            else
                militaryIndex = 1;
            if (ho.BurglarAlarm == "Rep to Central Station")
                burglarAlarmIndex = 0;
            else
                burglarAlarmIndex = 1;
            // The same answer feeds two indexes. Text containing "Gate" marks the home as gated,
            // and text containing "24" marks it as guarded. A blank answer marks neither.
            if (!string.IsNullOrWhiteSpace(ho.GatedCommunity))
            {
                if (ho.GatedCommunity.Contains("Gate"))
                    gatedCommunityIndex = 0;
                else
                    gatedCommunityIndex = 1;
                if (ho.GatedCommunity.Contains("24"))
                    guardedCommunityIndex = 0;
                else
                    guardedCommunityIndex = 1;
            }
            else
            {
                gatedCommunityIndex = 1;
                guardedCommunityIndex = 1;
            }
            // Only a central-station fire alarm sets the fire alarm index to 0. Any answer other
            // than "None" counts as a smoke alarm. A blank answer also leaves the smoke alarm
            // index at 0.
            if (!string.IsNullOrWhiteSpace(ho.FireAlarm))
            {
                if (ho.FireAlarm == "Rep to Central Station")
                    fireAlarmIndex = 0;
                else
                    fireAlarmIndex = 1;
                if (ho.FireAlarm != "None")
                    smokeAlarmIndex = 0;
                else
                    smokeAlarmIndex = 1;
            }
            else
            {
                fireAlarmIndex = 1;
                smokeAlarmIndex = 0;
            }
            if (!string.IsNullOrWhiteSpace(ho.Sprinklers) && ho.Sprinklers != "None")
                fireSprinklerIndex = 0;
            else
                fireSprinklerIndex = 1;

            // Coverages S Page
            //////////////////////////////////////

            ordAndLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            lossAssessment = GetLossAssessment(ho.LossAssessment, ho.FormType);
            earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
            // Without earthquake coverage, the earthquake loss assessment flag and limit are
            // cleared so no value is left over from earlier.
            if (earthquakeCoverage)
            {
                earthquakeLossAssessmentLimit = GetEarthquakeLossAssessment(ho.LossAssessment);
            }
            else
            {
                hasEarthquakeLossAssessment = false;
                earthquakeLossAssessmentLimit = "";
            }

            // Water Damage Coverages
            if (ho.State == "FL" && HO3)
            {

                if (ho.WaterDamageExclusion)
                {
                    isWaterDamageExcluded = true;
                }
                else
                {
                    isWaterDamageExcluded = false;
                    if (!string.IsNullOrWhiteSpace(allOtherPerils))
                        waterDeductible = allOtherPerils;
                    else
                        waterDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, ho.FormType);
                }
            }

            // The fungi and mold choice depends on isWaterDamageExcluded, so it has to follow the
            // water damage block.
            fungiMold = GetFungusMold(ho.FungusMold, isWaterDamageExcluded);
            // HO-6 policies outside South Carolina are always quoted at the "10,000 / 50,000"
            // fungi level. A note goes into the quote description, and a separate message says the
            // requested level needs underwriting approval.
            if (ho.FormType.Contains("HO-6") && (fungiMold != "10,000 / 50,000") && (ho.State != "SC"))
            {
                fungiMold = "10,000 / 50,000";
                addDesc += " Quoted with Fungi Coverage set to $10,000.";
                pqMessages += "Fungi & Mold Coverage of " + ho.FungusMold + " requires underwriting approval." + Environment.NewLine;
            }
            screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
            // Falls back to the year the home was built when no water heater year is given.
            waterHeaterYear = !string.IsNullOrWhiteSpace(ho.WaterHeaterYear) ? ho.WaterHeaterYear : ho.YearBuilt;
            // Maps the water heater type default loaded by GetDefaults, not a value from the lead.
            waterHeaterType = GetWaterHeaterType(waterHeaterType);
            waterHeaterLocation = GetWaterHeaterLocation(ho.WaterHeaterLocation);

            if (handsFree)
            {
                // In hands-free mode, a fixed date of birth fills a blank one when the HO3/HO6
                // insurance score fields will be shown.
                if (insuranceScoreFields)
                {
                    if (string.IsNullOrWhiteSpace(dateOfBirth))
                        dateOfBirth = "01/01/1970";
                }
            }


            return true;
        }

        /// <summary>
        /// Returns coverage A unchanged when it already meets the county minimum; otherwise it
        /// returns the minimum as a string. Eight listed counties need 400000, Walton needs 450000
        /// and every other county needs 350000. For example, "300000" in Lee becomes "400000", and
        /// "500000" in any county stays as given. County matching ignores case.
        /// </summary>
        public static string RaiseCoverageAToMinimum(string coverageA, string county)
        {
            int minCoverageAAmount;

            switch (county.ToUpper())
            {
                case "COLLIER":
                case "MIAMI-DADE":
                case "LEE":
                case "MONROE":
                case "ORANGE":
                case "OSCEOLA":
                case "PALM BEACH":
                case "SEMINOLE":
                    minCoverageAAmount = 400000;
                    break;
                case "WALTON":
                    minCoverageAAmount = 450000;
                    break;
                default:
                    minCoverageAAmount = 350000;
                    break;
            }

            if (CF.ConvertStringToInteger(coverageA) < minCoverageAAmount)
                coverageA = minCoverageAAmount.ToString();

            return coverageA;
        }

        /// <summary>
        /// Only DP-3 forms send an entity type. Corporation, Entity and INC map to "Corporation",
        /// Estate and Trust to "Trust or Estate", and any other non-individual value to "LLC". For
        /// other forms the entity is not sent, and a guideline message is added to pqMessages
        /// instead.
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            if (ho.FormType.Contains("DP-3"))
            {
                switch (Submitted)
                {
                    case "Individual": return "";
                    case "Corporation": return "Corporation";
                    case "Entity": return "Corporation";
                    case "Estate": return "Trust or Estate";
                    case "INC": return "Corporation";
                    case "LLC": return "LLC";
                    case "Trust": return "Trust or Estate";
                    default: return "LLC";
                }
            }
            else
            {
                pqMessages += "Per carrier guidelines, all " + Submitted + "s should be quoted with a Named Insured with the " + Submitted + " added as an adidtional insured before binding.\r\n\r\n";
                return "";
            }
        }

        /// <summary>
        /// Attaches to a browser window showing the carrier domain and returns the handler for
        /// whichever page is showing. It returns null when the window is gone after the first pass
        /// or no page marker matches.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;

            browser.AttachToPageByURL("frontlineinsurance.com", AttachToPageTimeoutLength);
            // A session already open on the first pass is logged out and closed in hands-free
            // mode. Otherwise the user is asked whether to reuse it, and answering No closes it.
            if (firstRun && browser.Exists)
            {
                // If HandsFree mode, always close the site before we try and open/close it. This should give us a better success rate with failover to Front Door
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
                    browser.LinkByTextClick("Log out");
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form() { TopMost = true }, $"BelmeRo has detected that you already have {CarrierName} open.{Environment.NewLine}{Environment.NewLine}If this is the same lead you are running now, would you like to fill the existing page?{Environment.NewLine}(No will close window and start a new session)", $"{CarrierName} Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Log out");
                        browser.Close();
                    }
                }
            }

            if (!browser.Exists)
            {
                // Without a window, only the first pass opens a new site. Later passes return
                // null, and if the last action reported "NoPage" the quote is marked invalid with
                // a zero quote.
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;
                    if (result == "NoPage")
                    {
                        valid = false;
                        CreateZeroQuote("The carrier site had closed unexpectedly and wasn't able to generate a quote");
                    }
                    return null;
                }
            }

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
                    // Do Nothing
                }
            }
            try
            {
                browser.WaitForComplete(10);
            }
            catch
            {
                // Do Nothing
            }
            pageFound = true;
            firstRun = false;

            // Page checks run in order and the first match wins, so the pages with the most
            // specific markers must stay above the later ones.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;
            else if (browser.TextBoxByIdExists("username"))
            {
                return LoginPage;
            }
            else
            {
                // Logout functionality if we are running HandsFree
                if (!LoginVisited && handsFree)
                {
                    browser.LinkByTextClick("Log out");
                    CF.WaitUsingTicks(1);
                    // After we click logout, if we don't see username textbox, we have to assume we are already logged in, we dont want to attempt to sign in again if we are not
                    // Close the connection if we fail to determine the login state, the next quote attempt should open a new carrier site window
                    if (!browser.TextBoxByIdExists("username"))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }                    
                }                

                if (browser.DivByTextExists("Policy Search") || browser.DivByTextExists("Policy / Quote Search"))
                    return HomePage;
                else if (browser.SelectListByIdExists("ProducerCode") || browser.SelectListByNameExists("selectedProducerCode") || browser.ElementByTextExists("Filter Results:", "NoRegEx"))
                    return NewQuotePage;
                else if (browser.SpanByTextExists("Expiration Date", "NoRegEx"))
                    return PALInfoPage;
                else if (browser.SpanByTextExists("Year Built", "UseRegEx") || browser.SelectListByIdExists("PolicyWriter"))
                    return HomeDetailsPage;
                else if (browser.SpanByTextExists("Roof Year", "UseRegEx"))
                    return WindMitInfoPage;
                else if (browser.SpanByTextExists("Burglar Alarm", "UseRegEx") || browser.SpanByTextExists("Fire Sprinklers", "UseRegEx"))
                    return DiscountsPage;
                else if (browser.SpanByTextExists("Property Endorsements"))
                    return CoveragesPage;
                else
                    return null;
            }
        }

        /// <summary>
        /// Reads coverage limits, deductibles and options back from the page into PQ.
        /// SetCoverageIds must fill the qr* element IDs first. Each limit is read from a text box,
        /// or from a span when it is shown as text, and only its digits are kept. An exception
        /// stops the remaining reads without error.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            SetCoverageIds();
            try
            {
                if (browser.TextBoxByIdExists(qrCovA, "NoRegEx"))
                    PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(qrCovA, "NoRegEx"));
                if (browser.TextBoxByIdExists(qrCovBLimit, "NoRegEx"))
                    PQ.CoverageB = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(qrCovBLimit, "NoRegEx"));
                else if (browser.SpanByIdExists(qrCovBLimit, "NoRegEx"))
                    PQ.CoverageB = CF.GetNumbersOnly(browser.SpanByIdGetText(qrCovBLimit, "NoRegEx"));
                if (browser.TextBoxByIdExists(qrCovCLimit, "NoRegEx"))
                    PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(qrCovCLimit, "NoRegEx"));
                else if (browser.SpanByIdExists(qrCovCLimit, "NoRegEx"))
                    PQ.CoverageC = CF.GetNumbersOnly(browser.SpanByIdGetText(qrCovCLimit, "NoRegEx"));
                if (browser.TextBoxByIdExists(qrCovDLimit, "NoRegEx"))
                    PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(qrCovDLimit, "NoRegEx"));
                else if (browser.SpanByIdExists(qrCovDLimit, "NoRegEx"))
                    PQ.CoverageD = CF.GetNumbersOnly(browser.SpanByIdGetText(qrCovDLimit, "NoRegEx"));
                if (browser.SelectListByIdExists(qrCovE, "NoRegEx"))
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection(qrCovE, "NoRegEx"));
                if (browser.SelectListByIdExists(qrCovF, "NoRegEx"))
                    PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection(qrCovF, "NoRegEx"));
                if (browser.SelectListByIdExists(qrAOP, "NoRegEx"))
                    PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection(qrAOP, "NoRegEx"));
                if (browser.SelectListByIdExists(qrHurricane, "NoRegEx"))
                    PQ.HurricaneDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection(qrHurricane, "NoRegEx"));
                if (browser.SelectListByIdExists(qrWindHail, "NoRegEx"))
                    PQ.WindHailDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection(qrWindHail, "NoRegEx"));
                if (browser.SelectListByIdExists(qrReplacementCost, "NoRegEx"))
                    PQ.OptionalPersonalPropertyReplacementCost = (browser.SelectListByIdGetSelection(qrReplacementCost, "NoRegEx") == "Replacement Cost Value") ? true : false;
                if (browser.SelectListByIdExists(qrOrdAndLaw, "NoRegEx"))
                    PQ.AdditionalLawOrdinance = browser.SelectListByIdGetSelection(qrOrdAndLaw, "NoRegEx");
            }
            catch
            {
                // Do Nothing
            }
            PQ.HaveWindMit = ho.HaveWindMitForm;
            // Runs even after a failed read: the AOP, hurricane and wind/hail deductibles are
            // passed through DeductibleFormatter so they are stored in one format.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }
    }
}
