/*
 * Builds one JSON home-insurance quote request for a single carrier from a client record and a
 * home record, sends it through a relay endpoint, and turns the reply into quotes or zero-premium
 * results. CarrierSpecificTranslator fills the private fields by calling the Get* helpers in an
 * order that matters, because several helpers read flags or fields that earlier helpers set, such
 * as the form-type flags, buildingType and covA. CreateRequestObject copies those fields into the
 * request object and serializes it. CreateRestClient and CreateRestRequest post that text to the
 * relay, and the carrier address and key travel as headers. ParseForCarrierResults first lets
 * CheckForErrors turn error payloads and declines into zero quotes, then creates one quote for
 * each offer that was not declined.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RestSharp;
using Newtonsoft.Json;
using CyviRix.EllaNia;
using System.Web.UI.WebControls;
using System.Net.Http;
using HO = CyviRix.HO;
using AddressValue = CyviRix.Amwins.AddressValue;
using RequestAgent = CyviRix.Amwins.RequestAgent;
using OtherRisksAssociated = CyviRix.Amwins.OtherRisksAssociated;
using OtherRisksAssociatedValue = CyviRix.Amwins.OtherRisksAssociatedValue;
using Value = CyviRix.Amwins.Value;

namespace CyviRix
{
    /// <summary>
    /// Supplies the carrier-specific overrides of ServicePropertyCarrier. The private fields below
    /// carry translated values from CarrierSpecificTranslator into CreateRequestObject and, for
    /// windPerilType, on into ParseForCarrierResults.
    /// </summary>
    class Service_Amwins_Home : CyviRix.Automation.ServicePropertyCarrier
    {
        #region Variable Declarations

        /// <summary>
        /// Rebuilt on every CreateRequestObject call from the fields below. It is kept as a field
        /// rather than a local.
        /// </summary>
        Amwins.Request request;
        /// <summary>
        /// Filled by GetAgentDetails, which only sets the login email and leaves both name parts
        /// empty.
        /// </summary>
        Amwins.RequestAgent requestAgent;
        /// <summary>
        /// Always built with country code US, and its unit type goes through GetUnitType. The
        /// mailing address keeps the raw letters instead.
        /// </summary>
        AddressValue propertyAddress;
        AddressValue mailingAddress;
        string customerType;
        string entityName;
        string clientDateOfBirth;
        string occupancyType;
        bool occasionallyRented;
        string rentalTerm;
        string rentalInMonths;
        string rentalInWeeks;
        string rentalInDays;

        int families;
        string buildingType;
        string buildingTypeCondo;
        string multiplexCount;
        string foundationType;
        string constructionType;
        string floor;
        int squareFeet;
        int yearBuilt;
        bool underConstructionOrRenovation;
        string architecturalElements;
        string frameFoundationConnection;
        string roofMaterial;
        string roofMaterialDetails;
        bool utilityWiringUpdated;
        int? utilityWiringYearUpdated;
        string utilityWiringPartialOrComplete;
        OtherRisksAssociated otherRisksAssociated;
        /// <summary>
        /// Both effective and expiration dates are held as formatted text produced by
        /// CF.CreateAcordDateTime, and they are parsed back with DateTime.Parse when compared.
        /// </summary>
        string effectiveDate;
        string expirationDate;
        bool mailingAddressSame;
        bool stagingEnv;
        string coverageOption;
        string createDate;
        /// <summary>
        /// These four flags are set only by GetCoverageOption, so any helper that reads them has to
        /// run after it. GetUnitType, GetStories, the HO6 floor step and the DP3 coverage routing
        /// all read them.
        /// </summary>
        bool HO3;
        bool HO4;
        bool HO6;
        bool DP3;
        bool coApplicant;
        string coApplicantDateOfBirth;
        string coApplicantRelationshipToInsured;
        /// <summary>
        /// Set only as a side effect of GetConstructionType, which is why the request reads it
        /// without a dedicated helper.
        /// </summary>
        string claddingType;
        string stories;
        bool utilityPlumbingUpdated;
        int? utilityPlumbingYearUpdated;
        string utilityPlumbingPartialOrComplete;
        bool utilityHVACUpdated;
        int? utilityHVACYearUpdated;
        bool roofUpdated;
        string roofPartialOrComplete;
        int? roofYearUpdated;
        string utilityHVACPartialOrComplete;
        string roofShape;
        /// <summary>
        /// Set as a side effect of GetRoofAnchor: true for any recognised wall connection,
        /// including "Unknown", and false otherwise.
        /// </summary>
        bool roofModifiers;
        string roofAnchor;
        string roofDeckAttachment;
        string protectionClass;
        /// <summary>
        /// Built by GetProtections. The alarm type strings beside it are filled only when the
        /// matching protection flag is true.
        /// </summary>
        Amwins.ProtectionsValue protections;
        string burglarAlarmType;
        string fireAlarmType;
        string hurricaneProtectionType;
        bool lossesInPast5Years;
        bool swimmingPool;
        string swimmingPoolLocation;
        bool? divingBoardOrSlide;
        /// <summary>
        /// Built by GetOtherRisksAssociated. anyOtherRisks is the OR of all its flags.
        /// </summary>
        Amwins.OtherRisksAssociatedValue otherRisks;
        bool mobileHome;
        string lossDetails;

        /// <summary>
        /// Coverage A must be set before GetWindPeril runs, because that method divides by it and
        /// the AOP/wind combination step passes it along.
        /// </summary>
        int covA;
        int covB;
        int covC;
        int covD;
        decimal? lossAssessment;
        /// <summary>
        /// For DP3 forms liability and medical payments go to covL and covM, otherwise to covE and
        /// covF. The pair that is not used stays null, so the request gets null for it.
        /// </summary>
        int? covE;
        int? covL;
        int? covF;
        int? covM;
        /// <summary>
        /// Holds the all-other-perils deductible as plain digits, for example "2500". When a wind
        /// peril applies, the AOP/wind combination step replaces it.
        /// </summary>
        string aop;
        bool anyOtherRisks;
        string aopPercent;
        string windDed;
        string windPeril;
        string windPerilType;
        /// <summary>
        /// Set by GetWindPeril. When it is true, CarrierSpecificTranslator replaces both aop and
        /// windPeril with the best combination from CF.GetBestAOPWindCombo.
        /// </summary>
        bool hasWindPeril;
        string apiKey;
        /// <summary>
        /// Used only for DP3, where coverage D is sent unchanged as text instead of being converted
        /// to an integer.
        /// </summary>
        string aleCov;
        #endregion

        public override string CarrierName { get { return "Amwins"; } }
        public override Guid Carrier_Id { get { return new Guid("76293863-8db3-4931-968e-2c91b44069b0"); } }
        public override Guid Endpoint_Id { get { return new Guid("6708f757-3709-42f3-8dab-adfce17bd2dd"); } }

        #region Constructor
        /// <summary>
        /// With fromPropertyDefaults the constructor returns right after the base call. stagingEnv
        /// stays false and no logins are loaded, so such an instance is not set up for submitting.
        /// </summary>
        public Service_Amwins_Home(Client C, CyviRix.HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool stagingEnv = false, bool fromPropertyDefaults = false) :
            base(C, H, HandsFree, TreeNode)
        {
            if (fromPropertyDefaults)
                return;

            // Store the caller's choice first. The check below can only switch staging on, never
            // off.
            this.stagingEnv = stagingEnv;
            // Logins are loaded here only if the base constructor left CLI null. The staging check
            // below reads CLI.Username through a null-conditional, so it still works when no login
            // is found.
            if (CLI == null)
                GetQuotingLogins();

            // For companies in the listed QR ids, one specific login name forces the staging
            // environment even if the caller asked for production.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "staging.agent@agency.example")
                this.stagingEnv = true;
        }
        #endregion

        /// <summary>
        /// The address returned here is not called directly. CreateRestRequest puts it in a "URL"
        /// header, and the request body goes to the relay address from GetQRPostURL.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (stagingEnv)
                return "https://distribution-uat.amwins.com/api/BelmeRo/Quote";
            else
                return "https://distribution.amwins.com/api/BelmeRo/Quote";
        }

        /// <summary>
        /// The relay address is where the request is actually posted. An environment query
        /// parameter is added only for staging.
        /// </summary>
        protected string GetQRPostURL()
        {
            if (stagingEnv)
                return "https://post.relay.example/Home/SendData?carrier=Amwins&environment=test";
            else
                return "https://post.relay.example/Home/SendData?carrier=Amwins";
        }  

        public override Automation.ServiceFormat GetServiceFormat()
        {
            return Automation.ServiceFormat.JSON;
        }

        /// <summary>
        /// Runs the base lookup and then fills in a fallback. For companies outside the listed QR
        /// ids, a missing login or an empty username is replaced with a login that carries only the
        /// quoting agency user's email. GetAgentDetails later needs that username.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            base.GetQuotingLogins();

            if (!CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
            {
                if (CLI == null || string.IsNullOrEmpty(CLI?.Username))
                {
                    CLI = new QRFrontDoor.CarrierLoginInfo() { Username = CF.GetQuotingAgencyUser().EmailAddress };
                }
            }
        }

        /// <summary>
        /// Fills every field that CreateRequestObject reads and always returns true. Notes for the
        /// user are added to pqMessages instead of failing the run. The order matters:
        /// GetCoverageOption sets the form flags before the address, floor, stories and coverage
        /// steps; GetBuildingType runs before the condo and multiplex steps; covA is set before
        /// GetWindPeril.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // The key chosen here is sent later as the apiKey header in CreateRestRequest.
            if (stagingEnv)
                apiKey = "YOUR_AMWINS_STAGING_API_KEY";
            else
                apiKey = "YOUR_AMWINS_API_KEY";

            // Reads CLI.Username, so a login must exist by now, either loaded in the constructor
            // or filled by GetQuotingLogins.
            GetAgentDetails();

            // The RCE flag is not acted on for this carrier. The user only gets a note.
            if (ho.RCE)
                pqMessages += "Carrier is VIP only and does not run the RCE." + Environment.NewLine;

            // Must run before GetPropertyAddress, because GetUnitType reads the HO3 and DP3 flags
            // that this call sets.
            coverageOption = GetCoverageOption(ho.FormType);
            createDate = CF.CreateAcordDateTime(CF.ConvertDateFromMiddleEndianToBigEndian(CF.AddLeadingZerosToDate(DateTime.Today.ToShortDateString())), false, false, true, false);
            propertyAddress = GetPropertyAddress();
            effectiveDate = CF.CreateAcordDateTime(CF.ConvertDateFromMiddleEndianToBigEndian(ho.PolicyEffectiveDate), false, false, true, false);
            // Clamps the effective date between today and today plus three months. A date five
            // months out becomes exactly three months from today and adds a note. A past date
            // becomes today with no note. Any date in between is kept.
            if (DateTime.Parse(effectiveDate) > DateTime.Parse(createDate).AddMonths(3))
            {
                effectiveDate = CF.CreateAcordDateTime(CF.ConvertDateFromMiddleEndianToBigEndian(DateTime.Parse(createDate).AddMonths(3).ToShortDateString()), false, false, true, false);
                pqMessages += "Amwins doesn't allow effective dates 3 months into the future. The effective date was adjusted to " + effectiveDate + "." + Environment.NewLine;
            }
            else if (DateTime.Parse(effectiveDate) < DateTime.Parse(createDate))
            { 
                effectiveDate = CF.CreateAcordDateTime(createDate, false, false, true, false);
            }
            // The expiration is always one year after the clamped effective date, so it moves
            // along with any adjustment above.
            expirationDate = CF.CreateAcordDateTime(CF.ConvertDateFromMiddleEndianToBigEndian(CF.AddLeadingZerosToDate(DateTime.Parse(effectiveDate).AddYears(1).ToShortDateString())), false, false, true, false);
            mailingAddressSame = GetMailingSameAsPropertyAddress();
            mailingAddress = GetMailingAddress();
            clientDateOfBirth = CF.CreateAcordDateTime(CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth), false, false, true, false);
            customerType = GetCustomerType(client.EntityType);
            // Entity name is sent only when the entity type is present and not "Individual".
            // Otherwise it stays empty, and ReturnValueOrNullIfEmpty later turns that into null.
            entityName = !string.IsNullOrEmpty(client.EntityType) && client.EntityType != "Individual" ? client.EntityName : "";
            // A co-applicant is flagged only when both first and last names are present. Without
            // both, the relationship and date of birth stay null, though the name fields are still
            // sent.
            if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
            {
                coApplicant = true;
                coApplicantDateOfBirth = CF.CreateAcordDateTime(CF.ConvertDateFromMiddleEndianToBigEndian(client.CoApplicantDateOfBirth), false, false, true, false);
                coApplicantRelationshipToInsured = GetCoApplicantRelationship(client.CoApplicantRelationship);

            }
            occupancyType = GetOccupancyType(ho.UsageType);
            occasionallyRented = ho.underwriting.Rented;
            // Rental term and months are computed only for the "Rental" usage type. For other
            // usages they stay null and are sent as null.
            if (ho.UsageType == "Rental")
            {
                rentalTerm = GetRentalTerm(ho.underwriting.RentalTerm);
                rentalInMonths = GetRentalPeriodInMonths(ho.MonthsOwnerOccupied);
            }
            // Any family count that does not convert to a value above zero becomes 1. For example
            // "0" or an empty string gives 1, and "3" stays 3.
            families = CF.ConvertStringToInteger(ho.Families) > 0 ? CF.ConvertStringToInteger(ho.Families) : 1;
            // Sets buildingType, which the next two calls read to decide whether they return
            // anything.
            buildingType = GetBuildingType(ho.StructureType);
            buildingTypeCondo = GetBuildingTypeCondo(ho.Stories);
            multiplexCount = GetMultiplexCount(ho.StructureType);
            foundationType = GetFoundationType(ho.FoundationType);
            constructionType = GetConstructionType(ho.ConstructionType);
            // Only condo (HO6) forms send a unit floor. A blank or non-positive floor becomes "1".
            // Other forms leave floor null, and the request sends null.
            if (HO6)
            {
                floor = !string.IsNullOrWhiteSpace(ho.Floor) && CF.ConvertStringToInteger(ho.Floor) > 0 ? ho.Floor : "1";
            };
            stories = GetStories(ho.Stories);
            squareFeet = CF.ConvertStringToInteger(ho.SquareFeet);
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            // Either renovation or construction counts as one carrier flag.
            underConstructionOrRenovation = ho.UnderRenovation || ho.UnderConstruction;
            architecturalElements = GetArchitecturalElements();
            // These three helpers set their fields directly and leave the defaults (false and
            // null) when no update is found.
            GetUtilityWiring();
            GetUtilityPlumbing();
            GetUtilityHVAC();
            frameFoundationConnection = GetFrameFoundationConnection();
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            GetRoofUpdated();
            roofShape = GetRoofShape(ho.RoofShape);
            roofAnchor = GetRoofAnchor(ho.RoofWallConnection);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            // Only protection classes "1" through "10" pass through. Anything else becomes "1".
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            // Sets protections and, when an alarm is present, burglarAlarmType and fireAlarmType
            // as side effects.
            GetProtections();
            hurricaneProtectionType = GetHurricaneProtection(ho.OpeningProtection, ho.OpeningProtectionA3);
            // Queries the stored claims for this client and also fills lossDetails.
            lossesInPast5Years = GetLosses();
            // A pool counts as present for any non-blank value other than "None". The diving board
            // answer is sent only when a pool exists and is null otherwise.
            swimmingPool = !string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None";
            swimmingPoolLocation = GetSwimmingPoolLocation(ho.Pool);
            divingBoardOrSlide = swimmingPool ? ho.PoolDivingboardSlide : (bool?)null;
            covA = GetCoverageA(ho.CoverageA);
            covB = CF.ConvertStringToInteger(ho.CoverageB);
            covC = CF.ConvertStringToInteger(ho.CoverageC);
            // DP3 forms send coverage D as the raw text in aleCov. Other forms convert it to an
            // integer in covD.
            if (DP3)
                aleCov = ho.CoverageD;
            else
                covD = CF.ConvertStringToInteger(ho.CoverageD);
            lossAssessment = GetLossAssessment();
            GetCoverageEL(ho.CoverageE);
            GetCoverageFM(ho.CoverageF);
            aop = GetAOP(ho.AllOtherPerilsDeductible);
            // Sets hasWindPeril, windPeril and windPerilType. It must run after covA is set
            // because it divides by coverage A.
            GetWindPeril();
            // When a wind peril applies, the fixed lists of allowed AOP amounts and wind
            // percentages are passed with coverage A and the current values to
            // CF.GetBestAOPWindCombo. Its two results replace aop and windPeril, so the mapped AOP
            // from GetAOP is only a starting point.
            if (hasWindPeril)
            {
                double[] wndAOP = { 500, 1000, 2500, 5000, 7500, 10000, 15000, 25000, 50000, 75000, 100000, 250000 };
                double[] wndWind = { 1, 2, 3, 5, 10, 15, 20 };

                var best = CF.GetBestAOPWindCombo(wndAOP, wndWind, covA.ToString(), aopPercent, windPeril);
                aop = best.Item1;
                windPeril = best.Item2;
            }
            // Runs last because it reads mobileHome, which GetCoverageOption sets, and it also
            // derives anyOtherRisks.
            GetOtherRisksAssociated();
            return true;
        }
        /// <summary>
        /// Copies the translated fields into the request. Fields that may be absent go through
        /// ReturnValueOrNullIfEmpty so they become null instead of an object around an empty value.
        /// Fields built with new Value are always present, even when their text is null.
        /// </summary>
        protected override string CreateRequestObject()
        {

            request = new Amwins.Request
            {
                RequestAgent = requestAgent,
                CoverageOption = new Value { Text = coverageOption },
                CreateDate = new Value { Text = createDate },
                Risk = new Amwins.Address { Value = propertyAddress },
                EffectiveDate = new Value { Text = effectiveDate },
                ExpirationDate = new Value { Text = expirationDate },
                MailingAddressSame = new Value { Text = mailingAddressSame },
                MailingAddress = new Amwins.Address { Value = mailingAddress },
                FirstName = new Value { Text = CF.FirstLetterUpperCase(client.NameFirst) },
                LastName = new Value { Text = CF.FirstLetterUpperCase(client.NameLast) },
                DateOfBirth = new Value { Text = clientDateOfBirth },
                Email = new Value { Text = client.EmailAddress },
                CustomerType = new Value { Text = customerType },
                EntityName = ReturnValueOrNullIfEmpty(entityName),
                CoApplicant = new Value { Text = coApplicant },
                CoApplicantFirstName = new Value { Text = CF.FirstLetterUpperCase(client.CoApplicantNameFirst) },
                CoApplicantLastName = new Value { Text = CF.FirstLetterUpperCase(client.CoApplicantNameLast) },
                CoApplicantDateOfBirth = new Value { Text = coApplicantDateOfBirth },
                CoApplicantRelationship = new Value { Text = coApplicantRelationshipToInsured },
                Occupancy = new Value { Text = occupancyType },
                OccasionallyRented = new Value { Text = occasionallyRented },
                RentalTerm = ReturnValueOrNullIfEmpty(rentalTerm),
                RentalPeriodInMonths = ReturnValueOrNullIfEmpty(rentalInMonths),
                RentalPeriodInWeeks = ReturnValueOrNullIfEmpty(rentalInWeeks),
                RentalPeriodInDays = ReturnValueOrNullIfEmpty(rentalInDays),
                NumberOfFamilies = new Value { Text = families },
                DwellingUnderRenovation = new Value { Text = underConstructionOrRenovation },
                BuildingType = new Value { Text = buildingType },
                BuildingTypeCondo = ReturnValueOrNullIfEmpty(buildingTypeCondo),
                MultiplexCount = ReturnValueOrNullIfEmpty(multiplexCount),
                FoundationType = new Value { Text = foundationType },
                ConstructionType = new Value { Text = constructionType },
                CladdingType = new Value { Text = claddingType },
                UnitStory = ReturnValueOrNullIfEmpty(floor),
                DwellingStories = new Value { Text = stories },
                SquareFeet = new Value { Text = squareFeet },
                YearBuilt = new Value { Text = yearBuilt },
                UtilityWiring = new Value { Text = utilityWiringUpdated },
                UtilityWiringYearUpdated = ReturnValueOrNullIfEmpty(utilityWiringYearUpdated),
                UtilityWiringPartialOrComplete = ReturnValueOrNullIfEmpty(utilityWiringPartialOrComplete),
                UtilityPlumbing = new Value { Text = utilityPlumbingUpdated },
                UtilityPlumbingYearUpdated = ReturnValueOrNullIfEmpty(utilityPlumbingYearUpdated),
                UtilityPlumbingPartialOrComplete = ReturnValueOrNullIfEmpty(utilityPlumbingPartialOrComplete),
                UtilityHvac = new Value { Text = utilityHVACUpdated },
                UtilityHvacYearUpdated = ReturnValueOrNullIfEmpty(utilityHVACYearUpdated),
                UtilityHvacPartialOrComplete = ReturnValueOrNullIfEmpty(utilityHVACPartialOrComplete),
                FrameFoundationConnection = new Value { Text = frameFoundationConnection },
                RoofMaterial = new Value { Text = roofMaterial },
                RoofMaterialDetails = new Value { Text = roofMaterialDetails },
                RoofUpdated = new Value { Text = roofUpdated },
                RoofYearUpdated = new Value { Text = roofYearUpdated },
                RoofPartialOrComplete = new Value { Text = roofPartialOrComplete },
                RoofShape = new Value { Text = roofShape },
                RoofModifiers = new Value { Text = roofModifiers },
                RoofAnchor = ReturnValueOrNullIfEmpty(roofAnchor),
                RoofDeckAttachment = ReturnValueOrNullIfEmpty(roofDeckAttachment),
                ProtectionClass = new Value { Text = protectionClass },
                ArchitecturalElements = new Value { Text = architecturalElements },
                Protections = new Amwins.Protections { Value = protections },
                BurglarAlarmType = ReturnValueOrNullIfEmpty(burglarAlarmType),
                FireAlarmType = ReturnValueOrNullIfEmpty(fireAlarmType),
                HurricaneProtectionType = ReturnValueOrNullIfEmpty(hurricaneProtectionType),
                LossesInPast5Years = new Value { Text = lossesInPast5Years },
                LossDetails = ReturnValueOrNullIfEmpty(lossDetails),
                ExposureSwimmingPool = new Value { Text = swimmingPool },
                ExposureSwimmingPoolLocation = ReturnValueOrNullIfEmpty(swimmingPoolLocation),
                ExposureSwimmingPoolDivingBoardOrSlide = ReturnValueOrNullIfEmpty(divingBoardOrSlide),
                AnyOtherExposures = new Value { Text = anyOtherRisks },
                OtherRisksAssociated = new Amwins.OtherRisksAssociated { Value = otherRisks },
                CovA = new Value { Text = covA },
                CovB = new Value { Text = covB },
                CovC = new Value { Text = covC },
                CovD = ReturnValueOrNullIfEmpty(covD),
                CovEdp3 = ReturnValueOrNullIfEmpty(aleCov),
                LossAssessmentLimit = ReturnValueOrNullIfEmpty(lossAssessment),
                CovE = ReturnValueOrNullIfEmpty(covE),
                CovF = ReturnValueOrNullIfEmpty(covF),
                CovLdp3 = ReturnValueOrNullIfEmpty(covL),
                CovMdp3 = ReturnValueOrNullIfEmpty(covM),
                AllPerilDeductible = ReturnValueOrNullIfEmpty(aop),
                AllPerilDeductiblePercent = ReturnValueOrNullIfEmpty(aopPercent),
                WindPeril = new Value { Text = hasWindPeril },
                WindPerilDeductible = new Value { Text = windPeril },
                WindPerilApply = new Value { Text = windPerilType }
            };
            // Dates and numbers are already strings or primitives in the fields, so the serializer
            // writes them as they are.
            var serializedObj = Newtonsoft.Json.JsonConvert.SerializeObject(request, new JsonSerializerSettings
            {
                MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
                DateParseHandling = DateParseHandling.None
            });
            // On the master instance the request text is also saved to requestFileName before it
            // is returned.
            if(QRGlobals.IsQRMaster)
                File.WriteAllText(requestFileName, serializedObj);

            return serializedObj;
        }

        /// <summary>
        /// The client points at the relay address, not the carrier. The Timeout value is in
        /// milliseconds, so 400000 allows 400 seconds.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            RestClient rClient = new RestClient(GetQRPostURL());
            rClient.Timeout = 400000;
            return rClient;
        }

        /// <summary>
        /// The relay gets the carrier address in the "URL" header and the key chosen in
        /// CarrierSpecificTranslator in the "apiKey" header. The JSON text from CreateRequestObject
        /// is the body.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest rRequest = new RestRequest();
            rRequest.Method = Method.POST;
            rRequest.AddHeader("Content-Type", "application/json");
            rRequest.AddHeader("URL", GetSubmitURL());
            rRequest.AddHeader("apiKey", apiKey);
            rRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return rRequest;
        }
        protected override void GetCurrentCoverages()
        {
        }

        protected override void GetDefaults()
        {

        }
        /// <summary>
        /// Returns an empty token because the key travels in the apiKey header of
        /// CreateRestRequest.
        /// </summary>
        protected override string GetToken()
        {
            return "";
        }
        /// <summary>
        /// Error and decline payloads are handled by CheckForErrors. Only when it returns false is
        /// the reply read as an array of offers. Declined entries are skipped here because
        /// CheckForErrors already turned them into zero quotes. Any exception during parsing is
        /// swallowed, so a malformed reply produces no quote and no message.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (CheckForErrors(rContent))
                return;

            try
            {
                var response = Amwins.Response.FromJson(rContent);

                // Each offer without a decline type becomes its own quote, so a reply with two
                // eligible offers calls CreateQuote twice.
                foreach (var quote in response.Where(x => x.DeclineType == null))
                {
                    if (quote != null)
                    {
                        PQ.PolicyId = quote.SubmissionId;
                        PQ.PremiumText = quote.Premium;
                        PQ.urlQuote = quote.DeepLink;
                        PQ.EffectiveDate = CF.FormatDate(quote.EffectiveDate.Text.ToString());
                        PQ.CoverageA = quote.CovA?.Text?.ToString();
                        PQ.CoverageB = quote.CovB?.Text?.ToString();
                        PQ.CoverageC = quote.CovC?.Text?.ToString();
                        PQ.CoverageD = quote.CovD?.Text?.ToString();
                        PQ.CoverageE = quote.Liability?.Text?.ToString();
                        PQ.CoverageF = quote.MedPay?.Text?.ToString();
                        PQ.AllOtherPerils = quote.TotalPeril?.Text?.ToString();
                        // A wind text longer than three characters that contains "%" is cut to the
                        // part before the "%" with spaces removed. For example "5 % of A" becomes
                        // "5". Shorter texts such as "2%" are kept as they are.
                        string tpw = quote.WindHailPeril?.Text?.ToString();
                        if (tpw != null && tpw.Length > 3 && tpw.Contains("%"))
                            tpw = CF.RemoveAllSpacesInString(tpw.Substring(0, tpw.IndexOf("%")));
                        // The deductible is stored according to windPerilType from the request
                        // side. "Named Storm", or a type that was never set, matches no case, so
                        // nothing is stored.
                        switch (windPerilType)
                        {
                            case "Wind": PQ.WindHailDeductible = tpw; break;
                            case "Hurricane": PQ.HurricaneDeductible = tpw; break;
                        }
                        // addDesc is set for this quote only and cleared after CreateQuote, so the
                        // next offer starts with an empty description.
                        this.addDesc += "Surplus quote for " + quote.SalesChannel.SalesChannelToString() + " Market. Per Carrier, only Surplus Lines quotes provided.";
                        // The Contains checks add each note once, even when several offers are
                        // processed.
                        if (!pqMessages.Contains("Quote sent as Cost Conscious"))
                            pqMessages += "Quote sent as Cost Conscious.\r\n\r\n";
                        if (!pqMessages.Contains("Premium before taxes and fees"))
                            pqMessages += "Premium before taxes and fees, subject to change once quote is opened.\r\n\r\n";
                        CreateQuote();
                        this.addDesc = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns true only when an error payload was found and turned into a zero quote, which
        /// tells the caller to stop. Declines in a success payload also create zero quotes and set
        /// valid false, but the method returns false so the caller still processes the eligible
        /// offers. A payload is treated as success only if it contains "deepLink". Otherwise it is
        /// parsed as an error object. The package parameter is not read.
        /// </summary>
        private bool CheckForErrors(string content, string package = null)
        {
            Amwins.Error quoteErrors = null;
            Amwins.Response[] response = null;

            bool foundError = false;
            string msg = "";
            if (content.Contains("deepLink"))//Its a succesfully quote
            {
                response = Amwins.Response.FromJson(content);
            }
            else//Its an error
            {
                quoteErrors = Amwins.Error.FromJson(content);
            }
            // If the error parse gives null and the content had no "deepLink", neither branch runs
            // and the method returns false. The caller's own parse attempt then decides what
            // happens.
            if (quoteErrors != null)
            {
                try
                {
                    var errors = quoteErrors.Errors?.ToString();
                    if (!string.IsNullOrEmpty(errors))
                    {
                        // The error list is split on commas, and the first entry that gives
                        // non-empty formatted text sets the message and stops the loop. Entries
                        // containing "required" are shown as formatted; any other entry is wrapped
                        // as a validation error about that field.
                        var eSplit = errors.Split(',');
                        foreach (var e in eSplit)
                        {
                            // This generic entry is skipped so that a more specific field error
                            // can be shown.
                            if (e.Contains("The request field is required."))//Skip The request field is required error
                            {
                                continue;
                            }
                            var eText = FormatError(e);
                            if (!string.IsNullOrEmpty(eText))
                            {
                                if (e.Contains("required"))
                                    msg = eText;
                                else
                                    msg = "One or more validation errors occurred: " + eText + " was not set properly";
                                foundError = true;
                                break;
                            }
                        }
                    }

                    // Carrier messages are always appended to pqMessages joined by ". ". They
                    // replace the message with a generic one only when no field errors were
                    // present.
                    if (quoteErrors.Messages.Any())
                    {
                        if (string.IsNullOrEmpty(errors))
                            msg = "One or more validation errors occurred";
                        foundError = true;
                        pqMessages += string.Join(". ", quoteErrors.Messages);
                    }
                }
                catch (Exception exc)
                {
                    msg = "One or more validation errors occurred";
                    foundError = true;
                    Logging.writeLog("Error Occurred while retrieving Request Error Message: " + exc.Message, LogFileName);
                }
            }
            else if (response != null && response.Any())
            {
                // Each declined entry creates its own zero quote, named after its sales channel.
                // Both decline types record result "Risk Ineligible".
                foreach (var re in response)
                {
                    if (re.DeclineType == "Not_Eligible")
                    {
                        foundError = true;
                        msg = "Quoted in " + re.SalesChannel.SalesChannelToString() + " Market - Risk Ineligible";
                        result = "Risk Ineligible";
                        if (foundError)
                        {
                            CreateZeroQuote(msg);
                            valid = false;
                        }
                    }
                    else if (re.DeclineType == "Unavailable")
                    {
                        foundError = true;
                        msg = "Quoted in " + re.SalesChannel.SalesChannelToString() + " Market - New Business Unavailable";
                        result = "Risk Ineligible";
                        if (foundError)
                        {
                            CreateZeroQuote(msg);
                            valid = false;
                        }
                    }
                }
                return false;
            }
            // Reached only from the error-object path. The zero quote carries the collected
            // pqMessages, and result becomes "No premium returned".
            if (foundError)
            {
                CreateZeroQuote(msg, "", pqMessages);
                valid = false;
                result = "No premium returned";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reduces a raw error entry to a readable field name. Line breaks, double quotes and
        /// ".value." segments are removed. When "$" or "[" is present, the text is narrowed
        /// starting at that character. If narrowing throws, the partly cleaned text is kept.
        /// Special characters are then removed and the result trimmed.
        /// </summary>
        private string FormatError(string error)
        {
            string errorFormatted = error;
            try
            {
                errorFormatted = error.Replace("\r\n", "").Replace("\"", "").Replace(".value.", "");
                if (errorFormatted.Contains("$") && errorFormatted.Contains("["))
                    errorFormatted = errorFormatted.Substring(errorFormatted.IndexOf('$'), errorFormatted.IndexOf('['));
                else if (errorFormatted.Contains("["))
                    errorFormatted = errorFormatted.Substring(errorFormatted.IndexOf('[')).Substring(errorFormatted.IndexOf(errorFormatted.First(x => char.IsLetter(x))));
            }
            catch { }
            var e = CF.RemoveSpecialCharacters(errorFormatted.Replace(".value.", " - ").Replace(".value", "")).Trim();
            return e;
        }

        /// <summary>
        /// Wraps a value for the request, or returns null when the value is null or its text is
        /// empty. A zero number has text "0", so it is still sent. A null bool? or int? becomes
        /// null. Any exception from ToString also gives null.
        /// </summary>
        private Amwins.Value ReturnValueOrNullIfEmpty (object value)
        {
            try
            {
                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                    return new Amwins.Value { Text = value };
                else
                    return null;
            }
            catch { }
            return null;
        }

        private void GetAgentDetails()
        {
            requestAgent = new RequestAgent
            {
                Email = CLI.Username,
                FirstName = "",
                LastName = ""
            };
        }

        /// <summary>
        /// Maps the form-type label to the carrier coverage code and sets the matching form flag.
        /// HO-5, HO-8, DP-1 and both mobile-home forms return an empty code and set no form flag;
        /// the mobile-home forms set mobileHome instead, which GetOtherRisksAssociated reports. Any
        /// unlisted label counts as HO-3.
        /// </summary>
        private string GetCoverageOption(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "ho3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return "ho4";
                case "HO-5: Comprehensive Home Owners Policy":
                    return "";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "ho6";
                case "HO-8: Actual Cash Value":
                    return "";
                case "DP-1: Dwelling Fire (Basic)":
                    return "";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "dp3";
                case "MHO: Mobile Home Owners Policy":
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    mobileHome = true;
                    return "";
                default:
                    HO3 = true;
                    return "ho3";// Default is set to return Owners Policy
            }
        }

        /// <summary>
        /// Builds the risk address from the home record. Address2 is split into its letters, which
        /// go through GetUnitType, and its digits. For example "BLDG 12" on an HO-3 gives unit type
        /// "BLDG" and unit number "12". Address2 that is empty leaves both unit fields null. The
        /// street name joins direction, name, type and post-direction, and only the outer spaces
        /// are trimmed.
        /// </summary>
        private AddressValue GetPropertyAddress()
        {
            string unitType = null;
            string unitNumber = null;
            string countryCode = "US";
            if (!string.IsNullOrEmpty(ho.Address2))
            {
                unitType = GetUnitType(CF.GetLettersOnly(ho.Address2));                
                unitNumber = CF.GetNumbersOnly(ho.Address2).ToString();
            }
            var addressGen = new StreetAddress(ho.Address);
            var address = new AddressValue
            {
                StreetAddress = addressGen.FullLine,
                StreetNumber = addressGen.StreetNumber,
                StreetName = (addressGen.PreStreetDirection + ' ' + addressGen.StreetName + ' ' + addressGen.StreetType + ' ' + addressGen.PostStreetDirection).Trim(),
                UnitType = unitType,
                UnitNumber = unitNumber,
                City = CF.FirstLetterUpperCase(ho.City),
                State = ho.State,
                PostalCode = ho.Zip,
                County = ho.County,
                CountryCode = countryCode
            };
            return address;
        }

        /// <summary>
        /// Only HO-3 and DP-3 policies can get "BLDG". Other forms can get "PH". Every other input
        /// becomes "UNIT".
        /// </summary>
        private string GetUnitType(string Submitted) 
        {
            if (HO3 || DP3)
                return Submitted.Contains("BLDG") ? "BLDG" : "UNIT";
            else
                return Submitted.Contains("PH") ? "PH" : "UNIT";
        }

        /// <summary>
        /// Compares street lines without regard to case and ZIP codes exactly. City, state and unit
        /// are not compared.
        /// </summary>
        private bool GetMailingSameAsPropertyAddress()
        {
            if (client.Address.ToUpper() == ho.Address.ToUpper() && client.Zip == ho.Zip)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Mirrors GetPropertyAddress but uses the client record. The unit type is the raw letters
        /// from Address2 without mapping, and the country code comes from the client's country only
        /// for international clients.
        /// </summary>
        private AddressValue GetMailingAddress()
        {
            string unitType = null;
            string unitNumber = null;
            string countryCode = client.International ? CF.GetCountryCode(client.Country) : "US";
            if (!string.IsNullOrEmpty(client.Address2))
            {
                unitType = CF.GetLettersOnly(client.Address2);
                unitNumber = CF.GetNumbersOnly(client.Address2).ToString();
            }
            var addressGen = new StreetAddress(client.Address);
            var address = new AddressValue
            {
                StreetAddress = addressGen.FullLine,
                StreetNumber = addressGen.StreetNumber,
                StreetName = (addressGen.PreStreetDirection + ' ' + addressGen.StreetName + ' ' + addressGen.StreetType + ' ' + addressGen.PostStreetDirection).Trim(),
                UnitType = unitType,
                UnitNumber = unitNumber,
                City = CF.FirstLetterUpperCase(client.City),
                State = client.State,
                PostalCode = client.Zip,
                County = client.County,
                CountryCode = countryCode
            };
            return address;
        }

        /// <summary>
        /// Maps entity types onto the carrier's customer types. Corporation, Entity and INC share
        /// one value. Unknown types fall back to individual.
        /// </summary>
        private string GetCustomerType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "individual";
                case "Corporation":
                case "Entity":
                case "INC":
                    return "corporation";
                case "Estate":
                    return "Trust";
                case "LLC":
                    return "llc";
                case "Trust":
                    return "trust";
                default:
                    return "individual";
            }
        }

        private string GetOccupancyType(string Submitted)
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
                    return "Rental / Tenanted";
                case "Vacant":
                    return "Vacant / Unoccupied";
                default:
                    return "Primary";
            }
        }

        /// <summary>
        /// The carrier term list has no quarterly or semi-annual option, so those terms and any
        /// unknown term become "Annual".
        /// </summary>
        private string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                    return "Daily";
                case "Weekly":
                    return "Weekly";
                case "Monthly":
                    return "Monthly";
                case "Annual":
                    return "Annual";
                case "Quarterly":
                    return "Annual";
                case "Semi-Annual":
                    return "Annual";
                default:
                    return "Annual";
            }
        }

        /// <summary>
        /// Townhouse and rowhouse variants share one value, and so do the duplex to quadplex
        /// variants. Mobile homes give an empty type. Unknown structures fall back to single
        /// family.
        /// </summary>
        private string GetBuildingType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Residential - Detached - Single Family";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(Center Unit)":
                case "Rowhouse(End Unit)":
                    return "Residential - Townhouse";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "Residential - Multiplex";
                case "Condo":
                case "Apartment":
                    return "Commercial - Condo/Apartment";
                case "Mobile Home":
                    return "";
                default:
                    return "Residential - Detached - Single Family";
            }
        }

        /// <summary>
        /// Returns a rise class only for condo or apartment buildings. Fewer than 4 stories is Low
        /// Rise, 4 to 9 is Mid Rise and 10 or more is High Rise. For example "12" gives "High
        /// Rise". Other building types give an empty string, which the request sends as null.
        /// </summary>
        private string GetBuildingTypeCondo(string Submitted)
        {
            if (buildingType == "Commercial - Condo/Apartment")
            {
                var stories = CF.ConvertStringToInteger(Submitted);
                switch (stories)
                {
                    //All values received are integers up to 34
                    case var _ when stories < 4:
                        return "Low Rise";
                    case var _ when stories >= 4 && stories <= 9:
                        return "Mid Rise";
                    case var _ when stories >= 10:
                        return "High Rise";
                }
            }
            return "";
        }

        /// <summary>
        /// Unit count for multiplex buildings only. An unrecognised multiplex structure counts as
        /// 2, and any other building type gives an empty string.
        /// </summary>
        private string GetMultiplexCount(string Submitted)
        {
            if (buildingType == "Residential - Multiplex")
            {
                switch (Submitted)
                {
                    case "Duplex":
                        return "2"; 
                    case "Triplex":
                        return "3"; 
                    case "Quadplex":
                        return "4"; 
                    default:
                        return "2";
                }
            }
            return "";
        }

        /// <summary>
        /// Open foundations and every crawl-space share are sent as a subgrade crawlspace. Unknown
        /// types fall back to slab on grade.
        /// </summary>
        private string GetFoundationType(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab on Grade";
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Subgrade Crawlspace";
                case "Piers (elevated)":
                    return "Pillars/Stilts over Land with UNFINISHED Enclosure";
                case "Basement":
                    return "Basement";
                default:
                    return "Slab on Grade";
            }
        }

        /// <summary>
        /// Returns the construction class and sets claddingType as a side effect. Each branch that
        /// returns directly sets the cladding, so a caller always gets both.
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    claddingType = "Concrete/Concrete Block";
                    return "Masonry";

                case "Solid Brick":
                case "Solid Stone":
                    claddingType = "Brick/Masonry/Adobe/Stone";
                    return "Masonry";

                case "Asbestos":
                    claddingType = "Unknown";
                    return "Frame";

                case "Superior":
                    claddingType = "Unknown";
                    return "Unknown";

                case "Frame":
                case "Frame - Stucco":
                    claddingType = "Unknown";
                    return "Frame";

                case "Aluminum Siding":
                case "Wood Siding":
                    claddingType = "Siding-Aluminum/Steel/Hardboard";
                    return "Frame";

                case "Vinyl Siding":
                    claddingType = "Siding-Vinyl";
                    return "Frame";

                case "Hardiplank Siding":
                    claddingType = "Siding-Cement Fiber(Hardi-Plank)";
                    return "Frame";

                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    claddingType = "Brick-Veneer";
                    return "Frame";

                case "Logs":
                    claddingType = "Solid Log";
                    return "Log";

                // Mixed masonry and frame entries take both the class and the cladding from a
                // second answer. The 50/50 and 67/33 splits use the frame construction answer, and
                // the 75/25 split uses the masonry answer.
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstructionType(ho.FrameConstruction);

                case "Masonry 75% - Frame 25%":
                    return GetConstructionType(ho.MasonryConstruction);

                default:
                    claddingType = "Unknown";
                    return "Masonry";
            }
        }

        /// <summary>
        /// Wiring counts as updated when its update year differs from the year built and an
        /// electrical type is recorded. It is always sent as a complete update. An update year that
        /// converts to 0 becomes null.
        /// </summary>
        private void GetUtilityWiring()
        {
            if (ho.YearBuilt != ho.UpdateElectricalYear && !string.IsNullOrEmpty(ho.ElectricalType))
            {
                utilityWiringUpdated = true;
                utilityWiringPartialOrComplete = "Complete";
                utilityWiringYearUpdated = CF.ConvertStringToInteger(ho.UpdateElectricalYear) != 0 ? CF.ConvertStringToInteger(ho.UpdateElectricalYear) : (int?)null;
            }
        }

        private void GetUtilityPlumbing()
        {
            if (ho.YearBuilt != ho.UpdatePlumbingYear && !string.IsNullOrEmpty(ho.PlumbingType))
            {
                utilityPlumbingUpdated = true;
                utilityPlumbingPartialOrComplete = "Complete";
                utilityPlumbingYearUpdated = CF.ConvertStringToInteger(ho.UpdatePlumbingYear) != 0 ? CF.ConvertStringToInteger(ho.UpdatePlumbingYear) : (int?)null;

            }
        }

        /// <summary>
        /// Same rule as the wiring and plumbing steps, applied to the heating update year and the
        /// primary heat source.
        /// </summary>
        private void GetUtilityHVAC()
        {
            if (ho.YearBuilt != ho.UpdateHeatingYear && !string.IsNullOrEmpty(ho.PrimaryHeatSource))
            {
                utilityHVACUpdated = true;
                utilityHVACPartialOrComplete = "Complete";
                utilityHVACYearUpdated = CF.ConvertStringToInteger(ho.UpdateHeatingYear) != 0 ? CF.ConvertStringToInteger(ho.UpdateHeatingYear) : (int?)null;
            }
        }

        private string GetFrameFoundationConnection()
        {
            //This has no default, so we always send Unknown
            return "Unknown";
        }
        /// <summary>
        /// Maps the roof covering onto the carrier's material groups. Unknown and "Other" coverings
        /// fall back to the asphalt group. Details are filled only for metal and shingle groups.
        /// For shingles, a design wind speed above 100 picks the high-wind variant, and a secondary
        /// water resistance answer of "Yes" picks the SWR variant. For example 120 with "Yes" gives
        /// the high-wind SWR text. Other groups leave roofMaterialDetails null, and the request
        /// still sends a Value for it.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            string matchedRoofMaterial;
            switch (Submitted)
            {
                case "Asphalt Shingle":
                case "Tar and Gravel":
                    matchedRoofMaterial = "Asphalt/Tar - Built-up/single-ply Membrane";
                    break;
                case "Architectural Shingles":
                case "Composite Shingle":
                case "Rubber":
                case "Wood Shingle":
                    matchedRoofMaterial = "Shingle / Composite / Rubber";
                    break;
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                case "Poured Concrete":
                case "Superior Construction w/Poured Concrete":
                    matchedRoofMaterial = "Tile / Concrete";
                    break;
                case "Metal":
                    matchedRoofMaterial = "Metal";
                    break;
                case "Other":
                    matchedRoofMaterial = "Asphalt/Tar - Built-up/single-ply Membrane";
                    break;
                default:
                    matchedRoofMaterial = "Asphalt/Tar - Built-up/single-ply Membrane";
                    break;
            }

            //The empty default is a bad answer because it throws an error, so we send a material that doesn't throw errors back
            if (matchedRoofMaterial == "Metal")
            {
                roofMaterialDetails = "Metal Sheating w/concealed fasteners";
            }
            else if (matchedRoofMaterial == "Shingle / Composite / Rubber")
            {
                if (CF.ConvertStringToInteger(ho.WindSpeedDesign) > 100)
                {
                    if(ho.SecondaryWaterResistance == "Yes")
                        roofMaterialDetails = "Shingle rated for high wind w/SWR";
                    else
                        roofMaterialDetails = "Shingle rated for high wind(110 mph)";
                }
                else
                {
                    if (ho.SecondaryWaterResistance == "Yes")
                        roofMaterialDetails = "Normal Shingle w/SWR";
                    else
                        roofMaterialDetails = "Normal Shingle (55mph)";
                }
            }
            return matchedRoofMaterial;
        }

        /// <summary>
        /// A roof counts as updated when the update year differs from the year built and an update
        /// type exists. Only "Full" is sent as complete; every other type is partial.
        /// </summary>
        private void GetRoofUpdated()
        {
            if (ho.YearBuilt != ho.UpdateRoofYear && !string.IsNullOrEmpty(ho.UpdateRoofType))
            {
                roofUpdated = true;
                roofPartialOrComplete = ho.UpdateRoofType == "Full" ? "Complete" : "Partial";
                roofYearUpdated = CF.ConvertStringToInteger(ho.UpdateRoofYear) != 0 ? CF.ConvertStringToInteger(ho.UpdateRoofYear) : (int?)null;
            }
        }

        /// <summary>
        /// Hip roofs are sent as full hip. "N/A" and any unknown shape become "Other".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip (Full)";
                case "Flat":
                    return "Flat";
                case "Gable":
                    return "Gable";
                case "N/A":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Returns the anchor text and sets roofModifiers as a side effect. "N/A" and unknown
        /// values clear the flag and return an empty string, so the request sends null for the
        /// anchor.
        /// </summary>
        private string GetRoofAnchor(string Submitted)
        {
            switch (Submitted)
            {
                case "Toe Nails":
                    roofModifiers = true;
                    return "Toe Nailing";
                case "Clips":
                    roofModifiers = true;
                    return "Clips";
                case "Single Wraps":
                    roofModifiers = true;
                    return "Single Wraps";
                case "Double Wraps":
                    roofModifiers = true;
                    return "Double Wraps";
                case "Structural":
                    roofModifiers = true;
                    return "Structural";
                case "Unknown":
                    roofModifiers = true;
                    return "Other/Unknown";
                case "N/A":
                default:
                    roofModifiers = false;
                    return "";
            }
        }
        private string GetProtectionClass(string Submitted)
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
                    return Submitted;
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Sets each protection flag in order, resetting found before each one. Monitored cameras,
        /// water shut-off and roof-to-code are always false. A gated community counts unless it is
        /// "No" or "Single Entry". Alarm types are filled only for alarms that count, so they stay
        /// null otherwise.
        /// </summary>
        private void GetProtections()
        {
            protections = new Amwins.ProtectionsValue();
            bool found = false;
            if (!string.IsNullOrEmpty(ho.GatedCommunity) && ho.GatedCommunity != "No" && ho.GatedCommunity != "Single Entry")
                found = true;
            protections.GatedGuardedCommunity = found;

            found = false;
            protections.MonitoredCameras = found;//No details listed in HO, send false by default;

            found = false;
            if (!string.IsNullOrEmpty(ho.BurglarAlarm) && ho.BurglarAlarm != "None")
            {
                found = true;
                burglarAlarmType = GetBurglarAlarm(ho.BurglarAlarm);
            }
            protections.BurglarAlarm = found;

            found = false;
            if (!string.IsNullOrEmpty(ho.FireAlarm) && ho.FireAlarm != "None")
            {
                found = true;
                fireAlarmType = GetFireAlarm(ho.FireAlarm);
            }
            protections.FireAlarm = found;

            found = false;
            if (!string.IsNullOrEmpty(ho.Sprinklers) && ho.Sprinklers != "None")
                found = true;
            protections.InteriorFireSprinklers = found;

            found = false;
            protections.AutomaticWaterShutOffSystem = found;

            found = false;
            protections.RoofUpToLatestCode = found;

            found = false;
            // Only the exact "Hurricane Protection" answer sets this flag. GetHurricaneProtection
            // maps the wider set of answers to the type text.
            if (!string.IsNullOrEmpty(ho.OpeningProtection) && ho.OpeningProtection == "Hurricane Protection")
                found = true;
            protections.HurricaneProtection = found;
        }

        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "Rep to Central Station":
                    return "Central Station";
                case "Local Burglar Alarm":
                    return "Local";
                case "None":
                default:
                    return "";
            }
        }
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "Rep to Central Station":
                    return "Central Station";
                case "Local Fire Alarm":
                    return "Local";
                case "Smoke Alarm":
                    return "Unknown";
                case "None":
                default:
                    return "";
            }
        }
        /// <summary>
        /// The A3 answer overrides the opening protection choice and always gives "All". Without
        /// it, unknown answers give an empty string, which the request sends as null.
        /// </summary>
        private string GetHurricaneProtection(string Submitted, bool a3)
        {
            if (a3)//For A3 answer we return All
                return "All";
            else
            {
                switch (Submitted)
                {
                    case "Unknown or None":
                        return "Other / Unknown";
                    case "Basic":
                        return "Some (greater than 50%)";
                    case "Hurricane Protection":
                        return "All";
                    default:
                        return "";
                }
            }
        }    

        /// <summary>
        /// Losses count when any stored claim is less than 6 years old. In that case every claim,
        /// including older ones, is listed in lossDetails, one line each. For example claims 2 and
        /// 8 years old give true and two lines. Without a recent claim, lossDetails stays null.
        /// </summary>
        private bool GetLosses() 
        {
            List<Claim> claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);

            var recentClaims = claims.Any(c => CF.GetYearsDifferenceFromDate(c.Date) < 6);
            var string_builder = new StringBuilder();
            if (recentClaims)
            {
                foreach (var claim in claims)
                {
                    string_builder.AppendLine("Claim: " + claim.ClaimDetail + " - Date: " + claim.Date);
                }
                lossDetails = string_builder.ToString();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Detached and attached in-ground sizes all map to "In Ground". A fence adds the
        /// locked-gate variant, for example "Above Ground - Detached" with a fence gives "Above
        /// Ground, Fenced with Locked Gate". Blank, "None" and unknown values give an empty string,
        /// which the request sends as null.
        /// </summary>
        private string GetSwimmingPoolLocation(string Submitted)
        {

            switch (Submitted)
            {
                case "":
                case "None":
                    return "";
                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached":
                    if (ho.PoolFence)
                        return "In Ground, Fenced with Locked Gate";
                    return "In Ground";
                case "Above Ground - Detached":
                    if (ho.PoolFence)
                        return "Above Ground, Fenced with Locked Gate";
                    return "Above Ground";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Sets every other-risk flag from the home record, resetting found before each one. Flags
        /// with no matching source are always false. mobileHome comes from GetCoverageOption.
        /// anyOtherRisks is then the OR of every flag, so one true flag is enough.
        /// </summary>
        private void GetOtherRisksAssociated()
        {
            otherRisks = new Amwins.OtherRisksAssociatedValue();
            bool found = false;

            #region Set all false first

            if (ho.AnyLapses == "Yes")
                found = true;
            otherRisks.IsCoverageLapse = found;

            found = false;
            //We don't have this info, it's marked as false in the JSON
            otherRisks.InsuredHighProfileOccupation = found;

            found = false;
            if (ho.ElectricalType == "Fuses" || ho.ElectricalType == "Knob and Tube")
                found = true;
            otherRisks.DwellingWithKnobAndTubeWiring = found;

            found = false;
            // A missing or "None" fire alarm is reported as no smoke detectors, so this flag is
            // the reverse of the fire alarm protection flag.
            if (string.IsNullOrEmpty(ho.FireAlarm) || ho.FireAlarm == "None")
                found = true;
            otherRisks.NoSmokeDetectors = found;

            found = false;
            if (ho.PlumbingType == "Galvanized" || ho.PlumbingType == "Polybutylene")
                found = true;
            otherRisks.IsUnacceptablePlumbing = found;

            found = false;
            if (ho.underwriting.ExistingDamage)
                found = true;
            otherRisks.ExistingDamage = found;

            otherRisks.AnyMobileHomes = mobileHome;

            found = false;
            if (ho.underwriting.OilStorage || ho.PrimaryHeatSource.Contains("Oil tank"))
                found = true;
            otherRisks.FuelTankOnPremise = found;

            found = false;
            //We don't have this info, it's marked as false in the JSON
            otherRisks.DwellingWithMoreThanTwoMortages = found;

            found = false;
            // A wood-burning stove sets both the unacceptable heat source flag and the wood stove
            // flag.
            if (ho.WoodBurningStove)
                found = true;
            otherRisks.IsUnacceptableHeatSource = found;

            found = false;
            if (ho.WoodBurningStove)
                found = true;
            otherRisks.DwellingWithWoodStoveHeat = found;

            found = false;
            // Bankruptcy counts only when it is flagged and its years value converts to 1 through
            // 5. A value that converts to 0 never counts.
            if (ho.underwriting.Bankruptcy && CF.ConvertStringToInteger(ho.underwriting.BankruptcyYears) != 0 && CF.ConvertStringToInteger(ho.underwriting.BankruptcyYears) < 6)
                found = true;
            otherRisks.AnyBankruptcyForeclosureRepossession = found;

            found = false;
            // Both a daycare and a general business set the same answer on the daycare flag and on
            // the business flag.
            if (ho.BusinessOnPremises == "Daycare" || ho.BusinessOnPremises == "Business")
                found = true;
            otherRisks.DwellingsWithDaycareOrAssistedLiving = found;
            otherRisks.BusinessOnPremise = found;

            found = false;
            otherRisks.DevelopersSpeculationHomes = found;

            found = false;
            otherRisks.DwellingOnNationalRegistery = found;

            found = false;
            if (ho.underwriting.FarmAnimals)
                found = true;
            otherRisks.OwnFarms = found;

            found = false;
            otherRisks.NotInsuredToFullValue = found;

            found = false;
            otherRisks.IsNonStandardConstruction = found;

            #endregion

            anyOtherRisks = otherRisks.IsCoverageLapse == true || otherRisks.InsuredHighProfileOccupation == true
                || otherRisks.DwellingWithKnobAndTubeWiring == true || otherRisks.NoSmokeDetectors == true
                || otherRisks.IsUnacceptablePlumbing == true || otherRisks.ExistingDamage == true
                || otherRisks.AnyMobileHomes == true || otherRisks.FuelTankOnPremise == true
                || otherRisks.DwellingWithMoreThanTwoMortages == true || otherRisks.IsUnacceptableHeatSource == true
                || otherRisks.DwellingWithWoodStoveHeat == true || otherRisks.AnyBankruptcyForeclosureRepossession == true
                || otherRisks.DwellingsWithDaycareOrAssistedLiving == true || otherRisks.BusinessOnPremise == true
                || otherRisks.DevelopersSpeculationHomes == true || otherRisks.DwellingOnNationalRegistery == true
                || otherRisks.OwnFarms == true || otherRisks.NotInsuredToFullValue == true
                || otherRisks.IsNonStandardConstruction == true;
        }

        private int GetCoverageA(string coverageA)
        {
            return CF.ConvertStringToInteger(coverageA);
        }

        /// <summary>
        /// Maps the liability label onto the carrier's limits, raising in-between amounts to the
        /// next tier. For example "$200,000" becomes 300000 and "$400,000" becomes 500000. Unknown
        /// labels become 100000. DP3 forms store the result in covL; all others in covE.
        /// </summary>
        private void GetCoverageEL(string Submitted)
        {
            int liabilitySelected = 0;
            switch (Submitted)
            {
                case "$0":
                    liabilitySelected = 0;
                    break;
                case "$100,000":
                    liabilitySelected = 100000;
                    break;
                case "$200,000":
                case "$300,000":
                    liabilitySelected = 300000;
                    break;
                case "$400,000":
                case "$500,000":
                    liabilitySelected = 500000;
                    break;
                case "$1,000,000":
                    liabilitySelected = 1000000;
                    break;
                default:
                    liabilitySelected = 100000;
                    break;
            }
            if (DP3)
                covL = liabilitySelected;
            else
                covE = liabilitySelected;
        }

        /// <summary>
        /// Maps the medical payments label onto the carrier's tiers. "$2,000" and "$3,000" become
        /// 2500, "$4,000" becomes 5000, and unknown labels become 1000. DP3 forms store the result
        /// in covM; all others in covF.
        /// </summary>
        private void GetCoverageFM(string Submitted)
        {
            int medPaySelected = 0;
            switch (Submitted)
            {
                case "$0":
                    medPaySelected = 0;
                    break;
                case "$1,000":
                    medPaySelected = 1000;
                    break;
                case "$2,000":
                case "$3,000":
                    medPaySelected = 2500;
                    break;
                case "$4,000":
                case "$5,000":
                    medPaySelected = 5000;
                    break;
                case "$10,000":
                    medPaySelected = 10000;
                    break;
                default:
                    medPaySelected = 1000;
                    break;
            }
            if (DP3)
                covM = medPaySelected;
            else
                covF = medPaySelected;
        }

        /// <summary>
        /// Amounts below 500, "Excluded" and unknown labels all become "500". The listed amounts
        /// become their digits, for example "$2,500" becomes "2500".
        /// </summary>
        private string GetAOP(string Submitted)
        {            
            switch (Submitted)
            {
                case "$100":
                case "$250":
                case "$500":
                    return "500";
                case "$1,000":
                    return "1000"; 
                case "$2,500":
                    return "2500";
                case "$5,000":
                    return "5000";
                case "Excluded":
                default:
                    return "500";
            }
        }

        /// <summary>
        /// Picks the wind peril in priority order: hurricane deductible, then wind/hail, then named
        /// storm. An "Excluded" value in the chosen branch turns the peril off and returns early,
        /// leaving windPeril and windPerilType unset. When neither of the first two flags is set,
        /// the named-storm branch runs with whatever value it has, so even an empty value turns the
        /// peril on.
        /// </summary>
        private void GetWindPeril()
        {
            double doublePeril;
            if (ho.HasHurricaneDeductible)
            {
                if (ho.HurricaneDeductible == "Excluded")
                {
                    hasWindPeril = false;
                    return;
                }

                hasWindPeril = true;
                windPeril = ho.HurricaneDeductible;
                windPerilType = "Hurricane";
                doublePeril = covA != 0 ? CF.ConvertStringToInteger(ho.HurricaneDeductible) / covA : 0;
            }
            else if (ho.HasWindHailDeductible)
            {
                if (ho.WindHailDeductible == "Excluded")
                {
                    hasWindPeril = false;
                    return;
                }

                hasWindPeril = true;
                windPeril = ho.WindHailDeductible;
                windPerilType = "Wind";
                doublePeril = covA != 0 ? CF.ConvertStringToInteger(ho.WindHailDeductible) / covA : 0;
            }
            else 
            {
                if (ho.NamedStormDeductible == "Excluded")
                {
                    hasWindPeril = false;
                    return;
                }

                hasWindPeril = true;
                windPeril = ho.NamedStormDeductible;
                windPerilType = "Named Storm";
                doublePeril = covA != 0 ? CF.ConvertStringToInteger(ho.NamedStormDeductible) / covA : 0;
            }

            // Percentage labels give their digits as windDed. The dollar labels break without
            // setting windDed, so the ratio ladder below picks a percent. Any other value gives
            // "1".
            switch (windPeril)
            {
                case "$500":
                case "$1,000":
                case "$2,500":
                case "$5,000":
                    break;
                case "1%":
                case "2%":
                case "3%":
                case "5%":
                case "10%":
                    windDed = CF.GetNumbersOnly(windPeril);
                    break;
                case "Excluded":
                default:
                    windDed = "1";
                    break;
            }
            //Figure out percentage if an AOP wasn't found
            if (string.IsNullOrEmpty(windDed))
            {
                // Picks the smallest allowed percent that the deductible-to-coverage ratio does
                // not exceed: 1, 2, 3, 5, 10 or 15, with anything larger becoming 20.
                if (doublePeril <= (double)1)
                    windDed = "1";
                else if (doublePeril <= (double)2)
                    windDed = "2";
                else if (doublePeril <= (double)3)
                    windDed = "3";
                else if (doublePeril <= (double)5)
                    windDed = "5";
                else if (doublePeril <= (double)10)
                    windDed = "10";
                else if (doublePeril <= (double)15)
                    windDed = "15";
                else
                    windDed = "20";
            }
        }

        /// <summary>
        /// Returns null when no loss assessment is entered. Otherwise the digits are parsed, and if
        /// parsing fails the result is 0, not null, so a zero limit is sent.
        /// </summary>
        private decimal? GetLossAssessment()
        {
            if (!string.IsNullOrEmpty(ho.LossAssessment))
            {
                decimal.TryParse(CF.GetNumbersOnly(ho.LossAssessment), out decimal lossAssessment);
                return lossAssessment;
            }
            return (decimal?)null;
        }

        /// <summary>
        /// Bi-level and tri-level count as 2 and 3 stories. Any other unlisted value becomes "4+"
        /// for condo forms or condo structures and "1" otherwise. HO6 must already be set, so this
        /// runs after GetCoverageOption.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                    return "1.5";
                case "2":
                    return "2";                
                case "2.5":
                    return "2.5";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "Bi-Level":
                    return "2";
                case "Tri-Level":
                    return "3";
                default:
                    if (HO6 || ho.StructureType == "Condo")
                        return "4+";
                    return "1";                

            }
        }

        /// <summary>
        /// Each owner-occupied band is sent as its upper bound in months. Unknown values become 12.
        /// </summary>
        private string GetRentalPeriodInMonths(string Submitted)
        {
            switch (Submitted)
            {
                case "9 months or more":
                    return "12";
                case "4 - 8 months":
                    return "8";
                case "0 - 3 months":
                    return "3";
                default:
                    return "12";                
            }
        }

        /// <summary>
        /// An empty relationship and unknown relationships both become "Other-Family". Roommates
        /// become "Other-Non-Family".
        /// </summary>
        private string GetCoApplicantRelationship(string Submitted)
        {
            //Only options are Child, Parent,Grandchild,Other-Family,Spouse/Partner,Other-Non-Family
            switch (Submitted)
            {
                case "":
                    return "Other-Family";
                case "Spouse":
                    return "Spouse/Partner";
                case "Child":
                    return "Child";
                case "Parent":
                    return "Parent";
                case "Grandchild":
                    return "Grandchild";
                case "Grandparent":
                    return "Grandchild";
                case "Other Relative":
                    return "Other-Family";
                case "Roommate":
                    return "Other-Non-Family";
                default:
                    return "Other-Family";
            }
                
        }

        /// <summary>
        /// A carport with one wall and a screened enclosure area whose digits are not "0" each add
        /// an element. Both together give the combined text, and neither gives "None".
        /// </summary>
        private string GetArchitecturalElements()
        {
            if (ho.GarageList.Any(x => x.Type.Contains("Carport - 1 Wall")) 
                || CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet) != "0")
            {
                if (ho.GarageList.Any(x => x.Type.Contains("Carport - 1 Wall")) && CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet) != "0")
                    return "Carport Attached to the Structure & Screened Enclosure / Lanai";
                else if (ho.GarageList.Any(x => x.Type.Contains("Carport - 1 Wall")))
                    return "Carport Attached to the Structures";
                else
                    return "Screened Enclosure / Lanai";
            }
            else
            {
                return "None";
            }
        }

        /// <summary>
        /// Deck levels A to C map to their nailing schedules. Concrete, metal, wood and unknown
        /// decks share "Other/Unknown". Any other value gives an empty string, which the request
        /// sends as null.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Level A":
                    return "6d Nails any schedule";
                case "Level B":
                    return "8d Nails max 12 inches in field";
                case "Level C":
                    return "8d Nails max 6 inches in field";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                case "Metal Deck - Type II or III":
                case "Wood Deck - Type II only":
                case "Unknown":
                    return "Other/Unknown";
                default:
                    return "";                
            }
        }
    }
}
