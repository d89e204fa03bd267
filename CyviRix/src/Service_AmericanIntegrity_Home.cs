/*
 * Turns one client's property details into a carrier quote request, posts it as JSON, and turns
 * the reply into either CreateQuote or CreateZeroQuote with explanatory messages.
 * CarrierSpecificTranslator does nearly all the work: it sets the form and state flags first, then
 * fills the private fields through the many Get* mapping helpers, which clamp coverages and
 * deductibles by state, form, package, county and home age and append notes to pqMessages and
 * addDesc. CreateRequestObject only copies those fields into the request graph, so the translator
 * must run before it, and the endpoint comes from testingEnv, which the translator can change.
 * ParseForCarrierResults records validation messages and hard stops, writes PQ through
 * GetCurrentCoverages, and picks one outcome. The ho3AsDP3 and dp3AsDP1 constructor flags, whose
 * eligibility the two static methods decide, turn a run into a requote under another form with
 * fixed default coverages.
 */
using CyviRix.NortaZo;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CyviRix
{
    /// <summary>
    /// Every value is first computed into a private field by CarrierSpecificTranslator and its
    /// helpers, then read by CreateRequestObject and GetCurrentCoverages. The helpers branch on the
    /// form and state flags, so they give meaningful results only after GetFormType and the state
    /// check near the start of the translator have run.
    /// </summary>
    public class Service_AmericanIntegrity_Home : ServicePropertyCarrier
    {
        /// <summary>
        /// Starts from the constructor argument but is not readonly because
        /// CarrierSpecificTranslator can switch it on for the listed test producer names;
        /// GetSubmitURL reads it on every call, so the switch affects only URLs built afterwards.
        /// </summary>
        private bool testingEnv;
        /// <summary>
        /// When true the run is an HO-3 risk requoted under DP3: GetFormType sets DP3 and returns
        /// "DP3", and the AOP, hurricane, ordinance, coverage B, coverage C and liability helpers
        /// return fixed values instead of the submitted ones.
        /// </summary>
        private readonly bool ho3AsDP3;
        /// <summary>
        /// When true the run is a DP3 risk requoted under DP1: GetFormType sets DP1, coverage C is
        /// forced to 0, GetCoverageL returns 100000 with coverageM 1000, and the same fixed AOP,
        /// hurricane, ordinance and coverage B values as the DP3 requote apply. If both flags are
        /// set, GetFormType lets ho3AsDP3 win.
        /// </summary>
        private readonly bool dp3AsDP1;

        public override string CarrierName => "American Integrity";

        public override Guid Carrier_Id => new Guid("a0febd7d-33b1-11ea-b9f6-000d3a7ae61a");
        public override Guid Endpoint_Id => new Guid("d712244c-fee4-4cd2-8a77-b6330e1afe5b");

        /// <summary>
        /// The three opening-protection county lists are matched with List.Contains against
        /// ho.County exactly as stored, so case and spelling must match the source data (for
        /// example "Miami-dade" and "Saint Lucie"); they are consulted only in the FL
        /// wind-mitigation part of CarrierSpecificTranslator, together with the year-built flags.
        /// </summary>
        internal List<string> county2002BasicOpeningProtectionList = new List<string>() { "Charlotte", "Collier", "Lee", "Palm Beach" };
        internal List<string> county2007BasicOpeningProtectionList = new List<string>() { "Sarasota" };
        internal List<string> county2012HurricaneOpeningProtectionList = new List<string>() { "Brevard", "Broward", "Charlotte", "Collier", "De Soto", "Escambia", "Glades", "Hardee", "Hendry", "Indian River", "Lee", "Manatee", "Martin", "Miami-dade", "Monroe", "Okeechobee", "Palm Beach", "Pinellas", "Sarasota", "Saint Lucie" };
        /// <summary>
        /// Checked with exact List.Contains on ho.County by the deductible helpers outside FL and
        /// by GetOpeningProtection for SC; a listed county pushes wind/hail and SC hurricane
        /// defaults to 2 and moves a $500 AOP choice up to 1000.
        /// </summary>
        internal List<string> SCCoastalCountyList = new List<string>() { "Jasper", "Beaufort", "Colleton", "Charleston", "Dorchester", "Berkeley", "Georgetown", "Horry", "Williamsburg" };

        private string jsonRequestObject;
        private string userName;
        private string policyEffectiveDate;
        /// <summary>
        /// Set by CheckValidationErrors to the last validation message that mentions a
        /// limited-issue or closed-for-new-business condition; ParseForCarrierResults uses it as
        /// the zero-quote reason instead of its generic text.
        /// </summary>
        private string validationErrorHardStopMsg;
        private string theQuote;
        private string pid;
        /// <summary>
        /// Text of the roof year the reply reports for the building; it is compared with roofYear
        /// as text, so a null roofYear (empty string) differs from any returned year.
        /// </summary>
        private string serviceRoofYear;
        private string entityName;
        private string firstName;
        private string middleName;
        private string lastName;
        private string emailAddress;
        /// <summary>
        /// Left at default(DateTimeOffset) when the client has no date of birth, because the
        /// translator parses only a non-empty value, and it is sent that way.
        /// </summary>
        private DateTimeOffset dateOfBirth;
        private string phoneName;
        private string phoneNumber;
        private string coAppDateOfBirth;
        private string coAppFirstName;
        private string coAppLastName;
        private string coAppMiddleName;
        private string bceg;
        private string constructionType;
        private string exteriorWalls;
        private string structureType;
        private bool vmm;
        private int monthsOccupied;
        private int coverageD;
        /// <summary>
        /// Nullable so it can go out empty: the FL branch sets it through GetStories, SC sets it to
        /// null, and in GA and other states it is never assigned, so it stays null.
        /// </summary>
        private int? stories;
        private int units;
        private string occupancy;
        private int floor;
        private bool hardiplank;
        private string formType;
        private string insuranceScore;
        private string distanceToHydrant;
        private string entityType;
        private bool propertyManaged;
        private int protectionClass;
        private string roofSettlement;
        private bool shortTermRental;
        private int squareFeet;
        /// <summary>
        /// yearBuilt and roofYear are nullable because a reinforced concrete roof covering in FL
        /// clears both to null after the age checks have used them.
        /// </summary>
        private int? yearBuilt;
        private int? roofYear;
        /// <summary>
        /// Dollar dwelling limit after GetIncreasedCoverageA has raised it to the state, form and
        /// county minimum; coverage B and C amounts and PQ.CoverageD are derived from this raised
        /// value.
        /// </summary>
        private int coverageA;
        /// <summary>
        /// Whole percent of coverage A, not dollars; package rules in the translator raise it (for
        /// example to 10 for a GOLD HO3) and GetCurrentCoverages converts it back to dollars for
        /// PQ.
        /// </summary>
        private int coverageBPct;
        /// <summary>
        /// Holds a percent of coverage A when covCPct is non-empty (HO3, or DP3 with
        /// INTEGRITYSELECT) and a dollar amount otherwise; GetCurrentCoverages and the
        /// burglar-alarm check both use covCPct to tell which, e.g. A 300000 with C 50 means 150000
        /// of contents.
        /// </summary>
        private int coverageC;
        private int coverageE;
        private int coverageF;
        /// <summary>
        /// Form flags are set only by GetFormType; it resets HO3 and DP3 on entry, but HO4, HO5,
        /// HO6 and DP1 are only ever set to true. Most helpers branch on these flags.
        /// </summary>
        private bool HO3;
        private bool HO4;
        private bool HO6;
        private bool DP1;
        private bool DP3;
        private string covBPct;
        /// <summary>
        /// A non-empty covCPct is the marker that coverageC is a percent; it is set only for HO3
        /// and for DP3 with the INTEGRITYSELECT package.
        /// </summary>
        private string covCPct;
        private string fungusMold;
        private string equipmentBreakdown;
        private string identityTheft;
        private int lossAssessment;
        private int ordinanceLaw;
        private bool refrigeratedProperty;
        private string serviceLineCoverage;
        private string waterBackup;
        /// <summary>
        /// aopDeductible is dollars; hurricaneDeductible is a percent for HO3, DP3 and both
        /// requotes (2, 3, 4, 5 or 10) and dollars for HO4 and HO6, while DP1 and SC can hold
        /// either depending on the choice; windHailDeductible is null when wind/hail is excluded in
        /// FL.
        /// </summary>
        private int aopDeductible;
        private int hurricaneDeductible;
        private int? windHailDeductible;
        private bool windHailExclusion;
        private string screenedEnclosure;
        private bool increasedReplacementCost;
        private bool personalInjury;
        private bool replacementCost;
        private string sinkholeCoverage;
        private bool unitOwnersCoverageA;
        private bool unitOwnersCoverageC;
        private bool waterDamageExclusion;
        private bool limitedWaterDamage;
        private string burglarAlarm;
        private string fireAlarm;
        private bool openFoundation;
        private string proofOfUpdates;
        private string gatedCommunity;
        private string sprinklers;
        private string priorCarrier;
        private string priorPolicyExpirationDate;
        private string priorPolicyEffectiveDate;
        private double priorPolicyPremium;
        private string priorPolicyNumber;
        /// <summary>
        /// FL uses NONE, BASIC IMPACT or HURRICANE IMPACT, while SC and GA use NO or YES; other
        /// states leave it null.
        /// </summary>
        private string openingProtection;
        /// <summary>
        /// Age flags are computed once from yearBuilt in the translator; a null yearBuilt makes
        /// every comparison false, so all flags stay false.
        /// </summary>
        private bool age2002OrNewer;
        private bool age2007OrNewer;
        private bool age2012OrNewer;
        private string roofDeck;
        /// <summary>
        /// Parsed from a carrier default with bool.TryParse; a missing or non-boolean value leaves
        /// it false, which lets the translator raise opening protection from county and age when a
        /// wind-mitigation form exists.
        /// </summary>
        private bool PreferCreditsInBelmeRo;
        private string roofDeckAttachment;
        private string roofCover;
        private string roofShape;
        private string roofMaterial;
        private string fireplace;
        private string poolSpa;
        private string roofToWallConnection;
        private bool secondaryWaterResistance;
        private string terrain;
        private string customerID;
        private string requiredHO4Policy;
        /// <summary>
        /// Stays null, and is sent as null, unless the risk is a non-HO-4 tenant-occupied risk with
        /// 12 months occupied; then it is true exactly when the renter HO4 default equals "Yes".
        /// </summary>
        private bool? requiresHO4Policy;
        private string error;
        private string requestID;
        /// <summary>
        /// Null outside FL; in FL one of BASIC, SILVER, GOLD, DIAMOND, INTEGRITYSELECT or empty.
        /// Coverage minimums, ordinance, screen, computer and coverage C percent rules test it, so
        /// it must be set before coverages are mapped.
        /// </summary>
        private string package;
        private string packageDef;
        private string packageDefDP3;
        /// <summary>
        /// True when the insured has lived at the risk address under two years and a distinct prior
        /// address was found; it is cleared again when no prior address can be supplied.
        /// </summary>
        private bool atAddressLessThan2Years;
        private bool runCreditScore;
        private string priorAddress;
        private string priorCity;
        private string priorCounty;
        private string priorState;
        private string priorZip;
        private bool ownerLT100Miles;
        private string contactFirstName;
        private string contactLastName;
        private bool military;
        private string serviceSquareFeet;
        private bool vacantEndorsement;
        private bool limitedTheft;
        private bool unitOwnersRented;
        private string mailingAddr;
        private string mailingAddr2;
        private string mailingCity;
        private string mailingState;
        private string mailingZip;
        private string mailingCounty;
        private string mailingCountry;
        /// <summary>
        /// Either 0 or 50000; set only for FL or SC on DP3, HO3 and HO6.
        /// </summary>
        private int animalLiabilityLimit;
        private string computerCoverage;
        private bool FL;
        private bool SC;
        private string maritalStatus;
        private int numberOfAdults;
        private string coAppMaritalStatus;
        private int numberOfChildren;
        private bool smoker;
        private string buildingCodeDiscount;
        private string storyType;
        private string woodBurningStove;
        private string basement;
        private string foundation;
        private bool newPurchase;
        private bool mediationArbitration;
        private int coverageL;
        private int coverageM;
        private bool age2010OrNewer;
        private string priorLiability;
        private bool GA;
        private bool HO5;
        private int dwellingReplacementCost;
        private bool age2008OrNewer;


        /// <summary>
        /// Stores the requote and test flags only; form, state and coverage fields keep their
        /// defaults until CarrierSpecificTranslator runs, and the Client and HO arguments go
        /// straight to the base constructor.
        /// </summary>
        public Service_AmericanIntegrity_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool HO3AsDP3 = false, bool TestingEnv = false, bool DP3AsDP1 = false) : base(C, H, HandsFree, TreeNode)
        {
            ho3AsDP3 = HO3AsDP3;
            dp3AsDP1 = DP3AsDP1;
            testingEnv = TestingEnv;
        }

        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Chooses the test or production endpoint from testingEnv at call time, so a test producer
        /// detected by CarrierSpecificTranslator is sent to the test endpoint when this is called
        /// after the translator.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (testingEnv)
            {
                return "https://post.quotegateway.example/Home/SendData?carrier=AmericanIntegrity&environment=Test";
            }
            else
                return "https://post.quotegateway.example/Home/SendData?carrier=AmericanIntegrity&environment=Prod";
        }

        /// <summary>
        /// Reads the package names, the renter HO4 setting and PreferCreditsInBelmeRo from
        /// CarrierDefaults by exact DefaultName; an absent name yields null through FirstOrDefault
        /// and ?., and bool.TryParse then leaves PreferCreditsInBelmeRo false.
        /// </summary>
        protected override void GetDefaults()
        {
            packageDef = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityPackage")?.DefaultValue;
            packageDefDP3 = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityDP3Package")?.DefaultValue;
            requiredHO4Policy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityRenterHO4")?.DefaultValue;
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityPreferCreditsInBelmeRo")?.DefaultValue, out PreferCreditsInBelmeRo);

            // The blanking depends on HO3, HO6 and DP3, which only GetFormType sets; if those
            // flags are still false when this runs, both package defaults are cleared and
            // GetPackage and GetPackageDP3 fall back to BASIC.
            if (!HO3 && !HO6) packageDef = "";
            if (!DP3) packageDefDP3 = "";
        }

        protected override string GetToken()
        {
            return "";
        }

        /// <summary>
        /// Builds the whole request from fields alone; apart from splitting the risk street address
        /// it computes nothing, so a field the translator never set is sent at its default, such as
        /// null strings, 0 amounts, false flags and a default birth date.
        /// </summary>
        protected override string CreateRequestObject()
        {
            #region Setup
            // The house number is sent separately from the rest of the street; addr joins
            // pre-direction, name, type and post-direction with single spaces, and Trim removes
            // blanks only at the ends, so a missing middle part leaves a double space inside.
            StreetAddress streetAddress = new StreetAddress(ho.Address);
            string streetNumber = streetAddress.StreetNumber;
            string addr = (streetAddress.PreStreetDirection + " " + streetAddress.StreetName + " " + streetAddress.StreetType + " " + streetAddress.PostStreetDirection).Trim();
            #endregion

            Request request = new Request
            {
                ResponseDetail = true,
                CustomerId = customerID,
                RequestId = requestID,
                QuoteRequest = new QuoteRequest
                {
                    ProductType = formType,
                    Producer = userName,
                    EffectiveDate = policyEffectiveDate,
                    PriorPolicy = new PriorPolicy
                    {
                        Carrier = priorCarrier,
                        ExpirationDate = priorPolicyExpirationDate,
                        OriginalEffectiveDate = priorPolicyEffectiveDate,
                        Premium = priorPolicyPremium,
                        priorHomeInsuranceLiabilityLimit = priorLiability,
                        PriorPolicyNumber = priorPolicyNumber
                    },
                    EntityType = entityType,
                    Insured = new Insured
                    {
                        DateOfBirth = dateOfBirth,
                        Email = emailAddress,
                        Name = new Name
                        {
                            Commercial = entityName,
                            First = firstName,
                            Middle = middleName,
                            Last = lastName
                        },
                        Household = new Household
                        {
                            numberOfAdultResidents = numberOfAdults,
                            numberOfChildResidents = numberOfChildren,
                            ResidentSmokers = smoker
                        },
                        MaritalStatus = maritalStatus,
                        PrimaryPhone = new PrimaryPhone
                        {
                            Name = phoneName,
                            Value = phoneNumber
                        }
                    },
                    CoInsured = new CoInsured
                    {
                        DateOfBirth = coAppDateOfBirth,
                        FirstName = coAppFirstName,
                        LastName = coAppLastName,
                        MiddleName = coAppMiddleName,
                        MaritalStatus = coAppMaritalStatus
                    },
                    ContactFirstName = contactFirstName,
                    ContactLastName = contactLastName,
                    InsuranceScore = insuranceScore,
                    InsuredPriorAddress = new InsuredPriorAddress
                    {
                        Address = priorAddress,
                        City = priorCity,
                        State = priorState,
                        County = priorCounty,
                        ZipCode = priorZip
                    },
                    InsuredProperty = new InsuredProperty
                    {
                        FinishedBasementPct = basement,
                        Bceg = bceg,
                        ConstructionType = constructionType,
                        DwellingType = structureType,
                        ExteriorWalls = exteriorWalls,
                        Fireplace = fireplace,
                        Foundation = foundation,
                        Location = new Location
                        {
                            HouseNumber = streetNumber,
                            Address = addr,
                            City = ho.City,
                            County = ho.County,
                            State = ho.State,
                            ZipCode = ho.Zip
                        },
                        MonthsOccupied = monthsOccupied,
                        NumberOfStories = stories,
                        NumberOfUnits = units,
                        Occupancy = occupancy,
                        PoolSpa = poolSpa,
                        ResidedForLessThanTwoYears = atAddressLessThan2Years,
                        StoryType = storyType,
                        StoryUnitIsLocated = floor,
                        WoodBurningStove = woodBurningStove
                    },
                    MailingAddress = new MailingAddress
                    {
                        Address1 = mailingAddr,
                        Address2 = mailingAddr2,
                        City = mailingCity,
                        County = mailingCounty,
                        State = mailingState,
                        ZipCode = mailingZip,
                        Country = mailingCountry
                    },
                    NewPurchase = newPurchase,
                    Dwelling = new Dwelling
                    {
                        DistanceToHydrant = distanceToHydrant,
                        PropertyManaged = propertyManaged,
                        ProtectionClass = protectionClass,
                        RoofMaterial = roofMaterial,
                        RoofSettlement = roofSettlement,
                        ShortTermRental = shortTermRental,
                        SquareFeet = squareFeet,
                        YearOfConstruction = yearBuilt,
                        YearRoofMaterialUpdated = roofYear,
                        RequiredHO4Policy= requiresHO4Policy
                    },
                    ReservePackage = package,
                    Deductibles = new Deductibles
                    {
                        Aop = aopDeductible,
                        Hurricane = hurricaneDeductible,
                        WindHail = windHailDeductible,
                        WindHailExclusion = windHailExclusion
                    },
                    Coverages = new Coverages
                    {
                        CovA = coverageA,
                        CovB = coverageBPct,
                        CovBLimitIncrease = coverageBPct,
                        CovC = coverageC,
                        CovD = coverageD,
                        CovE = coverageE,
                        CovL = coverageL,
                        CovF = coverageF,
                        CovM = coverageM,
                        FungiMoldEtc = fungusMold,
                        HomeComputer = computerCoverage,
                        HomeSystemsProtection = equipmentBreakdown,
                        HomeCyberProtection = "NONE",
                        IdentityRecovery = identityTheft,
                        LossAssessment = lossAssessment,
                        OrdinanceOrLaw = ordinanceLaw,
                        RefrigeratedPersonalProperty = refrigeratedProperty,
                        ServiceLine = serviceLineCoverage,
                        WaterBackupSumpOverflow = waterBackup
                    },
                    DataReports = new DataReports
                    {
                        RunInsuranceScore = runCreditScore
                    },
                    OptionalCoverages = new OptionalCoverages
                    {
                        AnimalLiabilityAmount = animalLiabilityLimit,
                        CarportPoolCageScreen = screenedEnclosure,
                        DwellingReplacementCost = dwellingReplacementCost,
                        IncreasedDwellingReplacementCost = increasedReplacementCost,
                        LimitedTheft = limitedTheft,
                        MandatoryMediationArbitration = mediationArbitration,
                        PersonalInjury = personalInjury,
                        PersonalPropertyReplacementCost = replacementCost,
                        SinkholeLoss = sinkholeCoverage,
                        UnitOwnersCovA = unitOwnersCoverageA,
                        UnitOwnersCovC = unitOwnersCoverageC,
                        UnitOwnersRentedInd = unitOwnersRented,
                        VacancyEndorsement = vacantEndorsement,
                        vandalismAndMaliciousMischief = vmm,
                        WaterDamageExclusion = waterDamageExclusion,
                        WaterDamageLimited = limitedWaterDamage,
                    },
                    OwnerLT100MilesAway = ownerLT100Miles,
                    Discounts = new Discounts
                    {
                        BurglarAlarmCredit = burglarAlarm,
                        FireAlarmCredit = fireAlarm,
                        HardiplankSiding = hardiplank,
                        OpenFoundation = openFoundation,
                        Military = military,
                        ProofOfUpdates = proofOfUpdates,
                        SecuredCommunityBldg = gatedCommunity,
                        SprinklerSystem = sprinklers
                    },
                    WindMitigation = new WindMitigation
                    {
                        BuildingCodeDiscount = buildingCodeDiscount,
                        OpeningProtection = openingProtection,
                        RoofCover = roofCover,
                        RoofDeck = roofDeck,
                        RoofDeckAttachment = roofDeckAttachment,
                        RoofShape = roofShape,
                        RoofToWallAttachment = roofToWallConnection,
                        SecondaryWaterResistance = secondaryWaterResistance,
                        TerrainExposure = terrain
                    }
                }
            };

            // The JSON is kept in jsonRequestObject and also returned; when QRGlobals.IsQRMaster
            // is true a copy is written to requestFileName with File.WriteAllText, which replaces
            // any existing file of that name.
            jsonRequestObject = Serialize.ToJson(request);
            if (QRGlobals.IsQRMaster)
                File.WriteAllText(requestFileName, jsonRequestObject);
            return jsonRequestObject;
        }

        protected override RestClient CreateRestClient()
        {
            // Built from GetSubmitURL at call time, so testingEnv must already hold its final
            // value from the translator.
            return new RestClient(GetSubmitURL());
        }

        /// <summary>
        /// Builds a POST whose body is the serialized request, sent with a text/plain content type
        /// and an explicit Content-Length header.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            var restRequest = new RestRequest();
            restRequest.Method = Method.POST;

            // Content-Length is the UTF-8 byte count, not the character count: a body containing
            // one two-byte character such as é is one byte longer than requestObject.Length.
            byte[] postData = Encoding.UTF8.GetBytes(requestObject);

            restRequest.AddHeader("Content-Type", "text/plain");
            restRequest.AddHeader("Content-Length", postData.Length.ToString());

            restRequest.AddParameter("none", requestObject, ParameterType.RequestBody);

            return restRequest;
        }

        /// <summary>
        /// Handles the reply in a fixed order: parse, log on failure, then for a parsed reply
        /// collect validation messages, decide whether to keep the returned link, copy coverages
        /// into PQ, and choose one outcome: error text from the reply, the unable-to-calculate
        /// premium, a stored hard stop, or a premium.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            #region Validation
            // An empty or blank reply returns at once, so neither a quote nor a zero quote is
            // created for it.
            if (string.IsNullOrWhiteSpace(rContent)) return;
            Response response = null;
            DtoBuilding dtoBuilding = null;
            // A parse exception is logged and reported as a zero quote; response stays null, so
            // the null check below also runs.
            try
            {
                response = Response.FromJson(rContent);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error parsing Json response from VIP Quote:  " + e.Message, LogFileName);
                CreateZeroQuote("No premium returned from VIP Quote.  Unable to parse response.  Carrier may be having issues with VIP, please try again later.", "", pqMessages, "");
            }


            // A null response also satisfies the inner test, so its raw text is logged before the
            // zero quote.
            if (response == null || response?.QuoteResponse == null)
            {
                if (response?.QuoteResponse == null)
                    Logging.writeLog("Quote Response is null: " + rContent, LogFileName);
                CreateZeroQuote("No premium returned from VIP Quote.  Unable to parse response.  Carrier may be having issues with VIP, please try again later.", "", pqMessages, "");
            }
            else // result is parsed -- checking for errors in validation
            {
                //--------------// VALIDATION //-----------------// 
                QuoteResponse quoteResponse = response.QuoteResponse;
                // Runs before any branch below because those branches read
                // validationErrorHardStopMsg and rely on the messages it has appended to
                // pqMessages.
                CheckValidationErrors(quoteResponse);
                string url = quoteResponse?.SpinUrl;
                string lockTaskOwner = quoteResponse?.DtoApplication?.LockTaskOwner ?? null;

                // The returned link is kept only when the lock owner is empty or equals userName
                // ignoring case; otherwise it is logged and cleared before it reaches PQ.urlQuote.
                if (!string.IsNullOrWhiteSpace(lockTaskOwner) && lockTaskOwner.ToUpper() != userName.ToUpper())
                {
                    Logging.writeLog("Bridge URL: " + url, LogFileName);
                    Logging.writeLog("Wiping URL to prevent security error. LockTaskOwner (" + lockTaskOwner + ") is different from the Producer (" + userName + ")", LogFileName);
                    url = "";
                }

                PQ.urlQuote = url;

                // pid keeps the quote number for the branches below; the unable-to-calculate
                // branch, the hard-stop branch and a returned premium copy it into PQ.PolicyId,
                // while the reply-error branch does not.
                pid = quoteResponse?.QuoteNumber;

                // Coverages are copied into PQ before any outcome is chosen, so zero quotes from a
                // parsed reply carry them too.
                GetCurrentCoverages();
                // Text from QuoteResponse.Errors is preferred; response.ErrorMsg is used only when
                // that is empty.
                if (!string.IsNullOrEmpty(quoteResponse?.Errors?.ToString()) || !string.IsNullOrWhiteSpace(response?.ErrorMsg)) // ERRORS IN RESPONSE BODY
                {
                    try
                    {
                        error = quoteResponse?.Errors?.ToString();
                    }
                    catch { }

                    if (string.IsNullOrEmpty(error))
                    {
                        error = response?.ErrorMsg?.ToString();
                    }

                    // Error text containing "null" anywhere (case-sensitive) is replaced with a
                    // fixed carrier-side message before the zero quote.
                    if (!string.IsNullOrWhiteSpace(error) && error.Contains("null"))
                    {
                        error = "No premium returned from VIP Quote. Carrier is working on resolution.";
                    }

                    CreateZeroQuote(error, "", pqMessages, "");
                    result = "Error from VIP Quote";
                }
                else if (quoteResponse?.Premium == "Unable to calculate premium due to errors.")
                {
                    // A premium equal to the fixed unable-to-calculate text is treated as a
                    // failure; a stored hard-stop message becomes the reason when present,
                    // otherwise a generic reason is used.
                    PQ.PolicyId = pid;
                    if (!string.IsNullOrEmpty(validationErrorHardStopMsg))
                    {
                        error = validationErrorHardStopMsg;
                    }
                    else
                    {
                        error = "Unable to get Premium, check messages in BelmeRo for the errors.";
                    }
                    // For a requote the PQ form is switched to the substituted form and the reason
                    // is prefixed so the zero quote shows which form was tried.
                    if (ho3AsDP3)
                    {
                        PQ.FormType = FormType.DP3;
                        error = "Quoted as DP3. " + error;
                    }
                    if (dp3AsDP1)
                    {
                        PQ.FormType = FormType.DP1;
                        error = "Quoted as DP1." + error;
                    }
                    CreateZeroQuote(error, "", pqMessages, "");
                    result = "Error Getting Premium";
                }
                else if (!string.IsNullOrEmpty(validationErrorHardStopMsg) && (validationErrorHardStopMsg.Contains("Cannot issue ") || validationErrorHardStopMsg.Contains("is closed for new business")))
                {
                    // Reached when a premium came back but CheckValidationErrors stored a hard
                    // stop containing "Cannot issue " or "is closed for new business"; it is
                    // reported as a zero quote with the same requote handling as the branch above.
                    PQ.PolicyId = pid;
                    if (!string.IsNullOrEmpty(validationErrorHardStopMsg))
                    {
                        error = validationErrorHardStopMsg;
                    }
                    else
                    {
                        error = "Unable to get Premium, check messages in BelmeRo for the errors.";
                    }
                    if (ho3AsDP3)
                    {
                        PQ.FormType = FormType.DP3;
                        error = "Quoted as DP3. " + error;
                    }
                    if (dp3AsDP1)
                    {
                        PQ.FormType = FormType.DP1;
                        error = "Quoted as DP1." + error;
                    }
                    CreateZeroQuote(error, "", pqMessages, "");
                    result = "Error Getting Premium";
                }
                else
                {
                    // Only this branch reads the premium and the building data; an empty premium
                    // still ends as a zero quote below.
                    theQuote = quoteResponse?.Premium;
                    try
                    {
                        // Takes the first line, risk and building; a null array yields null
                        // through ?., but an empty array throws IndexOutOfRangeException, which is
                        // logged and leaves dtoBuilding null so the roof and square-feet notes are
                        // skipped.
                        dtoBuilding = quoteResponse?.DtoApplication?.DtoLine[0]?.DtoRisk[0]?.DtoBuilding[0];
                    }
                    catch (Exception ex) {
                        Logging.writeLog("Issue getting DtoBuilding: " + ex.Message, LogFileName);                    
                    }

                    // When the reply reports a different roof year, a note tells the user it was
                    // changed from the carrier's data.
                    serviceRoofYear = dtoBuilding != null ? dtoBuilding.YearRoofMaterialUpdated.ToString() : null;
                    if (!string.IsNullOrWhiteSpace(serviceRoofYear) && serviceRoofYear != roofYear.ToString())
                    {
                        pqMessages += "Roof year set to " + serviceRoofYear + " based on American Integrity's ISO data. "
                            + "You can change the roof year on the site, if needed." + "\r\n";
                        // The digits of the returned year are compared with roofYear; the addDesc
                        // hint is added only when the returned year is newer, at least 2002, and
                        // the submitted roofYear is below 2002. A null roofYear makes both
                        // comparisons false.
                        int intServiceRoofYear = CF.ConvertStringToInteger(CF.GetNumbersOnly(serviceRoofYear));
                        if (intServiceRoofYear > roofYear && intServiceRoofYear >= 2002 && roofYear < 2002)
                        {
                            addDesc += " Risk may qualify for FBC Credit based on Roof Year " + serviceRoofYear + " from American Integrity's ISO data. Log into site and page through quote to get the FBC credit, if eligible.";
                        }
                    }

                    // Square feet are compared as text with ho.SquareFeet, so any textual
                    // difference from the returned number, including formatting, adds the note.
                    serviceSquareFeet = dtoBuilding != null ? dtoBuilding.SqFt.ToString() : null;
                    if (!string.IsNullOrWhiteSpace(serviceSquareFeet) && serviceSquareFeet != ho.SquareFeet)
                    {
                        pqMessages += "Square feet set to " + serviceSquareFeet + " based on American Integrity's ISO data. "
                            + "You can change the square feet on the site, if needed." + "\r\n\r\n";
                    }
                    //-------------// VALIDATION //-----------------//

                    #region Response Parsing
                    if (string.IsNullOrWhiteSpace(theQuote))
                    {
                        // A parsed reply with no premium still becomes a zero quote but passes the
                        // quote number along.
                        CreateZeroQuote("There was no premium returned", pid, pqMessages, "");
                    }
                    else
                    {
                        // The premium text and quote number go into PQ before CreateQuote builds
                        // the quote.
                        PQ.PremiumText = theQuote;
                        PQ.PolicyId = pid;
                        CreateQuote();
                    }
                    #endregion
                }

            }
            #endregion
        }

        /// <summary>
        /// Writes coverage and deductible display values into PQ from the fields the translator
        /// set; ParseForCarrierResults calls it before choosing an outcome.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            PQ.CoverageA = coverageA.ToString();
            // coverageBPct is a percent, so it is handed to CF.GetCoverageBFromPercent together
            // with the coverage A text.
            PQ.CoverageB = CF.GetCoverageBFromPercent(PQ.CoverageA, coverageBPct.ToString());
            // A non-empty covCPct marks coverageC as a percent of coverage A; otherwise coverageC
            // is already dollars and only its digits are kept.
            if (!string.IsNullOrWhiteSpace(covCPct))
                PQ.CoverageC = CF.GetCoverageCByPercent(PQ.CoverageA, coverageC.ToString());
            else
                PQ.CoverageC = CF.GetNumbersOnly(coverageC.ToString());

            // Homeowners forms report liability and medical from coverageE and coverageF; dwelling
            // forms use coverageL and coverageM, which GetCoverageL fills.
            if (HO3 || HO4 || HO6)
            {
                PQ.CoverageE = coverageE.ToString();
                PQ.CoverageF = coverageF.ToString();
            }
            else
            {
                PQ.CoverageE = coverageL.ToString();
                PQ.CoverageF = coverageM.ToString();
            }

            // PQ.CoverageD is derived from coverage A rather than from coverageD: 40% for HO6, 20%
            // with any non-BASIC package, 10% otherwise. With coverageA 300000 that gives 120000,
            // 60000 or 30000.
            if (HO6)
            {
                PQ.CoverageD = (coverageA * .40).ToString();
            }
            else if (!string.IsNullOrEmpty(package) && package != "BASIC")
            {
                PQ.CoverageD = (coverageA * .20).ToString();
            }
            else
            {
                PQ.CoverageD = (coverageA * .10).ToString();
            }
            // With hurricane excluded, hurricaneDeductible is still 0, so the text Excluded is
            // shown instead of that number.
            if (ho.HurricaneDeductible == "Excluded")
                PQ.HurricaneDeductible = "Excluded";
            else
                PQ.HurricaneDeductible = hurricaneDeductible.ToString();
            PQ.AllOtherPerils = aopDeductible.ToString();
            // ordinanceLaw is a whole percent, so 25 is shown as "25%".
            PQ.AdditionalLawOrdinance = ordinanceLaw.ToString() + "%";
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            PQ.HaveWindMit = ho.HaveWindMitForm;
            // Both deductibles pass through DeductibleFormatter only at the end, after the
            // Excluded text may have replaced the number.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Appends each non-blank validation message to pqMessages, except limited-issue and
        /// closed-for-new-business messages, which are stored in validationErrorHardStopMsg
        /// instead.
        /// </summary>
        private void CheckValidationErrors(QuoteResponse quoteResponse)
        {
            if (quoteResponse?.DtoValidationError == null) return;
            DtoValidationError[] dtos = quoteResponse.DtoValidationError;
            // The heading is added only when the array has more than one entry, counting blank
            // ones, so a single message appears without it.
            if (dtos?.Count() > 1)
            {
                pqMessages += Environment.NewLine + "Validation Errors:" + Environment.NewLine;
            }
            foreach (DtoValidationError dtoValidationError in dtos)
            {
                if (string.IsNullOrWhiteSpace(dtoValidationError?.Msg))
                {
                    continue;
                }
                // Matched on lower-cased text, so case does not matter; a matching message is not
                // repeated in pqMessages.
                if (dtoValidationError.Msg.ToLower().Contains("cannot issue due to limited") || dtoValidationError.Msg.ToLower().Contains("is closed for new business"))
                {
                    // Each match overwrites the last, so with several hard stops only the final
                    // one is kept.
                    validationErrorHardStopMsg = dtoValidationError.Msg;
                }
                else
                {
                    pqMessages += dtoValidationError.Msg + Environment.NewLine;
                }
            }
        }

        /// <summary>
        /// Fetches underwriting rule violations and, if there are any, records a zero quote, sets
        /// result and marks the run invalid; returns true to stop quoting and false to continue.
        /// </summary>
        protected override bool UnderwritingHardStopHit()
        {
            List<string> violations = new List<string>();
            // Requotes check the rules of the substituted form (DP3 for ho3AsDP3, DP1 for
            // dp3AsDP1) in the risk's state; a normal run checks the lead and carrier without a
            // form filter.
            if (ho3AsDP3)
                violations = QRFrontDoorClient.GetUGViolationsForLeadAndCarrierByFormTypeAndState(
                    QRGlobals.agency.Agency_Id.ToString(),
                    client.Id,
                    Carrier_Id.ToString(),
                    FormType.DP3,
                    ho.State);
            else if (dp3AsDP1)
                violations = QRFrontDoorClient.GetUGViolationsForLeadAndCarrierByFormTypeAndState(
                    QRGlobals.agency.Agency_Id.ToString(),
                    client.Id,
                    Carrier_Id.ToString(),
                    FormType.DP1,
                    ho.State);
            else
                violations = QRFrontDoorClient.GetUGViolationsForLeadAndCarrier(
                    QRGlobals.agency.Agency_Id.ToString(),
                    client.Id,
                    Carrier_Id.ToString());
            
            // An empty list means the risk passes and nothing is logged or created.
            if (violations.Count == 0) return false;
            Logging.writeLog("Risk does not meet underwriting guidelines.", LogFileName);

            string violationsStr = string.Join(Environment.NewLine, violations);
            Logging.writeLog("List of Violations:" + Environment.NewLine + violationsStr, LogFileName);

            // resultStr lists every violation on its own line; the short reason shows the
            // violation text only when there is exactly one, so two violations give the generic
            // see-messages reason.
            string resultStr = "VIP Carrier Quote" + Environment.NewLine + Environment.NewLine + violationsStr + Environment.NewLine + Environment.NewLine + "No Quote created on carrier site.";
            var type = "Risk does not meet underwriting guidelines. See Messages for full list of underwriting violations";

            if (violations.Count == 1) type = "Risk does not meet underwriting guidelines. " + violationsStr;

            // Requotes switch the PQ form and prefix the reason so the ineligible result names the
            // substituted form.
            if (ho3AsDP3)
            {
                PQ.FormType = FormType.DP3;
                type = "HO3 Quoted as DP3. " + type;
            }
            if (dp3AsDP1)
            {
                PQ.FormType = FormType.DP1;
                type = "DP3 Quoted as DP1. " + type;
            }

            // The full violation list goes in as the message text and valid is cleared so the run
            // stops here.
            CreateZeroQuote(type, "", resultStr, "");
            result = "Risk Ineligible";
            valid = false;

            return true;
        }

        /// <summary>
        /// Fills every request field from client, ho, carrier defaults and agency settings in an
        /// order that matters: user and test environment, form and state flags, dates and prior
        /// policy, package, names and contacts, address history, building data, coverages,
        /// deductibles, endorsements, discounts, wind mitigation and state-only fields. Many steps
        /// read values set by earlier ones, so moving a block can change results. It returns true
        /// at its only exit.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            if (CLI != null)
            {
                // userName is upper-cased here and compared upper-cased again later; when CLI is
                // null it stays unset.
                userName = CLI.Username.ToUpper();
            }
            // For the listed QR ids, the four test producer names switch the run to the test
            // endpoint even when the constructor flag was false.
            if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR129200700458")) &&
                (userName.ToUpper()=="TESTPRODUCER1" || userName.ToUpper()=="TESTPRODUCER2" || userName.ToUpper()=="TESTPRODUCER3" || userName.ToUpper()=="TESTPRODUCER4")
                )
            { 
                testingEnv = true; 
            }

            // The test note is appended to addDesc, which GetPackage later replaces for SILVER,
            // GOLD or DIAMOND.
            if (testingEnv)
                addDesc += " Test Environment. ";

            // Must run before anything that reads the form flags: the builder-program check, the
            // requote settings and every Get* helper below branch on HO3, HO4, HO6, DP1 and DP3.
            formType = GetFormType(ho.FormType);

            

            // At most one state flag is set; for any state other than FL, SC or GA all three stay
            // false and the state-specific helpers fall to their final branches.
            if (ho.State == "FL")
                FL = true;
            else if (ho.State == "SC")
                SC = true;
            else if (ho.State == "GA")
                GA = true;

            // This local hides the field of the same name; it holds the month-first date while it
            // is capped, and only the converted result is stored in this.policyEffectiveDate for
            // the request.
            string policyEffectiveDate;
            // For HO3, HO6 or DP3 homes whose year built gives a CF.GetYearsDifferenceFromYear
            // result of 2 or less, agency settings may supply an alternate producer login.
            if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) <= 2 && (HO3 || HO6 || DP3))
            {
                AgencyGlobals ag = QRFrontDoorClient.GetAgencyGlobals("AmericanIntegrity", "");
                FormAmericanIntegrityDefaults.AmericanIntegrityDefaults agd = new FormAmericanIntegrityDefaults.AmericanIntegrityDefaults();
                if (ag.Value != null)
                {
                    // The agency settings are stored as JSON; a null ag.Value skips this block and
                    // keeps the normal userName.
                    agd = Newtonsoft.Json.JsonConvert.DeserializeObject<FormAmericanIntegrityDefaults.AmericanIntegrityDefaults>(ag?.Value);
                    if (!string.IsNullOrWhiteSpace(agd.AmericanIntegrityUsername) && !string.IsNullOrWhiteSpace(agd.AmericanIntegrityPassword))
                    {
                        pqMessages += $"Alternate Builder Program login Credentials used on quote.{Environment.NewLine}{Environment.NewLine}";
                        addDesc += $"Quoted with Builder Program login credentials.";
                        // The alternate username replaces userName only when both username and
                        // password are present, and notes are added to pqMessages and addDesc.
                        userName = agd.AmericanIntegrityUsername.ToUpper();
                    }
                }
            }
            // customerID is a fixed value; requestID joins client.Id and a random number with a
            // hyphen, so it differs between runs for the same client.
            customerID = "BELMERO";
            requestID = $"{client.Id}-{CF.RandomNumberCreate()}";

            //----Carrier Specific Concerns
            pqMessages += $"Risk may need underwriting approval to bind.{Environment.NewLine}{Environment.NewLine}";

            // An HO3-as-DP3 requote sets the PQ form to DP3 and adds notes before any coverage is
            // mapped.
            if (ho3AsDP3)
            {
                PQ.FormType = FormType.DP3;
                // Forcing packageDefDP3 to Basic here means GetPackageDP3 returns BASIC for every
                // FL HO3-as-DP3 requote, whatever the carrier default says.
                packageDefDP3 = "Basic";
                addDesc = addDesc + "Quoted as DP3 Basic. ";
                pqMessages += "Per carrier request, based on age of home, Quoted as DP3 in addition to the HO3 quote." + "\r\n";
            }

            // The DP1 note is put in front of addDesc rather than appended, for both a true DP1
            // and a DP3-as-DP1 requote.
            if (DP1 || dp3AsDP1)
                addDesc = "Quoted as DP1 Value Guard. " + addDesc;

            // A DP3-as-DP1 requote sets the PQ form to DP1 and adds a note.
            if (dp3AsDP1)
            {
                PQ.FormType = FormType.DP1;
                pqMessages += "Per carrier request, Quoted as DP1 in addition to the DP3 quote." + Environment.NewLine;
            }

            // Both requote kinds add a note that default coverages were submitted, since the
            // helpers return fixed values for them.
            if (ho3AsDP3 || dp3AsDP1)
            {
                addDesc += " Auto-generated with default coverages by carrier. See messages for details.";
                pqMessages += "Carrier requested default coverages to be submitted for HO3 as DP3 and DP3 as DP1 requotes. Please check the coverages in quote information to see which values were changed. " + Environment.NewLine+Environment.NewLine;
            }

            #region Risk Specific Data Lookups

            // runCreditScore is true only when client.CreditPermission is exactly "Yes".
            if (client.CreditPermission == "Yes")
            {
                runCreditScore = true;
            }
            else
            {
                runCreditScore = false;
            }

            // Effective date is capped at 60 days from today
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // The date from CF.DateSetPolicyEffectiveDate is capped: if it is more than 60 days
            // away it becomes today plus 60 days in MM/dd/yyyy.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 60)
            {
                policyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
            }
            // Only the converted, capped value reaches the field used in the request and in the
            // prior-policy dates below.
            this.policyEffectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(policyEffectiveDate);

            // HU-15: Current Carrier
            if (ho.NewPurchase == "Yes")
            {
                // A new purchase sets the prior carrier text and makes the prior expiration equal
                // the new effective date; the currently-insured block below can still override the
                // expiration.
                priorCarrier = "NEW PURCHASE";
                priorPolicyExpirationDate = this.policyEffectiveDate;
                newPurchase = true;
            }
            else
            {
                // Otherwise the prior carrier comes from GetCurrentCarrier, which returns NONE
                // only when no carrier is named and the client is not currently insured.
                priorCarrier = GetCurrentCarrier(ho.CurrentCarrier);
            }

            // HU-691: Prior Expiration Date
            if (priorCarrier != "NONE" && ho.CurrentlyInsured == "Yes")
            {
                // Runs only when a prior carrier exists and ho.CurrentlyInsured is "Yes". Without
                // a stated expiration the new effective date is used, the prior effective date is
                // one year before the expiration, and the premium is parsed as a whole number from
                // CF.GetNumbersOnlyOrReturnEmpty.
                if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate))
                    priorPolicyExpirationDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PropertyCurrentPolicyExpDate);
                else
                    priorPolicyExpirationDate = this.policyEffectiveDate;

                // HU-2123
                priorPolicyEffectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(CF.AddYearFromDate(priorPolicyExpirationDate, -1));

                // HU-16: Prior Policy Premium
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(ho.CurrentAnnualPremium)))
                    priorPolicyPremium = Convert.ToInt64(CF.GetNumbersOnlyOrReturnEmpty(ho.CurrentAnnualPremium));

                // HU-3128: Current Policy Number
                if (!string.IsNullOrWhiteSpace(ho.CurrentPolicyNumber)) priorPolicyNumber = ho.CurrentPolicyNumber;

                // HU-1421
                if (SC)
                {
                    // Prior liability is mapped only for SC; elsewhere it stays null.
                    priorLiability = GetPriorLiability(ho.PriorLiabilityLimits);
                }
            }

            // Packages are chosen only in FL; elsewhere package stays null and later package tests
            // see no package. GetPackage also returns empty for forms other than HO3 and HO6.
            if (FL)
            {
                if (DP3)
                    package = GetPackageDP3(packageDefDP3);
                else
                    package = GetPackage(packageDef);
            }

            // HU-673: First Name
            firstName = client.NameFirst;
            // HU-674:Middle Name
            middleName = client.NameMiddle;
            // HU-675: Last Name
            lastName = client.NameLast;

            // A co-applicant is used only when first name, last name and birth date are all
            // non-blank; a partial co-applicant is ignored, which also keeps the entity from
            // becoming JOINT below.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
            {
                // HU-1446: Dob
                if (!string.IsNullOrEmpty(client.CoApplicantDateOfBirth))
                    coAppDateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(client.CoApplicantDateOfBirth);
                // HU-1447:
                coAppFirstName = client.CoApplicantNameFirst;
                // HU-1448:
                coAppLastName = client.CoApplicantNameLast;
                // HU-1450:
                coAppMiddleName = client.CoApplicantNameMiddle;
            }

            // HU-717: Entity Type             
            entityType = GetEntityType(client.EntityType);
            // entityName starts empty. An INDIVIDUAL with a co-applicant becomes JOINT with a
            // combined name in the form First Last and CoFirst CoLast; other entity types take
            // client.EntityName when present.
            entityName = "";
            if (entityType == "INDIVIDUAL")
            {
                if (!string.IsNullOrEmpty(coAppFirstName) && !string.IsNullOrEmpty(coAppLastName))
                {
                    entityType = "JOINT";
                    entityName = firstName + " " + lastName + " and " + coAppFirstName + " " + coAppLastName;
                }
                else
                {
                    entityName = firstName + " " + lastName;
                }
            }
            else if (!string.IsNullOrWhiteSpace(client.EntityName))
            {
                // Following info only to Non-Individuals
                // HU-719: Name
                entityName = client.EntityName;
            }
            // Contact names are filled for non-person entities only on DP1, DP3 and HO6, using the
            // primary applicant's names; HO3 and HO4 never get here because GetEntityType maps
            // them to INDIVIDUAL or JOINT.
            if (entityType != "INDIVIDUAL" && entityType != "JOINT")
            {
                if (DP1 || DP3 || HO6)
                {
                    // # HU-2242, HU-2243
                    contactFirstName = client.NameFirst;
                    contactLastName = client.NameLast;
                }
            }

            // DateTimeOffset.Parse throws FormatException on text it cannot read; an empty value
            // is skipped and leaves the default date.
            if (!string.IsNullOrEmpty(client.DateOfBirth))
                dateOfBirth = DateTimeOffset.Parse(client.DateOfBirth);

            // HU-723: Email Address
            emailAddress = CF.GetValidEMail(client.EmailAddress);

            // HU-801: Phone Name
            phoneName = firstName + " " + lastName;
            // HU-724: Phone Number
            if (!string.IsNullOrEmpty(client.PhoneNumber))
            {
                // The phone falls back from the main number to the alternate and then the cell
                // number; if all three are empty phoneNumber stays null.
                phoneNumber = client.PhoneNumber;
            }
            else
            if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
            {
                phoneNumber = client.PhoneNumberAlt;
            }
            else
            if (!string.IsNullOrEmpty(client.PhoneCell))
            {
                phoneNumber = client.PhoneCell;
            }
            // A number with more than ten digits keeps only its first ten and is reformatted; ten
            // digits or fewer are sent as entered.
            if (CF.GetNumbersOnly(phoneNumber).Length > 10)
            {
                phoneNumber = CF.FormatPhoneNumber(CF.GetNumbersOnly(phoneNumber).Substring(0, 10));
            }

            // HU-747: Insurance Score
            insuranceScore = GetInsuranceScore(client.AssumedCreditScore);
            // The insurance-score note is added for every DP3 and HO3 run, whether or not credit
            // is run.
            if (DP3 || HO3)
            {
                pqMessages += "Per carrier, when credit score is not run, quote will be created with Do Not Use for Insurance Score." + "\r\n";
            }

            // HU-749: Address 1
            mailingAddr = client.Address;
            // HU-750: Address 2
            mailingAddr2 = client.Address2;
            // HU-751: City
            mailingCity = client.City;
            // HU-752: State
            mailingState = client.State;
            // HU-753: Zip
            mailingZip = client.Zip;
            // HU-754: County
            mailingCounty = client.County;
            // HU-755: Country
            if (client.International)
            {
                // International clients send the province in the state field and a country; for
                // domestic clients mailingCountry stays null.
                mailingState = client.Province;
                mailingCountry = client.Country;
            }
            
            //HU-977: Current Address Less Than 2 years Ind
            atAddressLessThan2Years = false;
            // Residence under two years means a purchase date less than 24 months before the
            // effective date, or a new purchase, or, with neither, a home built less than two
            // years ago.
            if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
            {
                int monthsBetweenPolicyEffDateAndPurchaseDate = CF.GetMonthsDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PurchaseDate);
                if (monthsBetweenPolicyEffDateAndPurchaseDate < 24) atAddressLessThan2Years = true;
            }
            else if (ho.NewPurchase == "Yes")
            {
                atAddressLessThan2Years = true;
            }
            else
            {
                int yearsBetweenNowAndYearBuilt = CF.GetYearsDifferenceFromYear(ho.YearBuilt);
                if(yearsBetweenNowAndYearBuilt < 2) atAddressLessThan2Years = true;
            }


            // A flagged risk needs a prior address. The stored previous address is preferred, with
            // Address2 joined by two spaces; failing that the mailing address is used if its
            // digits differ from the risk address and the client is domestic. Otherwise the flag
            // is cleared. Example: mailing 12 Oak St and risk 12 Oak Ave both reduce to 12, so the
            // flag is cleared.
            if (atAddressLessThan2Years)
            {
                int cID = client.Id;
                PreviousAddress priorAddressObj = QRFrontDoorClient.GetPreviousAddress(cID.ToString(), "");
                if (priorAddressObj != null && !string.IsNullOrWhiteSpace(priorAddressObj.Address))
                {
                    priorAddress = priorAddressObj.Address;
                    if (!string.IsNullOrEmpty(priorAddressObj.Address2))
                    {
                        priorAddress += "  " + priorAddressObj.Address2;
                    }
                    priorCity = priorAddressObj.City;
                    priorCounty = priorAddressObj.County;
                    priorState = priorAddressObj.State;
                    priorZip = priorAddressObj.Zip;
                }
                else
                {
                    if (CF.GetNumbersOnly(client.Address) != CF.GetNumbersOnly(ho.Address) && !client.International)
                    {
                        priorAddress = client.Address;
                        if (!string.IsNullOrEmpty(client.Address2))
                        {
                            priorAddress += "  " + client.Address2;
                        }
                        priorCity = client.City;
                        priorCounty = client.County;
                        priorState = client.State;
                        priorZip = client.Zip;
                    }
                    else
                    {
                        atAddressLessThan2Years = false;
                    }
                }
            }

            // Construction and exterior walls both come from ho.Construction; GetConstruction may
            // also set hardiplank, which is sent in the discounts.
            constructionType = GetConstruction(ho.Construction, ho.Stories);
            exteriorWalls = GetExteriorWalls(ho.Construction);
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            //HU-775: # of Fireplaces
            fireplace = "UNKNOWN";
            // fireplace stays UNKNOWN when ho.Fireplaces is neither None nor a number other than
            // 0, so "0" gives UNKNOWN rather than NO.
            poolSpa = "NO";
            if (ho.Fireplaces == "None")
            {
                fireplace = "NO";
            }
            else if (CF.GetNumbersOnly(ho.Fireplaces) != "0")
            {
                fireplace = "YES";
            }

            // Any hot tub or jacuzzi, or a pool value other than blank or None, counts as a pool
            // or spa.
            if (ho.HotTub || ho.Jacuzzi)
            {
                poolSpa = "YES";
            }
            else if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
            {
                poolSpa = "YES";
            }
            structureType = GetStructureType(ho.StructureType);
            // DP1 always requests vandalism and malicious mischief and takes months occupied from
            // the rental term; other forms use the owner-occupied months.
            if (DP1)
            {
                vmm = true;
                monthsOccupied = GetRentalTerm(ho.underwriting.RentalTerm);
            }
            else
            {
                monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            }
            // Both spellings are checked because GetStructureType returns ROW OR TOWN HOUSE for
            // dwelling forms and ROW/TOWN HOUSE for the others; a missing or zero unit count is
            // sent as 1.
            if (structureType == "ROW/TOWN HOUSE" || structureType == "ROW OR TOWN HOUSE")
            {
                units = CF.ConvertStringToInteger(ho.UnitsInBuilding);
                if (units == 0) units = 1; //!HU-5750!
            }
            // GetUsageType also sets unitOwnersRented for a rented HO6, and occupancy is read
            // again at the end for the HO4-policy requirement.
            occupancy = GetUsageType(ho.UsageType);
            // Only DP3 sends a vacancy endorsement, true exactly when usage is Vacant.
            if (DP3)
            {
                //HU-1931: VacantEndorsement - VacancyEndorsement
                if (ho.UsageType == "Vacant")
                {
                    vacantEndorsement = true;
                }
                else
                {
                    vacantEndorsement = false;
                }
            }
            // These mappings read only ho and the form and state flags set above.
            floor = GetFloors(ho.Floor);
            distanceToHydrant = GetFireHydrant(ho.FireHydrant);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            // Short-term rental is derived from the rental term for every form, not only DP1.
            shortTermRental = GetShortTermRental(ho.underwriting.RentalTerm);
            squareFeet = CF.ConvertStringToInteger(ho.SquareFeet);
            // yearBuilt is compared with the age thresholds later and set to null only for a
            // reinforced concrete roof covering in FL.
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);

            //HU-1934- Property Managed
            //HU-1935- Owner Less Than 100 Miles Away
            if (DP1 || DP3)
            {
                // Dwelling forms send property managed No and owner within 100 miles Yes with
                // notes to verify; a rented HO6 then sets property managed Yes.
                propertyManaged = false;
                pqMessages += "Property Managed set to No for VIP Quote." + Environment.NewLine;
                ownerLT100Miles = true;
                pqMessages += "Owner Less Than 100 Miles Away set to Yes for VIP Quote. Verify and update before binding." + Environment.NewLine;
            }
            if (HO6 && ho.UsageType == "Rental")
            {
                propertyManaged = true;
                pqMessages += "Property Managed set to Yes for VIP Quote. Verify and Update before binding." + Environment.NewLine;
            }

            // HU-1117
            int? propAge = null;
            // For HO3 aged 6 to 75 by calendar year, roof settlement is forced to actual cash
            // value with forced set, so GetRoofSettlement adds no second note; other HO3 ages use
            // the submitted choice. A home 34 years old takes the forced path.
            if (HO3)
            {
                propAge = DateTime.Now.Year - yearBuilt;
                if ((propAge >= 6) && (propAge <= 75))
                {
                    roofSettlement = GetRoofSettlement("Actual Cash Value", true);
                    addDesc += " Per carrier, Roof Loss Settlement at Actual Cash Value. ";
                    pqMessages += "Per carrier, HO3 always quotes homes that are between 6-75 years old with Roof Loss Settlement at Roof Value Schedule (Actual Cash Value)." + "\r\n\r\n";
                }
                else
                {
                    roofSettlement = GetRoofSettlement(ho.RoofLossSettlement, false);
                }
            }
            else if (DP3)
            {
                // DP3 only adds notes here; roofSettlement is left null and is sent that way.
                pqMessages += "Per carrier, DP3 always quotes with Roof Loss Settlement at Roof Value Schedule (Actual Cash Value)." + "\r\n\r\n";
                addDesc += " Per carrier, DP3 always quotes with Roof Loss Settlement at Roof Value Schedule (Actual Cash Value). ";
            }

            // HU-1024: Roof Year
            if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
            {
                // Without an update year the roof is taken to be as old as the house.
                roofYear = CF.ConvertStringToInteger(ho.UpdateRoofYear);
            }
            else
            {
                roofYear = CF.ConvertStringToInteger(ho.YearBuilt);
            }

            #region Coverages
            // HU-15: Coverage A
            coverageA = CF.ConvertStringToInteger(ho.CoverageA);

            // Coverage A is raised to its minimum before any percentage is derived from it, so
            // coverage B and C amounts follow the raised value.
            coverageA = GetIncreasedCoverageA(coverageA, ho.County);

            // HU-16: Coverage BPercent
            if (!HO4 && !HO6)
            {
                // Coverage B is skipped for HO4 and HO6, leaving coverageBPct 0. A Custom choice
                // is turned into a percent from the dollar amount; requotes force 1%, which FL
                // maps to 1.
                if (ho.CoverageBPercent == "Custom")
                    covBPct = CF.GetCoverageBPercent(coverageA.ToString(), ho.CoverageB);
                else
                covBPct = ho.CoverageBPercent;

                if (ho3AsDP3 || dp3AsDP1) covBPct = "1%";

                coverageBPct = GetCoverageBPct(covBPct);
            }

            // HU-17: Coverage CPercent
            if (HO3 || (DP3 && package == "INTEGRITYSELECT"))
            {
                // HO3 and DP3 with INTEGRITYSELECT keep coverage C as a percent, taken from the
                // dollars when the choice is Custom or blank; setting covCPct here is what tells
                // later code that coverageC is a percent.
                if (ho.CoverageCPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageCPercent))
                    covCPct = CF.GetCoverageCPercent(coverageA.ToString(), ho.CoverageC);
                else
                    covCPct = ho.CoverageCPercent;

                coverageC = GetCoverageCPct(covCPct);
            }
            else
            {
                // HU-1886: Coverage C Percent
                if (ho.CoverageCPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageCPercent))
                {
                    // Other forms send coverage C in dollars: a Custom or blank choice uses the
                    // entered dollars; otherwise the percent is applied to coverage A, with 10%
                    // forced for an HO3-as-DP3 requote. Example: A 200000 at 10% gives 20000.
                    coverageC = CF.ConvertStringToInteger(ho.CoverageC);
                }
                else
                {
                    string alt = ho.CoverageCPercent;
                    if (ho3AsDP3) alt = "10%";
                    coverageC = CF.ConvertStringToInteger(CF.GetCoverageCByPercent($"{coverageA}", alt));
                }

                // HO4 has a 10000 floor, and a vacant risk is then capped at 5000, so a vacant HO4
                // ends at 5000.
                if (HO4)
                    coverageC = GetMinimumCoverageC(coverageC);

                if (ho.UsageType == "Vacant")
                {
                    if (coverageC > 5000)
                        coverageC = 5000;
                }
            }

            // A DP3-as-DP1 requote sets coverage C to 0; a DP3 with any coverage C gets limited
            // theft.
            if (dp3AsDP1) coverageC = 0;
            if (DP3 && coverageC > 0)
                limitedTheft = true;

            // HU-1210: Coverage E aka L
            if (HO3 || HO4 || HO6)
            {
                // Homeowners forms map liability and medical separately; dwelling forms map
                // liability through GetCoverageL, which also sets coverageM.
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
            }
            else
            {
                coverageL = GetCoverageL(ho.CoverageE);
            }
            // Packages raise minimums for HO3 and HO6: SILVER sets B at least 5 (HO3) and E at
            // least 300000, GOLD B at least 10 (HO3) and E at least 300000, DIAMOND B at least 20
            // and E at least 500000 for HO3 or E at least 300000 for HO6. Example: an HO3 GOLD
            // with B 2 and E 100000 goes out as 10 and 300000.
            if (HO3 || HO6)
            {
                if (package == "SILVER")
                {
                    if (HO3 && coverageBPct < 5)
                    {
                        coverageBPct = 5;
                    }
                    if (coverageE < 300000)
                    {
                        coverageE = 300000;
                    }
                }
                if (package == "GOLD")
                {
                    if (HO3 && coverageBPct < 10)
                    {
                        coverageBPct = 10;
                    }
                    if (coverageE < 300000)
                    {
                        coverageE = 300000;
                    }
                }
                if (package == "DIAMOND")
                {
                    if (HO3 && coverageBPct < 20)
                    {
                        coverageBPct = 20;
                    }
                    if (HO3 && coverageE < 500000)
                    {
                        coverageE = 500000;
                    }
                    else if (HO6 && coverageE < 300000)
                    {
                        coverageE = 300000;
                    }
                }
                // Any non-BASIC package lifts a non-zero coverageC below 70 to 70 and raises
                // coverage F below 5000 to 5000, or below 2500 to 2500 for an HO6 SILVER; a zero
                // coverageC stays 0.
                if (!string.IsNullOrEmpty(package) && package != "BASIC")
                {
                    if (coverageC < 70 && coverageC != 0)
                    {
                        coverageC = 70;
                    }
                    if (package == "SILVER" && HO6)
                    {
                        if (coverageF < 2500)
                        {
                            coverageF = 2500;
                        }
                    }
                    else
                    {
                        if (coverageF < 5000)
                        {
                            coverageF = 5000;
                        }
                    }
                }
            }
            else if (DP3)
            {
                // A DP3 with INTEGRITYSELECT and no coverageE gets 100000; for DP3 coverageE is
                // otherwise unset because only GetCoverageL runs for it.
                if (package == "INTEGRITYSELECT")
                {
                    if (coverageE == 0)
                    {
                        coverageE = 100000;
                    }
                }
            }
            #endregion

            // HU-2907: All Other Perils Deductible
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);

            // HU-18: Wind Hail Deductible
            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
            #region Lower AOP/Wind Deductibles
            // In FL with hurricane coverage, the hurricane deductible is mapped and, except for
            // requotes, replaced together with the AOP deductible by the pair from
            // CF.GetBestAOPWindCombo. Each form's candidate list uses the units
            // GetHurricaneDeductible returns for it: percents for HO3 and DP3, dollars for HO4 and
            // HO6, a mixed list for DP1.
            if (FL)
            {                
                if (ho.HurricaneDeductible != "Excluded")
                {
                    // The CF helper is given coverage C for HO4 and HO6 and coverage A for other
                    // forms.
                    int lowerDedCoverage = (HO4 || HO6) ? coverageC : coverageA;
                    // Requotes keep the fixed value from GetHurricaneDeductible, which is 2 for
                    // both requote flags.
                    if ((ho3AsDP3 || dp3AsDP1) )
                    {
                        hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, coverageA, coverageC);
                    }
                    else
                    {
                        hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, coverageA, coverageC);
                        double[] lessThanAOP;
                        double[] lessThanWind;
                        if (HO4)
                        {
                            lessThanAOP = new double[] { 250, 500, 1000 };
                            lessThanWind = new double[] { 250, 500, 1000 };
                        }
                        else
                        {
                            lessThanAOP = new double[] { 500, 1000, 2500, 5000 };

                            if (HO3)
                            {
                                lessThanWind = new double[] { 2, 3, 4, 5, 10 };
                            }
                            else if (HO6)
                            {
                                lessThanWind = new double[] { 500, 1000, 2500, 5000 };
                            }
                            else if (DP1)
                            {
                                lessThanWind = new double[] { 500, 2, 5, 10 };
                            }
                            else if (DP3)
                            {
                                lessThanWind = new double[] { 2, 5, 10 };
                            }
                            else
                            {
                                lessThanWind = new double[] { 2, 3, 4, 5, 10 };
                            }
                        }
                        // Both values are passed to the helper as text and the returned pair is
                        // converted back to integers, replacing the mapped deductibles.
                        Tuple<string, string> deds = CF.GetBestAOPWindCombo(lessThanAOP, lessThanWind, lowerDedCoverage.ToString(), aopDeductible.ToString(), hurricaneDeductible.ToString());
                        aopDeductible = CF.ConvertStringToInteger(deds.Item1);
                        hurricaneDeductible = CF.ConvertStringToInteger(deds.Item2);                        
                    }

                }
                else
                {
                    // With hurricane excluded, HO3 and DP3 also drop wind/hail: the deductible
                    // becomes null and the exclusion flag is set, while hurricaneDeductible stays
                    // 0.
                    if (HO3 || DP3)
                    {
                        windHailDeductible = null;
                        windHailExclusion = true;
                    }
                }
            }
            else if (SC)
            {
                // In SC the hurricane deductible is built from the wind/hail choice, and both
                // deductibles are then replaced from one shared candidate list mixing dollars and
                // percents, using coverage A. An Excluded choice skips this and leaves
                // hurricaneDeductible 0.
                if (ho.WindHailDeductible != "Excluded")
                {
                    hurricaneDeductible = GetHurricaneDeductible(ho.WindHailDeductible, coverageA, coverageC);
                    double[] lessThanAOP = { 500, 1000, 2500, 1, 2, 3, 5 };
                    double[] lessThanWind = { 500, 1000, 2500, 1, 2, 3, 5 };
  
                    Tuple<string, string> deds = CF.GetBestAOPWindCombo(lessThanAOP, lessThanWind, coverageA.ToString(), aopDeductible.ToString(), hurricaneDeductible.ToString());                    
                    aopDeductible = CF.ConvertStringToInteger(deds.Item1);
                    hurricaneDeductible = CF.ConvertStringToInteger(deds.Item2);
                }
            }
            #endregion
                        
            // HU-2038: Equipment Breakdown
            equipmentBreakdown = GetEquipmentBreakdown(ho.EquipmentBreakdown);

            // HU-2040: Loss Assessment
            lossAssessment = GetLossAssessment(ho.LossAssessment);

            // HU-2048: Additional Law and Ordinance
            ordinanceLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);

            // HU-2769: Computer Coverage
            if (DP3 && package == "INTEGRITYSELECT")
            {
                // Home computer coverage is 2500 for DP3 with INTEGRITYSELECT, otherwise 1000 in
                // FL; outside FL it stays null.
                computerCoverage = "2500";
            }
            else
            {
                if (FL)
                {
                    //HU-5756- default $1000 in FL
                    computerCoverage = "1000";
                }
            }

            // HU-2858: Refrigerated Contents
            if (HO4)
            {
                // Refrigerated property is sent only for HO4; other forms keep false.
                refrigeratedProperty = ho.RefrigeratedContents;
            }

            // HU-2893: Personal Injury
            personalInjury = ho.PersonalInjuryCoverage;

            // HU-2877: Personal Property Replacement Cost
            if (CF.GetNumbersOnly(ho.CoverageC) == "0")
            {
                // A raw coverage C input of 0 turns off personal property replacement cost even
                // when chosen or set by GetPackage; the note is appended without a line break.
                replacementCost = false;
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    pqMessages += "Personal Property Replacement Cost is not available when Coverage C is 0";
                }
            }
            else
            {
                // This reads ho.OptionalPersonalPropertyReplacementCost after GetPackage, which
                // sets it true for SILVER, GOLD and DIAMOND.
                replacementCost = ho.OptionalPersonalPropertyReplacementCost;
            }

            // HU-2882: Unit Owners Coverage A
            //HU-2883: Unit Owners Coverage C
            if (HO6)
            {
                // HO6 always sends unit-owners coverage A on and unit-owners coverage C off.
                unitOwnersCoverageA = true;
                unitOwnersCoverageC = false;
            }

            // HU-2910: Water Backup and Sump Overflow Amount
            if (ho.WaterBackup) waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            else waterBackup = "NONE";

            // HU-1769: Burglar Alarm
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // contentsDollars turns a percent coverage C into dollars when covCPct is set, e.g. A
            // 300000 at 50 gives 150000. A DP3 under 5000 of contents loses any burglar alarm
            // credit, while other forms except DP1 get LOCAL ALARM when GetBurglarAlarm returned
            // nothing.
            int contentsDollars = string.IsNullOrWhiteSpace(covCPct) ? coverageC : coverageA * coverageC / 100;
            if(DP3 && contentsDollars < 5000)
            {
                if(!string.IsNullOrEmpty(burglarAlarm))
                {
                    burglarAlarm = "NONE";
                    pqMessages += "Coverage C must be at least $5000 to get the Burglar Alarm discount. Burglar Alarm set to None." + Environment.NewLine;
                }
            }
            else if(!DP1 && string.IsNullOrWhiteSpace(burglarAlarm))
            {
                burglarAlarm = "LOCAL ALARM";
                pqMessages += "Per carrier, All homes get local burglar alarm credit, even if they have no alarm." + Environment.NewLine;
            }

            // HU-1770: Fire Alarm
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            // An empty fire alarm becomes LOCAL ALARM with a note; GetFireAlarm returns empty only
            // for unrecognized values outside FL, GA and SC.
            if (string.IsNullOrWhiteSpace(fireAlarm))
            {
                fireAlarm = "LOCAL ALARM";
                pqMessages += "Per carrier, All homes get local fire alarm credit, even if they have no alarm." + Environment.NewLine;
            }

            // HU-1855: Foundation
            openFoundation = GetOpenFoundation(ho.FoundationType);

            // Age flags are cumulative: a home built in 2010 sets the 2002, 2007, 2008 and 2010
            // flags but not 2012. A null yearBuilt compares false for all.
            try
            {
                if (yearBuilt >= 2002) age2002OrNewer = true;
                if (yearBuilt >= 2007) age2007OrNewer = true;
                if (yearBuilt >= 2008) age2008OrNewer = true;
                if (yearBuilt >= 2010) age2010OrNewer = true;
                if (yearBuilt >= 2012) age2012OrNewer = true;
            }
            catch { }

            // Opening protection starts at the state's no-protection value, NONE in FL and NO in
            // SC or GA, and stays null in other states.
            if (FL) { openingProtection = "NONE"; }
            else if (SC || GA) { openingProtection = "NO"; }

            // Roof fields are reset to empty strings so anything the FL or SC branches do not set
            // is sent empty rather than null.
            roofCover = "";
            roofDeck = "";
            roofDeckAttachment = "";
            roofToWallConnection = "";
            // FL wind mitigation depends on age2002OrNewer and on whether a wind-mitigation form
            // exists.
            if (FL)
            {
                if (age2002OrNewer)
                {
                    // Without a form, opening protection comes from county and age: BASIC IMPACT
                    // for the 2002 counties, then the 2007 counties, then HURRICANE IMPACT for the
                    // 2012 counties when built 2012 or later, each later match overwriting the
                    // earlier one.
                    if (!ho.HaveWindMitForm)
                    {
                        if (county2002BasicOpeningProtectionList.Contains(ho.County)) openingProtection = "BASIC IMPACT";
                        if (age2007OrNewer)
                        {
                            if (county2007BasicOpeningProtectionList.Contains(ho.County)) openingProtection = "BASIC IMPACT";
                            if (age2012OrNewer)
                            {
                                if (county2012HurricaneOpeningProtectionList.Contains(ho.County))
                                {
                                    openingProtection = "HURRICANE IMPACT";
                                }
                            }
                        }
                        // HO-3 forms built 2010 or later receive the secondary water resistance
                        // credit regardless of input, with a note.
                        if (age2010OrNewer && ho.FormType.Contains("HO-3") && FL) { secondaryWaterResistance = GetSecondaryWaterResistance("Yes"); pqMessages += $"Per carrier, quote includes SWR credit.{Environment.NewLine}"; }
                        if (!ho.FormType.Contains("Mobile Home"))
                        {
                            // openingProtection is at least NONE in FL here, so this note is added
                            // for any form whose text lacks Mobile Home.
                            if (!string.IsNullOrEmpty(openingProtection)) pqMessages += "Per Carrier, qualfiying WindMit credits found and applied." + Environment.NewLine;
                        }
                    }
                    else
                    {
                        // With a form, roof deck, opening protection and secondary water
                        // resistance come from it; HO-3 homes from 2010 on still get the credit,
                        // with the note added only when the form said No.
                        roofDeck = GetRoofDeck(ho.RoofDeckAttachment);
                        openingProtection = GetOpeningProtection(ho.OpeningProtection);
                        if (age2010OrNewer && ho.FormType.Contains("HO-3") && FL) 
                        { 
                            secondaryWaterResistance = GetSecondaryWaterResistance("Yes"); 
                            if (ho.SecondaryWaterResistance == "No") 
                                pqMessages += $"Per carrier, quote includes SWR credit.{Environment.NewLine}"; 
                        }
                        else 
                            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);

                        // Unless PreferCreditsInBelmeRo is true, a 2012-or-newer home in a
                        // 2012-list county is raised to HURRICANE IMPACT with a note, and an empty
                        // value is filled with BASIC IMPACT from the 2002 list, or the 2007 list
                        // when built 2007 or later.
                        if (!PreferCreditsInBelmeRo)
                        {
                            if (openingProtection != "HURRICANE IMPACT")
                            {
                                if (age2012OrNewer && county2012HurricaneOpeningProtectionList.Contains(ho.County))
                                {
                                    openingProtection = "HURRICANE IMPACT"; pqMessages += $"Per carrier, Opening Protection set to Hurricane Impact based on county and age of home.{Environment.NewLine}";
                                }

                                if (string.IsNullOrEmpty(openingProtection))
                                {
                                    if (county2002BasicOpeningProtectionList.Contains(ho.County)) openingProtection = "BASIC IMPACT";
                                    else if (age2007OrNewer && county2007BasicOpeningProtectionList.Contains(ho.County)) openingProtection = "BASIC IMPACT";
                                    if (openingProtection == "BASIC IMPACT") pqMessages += $"Per carrier, Opening Protection set to Basic Impact based on county and age of home.{Environment.NewLine}";
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Homes before 2002 take every wind-mitigation field from the form when one
                    // exists; otherwise they stay empty and opening protection stays NONE.
                    if (ho.HaveWindMitForm)
                    {
                        roofDeck = GetRoofDeck(ho.RoofDeckAttachment);
                        roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                        roofToWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                        openingProtection = GetOpeningProtection(ho.OpeningProtection);
                        secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                    }
                }

                // A reinforced concrete covering wins over the roof year and clears yearBuilt and
                // roofYear to null, after every age flag and the roof settlement check have used
                // them; ParseForCarrierResults then sees an empty roofYear. Otherwise a roof year
                // of 2002 or later gives FBC EQUIVALENT whatever covering was chosen.
                if (ho.RoofCovering == "Reinf Concrete Roof Deck")
                {
                    roofCover = "REINFORCED CONCRETE ROOF DECK";
                    yearBuilt = null;
                    roofYear = null;
                }
                else if (roofYear >= 2002) //overrides building code selection
                {
                    pqMessages += $"Roof Covering set to FBC based on Roof Year.{Environment.NewLine}";
                    roofCover = "FBC EQUIVALENT";
                }
                else
                {
                    roofCover = GetRoofCovering(ho.RoofCovering);
                }

                // With a form, the roof-to-wall connection is set for homes of any age.
                if (ho.HaveWindMitForm)
                {
                    roofToWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                }
            }
            else if (SC)
            {
                //-HU-1794 OpeningProtectionTypeSc
                openingProtection = GetOpeningProtection(ho.OpeningProtection);

                // SC opening protection comes from the input; roof cover, deck attachment and
                // roof-to-wall are sent only for homes built before 2008 and stay empty otherwise.
                // GetOpeningProtection reads age2008OrNewer, which is already set above.
                if (!age2008OrNewer)
                {
                    roofCover = GetRoofCovering(ho.RoofCovering);
                    roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                    roofToWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                }
            }
           
            // Terrain is sent only for HO3 and only as B or C; any other value becomes empty, and
            // a blank input leaves it null.
            if (HO3)
            {
                if (!string.IsNullOrEmpty(ho.Terrain))
                {
                    terrain = ho.Terrain;
                    if (terrain!="B" && terrain!="C")
                    {
                        terrain = "";
                    }
                }
            }

 
            // Remaining FL-only endorsements; screened enclosure coverage is requested only when
            // hurricane is not excluded.
            if (FL)
            {
                if (ho.HurricaneDeductible != "Excluded")
                {
                    screenedEnclosure = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
                }
                increasedReplacementCost = ho.IncreaseReplacementCostOnDwelling;
                // HO3 aged 0 to 5 keeps the chosen mediation/arbitration, 6 to 75 forces it on
                // with notes, and older homes leave it false; DP1, DP3 and HO6 force it on.
                if (HO3)
                {
                    int propertyAge = DateTime.Now.Year - CF.ConvertStringToInteger(ho.YearBuilt);
                    if (propertyAge >= 0 && propertyAge <= 5)
                        mediationArbitration = ho.MediationArbitration;
                    else if (propertyAge >= 6 && propertyAge <= 75)
                    {
                        mediationArbitration = true;
                        addDesc += " Carrier added Mandatory Mediation Arbitration to quote. ";
                        pqMessages += "** Carrier added Mandatory Mediation Arbitration to quote. **" + "\r\n\r\n";
                    }
                }
                if (DP1 || DP3 || HO6)
                {
                    mediationArbitration = true;
                    addDesc += " Carrier added Mandatory Mediation Arbitration to quote. ";
                    pqMessages += "** Carrier added Mandatory Mediation Arbitration to quote. **" + "\r\n\r\n";
                }
                // HO6 always excludes water damage and drops water backup, adding limited water
                // damage when the client did not choose the exclusion. Other forms over 30 years
                // get the exclusion plus limited water damage if not chosen; a water backup of
                // 5000 is dropped whenever the client chose the exclusion.
                waterDamageExclusion = ho.WaterDamageExclusion;
                int waterDamageExAge = 30;
                if (HO6)
                {
                    waterDamageExclusion = true;
                    waterBackup = "NONE";
                    if (!ho.WaterDamageExclusion)
                    {
                        limitedWaterDamage = true;
                        pqMessages += "Per carrier request, Water Damage Excluded on HO6 quotes  Quoted with Limited Water Damage included." + Environment.NewLine;
                    }
                }
                else
                if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > waterDamageExAge)
                {
                    if (!waterDamageExclusion)
                    {
                        pqMessages += "Water Damage Excluded due to age of home.  Limited Water Damage included." + Environment.NewLine;
                        limitedWaterDamage = true;
                        waterDamageExclusion = true;
                    }
                    else
                    {
                        if (waterBackup == "5000")
                        {
                            pqMessages += "When Water Damage is Excluded for homes older than " + waterDamageExAge.ToString() + " years old, Water Backup and Sump Overflow must be set to None." + Environment.NewLine;
                            waterBackup = "NONE";
                        }
                    }
                }
                else
                {
                    if (waterDamageExclusion && waterBackup == "5000")
                    {
                        pqMessages += "When Water Damage is Excluded for homes less than 30 years old, Water Backup and Sump Overflow must be set to None." + Environment.NewLine;
                        waterBackup = "NONE";
                    }
                }

                // renovate HU-2924
                proofOfUpdates = "NONE";
                // A roof updated within 10 years gives ROOF ONLY; ALL SYSTEMS also needs plumbing,
                // heating and electrical within 5 years, the roof within 5 years and a house at
                // least 15 years old. Example: roof 3 years, systems 4 years, house 20 years gives
                // ALL SYSTEMS.
                if (!string.IsNullOrEmpty(ho.UpdateRoofYear) && CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear) <= 10)
                {
                    if (!string.IsNullOrEmpty(ho.UpdatePlumbingYear) && CF.GetYearsDifferenceFromYear(ho.UpdatePlumbingYear) <= 5 &&
                       !string.IsNullOrEmpty(ho.UpdateHeatingYear) && CF.GetYearsDifferenceFromYear(ho.UpdateHeatingYear) <= 5 &&
                       !string.IsNullOrEmpty(ho.UpdateElectricalYear) && CF.GetYearsDifferenceFromYear(ho.UpdateElectricalYear) <= 5 &&
                       CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear) <= 5 &&
                        CF.GetYearsDifferenceFromYear(ho.YearBuilt) >= 15
                       )
                    {
                        proofOfUpdates = "ALL SYSTEMS";
                    }
                    else
                    {
                        proofOfUpdates = "ROOF ONLY";
                    }
                }

                // The military discount applies only to HO3, HO6 and DP3 when the industry is
                // exactly Government/Military and the occupation is one of four ranks.
                if (HO3 || HO6 || DP3)
                {
                    //HU-2943- Military
                    if (client.Industry == "Government/Military")
                    {
                        military = GetMilitaryDiscount(client.Occupation);
                    }
                }

                // Sprinklers, BCEG, sinkhole, service line and stories are set only in FL; other
                // states send their defaults, and SC sets stories to null below.
                sprinklers = GetSprinklers(ho.Sprinklers);
                bceg = GetBCEG(ho.BCEG);
                sinkholeCoverage = GetSinkholeCoverage(ho.SinkholeCoverage);
                serviceLineCoverage = GetServiceLineCoverage(ho.ServiceLine);
                stories = GetStories(ho.Stories);
            }

            // SC-only fields. The household is one adult, or two when the co-applicant has first
            // and last names, in which case the co-applicant marital status copies the applicant's
            // client.MaritalStatus.
            if (SC)
            {
                coverageD = GetCoverageDPct(ho.CoverageD);
                fungusMold = GetFungusMold(ho.FungusMold);
                identityTheft = GetIdentityTheft(ho.IdentityTheft);
                #region SC Specific Fields

                stories = null;
                numberOfAdults = 1; //send at least 1
                numberOfChildren = 0;
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                {
                    numberOfAdults = 2;
                    coAppMaritalStatus = GetMaritalStatus(client.MaritalStatus);
                }
                smoker = ho.Smokers;
                buildingCodeDiscount = ho.BuildingCodeDiscount;
                // A blank building code discount defaults to Yes for homes built 2008 or later and
                // No otherwise.
                if (string.IsNullOrWhiteSpace(buildingCodeDiscount))
                {
                    if (yearBuilt >= 2008)
                        buildingCodeDiscount = "Yes";
                    else
                        buildingCodeDiscount = "No";
                }

                #endregion
            }
            // GA sends a coverage D percent; in FL coverageD stays 0.
            if (GA)
            {
                coverageD = GetCoverageDPct(ho.CoverageD);
            }


            // Gated community is mapped in FL and SC. Animal liability is 50000 when requested,
            // except for non-rental HO3, HO6 or DP3 risks whose raw liability and medical inputs
            // are both 0, which get 0 and a note.
            if (FL || SC)
            {
                gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
                if (DP3 || HO3 || HO6)
                {
                    if (ho.DogLiability && ho.UsageType != "Rental" && CF.GetNumbersOnly(ho.CoverageE) == "0" && CF.GetNumbersOnly(ho.CoverageF) == "0")
                    {
                        animalLiabilityLimit = 0;
                        pqMessages += "Animal Liability cannot be added for Owner occupied dwellings with no Liability or Medical coverage. Coverage not included on quote." + Environment.NewLine;
                    }
                    else if(ho.DogLiability)
                    {
                        animalLiabilityLimit = 50000;
                    }
                }
            }

            // GA and SC share marital status, basement, foundation, story type and wood stove, and
            // send increased replacement cost as 25 or 0; FL uses the increasedReplacementCost
            // flag instead.
            if(GA || SC)
            {
                maritalStatus = GetMaritalStatus(client.MaritalStatus);
                basement = GetBasementPercentFinished(ho.BasementPercentFinished);
                foundation = GetFoundation(ho.FoundationType);
                storyType = GetStoryType(ho.Stories);
                woodBurningStove = SetTrueFalseToYESNO(ho.WoodBurningStove);
                if (ho.IncreaseReplacementCostOnDwelling) dwellingReplacementCost = 25;               
                else dwellingReplacementCost = 0;
            }

            // Applies only to non-HO-4 tenant-occupied risks with 12 months occupied, such as a
            // DP1 with an annual rental term.
            if (!ho.FormType.Contains("HO-4") && occupancy.ToUpper() == "TENANT" && monthsOccupied == 12)
            {                
                if (requiredHO4Policy=="Yes") requiresHO4Policy = true;
                else requiresHO4Policy = false;                
            }
            // For HO6 the note fires when the stories or floor being sent differ from the raw
            // digits in ho; since HO6 stories are raised to at least 3 and the floor to at least
            // 2, a one-story, first-floor unit triggers it, as does stories left null outside FL.
            if (HO6 && (stories != CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.Stories)) ||
                floor != CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.Floor))))
            {
                string tt = "Per carrier, Number of Stories was changed to 3 and Floor the Unit is on was changed to 2. Please validate Number of Stories and Unit Floor on site as it may effect eligibility.";
                pqMessages += tt + Environment.NewLine + Environment.NewLine;
                addDesc += tt + ", ";
            }
            #endregion
            return true;
        }

        #region General Overrides
        
        /// <summary>
        /// Turns a bool into YES or NO; used for the wood-burning-stove field in GA and SC.
        /// </summary>
        private string SetTrueFalseToYESNO(bool Submitted)
        {
            if (Submitted)
                return "YES";
            else
                return "NO";
        }
        
        /// <summary>
        /// FL returns 5000 whatever was chosen; elsewhere blank, $2,000, $5,000 and unrecognized
        /// choices give 5000, $10,000 gives 10000, and every listed choice from $15,000 to $50,000
        /// maps to 25000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            if (FL)
            {
                return "5000";
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "$2,000":
                    case "$5,000":
                        return "5000";
                    case "$10,000":
                        return "10000";
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                    case "$30,000":
                    case "$50,000":
                        return "25000";
                    default:
                        return "5000";
                }
            }
        }
        
        /// <summary>
        /// Coverage D maps to 10 for choices up to 10% and to 20 for everything else, including
        /// unknown text; used in SC and GA.
        /// </summary>
        private int GetCoverageDPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "5%":
                case "10%":
                    return 10;
                case "20%":
                case "25%":
                case "30%":
                    return 20;
                default:
                    return 20;
            }            
        }

        /// <summary>
        /// Maps the SC prior liability limit to the carrier's bands; an unlisted value returns
        /// empty.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            switch(Submitted)
            {
                case "$100,000":
                case "$200,000":
                    return "LESS THAN 300000";
                case "$300,000":
                    return "300000";
                case "$400,000":                
                case "$500,000":
                    return "GREATER THAN 300000";
                case "First Time Home Buyer":
                    return "FIRST TIME HOME BUYER";
                case "No Prior Liability Limit":
                    return "LAPSE GREATER THAN OR EQUAL 30 DAYS ";
                default:
                    return "";
            }
        }
        
        // SC and GA specific
        private string GetBasementPercentFinished(string Submitted)
        {
            // A null or empty value means no basement (NONE), while 0% means an unfinished one;
            // any unlisted percentage gives UNKNOWN.
            switch (Submitted)
            {
                case null:
                case "":
                    return "NONE";
                case "0%":
                    return "UNFINISHED";
                case "25%":
                case "50%":
                case "75%":
                    return "PARTIALLY FINISHED";
                case "100%":
                    return "FINISHED";
                default:
                    return "UNKNOWN";
            }
        }

        // SC and GA specific
        private string GetStoryType(string Submitted)
        {
            // Half stories round up (1.5 to 2 STORY, 2.5 to 3 STORY), 4 is capped at 3 STORY, and
            // unknown values default to 1 STORY.
            switch (Submitted)
            {
                case "1":
                    return "1 STORY";
                case "1.5":
                case "2":
                    return "2 STORY";
                case "2.5":
                case "3":
                    return "3 STORY";
                case "4":
                    return "3 STORY";
                case "Bi-Level":
                    return "BI-LEVEL";
                case "Tri-Level":
                    return "TRI-LEVEL";
                default:
                    return "1 STORY";
            }
        }

        // Applicant marital status  HU-2178
        //codeType: MARITALSTATUS | values: SINGLE, MARRIED, WIDOWED, DIVORCED, SEPARATED, DOMESTIC PARTNER
        private string GetMaritalStatus(string Submitted)
        {
            // An unrecognized or empty status defaults to MARRIED.
            switch (Submitted)
            {
                case "Single":
                    return "SINGLE";
                case "Married":
                    return "MARRIED";
                case "Widowed":
                    return "WIDOWED";
                case "Divorced":
                    return "DIVORCED";
                case "Separated":
                    return "SEPARATED";
                case "Domestic Partner":
                    return "DOMESTIC PARTNER";
                default:
                    return "MARRIED";
            }
        }

        // HU-2494
        internal static bool GetMilitaryDiscount(string Submitted)
        {
            // True only for the four listed military ranks; the caller already requires the
            // military industry.
            switch (Submitted)
            {
                case ("Enlisted Military Personnel (E1-4)"):
                case ("NCO (E5-9)"):
                case ("Officer-Commissioned"):
                case ("Officer-Warrant"):
                    return true;
                default:
                    return false;
            }
        }

        // HU-1570
        private string GetPackage(string Submitted)
        {
            // Returns empty for forms other than HO3 and HO6. Rental and hurricane-excluded risks
            // are forced to BASIC, with a note when another package was chosen. SILVER, GOLD and
            // DIAMOND also set ho.OptionalPersonalPropertyReplacementCost to true and replace
            // addDesc with the package text, discarding what addDesc held, such as the
            // test-environment note.
            if (!(HO3 || HO6))
            {
                return "";
            }
            else
            {
                if (ho.UsageType == "Rental")
                {
                    if (Submitted != "None" && Submitted != "Basic") pqMessages += "Tenant Occupied dwellings must be quoted with the Basic package." + Environment.NewLine;
                    return "BASIC";
                }
                else if (ho.HurricaneDeductible == "Excluded")
                {
                    if (Submitted != "None" && Submitted != "Basic") pqMessages += "When Hurricane Deductible is excluded, the risk must be quoted with the Basic package." + Environment.NewLine;
                    return "BASIC";
                }
                else
                {
                    switch (Submitted)
                    {
                        case "Basic":
                        case "None":
                            return "BASIC";
                        case "Silver":
                            //HU-2934- Personal Property Replacement Cost w/ Silver, Gold, or Diamond package
                            ho.OptionalPersonalPropertyReplacementCost = true;
                            addDesc = "Quote includes Silver Package. ";
                            return "SILVER";
                        case "Gold":
                            //HU-2934- Personal Property Replacement Cost w/ Silver, Gold, or Diamond package
                            ho.OptionalPersonalPropertyReplacementCost = true;
                            addDesc = "Quote includes Gold Package. ";
                            return "GOLD";
                        case "Diamond":
                            //HU-2934- Personal Property Replacement Cost w/ Silver, Gold, or Diamond package
                            ho.OptionalPersonalPropertyReplacementCost = true;
                            addDesc = "Quote includes Diamond Package. ";
                            return "DIAMOND";
                        default:
                            return "BASIC";
                    }
                }
            }
        }

        // HU-1570
        private string GetPackageDP3(string Submitted)
        {
            // INTEGRITYSELECT is refused for rental and vacant risks with a note and quoted as
            // BASIC; otherwise it is kept, with an addDesc note except on HO3-as-DP3 requotes.
            // Unknown or empty names give BASIC.
            switch (Submitted)
            {
                case "Basic":
                case "None":
                    return "BASIC";
                case "Integrity Select":
                    if (ho.UsageType == "Rental" || ho.UsageType == "Vacant")
                    {
                        pqMessages += "Integrity Select package is only available for Owner Occupied risks. Quoted with Basic package.";
                        return "BASIC";
                    }
                    else
                    {
                        if (!ho3AsDP3)
                        {
                            addDesc = addDesc + "Quote includes Integrity Select package. ";
                        }
                        return "INTEGRITYSELECT";
                    }
                default:
                    return "BASIC";
            }
        }

        // HU-361
        private string GetDistanceToCoast(string Submitted)
        {
            // Converts a numeric distance in miles to a band label; under one mile it is converted
            // to feet (miles times 5280) for finer bands, so 0.1 miles is 528 feet and returns the
            // 501-1000 FEET band. Non-numeric or blank input, or any exception, returns empty.
            try
            {
                if (!string.IsNullOrWhiteSpace(Submitted) && CF.IsNumeric(Submitted))
                {
                    double distanceToCoast = Convert.ToDouble(Submitted);
                    if (distanceToCoast < 1)
                    {
                        double distCoastFeet = distanceToCoast * 5280;
                        if (distCoastFeet < 500)
                            return "0-500 FEET";
                        else if (distCoastFeet < 1000)
                            return "501-1000 FEET";
                        else if (distCoastFeet < 1500)
                            return "1001-1500 FEET";
                        else if (distCoastFeet < 2000)
                            return "1501-2000 FEET";
                        else if (distCoastFeet < 2500)
                            return "2001-2500 FEET";
                        else
                            return "2501 FEET TO LESS THAN 1 MILE";
                    }
                    else if (distanceToCoast < 2)
                        return "1 MILE TO LESS THAN 2 MILES";
                    else if (distanceToCoast < 3)
                        return "2 MILES TO LESS THAN 3 MILES";
                    else if (distanceToCoast < 4)
                        return "3 MILES TO LESS THAN 4 MILES";
                    else if (distanceToCoast < 5)
                        return "4 MILES TO LESS THAN 5 MILES";
                    else if (distanceToCoast < 10)
                        return "5 MILES TO LESS THAN 10 MILES";
                    else if (distanceToCoast < 15)
                        return "10 MILES TO LESS THAN 15 MILES";
                    else if (distanceToCoast < 20)
                        return "15 MILES TO LESS THAN 20 MILES";
                    else if (distanceToCoast < 25)
                        return "20 MILES TO LESS THAN 25 MILES";
                    else if (distanceToCoast < 30)
                        return "25 MILES TO LESS THAN 30 MILES";
                    else
                        return "30 MILES AND GREATER";
                }                
            }
            catch { }
            //return default
            return "";
        }

        // HU-15
        private string GetCurrentCarrier(string Submitted)
        {
            // A blank carrier becomes NONE when the client is not currently insured and OTHER
            // otherwise.
            if (string.IsNullOrEmpty(Submitted))
            {
                if (ho.CurrentlyInsured == "No")
                    return "NONE";
                else
                    return "OTHER";
            }
            else
            {
                // The name is lower-cased, spaces removed and passed through
                // CF.RemoveSpecialCharacters, then tested by substring in a fixed order where the
                // first match wins, so a name containing two keys maps to the earlier one; no
                // match gives OTHER.
                string tempValue = CF.RemoveSpecialCharacters(Submitted.ToLower().Replace(" ", ""));
                //these are the source values from the list we use
                if (tempValue.Contains("statefarm"))
                {
                    return "STATE FARM";
                }
                else if (tempValue.Contains("aaa"))
                {
                    return "AAA";
                }
                else if (tempValue.Contains("americanintegrity"))
                {
                    return "AMERICAN INTEGRITY";
                }
                else if (tempValue.Contains("americanstrategic") || tempValue.Contains("asi"))
                {
                    return "ASI";
                }
                else if (tempValue.Contains("arkroyal"))
                {
                    return "ARK ROYAL";
                }
                else if (tempValue.Contains("castlekey") || tempValue.Contains("allstate"))
                {
                    return "CASTLE KEY/ALLSTATE";
                }
                else if (tempValue.Contains("citizen"))
                {
                    return "CITIZENS";
                }
                else if (tempValue.Contains("cypress"))
                {
                    return "CYPRESS";
                }
                else if (tempValue.Contains("farmbureau"))
                {
                    return "FARM BUREAU";
                }
                else if (tempValue.Contains("federated"))
                {
                    return "FEDERATED";
                }
                else if (tempValue.Contains("firstprotective"))
                {
                    return "FIRST PROTECTIVE";
                }
                else if (tempValue.Contains("floridafamily"))
                {
                    return "FLORIDA FAMILY";
                }
                else if (tempValue.Contains("floridapenn"))
                {
                    return "FLORIDA PENN";
                }
                else if (tempValue.Contains("gulfstream"))
                {
                    return "GULFSTREAM";
                }
                else if (tempValue.Contains("heritage"))
                {
                    return "HERITAGE";
                }
                else if (tempValue.Contains("homeownerschoice"))
                {
                    return "HOMEOWNERS CHOICE";
                }
                else if (tempValue.Contains("olympus"))
                {
                    return "OLYMPUS";
                }
                else if (tempValue.Contains("safeharbor"))
                {
                    return "SAFE HARBOR";
                }
                else if (tempValue.Contains("sawgrass"))
                {
                    return "SAWGRASS";
                }
                else if (tempValue.Contains("saintjohns"))
                {
                    return "SAINT JOHNS";
                }
                else if (tempValue.Contains("securityfirst"))
                {
                    return "SECURITY FIRST";
                }
                else if (tempValue.Contains("southernfidelity"))
                {
                    return "SOUTHERN FIDELITY";
                }
                else if (tempValue.Contains("towerhill"))
                {
                    return "TOWER HILL";
                }
                else if (tempValue.Contains("univeralpc"))
                {
                    return "UNIVERAL P&C";
                }
                else if (tempValue.Contains("usaa"))
                {
                    return "USAA";
                }
                else
                {
                    return "OTHER";
                }
            }
        }
        
        // HU-586
        private string GetSinkholeCoverage(bool Submitted)
        {
            // Sinkhole coverage is sent as 10 when chosen and NOT APPLICABLE otherwise.
            if (Submitted)
                return "10";
            else
                return "NOT APPLICABLE";
        }
        
        // HU-717
        private string GetEntityType(string Submitted)
        {
            // Individual, Corporation, Estate, INC, LLC, Trust
            if (HO3 || HO4)
            {
                // HO3 and HO4 map every business or trust entity to JOINT; HO6 maps business types
                // to LLC and trusts to JOINT; other forms keep distinct CORPORATION, ESTATE, LLC
                // and TRUST values. Unknown text is INDIVIDUAL in all three.
                switch (Submitted)
                {
                    case "Individual":
                        return "INDIVIDUAL";
                    case "Corporation":
                    case "Entity":
                    case "Estate":
                    case "INC":
                    case "LLC":                   
                    case "Trust":
                        return "JOINT";
                    default:
                        return "INDIVIDUAL";
                }
            }
            else if (HO6)
            {
                switch (Submitted)
                {
                    case "Individual":
                        return "INDIVIDUAL";
                    case "Corporation":
                    case "Entity":
                    case "Estate":
                    case "INC":
                    case "LLC":
                        return "LLC";
                    case "Trust":
                        return "JOINT";
                    default:
                        return "INDIVIDUAL";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Individual":
                        return "INDIVIDUAL";
                    case "Corporation":
                    case "Entity":
                        return "CORPORATION";
                    case "Estate":
                        return "ESTATE";
                    case "INC":
                        return "CORPORATION";
                    case "LLC":
                        return "LLC";
                    case "Trust":
                        return "TRUST";
                    default:
                        return "INDIVIDUAL";
                }
            }
        }
        
        // #1764
        private string GetRoofSettlement(string Submitted, bool forced)
        {
            // forced suppresses the notes when the caller has already added its own; anything
            // other than Actual Cash Value, including empty, gives REPLACEMENT COST.
            switch (Submitted)
            {
                case "Actual Cash Value":
                    if (!forced)
                    {
                        addDesc += " Roof Loss Settlement at Roof Value Schedule (Actual Cash Value). ";
                        pqMessages += "Roof Loss Settlement at Roof Value Schedule (Actual Cash Value)." + "\r\n\r\n";
                    }
                    return "ACTUAL CASH VALUE";
                case "Replacement Cost":
                    return "REPLACEMENT COST";
                default:
                    return "REPLACEMENT COST";
            }
        }

        // HU-747
        private string GetInsuranceScore(string Submitted)
        {
            // FL and SC use different score ranges in their labels; a missing or unknown score
            // adds a note and uses the better-than-average band. Other states return the FL
            // better-than-average label without a note.
            if (FL)
            {
                switch (Submitted)
                {
                    case ("Excellent"):
                        return "Excellent (850-899)";
                    case ("Very Good"):
                        return "Better Than Average (750-849)";
                    case ("Average"):
                        return "Average (700-749)";
                    case ("Below Average"):
                    case ("Poor"):
                        return "Below Average (Less Than 700)";
                    default:
                        pqMessages += "Per carrier, quoted with Better than Average Insurance Score since no credit score was entered in BelmeRo.\r\n";
                        return "Better Than Average (750-849)";
                }
            }
            else if (SC)
            {
                switch (Submitted)
                {
                    case ("Excellent"):
                        return "Excellent (851-900)";
                    case ("Very Good"):
                        return "Better Than Average (751-850)";
                    case ("Average"):
                        return "Average (701-750)";
                    case ("Below Average"):
                    case ("Poor"):
                        return "Below Average (700 or Less)";
                    default:
                        pqMessages += "Per carrier, quoted with Better than Average Insurance Score since no credit score was entered in BelmeRo.\r\n";
                        return "Better Than Average (751-850)";
                }
            }
            return "Better Than Average (750-849)";
        }
        
        // #HU-601
        private string GetFormType(string Submitted)
        {
            // Sets the form flags from the form text; the requote flags override the text, with
            // ho3AsDP3 checked first. HO3 and DP3 are reset on entry, but HO4, HO5, HO6 and DP1
            // are only set, never cleared. HO-8, mobile home forms and unknown text return empty
            // with no flag set.
            HO3 = false;
            if (ho3AsDP3)
            {
                DP3 = true;
                return "DP3";
            }
            else
            {
                DP3 = false;
                if (dp3AsDP1)
                {
                    DP1 = true;
                    return "DP1";
                }
                else
                {
                    switch (Submitted)
                    {
                        case "HO-3: Home Owners Policy":
                            HO3 = true;
                            return "HO3";
                        case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                            HO4 = true;
                            return "HO4";
                        case "HO-5: Comprehensive Home Owners Policy":
                            HO5 = true;
                            return "HO5";
                        case "HO-6: Condo Owners Policy":
                            HO6 = true;
                            return "HO6";
                        case "HO-8: Actual Cash Value":
                            return "";
                        case "DP-1: Dwelling Fire (Basic)":
                            DP1 = true;
                            return "DP1";
                        case "DP-3 Dwelling Fire/Renters":
                            DP3 = true;
                            return "DP3";
                        case "MHO: Mobile Home Owners Policy":
                            return "";
                        case "MDP: Mobile Home Dwelling Fire/Renters":
                            return "";
                    }
                }
                return "";
            }
        }

        // #1962
        private string GetUsageType(string Submitted)
        {
            // HO4 is always TENANT. Primary, secondary and seasonal use are OWNER; rental is
            // TENANT and marks a rented HO6 unit; unknown usage is TENANT for DP1 and DP3 and
            // OWNER otherwise.
            if (HO4)
            {
                return "TENANT";
            }
            else
            {
                switch (Submitted)
                {
                    case "Primary":
                    case "Secondary":
                    case "Seasonal":
                        return "OWNER";
                    case "Rental":
                        //HU-1638
                        if (HO6)
                        {
                            unitOwnersRented = true;
                        }
                        return "TENANT";
                    case "Vacant":
                        return "VACANT";
                    default:
                        if (DP1 || DP3)
                            return "TENANT";
                        else
                            return "OWNER";
                }
            }
        }

        // # #1966
        private bool GetShortTermRental(string Submitted)
        {
            // Any rental term shorter than annual counts as short-term; Annual and unknown terms
            // do not.
            switch (Submitted)
            {
                case "Daily":
                case "Weekly":
                case "Monthly":
                case "Quarterly":
                case "Semi-Annual":
                    return true;
                case "Annual":
                    return false;
            }
            return false;
        }

        // #1809
        private int GetMonthsOccupied(string Submitted)
        {
            // Plain month counts 0 to 12 pass through; the banded answers map to 12, 8 and 3, and
            // anything else to 12.
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                case "12":
                    return CF.ConvertStringToInteger(Submitted);
                case "9 months or more":
                    return 12;
                case "4 - 8 months":
                    return 8;
                case "0 - 3 months":
                    return 3;
                default:
                    return 12;
            }
        }

        // #1966
        private int GetRentalTerm(string Submitted)
        {
            // Daily, weekly and monthly terms give 7 months occupied, quarterly and semi-annual 5,
            // annual and unknown 12; only DP1 calls this.
            switch (Submitted)
            {
                case "Daily":
                case "Weekly":
                case "Monthly":
                    return 7;             
                case "Quarterly":
                case "Semi-Annual":
                    return 5;
                case "Annual":
                    return 12;
                default:
                    return 12;
            }
        }

        // #1785
        private string GetStructureType(string Submitted)
        {
            // Each form family has its own labels: dwelling forms spell ROW OR TOWN HOUSE, map
            // condos and apartments to SINGLE FAMILY and mobile homes to MODULAR HOME; HO4 uses
            // MULTI FAMILY and APARTMENT; other forms use ROW/TOWN HOUSE for attached units.
            // Mobile home gives empty outside dwelling forms.
            if (DP1 || DP3)
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "SINGLE FAMILY";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "ROW OR TOWN HOUSE";
                    case "Duplex":
                        return "DUPLEX";
                    case "Triplex":
                        return "TRIPLEX";
                    case "Quadplex":
                        return "QUADPLEX";
                    case "Condo":
                    case "Apartment":
                        return "SINGLE FAMILY";
                    case "Mobile Home":
                        return "MODULAR HOME";
                    default:
                        return "SINGLE FAMILY";
                }
            }
            else if (HO4)
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "SINGLE FAMILY";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "ROW OR TOWN HOUSE";
                    case "Duplex":
                        return "DUPLEX";
                    case "Triplex":
                    case "Quadplex":
                    case "Condo":
                        return "MULTI FAMILY";
                    case "Apartment":
                        return "APARTMENT";
                    case "Mobile Home":
                        return "";
                    default:
                        return "APARTMENT";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "SINGLE FAMILY";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "ROW/TOWN HOUSE";
                    case "Duplex":
                        return "DUPLEX";
                    case "Triplex":
                    case "Quadplex":
                    case "Condo":
                    case "Apartment":
                        return "ROW/TOWN HOUSE";
                    case "Mobile Home":
                        return "";
                    default:
                        return "SINGLE FAMILY";
                }
            }
        }

        // #1784
        private int GetStories(string Submitted)
        {
            // For an APARTMENT structure or HO6, stories come from the digits of ho.Stories with a
            // minimum of 1, and HO6 is raised to at least 3, so a 2-story HO6 is sent as 3. Other
            // risks map half stories up and split levels to 2 or 3, falling back to the digits of
            // the input.
            if(structureType == "APARTMENT" || HO6)
            {
                //minimum value of 1 for APARTMENT and HO6, at least 3 for HO6
                int intStories = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.Stories));
                if (intStories < 1) intStories = 1;
                if(HO6 && intStories <= 2) intStories = 3;
                return intStories;
            }
            else
            {
                switch (Submitted)
                {
                    case "1":
                        return 1;
                    case "1.5":
                    case "2":
                        return 2;
                    case "2.5":
                    case "3":
                        return 3;
                    case "4":
                        return 4;
                    case "Bi-Level":
                        return 2;
                    case "Tri-Level":
                        return 3;
                }
                return CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
            }
        }

        // #1780
        private int GetFloors(string submitted)
        {
            // Only HO4 and HO6 send a floor; others get 0. The floor is at least 1 and HO6 at
            // least 2, so a ground-floor HO6 unit is sent as floor 2.
            if (!(HO4 || HO6)) return 0;
            int floorResult = CF.ConvertStringToInteger(CF.GetNumbersOnly(submitted));
            if(floorResult < 1) floorResult = 1;
            if (HO6 && floorResult < 2) floorResult = 2;
            return floorResult;
        }

        // #1809/#2020
        private string GetRoofMaterial(string Submitted)
        {
            // GA and SC keep distinct tile and architectural labels; HO3, HO4 and DP3 group all
            // tiles as CONCRETE/CLAY TILE; other forms group tile and metal as TILE/METAL. Asphalt
            // shingle maps to OTHER and unknown text to 3 TAB COMPOSITION SHINGLE in every set.
            if (GA || SC)
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "OTHER";
                    case "Composite Shingle":
                        return "3 TAB COMPOSITION SHINGLE";
                    case "Architectural Shingles":
                        return "ARCHITECTURAL SHINGLES";
                    case "Wood Shingle":
                        return "WOOD SHINGLE";
                    case "Barrel Tile":
                        return "BARREL TILE";
                    case "Flat Tile":
                        return "FLAT TILE";
                    case "Tile":
                    case "Tile-Concrete":
                        return "CONCRETE TILE";
                    case "Metal":
                        return "METAL";
                    case "Tar and Gravel":
                        return "TAR AND GRAVEL";
                    case "Rubber":
                    case "Rolled Roofing":
                        return "RUBBER MEMBRANE";
                    case "Poured Concrete":
                        return "POURED CONCRETE";
                    case "Superior Construction w/Poured Concrete":
                        return "SUPERIOR W/POURED CONCRETE";
                    case "Other":
                        return "OTHER";
                    default:
                        return "3 TAB COMPOSITION SHINGLE";
                }
            }
            else if(HO3 || HO4 || DP3)
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "OTHER";
                    case "Composite Shingle":
                        return "3 TAB COMPOSITION SHINGLE";
                    case "Architectural Shingles":
                        return "ARCHITECTURAL COMPOSITION SHINGLE";
                    case "Wood Shingle":
                        return "WOOD SHINGLE";
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return "CONCRETE/CLAY TILE";
                    case "Metal":
                        return "METAL";
                    case "Tar and Gravel":
                        return "TAR AND GRAVEL";
                    case "Rubber":
                    case "Rolled Roofing":
                        return "ROLLED/BITUMEN";
                    case "Poured Concrete":
                    case "Superior Construction w/Poured Concrete":
                    case "Other":
                        return "OTHER";
                    default:
                        return "3 TAB COMPOSITION SHINGLE";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "OTHER";
                    case "Composite Shingle":
                        return "3 TAB COMPOSITION SHINGLE";
                    case "Architectural Shingles":
                        return "ARCHITECTURAL COMPOSITION SHINGLE";
                    case "Wood Shingle":
                        return "WOOD SHINGLE";
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                    case "Metal":
                        return "TILE/METAL";
                    case "Tar and Gravel":
                        return "TAR AND GRAVEL";
                    case "Rubber":
                    case "Rolled Roofing":
                        return "ROLLED/BITUMEN";
                    case "Poured Concrete":
                    case "Superior Construction w/Poured Concrete":
                    case "Other":
                        return "OTHER";
                    default:
                        return "3 TAB COMPOSITION SHINGLE";
                }
            }
        }

        // #1885
        private string GetExteriorWalls(string Submitted)
        {
            // Mixed masonry/frame values recurse: 75/25 uses the masonry material, 67/33 and 50/50
            // the frame material. Hardiplank depends on state, and unlisted values are UNKNOWN.
            switch (Submitted)
            {
                case "Concrete Block":
                    return "CONCRETE";
                case "Concrete Block - Stucco":
                    return "STUCCO";
                case "Solid Brick":
                    return "BRICK";
                case "Solid Stone":
                    return "STONE";
                case "Frame":
                    return "UNKNOWN";
                case "Frame - Stucco":
                    return "STUCCO";
                case "Aluminum Siding":
                    return "ALUMINUM";
                case "Vinyl Siding":
                    return "VINYL";
                case "Wood Siding":
                    return "WOOD";
                case "Hardiplank Siding":
                    if (FL) return "WOOD";
                    else if (GA) return "STUCCO (HARDBOARD)";
                    else if (SC) return "STUCCO (HARDIPLANK)";
                    else return "WOOD";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "STUCCO";
                case "Logs":
                case "Asbestos":
                    return "UNKNOWN";
                case "Superior":
                    return "UNKNOWN";
                case "Masonry 75% - Frame 25%":
                    return GetExteriorWalls(ho.MasonryConstruction);
                case "Masonry 67% - Frame 33%":
                case "Masonry 50% - Frame 50%":
                    return GetExteriorWalls(ho.FrameConstruction);
                default:
                    return "UNKNOWN";
            }
        }

        // #1796
        private string GetConstruction(string Submitted, string stories)
        {
            // nfStories is used only by the default branch. Hardiplank, directly or as the frame
            // part of a mixed wall, sets the hardiplank field. Mixed walls recurse as in
            // GetExteriorWalls. Unknown material is chosen from form and stories, e.g. an HO6 with
            // 4 stories gives MASONRY and with 6 gives SUPERIOR.
            int nfStories = CF.ConvertStringToInteger(stories);
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "MASONRY";
                case "Superior":
                    return "SUPERIOR";
                case "Frame":
                    return "FRAME";
                case "Frame - Stucco":
                    if (HO4)
                        return "FRAME";
                    else
                        return "MASONRY VENEER";
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":                                        
                    return "FRAME";
                case "Hardiplank Siding":
                    hardiplank = true;
                    if (HO4)
                        return "FRAME";
                    else 
                        return "MASONRY VENEER";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    if (HO4)
                        return "FRAME";
                    else 
                        return "MASONRY VENEER";
                case "Logs":
                case "Asbestos":
                    return "FRAME";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    if (ho.FrameConstruction == "Hardiplank Siding") hardiplank = true;
                    return GetConstruction(ho.FrameConstruction, stories);
                case "Masonry 75% - Frame 25%":
                    if (ho.FrameConstruction == "Hardiplank Siding") hardiplank = true;
                    return GetConstruction(ho.MasonryConstruction, stories);
                default:
                    if (HO3 || DP3)
                        if (nfStories >= 2) return "MASONRY VENEER"; else return "FRAME";
                    else if (HO4)
                        return "FRAME";
                    else if (HO5)
                        if (nfStories == 1) return "FRAME"; else return "MASONRY VENEER";
                    else if (HO6)
                        if (nfStories <= 2) return "FRAME"; else if (nfStories <= 5) return "MASONRY"; else return "SUPERIOR"; //HU-1637: ConstructionCode
                    else return "MASONRY";
            }
        }

        // #1759
        private string GetBCEG(string Submitted)
        {
            // Codes 1 to 9 are accepted with or without a leading zero; 98, 99 and anything
            // unlisted give UNGRADED.
            switch (Submitted)
            {
                case "1":
                case "01":
                    return "1";
                case "2":
                case "02":
                    return "2";
                case "3":
                case "03":
                    return "3";
                case "4":
                case "04":
                    return "4";
                case "5":
                case "05":
                    return "5";
                case "6":
                case "06":
                    return "6";
                case "7":
                case "07":
                    return "7";
                case "8":
                case "08":
                    return "8";
                case "9":
                case "09":
                    return "9";
                case "10":
                    return "10";
                case "98":
                case "99":
                    return "UNGRADED";
                default:
                    return "UNGRADED";
            }
        }

        // #1800
        private string GetFoundation(string Submitted)
        {
            // 25% and 50% crawl spaces are lattice, 100% is enclosed, and basement or unknown
            // types are UNKNOWN.
            switch (Submitted)
            {
                case "Slab":
                    return "CONCRETE SLAB";
                case "Open Foundation":
                    return "OPEN FOUNDATION";
                case "Crawl Space (25%)":
                    return "LATTICE CRAWL SPACE";
                case "Crawl Space (50%)":
                    return "LATTICE CRAWL SPACE";
                case "Crawl Space (100%)":
                    return "ENCLOSED CRAWL SPACE";
                case "Piers (elevated)":
                    return "PILINGS";
                case "Basement":
                    return "UNKNOWN";
                default:
                    return "UNKNOWN";
            }
        }

        // HU-1855                            
        private bool GetOpenFoundation(string Submitted)
        {
            // Any crawl space, open foundation or piers count as open for the discount; slab,
            // basement and unknown do not.
            switch (Submitted)
            {
                case "Slab":
                    return false;
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                case "Piers (elevated)":
                    return true;
                case "Basement":
                    return false;
                default:
                    return false;
            }
        }

        // #1788
        private string GetRoofShape(string Submitted)
        {
            // Only hip, and gable in FL, keep their own labels; everything else, including flat,
            // is OTHER.
            switch (Submitted)
            {
                case "Hip":
                    return "HIP";
                case "Flat":
                    return "OTHER";
                case "Gable":
                    if (FL) return "GABLE";
                    else return "OTHER";
                default:
                    return "OTHER";
            }
        }

        // HU-16
        private int GetIncreasedCoverageA(int CovA, string County)
        {
            // Returns coverage A raised to a minimum: 100000 in GA and SC; in FL it depends on
            // form and county. HO3 checks its lists in order (350000, 500000, 200000, else
            // 250000), DP1 uses 150000, 250000 or 100000, DP3 350000 or 150000. Example: FL HO3 in
            // Lee with 300000 returns 350000. Other cases, and a null county making ToUpper throw,
            // return CovA.
            List<string> methodBCountiesHO3 = new List<string>() { "DUVAL", "HILLSBOROUGH", "LAKE", "MARION", "ORANGE", "OSCEOLA", "SEMINOLE", "SUMTER" };
            List<string> methodADPCountiesDP1 = new List<string>() { "PALM BEACH" };
            List<string> methodADPCountiesDP3 = new List<string>() { "PALM BEACH" };
            List<string> methodDPCounties = new List<string>() { "BAY", "CALHOUN", "ESCAMBIA", "FRANKLIN", "GADSDEN", "GULF", "HOLMES", "JACKSON", "JEFFERSON", "LEON", "LIBERTY", "MADISON", "OKALOOSA", "SANTA ROSA", "TAYLOR", "WAKULLA", "WALTON", "WASHINGTON" };
            List<string> EasternPanCounties = new List<string>() { "HILLSBOROUGH", "LEE", "PASCO" };
            List<string> WindstormExposureCodeA = new List<string>() { "PALM BEACH" }; //Code A counties
            try
            {
                if (GA || SC)
                {
                    if (CovA < 100000) return 100000;
                    else return CovA;
                }
                else if (FL)
                {
                    if (HO3)
                    {
                        if (EasternPanCounties.Contains(County.ToUpper()))
                        {
                            if (CovA < 350000)
                                return 350000;
                        }
                        else if (WindstormExposureCodeA.Contains(County.ToUpper()))
                        {
                            if (CovA < 500000)
                                return 500000;
                        }
                        else if (methodDPCounties.Contains(County.ToUpper()))
                        {
                            if (CovA < 200000)
                                return 200000;
                        }
                        else
                        {
                            if (CovA < 250000)
                                return 250000;
                        }
                    }
                    else if (DP1)
                    {
                        if (methodBCountiesHO3.Contains(ho.County.ToUpper()))
                        {
                            if (CovA < 150000)
                                return 150000;
                        }
                        else if (methodADPCountiesDP1.Contains(ho.County.ToUpper()))
                        {
                            if (CovA < 250000)
                                return 250000;
                        }
                        else if (CovA < 100000)
                        {
                            return 100000;
                        }
                    }
                    else if (DP3)
                    {
                        if (methodADPCountiesDP3.Contains(ho.County.ToUpper()))
                        {
                            if (CovA < 350000)
                                return 350000;
                        }
                        else
                        {
                            if (CovA < 150000)
                                return 150000;
                        }
                    }
                }                
            }
            catch { }

            return CovA;
        }

        // HU-16
        private int GetCoverageBPct(string Submitted)
        {
            // FL keeps percents from 1 to 20 (0% becomes 1); SC maps 1-2% to 2 and 5-10% to 10 and
            // allows up to 50; other states allow only 2, 10 or 20. Unknown choices give 2
            // everywhere.
            if (FL)
            {
                switch (Submitted)
                {
                    case "0% - Excluded":                    
                    case "1%":
                        return 1;
                    case "2%":
                        return 2;
                    case "5%":
                        return 5;
                    case "10%":
                        return 10;
                    case "15%":
                        return 15;
                    case "20%":
                        return 20;
                    default:
                        return 2;
                }
            }
            else if (SC)
            {
                switch (Submitted)
                {
                    case "0% - Excluded":                      
                    case "1%":
                    case "2%":
                        return 2;
                    case "5%":
                    case "10%":
                        return 10;
                    case "20%":
                        return 20;
                    case "30%":
                        return 30;
                    case "40%":
                        return 40;
                    case "50%":
                        return 50;
                    default:
                        return 2;
                }
            }

            switch (Submitted)
            {
                case "0% - Excluded":
                case "1%":
                case "2%":
                    return 2;
                case "5%":
                case "10%":
                    return 10;
                case "20%":
                case "30%":
                case "40%":
                case "50%":
                    return 20;
                default:
                    return 2;
            }
        }

        // #1804
        private int GetCoverageCPct(string Submitted)
        {
            // Percent labels pass through, 75% is capped at 70, 0% gives 0 and unknown text 50;
            // used only when coverage C is sent as a percent.
            switch (Submitted)
            {
                case "0% - Excluded":
                    return 0;
                case "10%":
                    return 10;
                case "20%":
                    return 20;
                case "25%":
                    return 25;
                case "30%":
                    return 30;
                case "35%":
                    return 35;
                case "40%":
                    return 40;
                case "45%":
                    return 45;
                case "50%":
                    return 50;
                case "55%":
                    return 55;
                case "60%":
                    return 60;
                case "65%":
                    return 65;
                case "70%":
                case "75%":
                    return 70;
                default:
                    return 50;
            }
        }

        /// <summary>
        /// Raises HO4 contents below 10000 to 10000; larger amounts pass through.
        /// </summary>
        private int GetMinimumCoverageC(int Submitted)
        {
            // Minimum Coverage C of $10,000 applies to HO4 
            try
            {
                if (Submitted < 10000) return 10000;
            }
            catch { }
            return Submitted;
        }

        //HU-28
        private int GetCoverageE(string Submitted)
        {
            // In FL a blank or $0 liability still returns 100000, $400,000 and above cap at
            // 500000, and unknown values are 100000 for HO4 and 300000 otherwise. SC and other
            // states allow 0 and round $200,000 up to 300000; unknown is 300000 in SC and 100000
            // elsewhere.
            if (FL)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$100,000":
                        return 100000;
                    case "$200,000":
                        return 200000;
                    case "$300,000":
                        return 300000;
                    case ("$400,000"):
                    case ("$500,000"):
                    case ("$1,000,000"):
                        return 500000;
                    default:
                        if (HO4) return 100000;
                        return 300000;
                }
            }
            else if (SC)
            {
                switch (Submitted)
                {
                    case "$0":
                        return 0;
                    case "$100,000":
                        return 100000;
                    case "$200,000":
                    case "$300,000":
                        return 300000;
                    case "$500,000":
                        return 500000;
                    default:
                        return 300000;
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$0":
                        return 0;
                    case "$100,000":
                        return 100000;
                    case "$200,000":
                    case "$300,000":
                        return 300000;
                    case "$500,000":
                        return 500000;
                    default:
                        return 100000;
                }
            }
        }

        // # HU-29
        private int GetCoverageL(string Submitted)
        {
            // Returns coverage L and sets coverageM as a side effect. Requotes return fixed pairs:
            // 300000/5000 for HO3-as-DP3 and 100000/1000 for DP3-as-DP1. Otherwise $0 or blank
            // gives 0/0, $100,000 gives 100000/1000, and higher limits give 300000 or 500000 with
            // 5000, DP1 being capped at 300000.
            if (ho3AsDP3)
            {
                coverageM = 5000;
                return 300000;
            }
            else if (dp3AsDP1)
            {
                coverageM = 1000;
                return 100000;
            }
            switch (Submitted)
            {
                case "":
                case "$0":
                    coverageM = 0;
                    return 0;
                case "$100,000":
                    coverageM = 1000;
                    return 100000;
                case "$200,000":
                case "$300,000":
                    coverageM = 5000;
                    return 300000;
                case ("$400,000"):
                case ("$500,000"):
                case ("$1,000,000"):
                    coverageM = 5000;
                    if (DP1)
                        return 300000;
                    else
                        return 500000;
                default:
                    coverageM = 5000;
                    return 300000;
            }
        }

        // # HU-31
        private int GetCoverageF(string Submitted)
        {
            // Rounds medical payments up to 1000, 2500 or 5000; unknown values give 1000 for HO4
            // and 5000 otherwise.
            switch (Submitted)
            {                
                case "$1,000":
                    return 1000;
                case "$2,000":
                case "$2,500":
                    return 2500;                
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return 5000;
                default:
                    if (HO4) return 1000;
                    return 5000;
            }
        }

        // #1570
        private int GetHurricaneDeductible(string Submitted, int coverageA, int coverageC)
        {
            // Cov is coverage A plus coverage C and is used only by HO6. FL requotes return 2. HO3
            // turns a dollar choice into a percent of coverage A: $1,000 on 200000 is 0.5% and
            // returns 2, while a zero coverage A gives an infinite ratio and returns 10.
            int Cov = coverageA + coverageC;
            
                
            if(FL)
            {
                if (ho3AsDP3 || dp3AsDP1)
                {
                    return 2;
                }
                else if (HO3)
                {
                    switch (Submitted)
                    {
                        case ("$500"):
                        case ("$1,000"):
                            var deduction = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(coverageA)) * 100;
                            if (deduction < 3) return 2;
                            if (deduction < 4) return 3;
                            if (deduction < 5) return 4;
                            if (deduction < 10) return 5;
                            return 10;
                        case ("2%"):
                            return 2;
                        case ("3%"):
                            return 3;
                        case ("5%"):
                            return 5;
                        case ("10%"):
                            return 10;
                        default:
                            return 2;
                    }
                }
                else if (HO4)
                {
                    switch (Submitted)
                    {
                        case (""):
                        case ("Excluded"):
                            return 250;
                        case ("$500"):
                            return 500;
                        case ("$1,000"):
                        case ("$2,500"):
                        case ("$5,000"):
                            return 1000;
                        default:
                            return 250;
                    }
                }
                else if (HO6)
                {
                    // HO6 picks from total coverage before looking at the choice: 200000-350000
                    // gives 1000, up to 500000 gives 2500, above that 5000. Below 200000 a percent
                    // choice is applied to coverage C and rounded up to a dollar step, e.g. 2% of
                    // 60000 is 1200 and returns 2500; an exception there returns 2.
                    if (Cov >= 200000 && Cov <= 350000) 
                        return 1000;
                    else if (Cov > 350000 && Cov <= 500000)
                        return 2500;
                    else if (Cov > 500000)
                        return 5000;
                    if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("%"))
                    {
                        try
                        {
                            double percent = Convert.ToDouble(CF.GetNumbersOnly(Submitted));
                            double cValue = Convert.ToDouble(coverageC);
                            double roundHurdle = (percent * cValue) / 100;
                            if (roundHurdle <= 500)
                                return 500;
                            if (roundHurdle <= 1000)
                                return 1000;
                            if (roundHurdle <= 2500)
                                return 2500;
                            return 5000;
                        }
                        catch { return 2; }
                    }
                    switch (Submitted)
                    {
                        case (""):
                        case ("Excluded"):
                            return 5000;
                        case ("$500"):
                            return 500;
                        case ("$1,000"):
                            return 1000;
                        case ("$2,500"):
                            return 2500;
                        case ("$5,000"):
                            return 5000;
                        default:
                            return 1000;
                    }
                }
                else if (DP3)
                {
                    // DP3 groups 2% and 3% as 2 and converts a dollar choice to a percent of
                    // coverage A like HO3 but only to 2, 5 or 10.
                    switch (Submitted)
                    {
                        case ("$500"):
                        case ("$1,000"):
                            var deduction = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(coverageA)) * 100;
                            if (deduction < 3) return 2;
                            if (deduction < 10) return 5;
                            return 10;
                        case ("2%"):
                        case ("3%"):
                            return 2;
                        case ("5%"):
                            return 5;
                        case ("10%"):
                            return 10;
                        default:
                            return 2;
                    }
                }
                else if (DP1)
                {
                    // DP1 keeps $500 as dollars and converts $1,000 to 2, 5 or 10 as a percent of
                    // coverage A.
                    switch (Submitted)
                    {
                        case ("$500"):
                            return 500;
                        case ("$1,000"):
                            var deduction = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(coverageA)) * 100;
                            if (deduction < 3) return 2;
                            if (deduction < 10) return 5;
                            return 10;                       
                        case ("2%"):
                        case ("3%"):
                            return 2;
                        case ("5%"):
                            return 5;
                        case ("10%"):
                            return 10;
                        default:
                            return 2;
                    }
                }
            }
            else if (SC)
            {
                // In SC 5% and 10% both give 5, and an unknown choice gives 2 in a county on
                // SCCoastalCountyList and 2500 elsewhere. GA and other states fall through to 2.
                switch (Submitted)
                {
                    case ("Excluded"):
                        return 0;
                    case ("$500"):
                        return 500;
                    case ("$1,000"):
                        return 1000;
                    case ("$2,500"):
                    case ("$5,000"):
                        return 2500;
                    case ("1%"):
                        return 1;
                    case ("2%"):
                        return 2;
                    case ("3%"):
                        return 3;
                    case ("5%"):
                    case ("10%"):
                        return 5;
                    default:
                        if (SCCoastalCountyList.Contains(ho.County))
                        {
                            return 2;
                        }
                        else
                        {
                            return 2500;
                        }
                }
            }
            return 2;
        }
        /// <summary>
        /// Requotes return 2500. In GA and SC a $500 or unknown choice becomes 1000 in a county on
        /// SCCoastalCountyList; unknown elsewhere is 2500. Elsewhere, including FL, HO4 allows 500
        /// or 1000 and DP1 caps $5,000 at 2500; unknown choices are 500 for HO4 and 2500 otherwise.
        /// </summary>
        private int GetAOPDeductible(string Submitted)
        {
            if (ho3AsDP3 || dp3AsDP1) return 2500;
            if (GA || SC)
            {
                switch (Submitted)
                {
                    case ("$500"):
                        if (SCCoastalCountyList.Contains(ho.County))
                        {
                            return 1000;
                        }
                        else
                        {
                            return 500;
                        }
                    case ("$1,000"):
                        return 1000;
                    case ("$2,500"):
                    case ("$5,000"):
                        return 2500;
                    default:
                        if (SCCoastalCountyList.Contains(ho.County))
                        {
                            return 1000;
                        }
                        else
                        {
                            return 2500;
                        }
                }
            }
            else
            {
                if (HO4)
                {
                    switch (Submitted)
                    {
                        case ("$500"):
                            return 500;
                        case ("$1,000"):
                        case ("$2,500"):
                        case ("$5,000"):
                            return 1000;
                        default:
                            return 500;
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case ("$500"):
                            return 500;
                        case ("$1,000"):
                            return 1000;
                        case ("$2,500"):
                            return 2500;
                        case ("$5,000"):
                            if (DP1) return 2500;
                            return 5000;
                        default:
                            return 2500;
                    }
                }
            }
        }
        
        //HU-18
        private int? GetWindHailDeductible(string Submitted, int CovA)
        {
            // In FL only HO3 and DP3 get a wind/hail deductible; other forms return null. A
            // percent choice becomes dollars of coverage A rounded down to a step, e.g. 2% of
            // 300000 is 6000 and returns 5000; Excluded sets windHailExclusion and returns null.
            // Outside FL, Excluded returns 0 and most choices become 2 in a county on
            // SCCoastalCountyList.
            if (FL)
            {
                if (HO3 || DP3)
                {
                    if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(Submitted)) && Submitted.Contains("%"))
                    {
                        decimal deductAmt = (Convert.ToDecimal(CF.GetNumbersOnly(Submitted)) * CovA) / 100;
                        if (deductAmt >= 15000) return 15000;
                        else if (deductAmt >= 10000) return 10000;
                        else if (deductAmt >= 5000) return 5000;
                        else if (deductAmt >= 2500) return 2500;
                        else if (deductAmt >= 1000) return 1000;
                        else return 500;
                    }
                    switch (Submitted)
                    {
                        case ("Excluded"):
                            windHailExclusion = true;
                            return null;
                        case ("$500"):
                            return 500;
                        case ("$1,000"):
                            return 1000;
                        case ("$2,000"): // HO3 only
                            if (HO3) return 2000;
                            else return 1000;
                        case ("$5,000"):
                            return 5000;
                        case ("1%"):
                        case ("2%"):
                        case ("3%"):
                        case ("4%"):
                        case ("5%"):
                        case ("10%"):
                            return 2500;
                        default:
                            return 2500;
                    }
                }
                return null;
            }
            else
            {                
                switch (Submitted)
                {                    
                    case ("Excluded"):
                        windHailExclusion = true;
                        return 0;
                    case ("$500"):
                        if (SCCoastalCountyList.Contains(ho.County)) return 2;
                        return 500;
                    case ("$1,000"):
                        if (SCCoastalCountyList.Contains(ho.County)) return 2;
                        return 1000;
                    case ("$2,000"):
                    case ("$5,000"):
                        if (SCCoastalCountyList.Contains(ho.County)) return 2;
                        return 2500;
                    case ("1%"):
                        if (SCCoastalCountyList.Contains(ho.County)) return 2;
                        return 1;
                    case ("2%"):
                        return 2;
                    case ("3%"):
                        return 3;
                    case ("4%"):
                    case ("5%"):
                    case ("10%"):
                        return 5;
                    default:
                        if (SCCoastalCountyList.Contains(ho.County)) return 2;
                        return 2500;
                }
            }
        }

        // #2012/#2013
        private string GetRoofDeckAttachment(string Submitted)
        {
            // Blank and Unknown count as level A; concrete, metal and wood deck types and anything
            // unlisted return empty.
            switch (Submitted)
            {
                case ("Level A"):
                case ("Unknown"):
                case (""):
                    return "A";
                case ("Level B"):
                    return "B";
                case ("Level C"):
                    return "C";
                case ("Reinf Concrete Roof Deck"):
                case ("Reinforced Concrete Roof Deck"):
                case ("Metal Deck - Type II or III"):
                case ("Wood Deck - Type II only"):
                default:
                    return "";
            }
        }

        /// <summary>
        /// Both FBC years give FBC EQUIVALENT, concrete decks get their own label, and anything
        /// else is NON-FBC EQUIVALENT.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case ("Meets FBC 1994"):
                case ("Meets FBC 2001"):
                    return "FBC EQUIVALENT";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "REINFORCED CONCRETE ROOF DECK";
                case ("Unknown"):
                case ("Non-FBC"):                
                default:
                    return "NON-FBC EQUIVALENT";
            }
        }

        // #2023
        private string GetRoofWallConnection(string Submitted)
        {
            // Only the four attachment types produce a value; structural, unknown, N/A and blank
            // return empty.
            switch (Submitted)
            {                
                case ("Toe Nails"):
                    return "TOE NAILS";
                case ("Clips"):
                    return "CLIPS";
                case ("Single Wraps"):
                    return "SINGLE WRAPS";
                case ("Double Wraps"):
                    return "DOUBLE WRAPS";
                case ("N/A"):
                case ("Structural"):
                case ("Unknown"):
                case(""):
                default:
                    return "";
            }
        }

        /// <summary>
        /// Passes through 100, 110 or 120 and returns 120 for anything else.
        /// </summary>
        private int GetWindSpeed(string Submitted)
        {
            switch (Submitted)
            {
                case ("100"):
                    return 100;
                case ("110"):
                    return 110;
                case ("120"):
                    return 120;
                default:
                    return 120;
            }
        }

        // #1569/#1674/#2026
        private string GetOpeningProtection(string Submitted)
        {
            // FL uses three impact levels with NONE as default; GA and SC reduce to YES or NO,
            // where an unlisted value still gives YES for an SC coastal county when age2008OrNewer
            // is set, so the age flags must be computed first; other states get NO.
            if (FL)
            {
                //HU-1702: Opening protections
                switch (Submitted)
                {
                    case "Unknown or None":
                        return "NONE";
                    case ("Basic"):
                        return "BASIC IMPACT";
                    case ("Hurricane Protection"):
                        return "HURRICANE IMPACT";
                    default:
                        return "NONE";
                }
            }
            else if (GA || SC)
            {
                switch (Submitted)
                {
                    case "Unknown or None":
                        return "NO";
                    case ("Basic"):
                    case ("Hurricane Protection"):                    
                        return "YES";
                    default:
                        if (SC & SCCoastalCountyList.Contains(ho.County) && age2008OrNewer)
                        {
                            return "YES";
                        }
                        return "NO";
                }
            }
            else
            {
                return "NO";
            }
        }

        /// <summary>
        /// Matches by substring, so any text containing Concrete or Wood is enough; empty and other
        /// values give OTHER.
        /// </summary>
        private string GetRoofDeck(string Submitted)
        {
            //HU-2901: Roof Deck
            if (string.IsNullOrEmpty(Submitted)) return "OTHER";
            else if (Submitted.Contains("Concrete")) return "REINFORCED CONCRETE";
            else if (Submitted.Contains("Wood")) return "DIMENSIONAL LUMBER";
            else return "OTHER";
        }

        #region Bools
        
        //HU-1601: SWR
        private bool GetSecondaryWaterResistance(string Submitted)
        {
            // Only an exact "Yes" is true; Unknown, No and anything else are false.
            switch (Submitted)
            {
                case ("Yes"):
                    return true;
                case ("Unknown"):
                case ("No"):
                    return false;
            }
            return false;
        }

        //HU-32, HU-120
        private string GetBurglarAlarm(string Submitted)
        {
            // DP1 never gets a burglar alarm. Central station and local alarm choices map
            // directly; otherwise FL gives LOCAL ALARM, GA NONE, SC SMART ALARM and other states
            // empty.
            if (DP1) return ""; //burglar alarm not allowed at all
            else if (Submitted == "Rep to Central Station") return "CENTRAL STATION";
            else if (Submitted == "Local Burglar Alarm") return "LOCAL ALARM";
            else if (FL) return "LOCAL ALARM"; //none not allowed in FL
            else if (GA) return "NONE";
            else if (SC) return "SMART ALARM";
            else return "";
        }

        //HU-33, HU-123
        private string GetFireAlarm(string Submitted)
        {
            // The else binds to the inner if, so a local or smoke alarm gives SMOKE ALARM in SC
            // and LOCAL ALARM elsewhere. Other values fall through to the state defaults: LOCAL
            // ALARM in FL, NONE in GA, SMART ALARM in SC, empty otherwise.
            if (Submitted == "Rep to Central Station") return "CENTRAL STATION";
            else if (Submitted == "Local Fire Alarm" || Submitted == "Smoke Alarm") if(SC) return "SMOKE ALARM";
            else return "LOCAL ALARM"; //local fire alarm
            if (FL) return "LOCAL ALARM"; //none not allowed in FL
            if (GA) return "NONE";
            else if (SC) return "SMART ALARM";
            else return "";
        }

        #endregion
        #endregion

        /// <summary>
        /// Partial sprinklers count as none.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Partial":
                    return "NONE";
                case "Full":
                    return "FULL";
                default:
                    return "NONE";
            }
        }

        /// <summary>
        /// A blank or unknown hydrant distance counts as within 1000 feet.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "LESS THAN OR EQUAL 1000 FEET";
                case "More than 1000 Feet":
                    return "GREATER THAN 1000 FEET";
                default:
                    return "LESS THAN OR EQUAL 1000 FEET";
            }
        }

        /// <summary>
        /// Classes 1 to 10 pass through; unknown gives 4 in SC and 5 elsewhere.
        /// </summary>
        private int GetProtectionClass(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                    return CF.ConvertStringToInteger(Submitted);
                default:
                    if (SC) return 4;
                    return 5;
            }
        }

        /// <summary>
        /// SC is checked before the form, so SC treats single entry as NONE for every form;
        /// elsewhere HO3 and DP3 use LIMITED ACCESS for single entry, and HO4 and HO6 group single
        /// entry and security as MANNED GATES. Unknown values and other forms return empty.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            if (SC)
            {
                switch (Submitted)
                {
                    case "No":
                    case "Single Entry":
                        return "NONE";
                    case "24 hr Security":
                        return "SECURITY PATROL";
                    case "24 hr Manned Gate":
                        return "MANNED GATES";
                    case "Passkey Gate":
                        return "PASSKEY GATES";
                    default:
                        return "NONE";
                }
            }
            else if (HO3 || DP3)
            {
                switch (Submitted)
                {
                    case "No":
                        return "NONE";
                    case "Single Entry":
                        return "LIMITED ACCESS";
                    case "24 hr Security":
                        return "SECURITY PATROL";
                    case "24 hr Manned Gate":
                        return "MANNED GATES";
                    case "Passkey Gate":
                        return "PASSKEY GATES";
                    default:
                        return "";
                }
            }
            else if (HO4 || HO6)
            {
                switch (Submitted)
                {
                    case "No":
                        return "NONE";
                    case "Single Entry":
                    case "24 hr Security":
                    case "24 hr Manned Gate":
                        return "MANNED GATES";
                    case "Passkey Gate":
                        return "PASSKEY GATES";
                    default:
                        return "";
                }
            }
            return "";
        }

        // HU-2048
        private int GetAdditionalLawAndOrd(string Submitted)
        {
            // Requotes return 25. FL HO3 and HO6 take 25% or 50% as chosen; otherwise the package
            // decides: 25 for SILVER or GOLD, 50 for DIAMOND, 10 without. FL DP3 is 25 and other
            // FL forms 0. SC allows 0, 10 or 25; other states treat 0% as 10.
            if (ho3AsDP3 || dp3AsDP1) return 25;
            if (FL)
            {
                if (HO3 || HO6)
                {
                    switch (Submitted)
                    {
                        case "25%":
                            return 25;
                        case "50%":
                            return 50;
                        case "10%":
                        default:
                            if (package == "SILVER" || package == "GOLD") return 25;
                            else if (package == "DIAMOND") return 50;
                            return 10;
                    }
                }
                else if (DP3)
                {
                    return 25;
                }
                else
                {
                    return 0;
                }
            }
            else if (SC)
            {
                switch (Submitted)
                {
                    case "0%":
                        return 0;
                    case "10%":
                        return 10;
                    case "25%":
                        return 25;
                    default:
                        return 10;
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "0%":
                    case "10%":
                        return 10;
                    case "25%":
                        return 25;
                    default:
                        return 10;
                }
            }
        }

        /// <summary>
        /// Service line coverage is sent only for HO3 and HO6 when chosen.
        /// </summary>
        private string GetServiceLineCoverage(bool Submitted)
        {
            if (Submitted && (HO3 || HO6))
                return "10000";
            else
                return "None";
        }

        /// <summary>
        /// Called only in SC; HO4 returns empty. $0 still maps to the lowest 10000/10000 limit, and
        /// unknown values are empty.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            if (HO4) return "";
            switch (Submitted)
            {
                case "$0":
                case "$10,000":
                    return "10000/10000";
                case "$25,000":
                    return "25000/50000";
                case "$50,000":
                    return "50000/50000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Equipment breakdown uses a single limit for HO3 and HO6 and a split limit for DP3; other
        /// forms and an unchosen option give NONE.
        /// </summary>
        private string GetEquipmentBreakdown(bool Submitted)
        {
            if (!Submitted) return "NONE";
            if (HO3 || HO6) return "50000";
            else if (DP3) return "50000/10000";
            else return "NONE";
        }

        /// <summary>
        /// Identity theft is never offered on DP1; called only in SC.
        /// </summary>
        private string GetIdentityTheft(bool Submitted)
        {
            if (DP1) return "NONE";
            else if (Submitted) return "15000";
            else return "NONE";
        }

        /// <summary>
        /// Rounds the screened enclosure amount up to a step, with HO3 GOLD or DIAMOND getting at
        /// least 20000. With no amount, dwelling forms send empty, SILVER gets 10000, GOLD and
        /// DIAMOND 20000, and others NONE.
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "$5,000":
                case "$10,000":
                    if (HO3 && (package == "GOLD" || package == "DIAMOND")) return "20000";
                    return "10000";
                case "$15,000":
                case "$20,000":
                    return "20000";
                case "$25,000":
                case "$30,000":
                    return "30000";
                case "$40,000":
                    return "40000";
                case "$50,000":
                    return "50000";
                default:
                    if (DP3 || DP1) return "";
                    else if (package == "SILVER") return "10000";
                    else if (package == "GOLD" || package == "DIAMOND") return "20000";
                    else return "NONE";
            }
        }

        // HU-2040
        private int GetLossAssessment(string Submitted)
        {
            // DP1 returns 0. A blank or $0 choice still gives 1000 for HO3 and 2000 otherwise,
            // except 0 for an FL DP3; $2,000 stays 2000 only in FL and becomes 5000 elsewhere.
            // Unknown values give 0 for DP3, 2000 for HO6 and 1000 otherwise.
            if (DP1) return 0;
            switch (Submitted)
            {
                case "":
                case "$0":
                    if (FL && DP3) return 0;
                    if (HO3) return 1000;
                    return 2000;
                case "$1,000":
                    if (HO3) return 1000;
                    return 2000;
                case "$2,000":
                    if (FL) return 2000;
                    return 5000;
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return 5000;
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return 10000;
                default:
                    if (DP3) return 0;
                    else if (HO6) return 2000;
                    else return 1000;
            }
        }

        /// <summary>
        /// Allows the HO3-as-DP3 requote only in FL for an HO-3 form that is not rented or vacant,
        /// unless the AmericanIntegrityNoDP3Requote default parses as true. Rental is read from
        /// QRGlobals.ho and vacancy from the ho argument.
        /// </summary>
        public static bool IsEligibleToQuoteHO3AsDP3(HO ho, List<CarrierDefault> defaults)
        {
            if (ho.State != "FL") return false;

            bool.TryParse(defaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityNoDP3Requote")?.DefaultValue, out bool noRequote);
            if (noRequote) return false;

            bool eligible = true;
            if (ho.FormType != "HO-3: Home Owners Policy") eligible = false;
            if (QRGlobals.ho.UsageType == "Rental" || ho.UsageType == "Vacant") eligible = false;
            return eligible;
        }

        /// <summary>
        /// Allows the DP3-as-DP1 requote only in FL when the AmericanIntegrityNoDP1Requote default
        /// is not true and coverage A is from 250000 to 500000 inclusive. After an HO3-as-DP3
        /// requote the form and usage checks are skipped; otherwise the form must be DP-3 and the
        /// risk not rented or vacant.
        /// </summary>
        public static bool IsEligibleToQuoteDP3AsDP1(HO ho, bool ranHO3AsDP3, List<CarrierDefault> defaults)
        {
            if (ho.State != "FL") return false;

            bool.TryParse(defaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityNoDP1Requote")?.DefaultValue, out bool noRequote);
            if (noRequote) return false;

            bool eligible = true;
            int covA = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageA));
            if (covA < 250000 || covA > 500000) return false;
            if (ranHO3AsDP3) return eligible;

            if (ho.FormType != "DP-3 Dwelling Fire/Renters") eligible = false;
            if (QRGlobals.ho.UsageType == "Rental" || ho.UsageType == "Vacant") eligible = false;
            return eligible;
        }
    }
}
