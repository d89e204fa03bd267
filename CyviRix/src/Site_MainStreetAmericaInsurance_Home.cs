/*
 * Automates a homeowners quote on an agent portal for one client and records either the premium or
 * a zero quote with its reason. CarrierSpecificTranslator turns the client and ho records into
 * portal option texts, inverted flags and coverage amounts held in private fields, and the page
 * handlers read those fields, so it has to run before any handler. ScanForPage is polled to
 * recognise the current page by its marker elements and return the handler to run; most handlers
 * fill their page once behind a visited flag and then wait until the page changes. In hands-free
 * mode the handlers click onward and close the browser on failure, otherwise they prompt the user
 * and wait, and CheckForError, called from those waits, can zero the quote and end the session.
 * PremiumPage reads the total, fills PQ through GetCurrentCoverages and saves it with CreateQuote.
 */
#nullable enable
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.CodeDom;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.Remoting.Contexts;
using System.Text.RegularExpressions;
using System.Security.Policy;
using System.Web;
using AngleSharp.Common;


namespace CyviRix
{
    /// <summary>
    /// One instance carries the state of a single quoting run. The visited flags are set as pages
    /// are filled and only a few are ever cleared again, so the same instance does not refill pages
    /// it has already marked.
    /// </summary>
    public sealed class Site_MainStreetAmericaInsurance_Home : WebSitePropertyCarrier
    {
        #region "Browser Variables and Property Overrides"

        /// <summary>
        /// The name is passed to LoginCheck.CheckForCredentials when a manual login fails, and it
        /// also appears in the final prompt that asks the user to log out after a manual quote.
        /// </summary>
        public override string CarrierName
        {
            get
            {
                return "MainStreetAmericaInsurance";
            }
        }

        /// <summary>
        /// Returns the same fixed GUID on every call. QuotePage writes it into the CarrierDefault
        /// it saves when the user asks to always use a chosen agency, so stored defaults are tied
        /// to this carrier.
        /// </summary>
        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("6A8A588F-CC24-4E11-A368-24A7F73E7477");
            }
        }
        /// <summary>
        /// The sign-in address used when the site is created. ScanForPage attaches to already open
        /// windows by a URL fragment instead, so both must keep pointing at the same site.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            return "https://sso-agentsonly.msainsurance.com/";
        }

        /// <summary>
        /// Set by CarrierSpecificTranslator from the previous-address service call. It is null when
        /// the service has nothing for the client, and hasPreviousAddress then stays false.
        /// </summary>
        PreviousAddress pa = null;
        #region Page Visit Bools

        /// <summary>
        /// Each flag marks a page whose handler has already filled it. ScanForPage tests most of
        /// them together with the page marker, so a page that is seen again after a slow redraw is
        /// not filled a second time.
        /// </summary>
        private bool SecurityQuestionPageVisited = false;
        private bool QuickReferencePageVisited = false;
        private bool PersonalLinesServicesPageVisited = false;
        private bool InsuredInformationPageVisited = false;
        private bool ExistingAccountSearchInformationPageVisited = false;
        private bool PropertyLocationInformationPageVisited = false;
        private bool PropertyDetailsPageVisited = false;
        private bool PolicyInfoVisited = false;
        private bool CoveragesVisited = false;
        private bool NewQuoteVisited = false;
        /// <summary>
        /// Limits QuotePage to a single refresh when the applicant form does not appear after the
        /// product is chosen. Once it is true, the page is filled as found even if the form is
        /// still absent.
        /// </summary>
        private bool NewQuotePageRetried = false;
        private bool DwellingVisited = false;
        private bool LossesVisited = false;
        private bool RCEAlreadyRan = false;
        private bool secondTryToFixCountyError = false;
        /// <summary>
        /// Set on the first scan that finds a browser, before Maximize is tried, so a failing
        /// Maximize is not retried on every later scan.
        /// </summary>
        private bool siteMaxed = false;

        #endregion

        #endregion

        #region "Global Variable Declaration"
        /// <summary>
        /// Set true whenever the service returns a previous address, whether or not its address,
        /// city, state and zip are complete.
        /// </summary>
        private bool hasPreviousAddress;
        /// <summary>
        /// Chooses the Yes or the No radio for the under-three-years question on the property
        /// location page.
        /// </summary>
        private bool beenInHomeForLessThan3Years;
        private bool runMSB;
        private bool haveWindMitigation;
        private bool isThereACoApplicant;
        private string state;
        /// <summary>
        /// Held as date text. The translator caps it at today plus 30 days, and QuotePage types it
        /// and then compares the field's contents with it to decide whether to type it again.
        /// </summary>
        private string policyEffectiveDate;
        private string agency;
        private string controlId;
        private string formType;
        private string propertyOccupancy;
        private string occupancyType;
        private string monthsUnoccupied;
        private string underConstructionUnoccupiedOrForSale;
        private string closeToWater;
        /// <summary>
        /// Filled once by the translator from the claims service. PropertyLocationInformationPage
        /// reads its Count for the prior-loss answer, and LossesPage adds one popup entry per
        /// element.
        /// </summary>
        private List<Claim> claims;
        private string waterMoldClaim;
        private string anyDogs;
        private string daycare;
        private string ramps;
        private string poolOrHotTub;
        private string farm;
        /// <summary>
        /// Matched whole and case-sensitively in SetDogUWFields against each breed in the
        /// '*'-separated DogBreeds text, so a breed spelled or cased differently from these entries
        /// does not count as ineligible.
        /// </summary>
        private List<string> ineligibleDogs = new List<string>() { "Akitas","Bull Terriers","Chow","Doberman Pinscher",
     "German Shepherd","Presa Canario","Pit Bull","Rottweiler",
     "Staffordshire Bull Terrier","Wolf"};
        private string constructionUWValid;
        private string poolFenced;
        private string anyIneligibleDogBreeds;
        private string bitingHistory;
        private string preAddress;
        private string preAddress2;
        private string preCity;
        private string preState;
        private string preZip;
        private string relationship;
        private string estimatedCredit;
        private string structureType;
        private string woodStove;
        private string insuranceCancelled;
        private string solarPanels;
        private string anyHomeownersAssociation;
        private string mortgage;
        private string previouslyInsuredWithMercury;
        private string foreclosed;
        private string propertyRented;
        private string smokeAlarms;
        private string fireAlarm;
        private string sprinklers;
        private string waterLeakDetection;
        private string securityGuard;
        private string burglarAlarm;
        private string construction;
        private string garage;
        private string foundation;
        private string finishedBasementPercent;
        private string roofMaterial;
        private string hailResistantRoof;
        private string hydrantDistance;
        /// <summary>
        /// These hold portal field ids chosen by grade in GetFullBathType, GetHalfBathType and
        /// GetKitchenType, not display texts, and the counts beside them are digit strings of at
        /// least "1".
        /// </summary>
        private string fullBathsFieldID;
        private string halfBathsFieldID;
        private string fullBathCount;
        private string halfBathCount;
        private string kitchenFieldID;
        private string kitchenCount;
        private string heatingUpdated;
        private string plumbingUpdated;
        private string roofUpdated;
        private string wiringPanel;
        private string centralHeating;
        private string plumbingSystem;
        private string stories;
        private string wiringUpdated;
        private string windHail;
        private string hurricaneDeductible;
        private string AOP;
        private string coverageA;
        private string coverageB;
        private string coverageC;
        private string coverageD;
        private string coverageF;
        private string coverageE;
        private string waterBackup;
        private string lossAssessment;
        private string lawOrdinance;
        /// <summary>
        /// Read from carrier defaults in GetDefaults and set to Platinum in hands-free runs when
        /// blank. SetCoverageC reads it to pick the NY Coverage C minimum, and SetPackageId maps it
        /// to an offering id.
        /// </summary>
        private string package;
        private string packageId;
        private string enhancedHome;
        private string enhancedHomeId;
        private string unitsInBuilding;
        private string unitFloor;
        private string primaryPolicy;
        private string stormShutters;
        private string shingles;
        private string phoneNumber;
        private string phoneType;
        /// <summary>
        /// Premium text from the total premium div, reduced to digits and the decimal point before
        /// it is compared with wo and saved.
        /// </summary>
        private string theQuote;
        private string distanceToFireStation;
        private string gender;
        private string maritalStatus;
        private string lob;
        private string riskState;
        private string elemText;
        private string elemFor;
        private string usageType;
        private DateTime purchaseDate;
        /// <summary>
        /// Set both by the translator and by FillLogin. ExistingAccountSearchInformationPage types
        /// it into the Agent # field and offers Create New Account only when it is empty.
        /// </summary>
        private string agentNumber;
        private string relationToInsured;
        private string medicalPay;
        private string currentCarrier;
        private string expirationDate;
        private string policyNumber;
        private string roofShape;
        private string roofCover;
        private string roofDeckAttachment;
        private string roofToWallConnection;
        private string openingProtection;
        private string secondaryWaterResistance;
        private string deductibleType;
        #endregion

        /// <summary>
        /// Passes every argument to WebSitePropertyCarrier unchanged. The translated fields keep
        /// their defaults until CarrierSpecificTranslator runs.
        /// </summary>
        public Site_MainStreetAmericaInsurance_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Each lookup yields null when no default of that name is stored. The agency default uses
        /// the same name that QuotePage writes back, so an agency the user chose to keep is read
        /// here on the next run.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MainStreetAmericaInsurancePackage")?.DefaultValue;
            agency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryHomeAgency")?.DefaultValue;
        }

        /// <summary>
        /// Always returns true. Steps are ordered where later values depend on earlier ones:
        /// formType before the coverage and deductible setters, the rounded coverageA before B, C,
        /// D and the wind/hail percent, and coverageC before D.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            hasPreviousAddress = false;
            agentNumber = "<agent-number>";
            // True only when both co-applicant first and last names are present.
            // InsuredInformationPage uses it to send the second name block to the co-applicant
            // instead of the client.
            isThereACoApplicant = IsThereACoApp();
            // Both start empty, so a client with no number of any kind leaves phoneType empty,
            // which QuotePage tests before it enters a phone number and type.
            phoneNumber = "";
            phoneType = "";

            // The later checks override the earlier ones, so the priority is alternate phone, then
            // cell, then home. Phone type is empty when no number exists, and the phone block on
            // the quote page is then skipped.
            if (!string.IsNullOrEmpty(client.PhoneNumber))
            {
                phoneNumber = client.PhoneNumber;
                phoneType = "Home";
            }
            if (!string.IsNullOrEmpty(client.PhoneCell))
            {
                phoneNumber = client.PhoneCell;
                phoneType = "Mobile";
            }
            if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
            {
                phoneNumber = client.PhoneNumberAlt;
                phoneType = "Home";
            }

            hasPreviousAddress = false;
            // The service result replaces this object, so pa is null afterwards whenever the
            // service has no prior address for the client, and the branch below is skipped.
            pa = new PreviousAddress();
            pa = QRFrontDoor.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
            if (pa != null)
            {
                hasPreviousAddress = true;

                preAddress = pa.Address;
                preAddress2 = pa.Address2;
                preCity = pa.City;
                preState = pa.State;
                preZip = pa.Zip;
                // Month and year of leaving the prior address, passed as text to
                // CheckIfMovedWithin3Years, which parses only their digits.
                string pmonth = pa.LastMonth;
                string pyear = pa.LastYear;

                // A prior address missing any of address, city, state or zip does not count toward
                // the 3-year check.
                if (!(string.IsNullOrEmpty(preAddress) || string.IsNullOrEmpty(preCity) || string.IsNullOrEmpty(preState) || string.IsNullOrEmpty(preZip)))
                {
                    // A new purchase is always treated as under 3 years at the address, whatever
                    // the prior address dates say.
                    if (ho.NewPurchase == "Yes") { beenInHomeForLessThan3Years = true; }
                    else { beenInHomeForLessThan3Years = CheckIfMovedWithin3Years(pmonth, pyear); }
                }
                else
                {
                    beenInHomeForLessThan3Years = false;
                }
            }
            else
            {
                beenInHomeForLessThan3Years = false;
            }

            // The Get calls below map stored answers to portal texts. Most return a fixed fallback
            // or "" for values they do not list, so a new stored value is sent silently as that
            // fallback.
            gender = GetGender(client.Gender);
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            estimatedCredit = GetAssumedCreditScore(client.AssumedCreditScore);
            formType = GetFormType(ho.FormType);
            state = ho.State;
            usageType = GetUsageType(ho.UsageType);
            // GetLivedInHomeLessThan3Years returns this same field, so the value decided in the
            // prior-address block above is what remains.
            beenInHomeForLessThan3Years = GetLivedInHomeLessThan3Years();
            // GetMonthsOccupied inverts the count, so a stored "3" becomes "9" and "0" becomes
            // "12". PolicyInfoPage selects this text in the months list for secondary homes.
            monthsUnoccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            structureType = GetStructureType(ho.StructureType);
            unitsInBuilding = GetUnitsInBuilding(ho.UnitsInBuilding);
            unitFloor = GetUnitsFloor(ho.Floor);
            construction = GetConstruction(ho.Construction);
            stories = GetStories(ho.Stories);
            foundation = GetFoundation(ho.FoundationType);
            finishedBasementPercent = GetBasementPercentFinished(ho.BasementPercentFinished);
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            hailResistantRoof = GetImpactResistantRoof(ho.ImpactResistantRoof);
            // A fixed primary policy number, typed on the policy info page only when the occupancy
            // choice is Secondary/Seasonal.
            primaryPolicy = "00000";
            // GetLOB gives "Homeowner" only for the exact HO-3 form text.
            // PersonalLinesServicesPage selects it, and InsuredInformationPage picks the
            // homeowners radio whenever it lacks "Auto".
            lob = GetLOB(ho.FormType);
            riskState = GetRiskState(ho.State);

            // CF.DateSetPolicyEffectiveDate receives the stored date and the log file name and
            // returns the date text that the expiration default and the 30-day cap below work
            // with.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // The expiration date defaults to the effective date before that date is capped below,
            // so it can be later than the effective date actually used.
            if (!string.IsNullOrEmpty(ho.PropertyCurrentPolicyExpDate))
                expirationDate = ho.PropertyCurrentPolicyExpDate;
            else
                expirationDate = policyEffectiveDate;

            // The portal is given an effective date no more than 30 days ahead. Later requests are
            // pulled back to today plus 30 days.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
                policyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");

            // When no current policy number is stored, the field keeps whatever it already held.
            if (!string.IsNullOrEmpty(ho.CurrentPolicyNumber))
            {
                policyNumber = ho.CurrentPolicyNumber;
            }

            //Repairs & Claims
            heatingUpdated = BoolToString(!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && ho.UpdateHeatingYear != ho.YearBuilt);
            // Each update flag here and in the line above is true only when an update year exists
            // and differs from the year built. BoolToString inverts, so a home built 1985 with
            // plumbing updated 2010 gives "0", while a blank year or 1985 gives "1".
            plumbingUpdated = BoolToString(!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) && ho.UpdatePlumbingYear != ho.YearBuilt);
            wiringUpdated = BoolToString(!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && ho.UpdateElectricalYear != ho.YearBuilt);
            roofUpdated = BoolToString(!string.IsNullOrWhiteSpace(ho.UpdateRoofYear) && ho.UpdateRoofYear != ho.YearBuilt);
            // Only the exact text "Circuit Breaker" counts; any other electrical type, or none,
            // gives "1".
            wiringPanel = BoolToString(!string.IsNullOrWhiteSpace(ho.ElectricalType) && ho.ElectricalType == "Circuit Breaker");
            // Anything except the exact text "No", including a blank value, counts as central heat
            // and gives "0".
            centralHeating = BoolToString(ho.CentralHeatAndAir != "No");
            // Any plumbing other than galvanized or polybutylene, including blank, counts as
            // acceptable and gives "0".
            plumbingSystem = BoolToString(ho.PlumbingType != "Galvanized" && ho.PlumbingType != "Polybutylene");

            // Without a wind mitigation form the roof and opening fields below are not assigned
            // and keep their prior values, which are null on a fresh instance.
            haveWindMitigation = false;
            if (ho.HaveWindMitForm)
            {
                haveWindMitigation = true;
                roofCover = GetRoofCover(ho.RoofCovering);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofToWallConnection = GetRoofToWallConnection(ho.RoofWallConnection);
                openingProtection = GetOpeningProtection(ho.OpeningProtection);
                // Passed through as stored, unlike the other wind mitigation fields, which go
                // through mapping methods.
                secondaryWaterResistance = ho.SecondaryWaterResistance;
            }
            // True when the home is under construction, is for sale, or has usage type Vacant. The
            // double negation reduces to (UnderConstruction || ForSale).
            underConstructionUnoccupiedOrForSale = BoolToString(!(!ho.UnderConstruction && !ho.underwriting.ForSale) || ho.UsageType == "Vacant");
            // The distance is parsed with CF.ConvertStringToDouble, so "0.3" miles counts as near
            // water and gives "0", while "0.5" or a blank value gives "1".
            closeToWater = BoolToString(!string.IsNullOrWhiteSpace(ho.MilesToCoast) && CF.ConvertStringToDouble(ho.MilesToCoast) < 0.5);
            // A pool counts when its text is present and not "None"; a hot tub or a Jacuzzi alone
            // is also enough.
            poolOrHotTub = BoolToString((!string.IsNullOrWhiteSpace(ho.Pool) && (ho.Pool != "None")) || ho.HotTub || ho.Jacuzzi);
            poolFenced = BoolToString(ho.PoolFence);
            // Only the exact roof material texts "Wood Shingle" and "Asbestos" count.
            shingles = BoolToString(ho.RoofMaterial == "Wood Shingle" || ho.RoofMaterial == "Asbestos");
            // The Contains tests on Construction are case-sensitive substrings, so "Aluminum
            // Siding" counts, while roof material and roof shape must match exactly.
            constructionUWValid = BoolToString(ho.Construction.Contains("Aluminum") || ho.Construction.Contains("Asbestos") || ho.RoofMaterial == "Wood Shingle" || ho.RoofShape == "Flat");
            currentCarrier = GetCurrentCarrier(ho.CurrentCarrier);
            mortgage = BoolToString(ho.Mortgage == "Yes");
            // Stored as the text "false" rather than through BoolToString, so this field does not
            // follow the "0"/"1" encoding of its neighbours.
            anyHomeownersAssociation = "false";
            // Only the exact opening protection text "All Openings protected" counts as storm
            // shutters.
            stormShutters = BoolToString(ho.OpeningProtection == "All Openings protected");

            // Coverage A is rounded up to a multiple of 1,000 first, because B, C, D and the
            // wind/hail percent are all computed from this rounded value.
            coverageA = CF.RoundUp(ho.CoverageA, 1000);
            // These must run after formType (set above) and coverageA. coverageC must also be set
            // before D, because SetCoverageD reads the coverageC field for HO4.
            coverageB = SetCoverageB(ho.CoverageB, coverageA);
            coverageC = SetCoverageC(ho.CoverageC, coverageA);
            // The raw ho.FormType uses "HO-3" with a hyphen, while formType uses "HO3". D is
            // measured against A for HO-3 forms and against C otherwise.
            coverageD = SetCoverageD(ho.CoverageD, ho.FormType.Contains("HO-3") ? coverageA : coverageC);
            // Maps the liability choice to one of the portal's tiers: "$400,000" becomes
            // "$500,000", and an unlisted value becomes "", which PropertyLocationInformationPage
            // then uses as its match text.
            coverageE = GetCoverageE(ho.CoverageE);
            // Same pattern as Coverage E for medical payments: "$10,000" becomes "$5,000", and
            // unlisted amounts give "".
            coverageF = GetCoverageF(ho.CoverageF);

            // Depends on formType, set above: "$500" on HO3 becomes "$1,500", while on HO4 or HO6
            // it stays "$500".
            AOP = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // A dollar deductible becomes a percent of the rounded coverageA: "$1,000" on 250,000
            // is 0.4%, which gives "1%". Percent choices pass through.
            windHail = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
            // A 1% wind/hail deductible raises hurricane to 2%. An "Excluded" request leaves the
            // hurricane list at its placeholder. Any other value copies windHail.
            hurricaneDeductible = ho.WindHailDeductible == "Excluded" ? "<none selected>" : windHail == "1%" ? "2%" : windHail;

            smokeAlarms = BoolToString(!string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm != "None"); //Smoke Alarm, Local Fire Alarm, or Rep to Central Station are Revised to True
            // Smoke and local fire alarms both map to "Local", and "None" maps to "No";
            // PropertyDetailsPage chooses its fire alarm radios from this text.
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            // Returns miles as text, "5.00" or "10.00", with blank and unknown bands treated as
            // within 5 miles.
            distanceToFireStation = GetDistanceToFireStation(ho.FireStation);
            // Holds "Partial", "Full", "No" or "", which PropertyDetailsPage tests with Contains
            // to choose the sprinkler radios.
            sprinklers = GetSprinklers(ho.Sprinklers);
            // A manned gate gives the guarded text, passkey and single-entry gates the unguarded
            // text, and "No", 24-hour security or unknown values give "No".
            securityGuard = GetGatedCommunity(ho.GatedCommunity);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // Within 1,000 feet, blank and unknown all give "0"; only "More than 1000 Feet" gives
            // "1".
            hydrantDistance = GetFireHydrant(ho.FireHydrant);
            // A blank request becomes $5,000 and amounts above $15,000 become $15,000; amounts not
            // in the list give "".
            waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);

            // The bath grade chooses which field id is used; unknown grades fall back to the index
            // 0 id.
            fullBathsFieldID = GetFullBathType(ho.FullBathType);
            halfBathsFieldID = GetHalfBathType(ho.HalfBathType);
            // A zero count is sent as 1, so each of these fields always has at least one entry.
            fullBathCount = CF.GetNumbersOnly(ho.FullBathCount);
            // CF.GetNumbersOnly keeps only the digits of the stored counts, and a "0" is replaced
            // by "1" on the next lines.
            halfBathCount = CF.GetNumbersOnly(ho.HalfBathCount);
            fullBathCount = fullBathCount == "0" ? "1" : fullBathCount;
            halfBathCount = halfBathCount == "0" ? "1" : halfBathCount;

            // Same pattern as the bath fields: the kitchen grade selects a field id, and the count
            // is digits only with "0" replaced by "1".
            kitchenFieldID = GetKitchenType(ho.Kitchen1Type);
            kitchenCount = CF.GetNumbersOnly(ho.Kitchen1Count);
            kitchenCount = kitchenCount == "0" ? "1" : kitchenCount;

            // An empty garage list gives "No Garage"; otherwise the garage with the largest
            // capacity is translated.
            garage = GetGarage(ho.GarageList);
            // A wood stove counts only when the flag is set and the stove count is not "0".
            woodStove = BoolToString(ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0");
            // Each underwriting flag goes through BoolToString, so a set flag is stored as "0".
            farm = BoolToString(ho.underwriting.FarmAnimals);
            insuranceCancelled = BoolToString(ho.underwriting.InsuranceCanceled);
            // A case-insensitive substring test on the current carrier name.
            previouslyInsuredWithMercury = BoolToString(ho.CurrentCarrier.ToLower().Contains("mercury"));
            foreclosed = BoolToString(ho.underwriting.Foreclosure);
            // Only the exact business text "Daycare" counts.
            daycare = BoolToString(ho.BusinessOnPremises == "Daycare");

            // Uses the agency and client ids from QRGlobals rather than the client field.
            // GetWaterMoldClaim makes the same service call again, so the claims service is called
            // twice per translation.
            claims = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id);
            // GetWaterMoldClaim may append the water-remediation notice to pqMessages each time it
            // runs, and it returns "true" or "false" as text, not the "0"/"1" form.
            waterMoldClaim = GetWaterMoldClaim();

            // Sets anyDogs, bitingHistory and anyIneligibleDogBreeds from the underwriting dog
            // text and the ineligibleDogs list.
            SetDogUWFields();

            ramps = BoolToString(ho.underwriting.SkateboardRamp);

            // Hands-free runs need a package, so Platinum is used when no default is stored.
            if (handsFree)
            {
                package = string.IsNullOrWhiteSpace(package) ? "Platinum" : package;
            }

            return true;
        }

        /// <summary>
        /// Called repeatedly; each call returns one handler, CreateSite on the first scan without a
        /// browser, or null. It sets pageFound true whenever it has something to run and clears
        /// firstRun once a browser or the create step has been reached.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {

            #region "Scan For Page Start"
            // Pages are tested in a fixed order, and each visited flag stops a page from being
            // filled twice. A page that matches no test returns null so the caller scans again.
            pageFound = false;

            // Attaches a second time because the first attach can miss a window that is still
            // opening.
            browser.AttachToPageByURL("msainsurance", AttachToPageTimeoutLength);
            if (!browser.Exists)
                browser.AttachToPageByURL("msainsurance", AttachToPageTimeoutLength);

            // In hands-free mode an already-open portal is logged out, its draft saved and the
            // browser force-closed, so the quote starts from a fresh session.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    // The logout click comes first; the draft save and force close follow only if
                    // the window survived it, and a leftover browser dialog is dismissed
                    // afterwards.
                    browser.LinkByTextClick("Logout");
                    if (browser.Exists)
                    {
                        browser.SpanByTextClick("Save Draft");
                        CF.WaitUsingTicks(5);
                        browser.ForceClose();
                        if (browser.DialogBoxExist("Message from webpage"))
                            browser.CloseDialogNoTitle();
                    }
                }
            }

            if (!browser.Exists)
            {
                // The site is created only on the first scan. Later scans with no browser mean the
                // site was closed, and they return null.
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

                // Maximizes only once per run. A failure is ignored because the size is not needed
                // for quoting.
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

                // Once any browser is found firstRun is cleared, so the CreateSite branch above is
                // not taken on later scans unless firstRun is set again.
                pageFound = true;
                firstRun = false;

                // The sign-in box is checked before every other marker, so the login handler wins
                // whenever that box is present.
                if (browser.TextBoxByIdExists("okta-signin-username"))
                {
                    return LoginPage;
                }
                else
                {
                    // In hands-free mode a session that this run did not log into is discarded and
                    // the site reopened. If no login box then appears, the quote is zeroed rather
                    // than using an unknown session.
                    if (!LoginVisited && handsFree)
                    {
                        // CreateSiteVisited is cleared first so that the direct CreateSite call
                        // below is allowed to open the site again.
                        browser.Close();
                        CreateSiteVisited = false;
                        CreateSite();
                        CF.WaitUsingTicks(3);

                        // Three ticks after reopening, a still-missing sign-in box stops the run
                        // with a zero quote and closes the browser.
                        if (!browser.TextBoxByIdExists("okta-signin-username"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }

                    }
                    // Tested top to bottom, so when several markers are present the earliest test
                    // wins. The new-password and locked-account tests have no visited flag and
                    // match on every scan while their markers remain.
                    if (browser.TextBoxByNameExists("answer") && !SecurityQuestionPageVisited)
                        return SecurityQuestionPage;
                    else if (browser.ElementByIdExists("features") && !QuickReferencePageVisited)
                        return QuickReferencePage;
                    else if (browser.LinkByTextExists("Quote/New Business") && !PersonalLinesServicesPageVisited)
                        return PersonalLinesServicesPage;
                    else if (browser.DivByTextExists("Property Location Information") && !PropertyLocationInformationPageVisited)
                        return PropertyLocationInformationPage;
                    else if (browser.DivByTextExists("Existing Account Search Information") && !ExistingAccountSearchInformationPageVisited)
                        return ExistingAccountSearchInformationPage;
                    else if (browser.DivByTextExists("Property Details") && !PropertyDetailsPageVisited)
                        return PropertyDetailsPage;
                    else if (browser.TextBoxByNameExists("NEWPASSWORD"))
                        return NewPasswordPage;
                    else if (browser.TableCellByTextExists("This account has been locked. Please use the"))
                        return AccountLockedPage;
                    else
                    {
                        // Other browser types make this null, and the second-window search below
                        // is then skipped.
                        AutomateChrome browserChrome = browser as AutomateChrome;
                        if (browserChrome != null)
                        {
                            // The insured page opens in a second window, so each handle is tried
                            // until a URL contains "gatewayexternallink". The driver stays
                            // switched to that window.
                            if (browserChrome._driver.WindowHandles.Count > 1 && !InsuredInformationPageVisited)
                            {
                                for (var i = 0; i < browserChrome._driver.WindowHandles.Count; i++)
                                {
                                    browserChrome._driver.SwitchTo().Window(browserChrome._driver.WindowHandles[i]);
                                    if (browserChrome._driver.Url.ToString().ToLower().Contains("gatewayexternallink"))
                                    {
                                        return InsuredInformationPage;
                                    }

                                }
                            }
                        }
                        // Lookup failures while the page changes are swallowed so the scan returns
                        // null and runs again.
                        try
                        {
                            // These tests have no visited flag, so each handler is returned again
                            // on every scan while its marker stays; QuotePage guards its own
                            // filling with NewQuoteVisited, and the others wait inside until the
                            // page changes.
                            if (browser.SpanByTextExists("Start New Quote", "NoRegEx"))
                                return HomePage;
                            else if (browser.SelectListByNameExists("CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx"))
                                return QuotePage;
                            else if (browser.SelectListByNameExists("HOQualificationQuestionsDV-ResidenceType", "UseRegEx"))
                                return PolicyInfoPage;
                            else if (browser.DivByIdExists("PolicyPremium-TotalPremium", "UseRegEx"))
                                return PremiumPage;
                            else if (browser.DivByIdExists("PriorLossesLV_tb-Add", "UseRegEx"))
                                return LossesPage;
                            else if (browser.TableCellByTextExists("Note: This quote will require underwriting approval. Please proceed to UW Issues."))
                                return UnderwritingErrorPage;
                        }
                        catch { }
                        // Reached when no marker matched, for example while a page is still
                        // loading; the caller scans again.
                        return null;

                    }
                }
            }
            #endregion
            #region "Scan For Page End"
            #endregion
        }

        #region "Step 1: Login"
        /// <summary>
        /// Fills the form on the first visit only, then waits on this page until the sign-in box is
        /// gone or the user cancels or skips. Always returns "".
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
            // Limits the manual-mode credential reload to the first error shown during this call;
            // later errors only keep the loop waiting.
            bool invalidMessage = false;
            // Stays on this page until the login box disappears or the user cancels or skips.
            while (browser.TextBoxByIdExists("okta-signin-username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.DivByIdIsVisible("message"))
                {
                    // In hands-free mode a visible login error ends the quote as invalid logins.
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
                        // In manual mode credentials are reloaded only once, and the form is
                        // refilled only when the username or password actually changed, to avoid
                        // repeated failed attempts.
                        if (!invalidMessage)
                        {
                            invalidMessage = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            //Added this code to check before going to the hive if the login and pass are different.
                            CarrierLoginInfo currentLogins = CLI;

                            // Asks for credentials for this carrier name and the upper-cased
                            // property state; GetQuotingLogins then reloads CLI so it can be
                            // compared with the saved copy.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());

                            GetQuotingLogins();

                            var newLogin = false;
                            // A different username or a different password triggers a refill;
                            // identical credentials leave the form alone, so the same failing pair
                            // is not submitted again.
                            if (currentLogins.Username != CLI.Username || currentLogins.Password != CLI.Password)
                                newLogin = true;

                            if (newLogin)
                                FillLogin();
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Types the username and password, sets agentNumber again and clicks submit. Every fill
        /// and the click are skipped silently when their element is absent.
        /// </summary>
        protected override void FillLogin()
        {
            string un = "<username>";
            string pw = "<password>";

            agentNumber = "<agent-number>";
            // If the box never appears within 5 seconds, the typing below still runs and does
            // nothing, because TextBoxSetValue checks existence first.
            DateTime startTime = DateTime.Now;
            // Waits up to 5 seconds for the login form before typing.
            while (!browser.TextBoxByIdExists("okta-signin-username") && CF.ElapsedTime(startTime) < 5)
                CF.WaitUsingTicks(1);

            TextBoxSetValue("id", "okta-signin-username", un);
            TextBoxSetValue("id", "okta-signin-password", pw);
            CF.WaitUsingTicks(1);
            ButtonClick("id", "okta-signin-submit");
        }
        #endregion
        #region "Step 1A: Security Question"
        /// <summary>
        /// Answers and verifies once; after the flag is set ScanForPage stops returning this page,
        /// and a repeat call only shows the loading message.
        /// </summary>
        private string SecurityQuestionPage()
        {
            string secretAnswer = "<security-answer>";
            if (!SecurityQuestionPageVisited)
            {
                SecurityQuestionPageVisited = true;

                // The answer is typed into the input named "answer" and submitted through the
                // button whose value is "Verify".
                TextBoxSetValue("name", "answer", secretAnswer);
                ButtonClick("value", "Verify");
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region "Step 2: Accept Quick Reference"
        /// <summary>
        /// Clicks the first anchor whose href holds the personal-lines fragment; its arguments
        /// choose the branch and the logged text.
        /// </summary>
        private string QuickReferencePage()
        {
            if (!QuickReferencePageVisited)
            {
                QuickReferencePageVisited = true;
                LinkFromCollectionByAttribute("Attribute", "href", "index.html#/main/personal");
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region "Step 3: Personal Lines Services"

        /// <summary>
        /// Fills the quote request in a fixed order: open the quote link, pick the line of
        /// business, type the effective date, pick the risk state and click quote. Each step is
        /// skipped when its element is missing.
        /// </summary>
        private string PersonalLinesServicesPage()
        {
            if (!PersonalLinesServicesPageVisited)
            {
                PersonalLinesServicesPageVisited = true;

                LinkByTextClick("Quote/New Business");
                // lob is the mapped line text, for example "Homeowner" for an HO-3 form.
                SelectListSelectOption("id", "selectedLOB", lob);
                TextBoxSetValue("id", "effectiveDate", policyEffectiveDate);
                // riskState is the full state name; an unlisted state abbreviation becomes South
                // Carolina through GetRiskState.
                SelectListSelectOption("id", "selectedRiskState", riskState);
                ButtonClick("id", "quote");
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        //Util functions -Start
        #region "Sub Routine: LinkByTextClick"
        private string LinkByTextClick(string Submitted)
        {
            // Shares its name with the browser method it wraps. This version clicks only when the
            // link exists and returns "NoPage" only when the click reports it; otherwise it
            // returns "".
            infoBox.Update(browser.SafehWnd(), "Checking if Link Exists: " + Submitted, LogFileName);
            if (browser.LinkByTextExists(Submitted))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Link By Text : " + Submitted, LogFileName);
                if (browser.LinkByTextClick(Submitted, "Highlight") == "NoPage")
                    return "NoPage";
            }
            return "";
        }
        #endregion
        #region "Sub Routine: SelectListSelectOption - ID"
        /// <summary>
        /// Only "id" is handled. Any other attribute does nothing and returns "".
        /// </summary>
        private string SelectListSelectOption(string attribute, string attributeValue, string optionToSelect)
        {

            switch (attribute)
            {
                case "id":
                    infoBox.Update(browser.SafehWnd(), "Checking if SelectList By Id Exists: ", LogFileName);
                    if (browser.SelectListByIdExists(attributeValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "SelectList by " + attribute + " Selecting Option: " + optionToSelect, LogFileName);
                        if (browser.SelectListByIdSetBySelection(attributeValue, optionToSelect, "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    break;
            }
            return "";
        }
        #endregion
        #region "Sub Routine: ButtonClick"
        /// <summary>
        /// Returns "NoPage" only when the browser reports the page is gone. A missing button is
        /// skipped silently.
        /// </summary>
        private string ButtonClick(string attribute, string value)
        {
            switch (attribute)
            {
                case "value":
                    if (browser.ButtonByValueExists(value))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked " + value + " Button", LogFileName);
                        if (browser.ButtonByValueClick(value, "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    break;
                case "id":
                    if (browser.ButtonByIdExists(value))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked " + value + " Button", LogFileName);
                        if (browser.ButtonByIdClick(value, "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    break;
            }
            return "";
        }
        #endregion
        #region "Sub Routine: TextBoxSetValue"
        /// <summary>
        /// Handles "id" and "name" lookups; any other identifier types nothing. A missing box is
        /// skipped silently, and only a "NoPage" from the browser is passed back.
        /// </summary>
        private string TextBoxSetValue(string identifier, string attributeValue, string Submitted)
        {
            switch (identifier)
            {
                case "id":
                    if (browser.TextBoxByIdExists(attributeValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entering Text " + Submitted, LogFileName);
                        if (browser.TextBoxByIdSetValue(attributeValue, Submitted, "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    break;
                case "name":
                    if (browser.TextBoxByNameExists(attributeValue))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entering Text " + Submitted, LogFileName);
                        if (browser.TextBoxByNameSetValue(attributeValue, Submitted, "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    break;
            }

            return "";
        }
        #endregion
        /// <summary>
        /// Opens the dropdown, clicks the first list item whose text contains optionValue, then
        /// tabs out to commit the value. The list id is the input id with "-inputEl" replaced by
        /// "-picker-listEl".
        /// </summary>
        private string SelectListSelectOptionAlternate(string attribute, string attributeValue, string optionValue, string labelText)
        {
            // labelText only feeds the status message; ExistingAccountSearchInformationPage passes
            // "Agent #" while selecting a state.
            infoBox.Update(browser.SafehWnd(), "Selecting " + labelText, LogFileName);
            if (browser is AutomateChrome)
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                switch (attribute)
                {
                    case "id":
                        browserChrome._driver.FindElement(By.Id(attributeValue)).Click();

                        // For example an input id ending "-inputEl" gives the same id ending
                        // "-picker-listEl"; an id without that suffix is used unchanged and must
                        // then be the list's own id.
                        string listElement = attributeValue.Replace("-inputEl", "-picker-listEl");

                        IWebElement elem = browserChrome._driver.FindElement(By.Id(listElement));
                        // The li items are fetched again for every count, test and click. If no
                        // text contains optionValue nothing is clicked, and the Tab below still
                        // moves focus out of the box.
                        for (int i = 0; i < elem.FindElements(By.TagName("li")).Count; i++)
                        {
                            if (elem.FindElements(By.TagName("li"))[i].Text.ToString().Contains(optionValue))
                            {
                                elem.FindElements(By.TagName("li"))[i].Click();
                                break;
                            }
                        }
                        browserChrome._driver.FindElement(By.Id(attributeValue)).SendKeys(Keys.Tab);
                        break;
                }
            }
            return "";
        }
        /// <summary>
        /// Only the "Attribute" identifier does anything, and only in Chrome; otherwise the method
        /// returns "" without clicking.
        /// </summary>
        private string LinkFromCollectionByAttribute(string identifier, string attribute, string attributeValue)
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                // All anchors are collected once before the loop, and the first one whose href
                // matches is clicked.
                ReadOnlyCollection<IWebElement> elements = browserChrome._driver.FindElements(By.TagName("a"));

                switch (identifier)
                {
                    case "Attribute":
                        infoBox.Update(browser.SafehWnd(),
                            "Selecting Link By Attribute from Collection by " + attribute, LogFileName);
                        for (int i = 0; i < elements.Count; i++)
                        {
                            // The link is matched against the fixed fragment
                            // "index.html#/main/personal", not against attributeValue.
                            if (!string.IsNullOrEmpty(elements[i].GetAttribute("href")) && elements[i].GetAttribute("href").Contains("index.html#/main/personal"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Selected Link Using Attribute of " + attribute + " by Value of " + attributeValue, LogFileName);
                                browserChrome.HighlightElement(elements[i]);
                                elements[i].Click();
                                // Two ticks pass after the click before the loop stops.
                                CF.WaitUsingTicks(2);
                                break;
                            }
                        }
                        break;
                }
            }
            return "";
        }
        #region "Step 4: Insured Information Page"
        /// <summary>
        /// Fills the insured form by walking its labels and matching each label's text. On the
        /// first visit it may instead click Find Existing Account and return, clearing the flag so
        /// ScanForPage sends the next scan back here.
        /// </summary>
        private string InsuredInformationPage()
        {

            if (!InsuredInformationPageVisited)
            {
                InsuredInformationPageVisited = true;

                if (browser is AutomateChrome)
                {
                    AutomateChrome browserChrome = browser as AutomateChrome;

                    if (browser.SpanByTextExists("Find Existing Account") && !ExistingAccountSearchInformationPageVisited)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Find Existing Account", LogFileName);
                        browser.SpanByTextClick("Find Existing Account", "Highlight");
                        // Clearing the flag lets this page run again after the existing-account
                        // search returns.
                        InsuredInformationPageVisited = false;
                        CF.WaitUsingTicks(3);
                        return "";
                    }

                    // These shared fields are reset here and reused by the other label-walking
                    // handlers, so they only ever hold the last label read.
                    elemText = null;
                    elemFor = null;
                    // Becomes true after the primary last name is typed, and the name cases rely
                    // on labels arriving in First, MI, Last order. With a co-applicant the first
                    // block gets the client's names and the next block's empty boxes get the
                    // co-applicant's.
                    bool primaryNameEntered = false;

                    // The loop bound reads labels.Count on each pass, and labels is fetched again
                    // inside the loop, so the bound follows the latest fetch.
                    ReadOnlyCollection<IWebElement> labels = browserChrome._driver.FindElements(By.TagName("label"));
                    for (int i = 0; i < labels.Count; i++)
                    {

                        // The labels are fetched again on every pass so element handles stay
                        // current after a fill re-renders the form. The index assumes the label
                        // count does not change.
                        labels = browserChrome._driver.FindElements(By.TagName("label"));
                        if (!string.IsNullOrEmpty(labels[i].GetAttribute("for")))
                        {

                            // A label's for attribute names the input it describes, and that id is
                            // what the fill helpers receive.
                            elemText = labels[i].Text;
                            elemFor = labels[i].GetAttribute("for");

                            switch (elemText)
                            {
                                case "First Name":
                                    // With a co-applicant, the first name block keeps the primary
                                    // applicant and the next block, filled only when still empty,
                                    // gets the co-applicant.
                                    if (!isThereACoApplicant || !primaryNameEntered)
                                        TextBoxSetValue("id", elemFor, client.NameFirst);
                                    else if (isThereACoApplicant && string.IsNullOrEmpty(browser.TextBoxByIdGetValue(elemFor)))
                                        TextBoxSetValue("id", elemFor, client.CoApplicantNameFirst);
                                    break;
                                case "MI":
                                    // A blank primary middle name skips the first block's MI, and
                                    // the co-applicant's MI is filled only once primaryNameEntered
                                    // is true and the box is still empty.
                                    if (!string.IsNullOrEmpty(client.NameMiddle) && (!isThereACoApplicant || !primaryNameEntered))
                                        TextBoxSetValue("id", elemFor, client.NameMiddle);
                                    else if (isThereACoApplicant && primaryNameEntered && string.IsNullOrEmpty(browser.TextBoxByIdGetValue(elemFor)))
                                        TextBoxSetValue("id", elemFor, client.CoApplicantNameMiddle);
                                    break;
                                case "Last Name":
                                    if (!isThereACoApplicant || !primaryNameEntered)
                                    {
                                        TextBoxSetValue("id", elemFor, client.NameLast);
                                        primaryNameEntered = true;
                                    }
                                    else if (isThereACoApplicant && string.IsNullOrEmpty(browser.TextBoxByIdGetValue(elemFor)))
                                        TextBoxSetValue("id", elemFor, client.CoApplicantNameLast);
                                    break;
                                case "Suffix":
                                    if (!string.IsNullOrEmpty(client.NameSuffix))
                                    {
                                        // The suffix goes through the select helper by id, so it
                                        // must match an option text exactly as the helper compares
                                        // it.
                                        SelectListSelectOption("id", elemFor, client.NameSuffix);
                                    }
                                    break;
                                case "Date Of Birth":
                                    if (!string.IsNullOrEmpty(client.DateOfBirth))
                                    {
                                        TextBoxSetValue("id", elemFor, client.DateOfBirth);
                                    }
                                    break;
                                case "Mailing Address Line 1":
                                    if (!string.IsNullOrEmpty(client.Address))
                                    {
                                        TextBoxSetValue("id", elemFor, client.Address);
                                    }
                                    break;
                                case "Mailing Address Line 2":
                                    if (!string.IsNullOrEmpty(client.Address2))
                                    {
                                        TextBoxSetValue("id", elemFor, client.Address2);
                                    }
                                    break;
                                case "City":
                                    if (!string.IsNullOrEmpty(client.City))
                                    {
                                        TextBoxSetValue("id", elemFor, client.City);
                                    }
                                    break;
                                case "State":
                                    if (!string.IsNullOrEmpty(client.State))
                                    {
                                        SelectListSelectOption("id", elemFor, client.State);
                                    }
                                    break;
                                case "ZIP Code":
                                    if (!string.IsNullOrEmpty(client.Zip))
                                    {
                                        TextBoxSetValue("id", elemFor, client.Zip);
                                    }
                                    break;
                                case "I accept entered address":
                                    // The address-acceptance select is always set to Yes; a
                                    // "NoPage" return leaves the visited flag set, so the page is
                                    // not refilled.
                                    if (browser.SelectListByIdSetBySelection(elemFor, "Yes", "Highlight") == "NoPage")
                                        return "NoPage";
                                    break;
                                case "Co-Applicant to be named on the policy?":
                                    // Uses the same two-name test as IsThereACoApp and can only
                                    // set the flag true, never false.
                                    if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                                    {
                                        SelectListSelectOption("id", elemFor, "Yes");
                                        isThereACoApplicant = true;
                                    }
                                    break;
                                case "Risk State":
                                    // Selects the raw state abbreviation, unlike
                                    // PersonalLinesServicesPage, which selects the full name from
                                    // GetRiskState.
                                    SelectListSelectOption("id", elemFor, ho.State);
                                    break;
                                case "Which line of business would you like to quote?":
                                    // Any line of business not containing "Auto", including the
                                    // empty string, selects homeowners.
                                    if (!lob.Contains("Auto"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Selecting Homeowners Line Of Business", LogFileName);
                                        browser.RadioButtonByIdChecked("osradiofield-1070-inputEl", "Highlight");
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Selecting Auto Line Of Business", LogFileName);
                                        browser.RadioButtonByIdChecked("osradiofield-1069-inputEl", "Highlight");
                                    }
                                    break;
                            }
                        }
                    }
                }

                CF.WaitUsingTicks(2);
                // Continue is clicked, the address verified if the portal asks, then Continue is
                // clicked again.
                browser.LinkByIdClick("osActionButton-451402", "Highlight");
                CF.WaitUsingTicks(2);

                // The verify link is clicked only when the portal shows the unverified-address
                // title, followed by a two-tick pause before the second Continue.
                if (browser.LinkByTitleExists("Address not verified. Click to verify."))
                {
                    browser.LinkByTitleClick("Address not verified. Click to verify.", "Highlight");
                    CF.WaitUsingTicks(2);
                }

                browser.LinkByIdClick("osActionButton-451402", "Highlight");

            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region "Step 5: Existing Account Search Information"
        /// <summary>
        /// Fills the account search by label text, then clicks Create New Account when no agent
        /// number is set and clicks Search whenever it is present.
        /// </summary>
        private string ExistingAccountSearchInformationPage()
        {
            if (!ExistingAccountSearchInformationPageVisited)
            {
                ExistingAccountSearchInformationPageVisited = true;

                if (browser is AutomateChrome)
                {
                    AutomateChrome browserChrome = browser as AutomateChrome;

                    ReadOnlyCollection<IWebElement> labels = browserChrome._driver.FindElements(By.TagName("label"));

                    for (int i = 0; i < labels.Count; i++)
                    {
                        // Here the for attribute is read from the list fetched on the previous
                        // pass, and the list is fetched again before the text and for values are
                        // read.
                        if (!string.IsNullOrEmpty(labels[i].GetAttribute("for")))
                        {
                            labels = browserChrome._driver.FindElements(By.TagName("label"));
                            elemText = labels[i].Text;
                            elemFor = labels[i].GetAttribute("for");

                            switch (elemText)
                            {
                                case "Last Name":
                                    TextBoxSetValue("id", elemFor, client.NameLast);
                                    break;
                                case "State":
                                    // State uses the dropdown-list helper, which opens the picker
                                    // and clicks the first option containing the client's state
                                    // text.
                                    SelectListSelectOptionAlternate("id", elemFor, client.State, "Agent #");
                                    break;
                                case "ZIP Code":
                                    TextBoxSetValue("id", elemFor, client.Zip);
                                    break;
                                case "Agent #":
                                    TextBoxSetValue("id", elemFor, agentNumber);
                                    break;
                                case "Line of Business":
                                    // Selected by id through SelectListSelectOption with the
                                    // mapped lob text.
                                    SelectListSelectOption("id", elemFor, lob);
                                    break;
                            }
                        }
                    }
                }
                // A new account is created only when no agent number is set. Otherwise the search
                // runs.
                if (string.IsNullOrEmpty(agentNumber))
                {
                    if (browser.SpanByTextExists("Create New Account"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Create New Account", LogFileName, false);
                        if (browser.SpanByTextClick("Create New Account", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                }
                // Search is clicked whenever the button exists, including after Create New Account
                // was clicked above.
                if (browser.SpanByTextExists(">>> Search"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                    browser.SpanByTextClick(">>> Search");
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region "Step 6: Property Location Information"
        /// <summary>
        /// Answers the three-year question, adds a household member row for a co-applicant, then
        /// fills Coverage A, the liability and medical lists, the current carrier, the last
        /// coverage date and the prior-loss question found by label text.
        /// </summary>
        private string PropertyLocationInformationPage()
        {
            if (!PropertyLocationInformationPageVisited)
            {
                PropertyLocationInformationPageVisited = true;

                // The radio ids are fixed portal ids for Yes and No.
                if (beenInHomeForLessThan3Years)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Have you resided at this address for less than 3 years to Yes", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-1318-inputEl", "Highlight");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Have you resided at this address for less than 3 years to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-1317-inputEl", "Highlight");
                }

                // Both co-applicant names are needed, the same test as IsThereACoApp, and the
                // first span with the text "Add" is clicked.
                if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    if (browser.SpanByTextExists("Add"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Adding Household Member for CoApplicant", LogFileName);
                        if (browser.SpanByTextClick("Add", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                }

                if (browser is AutomateChrome)
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    ReadOnlyCollection<IWebElement> labels = chrome._driver.FindElements(By.TagName("label"));
                    for (int i = 0; i < labels.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(labels[i].GetAttribute("for")))
                        {
                            labels = chrome._driver.FindElements(By.TagName("label"));
                            elemText = labels[i].Text;
                            elemFor = labels[i].GetAttribute("for");
                            // Declared inside the loop, so each label's dropdown case starts with
                            // no list element and an empty list id.
                            IWebElement listElement;
                            string listElementString = "";
                            int index;

                            // Most labels listed here do nothing; only Coverage A, the two limit
                            // lists, the current carrier, the last coverage date and the
                            // prior-loss question act.
                            switch (elemText)
                            {
                                case "Address Line 1":
                                    break;
                                case "Apt #":
                                    break;
                                case "City":
                                    break;
                                case "State":
                                    break;
                                case "Zip Code":
                                    break;
                                case "County":
                                    break;
                                case "Tax District":
                                    break;
                                case "Year of Construction":
                                    break;
                                case "Residence Usage Type":
                                    break;
                                case "Have you resided at this address for less than 3 years?":
                                    break;
                                case "Prefix":
                                    break;
                                case "First Name":
                                    break;
                                case "MI":
                                    break;
                                case "Last Name":
                                    break;
                                case "Suffix":
                                    break;
                                case "Gender":
                                    break;
                                case "Date of Birth":
                                    break;
                                case "SSN #":
                                    break;
                                case "Relationship to Insured":
                                    break;
                                case "Occupation":
                                    break;
                                case "Enhanced Package Endorsement":
                                    break;
                                case "Personal Property Replacement Cost":
                                    break;
                                case "with Home Systems Protection":
                                    break;
                                case "Coverage A":
                                    infoBox.Update(browser.SafehWnd(), "Entering Coverage A Amount", LogFileName);
                                    // The rounded coverageA is typed and Tab is sent so the portal
                                    // registers it before later fields are read.
                                    if (browser.TextBoxByIdSetValue(elemFor,
                                        coverageA, "Highlight") == "NoPage")
                                        return "NoPage";
                                    chrome._driver.FindElement(By.Id(elemFor)).SendKeys(Keys.Tab);
                                    break;
                                case "Personal Property":
                                    break;
                                case "Loss Of Use":
                                    break;
                                case "Personal Liability Limit":
                                    infoBox.Update(browser.SafehWnd(), "Selecting Liability Limit", LogFileName);
                                    // Opens the picker, then derives the list id from the input id
                                    // in the same way as SelectListSelectOptionAlternate.
                                    chrome._driver.FindElement(By.Id(elemFor)).Click();
                                    listElementString = elemFor.Replace("-inputEl", "-picker-listEl");
                                    listElement = chrome._driver.FindElement(By.Id(listElementString));
                                    for (int i2 = 0; i2 < listElement.FindElements(By.TagName("li")).Count; i2++)
                                    {
                                        // The first item whose text contains coverageE is clicked,
                                        // so "$100,000" picks the first option showing that text.
                                        // An empty coverageE matches the first item, because every
                                        // text contains "".
                                        if (listElement.FindElements(By.TagName("li"))[i2].Text.ToString().Contains(coverageE))
                                        {
                                            listElement.FindElements(By.TagName("li"))[i2].Click();
                                            break;
                                        }
                                    }
                                    chrome._driver.FindElement(By.Id(elemFor)).SendKeys(Keys.Tab);
                                    break;
                                case "Medical Payment Limit":
                                    infoBox.Update(browser.SafehWnd(), "Selecting Liability Limit", LogFileName);
                                    chrome._driver.FindElement(By.Id(elemFor)).Click();
                                    listElementString = elemFor.Replace("-inputEl", "-picker-listEl");
                                    listElement = chrome._driver.FindElement(By.Id(listElementString));
                                    for (int i2 = 0; i2 < listElement.FindElements(By.TagName("li")).Count; i2++)
                                    {
                                        // Same contains match with coverageF; an empty coverageF
                                        // likewise picks the first item in the list.
                                        if (listElement.FindElements(By.TagName("li"))[i2].Text.ToString().Contains(coverageF))
                                        {
                                            listElement.FindElements(By.TagName("li"))[i2].Click();
                                            break;
                                        }
                                    }
                                    chrome._driver.FindElement(By.Id(elemFor)).SendKeys(Keys.Tab);
                                    break;
                                case "Current/Prior Homeowner Carrier":
                                    infoBox.Update(browser.SafehWnd(), "Selecting Current Carrier", LogFileName);
                                    chrome._driver.FindElement(By.Id(elemFor)).Click();
                                    listElementString = elemFor.Replace("-inputEl", "-picker-listEl");
                                    listElement = chrome._driver.FindElement(By.Id(listElementString));
                                    for (index = 0; index < listElement.FindElements(By.TagName("li")).Count; index++)
                                    {
                                        // currentCarrier is always an entry of GetCurrentCarrier's
                                        // list or "Not in List", so the match runs against the
                                        // portal's own option wording.
                                        if (listElement.FindElements(By.TagName("li"))[index].Text.ToString().Contains(currentCarrier))
                                        {
                                            listElement.FindElements(By.TagName("li"))[index].Click();
                                            break;
                                        }
                                    }
                                    chrome._driver.FindElement(By.Id(elemFor)).SendKeys(Keys.Tab);
                                    break;
                                case "Last Date of Coverage":
                                    infoBox.Update(browser.SafehWnd(), "Entering Last Date of Coverage", LogFileName);
                                    // expirationDate is the stored current-policy expiration, or
                                    // the effective date as it was before the 30-day cap.
                                    if (browser.TextBoxByIdSetValue(elemFor,
                                        expirationDate, "Highlight") == "NoPage")
                                        return "NoPage";
                                    break;
                                case "Any prior losses within the last 3 years?":
                                    // Any stored claim answers Yes. The count comes from the
                                    // service call in the translator.
                                    if (claims.Count > 0)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Claims within last 3 years to Yes", LogFileName);
                                        browser.RadioButtonByIdChecked("osradiofield-1455-inputEl", "Highlight");
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Claims within last 3 years to No", LogFileName);
                                        browser.RadioButtonByIdChecked("osradiofield-1454-inputEl", "Highlight");
                                    }
                                    break;

                            }
                        }
                    }

                }

            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region "Step 7: Property Details Page"
        /// <summary>
        /// Walks the labels without filling any of them, then sets the burglar alarm, fire alarm
        /// and sprinkler radios by fixed ids.
        /// </summary>
        private string PropertyDetailsPage()
        {
            if (!PropertyDetailsPageVisited)
            {
                PropertyDetailsPageVisited = true;

                if (browser is AutomateChrome)
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    ReadOnlyCollection<IWebElement> labels = chrome._driver.FindElements(By.TagName("label"));
                    for (int i = 0; i < labels.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(labels[i].GetAttribute("for")))
                        {
                            labels = chrome._driver.FindElements(By.TagName("label"));
                            elemText = labels[i].Text;
                            elemFor = labels[i].GetAttribute("for");

                            switch (elemText)
                            {
                                case "Construction Type":
                                    break;
                                case "Roof Type":
                                    break;
                                case "Number of families in household location?":
                                    break;
                                case "TownHouse/RowHouse?":
                                    break;
                                case "Is property under construction?":
                                    break;
                                case "Is house under Reconstruction/Renovation?":
                                    break;
                                case "Central Heating Source Type":
                                    break;
                                case "Distance to Coast/Body of Water":
                                    break;
                                case "SCWHUA Eligible":
                                    break;
                                case "Protection Class Type":
                                    break;
                                case "All Other Perils Deductible":
                                    break;
                                case "Windstorm or Hail Dollar Deductible":
                                    break;
                                case "Windstorm or Hail % Deductible":
                                    break;
                                case "Roof Shape":
                                    break;
                                case "Roof Cover":
                                    break;
                                case "Roof Deck Attachment":
                                    break;
                                case "Roof-to-wall Connection":
                                    break;
                                case "Opening Protection":
                                    break;
                                case "Secondary Water Resistance (SWR)":
                                    break;
                                case "Door Strength":
                                    break;
                                case "Windstorm Mitigation Credit %":
                                    break;
                            }
                        }
                    }
                }
                // The radio ids are fixed portal ids. Each branch sets the matching Yes option and
                // the other reporting options to No.
                if (burglarAlarm.Contains("Central"))
                {
                    // Reached when burglarAlarm is "Central". An empty burglarAlarm matches none
                    // of the three branches and leaves those radios as they were.
                    infoBox.Update(browser.SafehWnd(), "Setting Central Reporting Burglar Alarm to Yes", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3353-inputEl", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Setting Police Reporting & Local Reporting Burglar Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3356-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3364-inputEl", "Highlight");
                }
                else if (burglarAlarm.Contains("Local"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Local Reporting Burglar Alarm to Yes", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3365-inputEl", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Setting Central Reporting Burglar Alarm & Police Reporting Burglar Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3352-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3356-inputEl", "Highlight");
                }
                else if (burglarAlarm.Contains("No"))
                {
                    // "No" sets the central, local and police reporting options to No.
                    infoBox.Update(browser.SafehWnd(), "Setting Central Reporting Burglar Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3352-inputEl", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Setting Local Reporting Burglar Alarm & Police Reporting Burglar Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3364-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3356-inputEl", "Highlight");
                }

                // fireAlarm is "Central", "Local", "No" or ""; the empty value matches no branch
                // and leaves the fire alarm radios untouched.
                if (fireAlarm.Contains("Central"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Reporting Fire Alarm to Yes", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3349-inputEl", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Setting Police Reporting & Local Reporting Fire Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3356-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3364-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3364-inputEl", "Highlight");
                }
                else if (fireAlarm.Contains("Local"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Local Reporting Fire Alarm to Yes", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3365-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3361-inputEl", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Setting Central Reporting Fire Alarm & Police Reporting Fire Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3348-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3379-inputEl", "Highlight");
                }
                else if (fireAlarm.Contains("No"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Reporting Fire Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3352-inputEl", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Setting Central Reporting Fire Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3348-inputEl", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3379-inputEl", "Highlight");
                }
                else if (fireAlarm.Contains("Smoke Alarm"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarm to Yes", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3379-inputEl", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Setting Central Reporting Fire Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3348-inputEl", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Setting Local Reporting Fire Alarm to No", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3356-inputEl", "Highlight");
                }

                // Partial and full sprinklers each set their own pair of options. Any other value
                // sets both to No.
                if (sprinklers.Contains("Partial"))
                {
                    // sprinklers is "Partial", "Full", "No" or ""; both "No" and "" take the final
                    // branch.
                    infoBox.Update(browser.SafehWnd(), "Setting Automatic Sprinklers in Partial Areas", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3376-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3370-inputEl", "Highlight");
                }
                else if (sprinklers.Contains("Full"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Automatic Sprinklers as Full", LogFileName);
                    browser.RadioButtonByIdChecked("osradiofield-3371-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3375-inputEl", "Highlight");
                }
                else
                {
                    browser.RadioButtonByIdChecked("osradiofield-3375-inputEl", "Highlight");
                    browser.RadioButtonByIdChecked("osradiofield-3370-inputEl", "Highlight");
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        /// <summary>
        /// Returns "3" without filling anything. The caller decides how to handle that result.
        /// </summary>
        private string NewPasswordPage()
        {
            return "3";
        }
        /// <summary>
        /// Hands-free mode zeroes the quote and closes the site. Manual mode waits until the user
        /// clears the lock or cancels.
        /// </summary>
        private string AccountLockedPage()
        {
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Account Locked, Password Reset Required", LogFileName);
                CreateZeroQuote("Account Locked, Password Change Required. Update on carrier site, then update in BelmeRo");
                result = "Bad Login";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Account Locked, Password Change Required. Complete Change to continue. Don't forget to update password in BelmeRo!",
                    LogFileName, true);
                // Polls once per tick until the locked-account text is gone or the user cancels or
                // skips, then returns "".
                while (browser.TableCellByTextExists("This account has been locked. Please use the")
                    && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Types the id into the quote search box and presses Enter; both paths simply return.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName);
            if (browser.TextBoxByIdSetValue("quoteSearch", PolicyID, "Highlight", "NoRegEx", "PressEnter") == "NoPage")
                return;
        }

        /// <summary>
        /// Clicks Start New Quote, waits while the newBusiness element remains, and returns "" so
        /// the next scan identifies the following page.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName);

            if (browser.SpanByTextClick("Start New Quote", "NoRegEx", "Highlight") == "NoPage")
                return "NoPage";
            {
                // The braces form a plain block, so this wait runs whenever the click did not
                // return "NoPage".
                while (browser.ElementByIdExists("newBusiness") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            }
            return "";
        }
        #region "Step 8: Filling Out New Quote"
        /// <summary>
        /// Picks an agency, checks it can quote the form and state, chooses the product, and fills
        /// the applicant, address and effective date once. On every visit it then handles the
        /// address prompt and waits until the producer list is gone.
        /// </summary>
        private string QuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName);
            // Waits for the page to finish loading before the producer list is read.
            browser.WaitForComplete(30);
            if (!NewQuoteVisited)
            {
                // Set before filling, so a "NoPage" return partway leaves the rest unfilled on
                // later scans, unless the refresh retry below clears it.
                NewQuoteVisited = true;

                // The agency step runs only when no producer is preselected. A stored default is
                // used if the list contains it. A single option is used directly. With several
                // options, hands-free mode tries each one, and manual mode asks the user.
                string currentAgency = browser.SelectListByNameGetSelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx");
                List<string> agencyList = browser.SelectListByNameGetAllSelectionsReturnList("CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx");
                if (currentAgency == "<none selected>")
                {
                    // The stored default is used only when it names an entry in the list;
                    // otherwise the list decides.
                    if (string.IsNullOrEmpty(agency) || !agencyList.Contains(agency))
                    {

                        // With exactly one entry that entry is chosen without the per-agency
                        // check; the form and state check after this block still verifies it.
                        if (agencyList.Count == 1)
                        {
                            agency = agencyList[0];
                            infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                            if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode",
                                agency, "Highlight", "DispatchChange") == "NoPage")
                                return "NoPage";
                        }
                        else if (agencyList.Count > 1)
                        {
                            // The placeholder is removed so it is never tried or offered as an
                            // agency.
                            agencyList.Remove("<none selected>");
                            if (handsFree)
                            {
                                // Each agency is selected and given 5 ticks to refresh the page
                                // before its form radio and base state are read.
                                foreach (string a in agencyList)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                                    if (browser.SelectListByNameSetBySelection
                    ("CreateNewQuoteScreen-OrganizationDV-ProducerCode", a, "Highlight", "DispatchChange") == "NoPage")
                                        return "NoPage";
                                    CF.WaitUsingTicks(5);
                                    // An agency is accepted only when it offers the form type's
                                    // radio and its base state matches the risk state. The curly
                                    // apostrophe is removed so the value matches the radio.
                                    if (browser.RadioButtonByValueExists(formType.Replace("’","")) &&
                                        browser.DivByIdGetText
                    ("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-DefaultBaseState").Replace("\r\n", "") == CF.GetStateFromAbrev(state))
                                    {
                                        agency = a;
                                        break;
                                    }
                                }
                                // If no agency qualifies, the first one is used and noted in the
                                // messages. The check below then zeroes the quote.
                                if (string.IsNullOrWhiteSpace(agency))
                                    agency = agencyList[0];
                                pqMessages += "Agency set to " + agency + " to complete quote";
                            }
                            else
                            {
                                // Sets xCoordinate and yCoordinate, which the dialog constructor
                                // below reads to place the dialog.
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select Agency", LogFileName, true);
                                // The dialog blocks until the user picks an agency. Ticking
                                // "always use" saves the choice as a carrier default.
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Please Select Agency:";
                                agencyList.Remove("<none selected>");
                                CB.cboComboBox.DataSource = agencyList;
                                CB.lblEntry.Text = "Agency:";
                                // Starts with no choice, so the agency is whatever text the combo
                                // box holds when the dialog closes.
                                CB.cboComboBox.SelectedItem = "";

                                CB.TopMost = true;
                                CB.ShowDialog();
                                agency = CB.cboComboBox.Text;
                                // The chosen text is saved under the same default name that
                                // GetDefaults reads, tied to the current agency user and this
                                // carrier.
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    //Save to provider defaults
                                    List<CarrierDefault> cds = new List<CarrierDefault>();
                                    cds.Add(new CarrierDefault()
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "MercuryHomeAgency",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryHomeAgency")?.Id ?? 0
                                    });

                                    QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                                }
                                CB = null;
                                infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                                if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode",
                                    agency, "Highlight", "DispatchChange") == "NoPage")
                                    return "NoPage";
                            }
                        }
                        else
                        {
                            // An empty producer list cannot be quoted. Hands-free mode closes the
                            // site, and manual mode waits for the user to fix the agency.
                            CreateZeroQuote("Error getting Agency codes from site.");
                            // Both modes record the zero quote first; only hands-free mode sets
                            // the failure result and closes the browser.
                            if (handsFree)
                            {
                                result = "Site Error";
                                valid = false;
                                CF.WaitUsingTicks(3);
                                browser.ForceClose();
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Error getting Agency codes from site, update Agency Code to continue the quote.",
                                     LogFileName, true);
                                // Waits while the portal URL still holds the checked fragment,
                                // breaking out when the base state text equals the full state
                                // name.
                                while (browser.GETURL().Contains("mercury") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                {
                                    CF.WaitUsingTicks(1);
                                    if (browser.DivByIdGetText
("MIG_NewQuote_New:CreateNewQuoteScreen:OrganizationDV:DefaultBaseState-inputEl") == CF.GetStateFromAbrev(state))
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The stored default is in the list, so it is selected directly; the form
                        // and state check below still runs.
                        infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                        if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode",
                            agency, "Highlight", "DispatchChange") == "NoPage")
                            return "NoPage";
                    }

                }

                CF.WaitUsingTicks(1);
                // Line breaks are stripped so the text compares directly with the full state name
                // from CF.GetStateFromAbrev, for example "New York" for "NY".
                string defaultState = browser.DivByIdGetText
    ("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-DefaultBaseState").Replace("\r\n", "");
                // This runs for every agency path. A wrong state or a missing form radio zeroes
                // the quote in hands-free mode. Manual mode records a zero quote and waits until
                // both match.
                if (!browser.RadioButtonByValueExists(formType.Replace("’", "")) || defaultState != CF.GetStateFromAbrev(state))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Agency Code used (" + agency + ") cannot quote " + state + ". Update defaults or login manually to verify.");
                        result = "Site Error";
                        valid = false;
                        CF.WaitUsingTicks(3);
                        browser.ForceClose();
                        if (browser.DialogBoxExist("Message from webpage"))
                            browser.CloseDialogNoTitle();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Agency Code used (" + agency + ") cannot quote " + formType + " or " + state + ", update Agency Code to continue the quote.",
                             LogFileName, true);
                        CreateZeroQuote("Agency Code used (" + agency + ") cannot quote " + state + ".");
                        while (browser.GETURL().Contains("mercury") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                            if (browser.RadioButtonByValueExists(formType.Replace("’", "")) &&
                                    browser.DivByIdGetText
("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-DefaultBaseState").Replace("\r\n", "") == CF.GetStateFromAbrev(state))
                                break;
                        }

                    }
                }
                #region "New Quote -> Click Product"
                CF.WaitUsingTicks(2);
                // The product tile is matched by "Homeowner", "Renter" or "Condo". The formType
                // field itself is renamed here, and the name still contains "HO6".
                if (formType == "Condominium (HO6)")
                    formType = "Condo (HO6)";
                // For example "Homeowner’s (HO3)" becomes "Homeowner" and the renamed "Condo
                // (HO6)" becomes "Condo"; any other value is clicked as its own text.
                string divTextForm = formType;
                if (formType.Contains("HO3"))
                    divTextForm = "Homeowner";
                else if (formType.Contains("HO4"))
                    divTextForm = "Renter";
                else if (formType.Contains("HO6"))
                    divTextForm = "Condo";

                infoBox.Update(browser.SafehWnd(), "Clicked " + formType, LogFileName);
                if (browser.SpanByTextClick(divTextForm, "Highlight") == "NoPage")
                    return "NoPage";
                // The loading overlay is waited out and 4 more ticks pass before the FirstName box
                // is tested.
                WaitForLoadingScreen();
                CF.WaitUsingTicks(4);

                // If the applicant form did not load, the page is refreshed once and rescanned.
                // NewQuotePageRetried stops a loop.
                if (!browser.TextBoxByNameExists("FirstName", "UseRegEx") && !NewQuotePageRetried)
                {
                    // Clearing NewQuoteVisited makes the next scan run the whole fill again after
                    // the refresh, including the agency step.
                    NewQuoteVisited = false;
                    NewQuotePageRetried = true;
                    browser.Refresh();
                    browser.WaitForComplete(10);
                    return "";
                }
                #endregion

                #region "New Quote -> Set Fields"

                #region First, Middle Name, Last, Suffix
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                // Special characters are stripped from the first and last names before typing.
                if (browser.TextBoxByNameSetValue("FirstName", CF.RemoveSpecialCharacters(client.NameFirst), "Highlight") == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    // Only the first character of the middle name is sent.
                    if (browser.TextBoxByNameSetValue("MiddleName", client.NameMiddle.Substring(0, 1), "Highlight") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByNameSetValue("LastName", CF.RemoveSpecialCharacters(client.NameLast), "Highlight") == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrWhiteSpace(client.NameSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    // Periods are removed before special characters, so "Jr." is typed as "Jr".
                    if (browser.TextBoxByNameSetValue("Suffix2", CF.RemoveSpecialCharacters(client.NameSuffix.Replace(".", "")), "Highlight") == "NoPage")
                        return "NoPage";
                }
                #endregion
                #region Phone
                CF.WaitUsingTicks(2);
                if (!string.IsNullOrWhiteSpace(phoneType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                    if (browser.TextBoxByNameSetValue("NationalSubscriberNumber", phoneNumber, "Highlight") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName);
                    // phoneType is "Home" or "Mobile", following the translator's alternate, cell,
                    // home priority.
                    if (browser.SelectListByNameSetBySelection("phoneType", phoneType, "Highlight", "DispatchChange") == "NoPage")
                        return "NoPage";
                }
                #endregion
                #region Email
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
                if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByNameSetValue("EmailAddress1", client.EmailAddress, "Highlight") == "NoPage")
                        return "NoPage";
                }
                #endregion

                infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName);
                // Typed even when the date of birth is empty, and the address block is then
                // awaited below.
                if (browser.TextBoxByNameSetValue("DOB", client.DateOfBirth, "Highlight") == "NoPage")
                    return "NoPage";
                #region Address
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
                DateTime start = DateTime.Now;

                // Waits up to 30 seconds for the address block, which loads after the date of
                // birth is entered.
                while (!browser.TextBoxByNameExists("AddressLine1", "UseRegEx") && CF.ElapsedTime(start) < 30)
                    CF.WaitUsingTicks(1);

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                // The property address from ho is used here, not the client's mailing address used
                // on the insured page.
                if (browser.TextBoxByNameSetValue("AddressLine1", ho.Address, "Highlight") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);

                if (!String.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByNameSetValue("AddressLine2", ho.Address2, "Highlight") == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByNameSetValue("City", ho.City, "Highlight") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The select takes the state abbreviation and dispatches a change event so
                // dependent fields react to it.
                if (browser.SelectListByNameSetBySelection("State", ho.State, "Highlight", "DispatchChange") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if (browser.TextBoxByNameSetValue("PostalCode", ho.Zip, "Highlight") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);
                #endregion

                #region New Quote -> Validate Address

                infoBox.Update(browser.SafehWnd(), "Clicked Submit Address", LogFileName);

                CF.WaitUsingTicks(2);

                ClickValidate();

                #region Check for Address 2nd verification (Apt)
                // When the portal suspects a unit number, Address Line 2 is resent with an "APT "
                // prefix and validated again.
                if (browser.DivByTextExists("Address Standardization determined this address may have a possible apartment/unit number. Please verify and validate again", "DontRunSecondCheck"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByNameSetValue("AddressLine2", "APT " + ho.Address2, "Highlight") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName);
                    ClickValidate();
                }
                #endregion

                #endregion

                #region New Quote -> Effective Date
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(3);

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The capped effective date from the translator, in the same text form that the
                // comparison below uses.
                if (browser.TextBoxByNameSetValue("DefaultPPEffDate", policyEffectiveDate, "Highlight") == "NoPage")
                    return "NoPage";

                // The date is entered a second time if the portal changed or dropped the first
                // entry.
                if (browser.TextBoxByNameGetValue("DefaultPPEffDate") != policyEffectiveDate)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date Again", LogFileName);
                    if (browser.TextBoxByNameSetValue("DefaultPPEffDate", policyEffectiveDate, "Highlight") == "NoPage")
                        return "NoPage";
                }
                #endregion
                #endregion
            }
            #region "Address Verification Handling"

            // Remembers that a message was read so the manual prompt below can ask the user to
            // clear the apartment check.
            bool messageLookup = false;

            // This runs on every visit, not only the first. Hands-free mode clears the address
            // standardization prompt by clicking OK.
            if (browser.DivByClassExists("gw-message"))
            {
                try
                {
                    string errorText = string.Empty;

                    AutomateChrome browserChrome = browser as AutomateChrome;
                    if (browserChrome != null)
                    {
                        // Only the first element with the message class is read.
                        ReadOnlyCollection<IWebElement> messageText = browserChrome._driver.FindElements(By.ClassName("gw-message"));
                        if (messageText.Count > 0)
                        {
                            errorText = messageText[0].Text;
                            messageLookup = true;
                        }
                    }

                    // In manual mode the message is left for the user, and the prompt below names
                    // it.
                    if (errorText.Contains("Address Standardization"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                            if (browser.DivByIdClick("PropertyAddressDV-OKButton1", "Highlight") == "NoPage")
                                return "NoPage";
                        }
                    }
                }
                catch
                {
                }
            }
            #endregion
            DateTime startTime = new DateTime();
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                // Next is clicked once here; the loop below repeats it after 30 seconds if the
                // page has not changed.
                ClickNext();

            }
            else
            {
                if (messageLookup)
                    infoBox.Update(browser.SafehWnd(), "Address Standardization determined possible apartment/unit number. Please click on the OK button at the bottom of the screen & then click Next To Begin a Quote", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "New Quote Page Complete.  Verify entries and Click Next", LogFileName, true);

            }
            startTime = DateTime.Now;
            // Waits until the producer list is gone. After 30 seconds hands-free mode clicks Next
            // on every pass, because startTime is not reset.
            while (browser.SelectListByNameExists("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // CheckForError can zero the quote and close the browser, after which the producer
                // list test fails and the method returns.
                CheckForError();
                CF.WaitUsingTicks(1);
                if (handsFree && CF.ElapsedTime(startTime) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Button Again", LogFileName);
                    ClickNext();
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";

        }

        /// <summary>
        /// Submitting the address runs the portal's address standardization, which the apartment
        /// check depends on.
        /// </summary>
        private void ClickValidate()
        {
            // A "NoPage" result only returns early; either way the method ends here.
            if (browser.DivByTextClick("Submit Address", "Highlight", "NoRegEx") == "NoPage")
                return;
        }

        /// <summary>
        /// Falls back to the "Next &gt;" button label when plain "Next" is not found.
        /// </summary>
        private void ClickNext(string text = "Next")
        {
            // A label other than "Next" that is missing is simply not clicked.
            if (browser.DivByTextExists(text, "NoRegEx", "DontRunSecondCheck"))
            {
                browser.DivByTextClick(text, "NoRegEx", "Highlight");
            }
            else if (text == "Next")
            {
                //new page button
                browser.DivByTextClick("Next >", "NoRegEx", "Highlight");
            }
        }
        #endregion
        #region "Step 9: Policy Info - Territory, Residence Type, Construction, etc"
        /// <summary>
        /// Sets occupancy, months and primary policy for secondary homes, then residence type,
        /// units and floor, all once per run. It clicks Next in hands-free mode and waits until the
        /// residence type list is gone. Failures return "Closed Unexpectedly".
        /// </summary>
        private string PolicyInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Info Page", LogFileName);
            if (!PolicyInfoVisited)
            {
                PolicyInfoVisited = true;
                #region Secondary Residence
                infoBox.Update(browser.SafehWnd(), "Setting Property Occupancy", LogFileName);
                // The occupancy choice is clicked as span text, and the same value decides the
                // secondary-home branch below.
                if (browser.SpanByTextClick(propertyOccupancy, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                WaitForLoadingScreen();

                if (propertyOccupancy == "Secondary/Seasonal")
                {
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Setting Months unoccupied", LogFileName);
                    // monthsUnoccupied holds GetMonthsOccupied's text, for example "9" for a
                    // stored "3".
                    if (browser.SelectListByNameSetBySelection("noOfMonthsRangeInput",
                        monthsUnoccupied, "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Primary Policy Number", LogFileName);
                    if (browser.TextBoxByNameSetValue("policyNumber", primaryPolicy, "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }
                #endregion
                WaitForLoadingScreen();
                // Each list below is set only when the portal shows it, with the overlay waited
                // out between them.
                if (browser.SelectListByNameExists("occupancyRangeInput", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Occupancy", LogFileName);
                    if (browser.SelectListByNameSetBySelection("occupancyRangeInput", occupancyType,
                        "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }
                WaitForLoadingScreen();

                if (browser.SelectListByNameExists("ResidenceType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                    // structureType is the mapped text, for example "Two Family Dwelling" for
                    // Duplex; unknown types give "".
                    if (browser.SelectListByNameSetBySelection("ResidenceType", structureType,
                        "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(2);

                if (browser.SelectListByNameExists("NumUnits", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting # of units in building", LogFileName);
                    // unitsInBuilding is a bucket such as "5-15 Units" for a stored 10.
                    if (browser.SelectListByNameSetBySelection("NumUnits", unitsInBuilding,
                        "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }
                WaitForLoadingScreen();
                if (browser.SelectListByNameExists("FloorNum", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor", LogFileName);
                    // unitFloor is "1", "2", "3" or "4+".
                    if (browser.SelectListByNameSetBySelection("FloorNum", unitFloor,
                        "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }

            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                ClickNext();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // Ensures the primary-home warning is recorded and answered with Next only once per
            // call.
            bool messageLookup = false;
            while (browser.SelectListByNameExists("ResidenceType", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
                // In hands-free mode the primary-home warning is recorded once and Next is clicked
                // again to get past it.
                if (handsFree && browser.DivByTextExists("Warning: Primary home must be insured with Mercury", "DontRunSecondCheck") && !messageLookup)
                {
                    messageLookup = true;
                    pqMessages += "Warning: Primary home must be insured with Mercury.\n";
                    ClickNext();
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Waits up to 20 seconds for the portal's click-blocking overlay to clear. Lookup errors
        /// end the wait early.
        /// </summary>
        private void WaitForLoadingScreen()
        {
            try
            {
                DateTime start = DateTime.Now;
                while (browser.DivByClassExists("gw-click-overlay gw-disable-click") &&
                        browser.DivByClassIsVisible("gw-click-overlay gw-disable-click") && CF.ElapsedTime(start) < 20)
                    CF.WaitUsingTicks(1);
            }
            catch { }
        }
        /// <summary>
        /// Same wait as WaitForLoadingScreen but for the filling page-load bar: at most 20 seconds,
        /// and any lookup error ends the wait silently.
        /// </summary>
        private void WaitForLoadingBar()
        {
            try
            {
                DateTime start = DateTime.Now;
                while (browser.DivByClassExists("gw-page-load-bar--inner gw-page-load-bar--filling") &&
                        browser.DivByClassIsVisible("gw-page-load-bar--inner gw-page-load-bar--filling") && CF.ElapsedTime(start) < 20)
                    CF.WaitUsingTicks(1);
            }
            catch { }
        }

        #region "Step 10: Coverages"
        /// <summary>
        /// Types value into the input of the table row nearest the div whose text equals divText
        /// exactly. Errors are logged rather than thrown, and the overlay wait and a one-tick pause
        /// always follow.
        /// </summary>
        private void SetCoverageByDivText(string divText, string value)
        {
            try
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    // The ancestor axis returns rows in document order, so the last one is the row
                    // nearest the label. The first input in that row receives the value.
                    IWebElement divElement = browserChrome._driver.FindElement(By.XPath("//div[text()=\"" + divText + "\"]"));
                    ReadOnlyCollection<IWebElement> rowElements = divElement.FindElements(By.XPath(".//ancestor::tr"));
                    divElement = rowElements[rowElements.Count - 1];
                    IWebElement inputText = divElement.FindElement(By.XPath(".//input"));
                    // The input is found in the row but set through the browser by its name
                    // attribute.
                    browser.TextBoxByNameSetValue(inputText.GetAttribute("name"), value);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error setting Coverage by Div Text '" + divText + "' - " + e.Message, LogFileName);
            }
            WaitForLoadingScreen();
            CF.WaitUsingTicks(1);
        }
        #endregion

        #region "Step 11: Apply Package"

        /// <summary>
        /// "Gold" maps to offering 3_0. Any other package, including empty, maps to the Platinum
        /// offering 3_2.
        /// </summary>
        private string SetPackageId(string package)
        {
            return package == "Gold" ?
                "SubmissionWizard-LineWizardStepSet-HOCoveragesHOEScreen-HOCoveragesHOEPanelSet-packageOptionsDV-OfferingSelection3_0" :
                "SubmissionWizard-LineWizardStepSet-HOCoveragesHOEScreen-HOCoveragesHOEPanelSet-packageOptionsDV-OfferingSelection3_2"; //Platinum
        }
        #endregion

        #region "Step 13: Dwelling Info And Prior Losses"
        /// <summary>
        /// Adds each stored claim through the add-loss popup once per run, then clicks Rate in
        /// hands-free mode or prompts the user, and waits until the Add button is gone.
        /// </summary>
        private string LossesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Info Page", LogFileName);
            // LossesVisited is set only after every claim has been added. An early return leaves
            // it false, and a later visit adds all claims again from the start.
            if (!LossesVisited)
            {
                if (claims.Count > 0)
                {
                    foreach (Claim claim in claims)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName);
                        // One Add click opens a fresh popup for each claim.
                        if (browser.DivByIdClick("PriorLossesLV_tb-Add", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        DateTime start = DateTime.Now;
                        // Waits up to 5 seconds for the add-loss popup's OK button before filling
                        // it.
                        while (!browser.DivByIdExists("HOAddPriorLossesPopup-PriorLossesScreen-Update") && CF.ElapsedTime(start) < 5)
                            CF.WaitUsingTicks(1);

                        // The date is typed exactly as stored in claim.Date.
                        if (browser.TextBoxByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-OccuranceDateID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Date of Loss", LogFileName);
                            if (browser.TextBoxByIdSetValue("HOAddPriorLossesPopup-PriorLossesScreen-OccuranceDateID",
                                claim.Date, "Highlight") == "NoPage")
                                return "NoPage";
                        }

                        // Both start empty, so claim types without a mapped cause send "" to the
                        // cause list.
                        string claimType = "";
                        string claimCause = "";
                        var lossTypes = Tuple.Create("", "");

                        // The claim type is chosen in precedence order: catastrophe, then unpaid,
                        // then prior owner, then the detail mapping. Only the catastrophe and
                        // mapped branches set a cause.
                        if (claim.CatastrophicLoss)
                        {
                            claimType = "Designated Serial Numbered Catastrophe";
                            // For a catastrophe only the cause is taken from the mapping; the type
                            // stays the catastrophe text.
                            lossTypes = GetClaimDetail(claim.ClaimDetail);
                            claimCause = lossTypes.Item2; // State Source
                        }
                        else if (!claim.Paid)
                        {
                            // Unpaid claims, and prior-owner claims below, keep claimCause "".
                            claimType = "Closed Without Payment";
                        }
                        else if (claim.PriorResidence)
                        {
                            claimType = "Prior Owner Loss";
                        }
                        else
                        {
                            lossTypes = GetClaimDetail(claim.ClaimDetail);
                            claimType = lossTypes.Item1;
                            claimCause = lossTypes.Item2; // State Source
                        }

                                controlId = "HOAddPriorLossesPopup:PriorLossesScreen:ClaimTypeID-inputEl";
                        if (browser.SelectListByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-ClaimTypeID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Claim Type", LogFileName);
                            if (browser.SelectListByNameSetBySelection("HOAddPriorLossesPopup-PriorLossesScreen-ClaimTypeID", 
                                claimType, "Highlight") == "NoPage")
                                return "NoPage";
                            CF.WaitUsingTicks(1);
                           
                            // The cause list is looked for only after the type is chosen and one
                            // tick has passed.
                            if (browser.SelectListByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-ClaimCauseID"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Claim Cause", LogFileName);
                                if (browser.SelectListByNameSetBySelection("HOAddPriorLossesPopup-PriorLossesScreen-ClaimCauseID", 
                                    claimCause, "Highlight") == "NoPage")
                                    return "NoPage";
                            }
                        }

                        if (browser.TextBoxByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-DescriptionID", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Claim Description", LogFileName);
                            // The raw claim detail text becomes the description.
                            if (browser.TextBoxByNameSetValue("HOAddPriorLossesPopup-PriorLossesScreen-DescriptionID", 
                                claim.ClaimDetail, "Highlight") == "NoPage")
                                return "NoPage";
                        }
                        if (browser.TextBoxByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-TotalIncurredID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Total Incurred", LogFileName);
                            // claim.Amount is typed as stored.
                            if (browser.TextBoxByNameSetValue("HOAddPriorLossesPopup-PriorLossesScreen-TotalIncurredID", 
                                claim.Amount, "Highlight") == "NoPage")
                                return "NoPage";
                        }

                        if (browser.SelectListByNameExists("HOAddPriorLossesPopup-PriorLossesScreen-StatusID"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Status", LogFileName);
                            // Every added loss is marked Closed.
                            if (browser.SelectListByNameSetBySelection("HOAddPriorLossesPopup-PriorLossesScreen-StatusID", 
                                "Closed", "Highlight") == "NoPage")
                                return "NoPage";
                        }

                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        // OK closes the popup, and two ticks follow before the next claim's Add
                        // click.
                        if (browser.DivByIdClick("HOAddPriorLossesPopup-PriorLossesScreen-Update",
                            "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        CF.WaitUsingTicks(2);
                    }
                }

                LossesVisited = true;
            }
            CF.WaitUsingTicks(2);

            // Runs on every visit, also after the claims were added on an earlier one.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                if (browser.DivByIdClick("Primary_QuoteOrReview", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Losses and Click Rate", LogFileName, true);
            }

            // Stays on this page until the Add button is gone, checking each second for portal
            // errors that end the quote.
            while (browser.DivByIdExists("PriorLossesLV_tb-Add", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }
        #endregion

        /// <summary>
        /// Reads the premium and quote number, saves the quote once for each new non-zero premium,
        /// and holds on the page while the premium stays unchanged.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

             // The premium is read up to three times, 3 ticks apart, because it can render after
             // the page is detected.
             theQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");

            // A local variable, separate from the policyNumber field set in the translator.
            string policyNumber = "";
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                try
                {
                    IWebElement elem = browserChrome.FindElementByText("div", "Rated");
                    // The element one sibling before the "Rated" div holds the quote number text.
                    elem = browserChrome.PreviousSibling(elem, 1);
                    // The quote number is the text after the first space in the element just
                    // before "Rated". If that fails, the account number after the first newline is
                    // used.
                    policyNumber = elem.Text.Substring(elem.Text.IndexOf(" ")).Trim();
                }
                catch
                {
                }
            }

            if (string.IsNullOrWhiteSpace(policyNumber))
            {
                policyNumber = browser.DivByIdGetText
                    ("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                try
                {
                    // For example "Account\n1234" gives "1234"; without a newline IndexOf is -1
                    // and the whole text stays.
                    policyNumber = policyNumber.Substring(policyNumber.IndexOf("\n") + 1);
                }
                catch { }
            }

            if (string.IsNullOrWhiteSpace(theQuote))
            {
                CF.WaitUsingTicks(3);
                theQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
            }

            if (string.IsNullOrWhiteSpace(theQuote))
            {
                CF.WaitUsingTicks(3);
                theQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
            }

            // For example "$1,234.56" becomes "1234.56", the form compared with wo and saved.
            theQuote = CF.GetNumbersAndDecimalOnly(theQuote);

            // A quote is saved only when the premium is non-zero and differs from the last saved
            // value wo. This keeps a rescan of the same page from saving twice.
            if (theQuote != "0" && theQuote != wo)
            {
                wo = theQuote;
                // PQ coverages are read from the page before the quote is saved, so the saved
                // quote carries them.
                GetCurrentCoverages();
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // The quote number read above and the cleaned premium go into PQ before
                // CreateQuote.
                PQ.PolicyId = policyNumber;
                PQ.PremiumText = wo;
                if (handsFree)
                {
                    // After saving, hands-free mode logs out and force-closes the window if it
                    // still exists.
                    CreateQuote();
                    ClickLogout();
                    CF.WaitUsingTicks(2);
                    if (browser.Exists)
                        browser.ForceClose();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote"
                        , LogFileName, true);
                }
            }
            // Holds on this page until the premium changes to a new non-zero value, so a user
            // re-rate is saved on the next scan.
            while (browser.DivByIdExists("PolicyPremium-TotalPremium", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The premium is re-read and cleaned each tick; a non-zero value different from wo
                // ends the wait so the next scan saves it.
                string newQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
                newQuote = CF.GetNumbersAndDecimalOnly(newQuote);

                if (newQuote != wo && newQuote != "0")
                {
                    break;
                }
            }

            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Records a zero quote with the account number and the collected messages. Hands-free mode
        /// saves the draft before closing the site.
        /// </summary>
        private string UnderwritingErrorPage()
        {
            // The account number label and value are split by a newline, and only the value is
            // kept. A missing newline makes IndexOf return -1, so the whole text is kept.
            string policyNumber = browser.DivByIdGetText
                    ("SubmissionWizard-JobWizardInfoBar-AccountNumber");
            try
            {
                policyNumber = policyNumber.Substring(policyNumber.IndexOf("\n") + 1);
            }
            catch { }
            // The zero quote carries the account number and everything collected in pqMessages,
            // such as agency and coverage notes.
            CreateZeroQuote("This quote will require underwriting approval.", policyNumber, pqMessages);
            if (handsFree)
            {
                result = "Underwriting Errors";
                valid = false;
                if (browser.SpanByTextExists("Save Draft"))
                    browser.SpanByTextClick("Save Draft");
                CF.WaitUsingTicks(3);
                browser.ForceClose();
                // Here the dialog check and close go through CF and DialogAutomation with the
                // browser's window handle, not through browser methods as elsewhere.
                if (CF.DialogBoxExist("Message from webpage"))
                    DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                infoBox.Update(browser.SafehWnd(), "", LogFileName);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Underwriting Approval required. Fix the errors or Close Mercury to continue with next quote"
                    , LogFileName, true);
                // Manual mode waits while the portal still shows error icons.
                while (browser.GETURL().Contains("mercury") && browser.ImageByClassExists("error_icon", "NoRegEx")
                    && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Fills PQ's coverages and deductibles from the premium page. Any exception stops the
        /// filling and leaves the remaining PQ values as they were.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                // The labels include two trailing spaces because the XPath compares the div's
                // exact text.
                PQ.CoverageA = CF.GetNumbersOnly(GetCoverageAmountByText("Dwelling (Cov A)  "));
                PQ.CoverageB = CF.GetNumbersOnly(GetCoverageAmountByText("Other Structures (Cov B)  "));
                PQ.CoverageC = CF.GetNumbersOnly(GetCoverageAmountByText("Personal Property (Cov C)  "));
                PQ.CoverageD = CF.GetNumbersOnly(GetCoverageAmountByText("Loss Of Use (Cov D)  "));
                PQ.CoverageE = CF.GetNumbersOnly(GetCoverageAmountByText("Personal Liability (Cov E)  "));
                PQ.CoverageF = CF.GetNumbersOnly(GetCoverageAmountByText("Medical Payments (Cov F)  "));
                // All other perils comes from a select whose name matches the pattern, and only
                // its digits are kept.
                PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("CovPatternInputGroup-0-CovTermPOCHOEInputSet-OptionTermInput", "UseRegEx"));
                // Hurricane and wind/hail use label texts without trailing spaces.
                PQ.HurricaneDeductible = CF.GetNumbersOnly(GetCoverageAmountByText("Hurricane"));
                PQ.WindHailDeductible = CF.GetNumbersOnly(GetCoverageAmountByText("Windstorm or Hail"));
                // Only ever set true here; when the text is absent PQ keeps its previous value.
                if (browser.DivByTextExists("Personal Property Replacement Cost", "DontRunSecondCheck"))
                    PQ.OptionalPersonalPropertyReplacementCost = true;

                // Deductibles are stored as digits and then formatted by DeductibleFormatter.
                PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
                PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
                PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the full text of the exact-text div's parent, label and amount together, which
        /// callers reduce to digits; a parent holding the label and "$250,000" gives "250000" after
        /// CF.GetNumbersOnly. Returns "" on any failure or outside Chrome.
        /// </summary>
        private string GetCoverageAmountByText(string divText)
        {
            try
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    IWebElement divElement = browserChrome._driver.FindElement(By.XPath("//div[text()=\"" + divText + "\"]"));
                    divElement = divElement.FindElement(By.XPath("./.."));
                    return divElement.Text;
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Clicks a radio by id in Chrome and returns "" both when it clicked and when nothing was
        /// found; outside Chrome it also returns "".
        /// </summary>
        private string RadioButtonByIdClick(string identifier, params string[] args)
        {
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                try
                {
                    Logging.writeLog("Attempting to CLICK RADIOBUTTON with an ID of " + identifier, LogFileName);

                    // "NoRegEx" matches the id exactly. Otherwise any radio whose id contains the
                    // identifier matches, and the first one is used.
                    string xPath = args.Contains("NoRegEx") ? "//input[@id=\"" + identifier + "\"][@type='radio']" :
                            "//input[contains(@id, \"" + identifier + "\")][@type='radio']";
                    ReadOnlyCollection<IWebElement> radioButtons = browserChrome._driver.FindElements(By.XPath(xPath));
                    if (radioButtons.Count > 0)
                    {
                        browserChrome.HighlightElement(radioButtons[0]);
                        // The click goes to the radio's grandparent, which is the element the
                        // portal listens on.
                        IWebElement divElement = radioButtons[0].FindElement(By.XPath("./.."));
                        IWebElement clickElement = divElement.FindElement(By.XPath("./.."));
                        clickElement.Click();
                        return "";
                    }
                    else
                    {
                        Logging.writeLog("RADIOBUTTON with an ID of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    // A closed browser returns "NoPage" so callers stop. Other errors return
                    // "Failed".
                    if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("no such window: target window already closed"))
                        return "NoPage";
                    return "Failed";
                }
            }
            return "";
        }

        /// <summary>
        /// Called once per tick from the handlers' waiting loops. The error branches record a zero
        /// quote and, in hands-free mode, log out and close the browser, while manual mode waits
        /// for the user. The worksheet branch can instead adjust two coverages and re-rate, and the
        /// notice branch only clicks Rate.
        /// </summary>
        private void CheckForError()
        {
            // Stays "" when a message container holds no message, and nothing is recorded then.
            var resultMessage = "";
            // This checks, in order, page errors, the message worksheet, data-validation notices,
            // and the underwriting notice. Only the first matching branch runs on each call.
            if (browser.DivByTextExists("Errors on current page:", "DontRunSecondCheck") ||
                browser.DivByTextExists("Errors:", "DontRunSecondCheck") ||
                browser.DivByTextExists("Ineligible Risk", "DontRunSecondCheck", "UseRegEx"))
            {
                try
                {
                    AutomateChrome browserChrome = browser as AutomateChrome;
                    if (browserChrome != null)
                    {
                        ReadOnlyCollection<IWebElement> errorMessages = browserChrome._driver.FindElements(By.XPath("//div[contains(@id, \"_msgs-0\")]"));
                        // Message containers use either "_msgs-0" or "Msgs-0" in their ids, so
                        // both are tried.
                        if (errorMessages.Count == 0) errorMessages = browserChrome._driver.FindElements(By.XPath("//div[contains(@id, \"Msgs-0\")]"));
                        // If neither container exists this indexing throws, and the outer catch
                        // ends the check with nothing recorded.
                        ReadOnlyCollection<IWebElement> errorMessage = errorMessages[0].FindElements(By.XPath(".//div[@class=\"gw-WebMessage\"]"));
                        // The message is read from a gw-WebMessage div first, otherwise from a
                        // gw-message div.
                        if (errorMessage.Count == 0) errorMessage = errorMessages[0].FindElements(By.XPath(".//div[@class=\"gw-message\"]"));
                        if (errorMessage.Count > 0)
                        {
                            resultMessage = errorMessage[0].Text;

                            // Account number: the value after the first newline, or the whole text
                            // when there is none.
                            string policyNumber = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                            try
                            {
                                policyNumber = policyNumber.Substring(policyNumber.IndexOf("\n") + 1);
                            }
                            catch { }

                            if (handsFree)
                            {
                                // The portal's fence message is reworded to name a pool when one
                                // exists, and the hot tub or Jacuzzi otherwise.
                                if (resultMessage == "Ineligible Risk: Property is not fenced")
                                {
                                    //Currently this means the dwelling has a pool that is not fenced.
                                    if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                                        resultMessage = "Ineligible Risk: Pool must be fenced.";
                                    else
                                        resultMessage = "Ineligible Risk: Hot Tub/Jacuzzi must be fenced.";
                                }
                                CreateZeroQuote(resultMessage, policyNumber);

                                // Messages containing "ineligible" are recorded as an ineligible
                                // risk. All others are recorded as a site error.
                                if (resultMessage.ToLower().Contains("ineligible"))
                                    result = "Risk Ineligible";
                                else
                                    result = "Site Error";
                                valid = false;
                                // Logout comes before closing, with any browser dialog dismissed
                                // both before and after the close.
                                ClickLogout();
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                CF.WaitUsingTicks(3);
                                browser.Close();
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            }
                            else
                            {
                                CreateZeroQuote(resultMessage, policyNumber);
                                infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                                // Waits while the portal URL holds the checked fragment and any of
                                // the three error texts remains.
                                while (browser.GETURL().Contains("mercury") && (browser.DivByTextExists("Errors on current page:", "DontRunSecondCheck") ||
                                                                                 browser.DivByTextExists("Errors:", "DontRunSecondCheck") ||
                                                                                 browser.DivByTextExists("Ineligible Risk", "DontRunSecondCheck", "UseRegEx"))
                                    && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                catch { }
            }
            else if (browser.DivByIdExists("WebMessageWorksheet-WebMessageWorksheetScreen-grpMsgs-0"))
            {
                try
                {
                    AutomateChrome browserChrome = browser as AutomateChrome;
                    if (browserChrome != null)
                    {
                        ReadOnlyCollection<IWebElement> errorMessages = browserChrome._driver.FindElements(By.XPath("//div[contains(@class, \"gw-MessagesWidget--group-erro\")]"));
                        // Only a displayed error group is handled here; a hidden group falls
                        // through to the informational messages.
                        if (errorMessages.Count > 0 && errorMessages[0].Displayed)
                        {
                            if (errorMessages[0].Displayed)
                            {
                                ReadOnlyCollection<IWebElement> errorMessage = errorMessages[0].FindElements(By.XPath(".//div[@class=\"gw-message\"]"));
                                if (errorMessage.Count > 0)
                                    resultMessage = errorMessage[0].Text;
                                // Account number reduced the same way as in the first branch.
                                string policyNumber = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                                try
                                {
                                    policyNumber = policyNumber.Substring(policyNumber.IndexOf("\n") + 1);
                                }
                                catch { }
                                if (handsFree)
                                {
                                    // The portal requires Service Line and Home Systems Protection
                                    // together. Both are removed unless both were requested, and
                                    // both are added otherwise. The quote is then rated again
                                    // instead of zeroed.
                                    if (resultMessage.Contains("Service Line Coverage cannot be selected without Home Systems Protection Coverage"))
                                    {
                                        // Both coverages are removed unless both were requested;
                                        // both are added only when ServiceLine and
                                        // EquipmentBreakdown are both set.
                                        if (!ho.ServiceLine || !ho.EquipmentBreakdown)
                                        {
                                            if (RemoveAdditionalCoverageUsingRadioButton("Service Line Coverage ($10,000 / $500)") == "NoPage")
                                                return;
                                            CF.WaitUsingTicks(1);
                                            if (RemoveAdditionalCoverageUsingRadioButton("Home Systems Protection ($50,000 / $500)") == "NoPage")
                                                return;
                                        }
                                        else
                                        {
                                            if (AddAdditionalCoverageUsingRadioButton("Service Line Coverage ($10,000 / $500)") == "NoPage")
                                                return;
                                            CF.WaitUsingTicks(1);
                                            if (AddAdditionalCoverageUsingRadioButton("Home Systems Protection ($50,000 / $500)") == "NoPage")
                                                return;
                                        }
                                        // After adjusting coverages, Rate is clicked when it
                                        // exists, otherwise Next.
                                        if (browser.DivByIdExists("Primary_QuoteOrReview", "UseRegEx"))
                                        {
                                            if (browser.DivByIdClick("Primary_QuoteOrReview", "UseRegEx") == "NoPage")
                                                return;
                                        }
                                        else
                                        {
                                            ClickNext();
                                        }
                                    }
                                    else
                                    {
                                        CreateZeroQuote(resultMessage, policyNumber);

                                        if (resultMessage.ToLower().Contains("ineligible"))
                                            result = "Risk Ineligible";
                                        else
                                            result = "Site Error";
                                        valid = false;
                                        ClickLogout();
                                        CF.WaitUsingTicks(3);
                                        browser.Close();
                                        if (browser.DialogBoxExist("Message from webpage"))
                                            browser.CloseDialogNoTitle();
                                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                    }
                                }
                                else
                                {
                                    CreateZeroQuote(resultMessage, policyNumber);
                                    infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote",
                                        LogFileName, true);
                                    // Waits while the error group stays displayed and the URL
                                    // still holds the checked fragment.
                                    while (browser.GETURL().Contains("mercury") && errorMessages[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                        CF.WaitUsingTicks(1);
                                }

                                // Returns after handling an error group, so the info messages and
                                // the Next click below are not processed.
                                return;
                            }
                        }

                        // Informational messages are added to the quote messages once each, then
                        // the flow continues with Next or Rate.
                        ReadOnlyCollection<IWebElement> infoMessages = browserChrome._driver.FindElements(By.XPath("//div[@class=\"gw-message\"]"));
                        if (infoMessages.Count > 0)
                        {
                            foreach (IWebElement infoMessage in infoMessages)
                            {
                                try
                                {
                                    if (!string.IsNullOrWhiteSpace(infoMessage.Text))
                                    {
                                        // A message whose text already appears anywhere in
                                        // pqMessages is skipped, so repeat calls add each message
                                        // once.
                                        if (!pqMessages.Contains(infoMessage.Text))
                                            pqMessages += System.Environment.NewLine + infoMessage.Text;
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch { }

                // Tries "Next", then "Next >", then Rate by its id, clicking only the first one
                // found.
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.DivByTextExists("Next", "DontRunSecondCheck"))
                {
                    if (browser.DivByTextClick("Next", "Highlight") == "NoPage")
                        return;
                }
                else if (browser.DivByTextExists("Next >", "DontRunSecondCheck"))
                {
                    if (browser.DivByTextClick("Next >", "Highlight") == "NoPage")
                        return;
                }
                else if (browser.DivByTextExists("Rate", "DontRunSecondCheck"))
                {
                    if (browser.DivByIdClick("Primary_QuoteOrReview", "Highlight") == "NoPage")
                        return;
                }
            }
            else if (browser.DivByTextExists("Please verify differences returned from the reported data validation. Please review and make updates if necessary.", "DontRunSecondCheck") ||
                     browser.DivByTextExists("Hurricane and Windstorm or Hail coverages have been excluded due to the location of the property", "DontRunSecondCheck"))
            {
                // Both notices are accepted by clicking Rate, followed by a 4-tick pause.
                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                if (browser.DivByIdClick("Primary_QuoteOrReview", "Highlight") == "NoPage")
                    return;
                CF.WaitUsingTicks(4);
            }
            else if (browser.DivByTextExists("This quote will require underwriting approval prior to proceeding."))
            {
                // Underwriting approval counts as a failure only while no premium is shown.
                string newQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
                // An empty premium text means rating has not produced a price yet.
                if (newQuote == "")
                {
                    string policyNumber = browser.DivByIdGetText
                    ("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                    try
                    {
                        policyNumber = policyNumber.Substring(policyNumber.IndexOf("\n") + 1);
                    }
                    catch { }
                    if (handsFree)
                    {
                        CreateZeroQuote("This quote will require underwriting approval. Please proceed to UW Issues.", policyNumber);

                        result = "Underwriting Approval Required";
                        valid = false;
                        ClickLogout();
                        CF.WaitUsingTicks(3);
                        browser.Close();
                        if (browser.DialogBoxExist("Message from webpage"))
                            browser.CloseDialogNoTitle();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                    else
                    {
                        CreateZeroQuote("This quote will require underwriting approval. Please proceed to UW Issues.", policyNumber);
                        infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                        while (browser.DivByTextExists("This quote will require underwriting approval prior to proceeding.") &&
                            newQuote == "" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            // The premium is re-read each tick; the wait ends once it is non-empty
                            // or the notice is gone.
                            newQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the settings tab if shown, clicks the menu button, then clicks the logout link if
        /// shown, with half-tick pauses between the steps.
        /// </summary>
        private void ClickLogout()
        {
            if (browser.DivByIdExists("gw-TabBarWidget--settings"))
                browser.DivByIdClick("gw-TabBarWidget--settings");
            // Each step waits briefly so the settings menu can open before the next click.
            CF.WaitUsingTicks(.5);
            browser.LinkByIdClick(":TabLinkMenuButton");
            if (browser.DivByIdExists("TabBar-LogoutTabBarLink"))
                browser.DivByIdClick("TabBar-LogoutTabBarLink");
            CF.WaitUsingTicks(.5);
        }

        /// <summary>
        /// Percent choices are applied to A with minimums of 10% for B, 70% for C and 30% for D
        /// (the threshold is 50% on HO-6). For example, A 200,000 with C at 50% gives C 140,000,
        /// rounded up to 1,000. "Custom" falls back to the dollar-based setters.
        /// </summary>
        private void SetRCECoverages()
        {
            if (ho.CoverageBPercent == "Custom")
            {
                coverageB = SetCoverageB(ho.CoverageB, coverageA);
            }
            else
            {
                // The percent text is reduced to digits and divided by 100, so "15%" gives 0.15.
                double coverageBPercent = (CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.CoverageBPercent)) / 100);
                if (coverageBPercent >= 0.1)
                {
                    // B and D round to the next whole number, while C rounds up to a multiple of
                    // 1,000.
                    coverageB = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * coverageBPercent).ToString());
                }
                else
                {
                    coverageB = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * 0.10).ToString());
                }
            }
            if (ho.CoverageCPercent == "Custom")
            {
                coverageC = SetCoverageC(ho.CoverageC, coverageA);
            }
            else
            {
                double coverageCPercent = (CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.CoverageCPercent)) / 100);
                if (coverageCPercent >= .7)
                {
                    // For example A 250,000 at 80% gives C 200,000.
                    coverageC = CF.RoundUp((CF.ConvertStringToDouble(coverageA) * coverageCPercent).ToString(), 1000);
                }
                else
                {
                    coverageC = CF.RoundUp((CF.ConvertStringToDouble(coverageA) * .7).ToString(), 1000);
                }
            }
            if (ho.CoverageDPercent == "Custom")
            {
                coverageD = SetCoverageD(ho.CoverageD, ho.FormType.Contains("HO-3") ? coverageA : coverageC);
            }
            else
            {
                // For example A 300,000 with D at 20% on HO3 is under 0.3, so D becomes 90,000.
                double coverageDPercent = (CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.CoverageDPercent)) / 100);
                // A D percent below this threshold still uses 30% of A.
                double minValue = ho.FormType.Contains("HO-6") ? 0.5 : 0.3;
                if (coverageDPercent >= minValue)
                {
                    coverageD = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * coverageDPercent).ToString());
                }
                else
                {
                    coverageD = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * .3).ToString());
                }
            }
        }
        #endregion

        #region "Private Functions"
        /// <summary>
        /// Checks or unchecks the checkbox in the table row containing the index-th div whose text
        /// equals divText, then waits for the page and the overlay. Errors, including an index past
        /// the matches, are logged.
        /// </summary>
        private string CheckBoxByDivSelect(string divText, bool check, int index = 0)
        {
            try
            {
                string inputName = "";
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    // index chooses among several divs with the same text. If the input name
                    // cannot be found, the box is unchecked by empty name whether check was
                    // requested or not.
                    IWebElement divElement = browserChrome._driver.FindElements(By.XPath("//div[text()=\"" + divText + "\"]"))[index];
                    // ContainingTableRow gives the row around the div, and the first input in it
                    // is taken.
                    IWebElement inputText = browserChrome.ContainingTableRow(divElement).FindElement(By.XPath(".//input"));
                    inputName = inputText.GetAttribute("name");
                }
                if (check && !string.IsNullOrWhiteSpace(inputName))
                    browser.CheckBoxByNameCheck(inputName);
                else
                    browser.CheckBoxByNameUnCheck(inputName);
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(1);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Setting Button with a Div Text of " + divText + " - " + e.Message, LogFileName);

            }
            WaitForLoadingScreen();
            return "";
        }

        /// <summary>
        /// Checks the checkbox in the row nearest the exact label text. Errors are logged and the
        /// overlay wait still runs, so the method returns "" on every path.
        /// </summary>
        private string AddAdditionalCoverageUsingRadioButton(string divText)
        {
            try
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    IWebElement divElement = browserChrome._driver.FindElement(By.XPath("//div[text()=\"" + divText + "\"]"));
                    ReadOnlyCollection<IWebElement> rowElements = divElement.FindElements(By.XPath(".//ancestor::tr"));
                    divElement = rowElements[rowElements.Count - 1];
                    IWebElement inputText = divElement.FindElement(By.XPath(".//input"));
                    browser.CheckBoxByNameCheck(inputText.GetAttribute("name"));
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Setting Button with a Div Text of " + divText + " - " + e.Message, LogFileName);

            }
            WaitForLoadingScreen();
            return "";
        }

        /// <summary>
        /// Mirrors the add method but unchecks the box; it too returns "" on every path.
        /// </summary>
        private string RemoveAdditionalCoverageUsingRadioButton(string divText)
        {
            try
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    IWebElement divElement = browserChrome._driver.FindElement(By.XPath("//div[text()=\"" + divText + "\"]"));
                    ReadOnlyCollection<IWebElement> rowElements = divElement.FindElements(By.XPath(".//ancestor::tr"));
                    divElement = rowElements[rowElements.Count - 1];
                    IWebElement inputText = divElement.FindElement(By.XPath(".//input"));
                    browser.CheckBoxByNameUnCheck(inputText.GetAttribute("name"));
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Setting Button with a Div Text of " + divText + " - " + e.Message, LogFileName);

            }
            WaitForLoadingScreen();
            return "";
        }

        /// <summary>
        /// Returns the name attribute of the first select in the row nearest the exact label text,
        /// or "" on failure or outside Chrome.
        /// </summary>
        private string GetCoverageSelectListIdByDivText(string divText)
        {
            try
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    IWebElement divElement = browserChrome._driver.FindElement(By.XPath("//div[text()=\"" + divText + "\"]"));
                    ReadOnlyCollection<IWebElement> rowElements = divElement.FindElements(By.XPath(".//ancestor::tr"));
                    divElement = rowElements[rowElements.Count - 1];
                    IWebElement selectItem = divElement.FindElement(By.XPath(".//select"));
                    return selectItem.GetAttribute("name");
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Setting Button with a Div Text of " + divText + " - " + e.Message, LogFileName);

            }
            return "";
        }

        /// <summary>
        /// Encodes flags inverted: true becomes "0" and false becomes "1". Every flag built with
        /// it, such as anyDogs, mortgage and poolOrHotTub, follows this rule, so "0" means yes.
        /// </summary>
        private string BoolToString(bool Submitted)
        {
            return
                Submitted ? "0" :
                "1";
        }

        /// <summary>
        /// Coverage B is raised to at least 10% of A, or 20% for NY HO3. For example, A 250,000
        /// with B 20,000 is 8%, which returns 25,000. A note is added only when B was below the
        /// minimum on an HO3 form.
        /// </summary>
        private string SetCoverageB(string CovB, string CovA)
        {
            //NY HO3 = 20% 

            double covBMinValue = (ho.State == "NY" && formType.Contains("HO3")) ? 20 : 10;

            // Digits only, so "$250,000" parses as 250000 before the division below.
            var pctCovB = Convert.ToDouble(CF.GetNumbersOnly(CovB));
            var pctCovA = Convert.ToDouble(CF.GetNumbersOnly(CovA));

            // A Coverage A of 0 gives an infinite or NaN percent, and neither is at or below the
            // minimum, so B is returned as entered.
            var CoveragePercent = ((pctCovB / pctCovA) * 100);

            // At exactly the minimum the value is recalculated from A rather than returned as
            // entered, so the output format is always that of RoundUpToNextWholeNumber.
            if (CoveragePercent <= covBMinValue)
            {
                if (CoveragePercent < covBMinValue && formType.Contains("HO3"))
                    pqMessages += string.Format("Coverage B was increased to the site's minimum of {0}% of Coverage A.\n", covBMinValue);
                // For example A 300,000 at the 10% minimum gives 30,000 as a whole number, not
                // rounded to 1,000.
                return CF.RoundUpToNextWholeNumber((pctCovA * (covBMinValue / 100)).ToString());
            }
            else
            {
                return CovB;
            }
        }
        /// <summary>
        /// On HO3, Coverage C is raised to at least 70% of A. In NY the minimum is 75% for Platinum
        /// or no package and 50% for other packages. For example, A 300,000 with C 150,000 is 50%,
        /// which returns 210,000, rounded up to 1,000. Non-HO3 forms only round C up to 1,000.
        /// </summary>
        private string SetCoverageC(string CovC, string CovA)
        {
            if (formType.Contains("HO3"))
            {
                // The inner HO3 test repeats the outer one, so only the state and the package
                // decide the minimum.
                double hoMinValue = 0;
                if (ho.State == "NY" && formType.Contains("HO3"))
                {
                    if (string.IsNullOrWhiteSpace(package) || package == "Platinum")
                        hoMinValue = 75;
                    else
                        hoMinValue = 50;
                }
                else
                {
                    hoMinValue = 70;
                }

                var pctCovC = Convert.ToDouble(CF.GetNumbersOnly(CovC));
                var pctCovA = Convert.ToDouble(CF.GetNumbersOnly(CovA));

                var CoveragePercent = ((pctCovC / pctCovA) * 100);

                if (CoveragePercent <= hoMinValue)
                {
                    if (CoveragePercent < hoMinValue)
                        pqMessages += string.Format("Coverage C was increased to the site's minimum of {0}% of Coverage A.\n", hoMinValue);
                    // For NY Platinum, A 200,000 and C 100,000 is 50%, under 75%, so C becomes
                    // 150,000.
                    return CF.RoundUp((pctCovA * (hoMinValue / 100)).ToString(), 1000);
                }
                else
                {
                    return CovC;
                }
            }
            else
            {
                // For example C 52,300 becomes 53,000.
                return CF.RoundUp(CovC, 1000);
            }
        }
        /// <summary>
        /// Coverage D has a minimum of 50% on HO6 and 30% otherwise. On HO4 the minimum is applied
        /// to the coverageC field, not the CovA argument. For example, C 40,000 gives D 12,000.
        /// </summary>
        private string SetCoverageD(string CovD, string CovA)
        {
            // formType uses "HO6" without a hyphen, as set by GetFormType and renamed in
            // QuotePage.
            double cdMinValue = formType.Contains("HO6") ? 50 : 30;

            var pctCovD = Convert.ToDouble(CF.GetNumbersOnly(CovD));
            var pctCovA = Convert.ToDouble(CF.GetNumbersOnly(CovA));

            var CoveragePercent = ((pctCovD / pctCovA) * 100);

            if (CoveragePercent <= cdMinValue)
            {
                // Non-HO4 forms compute D from the CovA argument, which the translator passes as A
                // for HO-3 and as C otherwise.
                if (!formType.Contains("HO4"))
                {
                    if (CoveragePercent < cdMinValue)
                        pqMessages += "Coverage D was increased to the site's minimum of 50% of Coverage A.\n";
                    // For example HO3 with A 200,000 and D 40,000 is 20%, under 30%, giving D
                    // 60,000.
                    return CF.RoundUpToNextWholeNumber((pctCovA * (cdMinValue / 100)).ToString());
                }
                else
                {
                    if (CoveragePercent < cdMinValue)
                        pqMessages += "Coverage D was increased to the site's minimum of 30% of Coverage C.\n";

                    return CF.RoundUpToNextWholeNumber
                        ((CF.ConvertStringToDouble(coverageC) * (cdMinValue / 100)).ToString());
                }
            }
            else
            {
                // Above the minimum the value is returned unchanged, in its original text form.
                return CovD;
            }
        }
        /// <summary>
        /// $0 is sent as the $100,000 floor, and $400,000 or more is capped at $500,000. Unlisted
        /// values give "".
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
                    return "$300,000";
                case "$400,000":        //Max allowed is 500k
                case "$500,000":
                case "$1,000,000":
                    return "$500,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// $0 is sent as $1,000. Values from $3,000 to $10,000 are sent as $5,000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,000";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":      //Max allowed is 5k
                    return "$5,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Buckets a unit count. For example, 10 gives "5-15 Units" and 0 or unparsable input gives
        /// "1 Unit".
        /// </summary>
        private string GetUnitsInBuilding(string Submitted)
        {
            // CF.ConvertStringToInteger parses the count; 3 gives "3 Units" and 30 gives "26+
            // Units".
            int input = CF.ConvertStringToInteger(Submitted);
            return
                input <= 1 ? "1 Unit" :
                input <= 2 ? "2 Units" :
                input <= 3 ? "3 Units" :
                input <= 4 ? "4 Units" :
                input <= 15 ? "5-15 Units" :
                input <= 25 ? "16-25 Units" : "26+ Units";
        }
        /// <summary>
        /// Floor 4 and above is sent as "4+". Floor 0 or less is sent as "1".
        /// </summary>
        private string GetUnitsFloor(string Submitted)
        {
            // For example 2 gives "2" and 7 gives "4+".
            int input = CF.ConvertStringToInteger(Submitted);
            return
                input <= 1 ? "1" :
                input <= 2 ? "2" :
                input <= 3 ? "3" :
                "4+";
        }

        /// <summary>
        /// Uses the garage with the largest capacity. Because the comparison is strictly greater,
        /// the first one wins a tie.
        /// </summary>
        private string GetGarage(List<Garages> garageList)
        {
            if (garageList.Count == 0)
            {
                return "No Garage";
            }
            else
            {
                Garages maxCarGarage = garageList[0];
                // Starting from 0 means a list whose capacities are all zero keeps the first
                // garage.
                double garageCarCount = 0;

                foreach (Garages garage in garageList)
                {
                    // Capacity text is parsed as a double, and only a strictly higher value
                    // replaces the current pick.
                    double newGarageCount = CF.ReturnDoubleFromString(garage.Capacity);

                    if (newGarageCount > garageCarCount)
                    {
                        maxCarGarage = garage;
                        garageCarCount = newGarageCount;
                    }
                }
                return TranslateGarageType(maxCarGarage);
            }
        }

        private string TranslateGarageType(Garages Submitted)
        {
            double capacity = CF.ReturnDoubleFromString(Submitted.Capacity);
            // Capacities above 2 are sent as 3 cars. Detached garages carry no capacity.
            string capacityString =
                capacity <= 1 ? "1" :
                capacity <= 2 ? "2" : "3";
            // "Attached" and "Built in" must match exactly, while detached and carport types match
            // by substring; an attached garage with capacity 2.5 gives "Attached Garage - 3 Car".
            if (Submitted.Type == "Attached")
            {
                return "Attached Garage - " + capacityString + " Car";
            }
            else if (Submitted.Type.Contains("Detached"))
            {
                return "Detached Garage";
            }
            else if (Submitted.Type == "Built in")
            {
                return "Built-in Garage - " + capacityString + " Car";
            }
            else if (Submitted.Type.Contains("Carport"))
            {
                return "Carport - " + capacityString + " Car";
            }
            else
            {
                return "No Garage";
            }
        }


        /// <summary>
        /// Counts whole months from the last month at the prior address to now, and 36 or fewer
        /// counts as under 3 years. For example, moving out in the same month three years ago gives
        /// exactly 36, which is true. Missing or unparsable parts return false.
        /// </summary>
        private bool CheckIfMovedWithin3Years(string lastMonth, string lastYear)
        {
            if (string.IsNullOrEmpty(lastMonth) || string.IsNullOrEmpty(lastYear))
            {
                return false;
            }
            else
            {

                try
                {
                    // Digits are parsed as Int16; a value that does not fit throws and is caught
                    // below.
                    int pmonth = Convert.ToInt16(CF.GetNumbersOnly(lastMonth));
                    int pyear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));

                    // Current month and year come from the local clock.
                    int cmonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                    int cyear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));

                    // Whole months elapsed: leaving in month 11 of the year two before the current
                    // one, now in month 3, gives 2*12 + (3 - 11) = 16, which is under 36. A future
                    // month or year gives a negative count, which also counts as true.
                    int s = ((cyear - pyear) * 12 + (cmonth - pmonth));
                    if (s <= 36)
                        return true;
                }
                catch { }
                // Any parse failure counts as not moved within 3 years.
                return false;
            }
        }

        /// <summary>
        /// Five credit bands fold into three, and unknown values are treated as average.
        /// </summary>
        private string GetAssumedCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Poor":
                case "Below Average":
                    return "Below Average";
                case "Average":
                    return "Average";
                case "Very Good":
                case "Excellent":
                    return "Excellent";
                default:
                    return "Average";
            }
        }

        /// <summary>
        /// Relatives other than spouse and child fold into "Relative", and anything unlisted
        /// becomes "Other".
        /// </summary>
        private string GetRelationship(string Submitted)
        {
            switch (Submitted)
            {
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child";
                case "Domestic Partner":
                    return "Domestic Partner";
                case "Roommate":
                    return "Roommate";
                case "Parent":
                case "Grandchild":
                case "Grandparent":
                case "Other Relative":
                    return "Relative";
                default:
                    return "Other";
            }
        }

        private void SetDogUWFields()
        {
            // A blank breed list means no dogs, which is "1" here.
            anyDogs = BoolToString(!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds));

            // anyDogs is "0" when DogBreeds is non-blank, because BoolToString inverts. Only then
            // are the breed fields filled; otherwise bitingHistory and anyIneligibleDogBreeds keep
            // whatever they held before.
            if (anyDogs == "0")
            {
                // Biting is detected only by the exact upper-case substring "BITE HISTORY" in the
                // breed text.
                bitingHistory = BoolToString(ho.underwriting.DogBreeds.Contains("BITE HISTORY"));
                // Breeds are '*'-separated and compared whole and case-sensitively against
                // ineligibleDogs. For example "Pit Bull*Beagle" matches on "Pit Bull".
                string[] dogs = ho.underwriting.DogBreeds.Split('*');
                // Starts as "1" (no ineligible breed) and flips to "0" on the first match. Because
                // ExoticAnimals is tested inside the loop, it also flips the value whenever at
                // least one entry exists.
                anyIneligibleDogBreeds = "1";
                // Split on a non-null string always yields at least one element, so this test is
                // always true.
                if (dogs.Length > 0)
                {
                    foreach (var dog in dogs)
                    {
                        if (ineligibleDogs.Contains(dog) || ho.underwriting.ExoticAnimals)
                        {
                            anyIneligibleDogBreeds = "0";
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Counts only paid claims whose detail is exactly "Water Damage". Three or more return
        /// "false". One or two return "true" and add the WDR-1 notice to the quote messages. None
        /// returns "true". This fetches the claims from the service again, separately from the
        /// claims field.
        /// </summary>
        private string GetWaterMoldClaim()
        {
            int waterClaimCount = 0;
            // A local list that shadows the claims field and comes from a separate service call.
            List<Claim> claims = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id);
            foreach (Claim claim in claims)
            {
                // Only the exact detail "Water Damage" on a paid claim counts; sewer back-up and
                // unpaid claims do not.
                if (claim.ClaimDetail == "Water Damage" && claim.Paid)
                {
                    waterClaimCount++;
                }
            }
            if (waterClaimCount > 0)
            {
                if (waterClaimCount >= 3)
                {
                    return "false";
                }
                else
                {
                    pqMessages += "\n The Water Losses entered in QR were assumed to be appliance-related in order to get a quote, the risk cannot be bound until the required Certificate of Appliance-Related Water Damage Remediation (WDR-1) is submitted to Underwriting.\n\n";
                    return "true";
                }
            }
            else
            {
                return "true";
            }
        }

        /// <summary>
        /// Every listed value and the default return "".
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "";
                case "Corporation":
                    return "";
                case "Entity":
                    return "";
                case "Estate":
                    return "";
                case "INC":
                    return "";
                case "LLC":
                    return "";
                case "Trust":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a claim detail to a (claim type, claim cause) pair. Any detail not returned
        /// explicitly, including the listed ones that only break, falls through to ("Other",
        /// "Other").
        /// </summary>
        private Tuple<string, string> GetClaimDetail(string Submitted)
        {
            switch (Submitted)
            {
                //Weather Related Losses
                case "Lightning":
                case "Hail":
                case "Wind":
                case "Hurricane":
                case "Tornado":
                    // For example "Hail" gives type "Weather Related" with cause "Wind".
                    return Tuple.Create("Weather Related", "Wind");
                //Appliance Related Losses
                case "Computer":
                case "Refrigerator Contents":
                    // Appliance losses get the remediation type and an empty cause.
                    return Tuple.Create("Appliance Related with Remediation", "");
                //Fire Losses
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    // Fire losses use type "Other" with cause "Fire".
                    return Tuple.Create("Other", "Fire");
                //Liability
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":
                    return Tuple.Create("Other", "Liability");
                //Theft
                case "Theft":
                    return Tuple.Create("Other", "Theft");
                //Water Losses
                case "Sewer Back-up":
                case "Water Damage":
                    return Tuple.Create("Other", "Water");
                case "Earthquake":
                    break;
                case "Falling Objects":
                    break;
                case "Landslide":
                    break;
                case "Flood":
                    break;
                case "Sinkhole":
                    break;
                case "Loss Assessment - Act of God":
                    break;
                case "Loss Assessment - Non Act of God":
                    break;
                case "Animal Bite - Bodily Injury":
                    break;
                case "Animal Related (non-bite) - Bodily Injury":
                    break;
                case "Fall on Ice and Snow - Bodily Injury":
                    break;
                case "Fall Inside Home - Bodily Injury":
                    break;
                case "Fall Outside Home - Bodily Injury":
                    break;
                case "Sports Related - Bodily Injury":
                    break;
                case "Other Bodily Injury":
                    break;
                case "Animal Related - Property Damage":
                    break;
                case "Sports Related - Property Damage":
                    break;
                case "Property Damage to Property of Others":
                    break;
                case "Credit Card":
                    break;
                case "Money":
                    break;
                case "Securities":
                    break;
                case "SPP Physical Damage":
                    break;
                case "Watercraft Physical Damage":
                    break;
                case "Other Personal Property":
                    break;
                case "Explosion":
                    break;
                case "Falling Trees":
                    break;
                case "Glass":
                    break;
                case "Smoke":
                    break;
                case "Mysterious Disappearance - On Premises":
                    break;
                case "Mysterious Disappearance - Off Premises":
                    break;
                case "Plumbing":
                    break;
                case "Vandalism, Riot, Civil Commotion":
                    break;
                case "Other Physical Damage":
                    break;
                case "Rot/Mold/Fungi":
                    break;
            }

            // Reached from every break above and by any unlisted detail.
            return Tuple.Create("Other", "Other");
        }
        /// <summary>
        /// These names contain a curly apostrophe. Code that matches radio values strips it first.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Homeowner’s (HO3)";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Renter’s (HO4)";
                case "HO-6: Condo Owners Policy":
                    return "Condominium (HO6)";
            }
            // An unlisted form text gives "", which later steps test with Contains and so match
            // none of the form checks.
            return "";
        }

        /// <summary>
        /// Rental becomes Secondary. All other values pass through unchanged.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Rental":
                    return "Secondary";
                case "Primary":
                    break;
                case "Secondary":
                    break;
                case "Seasonal":
                    break;
            }
            return Submitted;
        }

        /// <summary>
        /// Unknown gender defaults to Female.
        /// </summary>
        private string GetGender(string Submitted)
        {
            switch (Submitted)
            {
                case "Male":
                    return "Male";
                case "Female":
                    return "Female";
                default:
                    return "Female";
            }
        }

        /// <summary>
        /// Unknown marital status defaults to Single.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single":
                    return "Single";
                case "Married":
                    return "Married";
                case "Widowed":
                    return "Widowed";
                case "Divorced":
                    return "Divorced";
                case "Separated":
                    return "Separated";
                default:
                    return "Single";
            }
        }

        /// <summary>
        /// Converts months vacant into months occupied. The range texts map to their own codes, and
        /// unknown input is treated as owner occupied.
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            // Single month counts map to twelve minus the count, for example "4" gives "8".
            switch (Submitted)
            {
                case "0":
                    return "12"; //12-0 Owner Occupied
                case "1":
                    return "11"; //11-1 Other Investment
                case "2":
                    return "10"; //10-2 Other
                case "3":
                    return "9"; //9-3 Secondary
                case "4":
                    return "8"; //8-4 Seasonal (Vacant)
                case "5":
                    return "7"; //7-5 Vacant
                case "6":
                    return "6";
                case "7":
                    return "5";
                case "8":
                    return "4";
                case "9":
                    return "3";
                case "10":
                    return "2";
                case "11":
                    return "1";
                case "12":
                    return "0";
                // The range texts map to separate codes: "9 months or more" gives "0", "4 - 8
                // months" gives "4" and "0 - 3 months" gives "9".
                case "9 months or more":
                    return "0"; //12-0 Owner Occupied
                case "4 - 8 months":
                    return "4"; //8-4 Seasonal (Vacant)
                case "0 - 3 months":
                    return "9"; //9-3 Secondary
                default:
                    return "0"; //12-0 Owner Occupied
            }
        }

        /// <summary>
        /// All townhouse and rowhouse variants fold into one text, and unlisted types give "".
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
                    return "Townhouse or Rowhouse";
                case "Duplex":
                    return "Two Family Dwelling";
                case "Triplex":
                    return "Three Family Dwelling";
                case "Quadplex":
                    return "Four Family Dwelling";
                case "Condo":
                    return "Condominium";
                case "Apartment":
                    return "Apartment";
                case "Mobile Home":
                    return "Mobile Home";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Whole and half story counts pass through, bi-level counts as 2 and tri-level as 3, and
        /// anything else gives "".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                case "1.5":
                case "2":
                case "2.5":
                case "3":
                case "4":
                    return Submitted;
                case "Bi-Level":
                    return "2";
                case "Tri-Level":
                    return "3";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Several constructions fold together: "Frame", "Masonry Veneer" and "Asbestos" all give
        /// "&lt; 67% Brick Veneer". Unlisted values give "".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    return "Concrete Block, Painted";
                case "Solid Brick":
                    return "Brick, Solid";
                case "Solid Stone":
                case "Superior":
                    return "Stone, Solid 24\"";
                case "Frame - Stucco":
                    return "Stucco on Frame";
                case "Aluminum Siding":
                    return "Siding, Aluminum";
                case "Vinyl Siding":
                    return "Siding, Vinyl";
                case "Wood Siding":
                    return "Siding, Wood";
                case "Hardiplank Siding":
                    return "Siding, Clapboard";
                case "Masonry Veneer":
                case "Frame":
                case "Brick Veneer":
                    return "< 67% Brick Veneer";
                case "Stone Veneer":
                    return "Stone on Frame";
                case "Logs":
                    return "Logs, Solid";
                case "Asbestos":
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return "< 67% Brick Veneer";
                case "Masonry 75% - Frame 25%":
                    return "> 67% Brick Veneer";
                default:
                    return "";
            }
        }
        /// <summary>
        /// All crawl space percentages and open foundations give the raised crawl space text, and
        /// unlisted values give "".
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab";
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawl Space(Raised)";
                case "Piers (elevated)":
                    return "Piers";
                case "Basement":
                    return "Basement";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Both 100% and unrecognized values are sent as fully finished.
        /// </summary>
        private string GetBasementPercentFinished(string Submitted)
        {
            switch (Submitted)
            {
                case "0%":
                    return "0%";
                case "25%":
                    return "25-49%";
                case "50%":
                    return "50-74%";
                case "75%":
                    return "75-99%";
                case "100%":
                default:
                    return "100%";
            }
        }
        /// <summary>
        /// Shingle and tile variants fold together, while the listed outliers and unknown values
        /// give "Other".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Wood Shingle":
                    return "Wood Shingle";
                case "Composite Shingle":
                case "Asphalt Shingle":
                    return "Asphalt or Fiberglass Composite";
                case "Architectural Shingles":
                    return "Architectural Shingles";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                    return "Clay-Tile-Slate";
                case "Tile-Concrete":
                    return "Concrete Tile";
                case "Metal":
                    return "Corrugated Steel Metal";
                case "Tar and Gravel":
                    return "Flat Tar Gravel";
                case "Superior Construction w/Poured Concrete":
                case "Poured Concrete":
                case "Rolled Roofing":
                case "Rubber":
                case "Other":
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Blank, "None" and unknown values give "No"; the four classes pass through.
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "No";
                case "Class 1":
                    return "Class 1";
                case "Class 2":
                    return "Class 2";
                case "Class 3":
                    return "Class 3";
                case "Class 4":
                    return "Class 4";
                default:
                    return "No";
            }
        }
        /// <summary>
        /// Returns "0" for within 1,000 feet, blank or unknown, and "1" only for more than 1,000
        /// feet.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "0";
                case "More than 1000 Feet":
                    return "1";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Returns a portal field id by grade; basic and builders grade share index 0, which
        /// unknown grades use too.
        /// </summary>
        private string GetFullBathType(string Submitted)
        {
            switch (Submitted)
            {
                case "Full Basic":
                    return "fbcellItID-0-bathroomgradeID";
                case "Full Builders Grade":
                    return "fbcellItID-0-bathroomgradeID";
                case "Full Semi Custom":
                    return "fbcellItID-1-bathroomgradeID";
                case "Full Custom":
                    return "fbcellItID-2-bathroomgradeID";
                case "Full Designer":
                    return "fbcellItID-3-bathroomgradeID";
                default:
                    return "fbcellItID-0-bathroomgradeID";
            }
        }
        private string GetHalfBathType(string Submitted)
        {
            switch (Submitted)
            {
                case "Half Basic":
                    return "hbcellItID-0-bathroomhgradeID";
                case "Half Builders Grade":
                    return "hbcellItID-0-bathroomhgradeID";
                case "Half Semi Custom":
                    return "hbcellItID-1-bathroomhgradeID";
                case "Half Custom":
                    return "hbcellItID-2-bathroomhgradeID";
                case "Half Designer":
                    return "hbcellItID-3-bathroomhgradeID";
                // Every three-quarter grade returns the same tb id at index 0.
                case "Three-Quarter Basic":
                    return "tbcellItID-0-bathroomgradeID";
                case "Three-Quarter Builders Grade":
                    return "tbcellItID-0-bathroomgradeID";
                case "Three-Quarter Semi Custom":
                    return "tbcellItID-0-bathroomgradeID";
                case "Three-Quarter Custom":
                    return "tbcellItID-0-bathroomgradeID";
                case "Three-Quarter Designer":
                    return "tbcellItID-0-bathroomgradeID";
                default:
                    return "hbcellItID-0-bathroomhgradeID";
            }
        }

        /// <summary>
        /// Kitchen grades map to field ids in the same way as full baths.
        /// </summary>
        private string GetKitchenType(string Submitted)
        {
            switch (Submitted)
            {
                case "Basic":
                case "Builders Grade":
                    return "AdditionalKtchnDetailsLV-0-bathroomgradeID";
                case "Semi Custom":
                    return "AdditionalKtchnDetailsLV-1-bathroomgradeID";
                case "Custom":
                    return "AdditionalKtchnDetailsLV-2-bathroomgradeID";
                case "Designer":
                    return "AdditionalKtchnDetailsLV-3-bathroomgradeID";
                default:
                    return "AdditionalKtchnDetailsLV-0-bathroomgradeID";
            }
        }

        /// <summary>
        /// A dollar deductible is turned into a percent of Coverage A and rounded up to the next
        /// offered tier. For example, $2,500 on 200,000 is 1.25%, which becomes "2%". A result
        /// above 5% becomes "10%". A Coverage A of 0 gives an infinite or NaN percent in double
        /// arithmetic, and both also land on "10%".
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                double dPercentCalc = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) /
                    Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;

                // The tiers are inclusive, so exactly 2.0% gives "2%" and 2.01% gives "3%".
                if (dPercentCalc <= 1)
                    return "1%";
                else if (dPercentCalc <= 2)
                    return "2%";
                else if (dPercentCalc <= 3)
                    return "3%";
                else if (dPercentCalc <= 4)
                    return "4%";
                else if (dPercentCalc <= 5)
                    return "5%";
                else
                    return "10%";
            }
            else
            {
                switch (Submitted)
                {
                    // "Excluded" is sent as 1%. The hurricane mapping at the translator checks the
                    // raw value separately.
                    case "Excluded":
                    case "1%":
                        return "1%";
                    case "2%":
                        return "2%";
                    case "3%":
                        return "3%";
                    case "4%":
                        return "4%";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// HO3 percent deductibles pass through, while other forms get dollar amounts. Dollar
        /// amounts under $1,500 are raised to $1,500 on HO3.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            // formType must already be set, because percent and small dollar choices depend on the
            // HO3 test.
            switch (Submitted)
            {
                case "1%":
                    return formType.Contains("HO3") ? "1%" : "$1,000";
                case "2%":
                    return formType.Contains("HO3") ? "2%" : "$2,500";
                case "5%":
                    return formType.Contains("HO3") ? "5%" : "$2,500";
                case "$100":
                case "$250":
                case "$500":    //Max deductible allowed is $1,500
                    // For example "$250" gives "$1,500" on HO3 and "$500" on HO4 or HO6.
                    return formType.Contains("HO3") ? "$1,500" : "$500";
                case "$1,000":
                    return formType.Contains("HO3") ? "$1,500" : "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns "Central", "Local" or "No". Anything else gives "".
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No";
                case "Rep to Central Station":
                    return "Central";
                case "Local Burglar Alarm":
                    return "Local";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Smoke and local alarms are both sent as "Local".
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No";
                case "Rep to Central Station":
                    return "Central";
                case "Smoke Alarm":
                case "Local Fire Alarm":
                    return "Local";
                default:
                    return "";
            }
        }
        /// <summary>
        /// "None" becomes "No", partial and full pass through, and anything else gives "".
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No";
                case "Partial":
                case "Full":
                    return Submitted;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Manned gates, unguarded gates and everything else each get one text, with unknown values
        /// treated as no gate.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                case "24 hr Security":
                    return "No";
                case "24 hr Manned Gate":
                    return "Gated Community with Guard";
                case "Passkey Gate":
                case "Single Entry":
                    return "Gated Community without Guard";
                default:
                    return "No";
            }
        }
        /// <summary>
        /// 25% and 50% are both sent as 15%.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "10% of Coverage A";
                case "25%":     //25% not supported
                case "50%":
                    return "15% of Coverage A";
                default:
                    return "";
            }
        }
        /// <summary>
        /// An empty request becomes $5,000, and requests above $15,000 are capped at $15,000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$2,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                    return "$10,000";
                case "$15,000":
                case "$20,000":
                case "$25,000":    //Max allowed is $15k
                case "$30,000":
                case "$50,000":
                    return "$15,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only HO-3 maps to Homeowner. An empty form type maps to Automobile. Other forms,
        /// including HO-4 and HO-6, return "".
        /// </summary>
        private string GetLOB(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Homeowner";
                case "":
                    return "Automobile";
                // These keys end in a carriage return and line feed, so only form texts with those
                // exact trailing characters match.
                case "DP-1: Dwelling Fire (Basic)\r\n":
                case "DP-3 Dwelling Fire/Renters\r\n":
                    return "Dwelling Fire";
                default:
                    return "";
            }
        }
        /// <summary>
        /// An empty request, $0 and unknown values all become $1,000.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,000";
                case "$3,000":
                case "$4,000":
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
                default:
                    return "$1,000";
            }
        }
        /// <summary>
        /// The distance band is sent as miles, with unknown values treated as within 5 miles.
        /// </summary>
        private string GetDistanceToFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "5.00";
                case "More than 5 Miles":
                    return "10.00";
                default:
                    return "5.00";
            }
        }
        /// <summary>
        /// Returns the field unchanged.
        /// </summary>
        private bool GetLivedInHomeLessThan3Years()
        {
            return beenInHomeForLessThan3Years;
        }
        /// <summary>
        /// Non-FBC and unknown covers give "Non SCBC"; every other value, including blank, gives
        /// "SCBC".
        /// </summary>
        private string GetRoofCover(string Submitted)
        {
            switch (Submitted)
            {
                case "Non-FBC":
                case "Unknown":
                    return "Non SCBC";
                default:
                    return "SCBC";
            }
        }
        /// <summary>
        /// Two deck types share "Level D", and unlisted values pass through as stored.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Reinforced Concrete Roof Deck":
                    return "RCR";
                case "Metal Deck - Type II or III":
                case "Wood Deck - Type II only":
                    return "Level D";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Unknown, N/A and structural give "Single Wraps"; other connections pass through.
        /// </summary>
        private string GetRoofToWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "N/A":
                case "Structural":
                    return "Single Wraps";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Two texts are renamed and all others pass through unchanged.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";
                case "Hurricane Protection":
                    return "Hurricane";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Only "Hip" is kept; gable and everything else give "Other".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Gable":
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// States not listed, including SC, default to South Carolina.
        /// </summary>
        private string GetRiskState(string Submitted)
        {
            switch (Submitted)
            {
                case "AZ":
                    return "Arizona";
                case "CT":
                    return "Connecticut";
                case "DE":
                    return "Delaware";
                case "GA":
                    return "Georgia";
                case "ID":
                    return "Idaho";
                case "IL":
                    return "Illinois";
                case "IN":
                    return "Indiana";
                case "ME":
                    return "Maine";
                case "MD":
                    return "Maryland";
                case "MA":
                    return "Massachusetts";
                case "MN":
                    return "Minnesota";
                case "NH":
                    return "New Hampshire";
                case "NY":
                    return "New York";
                case "NC":
                    return "North Carolina";
                case "PA":
                    return "Pennsylvania";
                case "RI":
                    return "Rhode Island";
                case "TN":
                    return "Tennessee";
                case "UT":
                    return "Utah";
                case "VT":
                    return "Vermont";
                case "VA":
                    return "Virginia";
                case "WA":
                    return "Washington";
                case "WI":
                    return "Wisconsin";
                case "SC":
                default:
                    return "South Carolina";
            }
        }

        /// <summary>
        /// True only when both co-applicant names are non-empty.
        /// </summary>
        private bool IsThereACoApp()
        {
            if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns "" for any input.
        /// </summary>
        private string GetDeductibleType(string Submitted)
        {
            return "";
        }
        /// <summary>
        /// Returns the first list entry that contains the submitted name, ignoring case. An empty
        /// name matches the first entry, because every string contains "". The "&amp;amp;" forms
        /// are kept as written because they must match the page's option text.
        /// </summary>
        private string GetCurrentCarrier(string Submitted)
        {
            // Built on every call; order matters because the first containing entry wins.
            List<string> CurrentCarriers = new List<string>() {
                "Aegis Security Insurance Group",
                "AIG",
                "Alfa Insurance Group",
                "Allianz of America, Inc",
                "Allmerica Financial P &amp; C Cos",
                "Allstate Insurancegroup",
                "American Express Group",
                "American International Grp Inc",
                "American Modern Insurance Grp",
                "American National P &amp; C Group",
                "Amica Mutual Group",
                "Andover",
                "Assurant Solutions",
                "Atlantic Mutual Companies",
                "Atlantic States Insurance Company",
                "Auto-Owners Insurance Group",
                "Berkshire Hathaway Ins Group",
                "Bristol West Insurance Group",
                "Casco Indemnity Company",
                "Central Insurance Companies",
                "Chubb Group of InsuranceCos",
                "Cincinnati Insurance Cos",
                "CNA Insurance Companies",
                "Coast Natl Ins Co",
                "Concord Group Insurance Cos",
                "Co-Operative Ins Companies",
                "Cotton States",
                "Ins Group",
                "Country Ins&amp;Financial Services",
                "Direct General Group",
                "Direct Response Group",
                "Donegal Mutual Insurance Company",
                "Electric Insurance Group",
                "EMC Insurance Companies",
                "Encompass Insurance Group",
                "Erie Insurance Group",
                "Everest Re U.S. Group",
                "Farmers InsuranceGroup",
                "Farm Bureau",
                "Fireman's Fund",
                "Geico General Ins Co",
                "General Casualty",
                "Georgia Farm Bureau Group",
                "GMAC Insurance Group",
                "Grange Mutual Casualty Group",
                "Great American P&amp;C Ins Group",
                "GuideOne Insurance",
                "Hanover Insurance Company",
                "Hanover/Allmerica",
                "Harleysville Insurance",
                "Hartford Insurance Group",
                "Horace Mann Insurance Group",
                "Infinity Prop &amp; Cas Group",
                "Ingram Industries Ins Group",
                "Kemper Insurance Companies",
                "Kingsway America Group",
                "Liberty Mutual Insurance Cos",
                "Main Street America Group",
                "Markel Corporation Group",
                "Merastar Insurance Company",
                "Merchants Insurance Co of NH",
                "Mercury General Group",
                "MetLife Auto &amp; Home Group",
                "MiddleOak/Country Ins.",
                "MMGInsurance Company",
                "Montgomery Insurance",
                "MSAA/Main Street America Grp",
                "Nationwide Group",
                "New London County Mutual",
                "NGM/Main Street AmericaGrp",
                "Northeast Insurance",
                "ODIC/Main Street America Grp",
                "OneBeacon Insurance Group",
                "Patrons Mutual Group of CT",
                "Pawtucket Mutual Group",
                "Penn National Insurance Co",
                "Progressive Insurance Group",
                "Protective Life Corp Group",
                "Quincy Mutual",
                "Rockingham Mutual Insurance Co",
                "Royal&amp; SunAlliance USA",
                "Safe Auto Insurance Company",
                "Safeco Insurance Companies",
                "Safeway Insurance Group",
                "Sentry Insurance Group",
                "Southern General Group",
                "Southern Insurance Co of Virginia",
                "Southern Trust Insurance Company",
                "State Auto Insurance Companies",
                "State Farm Group",
                "Travelers Prop Cas Group",
                "Union Mutual Fire Group",
                "United Farm Bureau of IN Group",
                "Unitrin Inc",
                "USAA Group",
                "USAuto Insurance Group",
                "Utica National Insurance Group",
                "Vermont Mutual Group",
                "Vesta Insurance Group",
                "Virginia Farm Bureau",
                "White Mountains Insurance Grp",
                "Winterthur Swiss Group",
                "Zurich/Farmers Group"
                };

            // An upper-cased fragment matches the earliest entry containing it, so a fragment
            // shared by several entries always picks the one listed first.
            for (var i = 0; i < CurrentCarriers.Count; i++)
            {
                if (CurrentCarriers[i].ToUpper().Contains(Submitted.ToUpper()))
                {
                    return CurrentCarriers[i];
                }
            }
            // Used as the option text when nothing matches.
            return "Not in List";
        }

        /// <summary>
        /// The three policy form texts and "HO-5" map to residence texts; anything else passes
        /// through unchanged.
        /// </summary>
        private string GetResidenceType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Home(HO3)";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Home(HO4)";
                case "HO-5":
                    return "Home(HO5)";
                case "HO-6: Condo Owners Policy":
                    return "Condo/Co-op(HO6)";
                default:
                    return Submitted;
            }
        }

        #endregion
    }
}
