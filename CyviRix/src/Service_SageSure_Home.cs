/*
 * Turns one client's homeowner or dwelling-fire lead into a quote request for a carrier's JSON
 * quoting API, then records either a premium or a zero quote with messages.
 * CarrierSpecificTranslator must run first. Using the state flags set in the constructor and many
 * small lookup methods, it fills dozens of string fields, mostly carrier codes where "100" means
 * yes and "200" means no. PerformWebService then gets a bearer token and serializes those fields
 * through CreateRequestObject. It POSTs a new quote or PUTs to a stored quote id, and passes the
 * reply to ParseForStandardErrors and ParseForCarrierResults. A rejected stored id is cleared and
 * the send reruns once as a new quote.
 */
namespace CyviRix
{
#pragma warning disable CA1416
    using System;
	using CyviRix.SageSure;
	using CyviRix.EllaNia;
	using Newtonsoft.Json;
	using RestSharp;
	using Newtonsoft.Json.Linq;
	using System.Text.Json;
	using System.Net;
	using System.Collections.Generic;
	using RestSharp.Serialization.Json;
    using System.Linq;
    using System.IO;
    using CyviRix.Automation;

	/// <summary>
	/// Implements the carrier hooks of ServicePropertyCarrier. Nearly all state lives in instance
	/// fields: the translator writes them, and the request builder and the response parsers read
	/// them. That makes the order in which the overridden hooks run part of the contract.
	/// </summary>
	internal class Service_SageSure_Home : ServicePropertyCarrier
	{
        public override string CarrierName { get { return "SageSure"; } }
        public override Guid Carrier_Id { get { return new Guid("a0ff1ecb-33b1-11ea-b9f6-000d3a7ae61a"); } }
        /// <summary>
        /// Key under which GetToken reads and stores cached bearer tokens.
        /// </summary>
        public override Guid Endpoint_Id { get { return new Guid("20973f38-bdbe-4e7c-ab60-ad645ca64855"); } }





        FormFixComboBox CB;

		/// <summary>
		/// Quote id returned by the carrier. It is saved to the lead so that the next run PUTs to
		/// it, and it is passed to CreateZeroQuote when a returned quote carries errors.
		/// </summary>
		string pid;
		/// <summary>
		/// The constructor sets at most one of FL, TX, SC and NC from ho.State, because it tests
		/// them as an else-if chain. The mapping methods branch on these flags, and any other state
		/// falls to their default branches.
		/// </summary>
		bool FL;
		/// <summary>
		/// Base address for CreateRestClient. CarrierSpecificTranslator appends "/" and the stored
		/// quote id when requoting, and PerformWebService restores the bare address for its retry.
		/// </summary>
		string quoteRequestURL;
		/// <summary>
		/// Filled by SetTokenIdAndSecret for the chosen environment and concatenated into the token
		/// request body.
		/// </summary>
		string tokenClientId;
		string tokenClientSecret;

		string sFile;
		/// <summary>
		/// Carrier login name from the agency's credentials. It is sent as the UserId header,
		/// checked for the test logins that switch to UAT, and quoted in one of ParseError's
		/// messages.
		/// </summary>
		string userName;
		string password;
		/// <summary>
		/// Sent as the AgencyLocationCode inside Inputs, while the top-level AgencyLocationCode of
		/// the request stays empty.
		/// </summary>
		string locationCode;




		string quoteText;
		string theQuote;
		string formType;
		string effectiveDate;
		PreviousAddress pa;
		string streetNumber;
		string streetName;
		string additionalInsurance;
		string aopDeductible;
		string animalLiability;
		string animalLiabilityLimit;
		string bankruptcy;
		string barrierIsland;
		string insuredByCorporation;
		string increasedLimitsDamageToOthers;
		string bcEquivalent;
		string windHailDeductible;
		string bceg;
		string buildingConverted;
		string burglarAlarm;
		string centralAir;
		string dayCare;
		string circuitBreakers;
		string cladding;
		string constructionType;
		string yearBuilt;
		string homeAge;
		string roofYear;
		string coverageA;
		string coverageB;
		string coverageC;
		string coverageD;
		string coverageBPct;
		string coverageCPct;
		string coverageDPct;
		string coverageE;
		string coverageL;
		string coverageF;
		string coverageM;
		string priorExpirationDate;
		string propertyAddress2;
		string mailingAddress2;
		string movedInThePast2Years;
		string distanceToHydrant;
		string distanceToStation;
		string divingBoard;
		string ineligibleDog;
		string earthquakeCoverage;
		string earthquakeLossAssessmentCoverage;
		string EIFS;
		string electricalAmps;
		string FortifiedCertificateEffectiveDate;
		string exoticAnimal;
		string farming;
		string fireAlarm;
		string firstRowBuilding;
		string floodZone;
		string foreclosure;
		string foundationType;
		string earthquakeDeductible;
		string foundationBasementPercentage;
		string fullBathType;
		string garageType;
		string garageSqFt;
		string gatedCommunity;
		string gatedCommunitySecurity;
		string halfBathType;
		string handrailWalkwayLiability;
		string phoneNumber;
		string[] homeFeatureList;
		string[] homeFeatureListSquareFeet;
		string homeStyle;
		string hurricaneDeductible;
		string fortifiedForSaferLiving;
		string windHurrDeduct;
		string identityTheft;
		string creditCardFraudCoverage;
		string currencySpecialLimits;
		string fursSpecialLimits;
		string securitiesSpecialLimits;
		string jewelrySpecialLimits;
		string firearmsSpecialLimits;
		string goldSpecialLimits;
		string businessPropertyLimit;
		string incidentalBusinessOccupancy;
		string incidentalBusinessDescription;
		string includesWind;
		string foundationCoverage;
		string serviceLine;
		string windOnly;
		string nonStructuralHailLoss;
		string lawOrdinance;
		string insuranceScore;
		string insuranceScoreRangeEstimateIndicator;
		string insured1SSNRequiredIndicator;
		string insuredEmailAddress;
		string insuredFirstName;
		string InsuredLastName;
		string country;
		string maritalStatus;
		string kitchen;
		string lapseInCoverage;
		string limitedWaterDamage;
		string waterDamageExclusion;
		string logCabin;
		string lossAssessmentCoverage;
		string[] lossAmountList;
		string[] lossCatastophicList;
		string[] lossDateList;
		string[] lossDescriptionList;
		string[] lossTypeList;
		string numberOfClaims;
		string mailingAddressTheSame;
		string masonryVeneerPercentage;
		string equipmentBreakdown;
		string moldLimit;
		string monthsRented;
		string monthsUnoccupied;
		string moveInYear;
		string moveInYearPrevious;
		string multipleOtherStructures;
		string namedInsuredIndicator;
		string newHomeOccupancy;
		string newHomePurchase;
		string insuranceFraud;
		string numberOfDogs;
		string numberOfFamilies;
		string fireplaces;
		string fullBathCount;
		string halfBathCount;
		string kitchenCount;
		string mortgage;
		string numberOfSolarPanels;
		string stories;
		string nonDomesticatedAnimals;
		string windMitigationForm;
		string openingProtectionType;
		string roofDeckAttachmentType;
		string roofWallConnectionType;
		string secondaryWaterResistance;
		string openingProtectionTypeWLMForm;
		string covBPct;
		string covCPct;
		string covDPct;
		string outdatedElectricalMaterial;
		string outdatedPlumbingMaterial;
		string paymentPlanType;
		string personalInjuryCoverage;
		string replacementCost;
		string anyPets;
		string poolFence;
		string poolFenceAboveGround;
		string poolType;
		string previousDamage;
		string previousDamageFoundation;
		string previousDamageRoof;
		string previousDamageSinkhole;
		string primeTimeDiscount;
		string priorInsurance;
		string priorCarrierNumber;
		string priorAddress;
		string priorAddress2;
		string priorCity;
		string priorState;
		string priorZip;
		string lastMonth;
		string lastYear;
        /// <summary>
        /// Months since the client left the stored previous address. A value of 24 or fewer marks a
        /// move within the past two years.
        /// </summary>
        Int32 monthsAtAddress = 0;
		string propertyForSale;
		string occupancy;
		string overWater;
		string propertyOver5Acres;
		string propertyUsage;
		string rentedRoom;
		string residenceBusinessType;
		string residenceBusinessDescription;
		string residenceEmployees;
		string residenceHeldInTrust;
		string roofMaterial;
		string roofGeometryType;
		string roofGeometryTypeWLMForm;
		string screenedEnclosure;
		string screenedEnclosureLimit;
		string sinkholeActivity;
		string sinkholeLossCoverage;
		string sinkholeDeductible;
		string sinkholeLossType;
		string skateboardRamp;
		string sprinklers;
		string squareFootUnderRoof;
		string squareFootUnderRoofFLA;
		string structureType;
		string threeOrMoreHomes;
		string townHouseStructureType;
		string trampoline;
		string undergroundTanks;
		string underRenovation;
		string unlockedPoolGate;
		string viciousAnimal;
		string visibleFromRoad;
		string wallHeight;
		string waterBackupCoverage;
		string woodStove;
		string windSpeedDesign;
		string metalOtherStructures;
		string terrain;
		string windMitigationInspectionDate;
		string priorCarrierOther;
		string basement;
		string basementPercent;
		string trusteeName;
		string trusteeOccupancy;
		string trustName;
		string underRenovationCompletion;
		string underRenovationOccupancy;
		string underRenovationUnoccupied;
		string tokenURL;
		string tokenData;
		/// <summary>
		/// Raw body of the last token request, which GetToken searches for access_token and Bad
		/// Request.
		/// </summary>
		string webServiceResponse;
		/// <summary>
		/// Bearer token shared by GetToken and CreateRestRequest. PerformWebService assigns it
		/// before building the request so that the Authorization header carries it.
		/// </summary>
		string token;
		/// <summary>
		/// Wind or hurricane deductible in dollars, derived near the end of
		/// CarrierSpecificTranslator from windHurrDeduct and coverage A.
		/// </summary>
		string deductibleAmount;
		/// <summary>
		/// Built by SetLosses. CreateRequestObject reads declaredLosses.declared directly, so the
		/// translator must have run SetLosses before the request is built.
		/// </summary>
		Losses declaredLosses;
		/// <summary>
		/// Display labels for PQ, written as side effects of GetHurricaneDeductible and
		/// GetAOPDeductible and copied into PQ by GetCurrentCoverages. GetHurricaneDeductible does
		/// not touch pqHurricane for an Excluded choice.
		/// </summary>
		string pqHurricane;
		string pqAOP;
		/// <summary>
		/// True when a stored quote id exists, in which case CreateRestRequest uses PUT instead of
		/// POST.
		/// </summary>
		bool requote;
		/// <summary>
		/// Messages collected by ParseForCarrierResults from rating, prefill and eligibility
		/// results. They are copied into pqMessages when the quote is zeroed.
		/// </summary>
		string errorText;
		/// <summary>
		/// Set when an eligibility prevent detail survives the filters in ParseForCarrierResults.
		/// It forces a zero quote even when a premium came back.
		/// </summary>
		bool prevent;
		/// <summary>
		/// Submit address without the quote id suffix, kept so that the retry in PerformWebService
		/// can post a fresh quote.
		/// </summary>
		string originalQuoteRequestURL;
		/// <summary>
		/// These are static, so credentials fetched by GetCredentials are shared by every instance
		/// in the process. GetToken fetches them again only when either value is blank or a token
		/// reply says Bad Request.
		/// </summary>
		static string networkUser;
		static string networkPass;
        string waterHeaterAttic;
        string propertyUnderConstruction;
        bool TX;
        string carrierCode;
        bool sagePlusPackage;
        string deluxeEndorsement;
        /// <summary>
        /// Set by ParseForStandardErrors when the carrier rejects the stored quote id.
        /// requotedWithOutPolicyId then keeps PerformWebService from retrying more than once.
        /// </summary>
        bool requoteWithOutPolicyId;
        bool requotedWithOutPolicyId = false;
        string electronicsSpecialLimits;
        string electronicsSpecialLimitsLocation;
        string rentalExpopsure;
        /// <summary>
        /// Chosen in CarrierSpecificTranslator for test logins. It switches the submit and token
        /// addresses and the client keys, and it makes GetToken bypass the token cache.
        /// </summary>
        bool uatEnvironment;
        /// <summary>
        /// A flat-dollar deductible expressed as a percent of coverage A. GetHurricaneDeductible
        /// computes it before choosing a percent bucket.
        /// </summary>
        double pct = 0;
        bool SC;
        string ACVRoofLoss;
        string product;
        string fortifiedInspectionDate;
        string retired;
        string priorliability;
        /// <summary>
        /// Counts the error messages added to errorText. More than one replaces the zero-quote
        /// reason with a generic pointer to the messages.
        /// </summary>
        int numErrors;
        public bool NC { get; private set; }
        private List<string> yesNoList = new List<string>() { "Yes", "No" };
        /// <summary>
        /// Breed names are compared exactly, case included, against each '*'-separated entry of the
        /// dog breeds field. Any match marks an ineligible dog.
        /// </summary>
        private List<string> inEligibleDogList = new List<string>() { "Akita", "Alaskan Malamute", "American Bulldog", "American Staffordshire Terrier", "Beauceron", "Boxer", "Bullmastiff", "Caucasian Mountain Dog", "Chow Chow", "Dalmatian", "Doberman Pinscher", "German Shepherd", "Giant Schnauzer", "Great Dane", "Keeshond", "Pit Bull", "Presa Canario", "Rottweiler", "Staffordshire Bull Terrier", "Siberian Husky", "Wolf" };
        /// <summary>
        /// Reads ho after the base constructor has run and sets at most one state flag. A state
        /// outside FL, TX, SC and NC leaves every flag false, so the mapping methods use their
        /// default branches.
        /// </summary>
        public Service_SageSure_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TN = null) : base(C, H, HandsFree, TN)
		{
            if (ho.State == "FL")
                FL = true;
            else if (ho.State == "TX")
                TX = true;
            else if (ho.State == "SC")
                SC = true;
            else if (ho.State == "NC")
                NC = true;
        }

        /// <summary>
        /// Reads uatEnvironment, so it has to be called after CarrierSpecificTranslator decides the
        /// environment, which that method does just before storing quoteRequestURL.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (uatEnvironment)
                return "https://uat-services.icg360.org/cru-4/quoting3/api/rest/v3/quotes";
            else
                return "https://services.sagesure.com/cru-4/quoting3/api/rest/v3/quotes";
        }

		/// <summary>
		/// Token endpoint for the same environment as GetSubmitURL. GetToken reads it each time it
		/// requests a fresh token.
		/// </summary>
		protected string GetTokenURL()
        {
            if (uatEnvironment)
                return "https://uat-services.icg360.org/auth/oauth2/token";
            else
                return "https://services.sagesure.com/auth/oauth2/token";
		}

		/// <summary>
		/// Must run before GetToken builds tokenData, because the body concatenates these two
		/// values without URL escaping.
		/// </summary>
		protected void SetTokenIdAndSecret()
        {
            if (uatEnvironment)
            {
                tokenClientId = "YOUR_UAT_CLIENT_ID";
                tokenClientSecret = "YOUR_UAT_CLIENT_SECRET";
            }
            else
            {
                tokenClientId = "YOUR_PROD_CLIENT_ID";
                tokenClientSecret = "YOUR_PROD_CLIENT_SECRET";
            }
		}

        
        /// <summary>
        /// Declares the request body as JSON, matching the JSON string that CreateRequestObject
        /// returns.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

		/// <summary>
		/// bool.TryParse yields false when the plus-package default is missing, null or not a
		/// boolean, so the package stays off unless the stored value parses as true. Only the TX
		/// branch of CarrierSpecificTranslator reads the flag.
		/// </summary>
		protected override void GetDefaults()
		{
			bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SageSurePlusPackage")?.DefaultValue, out sagePlusPackage);
		}

		/// <summary>
		/// Runs one full round trip: token, request body, send, response logging and error checks.
		/// Carrier results are parsed only when the error checks leave valid true. The API log is
		/// added whether or not the quote succeeded.
		/// </summary>
		protected override void PerformWebService()
		{
			// Must come first because CreateRestRequest copies the token field into the
			// Authorization header.
			token = GetToken();
			string requestObject = CreateRequestObject();
			Log.RequestBody = requestObject;
			RestRequest restRequest = CreateRestRequest(requestObject);
			Log.RequestSent = DateTime.UtcNow;
			RestClient quoteClient = CreateRestClient();
			IRestResponse response = SendRequestObject(quoteClient, restRequest);
			LogResponseFile(response.Content);
			// Sets valid. On a rejected quote id it also sets requoteWithOutPolicyId and returns
			// without a zero quote, leaving the outcome to the retry below.
			ParseForStandardErrors(response);
			if (valid)
				ParseForCarrierResults(response.Content);
			QRFrontDoorClient.AddApiLog(Log);
            // Retries once: requotedWithOutPolicyId blocks a second pass, and restoring the bare
            // address and clearing requote make the rerun POST a new quote. The rerun reuses the
            // translated fields and fetches a token again.
            if(requoteWithOutPolicyId && !requotedWithOutPolicyId)
            {
                requotedWithOutPolicyId = true;
                quoteRequestURL = originalQuoteRequestURL;
                requote = false;
                PerformWebService();
            }
		}

		/// <summary>
		/// Copies the translated fields into the carrier's QuoteRequest shape. Several inputs are
		/// fixed constants, and some fields feed more than one input: coverage A fills three,
		/// centralAir fills three, and yearBuilt fills two. The three-slot home feature arrays and
		/// declaredLosses must already exist, and CarrierSpecificTranslator creates them.
		/// </summary>
		protected override string CreateRequestObject()
        {
            QuoteRequest request = new QuoteRequest
            {
								Carrier = carrierCode,
                                ProductType = formType,
                                EffectiveDate = effectiveDate,
                                ReferenceId = client.Id.ToString(),
                                LocationId = "",
                                AgencyLocationCode = "",
                                Property = new CyviRix.SageSure.Property
                                {
                                    Id = "",
                                    Address = new CyviRix.SageSure.Address
                                    {
                                        PropertyStreetNumber = streetNumber,
                                        PropertyStreetName = streetName,
                                        PropertyAddressLine2 = propertyAddress2,
                                        PropertyCity = ho.City,
                                        PropertyState = ho.State,
                                        PropertyZipCode = ho.Zip
                                    }
                                },
                                Inputs = new CyviRix.SageSure.Inputs
                                {
                                    ACVLossSettlementDwelling = "10000",
                                    ACVLossSettlementRoof = ACVRoofLoss,
                                    AdditionalAmountsOfInsurance = additionalInsurance,
                                    AdditionalInterestIndicator = "0",
                                    AddressValidated = "200",
                                    AddressValidatedDisplay = "200",
                                    AgencyLocationCode = locationCode,
                                    AllOtherPerilsDeductible = aopDeductible,
                                    AnimalLiability = animalLiability,
                                    Basement = basement,
                                    BasementPercentComplete = basementPercent,
                                    BankruptcyValidation = bankruptcy,
                                    BarrierIsland = barrierIsland,
                                    BCEquivalent = bcEquivalent,
                                    BcegCode = bceg,
                                    BuildingNotOriginallyDwelling = buildingConverted,
                                    BurglarAlarm = burglarAlarm,
                                    BusinessPropertyLimit = businessPropertyLimit,
                                    CarrierID = carrierCode,
                                    CentralAir = centralAir,
                                    ChildCare = dayCare,
                                    CircuitBreakers = circuitBreakers,
                                    Cladding = cladding,
                                    ClientTraffic = residenceEmployees,
                                    ConstructionType = constructionType,
                                    ConstructionYear = yearBuilt,
                                    ConstructionYearInput = yearBuilt,
                                    ConstructionYearRoof = roofYear,
                                    CoverageA = coverageA,
                                    CoverageADisplay = coverageA,
                                    CoverageALimit = coverageA,
                                    CoverageB = coverageB,
                                    CoverageBLimit = coverageB,
                                    CoverageC = coverageC,
                                    CoverageCLimit = coverageC,
                                    CoverageD = coverageD,
                                    CoverageDLimit = coverageD,
                                    CoverageE = coverageE,
                                    CoverageL = coverageL,
                                    CoverageF = coverageF,
                                    CoverageM = coverageM,
                                    CreditCardFraudCoverage = creditCardFraudCoverage,
                                    CurrencySpecialLimits = currencySpecialLimits,
                                    DeductibleAmount = deductibleAmount,
                                    DeluxeEndorsementOption = deluxeEndorsement,
                                    DifferentPrimaryAddressInLast2Years = movedInThePast2Years,
                                    DistanceFireHydrant = distanceToHydrant,
                                    DistanceToFireDepartment = distanceToStation,
                                    DistanceToCoast = "",
                                    DivingBoardSlide = divingBoard,
                                    Dogs = ineligibleDog,
                                    EarthquakeCoverage = earthquakeCoverage,
                                    EarthquakeDeductible = earthquakeDeductible,
                                    EarthquakeLossAssessmentCoverage = earthquakeLossAssessmentCoverage,
                                    EIFS = EIFS,
                                    ElectricalAmperage = electricalAmps,
                                    ElectronicsSpecialLimits = electronicsSpecialLimits,
                                    ElectronicsSpecialLimitsLocation = electronicsSpecialLimitsLocation,
                                    ExoticAnimal = exoticAnimal,
                                    Farming = farming,
                                    FireAlarm = fireAlarm,
                                    FirearmsSpecialLimits = firearmsSpecialLimits,
                                    FirstRowBuilding = firstRowBuilding,
                                    FloodZone = floodZone,
                                    Foreclosure = foreclosure,
                                    FortifiedCertificateEffectiveDate = fortifiedInspectionDate,
                                    FortifiedForSaferLiving = fortifiedForSaferLiving,
                                    FoundationType = foundationType,
                                    FoundationBasementPercentage = foundationBasementPercentage,
                                    FoundationCoverage = foundationCoverage,
                                    FullBathQuality = fullBathType,
                                    FursSpecialLimits = fursSpecialLimits,
                                    GarageType = garageType,
                                    GatedCommunity = gatedCommunity,
                                    GatedCommunitySecurity = gatedCommunitySecurity,
                                    GoldSpecialLimits = goldSpecialLimits,
                                    HalfBathQuality = halfBathType,
                                    HeatPump = centralAir,
                                    HeatingThermoControlled = centralAir,
                                    HomeAge = homeAge,
                                    HomeFeatures1 = homeFeatureList[0],
                                    HomeFeatures1SquareFeet = homeFeatureListSquareFeet[0],
                                    HomeFeatures2 = homeFeatureList[1],
                                    HomeFeatures2SquareFeet = homeFeatureListSquareFeet[1],
                                    HomeFeatures3 = homeFeatureList[2],
                                    HomeFeatures3SquareFeet = homeFeatureListSquareFeet[2],
                                    HomeStyle = homeStyle,
                                    HurricaneDeductible = hurricaneDeductible,
                                    IdentityFraudCoverage = identityTheft,
                                    IncidentalBusinessOccupancy = incidentalBusinessOccupancy,
                                    IncidentalBusinessOccupancyDescription = incidentalBusinessDescription,
                                    IncidentalBusinessOccupancyType = incidentalBusinessDescription,
                                    IncludesWind = includesWind,
                                    IncreasedLimitsDamageToOthers = increasedLimitsDamageToOthers,
                                    IncreasedOrdinanceLimit = lawOrdinance,
                                    InsuranceForClosing = newHomePurchase,
                                    InsuranceFraud = insuranceFraud,
                                    InsuranceScoreRangeEstimate = insuranceScore,
                                    InsuranceScoreRangeEstimateIndicator = insuranceScoreRangeEstimateIndicator,
                                    Insured1SSNRequiredIndicator = insured1SSNRequiredIndicator,
                                    Insured1BirthDate = CF.AddLeadingZerosToDate(client.DateOfBirth),
                                    InsuredEmailAddress = insuredEmailAddress,
                                    InsuredByCorporation = insuredByCorporation,
                                    InsuredFirstName = insuredFirstName,
                                    InsuredMiddleName = client.NameMiddle,
                                    InsuredLastName = InsuredLastName,
                                    InsuredName = insuredFirstName + " " + InsuredLastName,
                                    InsuredMailingAddressCity = client.City,
                                    InsuredMailingAddressCountry = country,
                                    InsuredMailingAddressLine1 = client.Address,
                                    InsuredMailingAddressLine2 = mailingAddress2,
                                    InsuredMailingAddressState = client.State,
                                    InsuredMailingAddressZip = client.Zip,
                                    InsuredPhoneNumber = phoneNumber,
                                    InsuredMaritalStatus = maritalStatus,
                                    Insured2BirthDate = CF.AddLeadingZerosToDate(client.CoApplicantDateOfBirth),
                                    Insured2FirstName = client.CoApplicantNameFirst,
                                    Insured2MiddleName = client.CoApplicantNameMiddle,
                                    Insured2LastName = client.CoApplicantNameLast,
                                    JewelrySpecialLimits = jewelrySpecialLimits,
                                    KitchenQuality = kitchen,
                                    LapseInCoverage = lapseInCoverage,
                                    LimitedWaterDamageEndorsement = limitedWaterDamage,
                                    LogCabin = logCabin,
                                    LossAssessmentCoverage = lossAssessmentCoverage,
                                    MailingEqualPropertyAddress = mailingAddressTheSame,
                                    MasonryVeneerPercentage = masonryVeneerPercentage,
                                    MechanicalBreakdownCoverage = equipmentBreakdown,
                                    MetalOtherStructures = metalOtherStructures,
                                    MoldLimit = moldLimit,
                                    MonthlyPropertyCheck = "",
                                    MonthsRented = monthsRented,
                                    MonthsUnoccupied = monthsUnoccupied,
                                    MultiPolicy = "200",
                                    NamedInsuredIndicator = namedInsuredIndicator,
                                    NeighboringHomes = "",
                                    NewHomeOccupancy = newHomeOccupancy,
                                    NewHomePurchase = newHomePurchase,
                                    NonDomesticatedAnimals = farming,
                                    NonStructuralHailLossLimitation = nonStructuralHailLoss,
                                    NumberFamilies = numberOfFamilies,
                                    NumberOfAtriumDoors = "",
                                    NumberOfAtriumWindows = "",
                                    NumberOfClaims = numberOfClaims, 
                                    NumberOfDogs = numberOfDogs,
                                    NumberOfFireplaces = fireplaces,
                                    NumberOfFullBaths = fullBathCount,
                                    NumberOfHalfBaths = halfBathCount,
                                    NumberOfKitchens = kitchenCount,
                                    NumberOfMortgagees = mortgage,
                                    NumberOfSolarPanels = numberOfSolarPanels,
                                    NumberOfStories = stories,
                                    WindMitigationForm = windMitigationForm,
                                    RoofDeckAttachmentType = roofDeckAttachmentType,
                                    RoofWallConnectionType = roofWallConnectionType,
                                    SecondaryWaterResistance = secondaryWaterResistance,
                                    OpeningProtectionType = openingProtectionType,
                                    OpeningProtectionTypeWLMForm = openingProtectionTypeWLMForm,
                                    OccupancyType = occupancy,
                                    OptionCoverageB = coverageBPct,
                                    OptionCoverageC = coverageCPct,
                                    OptionCoverageD = coverageDPct,
                                    OutdatedElectricalMaterials = outdatedElectricalMaterial,
                                    OutdatedPlumbingMaterials = outdatedPlumbingMaterial,
                                    PaymentPlanType = paymentPlanType,
                                    PersonalInjuryCoverage = personalInjuryCoverage,
                                    PersonalPropertyReplacementCost = replacementCost,
                                    Pets = anyPets,
                                    PilingHeight = "0",
                                    PoolFence = poolFence,
                                    PoolFenceAboveGround = poolFenceAboveGround,
                                    PoolType = poolType,
                                    PreviousDamage = previousDamage,
                                    PreviousDamageFoundation = previousDamageFoundation,
                                    PreviousDamageRoof = previousDamageRoof,
                                    PreviousDamageSinkhole = previousDamageSinkhole,
                                    PrimeTimeDiscount = primeTimeDiscount,
                                    PriorCarrierNumber = priorCarrierNumber,
                                    PriorCarrierOther = priorCarrierOther,
                                    PriorExpirationDate = priorExpirationDate,
                                    PriorInsurance = priorInsurance,
                                    PriorCoverageE = priorliability,
                                    Product = product,
                                    PropertyAddressLine1PriorAddress = priorAddress,
                                    PropertyAddressLine2PriorAddress = priorAddress2,
                                    PropertyAddressCityPriorAddress = priorCity,
                                    PropertyAddressStatePriorAddress = priorState,
                                    PropertyAddressZipCodePriorAddress = priorZip,
                                    PropertyForSale = propertyForSale,
                                    PropertyOccupancy = occupancy,
                                    PropertyOver5Acres = propertyOver5Acres,
                                    PropertyUsage = propertyUsage,
                                    PropertyState = ho.State,
                                    PropertyStreetName = streetName,
                                    PropertyStreetNumber = streetNumber,
                                    PropertyUnderConstruction = propertyUnderConstruction,
                                    PropertyZipCode = ho.Zip,
                                    QuoteOriginationSystem = "BelmeRo",
                                    RenovationYearFurnace = "",
                                    RenovationYearPlumbing = ho.UpdatePlumbingYear,
                                    RenovationYearWaterHeater = ho.WaterHeaterYear,
                                    RenovationYearWiring = ho.UpdateElectricalYear,
                                    RentalExposure = rentalExpopsure,
                                    RentedRoom = rentedRoom,
                                    ReplacementCostBuilding = "",
                                    ResidenceBuiltOverWater = overWater,
                                    ResidenceBusinessType = residenceBusinessType,
                                    ResidenceBusinessDescription = residenceBusinessDescription,
                                    ResidenceEmployees = residenceEmployees,
                                    ResidenceHeldInTrust = residenceHeldInTrust,
                                    RoofCoveringType = roofMaterial,
                                    RoofGeometryType = roofGeometryType,
                                    RoofGeometryTypeWLMForm = roofGeometryTypeWLMForm,
                                    ScreenedEnclosure = screenedEnclosure,
                                    ScreenedEnclosureLimit = screenedEnclosureLimit,
                                    SecuritiesSpecialLimits = securitiesSpecialLimits,
                                    ServiceLineCoverage = serviceLine,
                                    SinkholeActivity = sinkholeActivity,
                                    SinkholeLossCoverage = sinkholeLossCoverage,
                                    SinkholeLossType = sinkholeLossType,
                                    SinkholeDeductible = sinkholeDeductible,
                                    SkateboardRamp = skateboardRamp,
                                    Sprinklers = sprinklers,
                                    SquareFootageUnderRoof = squareFootUnderRoof,
                                    SquareFootUnderRoofFLA = squareFootUnderRoofFLA,
                                    SquareFootUnderRoofGarage = garageSqFt,
                                    StructureType = structureType,
                                    TerrainExposure = terrain,
                                    ThreeOrMoreHomes = threeOrMoreHomes,
                                    TownHouseStructureType = townHouseStructureType,
                                    Trampoline = trampoline,
                                    UndergroundTanks = undergroundTanks,
                                    UnderRenovation = underRenovation,
                                    UnderRenovationCompletion = underRenovationCompletion,
                                    UnderRenovationOccupancy = underRenovationOccupancy,
                                    UnderRenovationUnoccupied = underRenovationUnoccupied,
                                    UnlockedPoolGate = unlockedPoolGate,
                                    ViciousAnimal = viciousAnimal,
                                    VisibleFromRoad = visibleFromRoad,
                                    WallHeight = wallHeight,
                                    WaterBackupCoverage = waterBackupCoverage,
                                    WaterDamageExclusion = waterDamageExclusion,
                                    WindHailDeductible = windHailDeductible,
                                    WindMitigationInspectionDate = windMitigationInspectionDate,
                                    WindOnlyPolicy = windOnly,
                                    WoodStove = woodStove,
                                    WindSpeedDesign = windSpeedDesign,
                                    WindSpeedLocation = windSpeedDesign,
                                    WindstormDeductibleOption = "200"
                                },
                                Losses = new Losses
                                {
                                    declared = declaredLosses.declared
                                }

			};
			// Serialized with the shared Converter.Settings of the request model, so JSON names
			// and null handling follow those settings.
			string requestData = Newtonsoft.Json.JsonConvert.SerializeObject(request, CyviRix.SageSure.Converter.Settings);
            // Only the master instance keeps a copy of the request body on disk, written to
            // requestFileName.
            if (QRGlobals.IsQRMaster)
                File.WriteAllText(requestFileName, requestData);
			return requestData;
		}

        /// <summary>
        /// Returns a bearer token. Outside UAT a cached token is reused. Otherwise it runs a
        /// password grant against the token endpoint, retries once with refreshed credentials on
        /// Bad Request, and caches a new production token for 12 hours. It returns "" for a blank
        /// reply, and whatever token holds after parsing in every other case.
        /// </summary>
        protected override string GetToken()
		{
            // UAT never reads or writes the cache, so each UAT run requests a new token.
            if (!uatEnvironment)
                token = QRFrontDoorClient.GetAPI_Token(Endpoint_Id).Token ;
            if (!String.IsNullOrWhiteSpace(token))
                return token;
            // Credentials are loaded into the static fields on first use, or whenever either value
            // is blank.
            if (string.IsNullOrWhiteSpace(networkUser) || string.IsNullOrWhiteSpace(networkPass))
                GetCredentials();
            tokenURL = GetTokenURL();
			SetTokenIdAndSecret();
			// Form-encoded password grant body. The user name and password are URL-escaped, with
			// null treated as empty, while the client id and secret are appended as they are.
			tokenData = "username=" + Uri.EscapeDataString(networkUser ?? "") +
					   "&password=" + Uri.EscapeDataString(networkPass ?? "") +
					   "&grant_type=password" +
					   "&client_id=" + tokenClientId +
					   "&client_secret=" + tokenClientSecret +
					   "&scope=offline";
			webServiceResponse = PostXML.SubmitTokenRequest(tokenURL, tokenData, LogFileName);
			if (string.IsNullOrWhiteSpace(webServiceResponse))
			{
				Logging.writeLog("Token response was blank.", LogFileName);
				return "";
			}
			else
			{
                // The full reply goes to the log only when it lacks access_token, so successful
                // replies keep the token out of the log file.
                if (webServiceResponse.Contains("access_token"))
                    Logging.writeLog("Token response received.", LogFileName);
                else
                    Logging.writeLog(webServiceResponse, LogFileName);
                //credentials may have been updated
                if (webServiceResponse.Contains("Bad Request"))
                {
                    // Fetches the credentials again and rebuilds the body once. Whatever the
                    // second reply contains is parsed below, with no further retry.
                    GetCredentials();
                    tokenData = "username=" + Uri.EscapeDataString(networkUser ?? "") +
                       "&password=" + Uri.EscapeDataString(networkPass ?? "") +
                       "&grant_type=password" +
                       "&client_id=" + tokenClientId +
                       "&client_secret=" + tokenClientSecret +
                       "&scope=offline";
                    webServiceResponse = PostXML.SubmitTokenRequest(tokenURL, tokenData, LogFileName);

                }
				// A reply without access_token sets token to null. A reply that is not JSON
				// throws, is logged, and leaves token as it was: the cache result outside UAT, or
				// its earlier value in UAT.
				try
				{
					JObject jResponse = JObject.Parse(webServiceResponse);
					token = (string)jResponse.SelectToken("access_token");
					Logging.writeLog("Token read from response.", LogFileName);
					CF.WaitUsingTicks(1);
				}
				catch (Exception ex)
				{
					Logging.writeLog("Error Getting Token from response:  " + ex.Message, LogFileName);
				}
				// Only non-blank production tokens are cached. They are keyed by Endpoint_Id, with
				// an expiry 12 hours ahead in UTC.
				if (!string.IsNullOrWhiteSpace(token) && !uatEnvironment)
                {
                    var api_token = new API_Token
                    {
                        Endpoint_Id = Endpoint_Id,
                        Token = token,
                        Expires = DateTime.UtcNow.AddHours(12)
                    };
                    QRFrontDoorClient.AddAPI_Token(api_token);
                }
				return token;
			}
		}
        /// <summary>
        /// Expects exactly two entries, the user name and then the encrypted password. Any other
        /// count leaves the static fields as they were, possibly null, and GetToken then sends
        /// empty strings.
        /// </summary>
        private void GetCredentials()
        {
            List<string> credentials = QRFrontDoorClient.GetAPINetworkCredentials("Service (SageSure)");
            if (credentials.Count == 2)
            {
                networkUser = credentials[0];
                //this returns an encrypted password
                networkPass = Encryption.DecryptIt(credentials[1]);
            }
        }

		/// <summary>
		/// PUT goes to the address that carries the stored quote id, and POST creates a new quote.
		/// The Restrictions and Eligibility headers are always "true", and the body is the raw JSON
		/// string from CreateRequestObject.
		/// </summary>
		protected override RestRequest CreateRestRequest(string requestObject)
        {
			RestRequest restRequest = new RestRequest();
            if (requote)
                restRequest.Method = Method.PUT;
            else
                restRequest.Method = Method.POST;
            restRequest.AddHeader("Authorization", "Bearer " + token);
            restRequest.AddHeader("UserId", userName);
            restRequest.AddHeader("Restrictions", "true");
            restRequest.AddHeader("Eligibility", "true");
			restRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
			return restRequest;
		}
		/// <summary>
		/// Uses quoteRequestURL as the base address, so the translator or the retry must have set
		/// it. It registers RestSharp's JsonDeserializer for application/json replies.
		/// </summary>
		protected override RestClient CreateRestClient()
        {
			
			RestClient quoteClient = new RestClient(quoteRequestURL);
			quoteClient.AddHandler("application/json", () => new JsonDeserializer());
			return quoteClient;
		}

		/// <summary>
		/// Runs its checks in a fixed order and stops at the first hit: transport error, rejected
		/// stored quote id, 401, any carrier error message, then an HTTP error status. Only the
		/// final branch sets valid to true, when the status description is not listed in
		/// HTTPErrorStatusDescriptions.
		/// </summary>
		protected override void ParseForStandardErrors(IRestResponse response, bool overrideZeroQuote = false)
		{
			// A transport failure fills ErrorMessage. The quote is zeroed without looking at the
			// content.
			if (!String.IsNullOrWhiteSpace(response?.ErrorMessage))
			{
				Logging.writeLog("Error from Response: " + response?.ErrorMessage, LogFileName);
				CreateZeroQuote(response?.ErrorMessage);
				result = "RESPONSE ERROR: " + response?.ErrorMessage;
				valid = false;
				return;
			}
			// A body that ErrorResponse.FromJson cannot parse is logged and then judged by its
			// HTTP status alone.
			ErrorResponse error = null;
			try
			{
				error = ErrorResponse.FromJson(response.Content);
			}
			catch (Exception ex)
			{
				Logging.writeLog("Error while trying to parse Errors: " + ex.Message, LogFileName);
			}
			if (error != null)
			{
				// With a stored quote id, these statuses clear the id, arm the single retry and
				// leave valid false without creating a zero quote. Without a stored id, the same
				// statuses fall through to the checks below.
				if (!String.IsNullOrWhiteSpace(ho.SageSurePolicyId) && (error?.Status == 400 || error?.Status == 404 || error?.Status == 405 || error?.Status == 409 || error?.Status == 500))
                {
                    ho.SageSurePolicyId = "";
                    requoteWithOutPolicyId = true;
                    valid = false;
                    return;
                }
				// Adds login and product-access guidance to pqMessages before zeroing the quote.
				if (error?.Status == 401)
				{
					pqMessages = pqMessages + "You may have entered your SageSure user name incorrectly, or you may not have access to the product you are trying to quote. If you believe you should have access, please contact your SageSure Sales representative." + Environment.NewLine + Environment.NewLine;
					CreateZeroQuote("SageSure response is Unauthorized. Please contact SageSure for additional information.", "", pqMessages);
					result = "Unauthorized";
					valid = false;
					return;
				}
				else if (!String.IsNullOrEmpty(error?.Message))
				{
					// Any other carrier message is translated by ParseError and reported as an
					// ineligible risk.
					CreateZeroQuote(ParseError(error?.Message), "", pqMessages);
					result = "Risk Ineligible";
					valid = false;
					return;
				}
			}
			// Reached when no carrier error message was found. An HTTP error description still
			// zeroes the quote, with separate wording for Unauthorized.
			if (HTTPErrorStatusDescriptions.Contains(response?.StatusDescription))
			{
				Logging.writeLog(string.Format("Status Information: CODE: {0} DESCRIPTION: {1}", response?.StatusCode, response?.StatusDescription), LogFileName);
				string e = "Error from VIP Quote";
				if (response?.StatusDescription == "Unauthorized")
					e = "Unauthorized to quote at this time. Username and/or password may be invalid.";
				else
					e = "ERROR in quote response. Unable to retrieve premium at this time.";
				CreateZeroQuote(e);
				result = "Error from VIP Quote";
				valid = false;
			}
			else
				valid = true;
		}

		/// <summary>
		/// Reads the quote reply in stages. It saves the returned quote id and portal link, gathers
		/// rating, prefill and eligibility problems into errorText and numErrors, then either
		/// zeroes the quote or records TotalPremium. Each early exit calls CreateZeroQuote and sets
		/// result.
		/// </summary>
		protected override void ParseForCarrierResults(String rContent)
		{
			// A blank body means no premium; the quote is zeroed with the messages collected so
			// far.
			if (string.IsNullOrWhiteSpace(rContent))
	        {
		        Logging.writeLog("The response was blank", LogFileName);
		        CreateZeroQuote("No premium returned from the service. Risk may not be eligible.", "", pqMessages);
                result = "Blank response";
		        return;
	        }

            // A reply that fails to parse, or parses to null, also ends in a zero quote.
            if (!TryGetQuoteResult(rContent, out QuoteResponse quoteResponse))
            {
                Logging.writeLog("Quote results are null.  No premium returned from the service", LogFileName);
                CreateZeroQuote("No premium returned from the service. Risk may not be eligible.", "", pqMessages);
                result = "Null quote result";
                return;
            }

            try
			{
				// The id is saved to the lead before any error check, so a quote that comes back
				// with errors is still updated with PUT on the next run. A failure while saving is
				// only logged.
				pid = quoteResponse?.QuoteId;
				if (!String.IsNullOrWhiteSpace(pid))
				{
					ho.SageSurePolicyId = pid;
					PQ.PolicyId = pid;
					QRFrontDoorClient.SaveLeadOptions(ho, client, null);
				}
			}
			catch (Exception cex)
			{
				Logging.writeLog("Error while saving PID: " + cex.Message, LogFileName);
			}

            // The quote link in PQ is replaced only when the reply carries a non-blank portal
            // link.
            if (!String.IsNullOrWhiteSpace(quoteResponse?.AgentPortalLink))
            { 
                PQ.urlQuote = quoteResponse?.AgentPortalLink;
            }
            // Prefill errors are gathered only when rating returned at least one error, and the
            // first of those rating errors must have a message.
            var errors = quoteResponse?.Stages?.Rating?.Errors;
			if (!String.IsNullOrWhiteSpace(errors?.FirstOrDefault()?.Message))
			{
				errorText = "";
                if (quoteResponse?.Stages?.Prefill?.Errors != null && quoteResponse?.Stages?.Prefill?.Errors.Length > 0)
                {
                    // Blank prefill messages are skipped. Once the collected text mentions an
                    // address that could not be validated, later prefill messages are not added.
                    for (int i = 0; i < quoteResponse?.Stages?.Prefill?.Errors.Length; i++)
                    {
                        string er2 = quoteResponse?.Stages?.Prefill?.Errors[i]?.Message;
                        if (String.IsNullOrWhiteSpace(er2))
                            continue;
                        else
                        {
                            numErrors++;
                            errorText += ParseError(er2) + Environment.NewLine;
                            if (errorText.Contains("This address could not be validated"))
                                break;
                        }
                    }
                }
                if (errors != null && errors.Length > 0)
                {
                    // A message of "null" takes its text from the Input field instead. The
                    // protectionclass-required message is skipped and not counted.
                    for (int i = 0; i < errors.Length; i++)
                    {
                        string er = errors[i]?.Message;
                        if (String.IsNullOrWhiteSpace(er))
                            continue;
                        else if (er == "null" && !String.IsNullOrWhiteSpace(errors[i]?.Input))
                        {
                            errorText += ParseError(errors[i]?.Input) + Environment.NewLine;
                            numErrors++;
                        }
                        else if (er != "Input protectionclass is required, but empty.")
                        {
                            errorText += ParseError(er) + Environment.NewLine;
                            numErrors++;
                        }
                    }
                }
			}
            // prevent is reset whenever an eligibility section is present, so only this reply's
            // prevent details count.
            if (quoteResponse?.Eligibility != null)
            {
                prevent = false;
                BlockDetail[] blocked = quoteResponse?.Eligibility?.Prevent?.Details;
                if (blocked != null && blocked.Length > 0)
                {
                    for (int i = 0; i < blocked.Length; i++)
                    {
                        string er = blocked[i]?.Message;
                        // Skips details whose Result is false, blank messages, and messages
                        // already in errorText, so that one message is not counted twice.
                        if ((blocked[i]?.Result == false) || String.IsNullOrWhiteSpace(er) || errorText?.Contains(er) == true)
                            continue;
                        prevent = true;
                        numErrors++;
                        // When the range-lookup message is present, it is removed and the
                        // eligibility message is appended raw, with neither ParseError nor a
                        // newline. Otherwise the message is translated and added on its own line.
                        if (errorText?.Contains("No matches were found for range lookup.") == true)
                            errorText = errorText.Replace("No matches were found for range lookup.", "") + er;
                        else
                            errorText += ParseError(er) + Environment.NewLine;
                    }
                }

                // Block details are added to pqMessages for information only. They neither set
                // prevent nor raise numErrors.
                var blocked2 = quoteResponse?.Eligibility?.Block?.Details;
                if (blocked2 != null && blocked2.Length > 0)
                {
                    pqMessages = pqMessages + Environment.NewLine + "Messages from carrier:" + Environment.NewLine;
                    for (int i = 0; i < blocked2.Length; i++)
                    {
                        string er2 = blocked2[i]?.Message;
                        if ((blocked2[i]?.Result == false) || String.IsNullOrWhiteSpace(er2) || errorText?.Contains(er2) == true)
                            continue;
                        pqMessages = pqMessages + er2 + Environment.NewLine;
                    }
                }
            }

			// With no rate results, any collected errors are added to pqMessages and the quote is
			// zeroed.
			RateResult[] quoteResult = quoteResponse?.RateResults;
			if (quoteResult == null)
			{
				if (!String.IsNullOrWhiteSpace(errorText))
				{
					pqMessages = pqMessages + Environment.NewLine + "Errors:" + Environment.NewLine;
					pqMessages += errorText;
				}
				Logging.writeLog("Rate results are null. No premium returned from the service", LogFileName);
				CreateZeroQuote("No premium returned from the service. Risk may not be eligible. See messages for additional details.", "", pqMessages);
				result = "Rate Result not returned";
				return;
			}
			// Coverages are copied into PQ before the premium decision, so both a zero quote and a
			// real quote carry them.
			GetCurrentCoverages();

			// Takes the rate result named TotalPremium and keeps only its digits and decimal
			// point, so "$1,234.50" becomes "1234.50".
			theQuote = CF.GetNumbersAndDecimalOnly(quoteResult?.FirstOrDefault(n => n.Name == "TotalPremium")?.Result.ToString());
			addDesc = addDesc + "Quoted as " + quoteResponse?.Carrier + ". ";
            // A prevent detail, any counted error, or an empty or "0" premium zeroes the quote.
            // With two or more errors, the reason becomes a generic pointer to the messages, which
            // still list every error.
            if (prevent || numErrors > 0 || String.IsNullOrWhiteSpace(theQuote) || theQuote == "0")
            {
                string ed = errorText;
                if (numErrors > 1)
                    ed = "Multiple errors detected, please check messages for more details. ";
                pqMessages = pqMessages + Environment.NewLine + "Errors:" + Environment.NewLine;
                pqMessages += errorText;
                CreateZeroQuote(ed, pid, pqMessages);
                result = "Error";
                valid = false;
            }
            else
            {

                PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                CreateQuote();
            }
		}


		/// <summary>
		/// For DP3, the liability and medical slots in PQ show coverages L and M, because the
		/// translator sets those instead of E and F. The all-other-perils label comes from pqAOP,
		/// and the law and ordinance code is rewritten as a percent.
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			PQ.CoverageA = coverageA.ToString();
			PQ.CoverageB = coverageB.ToString();
			PQ.CoverageC = coverageC.ToString();
			PQ.CoverageD = coverageD.ToString();
            if (formType != "DP3")
            {
                PQ.CoverageE = coverageE.ToString();
                PQ.CoverageF = coverageF.ToString();
            }
            else
            {
                PQ.CoverageE = coverageL.ToString();
                PQ.CoverageF = coverageM.ToString();
            }
            // pqHurricane is not set for an Excluded choice, so FL reads the hurricane choice and
            // TX reads the wind/hail choice to show Excluded directly.
            if (FL && ho.HurricaneDeductible == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            else if (TX && ho.WindHailDeductible == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            else
            {
                PQ.HurricaneDeductible = pqHurricane;
            }
            PQ.AllOtherPerils = pqAOP;
			// Removes each "00" and adds a percent sign: "2500" becomes "25%", "1000" becomes
			// "10%", and "0" becomes "0%".
			PQ.AdditionalLawOrdinance = lawOrdinance.Replace("00", "") + "%";
			PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
			PQ.HaveWindMit = ho.HaveWindMitForm;
		}

		/// <summary>
		/// Maps the lead into carrier fields and returns true, or returns false after a zero quote
		/// when no login name is configured. Order matters here. The environment and submit address
		/// come first, form type precedes carrier code, and coverage A precedes the percent-based
		/// coverages and deductibles. SetLosses runs before the request is built, and the state
		/// blocks near the end override values set earlier.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{
            // Login data comes from CLI, which may be null. A missing user name stops the run just
            // below.
            userName = CLI?.Username;
            password = CLI?.Password;
            locationCode = CLI?.AgencyId;
            if (string.IsNullOrWhiteSpace(userName))
            {
                CreateZeroQuote("SageSure username is required to quote.", "", pqMessages);
                result = "Missing Username";
                return false;
            }
            // A test login switches to UAT only when the matching agency id check for that login
            // also passes. The quote is then labelled as a UAT quote at the top of pqMessages.
            if ((userName.ToLower() == "belmerotestuser" && CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
                || (userName.ToLower() == "intstestuser" && "QR406293401434".Contains(QRGlobals.agency.QRId)))
            {
                uatEnvironment = true;
                pqMessages = "Quoted in UAT ENVIRONMENT.\r\n" + pqMessages;
            }
            quoteRequestURL = GetSubmitURL();
            originalQuoteRequestURL = quoteRequestURL;
            // A stored quote id turns this run into an update of that quote. PerformWebService
            // undoes this when the carrier rejects the id.
            if (!String.IsNullOrEmpty(ho.SageSurePolicyId))
            {
                quoteRequestURL = quoteRequestURL + "/" + ho.SageSurePolicyId;
                requote = true;
            }
            // GetFormType also sets product for some forms, and GetCarrierCode reads product, so
            // these two calls must stay in this order.
            formType = GetFormType(ho.FormType);
            carrierCode = GetCarrierCode(formType);
            // These inputs are set only for some states or options. They start empty here, and the
            // later blocks fill in whatever applies.
            deluxeEndorsement = "";
            electricalAmps = "";
            FortifiedCertificateEffectiveDate = "";
            fortifiedForSaferLiving = "";
            fursSpecialLimits = "";
            foundationCoverage = "";
            incidentalBusinessDescription = "";
            increasedLimitsDamageToOthers = "";
            insuredByCorporation = "";
            limitedWaterDamage = "";
            nonStructuralHailLoss = "";
            phoneNumber = "";
            rentalExpopsure = "";
            rentedRoom = "";
            residenceBusinessType = "";
            residenceBusinessDescription = "";
            roofGeometryTypeWLMForm = "";
            screenedEnclosure = "";
            sinkholeActivity = "";
            sinkholeLossCoverage = "";
            sinkholeLossType = "";
            sinkholeDeductible = "";
            serviceLine = "";
            squareFootUnderRoof = "";
            waterDamageExclusion = "";
            windOnly = "";
            // The effective date is normalized by CF and then rewritten with the year first.
            effectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName));
            if (!String.IsNullOrEmpty(ho.Address))
            {
                // The first space-separated word is the street number, and the rest, rejoined with
                // single spaces, is the street name. For example, "123 Oak Hill Rd" gives "123"
                // and "Oak Hill Rd".
                string[] addressWords = ho.Address.Split(' ');
                streetNumber = addressWords[0];
                for (int i = 1; i < addressWords.Length; i++)
                {
                    if (i == addressWords.Length - 1)
                        streetName += addressWords[i];
                    else
                        streetName = streetName + addressWords[i] + " ";
                }
            }
            propertyAddress2 = ho.Address2;
            // A one-character unit such as "B" becomes "Unit B". Longer values pass through
            // unchanged, and the mailing address line below follows the same rule.
            if (propertyAddress2.Length == 1)
            {
                propertyAddress2 = "Unit " + propertyAddress2;
            }
            mailingAddress2 = client.Address2;
            if (mailingAddress2.Length == 1)
            {
                mailingAddress2 = "Unit " + mailingAddress2;
            }
            // Actual-cash-value roof settlement sends "100" and is noted in both the quote
            // description and the messages. Any other choice sends "200".
            if (ho.RoofLossSettlement == "Actual Cash Value")
            {
                ACVRoofLoss = "100";
                addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                pqMessages = pqMessages + "Roof Loss Settlement at Actual Cash Value." + Environment.NewLine + Environment.NewLine;
            }
            else
            {
                ACVRoofLoss = "200";
            }
            // Extended replacement cost on the dwelling sends "2500"; otherwise "0" is sent.
            if (ho.IncreaseReplacementCostOnDwelling)
            {
                additionalInsurance = "2500";
            }
            else
            {
                additionalInsurance = "0";
            }
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            animalLiability = SetTrueFalseTo100Or200(ho.DogLiability);
            if (ho.DogLiability)
            {
                animalLiabilityLimit = "50000";
            }
            else
            {
                animalLiabilityLimit = "0";
            }
            // Only a basement foundation sends a basement flag and a finished percentage. Every
            // other foundation sends "0" for both.
            if (ho.FoundationType == "Basement")
            {
                basement = "500";
                basementPercent = GetBasementPercentFinished(ho.BasementPercentFinished);
            }
            else
            {
                basement = "0";
                basementPercent = "0";
            }
            // Bankruptcy and foreclosure share this single input, so either one sets it.
            bankruptcy = SetTrueFalseTo100Or200(ho.underwriting.Bankruptcy || ho.underwriting.Foreclosure);
            // A site access value containing "Island" marks a barrier island.
            barrierIsland = SetTrueFalseTo100Or200(!String.IsNullOrEmpty(ho.SiteAccess) && ho.SiteAccess.Contains("Island"));
            buildingConverted = SetTrueFalseTo100Or200(ho.underwriting.PropertyConverted);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            centralAir = SetTrueFalseTo100Or200(ho.CentralHeatAndAir != "No");
            dayCare = SetTrueFalseTo100Or200(ho.BusinessOnPremises == "Daycare");
            circuitBreakers = SetTrueFalseTo100Or200(ho.underwriting.CircuitBreakerType);
            // GetConstruction returns the cladding code first and the construction type second. A
            // mixed masonry-frame home then has its construction type forced to "101".
            var cc = GetConstruction(ho.Construction);
            cladding = cc.Item1;
            constructionType = cc.Item2;
            if (ho.ConstructionType == "Mixed Masonry-Frame")
            {
                constructionType = "101";
            }
            yearBuilt = ho.YearBuilt;
            // Home age in years, counted by CF from the build year.
            homeAge = CF.GetYearsDifferenceFromYear(yearBuilt).ToString();
            roofYear = ho.UpdateRoofYear;
            // Without a roof update year, the roof is dated to the build year.
            if (String.IsNullOrEmpty(roofYear))
            {
                roofYear = ho.YearBuilt;
            }
            // Coverage A keeps only its digits and goes through CF.RoundUp with 1000. The later
            // coverages, the flat-deductible percent and the dollar deductible are all based on
            // this value.
            coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 1000);
            // A "Custom" percent is first derived from the entered amounts. GetCoverageBPct then
            // turns it into a carrier code of percent times 100, and coverage B is recomputed from
            // coverage A using the code with "00" removed, so code "1000" passes "10".
            if (ho.CoverageBPercent == "Custom")
                covBPct = CF.GetCoverageBPercent(ho.CoverageA, ho.CoverageB);
            else
                covBPct = ho.CoverageBPercent;
            coverageBPct = GetCoverageBPct(covBPct);
            coverageB = CF.GetCoverageBFromPercent(coverageA, coverageBPct.Replace("00", ""));
            if (ho.CoverageCPercent == "Custom")
                covCPct = CF.GetCoverageCPercent(ho.CoverageA, ho.CoverageC);
            else
                covCPct = ho.CoverageCPercent;
            // Follows the same pattern as coverage B, so code "5000" passes "50". In FL,
            // GetCoverageCPct may raise the percent when replacement cost is chosen.
            coverageCPct = GetCoverageCPct(covCPct);
            coverageC = CF.GetCoverageCByPercent(coverageA, coverageCPct.Replace("00", ""));
            if (ho.CoverageDPercent == "Custom")
                covDPct = CF.GetCoverageDPercent(ho.CoverageA, ho.CoverageD);
            else
                covDPct = ho.CoverageDPercent;
            // Coverage D follows the same pattern; code "2000" passes "20".
            coverageDPct = GetCoverageDPct(covDPct);
            coverageD = CF.GetCoverageDFromPercent(coverageA, coverageDPct.Replace("00", ""));
            // DP3 quotes send liability and medical payments as coverages L and M and leave E and
            // F unset. The other forms send E and F.
            if (formType != "DP3")
            {
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
            }
            else
            {
                coverageL = GetCoverageL(ho.CoverageE);
                coverageM = GetCoverageM(ho.CoverageF);
            }
            distanceToHydrant = GetFireHydrant(ho.FireHydrant);
            distanceToStation = GetDistanceToStation(ho.FireStation);
            divingBoard = SetTrueFalseTo100Or200(ho.PoolDivingboardSlide);
            // Stays "200" unless a dog has a bite history or a '*'-separated breed matches
            // inEligibleDogList. The first match ends the search, and empty entries are skipped.
            ineligibleDog = "200";
            if (ho.underwriting.DogWithBiteHistory)
            {
                ineligibleDog = "100";
            }
            else if (!String.IsNullOrEmpty(ho.underwriting.DogBreeds))
            {
                string[] breeds = ho.underwriting.DogBreeds.Split('*');
                if (breeds.Length > 0)
                {
                    for (int i = 0; i < breeds.Length; i++)
                    {
                        if (String.IsNullOrEmpty(breeds[i]))
                            continue;
                        if (inEligibleDogList.Contains(breeds[i]))
                        {
                            ineligibleDog = "100";
                            break;
                        }
                    }
                }
            }
            earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
            // Earthquake coverage and earthquake loss assessment are both on exactly when
            // GetEarthquakeDeductible returns a code, so "No Coverage" turns both off.
            earthquakeCoverage = SetTrueFalseTo100Or200(!String.IsNullOrWhiteSpace(earthquakeDeductible));
            earthquakeLossAssessmentCoverage = SetTrueFalseTo100Or200(!String.IsNullOrWhiteSpace(earthquakeDeductible));
            EIFS = "200";
            exoticAnimal = SetTrueFalseTo100Or200(ho.underwriting.ExoticAnimals);
            farming = SetTrueFalseTo100Or200(ho.underwriting.FarmAnimals);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            firstRowBuilding = "200";
            floodZone = "200";
            foreclosure = SetTrueFalseTo100Or200(ho.underwriting.Foreclosure);
            foundationType = GetFoundation(ho.FoundationType);
            // The basement percentage is sent only for foundation code "300", which GetFoundation
            // assigns to Basement.
            if (foundationType == "300")
                foundationBasementPercentage = GetFoundationalBasementPercentage(ho.BasementPercentFinished);
            else
                foundationBasementPercentage = "0";
            fullBathType = GetFullBathType(ho.FullBathType);
            // GetGarageType classifies by the largest garage, while the total area of all garages
            // is sent separately. A zero total passes "", for which GetGarageSquareFeet returns
            // "".
            garageType = GetGarageType(ho.GarageList);
            int garageTotalSqFt = ho.GarageList.Sum(g => CF.ConvertStringToInteger(g.SquareFeet));
            garageSqFt = GetGarageSquareFeet(garageTotalSqFt > 0 ? garageTotalSqFt.ToString() : "");
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
            gatedCommunitySecurity = GetGatedCommunitySecurity(ho.GatedCommunity);
            // Uses the first of the home, cell and alternate numbers that has at least ten digits,
            // keeping its first ten. If none qualifies, phoneNumber keeps the "" set above.
            if (CF.GetNumbersOnly(client.PhoneNumber).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);


            halfBathType = GetHalfBathType(ho.HalfBathType);
            // Porch, deck and patio entries are '*'-separated "type,square feet" pairs. The first
            // three fill the feature slots, and unused or malformed slots stay "0". For example,
            // "Screen Porch,120*Composite Deck,300" gives types "200" and "900" with sizes "150"
            // and "300".
            string[] features = ho.PorchDeckPatio.Split('*');
            homeFeatureList = new string[3] { "0", "0", "0" };
            homeFeatureListSquareFeet = new string[3] { "0", "0", "0" };
            if (features.Length > 0)
            {
                for (int i = 0; i < features.Length; i++)
                {
                    if (i >= 3)
                    {
                        break;
                    }
                    string[] feature2 = features[i].Split(',');
                    if (feature2.Length >= 2)
                    {
                        homeFeatureList[i] = GetHomeFeatureType(feature2[0]);
                        homeFeatureListSquareFeet[i] = GetHomeFeatureSquareFeet(feature2[1]);
                    }
                }
            }
            homeStyle = GetHomeStyle(ho.Stories, ho.StructureType);
            identityTheft = GetIdentityTheft(ho.IdentityTheft);
            // Business or daycare on the premises counts as incidental business, and that label is
            // then sent as both the description and the type.
            incidentalBusinessOccupancy = SetTrueFalseTo100Or200(ho.BusinessOnPremises == "Business" || ho.BusinessOnPremises == "Daycare");
            if (incidentalBusinessOccupancy == "100")
                incidentalBusinessDescription = ho.BusinessOnPremises;
            lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            // GetInsuranceScore turns the assumed credit tier into a quintile. It adds a message
            // when it falls back to its default.
            insuranceScore = GetInsuranceScore(client.AssumedCreditScore);
            if (String.IsNullOrEmpty(insuranceScore))
            {
                insuranceScoreRangeEstimateIndicator = "200";
            }
            else
            {
                insuranceScoreRangeEstimateIndicator = "100";
            }

            // The SSN indicator is sent as the fixed code "300".
            insured1SSNRequiredIndicator = "300";
            // When credit permission was given, pqMessages notes that the carrier did not run an
            // insurance score.
            if (client.CreditPermission == "Yes")
            {
                pqMessages = pqMessages + "Per Carrier, Insurance score was not run during quote." + Environment.NewLine + Environment.NewLine;
            }
            insuredEmailAddress = CF.GetValidEMail(client.EmailAddress);
            insuredFirstName = client.NameFirst;
            InsuredLastName = client.NameLast;
            // International clients send a code from GetMailingCountry; all other clients send
            // "USA".
            if (client.International)
            {
                country = GetMailingCountry(client.Country);
            }
            else
            {
                country = "USA";
            }
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            kitchen = GetKitchen(ho.Kitchen1Type);
            // Log construction is flagged from either the construction field or the frame
            // construction field.
            logCabin = SetTrueFalseTo100Or200(ho.Construction == "Log" || ho.FrameConstruction == "Log");
            lossAssessmentCoverage = GetLossAssessment(ho.LossAssessment);
            // SetLosses fills declaredLosses and numberOfClaims, and in FL also sinkholeLossType.
            SetLosses();
            // The mailing address counts as the same only when the raw address strings match
            // exactly, case included.
            mailingAddressTheSame = SetTrueFalseTo100Or200(ho.Address == client.Address);
            // A masonry veneer percentage is sent only for mixed masonry-frame homes.
            masonryVeneerPercentage = ho.ConstructionType == "Mixed Masonry-Frame" ? GetMasonryVeneerPercentage(ho.Construction) : "0";
            equipmentBreakdown = SetTrueFalseTo100Or200(ho.EquipmentBreakdown);
            moldLimit = GetFungusMold(ho.FungusMold);
            // Rental months are looked up only for rental usage; other usages send "0".
            monthsRented = ho.UsageType == "Rental" ? GetRentalTerm(ho.underwriting.RentalTerm) : "0";
            monthsUnoccupied = GetMonthsUnOccupied(ho.MonthsOwnerOccupied);
            // The purchase year is kept only when it has four characters beginning with "19" or
            // "20". Otherwise, or when there is no purchase date, the build year is used.
            if (!String.IsNullOrEmpty(ho.PurchaseDate))
            {
                moveInYear = CF.GetYearFromDate(ho.PurchaseDate).ToString();
                if (!(!String.IsNullOrEmpty(moveInYear) && moveInYear.Length == 4) || (moveInYear.Substring(0, 2) != "19" && moveInYear.Substring(0, 2) != "20"))
                    moveInYear = ho.YearBuilt;
            }
            else
            {
                moveInYear = ho.YearBuilt;
            }
            multipleOtherStructures = "200";
            // Sends "1" when the co-applicant has both a first and a last name.
            namedInsuredIndicator = (!string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && !string.IsNullOrWhiteSpace(client.CoApplicantNameFirst)) ? "1" : "0";
            newHomePurchase = SetTrueFalseTo100Or200(ho.NewPurchase == "Yes");
            // For a new purchase, an effective date less than 31 days from the purchase date, by
            // CF's count, sends "0"; otherwise "31" is sent.
            if (newHomePurchase == "100")
            {
                newHomeOccupancy = CF.GetDaysDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PurchaseDate) < 31 ? "0" : "31";
            }
            else
            {
                newHomeOccupancy = "0";
            }
            insuranceFraud = SetTrueFalseTo100Or200(ho.underwriting.Conviction);
            numberOfDogs = GetNumberOfDogs(ho.underwriting.DogBreeds);
            numberOfFamilies = GetFamilies(ho.Families);
            // GetNumberOfItems clamps each count into a range, so six fireplaces send "4" and zero
            // full baths send "1".
            fireplaces = GetNumberOfItems(CF.GetNumbersOnly(ho.Fireplaces), 0, 4);
            fullBathCount = GetNumberOfItems(CF.GetNumbersOnly(ho.FullBathCount), 1, 5);
            halfBathCount = GetNumberOfItems(CF.GetNumbersOnly(ho.HalfBathCount), 0, 5);
            kitchenCount = GetNumberOfItems(CF.GetNumbersOnly(ho.Kitchen1Count), 1, 4);
            // Any mortgage is sent as a single mortgagee.
            mortgage = ho.Mortgage == "Yes" ? "1" : "0";
            numberOfSolarPanels = "0";
            stories = GetStories(ho.Stories);
            // Fuses or knob-and-tube wiring mark the electrical as outdated, and polybutylene
            // marks the plumbing as outdated.
            outdatedElectricalMaterial = SetTrueFalseTo100Or200(ho.ElectricalType == "Fuses" || ho.ElectricalType == "Knob and Tube");
            outdatedPlumbingMaterial = SetTrueFalseTo100Or200(ho.PlumbingType == "Polybutylene");
            waterHeaterAttic = SetTrueFalseTo100Or200(ho.WaterHeaterLocation == "Attic");
            paymentPlanType = GetBillTo(ho.BillTo);
            personalInjuryCoverage = SetTrueFalseTo100Or200(ho.PersonalInjuryCoverage);
            replacementCost = SetTrueFalseTo100Or200(ho.OptionalPersonalPropertyReplacementCost);
            // Pets are flagged for dog liability, any listed breed, exotic animals or farm
            // animals.
            anyPets = SetTrueFalseTo100Or200(ho.DogLiability || !String.IsNullOrWhiteSpace(ho.underwriting.DogBreeds) || ho.underwriting.ExoticAnimals || ho.underwriting.FarmAnimals);
            poolFence = SetTrueFalseTo100Or200(ho.PoolFence);
            // The above-ground fence answer is the inverse of the pool fence flag.
            poolFenceAboveGround = SetTrueFalseTo100Or200(!ho.PoolFence);
            poolType = GetPoolType(ho.Pool);
            previousDamage = SetTrueFalseTo100Or200(ho.underwriting.ExistingDamage);
            previousDamageFoundation = "200";
            previousDamageRoof = "200";
            previousDamageSinkhole = "200";
            // In FL, the prime time discount needs an applicant aged 60 or older, or aged 55 or
            // older and retired, with ages counted by CF from the birth date.
            if (FL)
            {
                primeTimeDiscount = SetTrueFalseTo100Or200(CF.GetYearsDifferenceFromDate(client.DateOfBirth, false) >= 60 || (CF.GetYearsDifferenceFromDate(client.DateOfBirth, false) >= 55 && client.Industry == "Retired"));
            }
            else if (NC || SC || TX)
            {
                // In NC, SC and TX, the applicant must be 50 or older and retired, and the home
                // must be a primary residence occupied 9 months or more. A co-applicant with both
                // names must also be 50 or older and retired.
                bool regularuse = false;
                if (ho.UsageType == "Primary" && ho.MonthsOwnerOccupied == "9 months or more")
                {
                    regularuse = true;
                }
                if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !String.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                {
                    if (CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth, false) < 50 || client.CoApplicantIndustry != "Retired")
                    {
                        regularuse = false;
                    }
                }
                primeTimeDiscount = SetTrueFalseTo100Or200((CF.GetYearsDifferenceFromDate(client.DateOfBirth, false) >= 50 && client.Industry == "Retired") && regularuse);
            }
            lapseInCoverage = ((newHomePurchase == "100") || (ho.CurrentlyInsured == "Yes" && ho.AnyLapses != "Yes")) ? "0" : "31";
            lapseInCoverage = GetLapseInCoverage(ho.PropertyCurrentPolicyExpDate);
            // A currently insured client sends prior insurance "100" only for a new purchase. A
            // new purchase also sends prior carrier "1" instead of a looked-up code.
            if (ho.CurrentlyInsured == "Yes")
            {
                priorInsurance = newHomePurchase == "200" ? "200" : "100";
                priorCarrierNumber = newHomePurchase == "100" ? "1" : GetPriorCarrier(CF.FirstLetterUpperCase(ho.CurrentCarrier.Trim()));
            }
            else
            {
                // Without current insurance, the prior carrier is "1" for a new purchase and "2"
                // otherwise.
                priorInsurance = "200";
                priorCarrierNumber = newHomePurchase == "100" ? "1" : "2";
            }
            // "999" is GetPriorCarrier's fallback for an unmatched name, so the raw carrier name
            // is sent in the other-carrier input.
            if (priorCarrierNumber == "999")
                priorCarrierOther = ho.CurrentCarrier;
            else
                priorCarrierOther = "";
            // The prior policy's expiration date is rewritten with the year first.
            priorExpirationDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PropertyCurrentPolicyExpDate);
            movedInThePast2Years = "200";
            PreviousAddress previousAddress = new PreviousAddress();
            // A stored previous address supplies the prior address and its move-out month and
            // year. If 24 months or fewer have passed since then, a move within two years is
            // flagged. Missing or unparsable dates count as 99 months and do not set the flag.
            previousAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
            if (previousAddress != null)
            {
                priorAddress = previousAddress.Address;
                priorAddress2 = previousAddress.Address2;
                priorCity = previousAddress.City;
                priorState = previousAddress.State;
                priorZip = previousAddress.Zip;
                lastMonth = previousAddress.LastMonth;
                lastYear = previousAddress.LastYear;
                monthsAtAddress = GetMonthsAtAddress(lastMonth, lastYear);
                if (monthsAtAddress <= 24)
                {
                    movedInThePast2Years = "100";
                }
            }
            else if (client.Address.ToLower() != ho.Address.ToLower())
            {
                // Without a stored previous address, a mailing address that differs from the
                // property address, ignoring case, is sent as the prior address.
                priorAddress = client.Address;
                priorAddress2 = mailingAddress2;
                priorCity = client.City;
                priorState = client.State;
                priorZip = client.Zip;
            }
            else
            {
                priorAddress = "";
                priorAddress2 = "";
                priorCity = "";
                priorState = "";
                priorZip = "";
            }
            if (previousAddress != null)
            {
                moveInYearPrevious = (CF.ConvertStringToInteger(previousAddress.LastYear) - 1).ToString();
            }
            else
            {
                moveInYearPrevious = (CF.ConvertStringToInteger(moveInYear) - 1).ToString();
            }
            // A move within two years is also flagged when the purchase date is less than two
            // years old or the home was built less than two years ago.
            if (!(String.IsNullOrEmpty(ho.PurchaseDate) || CF.GetYearsDifferenceFromDate(ho.PurchaseDate, false) >= 2) || CF.GetYearsDifferenceFromYear(ho.YearBuilt) < 2)
            {
                movedInThePast2Years = "100";
            }
            // A home that is for sale, under construction or vacant sets this one flag.
            propertyForSale = SetTrueFalseTo100Or200(ho.underwriting.ForSale || ho.UnderConstruction || ho.UsageType == "Vacant");
            occupancy = GetOccupancy(ho.UsageType);
            overWater = SetTrueFalseTo100Or200(ho.underwriting.OverWater);
            propertyOver5Acres = SetTrueFalseTo100Or200(ho.underwriting.MoreThan5Acres);
            propertyUsage = GetUsage(ho.UsageType);
            // Incidental business sends business type "800", with the business label as its
            // description.
            if (incidentalBusinessOccupancy == "100")
            {
                residenceBusinessType = "800";
                residenceBusinessDescription = ho.BusinessOnPremises;
            }
            residenceEmployees = SetTrueFalseTo100Or200(ho.underwriting.DomesticEmployee);
            residenceHeldInTrust = SetTrueFalseTo100Or200(client.EntityType == "Trust");
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            roofGeometryType = GetRoofShape(ho.RoofShape, ho.RoofHipPercent);
            // A screened enclosure is flagged whenever the limit code is not "0", so an unlisted
            // amount sends no enclosure.
            screenedEnclosureLimit = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
            if (screenedEnclosureLimit != "0")
            {
                screenedEnclosure = "100";
            }
            else
            {
                screenedEnclosure = "200";
            }
            skateboardRamp = SetTrueFalseTo100Or200(ho.underwriting.SkateboardRamp);
            sprinklers = GetSprinklers(ho.Sprinklers);
            // SC leaves the square footage under roof empty, as reset above, and sends only the
            // FLA value.
            if (!SC)
                squareFootUnderRoof = ho.SquareFeet;
            squareFootUnderRoofFLA = ho.SquareFeet;
            structureType = GetStructureType(ho.StructureType);
            // Both this flag and visibleFromRoad are the inverse of the not-visible underwriting
            // answer.
            threeOrMoreHomes = SetTrueFalseTo100Or200(!ho.underwriting.NotVisible);
            // Units in the firewall are sent only for townhouse and rowhouse structures, which
            // share code "105".
            if (structureType == "105")
                townHouseStructureType = GetUnitsInFirewall(ho.UnitsInFirewall);
            else
                townHouseStructureType = "0";
            trampoline = SetTrueFalseTo100Or200(ho.underwriting.Trampoline);
            undergroundTanks = SetTrueFalseTo100Or200(ho.PrimaryHeatSource == "Oil tank located outside underground" || ho.underwriting.OilStorage);
            propertyUnderConstruction = SetTrueFalseTo100Or200(ho.UnderConstruction);
            underRenovation = SetTrueFalseTo100Or200(ho.UnderRenovation);
            // With a pool fence the unlocked-gate answer is "200"; without one it is empty.
            if (ho.PoolFence)
                unlockedPoolGate = "200";
            else
                unlockedPoolGate = "";
            viciousAnimal = SetTrueFalseTo100Or200(ho.underwriting.ViciousDog);
            visibleFromRoad = SetTrueFalseTo100Or200(!ho.underwriting.NotVisible);
            // Wall heights of 8, 9 and 10 pass through. Any other non-empty value sends "10", and
            // an empty value sends "8".
            if (!String.IsNullOrEmpty(ho.WallHeight))
            {
                if (ho.WallHeight == "8")
                    wallHeight = "8";
                else if (ho.WallHeight == "9")
                    wallHeight = "9";
                else if (ho.WallHeight == "10")
                    wallHeight = "10";
                else
                    wallHeight = "10";
            }
            else
            {
                wallHeight = "8";
            }
            // Water backup is "0" when water damage is excluded or backup was not chosen.
            // Otherwise the state and form tables in GetWaterBackupAmount decide the amount.
            if (ho.WaterDamageExclusion || !ho.WaterBackup)
            {
                waterBackupCoverage = "0";
            }
            else
            {
                waterBackupCoverage = GetWaterBackupAmount(ho.WaterBackupAmount);
            }
            if(!String.IsNullOrEmpty(ho.WindMitigationInspectionDate))
                windMitigationInspectionDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.WindMitigationInspectionDate);
            else
                windMitigationInspectionDate = "";
            woodStove = SetTrueFalseTo100Or200(ho.WoodBurningStove);
            if (client.EntityType == "Trust")
            {
                trusteeName = client.NameFirst + " " + client.NameLast;
                trusteeOccupancy = "100";
                trustName = client.EntityName;
            }
            else
            {
                trusteeName = "";
                trusteeOccupancy = "";
                trustName = "";
            }
            // Renovation details are sent only for a home under renovation. The
            // occupancy-during-renovation answer is yes unless the home is vacant.
            if (underRenovation == "100")
            {
                underRenovationCompletion = "0";
                underRenovationOccupancy = SetTrueFalseTo100Or200(ho.UsageType != "Vacant");
                underRenovationUnoccupied = "0";
            }
            else
            {
                underRenovationCompletion = "";
                underRenovationOccupancy = "";
                underRenovationUnoccupied = "";
            }

            //Wind mit
            if (ho.HaveWindMitForm)
                openingProtectionType = GetOpeningProtection(ho.OpeningProtection);
            else
                openingProtectionType = "0";

            //State specific
            if (FL)
            {
                // FL takes BCEG and roof covering from FL-only fields. Sinkhole coverage is left
                // out with a message even when it was requested, and roomers or boarders set the
                // rented-room flag.
                bceg = GetBCEG(ho.BCEG);
                bcEquivalent = GetRoofCovering(ho.RoofCovering);
                if (ho.SinkholeCoverage)
                    pqMessages = pqMessages + "\r\n" + "Per Carrier request, Sinkhole Coverage was not included in Quote request and can be fill on the site." + Environment.NewLine + Environment.NewLine;
                rentedRoom = SetTrueFalseTo100Or200(ho.underwriting.RoommatesBoarders);
                // With a wind mitigation form, its answers are mapped. Without one, each wind-mit
                // input gets its neutral code and the opening protection is reset to "0".
                if (ho.HaveWindMitForm)
                {
                    windMitigationForm = "100";
                    openingProtectionTypeWLMForm = this.GetOpeningProtectionWLM(ho.OpeningProtection);
                    roofDeckAttachmentType = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                    roofWallConnectionType = GetRoofWallConnection(ho.RoofWallConnection);
                    secondaryWaterResistance = SetYesNoTo100Or200(ho.SecondaryWaterResistance);
                    windSpeedDesign = this.GetWindSpeedDesign(ho.WindSpeedDesign);
                }
                else
                {
                    windMitigationForm = "200";
                    openingProtectionType = "0";
                    openingProtectionTypeWLMForm = "";
                    roofDeckAttachmentType = "0";
                    roofWallConnectionType = "0";
                    secondaryWaterResistance = "200";
                    windSpeedDesign = "0";
                }
                terrain = GetTerrain(ho.Terrain);
                // The FL hurricane deductible also goes into windHurrDeduct, from which the dollar
                // deductible is computed below. DP3 then sends wind/hail "0", and other forms send
                // it empty.
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                windHurrDeduct = hurricaneDeductible;
                if (formType == "DP3")
                    windHailDeductible = "0";
                else
                    windHailDeductible = "";
                // Wind is included unless the hurricane deductible is Excluded.
                includesWind = SetTrueFalseTo100Or200(ho.HurricaneDeductible != "Excluded");
            }
            if (NC)
            {
                // In NC, the wind mitigation inspection date is also sent as the fortified
                // certificate date.
                if (!String.IsNullOrEmpty(ho.WindMitigationInspectionDate))
                    fortifiedInspectionDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.WindMitigationInspectionDate);
                else
                    fortifiedInspectionDate = "";
                fortifiedForSaferLiving = GetIBHS(ho.IBHS);
                // NC uses the wind/hail choice as its deductible, and an excluded all-other-perils
                // deductible makes the policy wind only.
                windHailDeductible = GetHurricaneDeductible(ho.WindHailDeductible);
                includesWind = SetTrueFalseTo100Or200(ho.WindHailDeductible != "Excluded");
                windOnly = SetTrueFalseTo100Or200(ho.AllOtherPerilsDeductible == "Excluded");
                // Rentals have their exposure graded by rental term; other usages send "0".
                if (ho.UsageType == "Rental")
                {
                    rentalExpopsure = GetRentalExposure(ho.underwriting.RentalTerm);
                }
                else
                {
                    rentalExpopsure = "0";
                }
                if (client.Occupation == "Retired" || client.Industry == "Retired" || client.CoApplicantOccupation == "Retired" || client.CoApplicantIndustry == "Retired")
                {
                    retired = "100";
                }
                else
                {
                    retired = "200";
                }
                // NC sends the prior liability limit as a plain number.
                priorliability = GetPriorLiability(ho.PriorLiabilityLimits);
            }
            if (SC)
            {
                // SC sends fixed special limits and a fixed damage-to-others limit. The hurricane
                // deductible is "0", and the wind/hail choice carries the deductible.
                increasedLimitsDamageToOthers = "1000";
                includesWind = SetTrueFalseTo100Or200(ho.WindHailDeductible != "Excluded");
                windHailDeductible = GetHurricaneDeductible(ho.WindHailDeductible);
                hurricaneDeductible = "0";
                fortifiedForSaferLiving = GetIBHS(ho.IBHS);
                bcEquivalent = "0";
                currencySpecialLimits = "200";
                fursSpecialLimits = "1500";
                securitiesSpecialLimits = "1500";
                creditCardFraudCoverage = "500";
                firearmsSpecialLimits = "2500";
                goldSpecialLimits = "2500";
                jewelrySpecialLimits = "1500";
                businessPropertyLimit = "2500";
                electronicsSpecialLimits = "1500";
                electronicsSpecialLimitsLocation = "0";
                rentalExpopsure = ho.UsageType == "Rental" ? "3" : "0";
            }
            else if (TX)
            {
                // TX also sends wind/hail as its deductible and copies it into windHurrDeduct for
                // the dollar amount. Foundation water damage is graded from the backup amount, and
                // non-structural hail loss is always on.
                bcEquivalent = "200";
                windHailDeductible = GetHurricaneDeductible(ho.WindHailDeductible);
                windHurrDeduct = windHailDeductible;
                hurricaneDeductible = "0";
                includesWind = SetTrueFalseTo100Or200(ho.WindHailDeductible != "Excluded");
                foundationCoverage = GetWaterDamageFoundation(ho.WaterBackupAmount);
                windOnly = SetTrueFalseTo100Or200(ho.AllOtherPerilsDeductible == "Excluded");
                nonStructuralHailLoss = "100";
                // With the plus package, the endorsement is on and SetEndorsementMinimums raises
                // coverage C and other limits. It must run after those fields are set above.
                // Without the package, the standard special limits are sent.
                if (sagePlusPackage)
                {
                    deluxeEndorsement = "100";
                    addDesc += "Quote include Sage Plus Package endorsement. ";
                    SetEndorsementMinimums();
                }
                else
                {
                    deluxeEndorsement = "200";
                    creditCardFraudCoverage = "500";
                    currencySpecialLimits = "200";
                    securitiesSpecialLimits = "1500";
                    jewelrySpecialLimits = "1500";
                    firearmsSpecialLimits = "2500";
                    goldSpecialLimits = "2500";
                    businessPropertyLimit = "2500";
                    electronicsSpecialLimits = "1500";
                    electronicsSpecialLimitsLocation = "0";
                }
            }
            if (FL || SC)
            {
                // Sinkhole activity is asked only in FL and SC.
                sinkholeActivity = SetTrueFalseTo100Or200(ho.underwriting.SinkholeActivity);
            }
            // FL, NC and TX send amperage, a fixed limited water damage answer, the water damage
            // exclusion, and a wind-mit roof geometry. That geometry keeps only codes "300" and
            // "100" and sends "0" for any other.
            if (FL || NC || TX)
            {
                electricalAmps = GetElectricalAmperage(ho.underwriting.ElectricAmps);
                limitedWaterDamage = "200";
                waterDamageExclusion = SetTrueFalseTo100Or200(ho.WaterDamageExclusion);
                roofGeometryTypeWLMForm = roofGeometryType == "300" ? "300" : roofGeometryType == "100" ? "100" : "0";
            }
            // Corporate ownership is sent only in NC and SC.
            if (NC || SC)
            {
                insuredByCorporation = GetInsuredByCorporation(client.EntityType);
            }
            // NC, SC and TX send a service line limit of 10000 or 0 and a fixed metal-structures
            // answer. They clear the wind mitigation inputs, overriding any values set above.
            if (NC || SC || TX)
            {
                serviceLine = ho.ServiceLine ? "10000": "0";

                openingProtectionTypeWLMForm = "";
                windMitigationForm = "";
                roofDeckAttachmentType = "";
                roofWallConnectionType = "";
                secondaryWaterResistance = "";
                terrain = "";
                windSpeedDesign = "";
                metalOtherStructures = "200";
            }
            // The deductible code is percent times 100, so dividing by 100 gives a whole percent.
            // "200" with coverage A 300000 gives 2, then 300000 * 2 / 100 = 6000. Integer division
            // drops fractions, and a failure leaves deductibleAmount unchanged.
            try
            {
                int dec = CF.ConvertStringToInteger(windHurrDeduct) / 100;
                int calc = CF.ConvertStringToInteger(coverageA) * dec / 100;
                deductibleAmount = calc.ToString();
            }
            catch
            {
            }
            // A quote without wind is tagged X-Wind in the description.
            if (includesWind == "200")
            {
                addDesc += "X-Wind quote.";
            }
            return true;
        }
        /// <summary>
        /// The carrier's boolean convention: "100" for true and "200" for false.
        /// </summary>
        private string SetTrueFalseTo100Or200(bool Submitted)
        {
            if (Submitted == true)
                return "100";
            else
                return "200";
        }
        /// <summary>
        /// Only the exact string "Yes" gives "100"; any other value, including null, gives "200".
        /// </summary>
        private string SetYesNoTo100Or200(string Submitted)
        {
            if (Submitted == "Yes")
                return "100";
            else
                return "200";
        }
        /// <summary>
        /// Dollar labels become plain amounts. FL raises $5,000 to 10000, and anything unlisted,
        /// including an empty value, gives "0".
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "$5,000":
                    if (FL)
                        return "10000";
                    else
                        return "5000";
                case "$10,000":
                    return "10000";
                case "$15,000":
                    return "15000";
                case "$20,000":
                    return "20000";
                case "$25,000":
                    return "25000";
                case "$30,000":
                    return "30000";
                case "$40,000":
                    return "40000";
                case "$50,000":
                    return "50000";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Dollar limits become plain numbers. First-time buyers, no prior limit and unlisted
        /// values all give "0".
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            switch (Submitted)
            {
                case "$100,000":
                    return "100000";
                case "$200,000":
                    return "200000";
                case "$300,000":
                    return "300000";
                case "$400,000":
                    return "400000";
                case "$500,000":
                    return "500000";
                case "First Time Home Buyer":
                    return "0";
                case "No Prior Liability Limit":
                    return "0";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// New purchases and clients insured without lapses report no lapse. Otherwise, a missing
        /// expiration date gives "30". CF's day count between the effective date and the expiration
        /// date then picks a band: up to 30 gives "30", up to 120 gives "31", and anything more
        /// gives "120". A 45-day gap gives "31".
        /// </summary>
        private string GetLapseInCoverage(string Submitted)
        {
            if (ho.NewPurchase == "Yes")
            {
                return "0";
            }
            else if (ho.CurrentlyInsured == "Yes" && ho.AnyLapses == "No")
            {
                return "0";
            }
            else if (String.IsNullOrEmpty(Submitted))
            {
                return "30";
            }
            else
            {
                int d = CF.GetDaysDifferenceBetweenDates(ho.PolicyEffectiveDate, Submitted);
                if (d <= 30)
                {
                    return "30";
                }
                else if (d <= 120)
                {
                    return "31";
                }
                else
                {
                    return "120";
                }
            }
        }
        /// <summary>
        /// Married gives "200". Divorced or separated gives "210" in NC only, and every other value
        /// gives "100".
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "100";
                case "Married": return "200";
                case "Widowed": return "100";
                case "Divorced":
                case "Separated":
                    if (NC)
                        return "210";
                    else
                        return "100";
                default: return "100";
            }
        }
        /// <summary>
        /// Returns false, with quoteResponse null, when parsing throws or yields null. The
        /// exception text is logged.
        /// </summary>
        private bool TryGetQuoteResult(String rContent, out QuoteResponse quoteResponse)
        {
            quoteResponse = null;
            try
			{
				quoteResponse = QuoteResponse.FromJson(rContent);
			}
			catch (Exception ex)
			{
				Logging.writeLog("Error while parsing the Quote Response: " + ex.Message, LogFileName);
                return false;
			}
            if (quoteResponse == null) return false;
            return true;
        }

        /// <summary>
        /// Applies the plus-package minimums. Coverage C becomes 70% unless it is already 75%, and
        /// its amount is recomputed from coverage A. Loss assessment of 1000 or 2000 rises to 5000.
        /// The remaining endorsement limits are set to fixed values.
        /// </summary>
        private void SetEndorsementMinimums()
        {
            if (coverageCPct != "7500")
            {
                coverageCPct = "7000";
                coverageC = CF.GetCoverageCByPercent(coverageA, coverageCPct.Replace("00", ""));
            }
            personalInjuryCoverage = "100";
            replacementCost = "100";
            lawOrdinance = "2500";
            if (lossAssessmentCoverage == "1000" || lossAssessmentCoverage == "2000")
            {
                lossAssessmentCoverage = "5000";
            }
            identityTheft = "25000";
            creditCardFraudCoverage = "5000";

            currencySpecialLimits = "1000";
            securitiesSpecialLimits = "5000";
            jewelrySpecialLimits = "5000";
            firearmsSpecialLimits = "5000";
            goldSpecialLimits = "10000";
            businessPropertyLimit = "5000";
            electronicsSpecialLimits = "1500";
            electronicsSpecialLimitsLocation = "0";
        }

        /// <summary>
        /// Daily, weekly and monthly rentals give "3", quarterly through annual give "2", and
        /// anything else gives "".
        /// </summary>
        private string GetRentalExposure(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                    return "3";

                case "Weekly":
                    return "3";

                case "Monthly":
                    return "3";

                case "Quarterly":
                    return "2";

                case "Semi-Annual":
                    return "2";

                case "Annual":
                    return "2";

                default:
                    return "";
            }
        }

		/// <summary>
		/// Returns the carrier form code, or "" for unsupported forms. As a side effect it sets
		/// product for HO-3 in NC and SC and for HO-5 in SC and FL. FL HO-5 is sent as HO3 with
		/// product "500", HO-5 elsewhere is unsupported, and an unrecognized label defaults to HO3.
		/// </summary>
		private String GetFormType(String Submitted)
		{
			switch (Submitted)
			{
				case "HO-3: Home Owners Policy":
                    if (NC || SC)
                    {
                        product = "300";
                    }
                    return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
					return "";
				case "HO-5: Comprehensive Home Owners Policy":
                    if (SC || FL)
                    {
                        product = "500";
                    }
                    if (FL)
                    {
                        return "HO3";
                    }
                    else
                    {
					    return "";
                    }
                case "HO-6: Condo Owners Policy":
					return "";
				case "HO-8: Actual Cash Value":
					return "";
				case "DP-1: Dwelling Fire (Basic)":
					return "";
				case "DP-3 Dwelling Fire/Renters":
					return "DP3";
                case "MHO: Mobile Home Owners Policy":
                    return "";
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "";
                default:
					return "HO3";
			}
		}
        /// <summary>
        /// TX always gets its own code. Elsewhere, DP3 and the FL HO-5 case (HO3 with product
        /// "500") share one code, and everything else gets a third. This reads product, so
        /// GetFormType must run first.
        /// </summary>
        private string GetCarrierCode(string formType)
        {
            if (TX)
            {
                return "FNIC";
            }
            else
            {
                if (formType == "DP3" || FL && formType == "HO3" && product == "500")
                    return "SURE";
                else
                    return "SIC";
            }
        }
		/// <summary>
		/// Fits the chosen backup amount to each state and form. FL HO forms cap at 5000 and add a
		/// message for larger choices. FL DP3 and the default table step up to 25000, and SC jumps
		/// from 10000 to 25000. An unlisted non-empty value gives 5000 in FL and 10000 elsewhere.
		/// </summary>
		private string GetWaterBackupAmount(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
					switch (formType)
					{
						case "DP3":
							switch (Submitted)
							{
								case "":
								case "$2,000":
								case "$5,000":
									return "5000";
								case "$10,000":
									return "10000";
								case "$15,000":
									return "15000";
								case "$20,000":
									return "20000";
								case "$25,000":
								case "$30,000":
								case "$50,000":
									return "25000";
								default:
									return "5000";
							}
						default:
							switch (Submitted)
							{
								case "":
								case "$2,000":
								case "$5,000":
									return "5000";
								case "$10,000":
								case "$15,000":
								case "$20,000":
								case "$25,000":
								case "$30,000":
								case "$50,000":
									pqMessages = pqMessages + "Per carrier, maximum Water Backup allowed is $5000." + Environment.NewLine;
									return "5000";
								default:
									return "5000";
							}
					}
				case "SC":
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
							return "10000";
					}
				case "NC":
				case "TX":
				default:
					switch (Submitted)
					{
						case "":
						case "$2,000":
						case "$5,000":
							return "5000";
						case "$10,000":
							return "10000";
						case "$15,000":
							return "15000";
						case "$20,000":
							return "20000";
						case "$25,000":
						case "$30,000":
						case "$50,000":
							return "25000";
						default:
							return "10000";
					}
			}
		}

        /// <summary>
        /// TX foundation water damage needs both water backup and foundation coverage chosen.
        /// Amounts from $20,000 up become 25000, and empty or unlisted values give 5000.
        /// </summary>
        private string GetWaterDamageFoundation(string Submitted)
        {
            if (ho.WaterBackup == false || ho.WaterDamageFoundation == false)
            {
                return "0";
            }
            switch (Submitted)
            {
                case "":
                case "$2,000":
                case "$5,000":
                    return "5000";
                case "$10,000":
                    return "10000";
                case "$15,000":
                    return "15000";
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "25000";
                default:
                    return "5000";
            }
        }

		/// <summary>
		/// Only the 50/50 mix and the 67 or 75 percent masonry mixes give a percentage; other
		/// values give "0".
		/// </summary>
		private string GetMasonryVeneerPercentage(String Submitted)
		{
			switch (Submitted)
			{
				case "Masonry 50% - Frame 50%":
					return "3400";
				case "Masonry 75% - Frame 25%":
				case "Masonry 67% - Frame 33%":
					return "6700";
				default:
					return "0";
			}
		}

		/// <summary>
		/// Declares up to five claims dated within six years by CF's count. Each carries its
		/// amount, catastrophe flag, date, description and a type code from GetClaimDetail. A
		/// failure on one claim is logged and the loop continues. In FL, a claim detail containing
		/// "Sinkhole" sets sinkholeLossType to "100" from its starting "200".
		/// </summary>
		private void SetLosses()
		{
			declaredLosses = new Losses();
            declaredLosses.declared = new List<DeclaredLoss>();
            if (FL)
            {
                sinkholeLossType = "200";
            }
            List<Claim> claimList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
			// This local count shadows the field of the same name; the field receives its string
			// form at the end.
			int numberOfClaims = 0;
            for (int i = 0; i < claimList.Count; i++)
            {
                //SageSure default is a max of 5 claims
                try
                {
                    if (!String.IsNullOrEmpty(claimList[i].Date))
                    {
                        if (CF.GetYearsDifferenceFromDate(claimList[i].Date, false) <= 6)
                        {
                            DeclaredLoss l = new DeclaredLoss();
                            l.amount = claimList[i].Amount;
                            l.catIndicator = SetTrueFalseTo100Or200(claimList[i].CatastrophicLoss);
                            l.date = claimList[i].Date;
                            l.description = claimList[i].ClaimDetail;
                            l.type = GetClaimDetail(claimList[i].ClaimDetail);
                            declaredLosses.declared.Add(l);
                            numberOfClaims++;
                            if (numberOfClaims >= 5)
                            {
                                break;
                            }
                        }
                    }
                    if (FL)
                    {
                        if (claimList[i].ClaimDetail.Contains("Sinkhole"))
                            sinkholeLossType = "100";
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error setting claim info. - " + ex.Message, LogFileName);
                }
            }
            this.numberOfClaims = numberOfClaims.ToString();
        }

		/// <summary>
		/// Empty gives "98" in TX and "99" elsewhere, and "10" passes through. Any other value has
		/// every "0" removed, so "05" becomes "5".
		/// </summary>
		private string GetBCEG(String Submitted)
		{
			if (String.IsNullOrEmpty(Submitted))
			{
				if (TX)
                    return "98";
				else
                    return "99";
			}
			else if (Submitted == "10")
				return Submitted;
			else
				return Submitted.Replace("0", "");
		}

		/// <summary>
		/// Roof coverings that meet the listed code years, or that sit on a reinforced concrete
		/// deck, give "100". Everything else gives "200".
		/// </summary>
		private string GetRoofCovering(String Submitted)
		{
			switch (Submitted)
			{
				case "Unknown":
				case "Non-FBC":
					return "200";
				case "Meets FBC 1994":
				case "Meets FBC 2001":
				case "Reinf Concrete Roof Deck":
				case "Reinforced Concrete Roof Deck":
					return "100";
				default:
					return "200";
			}
		}

		/// <summary>
		/// Returns the deductible code and sets pqAOP to the matching label. FL, NC and SC accept
		/// $500 to $5,000 as dollars divided by 100, so "$2,500" gives "25". Other states raise
		/// $250 and $500 to $1,000, and also accept 1%, 2% and 5% as percent times 100. Unlisted
		/// values fall back to $2,500.
		/// </summary>
		private string GetAOPDeductible(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
                case "NC":
                case "SC":
                    switch (Submitted)
					{
						case "$500":
							pqAOP = "$500";
							return "5";
						case "$1,000":
							pqAOP = "$1,000";
							return "10";
						case "$2,500":
							pqAOP = "$2,500";
							return "25";
						case "$5,000":
							pqAOP = "$5,000";
							return "50";
						default:
							pqAOP = "$2,500";
							return "25";
					}
                default:
                    switch (Submitted)
                    {
                        case "$250":
                        case "$500":
                        case "$1,000":
                            pqAOP = "$1,000";
                            return "10";
                        case "$2,500":
                            pqAOP = "$2,500";
                            return "25";
                        case "$5,000":
                            pqAOP = "$5,000";
                            return "50";
                        case "1%":
                            pqAOP = "1%";
                            return "100";
                        case "2%":
                            pqAOP = "2%";
                            return "200";
                        case "5%":
                            pqAOP = "5%";
                            return "500";
                        default:
                            pqAOP = "$2,500";
                            return "25";
                    }
            }
		}

		/// <summary>
		/// Central-station monitoring gives "4" and a local alarm gives "2". None and unlisted
		/// values give "1".
		/// </summary>
		private string GetBurglarAlarm(String Submitted)
		{
			switch (Submitted)
			{
				case "None":
					return "1";
				case "Rep to Central Station":
					return "4";
				case "Local Burglar Alarm":
					return "2";
				default:
					return "1";
			}
		}

		/// <summary>
		/// Returns the cladding code and the construction type code. Mixed masonry-frame labels
		/// recurse on a sub-construction: the 50/50 mix uses the frame side, and the heavier
		/// masonry mixes use the masonry side. An unlisted label is treated as plain frame.
		/// </summary>
		private Tuple<String, String> GetConstruction(String Submitted)
		{
			switch (Submitted)
			{
				case "Concrete Block":
					return Tuple.Create("0", "200");
				case "Concrete Block - Stucco":
					return Tuple.Create("302", "200");
				case "Solid Brick":
				case "Solid Stone":
					return Tuple.Create("0", "200");
				case "Superior":
					if (FL)
						return Tuple.Create("0", "202");
                    else if (NC)
                        return Tuple.Create("0", "303");
					else
						return Tuple.Create("0", "200");
				case "Frame":
					return Tuple.Create("0", "100");
				case "Frame - Stucco":
					return Tuple.Create("302", "100");
				case "Aluminum Siding":
					return Tuple.Create("400", "100");
				case "Vinyl Siding":
					return Tuple.Create("900", "100");
				case "Wood Siding":
					return Tuple.Create("500", "100");
				case "Hardiplank Siding":
                    if (NC)
                        return Tuple.Create("1100", "100");
					return Tuple.Create("901", "100");
				case "Masonry Veneer":
				case "Brick Veneer":
				case "Stone Veneer":
					return Tuple.Create("0", "101");
				case "Logs":
					return Tuple.Create("0", "100");
				case "Asbestos":
					return Tuple.Create("1000", "100");
				case "Masonry 50% - Frame 50%":
					return GetConstruction(ho.FrameConstruction);
				case "Masonry 75% - Frame 25%":
				case "Masonry 67% - Frame 33%":
					return GetConstruction(ho.MasonryConstruction);
				default:
					return Tuple.Create("0", "100");
			}
        }

		/// <summary>
		/// Liability limit codes. $0 becomes 100000, or 25000 in NC. $400,000 becomes 500000 except
		/// in NC, and TX caps $1,000,000 at 500000.
		/// </summary>
		private string GetCoverageE(String Submitted)
		{
			switch (Submitted)
			{
				case "$0":
					if (NC)
                        return "25000";
					return "100000";
				case "$100,000":
					return "100000";
				case "$200,000":
					return "200000";
				case "$300,000":
					return "300000";
				case "$400,000":
					if (NC)
                        return "400000";
					return "500000";
				case "$500,000":
					return "500000";
				case "$1,000,000":
					if (TX)
						return "500000";
					else
						return "1000000";
				default:
					return "100000";
			}
		}

		/// <summary>
		/// DP3 liability: $400,000 and above cap at 500000, while $0 and unlisted values give "0".
		/// </summary>
		private string GetCoverageL(String Submitted)
		{
			switch (Submitted)
			{
				case "$0":
					return "0";
				case "$100,000":
					return "100000";
				case "$200,000":
					return "200000";
				case "$300,000":
					return "300000";
				case "$400,000":
				case "$500,000":
				case "$1,000,000":
					return "500000";
				default:
					return "0";
			}
		}

		/// <summary>
		/// Medical payments: $0 becomes 1000, and amounts above $2,000 become 5000, except that NC
		/// keeps $3,000 and $4,000.
		/// </summary>
		private string GetCoverageF(String Submitted)
		{
			switch (Submitted)
			{
				case "$0":
				case "$1,000":
					return "1000";
				case "$2,000":
					return "2000";
				case "$3,000":
					if (NC)
                        return "3000";
					return "5000";
				case "$4,000":
					if (NC)
                        return "4000";
					return "5000";
				case "$5,000":
				case "$10,000":
					return "5000";
				default:
					return "1000";
			}
		}

		/// <summary>
		/// DP3 medical payments use the same buckets as coverage F, without the NC exceptions.
		/// </summary>
		private string GetCoverageM(String Submitted)
		{
			switch (Submitted)
			{
				case "$0":
				case "$1,000":
					return "1000";
				case "$2,000":
					return "2000";
				case "$3,000":
				case "$4,000":
				case "$5,000":
				case "$10,000":
					return "5000";
				default:
					return "1000";
			}
		}

		private string CheckForDifferentPrimaryAddressInLast2Years()
		{
			if (pa != null)
			{
				if (!String.IsNullOrWhiteSpace(pa.Address) && !String.IsNullOrWhiteSpace(pa.City) && !String.IsNullOrWhiteSpace(pa.State) && !String.IsNullOrWhiteSpace(pa.Zip))
					return GetYearsAtAddress(pa.LastMonth, pa.LastYear);
				else
					return "200";
			}
			else
			{
				return "200";
			}
		}

		private string GetYearsAtAddress(string lastMonth, string lastYear)
		{
			string movedInThePast2Years;
			if (String.IsNullOrWhiteSpace(lastMonth) || String.IsNullOrWhiteSpace(lastYear))
			{
				movedInThePast2Years = "200";
			}
			else
			{
				try
				{
					int launchMonth = Convert.ToInt16(CF.GetNumbersOnly(lastMonth));
					int launchYear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));
					int currentMonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
					int currentYear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));
					int differenceInMonths = (currentYear - launchYear) * 12 + (currentMonth - launchMonth);

					if (differenceInMonths < 24)
					{
						movedInThePast2Years = "100";
					}
					else
					{
						movedInThePast2Years = "200";
					}
				}
				catch
				{
					movedInThePast2Years = "200";
				}
			}
			return movedInThePast2Years;
		}

		/// <summary>
		/// Only "More than 1000 Feet" gives "2000"; every other value, including empty, gives
		/// "1000".
		/// </summary>
		private string GetFireHydrant(String Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "Within 1000 Feet":
					return "1000";
				case "More than 1000 Feet":
					return "2000";
				default:
					return "1000";
			}
		}

		/// <summary>
		/// Within 5 miles gives "5" and more than 5 gives "6". Anything else gives "".
		/// </summary>
		private string GetDistanceToStation(String Submitted)
		{
			switch (Submitted)
			{
				case "":
					return "";
				case "Within 5 Miles":
					return "5";
				case "More than 5 Miles":
					return "6";
				default:
					return "";
			}
		}

		/// <summary>
		/// Percent deductibles become percent times 100, except that SC and TX raise 5% to 1000.
		/// "No Coverage" and unlisted values give "", which turns earthquake coverage off in the
		/// translator.
		/// </summary>
		private string GetEarthquakeDeductible(String Submitted)
		{
			switch (Submitted)
			{
				case "5%":
					if (SC || TX)
						return "1000";
					else
						return "500";
				case "10%":
					return "1000";
				case "15%":
					return "1500";
				case "20%":
					return "2000";
				case "25%":
					return "2500";
				case "No Coverage":
				default:
					return "";
			}
		}

		/// <summary>
		/// Rounds the amperage up to the next listed size, so "110 amps" gives "120" and 200 gives
		/// "201". Blank, zero or unparsable values give "100".
		/// </summary>
		private string GetElectricalAmperage(String Submitted)
		{
			if (String.IsNullOrWhiteSpace(Submitted) || CF.GetNumbersOnly(Submitted) == "0") return "100";
			try
			{
				double amps = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(Submitted));
				string answer = amps <= 60 ?
					"60"
					: amps <= 75 ?
						"75"
						: amps <= 80 ?
							"80"
							: amps <= 100 ?
								"100"
								: amps <= 120 ?
									"120"
									: amps <= 125 ?
										"125"
										: amps <= 150 ?
											"150"
											: amps <= 175 ?
												"175"
												: "201";
				return answer;
			}
			catch
			{
				return "100";
			}

		}

		/// <summary>
		/// Central-station monitoring gives "4", and smoke or local fire alarms give "2". None and
		/// unlisted values give "1".
		/// </summary>
		private string GetFireAlarm(String Submitted)
		{
			switch (Submitted)
			{
				case "None":
					return "1";
				case "Rep to Central Station":
					return "4";
				case "Smoke Alarm":
				case "Local Fire Alarm":
					return "2";
				default:
					return "1";
			}
		}

		/// <summary>
		/// Unlisted foundations are treated as slab, code "100". The basement code "300" also gates
		/// the basement percentage in the translator.
		/// </summary>
		private string GetFoundation(String Submitted)
		{
			switch (Submitted)
			{
				case "Slab":
					return "100";
				case "Open Foundation":
				case "Crawl Space (25%)":
				case "Crawl Space (50%)":
					return "200";
				case "Crawl Space (100%)":
					return "205";
				case "Piers (elevated)":
					return "400";
				case "Basement":
					return "300";
				default:
					return "100";
			}
		}

		/// <summary>
		/// Finished-basement percent becomes a code: 25% gives "3000", 50% gives "5000", 75% gives
		/// "8000" and 100% gives "9000". 0% and unlisted values give "0".
		/// </summary>
		private string GetFoundationalBasementPercentage(String Submitted)
		{
			switch (Submitted)
			{
                case "0%":
                    return "0";
                case "25%":
					return "3000";
				case "50%":
					return "5000";
				case "75%":
					return "8000";
				case "100%":
					return "9000";
                default:
                    return "0";
			}
		}

		/// <summary>
		/// Full-bath quality tiers, from basic to designer, give "0" to "400" in steps of 100.
		/// Unlisted values count as basic.
		/// </summary>
		private string GetFullBathType(String Submitted)
		{
			switch (Submitted)
			{
				case "Full Basic":
					return "0";
				case "Full Builders Grade":
					return "100";
				case "Full Semi Custom":
					return "200";
				case "Full Custom":
					return "300";
				case "Full Designer":
					return "400";
				default:
					return "0";
			}
		}

		/// <summary>
		/// Takes its type from the largest garage by square feet, keeping the first one on a tie.
		/// It then appends a size suffix from CF.GarageSqFtToCapacity: up to 1 gives "10", up to 2
		/// gives "20", and more gives "30". A largest attached garage with capacity 2 gives "201" +
		/// "20" = "20120". Carport types are rewritten on the list items themselves. With no sized,
		/// recognized largest garage, the result is "1".
		/// </summary>
		private string GetGarageType(List<Garages> GarList)
		{
			Int32 total = 0;
			Int32 largest = 0;
			string garType = "1";
			for (int i = 0; i < GarList.Count; i++)
			{
				if (!String.IsNullOrEmpty(GarList[i].Type) && GarList[i].Type.Contains("Carport"))
				{
					GarList[i].Type = "Carport"; 
				}
				Int32 sqFt = CF.ConvertStringToInteger(GarList[i].SquareFeet);
				total = total + sqFt;
				if (sqFt > largest)
				{
					largest = sqFt;
					switch (GarList[i].Type)
					{
						case "Attached":
							garType = "201";
							break;

						case "Detached":
						case "Detached w/ Living Area Above":
							garType = "207";
							break;
						case "Built in":
							garType = "205";
							break;
						case "Carport":
							garType = "101";
							break;
						default:
							garType = "1";
							break;
					}
				}
			}
			if (garType != "1" && largest > 0)
			{
				double decGar = CF.ConvertStringToDouble(CF.GarageSqFtToCapacity(largest.ToString()));
				if (decGar <= 1)
					return garType + "10";
				else if (decGar <= 2)
					return garType + "20";
				else
					return garType + "30";
			}
			else
				return garType;
		}

		private string GetGarageType(string GarageType, string GarageCapacity)
		{
			string garType = "1";
			if (!String.IsNullOrEmpty(GarageType) && GarageType.Contains("Carport"))
			{
				GarageType = "Carport";
			}
			switch (GarageType)
			{
				case "Attached":
					garType = "201";
					break;

				case "Detached":
				case "Detached w/ Living Area Above":
					garType = "207";
					break;
				case "Built in":
					garType = "205";
					break;
				case "Carport":
					garType = "101";
					break;
				default:
					garType = "1";
					break;
			}
			if (!String.IsNullOrEmpty(garType))
			{
				double decGar = CF.ConvertStringToDouble(GarageCapacity);
				if (decGar <= 1)
					return garType + "10";
				else if (decGar <= 2)
					return garType + "20";
				else
					return garType + "30";
			}
			else
				return garType;
		}

		/// <summary>
		/// No gate gives "200". A single entry counts as gated only in SC, and security, manned or
		/// passkey gates give "100".
		/// </summary>
		private string GetGatedCommunity(String Submitted)
		{
			switch (Submitted)
			{
				case "No":
					return "200";
				case "Single Entry":
					if (SC)
						return "100";
					else
						return "200";
				case "24 hr Security":
				case "24 hr Manned Gate":
				case "Passkey Gate":
					return "100";
				default:
					return "200";
			}
		}

		/// <summary>
		/// SC sends nothing. NC maps each gate type to its own code, while other states treat a
		/// single entry like no gate and count a passkey gate only in TX.
		/// </summary>
		private string GetGatedCommunitySecurity(String Submitted)
		{
            if (SC)
                return "";
			switch (ho.State)
			{
				case "NC":
					switch (Submitted)
					{
						case "No":
							return "1";
						case "Single Entry":
							return "100";
						case "Passkey Gate":
							return "400";
						case "24 hr Security":
							return "200";
						case "24 hr Manned Gate":
							return "300";
						default:
							return "1";
					}
				default:
					switch (Submitted)
					{
						case "No":
						case "Single Entry":
							return "1";
						case "Passkey Gate":
							if (TX)
								return "400";
							else
								return "1";
						case "24 hr Security":
							return "200";
						case "24 hr Manned Gate":
							return "300";
						default:
							return "1";
					}
			}
		}

		/// <summary>
		/// Half and three-quarter baths share the quality tiers "0" to "400"; unlisted values count
		/// as basic.
		/// </summary>
		private string GetHalfBathType(String Submitted)
		{
			switch (Submitted)
			{
				case "Half Basic":
				case "Three-Quarter Basic":
					return "0";
				case "Half Builders Grade":
				case "Three-Quarter Builders Grade":
					return "100";
				case "Half Semi Custom":
				case "Three-Quarter Semi Custom":
					return "200";
				case "Half Custom":
				case "Three-Quarter Custom":
					return "300";
				case "Half Designer":
				case "Three-Quarter Designer":
					return "400";
				default:
					return "0";
			}
		}

		/// <summary>
		/// Checks for a porch before a deck, patio or balcony, so a label containing both "Porch"
		/// and "Deck" is treated as a porch. A screened porch gives "200" and a composite deck
		/// gives "900". Unrecognized or empty labels give "0".
		/// </summary>
		private string GetHomeFeatureType(String Submitted)
		{
			if (!String.IsNullOrEmpty(Submitted))
			{
				if (Submitted.Contains("Porch"))
				{
					if (Submitted.Contains("Screen"))
					{
						return "200";
					}
					else
					{
						return "100";
					}
				}
				if (Submitted.Contains("Deck"))
				{
					if (Submitted.Contains("Composite"))
					{
						return "900";
					}
					else
					{
						return "800";
					}
				}
				if (Submitted.Contains("Patio"))
				{
					return "1100";
				}
				if (Submitted.Contains("Balcony"))
				{
					return "1000";
				}
			}
			return "0";
		}

		/// <summary>
		/// Rounds the area up to the next multiple of 50, from 50 to a cap of 1500, so 120 gives
		/// "150". A value without digits gives "".
		/// </summary>
		private string GetHomeFeatureSquareFeet(String Submitted)
		{
			if (!String.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(Submitted)))
			{
				int sf = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
				if (sf <= 50)
					return "50";
				else if (sf <= 100)
					return "100";
				else if (sf <= 150)
					return "150";
				else if (sf <= 200)
					return "200";
				else if (sf <= 250)
					return "250";
				else if (sf <= 300)
					return "300";
				else if (sf <= 350)
					return "350";
				else if (sf <= 400)
					return "400";
				else if (sf <= 450)
					return "450";
				else if (sf <= 500)
					return "500";
				else if (sf <= 550)
					return "550";
				else if (sf <= 600)
					return "600";
				else if (sf <= 650)
					return "650";
				else if (sf <= 700)
					return "700";
				else if (sf <= 750)
					return "750";
				else if (sf <= 800)
					return "800";
				else if (sf <= 850)
					return "850";
				else if (sf <= 900)
					return "900";
				else if (sf <= 950)
					return "950";
				else if (sf <= 1000)
					return "1000";
				else if (sf <= 1050)
					return "1050";
				else if (sf <= 1100)
					return "1100";
				else if (sf <= 1150)
					return "1150";
				else if (sf <= 1200)
					return "1200";
				else if (sf <= 1250)
					return "1250";
				else if (sf <= 1300)
					return "1300";
				else if (sf <= 1350)
					return "1350";
				else if (sf <= 1400)
					return "1400";
				else if (sf <= 1450)
					return "1450";
				else
					return "1500";
			}
			return "";
		}

		/// <summary>
		/// Townhouse structures take priority over story count: an end unit gives "601" and any
		/// other unit "602". Story counts of 3 and above share "1300", and blank or unlisted counts
		/// give the one-story code.
		/// </summary>
		private string GetHomeStyle(String Submitted, String Structure)
		{
			if (!String.IsNullOrEmpty(Structure) && Structure.Contains("Townhouse"))
			{
				if (Structure.Contains("End"))
					return "601";
				else
					return "602";
			}
			switch (Submitted)
			{
				case "":
				case "1":
					return "1100";
				case "1.5":
					return "1150";
				case "2":
					return "1200";
				case "2.5":
					return "1250";
				case "3":
					return "1300";
				case "Bi-Level":
					return "100";
				case "Tri-Level":
					return "101";
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
				case "10":
				case "11":
				case "12":
				case "13":
				case "14":
					return "1300";
				default:
					return "1100";
			}
		}

		/// <summary>
		/// Fortification levels become codes; "None" and unlisted values give "200".
		/// </summary>
		private string GetIBHS(String Submitted)
		{
			switch (Submitted)
			{
				case "None":
					return "200";
				case "Bronze":
					return "130";
				case "Silver":
					return "120";
				case "Gold":
					return "110";
				case "Fortified":
					return "100";
				default:
					return "200";
			}
		}

        /// <summary>
        /// Returns a deductible code of percent times 100 and sets pqHurricane. A flat dollar
        /// amount is first turned into a percent of coverage A, so coverage A must already be set.
        /// FL buckets dollars below 3% to 2%, below 6% to 5%, and higher to 10%. Other states
        /// bucket from 1% to 5%, and only NC keeps 10%. Excluded returns "1000" in FL and "500"
        /// elsewhere, with no label set.
        /// </summary>
        private string GetHurricaneDeductible(String Submitted)
		{
            //calculate pct, carrier does not allow using Wind/Hail Flat amount.
            if (!String.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("$"))
            {
                // For example, "$2,500" with coverage A "300000" gives 2500 / 300000 * 100, about
                // 0.83: 2% in FL and 1% elsewhere.
                pct = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageA)) * 100;
            }
			switch (ho.State)
			{
				case "FL":
				    switch (Submitted)
					{
						case "Excluded":
                            return "1000";
						case "$500":
                        case "$1,000":
                            if (pct >= 0)
                            {
                                if (pct < 3)
                                {
                                    pqHurricane = "2%";
                                    return "200";
                                }
                                else if (pct < 6)
                                {
                                    pqHurricane = "5%";
                                    return "500";
                                }
                                else
                                {
                                    pqHurricane = "10%";
                                    return "1000";
                                }
                            }
                            else
                            {
                                pqHurricane = "2%";
                                return "200";
                            }
                        case "1%":
                            pqHurricane = "2%";
                            return "200";
						case "2%":
						case "3%":
                            pqHurricane = "2%";
                            return "200";
						case "5%":
							pqHurricane = "5%";
                            return "500";
						case "10%":
                            pqHurricane = "10%";
							return "1000";
						default:
                            pqHurricane = "2%";
							return "200";
					}
				default:
                    switch (Submitted)
                    {
                        case "Excluded":
                            return "500";
                        case "$500":
                        case "$1,000":
                        case "$2,000":
                        case "$2,500":
                        case "$5,000":
                            if (pct >= 0)
                            {
                                // A zero percent from the flat-amount conversion sends no
                                // deductible and a label of "0".
                                if (pct == 0)
                                {
                                    pqHurricane = "0";
                                    return "0";
                                }
                                else if (pct < 2)
                                {
                                    pqHurricane = "1%";
                                    return "100";
                                }
                                else if (pct < 3)
                                {
                                    pqHurricane = "2%";
                                    return "200";
                                }
                                else if (pct < 4)
                                {
                                    pqHurricane = "3%";
                                    return "300";
                                }
                                else if (pct < 5)
                                {
                                    pqHurricane = "4%";
                                    return "400";
                                }
                                else
                                {
                                    pqHurricane = "5%";
                                    return "500";
                                }
                            }
                            else
                            {
                                pqHurricane = "2%";
                                return "200";
                            }
                            
                        case "1%":
                            pqHurricane = "1%";
                            return "100";
                        case "2%":
                            pqHurricane = "2%";
                            return "200";
                        case "3%":
                            pqHurricane = "3%";
                            return "300";
                        case "5%":
                            pqHurricane = "5%";
                            return "500";
                        case "10%":
                            if (NC)
                            {
                                pqHurricane = "10%";
                                return "1000";
                            }
                            else
                            {
                                pqHurricane = "5%";
                                return "500";
                            }

                        default:
                            pqHurricane = "2%";
                            return "200";
                    }
            }
		}

		/// <summary>
		/// When chosen, identity fraud coverage is 15000 in FL and 25000 in NC, SC and TX;
		/// otherwise it is "0".
		/// </summary>
		private string GetIdentityTheft(bool Submitted)
		{
			if (FL)
				return Submitted ? "15000" : "0";
			else if (NC || SC || TX)
				return Submitted ? "25000" : "0";
			else
				return "0";
		}

		/// <summary>
		/// FL allows 10%, 25% and 50% and defaults to none. Other states cap at 25% and default to
		/// 10%.
		/// </summary>
		private string GetAdditionalLawAndOrd(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
					switch (Submitted)
					{
						case "10%":
							return "1000";
						case "25%":
							return "2500";
						case "50%":
							return "5000";
						default:
							return "0";
					}
				default:
					switch (Submitted)
					{
						case "10%":
							return "1000";
						case "25%":
						case "50%":
							return "2500";
						default:
							return "1000";
					}
			}
		}

		/// <summary>
		/// Credit tiers map to quintiles. An unknown tier falls back to the second quintile and
		/// adds a message.
		/// </summary>
		private string GetInsuranceScore(String Submitted)
		{
			switch (Submitted)
			{
				case "Excellent":
					return "Quintile1";
				case "Very Good":
					return "Quintile2";
				case "Average":
					return "Quintile3";
				case "Below Average":
					return "Quintile4";
				case "Poor":
					return "Quintile5";
				default:
					pqMessages = pqMessages + "Per Carrier, Insurance Score was set to Above Average." + Environment.NewLine;
					return "Quintile2";
			}
		}


		/// <summary>
		/// Kitchen quality tiers, from basic to designer, give "0" to "400"; unlisted values count
		/// as basic.
		/// </summary>
		private string GetKitchen(String Submitted)
		{
			switch (Submitted)
			{
				case "Basic":
					return "0";
				case "Builders Grade":
					return "100";
				case "Semi Custom":
					return "200";
				case "Custom":
					return "300";
				case "Designer":
					return "400";
				default:
					return "0";
			}
		}


		/// <summary>
		/// FL groups limits into 1000, 5000 and 10000. Other states keep most listed amounts but
		/// raise $3,000 and $4,000 to 5000. $0 and unlisted values give 1000.
		/// </summary>
		private string GetLossAssessment(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
					switch (Submitted)
					{
						case "$0":
						case "$1,000":
							return "1000";
						case "$2,000":
						case "$3,000":
						case "$4,000":
						case "$5,000":
							return "5000";
						case "$10,000":
						case "$15,000":
						case "$20,000":
						case "$25,000":
							return "10000";
						default:
							return "1000";
					}
				default:
					switch (Submitted)
					{
						case "$0":
						case "$1,000":
							return "1000";
						case "$2,000":
							return "2000";
						case "$3,000":
						case "$4,000":
						case "$5,000":
							return "5000";
						case "$10,000":
							return "10000";
						case "$15,000":
							return "15000";
						case "$20,000":
							return "20000";
						case "$25,000":
							return "25000";
						default:
							return "1000";
					}
			}
		}

		/// <summary>
		/// Turns the claim description into a loss type code; unlisted descriptions give "700".
		/// </summary>
		private string GetClaimDetail(String Submitted)
		{
			switch (Submitted)
			{
				case "Falling Objects":
					return "700";
				case "Lightning":
					return "300";
				case "Hail":
				case "Wind":
				case "Hurricane":
					return "500";
				case "Earthquake":
					return "800";
				case "Landslide":
					return "700";
				case "Flood":
					return "200";
				case "Tornado":
					return "500";
				case "Sinkhole":
					return "700";
				case "Loss Assessment - Act of God":
					return "700";
				case "Loss Assessment - Non Act of God":
					return "700";
				case "Electrical Fire":
				case "Fireplace Fire":
				case "Heating System Fire":
				case "Woodburning Stove Fire":
				case "Grease Fire":
				case "Smoking, Matches Fire":
				case "Storage of combustible materials Fire":
				case "Off Premises Fire":
				case "Undetermined Fire":
					return "100";
				case "Animal Bite - Bodily Injury":
				case "Animal Related (non-bite) - Bodily Injury":
					return "601";
				case "Fall on Ice and Snow - Bodily Injury":
				case "Fall Inside Home - Bodily Injury":
				case "Fall Outside Home - Bodily Injury":
				case "Sports Related - Bodily Injury":
				case "Other Bodily Injury":
					return "600";
				case "Animal Related - Property Damage":
					return "700";
				case "Sports Related - Property Damage":
					return "700";
				case "Property Damage to Property of Others":
					return "700";
				case "Residence Employee Liability":
				case "Additional Dwelling Rented to Others Liability":
				case "Additional Dwelling Maintained by Insured Liability":
				case "Business Pursuits Liability":
				case "Incidental Office Occupancy Liability":
				case "Day Care Liability":
				case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
					return "600";
				case "Watercraft Liability":
					return "900";
				case "Theft":
				case "Mysterious Disappearance - On Premises":
					return "401";
				case "Mysterious Disappearance - Off Premises":
					return "402";
				case "Plumbing":
					return "210";
				case "Sewer Back-up":
					return "220";
				case "Water Damage":
					return "200";
				case "Credit Card":
					return "700";
				case "Money":
					return "700";
				case "Securities":
					return "700";
				case "Computer":
					return "700";
				case "Refrigerator Contents":
					return "700";
				case "SPP Physical Damage":
					return "700";
				case "Watercraft Physical Damage":
					return "900";
				case "Other Personal Property":
					return "700";
				case "Explosion":
					return "700";
				case "Falling Trees":
					return "700";
				case "Glass":
					return "700";
				case "Smoke":
					return "100";
				case "Vandalism, Riot, Civil Commotion":
					return "700";
				case "Rot/Mold/Fungi":
					return "250";
				case "Other Physical Damage":
					return "700";
				default:
					return "700";
			}
		}

		/// <summary>
		/// FL DP3 sends 10000 for every choice. FL and SC send $25,000 and $50,000 as listed and
		/// 10000 for anything else. Other states send "".
		/// </summary>
		private string GetFungusMold(String Submitted)
		{
			if (FL && formType == "DP3")
			{
				switch (Submitted)
				{
					case "$0":
					case "$10,000":
					case "$25,000":
					case "$50,000":
						return "10000";
					default:
						return "10000";
				}
			}
			else if (FL || SC)
			{
				switch (Submitted)
				{
					case "$0":
					case "$10,000":
						return "10000";
					case "$25,000":
						return "25000";
					case "$50,000":
						return "50000";
					default:
						return "10000";
				}
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// SC sends "". Terms up to quarterly give ".5", semi-annual gives "6", annual gives "6" or
		/// "10" in NC, and anything else gives "0".
		/// </summary>
		private string GetRentalTerm(String Submitted)
		{
			if (SC) return "";
			switch (Submitted)
			{
				case "Daily":
				case "Weekly":
				case "Monthly":
				case "Quarterly":
					return ".5";
				case "Semi-Annual":
					return "6";
				case "Annual":
					if (NC)
						return "10";
					return "6";
				default:
					return "0";
			}
		}

		/// <summary>
		/// In NC and SC, 8 or fewer owner-occupied months give "3", while 9 or more and unlisted
		/// values give "0". Elsewhere, up to 3 months gives "8" in FL and "9" otherwise, and 4 to 8
		/// gives "6". Nine or more, or an unlisted value, gives "0" for a primary home and "1"
		/// otherwise.
		/// </summary>
		private string GetMonthsUnOccupied(String Submitted)
		{
			if (NC || SC)
			{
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
					case "4 - 8 months":
					case "0 - 3 months":
						return "3";
					case "9":
					case "10":
					case "11":
					case "12":
                    case "9 months or more":
						return "0";
					default:
						return "0";
				}
			}
			switch (Submitted)
			{
				case "0":
				case "1":
				case "2":
				case "3":
				case "0 - 3 months":
					if (FL)
						return "8";
					else
						return "9";
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "4 - 8 months":
					return "6";
				case "9":
				case "10":
				case "11":
				case "12":
                case "9 months or more":
					if (ho.UsageType == "Primary")
						return "0";
					else
						return "1";
				default:
					if (ho.UsageType == "Primary")
						return "0";
					else
						return "1";
			}
		}

		/// <summary>
		/// Four to nine families share "4". Blank and unlisted values count as one family.
		/// </summary>
		private string GetFamilies(String Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "1":
					return "1";
				case "2":
					return "2";
				case "3":
					return "3";
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
					return "4";
				default:
					return "1";
			}
		}

        /// <summary>
        /// Counts the '*'-separated breed entries, capped at 5. A blank list gives "0".
        /// </summary>
        private string GetNumberOfDogs(string dogBreedsList)
        {
            if (String.IsNullOrWhiteSpace(dogBreedsList)) return "0";
            else
            {
                string[] dogBreeds = dogBreedsList.Split('*');
                if (dogBreeds.Length > 0)
                {
                    if (dogBreeds.Length > 5)
                        return "5";
                    else
                        return dogBreeds.Length.ToString();
                }
                else
                    return "0";
            }
        }

        /// <summary>
        /// Clamps the parsed number into the range minCount to maxCount. A value in range returns
        /// the original text unchanged, while "7" with bounds 0 and 4 gives "4".
        /// </summary>
        private string GetNumberOfItems(string Submitted, int minCount, int maxCount)
        {
            int number = CF.ConvertStringToInteger(Submitted);
            if (number < minCount)
                return minCount.ToString();
            else if (number > maxCount)
                return maxCount.ToString();
            else
                return Submitted;
        }

        /// <summary>
        /// Corporate-type owners give "100". Individuals, trusts and unlisted types give "200".
        /// </summary>
        private string GetInsuredByCorporation(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                case "Trust":
                    return "200";
                case "Corporation":
                case "Entity":
                case "Estate":
                case "INC":
                case "LLC":
                    return "100";
                default:
                    return "200";
            }
        }

		/// <summary>
		/// Bi-level counts as two stories and tri-level as three; unlisted values count as one.
		/// </summary>
		private string GetStories(String Submitted)
		{
			switch (Submitted)
			{
				case "1":
					return "100";
				case "1.5":
					return "150";
				case "2":
					return "200";
				case "2.5":
					return "250";
				case "3":
					return "300";
				case "4":
					return "400";
				case "Bi-Level":
					return "200";
				case "Tri-Level":
					return "300";
				default:
					return "100";
			}
		}

		/// <summary>
		/// An A3 opening protection answer overrides the label. Otherwise the label maps to a form
		/// code, with unlisted labels treated as unknown.
		/// </summary>
		private string GetOpeningProtectionWLM(String Submitted)
		{
			if (ho.OpeningProtectionA3)
			{
				return "201202";
			}
            else
            {
                switch (Submitted)
                {
                    case "Unknown or None":
                        return "201204";
                    case "Basic":
                        return "201203";
                    case "Hurricane Protection":
                        return "201201";
                    default:
                        return "201204";
                }
            }
        }

        /// <summary>
        /// In FL, Basic protection gives "311", except in Monroe, Broward and Miami-Dade counties
        /// where it gives "0", and hurricane protection gives "211". Outside FL, the labels say
        /// which openings are protected. Unlisted labels give "0".
        /// </summary>
        private string GetOpeningProtection(String Submitted)
		{
			
			if (FL)
			{
				if (ho.OpeningProtectionA3)
				{
					if (ho.County == "Monroe" || ho.County == "Broward" || ho.County == "Miami-Dade")
					{
						openingProtectionType = "0";
					}
					else
					{
						openingProtectionType = "211";
					}
				}
				switch (Submitted)
				{
					case "Unknown or None":
						return "0";
					case "Basic":
						if (SC || ho.County == "Monroe" || ho.County == "Broward" || ho.County == "Miami-Dade")
							return "0";
						else
							return "311";
					case "Hurricane Protection":
						return "211";
					default:
						return "0";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "Unknown or None":
						return "0";
					case "All Openings protected":
						return "211";
					case "Only Windows protected":
						return "311";
					default:
						return "0";
				}
			}
		}

		/// <summary>
		/// Codes are percent times 100, and unlisted values give 1000. FL DP3 keeps 0% to 20% and
		/// lifts 1% to 2%. Other FL forms cap at 10%. NC lifts anything below 5% to 5% and caps at
		/// 10%. Remaining states keep 0% to 5% and cap at 10%.
		/// </summary>
		private string GetCoverageBPct(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
					switch (formType)
					{
						case "DP3":
							switch (Submitted)
							{
								case "0% - Excluded":
									return "0";
								case "1%":
								case "2%":
									return "200";
								case "5%":
									return "500";
								case "10%":
									return "1000";
								case "15%":
									return "1500";
								case "20%":
									return "2000";
								default:
									return "1000";
							}
						default:
							switch (Submitted)
							{
								case "0% - Excluded":
									return "0";
								case "1%":
								case "2%":
									return "200";
								case "5%":
									return "500";
								case "10%":
								case "15%":
								case "20%":
									return "1000";
								default:
									return "1000";
							}
					}
				case "NC":
					switch (Submitted)
					{
						case "0% - Excluded":
						case "1%":
						case "2%":
						case "5%":
							return "500";
						case "10%":
						case "15%":
						case "20%":
							return "1000";
						default:
							return "1000";
					}
				default:
					switch (Submitted)
					{
						case "0% - Excluded":
							return "0";
						case "1%":
							return "100";
						case "2%":
							return "200";
						case "5%":
							return "500";
						case "10%":
						case "15%":
						case "20%":
							return "1000";
						default:
							return "1000";
					}
			}
		}

		/// <summary>
		/// Codes are percent times 100, defaulting to 30%. FL HO forms group 35–50% into 50% and
		/// 55–75% into 70%. They also raise 20% or 25% to 30% when personal property replacement
		/// cost is chosen, updating covCPct and adding a message.
		/// </summary>
		private string GetCoverageCPct(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
					switch (formType)
					{
						case "DP3":
							switch (Submitted)
							{
								case "0% - Excluded":
									return "0";
								case "20%":
									return "2000";
								case "25%":
									return "2500";
								case "30%":
									return "3000";
								case "35%":
									return "3500";
								case "40%":
									return "4000";
								case "45%":
									return "4500";
								case "50%":
									return "5000";
								case "55%":
									return "5500";
								case "60%":
									return "6000";
								case "65%":
									return "6500";
								case "70%":
									return "7000";
								case "75%":
									return "7500";
								default:
									return "3000";
							}
						default:
							switch (Submitted)
							{
								case "0% - Excluded":
									return "0";
								case "20%":
								case "25%":
									if (ho.OptionalPersonalPropertyReplacementCost)
									{
										covCPct = "30%";
										pqMessages = pqMessages + "Coverage C increased to 30%, carrier minimum when replacement cost is included." + Environment.NewLine;
										return "3000";
									}
									else
										return "2500";
								case "30%":
									return "3000";
								case "35%":
								case "40%":
								case "45%":
								case "50%":
									return "5000";
								case "55%":
								case "60%":
								case "65%":
								case "70%":
								case "75%":
									return "7000";
								default:
									return "3000";
							}
					}
				case "NC":
				case "SC":
				case "TX":
				default:
					switch (Submitted)
					{
						case "0% - Excluded":
							return "0";
						case "20%":
							return "2000";
						case "25%":
							return "2500";
						case "30%":
							return "3000";
						case "35%":
							return "3500";
						case "40%":
							return "4000";
						case "45%":
							return "4500";
						case "50%":
							return "5000";
						case "55%":
							return "5500";
						case "60%":
							return "6000";
						case "65%":
							return "6500";
						case "70%":
							return "7000";
						case "75%":
							return "7500";
						default:
							return "3000";
					}
			}
		}

		/// <summary>
		/// Codes are percent times 100. FL keeps a 10% minimum except that DP3 may exclude it. NC
		/// raises anything up to 20% to 20%. Other states raise anything up to 10% to 10%, and
		/// unlisted values give 1000.
		/// </summary>
		private string GetCoverageDPct(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
					switch (Submitted)
					{
						case "0% - Excluded":
							if (formType == "DP3")
								return "0";
							else
								return "1000";
						case "5%":
						case "10%":
							return "1000";
						case "20%":
							return "2000";
						case "25%":
						case "30%":
							return "3000";
						default:
							return "1000";
					}
				case "NC":
					switch (Submitted)
					{
						case "0% - Excluded":
						case "5%":
						case "10%":
						case "20%":
							return "2000";
						case "25%":
							return "2500";
						case "30%":
							return "3000";
						default:
							return "1000";
					}
				default:
					switch (Submitted)
					{
						case "0% - Excluded":
						case "5%":
						case "10%":
							return "1000";
						case "20%":
							return "2000";
						case "25%":
							return "2500";
						case "30%":
							return "3000";
						default:
							return "1000";
					}
			}
		}

		/// <summary>
		/// Billing labels become payment plan names; an unlisted label gives "".
		/// </summary>
		private string GetBillTo(String Submitted)
		{
			switch (Submitted)
			{
				case "Mortgage Billed":
					return "invoice";
				case "Insured Pay Plan":
					return "tenPayInvoice";
				case "Insured Full Pay":
					return "fullPay";
				default:
					return "";
			}
		}

		/// <summary>
		/// Every inground size shares "100" and above-ground pools give "200". None, empty and
		/// unlisted values give "1".
		/// </summary>
		private string GetPoolType(String Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "None":
					return "1";
				case "Inground - small < 300 sq. ft.":
				case "Inground - 300 - 600 sq. ft.":
				case "Inground - large > 600 sq. ft.":
				case "Inground - 300 - 600 sq. ft. - Detached":
				case "Inground - small < 300 sq. ft. - Detached":
				case "Inground - large > 600 sq. ft. - Detached":
					return "100";
				case "Above Ground":
				case "Above Ground - Detached":
					return "200";
				default:
					return "1";
			}
		}

		/// <summary>
		/// FL and the other states use separate code tables for the prior carrier name. An
		/// unmatched name gives "999", which makes the translator send the raw name as the other
		/// carrier.
		/// </summary>
		private string GetPriorCarrier(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
					switch (Submitted)
					{
						case "Allstate":
							return "201";
						case "Allstate - Castle Key":
							return "202";
						case "American Bankers":
							return "203";
						case "American Integrity":
							return "204";
						case "American Modern Insurance":
							return "205";
						case "American Platinum":
							return "206";
						case "American Security":
							return "207";
						case "American Strategic":
						case "American Strategic (ASI)":
							return "208";
						case "American Traditions":
							return "209";
						case "Ark Royal":
							return "211";
						case "Aaa":
						case "Auto Club Insurance (AAA)":
							return "210";
						case "Avatar":
						case "Avatar Insurance":
							return "212";
						case "Bankers":
						case "Bankers Insurance Group":
							return "213";
						case "Bankers Specialty":
							return "214";
						case "Capital Preferred":
							return "215";
						case "Chartis":
							return "216";
						case "Chubb":
							return "217";
						case "Citizens":
							return "218";
						case "Cypress":
						case "Cypress Property and Casualty":
							return "219";
						case "Farmers":
							return "220";
						case "Federated National":
						case "FedNat":
							return "222";
						case "Fidelity Fire and Casualty":
							return "223";
						case "Fidelity National":
							return "224";
						case "Fireman's Fund":
							return "225";
						case "First Protective":
							return "226";
						case "Florida Family":
							return "227";
						case "Florida Farm Bureau":
							return "221";
						case "Florida Peninsula":
							return "228";
						case "Frontline":
						case "Frontline Insurance":
							return "229";
						case "GeoVera":
						case "Geo Vera":
							return "230";
						case "Gulfstream":
						case "Gulfstream Property and Casualty":
							return "231";
						case "Heritage":
						case "Heritage Insurance":
							return "232";
						case "Homeowners Choice":
						case "Homeowner Choice":
							return "233";
						case "Horace Mann":
							return "234";
						case "Ironshore":
							return "235";
						case "Lexington Insurance":
							return "236";
						case "Liberty Mutual":
							return "237";
						case "Lighthouse Insurance":
							return "238";
						case "Lloyds of London":
							return "239";
						case "MetLife":
							return "240";
						case "Monarch National":
							return "275";
						case "Nationwide Mutual":
							return "241";
						case "Olympus":
						case "Olympus Insurance":
							return "242";
						case "Peoples Trust":
							return "243";
						case "Preferred Mutual":
							return "244";
						case "Prepared":
						case "Prepared Insurance":
							return "245";
						case "Cabrillo":
						case "Safe Harbour Insurance":
							return "246";
						case "Safeway":
						case "Safeway Property":
							return "247";
						case "Sawgrass Mutual":
							return "248";
						case "Security First":
							return "249";
						case "Southern Fidelity":
							return "251";
						case "Southern Oak":
							return "252";
						case "St. Johns":
							return "253";
						case "State Farm":
							return "250";
						case "Sunshine State":
							return "254";
						case "Tower Hill":
						case "Tower Hill Insurance":
							return "255";
						case "United":
						case "United Property and Casualty":
							return "256";
						case "Universal NA":
						case "Universal Insurance Company NA":
							return "257";
						case "Universal PC":
						case "Universal Property and Casualty Ins":
							return "258";
						case "Universal Property Insurance Co":
							return "258";
						case "Usaa":
						case "USAA":
							return "260";
						case "Zurich":
							return "261";
						default:
							return "999";
					}
				default:
					switch (Submitted)
					{
						case "Allstate":
							return "15";
						case "American Strategic":
						case "American Strategic (ASI)":
							return "28";
						case "Chubb":
							return "35";
						case "Citizens":
							return "36";
						case "Liberty Mutual":
							return "50";
						case "MetLife":
							return "55";
						case "Nationwide":
						case "Nationwide Mutual":
							return "60";
						case "State Farm":
							return "75";
						case "Tower Hill":
						case "Tower Group":
							return "80";
						case "Travelers":
							return "85";
						case "Usaa":
						case "USAA":
							return "95";
						case "Zurich":
							return "105";
						default:
							return "999";
					}
			}
		}

		/// <summary>
		/// Months between the given month and year and the current local date. Returns 99 when
		/// either value is empty or a conversion throws. Month 3 of the year before the current
		/// year, with the current month 5, gives 12 + 2 = 14.
		/// </summary>
		private Int32 GetMonthsAtAddress(string lastMonth, string lastYear)
		{
			Int32 differenceInMonths = 99;
			if (!String.IsNullOrEmpty(lastMonth) && !String.IsNullOrEmpty(lastYear))
			{
				try
				{
					int launchMonth = Convert.ToInt16(CF.GetNumbersOnly(lastMonth));
					int launchYear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));
					int currentMonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
					int currentYear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));
					differenceInMonths = (currentYear - launchYear) * 12 + (currentMonth - launchMonth);
				}
				catch
				{
				}
			}
			return differenceInMonths;
		}

		/// <summary>
		/// Owner-occupied usages give "100", and rental or vacant give "200"; unlisted values give
		/// "100".
		/// </summary>
		private string GetOccupancy(String Submitted)
		{
			switch (Submitted)
			{
				case "Primary":
				case "Secondary":
				case "Seasonal":
					return "100";
				case "Rental":
				case "Vacant":
					return "200";
				default:
					return "100";
			}
		}

		/// <summary>
		/// Rental, vacant and unlisted usages all fall back to the primary-use code.
		/// </summary>
		private string GetUsage(String Submitted)
		{
			switch (Submitted)
			{
				case "Primary":
					return "100";
				case "Secondary":
					return "200";
				case "Seasonal":
					return "300";
				case "Rental":
				case "Vacant":
				default:
					return "100";
			}
		}

		/// <summary>
		/// NC and SC use their own table, where wood shingles, poured concrete, superior
		/// construction and tar and gravel map differently. Rubber is "800" in NC and "0" in SC.
		/// Elsewhere, rubber gives "0" only in TX. Unlisted materials give "0" in every table.
		/// </summary>
		private string GetRoofMaterial(String Submitted)
		{
            if (NC || SC)
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "500";
                    case "Superior Construction w/Poured Concrete":
                        return "400";
                    case "Wood Shingle":
                        return "701";
                    case "Composite Shingle":
                        return "500";
                    case "Architectural Shingles":
                        return "502";
                    case "Clay Tile":
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return "600";
                    case "Metal":
                        return "200";
                    case "Tar and Gravel":
                        return "0";
                    case "Poured Concrete":
                        return "400";
                    case "Rubber":
                        if (NC)
                            return "800";
                        return "0";
                    case "Rolled Roofing":
                        return "0";
                    case "Other":
                    default:
                        return "0";
                }
            }
            switch (Submitted)
			{
				case "Asphalt Shingle":
					return "500";
				case "Superior Construction w/Poured Concrete":
					return "100";
				case "Wood Shingle":
					return "700";
				case "Composite Shingle":
					return "500";
				case "Architectural Shingles":
					return "502";
				case "Clay Tile":
				case "Barrel Tile":
				case "Flat Tile":
				case "Tile":
				case "Tile-Concrete":
					return "600";
				case "Metal":
					return "200";
				case "Tar and Gravel":
					return "400";
				case "Poured Concrete":
					return "100";
				case "Rubber":
					if (TX)
                        return "0";
					return "800";
				case "Rolled Roofing":
					return "0";
				case "Other":
                default:
					return "0";
			}
		}

        /// <summary>
        /// Reinforced concrete decks give "701", and levels A to C and wood decks give codes "401"
        /// to "404". Unknown and unlisted values give "0".
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "701";
                case "Unknown":
                    return "0";
                case "Level A":
                    return "401";
                case "Level B":
                    return "402";
                case "Level C":
                    return "403";
                case "Wood Deck - Type II only":
                    return "404";
                default:
                    return "0";
            }
        }
        
        /// <summary>
        /// A hip percentage of 75 or more sends a hip roof whatever the shape, and adds a message
        /// naming the percentage. Otherwise the shape label decides, with unlisted labels giving
        /// "0".
        /// </summary>
        private string GetRoofShape(string Submitted, string roofHipPercent)
        {
            int hippercent = CF.ConvertStringToInteger(CF.GetNumbersOnly(roofHipPercent));
            //carrier does not consider less than 75% to qualify for hip as their definition.
            if (hippercent >= 75)
            {
                pqMessages = pqMessages + "Quote includes Hip Roof Credit due to Hip Roof Percent. (" + roofHipPercent + ")" + Environment.NewLine;
                return "300";
            }
            switch (Submitted)
            {
                case "Gable":
                    return "200";
                case "Hip":
                    return "300";
                case "Flat":
                    return "100";
                case "N/A":
                    return "0";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Roof-to-wall connection labels become codes; N/A, unknown and unlisted values give "0".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "N/A":
                case "Unknown":
                    return "0";
                case "Toe Nails":
                    return "200";
                case "Clips":
                    return "700";
                case "Single Wraps":
                    return "100";
                case "Double Wraps":
                    return "101";
                case "Structural":
                    return "600";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Partial and full sprinkler systems get letter codes; none and unlisted values give "1".
        /// </summary>
        private string GetSprinklers(String Submitted)
		{
			switch (Submitted)
			{
				case "None":
					return "1";
				case "Partial":
					return "B";
				case "Full":
					return "A";
				default:
					return "1";
			}
		}

		/// <summary>
		/// Rounds up to the next multiple of 50, with a cap of 1500. NC and SC have a 200 bucket,
		/// while elsewhere the smallest bucket is 250, so 180 square feet gives "250" in FL and
		/// "200" in NC. A value without digits gives "".
		/// </summary>
		private string GetGarageSquareFeet(String Submitted)
		{
			if (!String.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(Submitted)))
			{
				int gsf = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
				if (gsf <= 200 && (NC || SC))
					return "200";
				else if (gsf <= 250)
					return "250";
				else if (gsf <= 300)
					return "300";
				else if (gsf <= 350)
					return "350";
				else if (gsf <= 400)
					return "400";
				else if (gsf <= 450)
					return "450";
				else if (gsf <= 500)
					return "500";
				else if (gsf <= 550)
					return "550";
				else if (gsf <= 600)
					return "600";
				else if (gsf <= 650)
					return "650";
				else if (gsf <= 700)
					return "700";
				else if (gsf <= 750)
					return "750";
				else if (gsf <= 800)
					return "800";
				else if (gsf <= 850)
					return "850";
				else if (gsf <= 900)
					return "900";
				else if (gsf <= 950)
					return "950";
				else if (gsf <= 1000)
					return "1000";
				else if (gsf <= 1050)
					return "1050";
				else if (gsf <= 1100)
					return "1100";
				else if (gsf <= 1150)
					return "1150";
				else if (gsf <= 1200)
					return "1200";
				else if (gsf <= 1250)
					return "1250";
				else if (gsf <= 1300)
					return "1300";
				else if (gsf <= 1350)
					return "1350";
				else if (gsf <= 1400)
					return "1400";
				else if (gsf <= 1450)
					return "1450";
				else
					return "1500";
			}
			return "";
		}

		/// <summary>
		/// Townhouse and rowhouse units share "105", which gates the firewall question in the
		/// translator. Unlisted structures count as single family.
		/// </summary>
		private string GetStructureType(String Submitted)
		{
			switch (Submitted)
			{
				case "Single Family":
					return "100";
				case "Townhouse (End Unit)":
				case "Townhouse (Center Unit)":
				case "Rowhouse(End Unit)":
				case "Rowhouse(Center Unit)":
					return "105";
				case "Duplex":
					return "101";
				case "Triplex":
					return "102";
				case "Quadplex":
					return "103";
				default:
					return "100";
			}
		}

		/// <summary>
		/// Unit counts in the firewall are grouped; blank and unlisted values give "100".
		/// </summary>
		private string GetUnitsInFirewall(String Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "1":
				case "2":
					return "100";
				case "3":
				case "4":
					return "300";
				case "5":
				case "6":
				case "7":
				case "8":
					return "500";
				case "9+":
					return "900";
				default:
					return "100";
			}
		}

		/// <summary>
		/// Unlike the foundational percentage table, 100% gives "10000" here, and unlisted values
		/// give "".
		/// </summary>
		private string GetBasementPercentFinished(String Submitted)
		{
			switch (Submitted)
			{
				case "0%":
					return "0";
				case "25%":
					return "3000";
				case "50%":
					return "5000";
				case "75%":
					return "8000";
				case "100%":
					return "10000";
				default:
					return "";
			}
		}

		/// <summary>
		/// Exposure B and C get codes; any other value gives "0".
		/// </summary>
		private string GetTerrain(String Submitted)
		{
			switch (Submitted)
			{
				case "Exposure B":
					return "100";
				case "Exposure C":
					return "200";
				default:
					return "0";
			}
		}

		/// <summary>
		/// Only 100, 110 and 120 pass through; any other value gives "".
		/// </summary>
		private string GetWindSpeedDesign(String Submitted)
		{
			switch (Submitted)
			{
				case "100":
					return "100";
				case "110":
					return "110";
				case "120":
					return "120";
				default:
					return "";
			}
		}
        /// <summary>
        /// Matches upper-case country names exactly. A blank or unmatched name gives "USA".
        /// </summary>
        private string GetMailingCountry(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted)) return "USA";
            switch (Submitted)
            {
                case "ANDORRA": return "AD";
                case "UNITED ARAB EMIRATES": return "AE";
                case "ANTIGUA AND BARBUDA": return "AG";
                case "ANGUILLA": return "AI";
                case "ALBANIA": return "AL";
                case "ARMENIA": return "AM";
                case "NETHERLANDS ANTILLES": return "AN";
                case "ANGOLA": return "AO";
                case "ANTARCTICA": return "AQ";
                case "ARGENTINA": return "AR";
                case "AMERICAN SAMOA": return "AS";
                case "AUSTRIA": return "AT";
                case "AUSTRALIA": return "AUS";
                case "ARUBA": return "AW";
                case "ALAND ISLANDS": return "AX";
                case "AZERBAIJAN": return "AZ";
                case "BOSNIA AND HERZEGOVINA": return "BA";
                case "BARBADOS": return "BB";
                case "BANGLADESH": return "BD";
                case "BELGIUM": return "BEL";
                case "BERMUDA": return "BER";
                case "BURKINA FASO": return "BF";
                case "BULGARIA": return "BG";
                case "BAHRAIN": return "BH";
                case "BURUNDI": return "BI";
                case "BENIN": return "BJ";
                case "BRUNEI DARUSSALAM": return "BN";
                case "BOLIVIA": return "BOL";
                case "BRAZIL": return "BRA";
                case "BAHAMAS": return "BS";
                case "BHUTAN": return "BT";
                case "BOUVET ISLAND": return "BV";
                case "BOTSWANA": return "BW";
                case "BELARUS": return "BY";
                case "BELIZE": return "BZ";
                case "CANADA": return "CAN";
                case "COCOS(KEELING) ISLANDS": return "CC";
                case "DEM REPUBLIC OF THE CONGO": return "CD";
                case "CENTRAL AFRICAN REPUBLIC": return "CF";
                case "CONGO": return "CG";
                case "CHINA": return "CHN";
                case "COTE D`IVOIRE": return "CI";
                case "COOK ISLANDS": return "CK";
                case "CHILE": return "CL";
                case "CAMEROON": return "CM";
                case "COLOMBIA": return "CO";
                case "COSTA RICA": return "COS";
                case "SERBIA AND MONTENEGRO":
                case "SERBIA":
                case "MONTENEGRO":
                    return "CS";
                case "CUBA": return "CU";
                case "CAPE VERDE": return "CV";
                case "CHRISTMAS ISLAND": return "CX";
                case "CYPRUS": return "CY";
                case "CZECH REPUBLIC": return "CZ";
                case "DJIBOUTI": return "DJ";
                case "DENMARK": return "DK";
                case "DOMINICA": return "DM";
                case "DOMINICAN REPUBLIC": return "DO";
                case "ALGERIA": return "DZ";
                case "ECUADOR": return "EC";
                case "ESTONIA": return "EE";
                case "EGYPT": return "EG";
                case "WESTERN SAHARA": return "EH";
                case "ENGLAND": return "ENG";
                case "ERITREA": return "ER";
                case "ETHIOPIA": return "ET";
                case "FINLAND": return "FI";
                case "FIJI": return "FJ";
                case "FALKLAND ISLS(MALVINAS)": return "FK";
                case "FED STATES OF MICRONESIA": return "FM";
                case "FAROE ISLANDS": return "FO";
                case "FRANCE": return "FRA";
                case "GABON": return "GA";
                case "UNITED KINGDOM": return "GB";
                case "GRENADA": return "GD";
                case "GEORGIA": return "GE";
                case "GERMANY": return "GER";
                case "FRENCH GUIANA": return "GF";
                case "GHANA": return "GH";
                case "GIBRALTAR": return "GI";
                case "GREENLAND": return "GL";
                case "GAMBIA": return "GM";
                case "GUINEA": return "GN";
                case "GUADELOUPE": return "GP";
                case "EQUATORIAL GUINEA": return "GQ";
                case "GREECE": return "GRE";
                case "S GEORGIA S SANDWICH ISLS": return "GS";
                case "GUATEMALA": return "GT";
                case "GUAM": return "GUA";
                case "GUINEA - BISSAU": return "GW";
                case "GUYANA": return "GY";
                case "HONG KONG": return "HK";
                case "HEARD AND MCDONALD ISLAND": return "HM";
                case "CROATIA": return "HR";
                case "HAITI": return "HT";
                case "HUNGARY": return "HU";
                case "INDONESIA": return "ID";
                case "INDIA": return "IN";
                case "BRITISH INDIAN OCEAN TERR": return "IO";
                case "IRAQ": return "IQ";
                case "ISLAMIC REPUBLIC OF IRAN": return "IR";
                case "IRELAND": return "IRE";
                case "ICELAND": return "IS";
                case "ISRAEL": return "ISR";
                case "ITALY": return "ITA";
                case "JAPAN": return "JAP";
                case "JAMAICA": return "JM";
                case "JORDAN": return "JO";
                case "KENYA": return "KE";
                case "KYRGYZSTAN": return "KG";
                case "CAMBODIA": return "KH";
                case "KIRIBATI": return "KI";
                case "COMOROS": return "KM";
                case "SAINT KITTS AND NEVIS": return "KN";
                case "REPUBLIC OF KOREA": return "KP";
                case "KUWAIT": return "KW";
                case "CAYMAN ISLANDS": return "KY";
                case "KAZAKHSTAN": return "KZ";
                case "LAO PEOPLE'S DEM REPUBLIC": return "LA";
                case "LEBANON": return "LB";
                case "SAINT LUCIA": return "LC";
                case "LIECHTENSTEIN": return "LI";
                case "SRI LANKA": return "LK";
                case "LIBERIA": return "LR";
                case "LESOTHO": return "LS";
                case "LITHUANIA": return "LT";
                case "LUXEMBOURG": return "LU";
                case "LATVIA": return "LV";
                case "LIBYAN ARAB JAMAHIRIYA": return "LY";
                case "MOROCCO": return "MA";
                case "MONACO": return "MC";
                case "REPUBLIC OF MOLDOVA": return "MD";
                case "MEXICO": return "MEX";
                case "MADAGASCAR": return "MG";
                case "MARSHALL ISLANDS": return "MH";
                case "FMR YUGOSLAV MACEDONIA": return "MK";
                case "MALI": return "ML";
                case "MYANMAR": return "MM";
                case "MONGOLIA": return "MN";
                case "MACAO": return "MO";
                case "NORTHERN MARIANA ISLANDS": return "MP";
                case "MARTINIQUE": return "MQ";
                case "MAURITANIA": return "MR";
                case "MONTSERRAT": return "MS";
                case "MALTA": return "MT";
                case "MAURITIUS": return "MU";
                case "MALDIVES": return "MV";
                case "MALAWI": return "MW";
                case "MALAYSIA": return "MY";
                case "MOZAMBIQUE": return "MZ";
                case "NAMIBIA": return "NA";
                case "NEW CALEDONIA": return "NC";
                case "NIGER": return "NE";
                case "NORFOLK ISLAND": return "NF";
                case "NIGERIA": return "NG";
                case "HONDURAS": return "NH";
                case "NICARAGUA": return "NI";
                case "NETHERLANDS": return "NL";
                case "NORWAY": return "NO";
                case "NEPAL": return "NP";
                case "NAURU": return "NR";
                case "NIUE": return "NU";
                case "OMAN": return "OM";
                case "PANAMA": return "PAN";
                case "PERU": return "PE";
                case "FRENCH POLYNESIA": return "PF";
                case "PAPAU NEW GUINEA": return "PG";
                case "PHILIPPINES": return "PHI";
                case "PAKISTAN": return "PK";
                case "SAINT PIERRE AND MIQUELON": return "PM";
                case "PITCAIRN": return "PN";
                case "POLAND": return "POL";
                case "PORTUGAL": return "POR";
                case "OCCUPIED PALESTINIAN TERR": return "PS";
                case "PUERTO RICO": return "PUE";
                case "PALAU": return "PW";
                case "PARAGUAY": return "PY";
                case "QATAR": return "QAT";
                case "REUNION": return "RE";
                case "ROMANIA": return "RO";
                case "RUSSIAN FEDERATION": return "RU";
                case "RWANDA": return "RW";
                case "SAUDI ARABIA": return "SA";
                case "SOLOMON ISLANDS": return "SB";
                case "SEYCHELLES": return "SC";
                case "SCOTLAND": return "SCO";
                case "SUDAN": return "SD";
                case "SINGAPORE": return "SG";
                case "SAINT HELENA": return "SH";
                case "SLOVENIA": return "SI";
                case "SVALBARD AND JAN MAYEN": return "SJ";
                case "SLOVAKIA": return "SK";
                case "SIERRA LEONE": return "SL";
                case "SAN MARINO": return "SM";
                case "SENEGAL": return "SN";
                case "SOMALIA": return "SO";
                case "SPAINLAND": case "SPAIN": return "SPA";
                case "SURINAME": return "SR";
                case "SAO TOME AND PRINCIPE": return "ST";
                case "EL SALVADOR": return "SV";
                case "SWEDEN": return "SWE";
                case "SWITZERLAND": return "SWI";
                case "SYRIAN ARAB REPUBLIC": return "SY";
                case "SWAZILAND": return "SZ";
                case "TURKS AND CAICOS ISLANDS": return "TC";
                case "CHAD": return "TD";
                case "FRENCH SOUTHERN TERR": return "TF";
                case "TOGO": return "TG";
                case "THAILAND": return "TH";
                case "TAJIKISTAN": return "TJ";
                case "TOKELAU": return "TK";
                case "TIMOR - LESTE": return "TL";
                case "TURKMENISTAN": return "TM";
                case "TUNISIA": return "TN";
                case "TONGA": return "TO";
                case "TURKEY": return "TR";
                case "TRINIDAD AND TOBAGO": return "TT";
                case "TUVALU": return "TV";
                case "TAIWAN": return "TW";
                case "TANZANIA - UNITED REPUBLIC OF": return "TZ";
                case "UKRAINE": return "UA";
                case "UGANDA": return "UG";
                case "US MINOR OUTLYING ISLANDS": return "UM";
                case "URUGUAY": return "URU";
                case "UNITED STATES": return "USA";
                case "UZBEKISTAN": return "UZ";
                case "HOLY SEE(VATICAN CITY ST)": return "VA";
                case "ST VINCENT AND GRENADINES": return "VC";
                case "VENEZUELA": return "VE";
                case "BRITISH VIRGIN ISLANDS": return "VG";
                case "U.S.VIRGIN ISLANDS": return "VI";
                case "VIETNAM": return "VN";
                case "VANUATU": return "VU";
                case "WALLIS AND FUTUNA": return "WF";
                case "SAMOA": return "WS";
                case "YEMEN": return "YE";
                case "MAYOTTE": return "YT";
                case "SOUTH AFRICA": return "ZA";
                case "NEW ZEALAND": return "ZEA";
                case "ZAMBIA": return "ZM";
                case "ZIMBABWE": return "ZW";
                default: return "USA";
            }
        }

        /// <summary>
        /// Replaces known carrier error texts, matched case-insensitively as substrings, with
        /// explanations for the agent, and passes any other text through unchanged. The
        /// closed-to-new-business case also adds its explanation to pqMessages, once only.
        /// </summary>
        private string ParseError(string submitted)
        {
            if (String.IsNullOrWhiteSpace(submitted)) return "";

            if (submitted.ToLower().Contains("the quote location cannot be found"))
                return "The Location Id cannot be found for user " + userName + ". This may mean that the user does not exist or does not have access to the requested location.  Verify the Location Id and update Site Manager.";

            if (submitted.ToLower().Contains("policyrequest must contain a form input or underwriting data item"))
                return "Policy Request is missing an input or underwriting data item. Please contact BelmeRo support.";

            if (submitted.ToLower().Contains("the server encountered an unexpected condition which prevented it from fulfilling the request"))
                return "The SageSure server encountered an unexpected condition which prevented it from creating a quote.";

            if (submitted.ToLower().Contains("user does not exist"))
                return "SageSure user does not exist or is unauthorized to quote. Verify SageSure login credentials in Site Manager.";

            if (submitted.ToLower().Contains("august 5, 2022 announcement, this risk is closed to new business"))
            {
                var message = "Per carrier, the SageSure API is not available for quoting due to capacity restrictions. Select agencies may have the ability to quote SURE through Agent Portal direct. Contact your SageSure rep for additional information.\r\n\r\n";
                if (!pqMessages.Contains(message))
                    pqMessages += message;
                return "Carrier is closed for new business when quoting through the API. Select agencies may be able to quote SURE directly on the Agent Portal.";
            }

            return submitted;
        }
    }
#pragma warning restore CA1416
}
