/*
 * Builds a homeowners or dwelling-fire quote for one carrier's rating API and turns the reply into
 * a quote or a zero quote. CarrierSpecificTranslator runs first. It maps the client and home
 * answers into CodeName, Coverage and Dwelling objects and stores the results in fields: form
 * flags, state and county, addresses, prior policy and submission attributes. PerformWebService
 * then gets an OAuth client-credentials token, serialises the stored attributes to JSON and posts
 * them to a relay endpoint with the carrier URL and token as headers. It passes the reply to
 * ParseForCarrierResults, which handles errors, premium and returned limits. Almost every mapping
 * helper branches on the state field and the HO3/HO4/HO5/HO6/DP3 flags, so GetCoverageForm and
 * SetAddressInformation must run before the helpers.
 */
using Newtonsoft.Json.Linq;
using CyviRix.EllaNia;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    #region Service Call

    /// <summary>
    /// Carrier service for this one carrier. The base class calls the overrides in its own order;
    /// this class fills in translation, token handling, transport and parsing. Its private fields
    /// carry state from the translator step to the request, send and parse steps.
    /// </summary>
    class Service_Heritage_Guidewire_Home : Automation.ServicePropertyCarrier
    {
        #region Public Class Fields and Service_Carrier overrides

        /// <summary>
        /// Chooses development or production everywhere it is read: the submit URL, the token scope
        /// and credentials, whether a token is stored for reuse, and the relay query string. The
        /// constructor sets it, and CarrierSpecificTranslator can also turn it on.
        /// </summary>
        private bool stagingEnviornment;
        /// <summary>
        /// Bearer token. GetToken fills it, and both CreateURLRestRequest and CreateRestRequest
        /// copy it into headers, so GetToken must run before either request is built.
        /// </summary>
        private string token;
        private string effectiveDate;
        /// <summary>
        /// Set only by SetAddressInformation, from either the billing or the property address.
        /// Nearly every mapping method compares against this field rather than ho.State, so it must
        /// be filled before those methods run.
        /// </summary>
        private string state;
        private string county;
        /// <summary>
        /// Built at the end of CarrierSpecificTranslator and read by CreateRequestObject; it is
        /// null until the translator has run.
        /// </summary>
        private Heritage.CreateSubmissionAttribute submissionAttributes;
        private string userId;
        /// <summary>
        /// Built from the login's agency id in upper case with no id. It is placed on both the
        /// account and the submission attributes, and ParseErrors logs its DisplayName on
        /// credential errors.
        /// </summary>
        private Heritage.DisplayNameId producerCode;
        private Heritage.CodeName organizationType;
        private Heritage.CodeName preferredCoverageCurrency;
        private Heritage.CodeName preferredSettlementCurrency;
        private Heritage.CodeName primaryLanguage;
        private Heritage.CodeName primaryLocale;
        private Heritage.CodeName constructionType;
        private Heritage.CodeName roofShape;
        private Heritage.CodeName aopChoiceValue;
        private Heritage.CodeName windHailChoiceValue;
        private Heritage.CodeName hurricaneChoiceValue;
        private Heritage.CodeName occupancy;
        private Heritage.CodeName numOfFamilies;
        private Heritage.CodeName style;
        private Heritage.CodeName totalNumOfFamilyUnitsInFireDiv;
        private Heritage.CodeName structureType;
        private Heritage.CodeName priorCoverageType;
        private Heritage.Address primaryAddress;
        private Heritage.Address priorAddress;
        /// <summary>
        /// Result of the prior-address lookup. It stays null when the lookup throws, and then no
        /// prior address is sent.
        /// </summary>
        private PreviousAddress previousAddress;
        private Heritage.AccountContact secondaryNamedInsured;
        /// <summary>
        /// These three hold the bridge URL, account number and job number read back from a
        /// successful response. They are copied onto PQ at the end of ParseForCarrierResults.
        /// </summary>
        private string responseQuoteURL;
        private string responseAccountId;
        private string quoteId;
        private string totalPremium;
        /// <summary>
        /// Coverage amounts as translated and sent, filled inside GetDwellingCoverages. The
        /// matching respCov fields hold what the carrier returned. GetCurrentCoverages shows the
        /// returned value and falls back to these when the response had none.
        /// </summary>
        private string coverageA;
        private string coverageB;
        private string coverageC;
        private string coverageD;
        private string coverageE;
        private string coverageF;
        private string lawOrdinance;
        private string aop;
        private string windhail;
        private string hurricane;
        /// <summary>
        /// Limits read from the response by GetCoverage. For DP3, respCovE and respCovF hold the
        /// carrier's Coverage L and Coverage M, and respCovD is not read.
        /// </summary>
        private string respCovA;
        private string respCovB;
        private string respCovC;
        private string respCovD;
        private string respCovE;
        private string respCovF;
        private string respAOP;
        private string respWindHail;
        private string respHurricane;
        private string zeroQuoteMessage;
        /// <summary>
        /// Policy-form flags. GetCoverageForm sets one of them per call and no shown code clears
        /// them. They steer coverage ids, choice values, minimum Coverage A and the underwriting
        /// company.
        /// </summary>
        private bool HO3;
        private bool HO4;
        private bool HO5;
        private bool HO6;
        private bool DP3;
        private bool EandS;
        /// <summary>
        /// Null outside the northeast states handled by GetNewPurchase; otherwise true only for a
        /// "Yes" answer.
        /// </summary>
        private bool? newPurchase;
        /// <summary>
        /// Either null or a single-entry list from GetPriorPolicy, built only when the prior
        /// coverage type is CompanyInfo.
        /// </summary>
        private List<Heritage.PriorPolicy> priorPolicies;

        /// <summary>
        /// UseNewGuidewireAPI returns true for every state in the available list. States only in
        /// the testing list need the carrier default to be switched on.
        /// </summary>
        public static readonly List<string> guidewireTestingStates = new List<string> { "CT", "HI", "SC", "FL", "NC" };
        public static readonly List<string> guidewireAvailableStates = new List<string> { "SC", "FL" };

        public override string CarrierName
        {
            get { return "Heritage"; }
        }
        /// <summary>
        /// The same GUID text is passed as the carrier key to GetCarrierDefaults in
        /// UseNewGuidewireAPI, so the two values must be changed together.
        /// </summary>
        public override Guid Carrier_Id
        {
            get { return Guid.Parse("a0fec4df-33b1-11ea-b9f6-000d3a7ae61a"); }
        }
        public override Guid Endpoint_Id
        {
            get { return Guid.Parse("a647f5fa-0fbc-4d50-af09-bf55391a622b"); }
        }
        /// <summary>
        /// The URL is read on every call. A staging flag turned on in the translator is therefore
        /// honoured later, both by CreateRestClient and by the carrierURL header that
        /// CreateURLRestRequest sends to the relay.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (stagingEnviornment)
                return "https://heritage-gwcp-dev1-igcomprater.api.beta3-andromeda.guidewire.net/api/comprater/receive";
            else
                return "https://heritage-gwcp-prod-igcomprater.api.delta4-andromeda.guidewire.net/api/comprater/receive";
        }

        public override Automation.ServiceFormat GetServiceFormat()
        {
            return Automation.ServiceFormat.JSON;
        }
        #endregion

        /// <summary>
        /// Only the staging flag is kept here; client, home, hands-free mode and tree node go to
        /// the base class.
        /// </summary>
        public Service_Heritage_Guidewire_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool staging = false, bool UseES = false) : base(C, H, HandsFree, TreeNode)
        {
            this.stagingEnviornment = staging;
        }

        #region Public Enum, Lists, and Constants

        /// <summary>
        /// Abstract coverage names. GetCoverageId turns each one into the carrier's coverage id,
        /// which depends on DP3 and the state. The numeric values are never sent.
        /// </summary>
        private enum CoverageType
        {
            None = 0,
            CovA = 1,
            CovB = 2,
            CovC = 3,
            CovD = 4,
            CovE = 5,
            CovF = 6,
            CovCSp = 7,
            AOP = 8,
            WindHail = 9,
            HHPDed = 10,
            AnimalLiability = 11,
            EquipmentBreakdown = 12,
            IdentityTheft = 13,
            IncreasedReplacementCost = 14,
            PersonalInjuryCoverage = 15,
            SinkholeCoverage = 16,
            WaterBackup = 17,
            LawOrdinance = 18,
            Earthquake = 19,
            LossAssessment = 20,
            RefrigeratedContents = 21,
            Hurricane = 22,
            SpCovAAdd = 23,
            FungiMold = 24,
            LimitedWaterDamage = 25,
            ServiceLine = 26,
            PPRC = 27,
            RentToOthers = 28,
            SceenEnclosure = 29
        }
        /// <summary>
        /// GetAddressType maps Billing and Home to the same mailing code; only Prior gets its own
        /// code.
        /// </summary>
        private enum AddressType
        {
            None = 0,
            Prior = 1,
            Billing = 2,
            Home = 3
        }

        /// <summary>
        /// Used by ClaimTypeMatch. Liability and Weather can both match the same claim, while
        /// NonWeather excludes both.
        /// </summary>
        private enum ClaimType
        {
            None = 0,
            Liability = 1,
            Weather = 2,
            NonWeather = 3
        }

        /// <summary>
        /// Returned by ParseErrors when a reply says something is not loaded and to contact
        /// support. CheckForErrors keeps only one copy of it in the combined error text.
        /// </summary>
        private string heritageOutageMsg = "The Heritage VIP may be experiencing an outage. Please contact Heritage support to verify.";
        /// <summary>
        /// Each list below holds two-letter state codes that are compared with the state field.
        /// AreaScoreStates decides whether CreateDwelling sends an area score.
        /// </summary>
        private readonly List<string> AreaScoreStates = new List<string> { "AL", "GA", "MS", "HI", "CA", "FL" };
        /// <summary>
        /// Only GetDistanceToCoast uses this list; SC is handled before it, so SC's bands differ
        /// from these states' bands.
        /// </summary>
        private readonly List<string> SEDistanceToCoastStates = new List<string> { "AL", "GA", "CA", "NC", "FL" };
        /// <summary>
        /// Used by IsNBIC, together with the form flags, to choose the NBIC company reference.
        /// </summary>
        private readonly List<string> NBICStates = new List<string> { "CT", "DE", "MD", "NJ", "NY", "RI", "MA", "VA" };
        private readonly List<string> PropertyRentedStates = new List<string> { "SC", "AL", "GA", "NC", "FL" };
        private readonly List<string> SouthEastSecCommunityStates = new List<string> { "SC", "AL", "GA", "MS", "FL" };
        private readonly List<string> NorthEastSecCommunityStates = new List<string> { "CT", "RI", "NY", "NJ", "MA", "MD", "DE" };
        private readonly List<string> SecondarySeasonalStates = new List<string> { "SC", "AL", "GA", "MS", "CA", "NC", "FL" };
        /// <summary>
        /// For DP3 in these states, Coverage L and Coverage M are fixed at $500,000 and $5,000
        /// whatever was submitted.
        /// </summary>
        private readonly List<string> CoverageLMNEStates = new List<string> { "CT", "MA", "NJ", "RI", "DE", "MD", "VA" };
        private readonly List<string> LawOrdDP3States = new List<string> { "CT", "DE", "MA", "MD", "NJ", "NY", "RI", "VA" };
        /// <summary>
        /// For these states, GetCoverageId picks the supplemental loss-assessment id, which
        /// GetLossAssessmentChoiceValue then matches to a choice.
        /// </summary>
        private readonly List<string> HHPSuppLossStates = new List<string> { "SC", "AL", "GA", "HI", "MS" };
        private readonly List<string> HHPLACStates = new List<string> { "FL", "GA", "NC" };
        private readonly List<string> HHPLossAssessmentPropertyAndLiabilityStates = new List<string> { "CT", "DE", "MA", "MD", "NJ", "NY", "RI", "VA" };
        private readonly List<string> IdentityTheft15000States = new List<string> { "CT", "DE", "MA", "MD", "NJ", "NY", "RI", "VA" };
        private readonly List<string> IdentityTheft25000States = new List<string> { "AL", "CA", "GA", "NC", "SC" };
        private readonly List<string> RefrigeratedPropertyStates = new List<string> { "AL", "GA", "HI", "NC", "SC" };
        /// <summary>
        /// Wind/hail deductibles are built only for these states and hurricane deductibles only for
        /// HurricaneStates; the two sets do not overlap.
        /// </summary>
        private readonly List<string> WindHailStates = new List<string> { "SC", "NC" };
        private readonly List<string> HurricaneStates = new List<string> { "FL" };
        /// <summary>
        /// These two lists and the DP3 list send water backup as a multi-term coverage that carries
        /// basement terms; other states send one limit term.
        /// </summary>
        private readonly List<string> WaterBackupBasementStates = new List<string> { "CT", "DE", "MA", "MD", "NJ", "NY", "RI", "VA" };
        private readonly List<string> LimitedWaterBackupBasementStates = new List<string> { "AL", "GA", "SC" };
        private readonly List<string> LimitedWaterBackupBasementStatesDP3 = new List<string> { "NC" };
        private readonly List<string> LimitedWaterStates = new List<string> { "AL", "CA", "FL", "GA", "MS", "SC" };
        private readonly List<string> LimitedWaterStatesDP3 = new List<string> { "FL", "GA", "NC" };
        private readonly List<string> IdentityFraudMainStates = new List<string> { "CT", "MA", "NJ", "NY", "RI", "MD", "DE", "VA", "NC" };
        private readonly List<string> AnimalEndorsementStates = new List<string> { "SC", "FL" };
        private readonly List<string> AnimalEndorsementStatesDP3 = new List<string> { "NC" };
        private readonly List<string> RentToOthersStates = new List<string> { "SC", "AL", "GA", "HI" };
        private readonly List<string> OpeningProtectionYesNoState = new List<string> { "AL", "NC", "SC" };
        /// <summary>
        /// Personal property replacement cost is offered for these states on non-DP3 forms and for
        /// PPRCDP3States on DP3.
        /// </summary>
        private readonly List<string> PPRCStates = new List<string> { "CA", "CT", "DE", "FL", "HI", "MA", "MD", "NC", "NJ", "NY", "RI", "VA" };
        private readonly List<string> PPRCDP3States = new List<string> { "CT", "DE", "FL", "MA", "MD", "NJ", "RI", "VA" };

        #endregion

        #region Public Shared Methods

        /// <summary>
        /// Decides whether a state should be quoted through this API. Blank states never qualify
        /// and available states always do. Testing states qualify only when the carrier default
        /// named HeritageUseNewAPI parses as true. The defaults are fetched whenever the caller
        /// passes none, even if the state makes them unnecessary.
        /// </summary>
        public static bool UseNewGuidewireAPI(string state, List<QRFrontDoor.CarrierDefault> defaults = null)
        {
            if (defaults == null)
                defaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec4df-33b1-11ea-b9f6-000d3a7ae61a");
            if (string.IsNullOrWhiteSpace(state))
                return false;
            else if (guidewireAvailableStates.Contains(state))
                return true;
            else if (guidewireTestingStates.Contains(state))
            {
                // TryParse leaves the flag false when the default is missing or is not a boolean,
                // so a testing state falls through to false.
                bool.TryParse(defaults?.FirstOrDefault(x=>x.DefaultName == "HeritageUseNewAPI")?.DefaultValue, out bool defaultUseNewAPI);
                if (defaultUseNewAPI)
                    return true;
            }

            return false;
        }

        #endregion

        #region Public Service_Carrier override methods

        /// <summary>
        /// Looks up the more specific login name first and falls back to the shorter carrier name
        /// only when nothing was found. Both lookups use the agency user's email and the
        /// upper-cased quoting state.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            var agencyEmail = CF.GetQuotingAgencyUser()?.EmailAddress;
            if (CLI == null)
                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Heritage Guidewire", agencyEmail, QuotingState?.ToUpper(), handsFree);
            if (CLI == null)
                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Heritage", agencyEmail, QuotingState?.ToUpper(), handsFree);
        }

        /// <summary>
        /// The order below matters. Form flags, then state and county, then construction type and
        /// prior coverage feed later helpers, and CreateDwelling reads almost every field set
        /// before it. The method always returns true, even when coverage translation has set valid
        /// to false and created a zero quote.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            //CarrierSpecificTranslator is called once globalTranslator is finished
            //Heritage Develpment and Development Staging enviornments are the same, because staging is the only one with NC. a different enviornment shouldn't be used for NC
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "staging.user@mail.example" || CF.CheckQRIdMatch("QR86702944885"))
                stagingEnviornment = true;
            if (stagingEnviornment)
                pqMessages += "Quote in Staging Environment" + Environment.NewLine;
            if (ho.RCE)
                pqMessages += "Carrier is VIP only and does not run the RCE." + Environment.NewLine;

            // The login username becomes the userId header on every request and is logged with the
            // producer code.
            userId = CLI?.Username;
            producerCode = CreateDisplayNameId(CLI?.AgencyId?.ToUpper(), null);
            Logging.writeLog(string.Format("User ID: ({0}), Producer Code: ({1})", userId, producerCode), LogFileName);
            pqMessages += Environment.NewLine + "Heritage's VIP does not accept credit score and will automatically set it during quoting." + Environment.NewLine;

            //what builds and defines Heritages Requests
            Heritage.CodeName coverageForm = GetCoverageForm(ho.FormType); // If EandS is true, Set form type EAndS else use switch
            // Sets state, county, primaryAddress and priorAddress. The account holder, the UW
            // company and every state-based branch depend on these, so this call comes before
            // them.
            SetAddressInformation(); // Set Heritage Address (BILLING, HOME/PRIMARY, PRIOR), and if conditions are met
            // Needed later by GetEarthquakeChoiceValue, which skips Masonry, and by the hardiplank
            // discount flag in CreateDwelling.
            constructionType = GetConstructionType(ho.ConstructionType, ho.Construction); // Always
            roofShape = GetRoofShape(ho.RoofShape); // Always
            organizationType = GetOrganizationType(client.EntityType); // Always individual
            SetLanguageLocaleInformation(); // Always defined, no logic
            // Computed before GetPriorPolicy, which builds a prior policy only when this result's
            // code is CompanyInfo.
            priorCoverageType = GetPriorCoverageType(ho.CurrentlyInsured, ho.NewPurchase, ho.PriorLiabilityLimits, ho.CurrentCarrier, ho.CurrentPolicyNumber); // Validated first, used by GetPriorPolicy
            priorPolicies = GetPriorPolicy(priorCoverageType, ho.CurrentCarrier, ho.CurrentPolicyNumber, ho.PropertyCurrentPolicyExpDate); // Validated after priorCoverage
            newPurchase = GetNewPurchase(ho.NewPurchase); // Method used to set liability knock out question

            // The holder embeds primaryAddress and priorAddress, so it has to follow
            // SetAddressInformation.
            Heritage.AccountContact initialAccountHolder = CreateInitialAccountHolder();
            Heritage.Account account = CreateAccount(initialAccountHolder);
            // A co-applicant is sent only when both first and last names are filled; otherwise
            // secondaryNamedInsured stays null.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                secondaryNamedInsured = CreateSecondaryNamedInsured(); // method handles validation

            effectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PolicyEffectiveDate);  // Always 
            // These are computed before CreateDwelling, which copies numOfFamilies, style,
            // structureType and the fire-division count straight onto the dwelling.
            numOfFamilies = GetNumOfFamilies(ho.Families); // helper Control
            style = GetStyle(ho.StructureType, ho.Stories, ho.Families); // helper Control
            structureType = GetStructureType(ho.StructureType); // helper Control
            // The Code of structureType is passed in; only TownhouseRowHouse yields a
            // fire-division count.
            totalNumOfFamilyUnitsInFireDiv = GetTotalNumOfFamilyUnitsInFireDiv(ho.UnitsInFirewall, structureType?.Code); // helper Control
            // state here is the field just set from the billing or property address, not the raw
            // home state.
            Heritage.CompanyReference uwCompany = GetUWCompany(state); // helper Control
            Heritage.CodeName termType = GetTermType(ho.UsageType, ho.underwriting.RentalTerm); // helper Control
            // Besides the dwelling answers, this builds the coverage list. That step can call
            // CreateZeroQuote and set valid to false when Coverage A, or Coverage C for HO6,
            // cannot be translated.
            Heritage.Dwelling dwelling = CreateDwelling(); // Method handles validation

            submissionAttributes = CreateSubmissionAttribute(account, dwelling, secondaryNamedInsured, coverageForm, uwCompany, termType);

            return true;
        }

        /// <summary>
        /// Wraps the stored submission attributes in a Request, serialises it, and on the master
        /// install also writes the JSON to requestFileName. Run after CarrierSpecificTranslator, or
        /// the attributes are null.
        /// </summary>
        protected override string CreateRequestObject()
        {
            Heritage.Request request = new Heritage.Request();
            request.CreateSubmissionData = CreateSubmissionData(submissionAttributes);

            string jsonRequest = Heritage.Serialize.ToJson(request);

            //for testing purposes
            if (QRGlobals.IsQRMaster)
                System.IO.File.WriteAllText(requestFileName, jsonRequest);
            return jsonRequest;
        }

        protected string GetTokenURL()
        {
            return "https://guidewire-hub.okta.com/oauth2/aus11vix3uKEpIfSI357/v1/token";
        }

        /// <summary>
        /// In production the stored API token for this endpoint is tried first. When it is blank,
        /// or always in staging, a new token is requested with the client-credentials grant and, in
        /// production only, saved with a one-hour expiry. A blank result creates a zero quote, and
        /// the blank token is still returned.
        /// </summary>
        protected override string GetToken()
        {
            // Staging never reads the stored token. Within one instance, a token left from an
            // earlier call is still in the field when this check runs.
            if (!stagingEnviornment)
                token = CyviRix.EllaNia.QRFrontDoorClient.GetAPI_Token(this.Endpoint_Id).Token;
            
            if (string.IsNullOrWhiteSpace(token))
            {
                string clientId = "";
                string clientSecret = "";
                string scope = "";
                // Staging uses the fixed literal credentials with the dev scope; production reads
                // its credentials from the front-door service.
                if (stagingEnviornment)
                {
                    // Development / Staging
                    scope = "heritage.igcomprater.dev.execute";
                    clientId = "YOUR_STAGING_CLIENT_ID"; // Public 
                    clientSecret = "YOUR_STAGING_CLIENT_SECRET"; // Secret
                }
                else
                {
                    // heritage.igcomprater.prod.execute
                    scope = "heritage.igcomprater.prod.execute";
                    // Exactly two entries are expected: the client id, then the encrypted secret,
                    // which DecryptIt turns back into plain text. With any other count, both stay
                    // empty and the token request is still sent.
                    var networkCredentials = CyviRix.EllaNia.QRFrontDoorClient.GetAPINetworkCredentials("Heritage");
                    if (networkCredentials.Count == 2)
                    {
                        clientId = networkCredentials[0];
                        clientSecret = Encryption.DecryptIt(networkCredentials[1]);
                    }
                }

                string tokenRequestResult = SubmitTokenRequest(GetTokenURL(), clientId, clientSecret, scope);
                if (!string.IsNullOrWhiteSpace(tokenRequestResult))
                {
                    try
                    {
                        // A missing access_token gives a null token, and calling ToString on it
                        // throws. The catch logs that and leaves the token blank.
                        JObject joRes = JObject.Parse(tokenRequestResult);
                        token = ((JValue)joRes.SelectToken("access_token")).ToString();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Issue getting token from web service request: " + ex.Message, LogFileName);
                    }
                    // Only production tokens are stored for reuse. The one-hour expiry is set
                    // here, not read from the token response.
                    if (!string.IsNullOrWhiteSpace(token) && !stagingEnviornment)
                    {
                        CyviRix.EllaNia.API_Token atoken = new CyviRix.EllaNia.API_Token();
                        atoken.Endpoint_Id = Endpoint_Id;
                        atoken.Token = token;
                        atoken.Expires = DateTime.UtcNow.AddHours(1);
                        CyviRix.EllaNia.QRFrontDoorClient.AddAPI_Token(atoken);
                    }
                }
            }
            else
            {
                Logging.writeLog("Token taken from SQL", LogFileName);
            }
            // The zero quote records the failure, but the blank token is still returned to the
            // caller.
            if (string.IsNullOrWhiteSpace(token))
            {
                CreateZeroQuote("Couldn't retrieve a token, unable to quote at this time.", pqMessages);
            }

            return token;
        }

        /// <summary>
        /// Posts an OAuth 2.0 client-credentials request: grant_type and scope go as request
        /// parameters with HTTP Basic credentials. It returns the raw response body, or an empty
        /// string on a transport error or exception.
        /// </summary>
        protected string SubmitTokenRequest(string url, string clientId, string clientSecret, string scope)
        {
            string tokenResponse = "";

            try
            {
                RestClient client = new RestClient(url);
                client.Authenticator = new HttpBasicAuthenticator(clientId, clientSecret);
                
                RestRequest request = new RestRequest(Method.POST);
                // The same Basic credentials are supplied both by the authenticator and by this
                // explicit header, as Base64 of id:secret in UTF-8.
                request.AddHeader("Authorization", string.Format("Basic {0}", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(clientId + ":" + clientSecret))));
                request.AddParameter("grant_type", "client_credentials");
                request.AddParameter("scope", scope);

                var response = client.Execute(request);
                // Only transport-level failures fill ErrorMessage. An HTTP error status with a
                // body still returns that body, and GetToken then tries to parse it.
                if (!string.IsNullOrEmpty(response.ErrorMessage))
                {
                    Logging.writeLog("Error found in Response: " + response.ErrorMessage, LogFileName);
                }
                else
                {
                    tokenResponse = response.Content;
                    Logging.writeLog("Token response received.", LogFileName);
                }
            }
            catch (Exception ex)
            {
                // This three-argument CreateZeroQuote call differs from the two-argument one
                // GetToken makes; both record a failure for the quote.
                CreateZeroQuote("Unable to make a quote, there was an issue getting the response: " + ex.Message, "", pqMessages);
            }

            return tokenResponse;
        }

        /// <summary>
        /// The relay address always names this carrier; staging adds an environment=test query so
        /// the relay can tell the calls apart.
        /// </summary>
        private string GetQRPostURL()
        {
            string qrURL = "";
            if (stagingEnviornment)
                qrURL = "&environment=test";
            return ("https://post.relay.example/Home/SendData?carrier=Heritage" + qrURL).Trim();
        }

        /// <summary>
        /// Sends the request JSON to the relay rather than straight to the carrier. It reports
        /// success whenever Execute returns a response object, whatever the HTTP status. Status and
        /// body are checked afterwards by ParseForStandardErrors and ParseForCarrierResults.
        /// </summary>
        private bool SendRequestToQRPost(string requestBody, out IRestResponse response)
        {
            bool success = false;
            response = null;

            RestRequest request = CreateURLRestRequest(GetQRPostURL() ?? "", requestBody, token);
            // No base URL is given because CreateURLRestRequest puts the full relay URL on the
            // request itself.
            RestClient client = new RestClient(); //empty constructor since we have a whole url in the request itself, no need for baseURL

            var testResp = client.Execute(request);
            if (testResp != null)
            {
                response = testResp;
                success = true;
            }
            return success;
        }

        /// <summary>
        /// Builds the relay POST. The JSON goes as the body, and the agency id, the real carrier
        /// submit URL, the carrier token and the user id go as headers. The token and user id come
        /// from fields that must already be set.
        /// </summary>
        private RestRequest CreateURLRestRequest(string url, string requestJson, string token)
        {
            RestRequest request = new RestRequest(url);

            request.Method = Method.POST; // The API requires a POST 

            request.AddHeader("Content-Type", "application/json");
            //headers that we will have to read in the agency API with dotnet
            request.AddHeader("agencyId", QRGlobals.agency.Agency_Id.ToString());
            request.AddHeader("carrierURL", GetSubmitURL());
            request.AddHeader("heritageToken", token);
            request.AddHeader("userId", userId);

            request.AddParameter("application/json; charset=utf-8", requestJson, ParameterType.RequestBody);
            return request;
        }

        /// <summary>
        /// Direct client for the carrier's submit URL. PerformWebService in this class posts
        /// through the relay instead.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            var client = new RestClient(GetSubmitURL());
            return client;
        }
        /// <summary>
        /// Direct carrier request with the token as a Bearer Authorization header and the userId
        /// header. Unlike the relay request, it carries no agency id or carrier URL header.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            var request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddHeader("userId", userId);
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return request;
        }
        /// <summary>
        /// Get token, build JSON, log the request, send through the relay, then parse. The API log
        /// is written on both paths. Carrier results are parsed only when ParseForStandardErrors
        /// leaves valid set. GetToken's return value is not checked here, so a request is still
        /// sent after a token failure.
        /// </summary>
        protected override void PerformWebService()
        {
            GetToken();
            string jsonRequest = CreateRequestObject();

            Log.RequestBody = jsonRequest;
            Log.RequestSent = DateTime.UtcNow;
            if (!SendRequestToQRPost(jsonRequest, out var response))
            {
                Logging.writeLog("There was no response returned.", LogFileName);
                CreateZeroQuote("No response from Carrier, please try again shortly.", "", pqMessages);
                QRFrontDoorClient.AddApiLog(Log);
            }
            else
            {
                LogResponseFile(response.Content);
                ParseForStandardErrors(response, false);
                if(valid)
                    ParseForCarrierResults(response.Content);
                QRFrontDoorClient.AddApiLog(Log);
            }
        }
        /// <summary>
        /// Copies the final coverage values onto PQ for display. Each amount prefers the limit the
        /// carrier returned and falls back to what was sent. Deductibles are filled only for the
        /// submitted deductibles, with Excluded passed through as text.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            string resCovA = string.IsNullOrWhiteSpace(respCovA) ? coverageA : respCovA;
            string resCovB = string.IsNullOrWhiteSpace(respCovB) ? coverageB : respCovB;
            string resCovC = string.IsNullOrWhiteSpace(respCovC) ? coverageC : respCovC;
            string resCovD = string.IsNullOrWhiteSpace(respCovD) ? coverageD : respCovD;
            string resCovE = string.IsNullOrWhiteSpace(respCovE) ? coverageE : respCovE;
            string resCovF = string.IsNullOrWhiteSpace(respCovF) ? coverageF : respCovF;

            //Coverages
            PQ.CoverageA = CF.GetNumbersOnly(resCovA);
            PQ.CoverageB = CF.GetNumbersOnly(resCovB);
            PQ.CoverageC = CF.GetNumbersOnly(resCovC);
            PQ.CoverageD = CF.GetNumbersOnly(resCovD);
            PQ.CoverageE = CF.GetNumbersOnly(resCovE);
            PQ.CoverageF = CF.GetNumbersOnly(resCovF);

            //Deductibles
            if (!string.IsNullOrWhiteSpace(ho.HurricaneDeductible))
            {
                if (ho.HurricaneDeductible == "Excluded")
                {
                    PQ.HurricaneDeductible = "Excluded";
                }
                else
                {
                    string resHur = "";
                    if (!string.IsNullOrWhiteSpace(respHurricane))
                        resHur = respHurricane;
                    else
                        resHur = ho.HurricaneDeductible;
                    DeductibleFormatter dedFormatter = new DeductibleFormatter();
                    PQ.HurricaneDeductible = string.Format(dedFormatter, "{0}", resHur);
                }
            }
            if (!string.IsNullOrWhiteSpace(ho.WindHailDeductible))
            {
                if (ho.WindHailDeductible == "Excluded")
                {
                    PQ.WindHailDeductible = "Excluded";
                }
                else
                {
                    string resWH = "";
                    if (!string.IsNullOrWhiteSpace(respWindHail))
                        resWH = respWindHail;
                    else
                        resWH = ho.WindHailDeductible;
                    DeductibleFormatter dedFormatter = new DeductibleFormatter();
                    PQ.WindHailDeductible = string.Format(dedFormatter, "{0}", resWH);
                }
            }

            // AOP is always filled, from the carrier's AOP limit or else the submitted deductible,
            // formatted by DeductibleFormatter.
            string resAOP = "";
            if (!string.IsNullOrWhiteSpace(respAOP))
                resAOP = respAOP;
            else
                resAOP = ho.AllOtherPerilsDeductible;
            DeductibleFormatter deductibleFormatter = new DeductibleFormatter();
            PQ.AllOtherPerils = string.Format(deductibleFormatter, "{0}", resAOP);

            //Most Recently Chosen Add Ons
            PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(ho.AdditionalLawOrdinance) + "%";
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
        }

        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Handles the carrier reply in a fixed order: blank body, unparsable JSON, carrier errors,
        /// then missing or zero premium. Each of these ends in a zero quote and returns. Only when
        /// a premium is present are coverages, policy id, bridge URL and premium copied onto PQ and
        /// CreateQuote called.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("The response returned was blank", LogFileName);
                CreateZeroQuote("There was no response returned from the carrier, please try again later", "", pqMessages);
                return;
            }
            Heritage.Response response = null;
            try
            {
                // A parse failure is only logged here; the null check below turns it into a zero
                // quote.
                response = Heritage.Response.FromJson(rContent);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error when finding the quote result: " + ex.Message, LogFileName);
            }

            if (response == null)
            {
                CreateZeroQuote("There was no response returned from the carrier, please try again later", "", pqMessages);
                return;
            }

            //Check for Errors
            if (CheckForErrors(response, out string errorMessage))
            {
                Logging.writeLog("There was an error quoting:" + errorMessage, LogFileName);
                CreateZeroQuote(errorMessage, "", pqMessages);
                return;
            }

            //Determine if anything is returned from the carrier
            Heritage.QuoteSubmission quoteSubmission = response?.QuoteSubmission;
            Heritage.Rating rating = response?.Rating;
            responseQuoteURL = quoteSubmission?.BridgeUrl;
            responseAccountId = quoteSubmission?.AccountNumber;
            quoteId = quoteSubmission?.JobNumber;
            totalPremium = rating?.TotalAnnualPremium;
            Heritage.ResponseAdjustmentCoverage[] responseCoverages = rating?.Coverages?.Coverage;
            // GetCoverage matches on a substring of each description and takes the first hit, so a
            // description such as Coverage A must not also appear inside an earlier coverage's
            // text.
            respCovA = GetCoverage("Coverage A", responseCoverages);
            respCovB = GetCoverage("Coverage B", responseCoverages);
            respCovC = GetCoverage("Coverage C", responseCoverages);
            // DP3 replies name liability Coverage L and medical payments Coverage M. They are
            // stored in the E and F slots so GetCurrentCoverages can treat every form alike, and
            // Coverage D is not read for DP3.
            if (!DP3)
            {
                respCovD = GetCoverage("Coverage D", responseCoverages);
                respCovE = GetCoverage("Coverage E", responseCoverages);
                respCovF = GetCoverage("Coverage F", responseCoverages);
            }
            else
            {
                respCovE = GetCoverage("Coverage L", responseCoverages);
                respCovF = GetCoverage("Coverage M", responseCoverages);
            }

            respAOP = GetCoverage("AOP", responseCoverages);
            respWindHail = GetCoverage("Wind Or Hail", responseCoverages);
            respHurricane = GetCoverage("Hurricane", responseCoverages);
            Heritage.UnderwritingEdits underwritingEdits = response?.UnderwritingEdits;
            // Underwriting edits are added to pqMessages under one heading, and entries with a
            // blank description are skipped. This happens before the premium check, so the edits
            // also reach a zero quote.
            if (underwritingEdits?.UWEdits?.Length > 0)
            {
                pqMessages += Environment.NewLine + "CARRIER MESSAGES:" + Environment.NewLine;
                foreach (Heritage.CodeDescription uwEdit in underwritingEdits?.UWEdits)
                {
                    if (string.IsNullOrWhiteSpace(uwEdit?.Description))
                        continue;
                    pqMessages += uwEdit?.Description + Environment.NewLine;
                }
            }

            // Only a blank premium or the exact text "0" counts as no premium; a value such as
            // "0.00" passes this check.
            if (string.IsNullOrWhiteSpace(totalPremium) || totalPremium == "0")
            {
                Logging.writeLog("There was no or zero premium: " + totalPremium, LogFileName);
                CreateZeroQuote("There was no premium returned.", "", pqMessages);
                return;
            }

            // Runs before PQ's other fields are set, so the coverage values already reflect the
            // response read above.
            GetCurrentCoverages();
            PQ.PolicyId = quoteId;
            PQ.urlQuote = responseQuoteURL;
            PQ.PremiumText = totalPremium;
            CreateQuote();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Only Corporation becomes Company; every other entity type, including null or unknown
        /// ones, is sent as Person.
        /// </summary>
        private string GetContactSubtype(string submitted)
        {
            switch (submitted)
            {
                case "Individual":
                    return "Person";
                case "Corporation":
                    return "Company";
            }
            return "Person";
        }

        /// <summary>
        /// Every input, matched or not, yields the individual organisation type.
        /// </summary>
        private Heritage.CodeName GetOrganizationType(string submitted)
        {
            switch (submitted)
            {
                case "Individual":
                    return CreateCodeName("individual");
            }
            return CreateCodeName("individual");
        }

        /// <summary>
        /// Maps marital status to one-letter codes; Separated is sent as P, and unknown values
        /// default to S.
        /// </summary>
        private Heritage.CodeName GetMaritalStatus(string submitted)
        {
            switch (submitted)
            {
                case "Single":
                    return CreateCodeName("S");
                case "Married":
                    return CreateCodeName("M");
                case "Widowed":
                    return CreateCodeName("W");
                case "Divorced":
                    return CreateCodeName("D");
                case "Separated":
                    return CreateCodeName("P");    
            }
            return CreateCodeName("S");
        }

        /// <summary>
        /// Plain ordinal string equality, so a difference in case or spacing between property and
        /// client address picks the property branch.
        /// </summary>
        private bool SameAsBilling(string submittedProperty, string submittedBilling)
        {
            if (submittedProperty != submittedBilling)
                return false;
            return true;
        }

        private Heritage.CodeName GetAddressType(AddressType addressType)
        {
            switch (addressType)
            {
                case AddressType.Prior:
                    return CreateCodeName("prioraddress_Ext");
                case AddressType.Billing:
                    return CreateCodeName("mailing_Ext");
                case AddressType.Home:
                    return CreateCodeName("mailing_Ext");
            }

            return CreateCodeName("mailing_Ext");
        }

        /// <summary>
        /// Builds the prior address when the front-door service has one, then picks the primary
        /// address. If the property address text matches the client address, the client's billing
        /// fields supply address, state and county. Otherwise the property's own fields do. The
        /// chosen state and county are stored in fields for every later helper.
        /// </summary>
        private void SetAddressInformation()
        {
            try
            {
                // Any lookup exception is swallowed and previousAddress stays null, so quoting
                // continues without a prior address.
                previousAddress = CyviRix.EllaNia.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
            }
            catch {}

            if (previousAddress != null && !string.IsNullOrWhiteSpace(previousAddress.Address))
            {
                string resPropCounty = previousAddress?.County;
                // A prior address with no county takes the first county returned for the first
                // five characters of its zip. If none comes back, county stays blank.
                if (string.IsNullOrWhiteSpace(resPropCounty))
                {
                    List<string> possCounties = QRFrontDoorClient.GetCountyByZip(previousAddress.Zip.Substring(0, 5));
                    if (possCounties.Count > 0)
                        resPropCounty = possCounties[0];
                }
                priorAddress = CreateAddress(AddressType.Prior, previousAddress.Address, previousAddress.City, resPropCounty, previousAddress.Zip, previousAddress.State, previousAddress.Address2);
            }

            // Billing and home addresses map to the same carrier address type, so only the source
            // of state and county changes between the branches.
            if (SameAsBilling(ho.Address, client.Address))
            {
                state = client.State;
                county = client.County;
                primaryAddress = CreateAddress(AddressType.Billing, client.Address, client.City, county, client.Zip, state, client.Address2);
            }
            else
            {
                state = ho.State;
                county = ho.County;
                primaryAddress = CreateAddress(AddressType.Home, ho.Address, ho.City, county, ho.Zip, state, ho.Address2);
            }
        }

        /// <summary>
        /// Currency and language are fixed to USD and en_US for every quote.
        /// </summary>
        private void SetLanguageLocaleInformation()
        { 
            preferredCoverageCurrency = CreateCodeName("USD");
            preferredSettlementCurrency = CreateCodeName("USD");
            primaryLanguage = CreateCodeName("en_US");
            primaryLocale = CreateCodeName("en_US");
        }

        /// <summary>
        /// Maps the exact form label to a coverage-form code and sets the matching flag. When EandS
        /// is true, the E&amp;S form is returned before the switch and no flag is set. An unmatched
        /// label returns null and sets no flag, so later form checks all fail.
        /// </summary>
        private Heritage.CodeName GetCoverageForm(string submitted)
        {
            if (EandS)
                return CreateCodeName("EAndS", "E&S");
            switch (submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return CreateCodeName("Ho3", "HO-3");
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return CreateCodeName("Ho4", "HO-4");
                case "HO-5: Comprehensive Home Owners Policy":
                    HO5 = true;
                    return CreateCodeName("Ho5", "HO-5");
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return CreateCodeName("Ho6", "HO-6");
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return CreateCodeName("DP3", "DP3");
            }
            return null;
        }

        /// <summary>
        /// Tries HPCI, NBIC and ZIC in that order and falls back to HPCI. For example, FL with DP3
        /// gives HPCI, NJ with HO3 gives NBIC, HI with HO4 gives ZIC, and CA with HO5 matches none
        /// and falls back to HPCI.
        /// </summary>
        private Heritage.CompanyReference GetUWCompany(string submittedState) //uwCompany is a codename code
        {
            if (IsHPCI(submittedState))
                return CreateCompanyReference("HPCI_Ext", "Heritage Property and Casualty Insurance Company", "uwc:hpci");
            else if (IsNBIC(submittedState))
                return CreateCompanyReference("NBIC_Ext", "Narragansett Bay Insurance Company", "uwc:nbic");
            else if (IsZIC(submittedState))
                return CreateCompanyReference("ZIC_Ext", "Zephyr Insurance Company,Inc", "uwc:zic");
            else
                return CreateCompanyReference("HPCI_Ext", "Heritage Property and Casualty Insurance Company", "uwc:hpci");
        }

        /// <summary>
        /// State-and-form table. The same state can answer false for one form (SC DP3) and fall
        /// through to the NBIC and ZIC checks.
        /// </summary>
        private bool IsHPCI(string submittedState)
        {
            if (submittedState == "SC" && (HO3 || HO5 || HO6))
                return true;
            else if (submittedState == "FL" && (HO3 || HO6 || DP3))
                return true;
            else if (submittedState == "NC" && (HO3 || HO5 || DP3))
                return true;
            else if (submittedState == "MS" && HO3)
                return true;
            else if (submittedState == "AL" && (HO3 || HO6))
                return true;
            else if (submittedState == "GA" && (HO3 || HO6 || DP3))
                return true;
            return false;
        }

        /// <summary>
        /// Any NBIC list state with HO3, HO5, HO6 or DP3, or California HO3 only; HO4 never
        /// qualifies.
        /// </summary>
        private bool IsNBIC(string submittedState)
        {
            if (NBICStates.Contains(submittedState) && (HO3 || HO5 || HO6 || DP3))
                    return true;
            else if (submittedState == "CA" && HO3)
                    return true;
            return false;
        }

        private bool IsZIC(string submittedState)
        {
            if (submittedState == "HI" && (HO3 || HO4 || HO6))
                return true;
            return false;
        }

        /// <summary>
        /// Non-rental usage is always annual. For rentals, Semi-Annual becomes HalfYear, Monthly
        /// becomes ShortTerm_Ext, and Daily, Weekly and Quarterly become Other. Unknown terms fall
        /// back to Annual. The usage string is used with Contains, so any usage containing Rental
        /// counts.
        /// </summary>
        private Heritage.CodeName GetTermType(string submittedUseage, string submittedTerm)
        {
            if (!submittedUseage.Contains("Rental"))
                return CreateCodeName("Annual");

            switch (submittedTerm)
            {
                case "Annual":
                    return CreateCodeName("Annual");
                case "Semi-Annual":
                    return CreateCodeName("HalfYear");
                case "Monthly":
                    return CreateCodeName("ShortTerm_Ext");
                case "Daily":
                case "Weekly":
                case "Quarterly":
                    return CreateCodeName("Other");
            }
            return CreateCodeName("Annual");
        }

        /// <summary>
        /// Builds the coverage list in a set order and records the sent amounts in the coverage
        /// fields. Later steps read earlier ones: D uses A or C, F checks E, and the deductibles
        /// use A or C. A missing Coverage A, or a missing Coverage C for HO6, creates a zero quote,
        /// sets valid to false and returns null.
        /// </summary>
        private Heritage.Coverage[] GetDwellingCoverages()
        {
            List<Heritage.Coverage> coverages = new List<Heritage.Coverage>();

            // GetMinCovA raises the submitted dwelling amount to the state and form minimum before
            // it is sent as a direct value.
            Heritage.Coverage covA = CreateDirectValueCoverage(CoverageType.CovA, GetMinCovA(ho.CoverageA));
            if (covA != null)
            {
                coverages.Add(covA);
                // The sent Coverage A is kept as the base for the B, C and D amounts and for the
                // deductible conversions further down.
                coverageA = covA.Terms.FirstOrDefault().Value.DirectValue;
            }
            else
            {
                Logging.writeLog($"Originally submitted Coverage A: ({ho.CoverageA})", LogFileName);
                CreateZeroQuote("There was an issue translating Coverage A or no Coverage A was provided.", "", pqMessages);
                valid = false;
                return null;
            }

            // NC HO3 and HO5 always get the additional Coverage A amount. GetSpcAddCovALimit never
            // returns null; it only chooses 50% or 25% and writes a message.
            if (state == "NC" && (HO3 || HO5))
            {
                Heritage.Coverage cov = CreateChoiceValueCoverage(CoverageType.SpCovAAdd, GetSpcAddCovALimit(ho.IncreaseReplacementCostOnDwelling), "Limit");
                if (cov != null)
                    coverages.Add(cov);
            }

            // HO6 sends no Coverage B. For other forms a null choice, such as an excluded
            // percentage or any NC non-DP3 quote, leaves Coverage B out and coverageB unset.
            if (!HO6)
            {
                Heritage.Coverage covB = CreateChoiceValueCoverage(CoverageType.CovB, GetCoverageBChoiceValue(ho.GetValidatedCoverageBPct(coverageA)));
                if (covB != null)
                {
                    coverages.Add(covB);
                    // The Coverage B dollar amount is derived from Coverage A and the chosen
                    // percent name, e.g. "10%".
                    coverageB = CF.GetCoverageBFromPercent(coverageA, covB.Terms.FirstOrDefault().Value.ChoiceValue.Name);
                }
            }

            // Coverage C follows two paths. HO3, HO4 and HO5 send a percent of Coverage A. HO6 and
            // DP3 send the submitted dollar amount as a direct value.
            Heritage.Coverage covC = null;
            if (!HO6 && !DP3)
            {
                // A percent-based Coverage C is sent unless the percent is the excluded option and
                // no non-zero dollar amount was entered.
                if (ho.CoverageCPercent != "0% - Excluded" || (!string.IsNullOrWhiteSpace(ho.CoverageC) && CF.GetNumbersOnly(ho.CoverageC) != "0"))
                {
                    covC = CreateChoiceValueCoverage(CoverageType.CovC, GetCoverageCChoiceValue(ho.GetValidatedCoverageCPct(coverageA)));
                }
            }
            else
            {
                covC = CreateDirectValueCoverage(CoverageType.CovC, ho.CoverageC);
            }
            if (covC != null)
            {
                Heritage.ScheduledItemValue resItem = covC.Terms.FirstOrDefault().Value;
                coverages.Add(covC);
                //'glueing' putting % together with the amount so the carrier will accept
                if (!HO6 && !DP3)
                {
                    // The Coverage C dollar amount comes from Coverage A and the chosen percent,
                    // so the carrier receives a percent while the display shows dollars.
                    coverageC = CF.GetCoverageCByPercent(coverageA, resItem.ChoiceValue.Name);
                }
                else
                {
                    coverageC = resItem.DirectValue;
                }
            }
            else if (covC == null && HO6)
            {
                // Only HO6 stops here; a DP3 with no Coverage C simply sends none.
                Logging.writeLog($"Originally submitted Coverage C: ({ho.CoverageC})", LogFileName);
                CreateZeroQuote("There was an issue translating Coverage C or no Coverage C was provided.", "", pqMessages);
                valid = false;
                return null;
            }

            // SC, AL and GA HO3 and HO6 always get the special-limit term, fixed at the default
            // pair chosen by form.
            if ((state == "SC" || state == "AL" || state == "GA") && (HO3 || HO6))
            {
                Heritage.Coverage covCSp = CreateChoiceValueCoverage(CoverageType.CovCSp, GetCoverageCSpecialLimitChoiceValue("default"), "Limit");
                coverages.Add(covCSp); //defaults to set values
            }
            // The Coverage D term id ends in LimitPer for DP3 and LimitPercent otherwise; the
            // carrier ids differ by form.
            string cvIdAppend = "LimitPercent";
            if (DP3)
                cvIdAppend = "LimitPer";
            Heritage.Coverage covD = CreateChoiceValueCoverage(CoverageType.CovD, GetCoverageDChoiceValue(ho.GetValidatedCoverageDPct(coverageA)), cvIdAppend);
            if (covD != null)
            {
                coverages.Add(covD);
                // HO6 bases loss of use on Coverage C, because a condo has no meaningful dwelling
                // limit here. Every other form uses Coverage A.
                string covIdToUse = !HO6 ? coverageA : coverageC;
                coverageD = CF.GetCoverageDFromPercent(covIdToUse, covD.Terms.FirstOrDefault().Value.ChoiceValue.Name);
            }

            Heritage.Coverage covE = CreateChoiceValueCoverage(CoverageType.CovE, GetCoverageEChoiceValue(ho.CoverageE), "Limit");
            if (covE != null)
            {
                coverages.Add(covE);
                // Coverage E's stored amount comes from its choice name, e.g. "$300,000" becomes
                // 300000. This must happen before Coverage F, which checks coverageE for FL DP3.
                coverageE = CF.GetNumbersOnly(covE.Terms.FirstOrDefault().Value.ChoiceValue.Name);
            }

            Heritage.Coverage covF = CreateChoiceValueCoverage(CoverageType.CovF, GetCoverageFChoiceValue(ho.CoverageF), "Limit");
            if (covF != null)
            {
                coverages.Add(covF);
                coverageF = CF.GetNumbersOnly(covF.Terms.FirstOrDefault().Value.ChoiceValue.Name);
            }

            // SC HO6 sends law and ordinance as a flag coverage with no terms whenever any
            // percentage was chosen; every other case sends a chosen limit term.
            Heritage.Coverage lawOrdinanceCov = null;
            if (state == "SC" && HO6)
            {
                lawOrdinanceCov = CreateCoverage(CoverageType.LawOrdinance, !string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance));
            }
            else
            {
                lawOrdinanceCov = CreateChoiceValueCoverage(CoverageType.LawOrdinance, GetLawOrdinanceChoiceValue(ho.AdditionalLawOrdinance), "Limit");
            }
            if (lawOrdinanceCov != null)
            {
                coverages.Add(lawOrdinanceCov);
                // The flag-only coverage has an empty term map, so FirstOrDefault would give a
                // pair with no value. The count check avoids reading ChoiceValue from it.
                if (lawOrdinanceCov.Terms.Count > 0)
                    lawOrdinance = CF.GetNumbersOnly(lawOrdinanceCov.Terms.FirstOrDefault().Value.ChoiceValue.Name);
            }

            Heritage.Coverage earthquake = CreateChoiceValueCoverage(CoverageType.Earthquake, GetEarthquakeChoiceValue(ho.EarthquakeDeductible), "Deductible");
            if (earthquake != null)
                coverages.Add(earthquake);

            Heritage.Coverage fungiMold = GetFungiMoldCoverage();
            if (fungiMold != null)
                coverages.Add(fungiMold);

            // NC HO5 sends no loss assessment. Elsewhere the id is looked up first because the
            // choice mapping branches on which id was chosen.
            if (state != "NC" || (state == "NC" && !HO5))
            {
                string covId = GetCoverageId(CoverageType.LossAssessment);
                Heritage.Coverage lossAssessment = CreateChoiceValueCoverage(covId, GetLossAssessmentChoiceValue(ho.LossAssessment, covId), "Limit");
                if (lossAssessment != null)
                    coverages.Add(lossAssessment);
            }

            // Equipment breakdown is a flag coverage: CreateCoverage returns null when the box is
            // unchecked.
            Heritage.Coverage equipmentBreakdown = CreateCoverage(CoverageType.EquipmentBreakdown, ho.EquipmentBreakdown);
            if (equipmentBreakdown != null)
                coverages.Add(equipmentBreakdown);

            // Water backup has two shapes. In the basement-aware states (and NC for DP3), it is
            // built only when ho.WaterDamageExclusion is set, as a coverage with a basement-type
            // term and a limit term. In other states it is one limit term from
            // GetWaterBackupChoiceValue.
            if (ho.WaterBackup)
            {
                if (WaterBackupBasementStates.Contains(state) || LimitedWaterBackupBasementStates.Contains(state) || (LimitedWaterBackupBasementStatesDP3.Contains(state) && DP3))//basement is all or none decision
                {
                    if (ho.WaterDamageExclusion)
                    {
                        Dictionary<string, Heritage.ScheduledItemValue> covItems = new Dictionary<string, Heritage.ScheduledItemValue>();

                        string covId = GetCoverageId(CoverageType.WaterBackup);
                        // The limit term id ends in WaterLimit for NC DP3 and the limited-backup
                        // states, and in Limit otherwise.
                        string levId = covId + "Limit";
                        if (state == "NC" && DP3 || LimitedWaterBackupBasementStates.Contains(state))
                            levId = covId + "WaterLimit";
                        // NC uses a different basement-type term id from the other states.
                        string bbId = state == "NC" ? covId + "LWBSDOBasementType" : covId + "BasementType";

                        Heritage.ScheduledItemValue bbValue = null;
                        // NC sends the basement type as a choice value and SC as a type key. Other
                        // basement states get no basement term, only the limit.
                        if (state == "NC")
                        {
                            bbValue = CreateChoiceValue(bbId, GetWaterBackupBasementType(ho.BasementPercentFinished, ho.FoundationType)); //NC has (type)Locator; SC has (type)KeyStone
                        }
                        if(state == "SC")
                        {
                            bbValue = CreateTypeKeyValue(bbId, GetWaterBackupBasementType(ho.BasementPercentFinished, ho.FoundationType));
                        }
                        if (bbValue != null)
                            covItems?.Add("Water Backup Basement", bbValue);
                        Heritage.ScheduledItemValue levValue = CreateChoiceValue(levId, GetWaterBackupChoiceValue(ho.WaterBackupAmount));
                        if (levValue != null)
                            covItems?.Add("Water Backup Limit", levValue);

                        // The coverage is added only when at least one term was built.
                        if (covItems?.Count > 0)
                            coverages.Add(CreateCoverage(covId, covItems));
                    }
                }
                else
                {
                    Heritage.Coverage waterBackup = CreateChoiceValueCoverage(CoverageType.WaterBackup, GetWaterBackupChoiceValue(ho.WaterBackupAmount), "Limit");
                    if (waterBackup != null)
                        coverages.Add(waterBackup);
                }

            }
            // Limited water damage is not sent in the request; the user is told to add it on the
            // carrier site.
            if ((!DP3 && LimitedWaterStates.Contains(state)) ||
                (DP3 && LimitedWaterStatesDP3.Contains(state)))
            {
                pqMessages += "Per carrier - Limited Water Damage can be added after bridging to the site." + Environment.NewLine + Environment.NewLine;
            }
            // For FL, only DP3 sends the water damage exclusion. It is dropped when water backup
            // was also requested, because GetWaterDamageExclusion returns null then. Other FL
            // forms get a message instead.
            if (state == "FL" && ho.WaterDamageExclusion)
            {
                if (DP3)
                {
                    Heritage.Coverage waterDamageExclusion = GetWaterDamageExclusion(state, ho.WaterDamageExclusion, ho.WaterBackup);
                    if (waterDamageExclusion != null)
                        coverages.Add(waterDamageExclusion);
                }
                else
                {
                    pqMessages += "Carrier may automatically add Water Backup to the quote, which prevents Water Damage Exclusion from being added. Please verify information and add Water Backup on site after bridging if required." + Environment.NewLine + Environment.NewLine;
                }
            }

            // NC, FL and CA send personal injury as a flag coverage for certain forms. Other
            // states send an aggregate limit, which only SC and MS non-DP3 supply.
            Heritage.Coverage personalInjury = null;
            if (state == "NC" || state == "FL" || state == "CA")
            {
                personalInjury = GetPersonalInjury();
            }
            else
            {
                personalInjury = CreateChoiceValueCoverage(CoverageType.PersonalInjuryCoverage, GetPersonalInjuryAggrigateCoverage(ho.PersonalInjuryCoverage), "Limit");
            }
            if (personalInjury != null)
                coverages.Add(personalInjury);

            // Refrigerated property is added only in the listed states, never for DP3, and only
            // when requested.
            if (RefrigeratedPropertyStates.Contains(state) && !DP3 && ho.RefrigeratedContents)
            {
                Heritage.Coverage refrigeratedProperty = CreateCoverage(CoverageType.RefrigeratedContents, ho.RefrigeratedContents);
                if (refrigeratedProperty != null)
                    coverages.Add(refrigeratedProperty);
            }

            // Identity theft is sent only for FL. The choice mapping then gives a value for FL DP3
            // only, because FL is in neither of its non-DP3 state lists.
            if (state == "FL" && ho.IdentityTheft)
            {
                Heritage.Coverage identityTheft = CreateChoiceValueCoverage(GetCoverageId(CoverageType.IdentityTheft), GetIdentityTheftChoiceValue(ho.IdentityTheft), "Limit");
                if (identityTheft != null)
                    coverages.Add(identityTheft);
            }

            // PPRC is checked per form. In FL, GetPPRC still drops it for HO3, HO6 and
            // tenant-occupied DP3.
            if (PPRCStates.Contains(state) && !DP3 || (PPRCDP3States.Contains(state) && DP3))
            {
                Heritage.Coverage pprc = GetPPRC();
                if (pprc != null)
                    coverages.Add(pprc);
            }

            // The animal liability endorsement is gated by state lists here and by form in
            // GetAnimalLiability. FL returns null unless EandS is true.
            if ((AnimalEndorsementStates.Contains(state) && !DP3) || ((AnimalEndorsementStatesDP3.Contains(state) && DP3)))
            {
                Heritage.Coverage animalLiability = GetAnimalLiability();
                if (animalLiability != null)
                    coverages.Add(animalLiability);
            }

            //True/False value, not multistate, it is a question/answer here
            if (ho.DogLiability && state == "FL" && (HO3 || HO6))
            {
                // FL HO3 and HO6 dog liability is sent by its literal id as a flag coverage with
                // no terms.
                coverages.Add(CreateCoverage("HHPDogLiabilityCov"));
            }

            // HO6 rentals in the listed states get the rent-to-others coverage with a rental-term
            // type key. The occupancy field it reads is set by CreateDwelling just before this
            // method runs.
            if (HO6 && (occupancy?.Code == "Tenant" || ho.UsageType == "Rental") && RentToOthersStates.Contains(state))
            {
                Dictionary<string, Heritage.ScheduledItemValue> coverageItems = new Dictionary<string, Heritage.ScheduledItemValue>();

                string covId = GetCoverageId(CoverageType.RentToOthers);
                Heritage.ScheduledItemValue rentalTerm = CreateTypeKeyValue(covId + "UnitOwnersRentDetails", GetRentalTermChoiceValue(ho.underwriting.RentalTerm));
                if (rentalTerm != null)
                    coverageItems?.Add("Rental Term", rentalTerm);

                coverages.Add(CreateCoverage(covId, coverageItems));
            }

            if (ho.SinkholeCoverage && ((state == "NC" && !HO6 && !DP3) || state == "FL")) //coverage C must be set, exception of HOL6's who already require coverageC, and DP3's who pay $5 for $10,000
            {
                // The sinkhole deductible is always sent as 10 percent; no user choice is read.
                Heritage.Coverage sinkholeCoverage = CreateChoiceValueCoverage(CoverageType.SinkholeCoverage, CreateCodeName("Percent10"), "Deductible");
                if (sinkholeCoverage != null)
                    coverages.Add(sinkholeCoverage);
            }

            //not multistate, question, changes only when Florida
            if (state == "FL" && !string.IsNullOrWhiteSpace(ho.ScreenedCoverage))
            {
                string cvId = DP3 ? "Limit" : "LimitMoneyAtt"; //if we are using Dp3 the keystone will be Limit Not LimitMoneyAtt, we can duplicate the other states use of Limit and Deductible and fill Deductible with nothing, its required
                Heritage.Coverage screenedEnclosure = CreateChoiceValueCoverage(CoverageType.SceenEnclosure, CreateScreenedEnclosure(ho.ScreenedCoverage), cvId);
                if (screenedEnclosure != null)
                    coverages.Add(screenedEnclosure);
            }

            // In SC the NC DP3 branch below cannot match, so service line is sent as a coverage
            // with an empty term map.
            if (ho.ServiceLine && (state == "SC" && !HO6)) //must have coverage C populated
            {
                Dictionary<string, Heritage.ScheduledItemValue> serviceLine = new Dictionary<string, Heritage.ScheduledItemValue>();
                string covId = GetCoverageId(CoverageType.ServiceLine);
                if (DP3 && state == "NC")
                {
                    Heritage.ScheduledItemValue directLimit = CreateDirectValue(covId + "Limit", "10000");
                    Heritage.ScheduledItemValue directDeductible = CreateDirectValue(covId + "Deductible", "10000");
                    //only send sublimits and deductible in NC Dp3
                    if (directLimit != null)
                        serviceLine?.Add("Service Line Limit", directLimit);
                    if (directDeductible != null)
                        serviceLine?.Add("Service Line Deductible", directDeductible);
                }
                coverages.Add(CreateCoverage(covId, serviceLine));
            }

            // The deductible conversions use Coverage C for HO6 and Coverage A for every other
            // form.
            string covAC = !HO6 ? coverageA : coverageC;
            aopChoiceValue = GetAOPChoiceValue(ho.AllOtherPerilsDeductible);
            // Only one of wind/hail or hurricane is chosen. States in neither list send only the
            // AOP deductible.
            if (WindHailStates.Contains(state))
            {
                windHailChoiceValue = GetWindHailChoiceValue(ho.WindHailDeductible, state, covAC);
            }
            else if (HurricaneStates.Contains(state)) //GA does not have these ded
            {
                hurricaneChoiceValue = GetHurricaneChoiceValue(ho.HurricaneDeductible, covAC);
            }
            // May replace the AOP and wind/hail or hurricane choices with a combination the
            // carrier accepts. It must run before the deductible terms below are built from those
            // fields.
            SetAOPWindHurrOptions(covAC);

            // All deductibles go into one coverage with up to three terms keyed AOP, WindHail and
            // Hurricane. Its id changes for DP3.
            Dictionary<string, Heritage.ScheduledItemValue> deductibles = new Dictionary<string, Heritage.ScheduledItemValue>();
            if (aopChoiceValue != null)
            {
                string covId = GetCoverageId(CoverageType.AOP);
                deductibles.Add("AOP", CreateChoiceValue(covId ?? "", aopChoiceValue));
            }
            if (windHailChoiceValue != null)
            {
                string covId = GetCoverageId(CoverageType.WindHail);
                deductibles.Add("WindHail", CreateChoiceValue(covId ?? "", windHailChoiceValue));
            }
            if (hurricaneChoiceValue != null)
            {
                string covId = GetCoverageId(CoverageType.Hurricane);
                deductibles.Add("Hurricane", CreateChoiceValue(covId ?? "", hurricaneChoiceValue));
            }
            if (deductibles.Count > 0)
            {
                string deductibleId = "HHPDeductibles";
                if (DP3)
                    deductibleId = "HHPDeductiblesDP3";
                coverages.Add(CreateCoverage(deductibleId, deductibles));
            }

            return coverages.ToArray();
        }

        /// <summary>
        /// Maps an abstract coverage to the carrier id. DP3 uses its own set, and some ids depend
        /// on state. Unsupported combinations return an empty string. CreateCoverage(string, bool)
        /// drops an empty id, but the choice-value builders do not check it.
        /// </summary>
        private string GetCoverageId(CoverageType submittedCov)
        {
            if (DP3)
            {
                switch (submittedCov)
                {
                    case CoverageType.CovA:
                        return "HHPCovADwellingDP3";
                    case CoverageType.CovB:
                        return "HHPCovBOtherStructuresDP3";
                    case CoverageType.CovC:
                        return "HHPCovCPersonalPropDP3";
                    case CoverageType.CovD:
                        return "HHPCovDFairRentalValCovEAddlLivingExpDP3";
                    case CoverageType.CovE:
                        return "HHPCovLPremisesLiaDP3";
                    case CoverageType.CovF:
                        return "HHPCovMMedPaymentsToOthersDP3";
                    case CoverageType.EquipmentBreakdown:
                        return "HHPEquipmentBreakdownDP3";
                    case CoverageType.IdentityTheft:
                        if (state == "FL")
                        {
                            return "HHPIdedntityTheftCovDP3"; //bullet point 4
                        }
                        return "";
                    case CoverageType.SinkholeCoverage:
                        return "HHPSHCDP3";
                    case CoverageType.WaterBackup:
                        if (LimitedWaterBackupBasementStatesDP3.Contains(state))
                        {
                            return "HHPLimitedWaterBackupDP3"; //Bullet point 3
                        }
                        return "HHPWaterBackupDP3"; //bullet point 3
                    case CoverageType.LawOrdinance:
                        return "HHPOrdinanceOrLawCoverageDP3";
                    case CoverageType.Earthquake:
                        return "HHPEarthquakeDP3";
                    case CoverageType.AOP:
                        return "HHPDeductiblesDP3AOPDed";
                    case CoverageType.WindHail:
                        return "HHPDeductiblesDP3WindHailDed";
                    case CoverageType.AnimalLiability:
                        return "HHPAnimalLiabilityEndorsementDP3";
                    case CoverageType.Hurricane:
                        return "HHPDeductiblesDP3Hurricane";
                    case CoverageType.FungiMold:
                        return "HHPLimitedFungiDryRotBacteriaDP3";
                    case CoverageType.LossAssessment:
                        if (HHPLACStates.Contains(state))
                        {
                            return "HHPLACDP3";
                        }
                        return "";
                    case CoverageType.LimitedWaterDamage:
                        return "HHPLmtWaterDamageDP3";
                    case CoverageType.ServiceLine:
                        return "HHPSLEEDP3";
                    case CoverageType.PPRC:
                        return "HHPPersonalPropertyRepCostDP3";
                    case CoverageType.SceenEnclosure:
                        if (state == "FL")
                            return "HHPScreenedEncCovDP3";
                        return "";
                    default:
                        return "";
                }
            }
            switch (submittedCov)
            {
                case CoverageType.CovA:
                    return "HHPCovADwelling";
                case CoverageType.CovB:
                    return "HHPCovBOtherStructures";
                case CoverageType.CovC:
                    return "HHPCovCPersonalProp";
                case CoverageType.CovCSp:
                    return "HHPCovCIncSpecialLimitOfLiability";
                case CoverageType.CovD:
                    return "HHPCovDLossOfUse";
                case CoverageType.CovE:
                    return "HHPCovEPersonalLiability";
                case CoverageType.CovF:
                    return "HHPCovFMedPayToOthers";
                case CoverageType.AOP:
                    return "HHPDeductiblesAOPDed";
                case CoverageType.WindHail:
                    return "HHPDeductiblesWindHailDed";
                case CoverageType.HHPDed:
                    return "HHPDeductibles";
                case CoverageType.AnimalLiability:
                    return "HHPAnimalLiabEnd";
                case CoverageType.EquipmentBreakdown:
                    return "HHPEquipmentBreakdown";
                case CoverageType.IdentityTheft:
                    if (state == "FL")
                    {
                        return "HHPIdentityTheftCoverage";
                    }
                    else if (state == "HI")
                    {
                        return "";
                    }
                    return "HHPIdentityFraudExp";
                case CoverageType.IncreasedReplacementCost:
                    return "HHPIRCOD";
                case CoverageType.PersonalInjuryCoverage:
                    if (state == "NC")
                    {
                        return "HHPPersonalInjury";
                    }
                    return "HHPPersonalInjAggLimitLiab";
                case CoverageType.SinkholeCoverage:
                    return "HHPSinkholeCoverages";
                case CoverageType.WaterBackup:
                    if (LimitedWaterBackupBasementStates.Contains(state))
                    {
                        return "HHPLimitedWaterBackup";
                    }
                    return "HHPWaterBackup";
                case CoverageType.LawOrdinance:
                    return "HHPOrdinanceOrLawCoverage";
                case CoverageType.Earthquake:
                    return "HHPEarthquake";
                case CoverageType.LossAssessment:
                    if (HHPSuppLossStates.Contains(state))
                    {
                        return "HHPSuppLossAssesment";
                    }
                    return "HHPLossAssessCov";
                case CoverageType.RefrigeratedContents:
                    return "HHPRefrigeratedProperty";
                case CoverageType.Hurricane:
                    return "HHPDeductiblesHurricane";
                case CoverageType.SpCovAAdd:
                    return "HHPSpcAddlAmtCovADwelling";
                case CoverageType.FungiMold:
                    if (state == "SC")
                        return "HHPLimitedFungiDryRotBacteria";
                    return "HHPLimitedFungiDryRotBacteria";
                case CoverageType.LimitedWaterDamage:
                    return "HHPLmtWaterDamage";
                case CoverageType.PPRC:
                    return "HHPPersonalPropertyRepCost";
                case CoverageType.ServiceLine:
                    return "HHPServiceLine";
                case CoverageType.RentToOthers:
                    return "HHPUnitOwnersRentalToOthers";
                case CoverageType.SceenEnclosure:
                    if (state == "FL")
                        return "HHPLSEACC";
                    return "";
            }
            return "";
        }

        /// <summary>
        /// Always returns a choice and adds a message saying which percentage was added: 50% when
        /// increased replacement cost was requested, 25% otherwise.
        /// </summary>
        private Heritage.CodeName GetSpcAddCovALimit(bool increased)
        {
            if (increased)
            {
                pqMessages += "Specified Additional Amount of Insurance for Coverage A of 50% was added to the quote" + Environment.NewLine;
                return CreateCodeName("50", "50%");
            }

            pqMessages += "Specified Additional Amount of Insurance for Coverage A of 25% was added to the quote" + Environment.NewLine;
            return CreateCodeName("25", "25%");
        }

        /// <summary>
        /// Maps a Coverage B percentage to the carrier choices. FL, NC and GA DP3 have their own
        /// table: FL keeps 1, 5 and 15 percent, while NC and GA round them up to 2, 10 and 20. NC
        /// non-DP3 always returns null. SC rounds 5 to 20 percent to 10 percent and says so in
        /// pqMessages. Every table returns null for the excluded option and 2 percent for unknown
        /// input.
        /// </summary>
        private Heritage.CodeName GetCoverageBChoiceValue(string submitted)
        {
            if (DP3 && (state == "FL" || state == "NC" || state == "GA"))
            {
                switch (submitted)
                {
                    case "0% - Excluded":
                        Logging.writeLog("Setting Coverage B to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                    case "1%":
                        if (state == "FL")
                            return CreateCodeName("Percent1", "1%");
                        return CreateCodeName("Percent2", "2%");
                    case "2%":
                        return CreateCodeName("Percent2", "2%");
                    case "5%":
                        if (state == "FL")
                            return CreateCodeName("Percent5", "5%");
                        return CreateCodeName("Percent10", "10%");
                    case "10%":
                        return CreateCodeName("Percent10", "10%");
                    case "15%":
                        if (state == "FL")
                            return CreateCodeName("Percent15", "15%");
                        return CreateCodeName("Percent20", "20%");
                    case "20%":
                        return CreateCodeName("Percent20", "20%");
                }
                return CreateCodeName("Percent2", "2%");
            }
            if (state == "NC")
            {
                Logging.writeLog("Setting Coverage B to null due to state: (" + state + ")", LogFileName);
                return null;
            }
            if (state == "SC")
            {
                switch (submitted)
                {
                    case "0% - Excluded":
                        Logging.writeLog("Setting Coverage B to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                    case "1%":
                    case "2%":
                        return CreateCodeName("Percent2", "2%");
                    case "5%":
                    case "10%":
                    case "15%":
                    case "20%":
                        // This message is appended with no line break, so the next pqMessages
                        // entry runs on from it.
                        string bAdjMsg = "Submitted COVERAGE B % (" + submitted + ") was adjusted to (10%) by the carrier.";
                        Logging.writeLog(bAdjMsg, LogFileName);
                        pqMessages += bAdjMsg;
                        return CreateCodeName("Percent10", "10%");
                }
                return CreateCodeName("Percent2", "2%");
            }
            if (state == "FL")
            {
                switch (submitted)
                {
                    case "0% - Excluded":
                        Logging.writeLog("Setting Coverage B to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                    case "1%":
                    case "2%":
                        return CreateCodeName("Percent2", "2%");
                    case "5%":
                        return CreateCodeName("Percent5", "5%");
                    case "10%":
                        return CreateCodeName("Percent10", "10%");
                    case "15%":
                        return CreateCodeName("Percent15", "15%");
                    case "20%":
                        return CreateCodeName("Percent20", "20%");
                }
                return CreateCodeName("Percent2", "2%");
            }
            switch (submitted)
            {
                case "0% - Excluded":
                    Logging.writeLog("Setting Coverage B to null due to provided value: (" + submitted + ")", LogFileName);
                    return null;
                case "1%":
                case "2%":
                    return CreateCodeName("Percent2", "2%");
                case "5%":
                    return CreateCodeName("Percent5", "5%");
                case "10%":
                    return CreateCodeName("Percent10", "10%");
                case "15%":
                    return CreateCodeName("Percent15", "15%");
                case "20%":
                    return CreateCodeName("Percent20", "20%");
            }
            return CreateCodeName("Percent2", "2%");
        }

        /// <summary>
        /// Maps a Coverage C percentage. NC rounds 20 to 40 percent up to 40 percent and defaults
        /// to 40. Other states keep each step, default to 50, and turn 20 into 25 percent for FL
        /// HO3. The code spellings differ per value and are sent exactly as written.
        /// </summary>
        private Heritage.CodeName GetCoverageCChoiceValue(string submitted)
        {
            if ((state == "FL" || state == "NC") && DP3)
            {
                Logging.writeLog("Setting Coverage C to null due to no available field DP3.", LogFileName);
                return null;
            }
            if (state == "NC")
            {
                switch (submitted)
                {
                    case "0% - Excluded":
                        Logging.writeLog("Setting Coverage C to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                    case "20%":
                    case "25%":
                    case "30%":
                    case "35%":
                    case "40%":
                        return CreateCodeName("40Percentage", "40%");
                    case "45%":
                        return CreateCodeName("45Percent", "45%");
                    case "50%":
                        return CreateCodeName("50Percent", "50%");
                    case "55%":
                        return CreateCodeName("55Percentage", "55%");
                    case "60%":
                        return CreateCodeName("60Percent", "60%");
                    case "65%":
                        return CreateCodeName("65Percentage", "65%");
                    case "70%":
                        return CreateCodeName("70Percent", "70%");
                    case "75%":
                        return CreateCodeName("75Percent", "75%");
                }
                return CreateCodeName("40Percentage", "40%");
            }
            switch (submitted)
            {
                case "0% - Excluded":
                    Logging.writeLog("Setting Coverage C to null due to provided value: (" + submitted + ")", LogFileName);
                    return null;
                case "20%":
                    // This check reads ho.State rather than the state field, so it follows the
                    // property address even when billing supplied the state.
                    if (HO3 && ho.State == "FL")
                        return CreateCodeName("Percent25", "25%");
                    return CreateCodeName("Percent20", "20%");
                case "25%":
                    return CreateCodeName("Percent25", "25%");
                case "30%":
                    return CreateCodeName("30Percent", "30%");
                case "35%":
                    return CreateCodeName("35Percentage", "35%");
                case "40%":
                    return CreateCodeName("40Percentage", "40%");
                case "45%":
                    return CreateCodeName("45Percent", "45%");
                case "50%":
                    return CreateCodeName("50Percent", "50%");
                case "55%":
                    return CreateCodeName("55Percentage", "55%");
                case "60%":
                    return CreateCodeName("60Percent", "60%");
                case "65%":
                    return CreateCodeName("65Percentage", "65%");
                case "70%":
                    return CreateCodeName("70Percent", "70%");
                case "75%":
                    return CreateCodeName("75Percent", "75%");
            }
            return CreateCodeName("50Percent", "50%");
        }

        /// <summary>
        /// The submitted value is ignored. HO6 gets the higher fixed default pair and every other
        /// form the lower one.
        /// </summary>
        private Heritage.CodeName GetCoverageCSpecialLimitChoiceValue(string submitted)
        {
            if (!HO6)
            {
                Logging.writeLog("Setting Coverage C Special Limit to 1500/1000 default", LogFileName);
                return CreateCodeName("15001000usd", "$1,500/$1,000");
            }
            Logging.writeLog("Setting Coverage C Special Limit to 5000/1000 default", LogFileName);
            return CreateCodeName("50001000usd", "$5,000/$1,000");
        }

        /// <summary>
        /// Maps a Coverage D percentage. Every FL quote returns null with a message that the
        /// carrier sets it, before any form check. DP3 gets values only in NC and GA. SC and NC HO6
        /// are fixed at 40 percent. Other values round to the nearest offered step, e.g. NC 5
        /// percent becomes 20.
        /// </summary>
        private Heritage.CodeName GetCoverageDChoiceValue(string submitted)
        {
            if (state == "FL")
            {
                pqMessages += "For " + state + ", Coverage D is set by the carrier." + Environment.NewLine;
                return null;
            }
            if (DP3)
            {
                if (state == "NC" || state == "GA")
                {
                    switch (submitted)
                    {
                        case "0% - Excluded":
                            Logging.writeLog("Setting Coverage D to null due to provided value: (" + submitted + ")", LogFileName);
                            return null;
                        case "5%":
                        case "10%":
                            return CreateCodeName("Ten", "10%");
                        case "20%":
                        case "25%":
                        case "30%":
                            return CreateCodeName("Twenty", "20%");
                    }
                    return CreateCodeName("Ten", "10%");
                }
                return null;
            }
            if (state == "SC")
            {
                if (HO6)
                    return CreateCodeName("FortyPercent", "40%");
                switch (submitted)
                {
                    case "0% - Excluded":
                        Logging.writeLog("Setting Coverage D to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                    case "5%":
                    case "10%":
                        return CreateCodeName("TenPercent", "10%");
                    case "20%":
                        return CreateCodeName("TwentyPercent", "20%");
                    case "25%":
                    case "30%":
                        return CreateCodeName("ThirtyPercent", "30%");
                }
                return CreateCodeName("TenPercent", "10%");
            }
            if (state == "FL")
            {
                if (HO6)
                    return CreateCodeName("TwentyPercent", "20%");
                switch (submitted)
                {
                    case "0% - Excluded":
                        Logging.writeLog("Setting Coverage D to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                    case "5%":
                    case "10%":
                        return CreateCodeName("TenPercent", "10%");
                    case "20%":
                    case "25%":
                    case "30%":
                        return CreateCodeName("TwentyPercent", "20%");
                }
                return CreateCodeName("TenPercent", "10%");
            }
            if (state == "NC")
            {
                if (HO6)
                    return CreateCodeName("FortyPercent", "40%");
                switch (submitted)
                {
                    case "0% - Excluded":
                        Logging.writeLog("Setting Coverage D to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                    case "5%":
                    case "10%":
                    case "20%":
                        return CreateCodeName("TwentyPercent", "20%");
                    case "25%":
                        return CreateCodeName("TwentyFivePercent", "25%");
                    case "30%":
                        return CreateCodeName("ThirtyPercent", "30%");
                }
                return CreateCodeName("TwentyPercent", "20%");
            }
            switch (submitted)
            {
                case "0% - Excluded":
                    Logging.writeLog("Setting Coverage D to null due to provided value: (" + submitted + ")", LogFileName);
                    return null;
                case "5%":
                    return CreateCodeName("FivePercent", "5%");
                case "10%":
                    return CreateCodeName("TenPercent", "10%");
                case "20%":
                    return CreateCodeName("TwentyPercent", "20%");
                case "25%":
                    return CreateCodeName("TwentyFivePercent", "25%");
                case "30%":
                    return CreateCodeName("ThirtyPercent", "30%");
            }
            return CreateCodeName("TenPercent", "10%");
        }

        /// <summary>
        /// Maps a Coverage E limit. DP3 in the CoverageLMNE states is fixed at $500,000, FL DP3
        /// offers only $100,000 and $300,000, and GA DP3 sends none. Any other DP3 state continues
        /// into the state tables below. SC HO6 and NC round limits up to $300,000 or $500,000. $0
        /// and unknown values always give null.
        /// </summary>
        private Heritage.CodeName GetCoverageEChoiceValue(string submitted)
        {
            if (DP3)
            {
                if (CoverageLMNEStates.Contains(state))
                    return CreateCodeName("500000usd", "$500,000");
                if (state == "FL")
                {
                    switch (submitted)
                    {
                        case "$100,000":
                            return CreateCodeName("100000usd", "$100,000");
                        case "$200,000":
                        case "$300,000":
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return CreateCodeName("300000usd", "$300,000");
                        default:
                        // C# allows default and a case label to share a section; both $0 and any
                        // unlisted amount log and return null.
                        case "$0":
                            Logging.writeLog("Setting Coverage L to null due to provided value: (" + submitted + ")", LogFileName);
                            return null;
                    }
                }
                if (state == "GA")
                    return null;
            }
            if (state == "SC")
            {
                if (HO6)
                {
                    switch (submitted)
                    {
                        case "$100,000":
                        case "$200,000":
                        case "$300,000":
                            return CreateCodeName("300000usd", "$300,000");
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return CreateCodeName("500000usd", "$500,000");
                        default:
                        case "$0":
                            Logging.writeLog("Setting Coverage E to null due to provided value: (" + submitted + ")", LogFileName);
                            return null;
                    }
                }
                switch (submitted)
                {
                    case "$100,000":
                        return CreateCodeName("100000usd", "$100,000");
                    case "$200,000":
                        return CreateCodeName("200000usd", "$200,000");
                    case "$300,000":
                        return CreateCodeName("300000usd", "$300,000");
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return CreateCodeName("500000usd", "$500,000");
                    default:
                    case "$0":
                        Logging.writeLog("Setting Coverage E to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                }
            }
            if (state == "NC")
            {
                switch (submitted)
                {
                    case "$100,000":
                        return CreateCodeName("100000usd", "$100,000");
                    case "$200,000":
                    case "$300,000":
                        return CreateCodeName("300000usd", "$300,000");
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return CreateCodeName("500000usd", "$500,000");
                    default:
                    case "$0":
                        Logging.writeLog("Setting Coverage E to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                }
            }
            // States without a table send each listed limit unchanged.
            switch (submitted)
            {
                case "$100,000":
                    return CreateCodeName("100000usd", "$100,000");
                case "$200,000":
                    return CreateCodeName("200000usd", "$200,000");
                case "$300,000":
                    return CreateCodeName("300000usd", "$300,000");
                case "$400,000":
                    return CreateCodeName("400000usd", "$400,000");
                case "$500,000":
                    return CreateCodeName("500000usd", "$500,000");
                case "$1,000,000":
                    return CreateCodeName("1000000usd", "$1,000,000");
                default:
                case "$0":
                    break;
            }
            Logging.writeLog("Setting Coverage E to null due to provided value: (" + submitted + ")", LogFileName);
            return null;
        }

        /// <summary>
        /// Maps a Coverage F amount. DP3 in the CoverageLMNE states is fixed at $5,000. FL DP3 is
        /// sent only when Coverage E already has a value, which is why E is built first. NC DP3 and
        /// other DP3 states otherwise get null. SC and HI HO6 are fixed at $5,000. Elsewhere
        /// amounts round to the carrier steps, e.g. $2,000 becomes $2,500 in SC, HI and FL.
        /// </summary>
        private Heritage.CodeName GetCoverageFChoiceValue(string submitted)
        {
            if (DP3)
            {
                if (CoverageLMNEStates.Contains(state))
                    return CreateCodeName("5000usd", "$5,000");
                if (state == "FL" && !string.IsNullOrWhiteSpace(coverageE))
                {
                    switch (submitted)
                    {
                        case "$1,000":
                            return CreateCodeName("1000usd", "$1,000");
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            return CreateCodeName("5000usd", "$5,000");
                        default:
                        case "$0":
                            Logging.writeLog("Setting Coverage F to null due to provided value: (" + submitted + ")", LogFileName);
                            return null;
                    }
                }
                if (state == "NC")
                {
                    switch (submitted)
                    {
                        case "$1,000":
                            return CreateCodeName("1000usd", "$1,000");
                        case "$2,000":
                            return CreateCodeName("2500usd", "$2,500");
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            return CreateCodeName("5000usd", "$5,000");
                        default:
                        case "$0":
                            Logging.writeLog("Setting Coverage F to null due to provided value: (" + submitted + ")", LogFileName);
                            return null;
                    }
                }
                return null;
            }
            if (state == "SC" || state == "HI")
            {
                if (HO6)
                    return CreateCodeName("5000usd", "$5,000");
                switch (submitted)
                {
                    case "$1,000":
                        return CreateCodeName("1000usd", "$1,000");
                    case "$2,000":
                    case "$2,500":
                        return CreateCodeName("2500usd", "$2,500");
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return CreateCodeName("5000usd", "$5,000");
                    default:
                    case "$0":
                        Logging.writeLog("Setting Coverage F to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                }
            }
            if (state == "FL")
            {
                switch (submitted)
                {
                    case "$1,000":
                        return CreateCodeName("1000usd", "$1,000");
                    case "$2,000":
                        return CreateCodeName("2500usd", "$2,500");
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return CreateCodeName("5000usd", "$5,000");
                    default:
                    case "$0":
                        Logging.writeLog("Setting Coverage F to null due to provided value: (" + submitted + ")", LogFileName);
                        return null;
                }
            }
            switch (submitted)
            {
                case "$1,000":
                    return CreateCodeName("1000usd", "$1,000");
                case "$2,000":
                    return CreateCodeName("2000usd", "$2,000");
                case "$2,500":
                case "$3,000":
                    return CreateCodeName("3000usd", "$3,000");
                case "$4,000":
                    return CreateCodeName("4000usd", "$4,000");
                case "$5,000":
                    return CreateCodeName("5000usd", "$5,000");
                default:
                case "$0":
                    break;
            }
            Logging.writeLog("Setting Coverage F to null due to provided value: (" + submitted + ")", LogFileName);
            return null;
        }

        /// <summary>
        /// Maps the law-and-ordinance percentage. DP3 gets a value only in NC, where 50 drops to
        /// 25, and in the LawOrdDP3 states. Non-DP3 SC, NC and AL return null. Elsewhere 10, 25 and
        /// 50 pass through, and anything else gives null.
        /// </summary>
        private Heritage.CodeName GetLawOrdinanceChoiceValue(string submitted)
        {
            if (DP3)
            {
                if (state == "FL")
                    return null;
                if (state == "NC")
                {
                    switch (submitted)
                    {
                        case "10%":
                            return CreateCodeName("10", "10%");
                        case "25%":
                        case "50%":
                            return CreateCodeName("25", "25%");
                        default:
                            return null;
                    }
                }
                if (LawOrdDP3States.Contains(state))
                {
                    switch (submitted)
                    {
                        case "10%":
                            return CreateCodeName("10", "10%");
                        case "25%":
                            return CreateCodeName("25", "25%");
                        case "50%":
                            return CreateCodeName("50", "50%");
                        default:
                            return null;
                    }
                }
                return null;
            }
            else if (state == "SC" || state == "NC" || state == "AL")
                return null;
            switch (submitted)
            {
                case "10%":
                    return CreateCodeName("10", "10%");
                case "25%":
                    return CreateCodeName("25", "25%");
                case "50%":
                    return CreateCodeName("50", "50%");
            }
            return null;
        }

        /// <summary>
        /// Earthquake is offered only for non-DP3 SC and NC, never for Masonry construction. It
        /// reads constructionType, so the translator must set that field first.
        /// </summary>
        private Heritage.CodeName GetEarthquakeChoiceValue(string submitted)
        {
            if (constructionType.Code == "Masonry")
                return null;
            if ((state == "SC" || state == "NC") && !DP3)
            {
                switch (submitted)
                {
                    case "5%":
                        return CreateCodeName("FivePercentage", "5%");
                    case "10%":
                        return CreateCodeName("Ten", "10%");
                    case "15%":
                        return CreateCodeName("Fifteen", "15%");
                    case "20%":
                        return CreateCodeName("Twenty", "20%");
                    case "25%":
                        return CreateCodeName("Twentyfive", "25%");
                    default:
                    case "No Coverage":
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Fungi and mold limits apply only in the listed states for each form. DP3 codes are
        /// single limits, while other forms use paired codes. For non-DP3, $10,000 breaks out of
        /// the switch to the final paired default, the same code that unknown amounts get.
        /// </summary>
        private Heritage.CodeName GetFungiMoldChoiceValue(string submitted)
        {
            List<string> multiStates = new List<string>();
            if (DP3)
                multiStates = new List<string> { "CT", "DE", "MA", "MD", "NJ", "RI" };
            else
                multiStates = new List<string> { "CT", "DE", "FL", "MA", "MD", "NY", "RI" };

            if (!multiStates.Contains(state))
                return null;

            switch (submitted)
            {
                case "":
                case "$0":
                    return null;
                case "$10,000":
                    if (DP3)
                        return CreateCodeName("10000usd");
                    break;
                case "$25,000":
                    if (DP3)
                        return CreateCodeName("25000usd");
                    return CreateCodeName("25k50kusd");
                case "$50,000":
                    if (DP3)
                        return CreateCodeName("50000usd");
                    return CreateCodeName("50k50kusd");
                default:
                    if (DP3)
                        return CreateCodeName("10000usd");
                    return CreateCodeName("10k50kusd");
            }
            return CreateCodeName("10k50kusd");
        }

        /// <summary>
        /// Picks a loss-assessment choice according to which coverage id GetCoverageId chose. The
        /// DP3 LAC id, the SC supplemental id and the NC standard id each have a table. Any other
        /// id or state returns null, so no loss-assessment coverage is added.
        /// </summary>
        private Heritage.CodeName GetLossAssessmentChoiceValue(string submitted, string id)
        {
            //Supplemental coverage is in Liability Terms everywhere else
            if (DP3)
            {
                if (id == "HHPLACDP3")
                {
                    switch (submitted)
                    {
                        case "$1,000":
                            if (state == "FL")
                            {
                                return CreateCodeName("5000usd", "$1,000");
                            }
                            return CreateCodeName("1000usd", "$1,000");
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            return CreateCodeName("5000usd", "$1,000");
                        case "$10,000":
                            if (state == "HI" || state == "MS")
                            {
                                return CreateCodeName("5000usd", "$1,000");
                            }
                            return CreateCodeName("10000usd", "$1,000");
                        case "$15,000":
                            if (state == "SC")
                            {
                                return CreateCodeName("15000usd", "$1,000");
                            }
                            if (state == "HI" || state == "MS")
                            {
                                return CreateCodeName("5000usd", "$1,000");
                            }
                            return CreateCodeName("1000usd", "$1,000");
                        case "$20,000":
                        case "$25,000":
                            if (state == "SC")
                            {
                                return CreateCodeName("20000usd", "$1,000");
                            }
                            if (state == "HI" || state == "MS")
                            {
                                return CreateCodeName("5000usd", "$1,000");
                            }
                            return CreateCodeName("1000usd", "$1,000");
                        default:
                        case "$0":
                            return null;
                    }
                }
            }
            if (id == "HHPSuppLossAssesment")
            {
                if (state == "SC")
                {
                    switch (submitted)
                    {
                        case "$1,000":
                            return CreateCodeName("1000usd", "$1,000");
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            if (HO6)
                                return CreateCodeName("1000usd", "$1,000");
                            return CreateCodeName("5000usd", "$1,000");
                        default:
                        case "$0":
                            return null;
                    }
                }
            }
            if (id == "HHPLossAssessCov")
            {
                if (state == "NC")
                {
                    switch (submitted)
                    {
                        case "$1,000":
                            return CreateCodeName("1000usd", "$1,000");
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            return CreateCodeName("5000usd", "$1,000");
                        default:
                        case "$0":
                            return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Water backup limits exist only for NC and SC. DP3 rounds 15,000 up to 25,000, and other
        /// forms keep 15,000. Unknown amounts default to $5,000, and other states return null.
        /// </summary>
        private Heritage.CodeName GetWaterBackupChoiceValue(string submitted)
        {
            if (state == "NC" || state == "SC")
            {
                if (DP3)
                {
                    switch (submitted)
                    {
                        case "$2,000":
                        case "$5,000":
                            return CreateCodeName("5000usd", "$5,000");
                        case "$10,000":
                            return CreateCodeName("10000usd", "$10,000");
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return CreateCodeName("25000usd", "$25,000");
                        default:
                            return CreateCodeName("5000usd", "$5,000");
                    }
                }
                switch (submitted)
                {
                    case "$2,000":
                    case "$5,000":
                        return CreateCodeName("5000usd", "$5,000");
                    case "$10,000":
                        return CreateCodeName("10000usd", "$10,000");
                    case "$15,000":
                        return CreateCodeName("15000usd", "$15,000");
                    case "$20,000":
                    case "$25,000":
                    case "$30,000":
                    case "$50,000":
                        return CreateCodeName("25000usd", "$25,000");
                    default:
                        return CreateCodeName("5000usd", "$5,000");
                }
            }
            return null;
        }

        /// <summary>
        /// NC sends None when the foundation is not a basement or the basement is 0% finished.
        /// Other states treat 0% as Unfinished. 25 to 75 percent is PartiallyFinished, and unknown
        /// input is Unfinished.
        /// </summary>
        private Heritage.CodeName GetWaterBackupBasementType(string submitted, string foundationType)
        {
            if (state == "NC" && foundationType != "Basement")
                return CreateCodeName("None");

            switch (submitted)
            {
                case "0%":
                    if (state == "NC") //THERE IS NO NONFINISHED BASEMENT IN NC
                    {
                        return CreateCodeName("None");
                    }
                    return CreateCodeName("Unfinished");
                case "25%":
                case "50%":
                case "75%":
                    return CreateCodeName("PartiallyFinished");
                case "100%":
                    return CreateCodeName("Finished");
            }
            return CreateCodeName("Unfinished");
        }

        /// <summary>
        /// Returns null when not requested. FL DP3 gets 25,000. Non-DP3 states get 15,000 or 25,000
        /// according to their list, and states in neither list get null.
        /// </summary>
        private Heritage.CodeName GetIdentityTheftChoiceValue(bool submitted)
        {
            if (!submitted)
                return null;
            if (DP3)
            {
                if (state == "FL")
                    return CreateCodeName("25000usd");
                return null;
            }
            if (IdentityTheft15000States.Contains(state))
                return CreateCodeName("15000usd");
            if (IdentityTheft25000States.Contains(state))
                return CreateCodeName("25000usd");
            return null;
        }
        /// <summary>
        /// Only an annual lease counts as annual; every shorter term becomes ShortTerm, and unknown
        /// terms default to annual.
        /// </summary>
        private Heritage.CodeName GetRentalTermChoiceValue(string submitted)
        {
            switch (submitted)
            {
                case "Annual":
                    return CreateCodeName("AnnualLease");
                case "Semi-Annual":
                case "Quarterly":
                case "Monthly":
                case "Weekly":
                case "Daily":
                    return CreateCodeName("ShortTerm");
            }
            return CreateCodeName("AnnualLease");
        }

        private Heritage.CodeName GetEquipmentBreakdown(bool submitted)
        {
            if (!submitted)
                return null;
            if (!DP3 && state != "NC")
                return CreateCodeName("100000usd", "$100,000");
            return null;
        }

        private Heritage.CodeName GetPersonalInjuryAggrigateCoverage(bool submitted)
        {
            if (!submitted)
                return null;
            if (!DP3)
            {
                if (state == "SC")
                    return CreateCodeName("100000usd", "$100,000");
                if (state == "MS")
                    return CreateCodeName("25000usd", "$25,000");
            }
            return null;
        }

        private Heritage.CodeName GetRefrigeratedContents(bool submitted)
        {
            if (!submitted)
                return null;
            if (!DP3 && state == "SC")
                return CreateCodeName("500usd", "$500");
            return null;
        }
        /// <summary>
        /// AOP deductible choices exist only for SC, FL and NC; other states return null, which
        /// also makes SetAOPWindHurrOptions skip. SC's smallest choice is $1,000 and it also
        /// accepts percentages. FL and NC start at $500. Excluded is not offered and maps to the
        /// lowest dollar choice.
        /// </summary>
        private Heritage.CodeName GetAOPChoiceValue (string submitted)
        {
            if (state == "SC")
            {
                switch (submitted)
                {
                    case "$500":
                    case "$1,000":
                        return CreateCodeName("1000", "$1,000");
                    case "$2,500":
                    case "$5,000":
                        return CreateCodeName("2500", "$2,500");
                    case "1%":
                        return CreateCodeName("Percent1", "1%");
                    case "2%":
                        return CreateCodeName("Percent2", "2%");
                    case "3%":
                        return CreateCodeName("Percent3", "3%");
                    case "5%":
                        return CreateCodeName("Percent5", "5%");
                    case "Excluded":
                        return CreateCodeName("1000", "$1,000");
                }
                return CreateCodeName("1000", "$1,000");
            }
            if (state == "FL" || state == "NC")
            {
                switch (submitted)
                {
                    case "$500":
                        return CreateCodeName("500", "$500");
                    case "$1,000":
                        return CreateCodeName("1000", "$1,000");
                    case "$2,500":
                        return CreateCodeName("2500", "$2,500");
                    case "$5,000":
                        return CreateCodeName("5000", "$5,000");
                    case "Excluded":
                        return CreateCodeName("500", "$500");
                }
                return CreateCodeName("500", "$500");
            }
            return null;
        }

        /// <summary>
        /// Turns a percentage of the base coverage into the nearest allowed dollar deductible band.
        /// For example, 2% of 40,000 is 800, which becomes $1,000. 2% of 300,000 is 6,000, which
        /// becomes $5,000. Any amount below one dollar becomes Excluded.
        /// </summary>
        private string GetDollarAmountFromPercent(string submitted, string covAC)
        {
            string percent = submitted.Trim('%');
            double percentAsDec = CF.ConvertStringToDouble(percent) / 100;
            double covACAsDouble = CF.ConvertStringToDouble(covAC);
            int dollarAmt = (int)(covACAsDouble * percentAsDec);
            if (dollarAmt < 1)
                return "Excluded";
            else if (dollarAmt >= 1 && dollarAmt <= 500)
                return "$500";
            else if (dollarAmt >= 501 && dollarAmt <= 1000)
                return "$1,000";
            else if (dollarAmt >= 1001 && dollarAmt <= 2000)
                return "$2,000";
            else if (dollarAmt >= 2001 && dollarAmt <= 2500)
                return "$2,500";
            return "$5,000";
        }
        /// <summary>
        /// Maps a wind/hail deductible for SC and NC. NC DP3 has its own table. SC converts dollar
        /// amounts to a percentage of the base coverage when the home is more than five miles from
        /// the coast, and turns 1% into 2% there. It calls itself to reach the final choice. Other
        /// states return null.
        /// </summary>
        private Heritage.CodeName GetWindHailChoiceValue(string submitted, string state, string covAC)
        {
            double milesToCoast = CF.ConvertStringToDouble(ho.MilesToCoast);
            if (DP3)
            {
                if (state == "NC")
                {
                    switch (submitted)
                    {
                        case "$500":
                        case "$1,000":
                            return CreateCodeName("1000", "$1,000");
                        case "$2,000":
                        case "$2,500":
                        case "$5,000":
                            return CreateCodeName("2500", "$2,500");
                        case "1%":
                            return CreateCodeName("Percent1", "1%");
                        case "2%":
                            return CreateCodeName("Percent2", "2%");
                        case "3%":
                        case "5%":
                            return CreateCodeName("Percent5", "5%");
                        case "Excluded":
                            return CreateCodeName("Excluded", "Excluded");
                    }
                    return CreateCodeName("Percent2", "2%");
                }
            }
            if (state == "SC")
            {
                // Trace for SC: $2,500 on a 200,000 base is 250,000 / 200,000, which is 1 in
                // integer division. That calls the method with 1%, and since the home is over five
                // miles out, 1% becomes 2%, giving Percent2.
                if (milesToCoast > 5 && submitted.Contains('$'))
                {
                    int covACAsInt = CF.ConvertStringToInteger(covAC);
                    int dollarAmtAsInt = CF.ConvertStringToInteger(CF.GetNumbersOnly(submitted));
                    // Integer division truncates, so any dollar amount under 2 percent of the base
                    // counts as 1 percent.
                    int percentAsInt = (dollarAmtAsInt * 100) / covACAsInt;

                    if (percentAsInt <= 1)
                        return GetWindHailChoiceValue("1%", state, covAC);
                    else if (percentAsInt <= 2)
                        return GetWindHailChoiceValue("2%", state, covAC);
                    else if (percentAsInt <= 3)
                        return GetWindHailChoiceValue("3%", state, covAC);
                    else //direct to 5% for dollar amounts to be greater than 3%
                        return GetWindHailChoiceValue("5%", state, covAC);
                }
                switch (submitted)
                {
                    case "$500":
                    case "$1,000":
                        return CreateCodeName("1000", "$1,000");
                    case "$2,000":
                    case "$2,500":
                    case "$5,000":
                        return CreateCodeName("2500", "$2,500");
                    case "1%":
                        if (milesToCoast > 5)
                            return GetWindHailChoiceValue("2%", state, covAC);
                        return CreateCodeName("Percent1", "1%");
                    case "2%":
                        return CreateCodeName("Percent2", "2%");
                    case "3%":
                        return CreateCodeName("Percent3", "3%");
                    case "5%":
                        return CreateCodeName("Percent5", "5%");
                    case "Excluded":
                        return CreateCodeName("Excluded", "Excluded");
                }
                return CreateCodeName("Percent2", "2%");
            }
            // Non-DP3 NC keeps dollar choices as sent and rounds 3% up to 5%. Unknown input
            // defaults to 2%.
            if (state == "NC")
            {
                switch (submitted)
                {
                    case "$500":
                    case "$1,000":
                        return CreateCodeName("1000", "$1,000");
                    case "$2,000":
                        return CreateCodeName("2000", "$2,000");
                    case "$2,500":
                        return CreateCodeName("2500", "$2,500");
                    case "$5,000":
                        return CreateCodeName("5000", "5,000");
                    case "1%":
                        return CreateCodeName("Percent1", "1%");
                    case "2%":
                        return CreateCodeName("Percent2", "2%");
                    case "3%":
                    case "5%":
                        return CreateCodeName("Percent5", "5%");
                    case "Excluded":
                        return CreateCodeName("Excluded", "Excluded");
                }
                return CreateCodeName("Percent2", "2%");
            }
            return null;
        }
        /// <summary>
        /// Maps the FL hurricane deductible; other states get null. HO6 converts a percentage into
        /// a dollar band and calls itself with it. Other forms convert dollar amounts above $500
        /// into a percentage band of the base coverage. HO6 choices top out at $1,000. HO3 turns
        /// $500 into 2% once the base reaches 250,000.
        /// </summary>
        private Heritage.CodeName GetHurricaneChoiceValue(string submitted, string covAC)
        {
            int covAmt = CF.ConvertStringToInteger(covAC);
            if (state == "FL")
            {
                // For example, HO6 with 2% on a Coverage C base of 50,000 is 1,000, which
                // GetDollarAmountFromPercent returns as $1,000. The HO6 switch then sends the
                // $1,000 choice.
                if (submitted.Contains('%') && HO6)
                {
                    string dollarAmt = GetDollarAmountFromPercent(submitted, covAC);
                    return GetHurricaneChoiceValue(dollarAmt, covAC);
                }
                if (submitted.Contains('$') && !HO6 && submitted != "$500")
                {
                    int dollarAmtAsInt = CF.ConvertStringToInteger(CF.GetNumbersOnly(submitted));

                    // For example, $5,000 on a 300,000 base is 500,000 / 300,000, which is 1 in
                    // integer division. That becomes 2% and then Percent2.
                    int percentAsInt = (dollarAmtAsInt * 100) / covAmt;

                    if (percentAsInt <= 2)
                        return GetHurricaneChoiceValue("2%", covAC);
                    else if (percentAsInt <= 5)
                        return GetHurricaneChoiceValue("5%", covAC);
                    else //direct to 10% for dollar amounts to be greater than 5%
                        return GetHurricaneChoiceValue("10%", covAC);
                }
                else if (HO6)
                {
                    switch (submitted)
                    {
                        case "$500":
                            return CreateCodeName("500", "$500");
                        case "$1,000":
                            return CreateCodeName("1000", "$1,000");
                        case "1%":
                        case "2%":
                        case "3%":
                        case "5%":
                        case "10%":
                            return CreateCodeName("1000", "$1,000");
                        case "Excluded":
                            return CreateCodeName("Excluded", "Excluded");
                    }
                    return CreateCodeName("1000", "$1,000");
                }
                else
                {
                    switch (submitted)
                    {
                        case "$500":
                            if (HO3 && covAmt >= 250000)
                                return CreateCodeName("Percent2", "2%");
                            return CreateCodeName("500", "$500");
                        case "$1,000":
                        case "1%":
                        case "2%":
                            return CreateCodeName("Percent2", "2%");
                        case "3%":
                        case "5%":
                            return CreateCodeName("Percent5", "5%");
                        case "10%":
                            return CreateCodeName("Percent10", "10%");
                        case "Excluded":
                            return CreateCodeName("Excluded", "Excluded");
                    }
                    return CreateCodeName("Percent2", "2%");
                }
            }
            return null;
        }

        /// <summary>
        /// Adjusts AOP and wind/hail or hurricane together to a combination the carrier allows. It
        /// skips when AOP is missing, when neither wind/hail nor hurricane is set, or when either
        /// is Excluded. The allowed options go into number lists in which values of five or less
        /// stand for percentages and larger values for dollar amounts. GetPercentOrDollar later
        /// tells them apart by length.
        /// </summary>
        private void SetAOPWindHurrOptions(string covAC)
        {
            if (aopChoiceValue == null || ((hurricaneChoiceValue == null && windHailChoiceValue == null) || (windHailChoiceValue?.Name == "Excluded" || hurricaneChoiceValue?.Name == "Excluded")))
                return;

            List<double> hurricaneList = new List<double>();
            List<double> windHailList = new List<double>();
            List<double> aopList = new List<double>();
            string newAopValue = "";
            string newWindValue = "";
            string newHurrValue = "";
            // SC non-DP3: HO3 and HO5 may also use percentage AOP. Homes more than five miles
            // inland may use dollar wind/hail, homes under five miles may use 1%, and a distance
            // of exactly five adds neither.
            if (state == "SC")
            {
                if (!DP3)
                {
                    aopList.Add(1000);
                    aopList.Add(2500);
                    if (HO3 || HO5)
                    {
                        aopList.Add(1);
                        aopList.Add(2);
                        aopList.Add(3);
                        aopList.Add(5);
                    }

                    double milesToCoastDbl = CF.ConvertStringToDouble(ho.MilesToCoast);
                    if (milesToCoastDbl > 5)
                    {
                        windHailList.Add(1000);
                        windHailList.Add(2500);
                    }
                    else if (milesToCoastDbl < 5)
                    {
                        windHailList.Add(1);
                    }
                    windHailList.Add(2);
                    windHailList.Add(3);
                    windHailList.Add(5);
                }
            }
            // FL: dollar hurricane options exist only for non-DP3 and percentage options only for
            // non-HO6. The $500 AOP option is also limited to non-DP3.
            if (state == "FL")
            {
                if (!DP3)
                {
                    hurricaneList.Add(500);
                    hurricaneList.Add(1000);
                    aopList.Add(500);
                }
                if (!HO6)
                {
                    hurricaneList.Add(2);
                    hurricaneList.Add(5);
                    hurricaneList.Add(10);
                }
                aopList.Add(1000);
                aopList.Add(2500);
                aopList.Add(5000);
            }
            // NC allows the same AOP set for every form; the $2,000 wind/hail option is added only
            // for non-DP3.
            if (state == "NC")
            {
                if (!DP3)
                {
                    windHailList.Add(2000);
                }

                windHailList.Add(1000);
                windHailList.Add(2500);
                windHailList.Add(1);
                windHailList.Add(2);
                windHailList.Add(5);

                //aopList
                aopList.Add(500);
                aopList.Add(1000);
                aopList.Add(2500);
                aopList.Add(5000);
            }

            // Wind/hail takes priority. Since WindHailStates and HurricaneStates do not overlap,
            // at most one list is filled for a given state.
            if (windHailList.Count > 0)
            {
                Tuple<string, string> bestAOPWindOpts = CF.GetBestAOPWindCombo(aopList.ToArray(), windHailList.ToArray(), covAC, aopChoiceValue.Name, windHailChoiceValue.Name);
                newAopValue = bestAOPWindOpts.Item1;
                newWindValue = bestAOPWindOpts.Item2;
            }
            else if (hurricaneList.Count > 0)
            {
                Tuple<string, string> bestAOPHurrOpts = CF.GetBestAOPWindCombo(aopList.ToArray(), hurricaneList.ToArray(), covAC, aopChoiceValue.Name, hurricaneChoiceValue.Name);
                newAopValue = bestAOPHurrOpts.Item1;
                newHurrValue = bestAOPHurrOpts.Item2;
            }

            // % or $
            if (!string.IsNullOrWhiteSpace(newAopValue))
                aopChoiceValue = GetAOPChoiceValue(GetPercentOrDollar(newAopValue));
            // Each replacement goes back through the normal mapping, e.g. "2" becomes "2%" and
            // "2500" becomes "$2,500", so it follows the same state rules as the user's own
            // choice.
            if (!string.IsNullOrWhiteSpace(newWindValue))
            {
                windHailChoiceValue = GetWindHailChoiceValue(GetPercentOrDollar(newWindValue), state, covAC);
            }
            else if (!string.IsNullOrWhiteSpace(newHurrValue))
            {
                hurricaneChoiceValue = GetHurricaneChoiceValue(GetPercentOrDollar(newHurrValue), covAC);
            }
        }

        /// <summary>
        /// Multi-family and apartment types are all sent as a residential dwelling. Condo is sent
        /// as a residential dwelling for DP3. Unknown types are logged and defaulted.
        /// </summary>
        private Heritage.CodeName GetStructureType(string submitted)
        {
            switch (submitted)
            {
                case "Single Family":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                case "Apartment":
                    return CreateCodeName("ResidentialDwelling");
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return CreateCodeName("TownhouseRowHouse");
                case "Condo":
                    if(DP3)
                        return CreateCodeName("ResidentialDwelling");
                    return CreateCodeName("Condo");
            }
            Logging.writeLog($"Submitted Structure Type ({submitted}) was defaulted to: ResidentialDwelling", LogFileName);
            return CreateCodeName("ResidentialDwelling");
        }

        /// <summary>
        /// SC and NC HO6 send no siding type. Only pure aluminium or vinyl siding is named; mixed
        /// wall types and everything else become Other.
        /// </summary>
        private Heritage.CodeName GetSidingType(string submittedWallType, string submittedWallConstruction)
        {
            if ((state == "SC" || state == "NC") && HO6)
                return null;
            if (submittedWallType != "Mixed Masonry-Frame")
            {
                switch (submittedWallConstruction)
                {
                    case "Aluminum Siding":
                        return CreateCodeName("Aluminium");
                    case "Vinyl Siding":
                        return CreateCodeName("Vinyl");
                }
            }
            Logging.writeLog($"Submitted Siding Type ({submittedWallConstruction}) was defaulted to: Other", LogFileName);
            return CreateCodeName("Other");
        }

        /// <summary>
        /// Maps wall type and construction to the carrier's construction type. Mixed masonry-frame
        /// walls call the method again: the 50/50 mix as Frame with the frame construction answer,
        /// and the 75/25 and 67/33 mixes as Masonry with the masonry construction answer. Anything
        /// unmatched becomes Frame.
        /// </summary>
        private Heritage.CodeName GetConstructionType(string submittedWallType, string submittedWallConstruction)
        {
            if (submittedWallType != "Mixed Masonry-Frame") //wallType
            {
                if (submittedWallType == "Frame") //wallType
                {
                    // Only FL and NC get HardiplankSiding. CreateDwelling compares against this
                    // code to set the hardiplank discount in MS and NC.
                    if((state == "FL" || state == "NC") && submittedWallConstruction == "Hardiplank Siding")
                        return CreateCodeName("HardiplankSiding");
                    switch (submittedWallConstruction) //wallConstruction
                    {
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Frame":
                        case "Frame - Stucco":
                        case "Wood Siding":
                        case "Brick Veneer":
                        case "Stone Veneer":
                        case "Logs":
                        case "Asbestos":
                            return CreateCodeName("Frame");
                        case "Masonry Veneer":
                            return CreateCodeName("MasonryVeneer");
                    }
                    Logging.writeLog($"Submitted Construction Type ({submittedWallConstruction}) was defaulted to: Frame", LogFileName);
                    return CreateCodeName("Frame");
                }
                if(submittedWallType == "Masonry")
                {
                    switch (submittedWallConstruction)
                    {
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Solid Brick":
                        case "Solid Stone":
                            return CreateCodeName("Masonry");
                        case "Superior":
                            return CreateCodeName("Superior");
                    }
                    Logging.writeLog($"Submitted Construction Type ({submittedWallConstruction}) was defaulted to: Masonry", LogFileName);
                    return CreateCodeName("Masonry");
                }
                    
            }
            else
            {
                switch (submittedWallConstruction)
                {
                    case "Masonry 50% - Frame 50%":
                        return GetConstructionType("Frame", ho.FrameConstruction);
                    case "Masonry 75% - Frame 25%":
                    case "Masonry 67% - Frame 33%":
                        return GetConstructionType("Masonry", ho.MasonryConstruction);
                }
            }
            Logging.writeLog($"Submitted Construction Type ({submittedWallConstruction}) was defaulted to: Frame", LogFileName);
            return CreateCodeName("Frame");
        }

        /// <summary>
        /// Non-HI states use this coarse open-or-closed code; HI uses GetFoundationType instead. A
        /// basement counts as closed here.
        /// </summary>
        private Heritage.CodeName GetFoundation(string submitted)
        {
            switch (submitted)
            {
                case "Slab":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                case "Basement":
                    return CreateCodeName("ClosedOrSlab");
                case "Open Foundation":
                    return CreateCodeName("Open");
                case "Piers (elevated)":
                    return CreateCodeName("PiersAndPost");
            }
            Logging.writeLog($"Submitted Foundation ({submitted}) was defaulted to: ClosedOrSlab", LogFileName);
            return CreateCodeName("ClosedOrSlab");
        }

        private Heritage.CodeName GetFoundationType(string submitted)
        {
            switch (submitted)
            {
                case "Slab":
                    return CreateCodeName("FTConcreteSlab");
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return CreateCodeName("FTCrawlspace");
                case "Basement":
                    return CreateCodeName("FTBasement");
                case "Open Foundation":
                    return CreateCodeName("FTUnknown");
                case "Piers (elevated)":
                    return CreateCodeName("FTElevatedPostPierBeam");
            }
            return CreateCodeName("FTUnknown");
        }

        /// <summary>
        /// Rental and vacant homes are sent as primary usage. Secondary homes become
        /// secondary-seasonal in the listed states.
        /// </summary>
        private Heritage.CodeName GetUsage(string submitted)
        {
            switch (submitted)
            {
                case "Primary":
                case "Rental":
                case "Vacant":
                    return CreateCodeName("Primary");
                case "Secondary":
                    if (SecondarySeasonalStates.Contains(state))
                        return CreateCodeName("SecondarySeasonal");
                    return CreateCodeName("Secondary");
                case "Seasonal":
                    return CreateCodeName("SecondarySeasonal");
            }
            Logging.writeLog($"Submitted Usage ({submitted}) was defaulted to: Primary", LogFileName);
            return CreateCodeName("Primary");
        }

        /// <summary>
        /// Months occupied are bucketed to twelve, eight or three; unknown answers are logged and
        /// sent as Zero.
        /// </summary>
        private Heritage.CodeName GetNumOfMonthsOccPerYear(string submitted)
        {
            switch (submitted)
            {
                case "9 months or more":
                    return CreateCodeName("Twelve");
                case "4 - 8 months":
                    return CreateCodeName("Eight");
                case "0 - 3 months":
                    return CreateCodeName("Three");
            }
            Logging.writeLog($"Submitted Number of Months Occupied ({submitted}) was defaulted to: Zero", LogFileName);
            return CreateCodeName("Zero");
        }

        /// <summary>
        /// CA, HI and FL cap the family count at Two. Elsewhere four to nine families become Four,
        /// and unknown counts become One.
        /// </summary>
        private Heritage.CodeName GetNumOfFamilies(string submitted)
        {
            List<string> states = new List<string>() { "CA", "HI", "FL" };
            switch (submitted)
            {
                case "1":
                    return CreateCodeName("One");
                case "2":
                    return CreateCodeName("Two");
                case "3":
                    if (states.Contains(state))
                        return CreateCodeName("Two");
                    return CreateCodeName("Three");
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    if (states.Contains(state))
                        return CreateCodeName("Two");
                    return CreateCodeName("Four");
            }
            Logging.writeLog($"Submitted Number of Families ({submitted}) was defaulted to: One", LogFileName);
            return CreateCodeName("One");
        }

        /// <summary>
        /// Only townhouse or rowhouse structures get a fire-division count, and only in HI or FL
        /// DP3; everything else returns null.
        /// </summary>
        private Heritage.CodeName GetTotalNumOfFamilyUnitsInFireDiv(string submitted, string structureType)
        {
            if (structureType != "TownhouseRowHouse")
                return null;
            if (state == "HI")
            {
                switch (submitted)
                {
                    case "1":
                    case "2":
                        return CreateCodeName("OneToTwo");
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9+":
                        return CreateCodeName("ThreeToFour");
                }
                return CreateCodeName("One");
            }
            if (state == "FL" && DP3)
            {
                switch (submitted)
                {
                    case "1":
                        return CreateCodeName("One");
                    case "2":
                        return CreateCodeName("Two");
                    case "3":
                        return CreateCodeName("Three");
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9+":
                        return CreateCodeName("Four");
                }
                return CreateCodeName("One");
            }
            return null;
        }

        /// <summary>
        /// Condo and apartment buildings of 5 to 50 stories become FiveToFiftyStories, and taller
        /// ones HighRiseCondo. For example, "12" gives FiveToFiftyStories, while a condo with "3"
        /// falls through to ThreeStories. Unknown values default to OneStory.
        /// </summary>
        private Heritage.CodeName GetNumOfStories(string submittedStories, string submittedStructureType)
        {
            if (submittedStructureType == "Condo" || submittedStructureType == "Apartment")
            {
                int storiesAsInt = CF.ConvertStringToInteger(submittedStories);
                if (storiesAsInt >= 5 && storiesAsInt <= 50)
                    return CreateCodeName("FiveToFiftyStories");
                else if(storiesAsInt >50)
                    return CreateCodeName("HighRiseCondo");
            }

            switch (submittedStories)
            {
                case "1":
                    return CreateCodeName("OneStory");
                case "1.5":
                    return CreateCodeName("OnePointFiveStories");
                case "2":
                    return CreateCodeName("TwoStories");
                case "2.5":
                    return CreateCodeName("TwoPointFiveStories");
                case "3":
                    return CreateCodeName("ThreeStories");
                case "4":
                    return CreateCodeName("FourStories");
                case "Bi-Level":
                    return CreateCodeName("BiLevel");
                case "Tri-Level":
                    return CreateCodeName("TriLevel");
            }
            Logging.writeLog($"Submitted Number of Stories ({submittedStories}) was defaulted to: OneStory", LogFileName);
            return CreateCodeName("OneStory");
        }

        /// <summary>
        /// Tenant occupancy is sent only for rentals and only for HI HO4, DP3 in GA, NC and FL, or
        /// HO6 in the renter states. Everything else is owner-occupied.
        /// </summary>
        private Heritage.CodeName GetOccupancy()
        {
            List<string> singleStates = new List<string>() { "GA", "NC", "FL" };
            List<string> renterStates = new List<string>() { "SC", "AL", "GA", "NC", "FL", "HI" };
            if (((state == "HI" && HO4) || ((singleStates.Contains(state) && DP3) || (renterStates.Contains(state) && HO6))) && ho.UsageType == "Rental")
                return CreateCodeName("Tenant");
            else
                return CreateCodeName("Owner");
        }

        /// <summary>
        /// NC HO6 sends nothing so the carrier default applies. AL, NC and SC send only Yes or No.
        /// FL and the other states each use their own three-level codes, and unmatched answers get
        /// the lowest level with a message.
        /// </summary>
        private Heritage.CodeName GetOpeningProtection(string submitted, string state)
        {
            if (state == "NC" && HO6)
            {
                pqMessages += "Opening Protection defaulted to carrier value so the quote can complete." + Environment.NewLine;
                return null;
            }
            if (OpeningProtectionYesNoState.Contains(state))
            {

                switch (submitted) //carrierChoices
                {
                    case "Unknown or None":
                        return CreateCodeName("No");
                    case "Basic":
                    case "Only Windows protected":
                    case "Hurricane Protection":
                    case "All Openings protected":
                        return CreateCodeName("Yes");
                }
                pqMessages += "Opening Protection defaulted to No so the quote can complete." + Environment.NewLine;
                return CreateCodeName("No");
            }
            else if (state == "FL")
            {
                switch (submitted)
                {
                    case "Unknown or None":
                        return CreateCodeName("None");
                    case "Basic":
                    case "Only Windows protected":
                        return CreateCodeName("Basic");
                    case "Hurricane Protection":
                    case "All Openings protected":
                        return CreateCodeName("Hurricane");
                }
                pqMessages += "Opening Protection defaulted to None so the quote can complete." + Environment.NewLine;
                return CreateCodeName("None");
            }

            switch (submitted) //other states
            {
                case "Unknown or None":
                    return CreateCodeName("None");
                case "Basic":
                case "Only Windows protected":
                    return CreateCodeName("BasicStormShutters");
                case "Hurricane Protection":
                case "All Openings protected":
                    return CreateCodeName("HurrStormShutters");
            }
            pqMessages += "Opening Protection defaulted to None so the quote can complete." + Environment.NewLine;
            return CreateCodeName("None");
        }

        /// <summary>
        /// SC, FL and NC have their own code table. Metal is steel standing seam in NC but asphalt
        /// in SC and FL, and tile, concrete and other covers fall back to asphalt with a log entry.
        /// Other states have their own metal, tile and other codes.
        /// </summary>
        private Heritage.CodeName GetRoofCover(string submitted)
        {
            if (state == "SC" || state == "FL" || state == "NC")
            {
                switch (submitted)
                {
                    case "Architectural Shingles":
                        return CreateCodeName("RCArch");
                    case "Asphalt Shingle":
                        return CreateCodeName("RCAsp");
                    case "Barrel Tile":
                        return CreateCodeName("RCBarrTile");
                    case "Composite Shingle":
                        return CreateCodeName("RCComS");
                    case "Rolled Roofing":
                        return CreateCodeName("RCcom");
                    case "Metal":
                        if (state == "NC")
                            return CreateCodeName("RCSSM"); //RCSSM is Steel Standing Seam
                        return CreateCodeName("RCAsp");
                    case "Rubber":
                        return CreateCodeName("RCRubber");
                    case "Tar and Gravel":
                        return CreateCodeName("RCTG");
                    case "Tile-Concrete":
                        return CreateCodeName("RCConTile");
                    case "Wood Shingle":
                        return CreateCodeName("RCWoodShingles");
                    case "Tile":
                    case "Flat Tile":
                    case "Other":
                    case "Poured Concrete":
                    case "Superior Construction w/Poured Concrete":
                        break;
                }
                Logging.writeLog($"Submitted Roof Cover ({submitted}) was defaulted to: RCAsp", LogFileName);
                return CreateCodeName("RCAsp");
            }
            switch (submitted)
            {
                case "Architectural Shingles":
                    return CreateCodeName("RCArch");
                case "Asphalt Shingle":
                    return CreateCodeName("RCAsp");
                case "Barrel Tile":
                    return CreateCodeName("RCBarrTile");
                case "Composite Shingle":
                    return CreateCodeName("RCComS");
                case "Metal":
                    return CreateCodeName("RMetal");
                case "Other":
                case "Poured Concrete":
                case "Superior Construction w/Poured Concrete":
                    return CreateCodeName("ROther");
                case "Rolled Roofing":
                    return CreateCodeName("RCcom");
                case "Rubber":
                    return CreateCodeName("RCRubber");
                case "Tar and Gravel":
                    return CreateCodeName("RCTG");
                case "Tile":
                case "Flat Tile":
                    return CreateCodeName("RTile");
                case "Tile-Concrete":
                    return CreateCodeName("RCConTile");
                case "Wood Shingle":
                    return CreateCodeName("RCWoodShingles");
            }
            Logging.writeLog($"Submitted Roof Cover ({submitted}) was defaulted to: RCAsp", LogFileName);
            return CreateCodeName("RCAsp");
        }

        /// <summary>
        /// Only Hip, Flat and Gable are sent as given; N/A and unknown shapes become Hip.
        /// CreateDwelling reads the result to set the skylights/overhangs flag.
        /// </summary>
        private Heritage.CodeName GetRoofShape(string submitted)
        {
            switch (submitted)
            {
                case "Hip":
                    return CreateCodeName("Hip");
                case "Flat":
                    return CreateCodeName("Flat");
                case "Gable":
                    return CreateCodeName("Gable");
                case "N/A":
                    break;
            }
            Logging.writeLog($"Submitted Roof Shape ({submitted}) was defaulted to: Hip", LogFileName);
            return CreateCodeName("Hip");
        }

        private Heritage.CodeName GetRoofRenovation(string submitted)
        {
            switch (submitted)
            {
                case "Full":
                    return CreateCodeName("Full");
                case "Partial":
                    return CreateCodeName("Partial");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns null for HO6, so condos send no pool answer. Otherwise it is true when a hot
        /// tub, a jacuzzi or any pool other than None is present.
        /// </summary>
        private bool? HasPoolHotTub(string poolType, bool hotTub, bool jacuzzi)
        {
            if (HO6)
                return null;
            if (hotTub || jacuzzi || (!string.IsNullOrWhiteSpace(poolType) && poolType != "None"))
                return true;
            return false;
        }

        /// <summary>
        /// Anything without an in-ground marker, including hot-tub-only cases, is sent as above
        /// ground.
        /// </summary>
        private Heritage.CodeName GetPoolType(string submitted)
        {
            if (submitted.Contains("Inground"))
                return CreateCodeName("InGround");
            else if (submitted.Contains("Above Ground"))
                return CreateCodeName("AboveGround");
            Logging.writeLog($"Defaulting to AboveGround due to submitted value: ({submitted})", LogFileName);
            return CreateCodeName("AboveGround");
        }

        /// <summary>
        /// An enclosure type is sent only when the enclosure has a positive square footage.
        /// Screened takes priority over fenced.
        /// </summary>
        private Heritage.CodeName GetEnclosureType(string submitted, bool screened, bool fenced)
        {
            int sqFt = CF.ConvertStringToInteger(submitted);
            if (sqFt > 0)
            {
                if (screened)
                    return CreateCodeName("Screened");
                else if(fenced)
                    return CreateCodeName("Fenced");
                else
                    return CreateCodeName("None");
            }
            return CreateCodeName("None");
        }

        private bool? GetConstructionRenovation(bool construction, bool renovation)
        {
            if (construction || renovation)
                return true;
            return false;
        }

        /// <summary>
        /// Subtracts the submitted number from the current year and returns true only when the
        /// bankruptcy flag is set and that result is five or less.
        /// </summary>
        private bool? GetBankruptcy(bool bankruptcy, string submittedYears)
        {
            int bYearsSinceBankruptcy = CF.ConvertStringToInteger(submittedYears);
            int currentYear = DateTime.Now.Year;
            int convertedYears = currentYear - bYearsSinceBankruptcy;
            if (bankruptcy && convertedYears <= 5)
                return true;
            return false;
        }

        private bool? GetTrampolineSkate(bool trampoline, bool skate)
        {
            if (trampoline | skate)
                return true;
            return false;
        }

        private bool? GetBusinessOnProperty(string submitted)
        {
            switch (submitted)
            {
                case "No":
                    return false;
                case "Business":
                case "Daycare":
                    return true;
            }
            return false;
        }

        private bool? GetVacancyForSale(string usage, bool forSale)
        {
            if (usage == "Vacant" || forSale)
                return true;
            return false;
        }

        private bool? GetElectricalFuseKnob(string submitted)
        {
            switch (submitted)
            {
                case "Circuit Breakers":
                    return false;
                case "Fuses":
                case "Knob and Tube":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Chooses the prior coverage type. New purchases become FirstTimeBuyer in CA for
        /// first-time buyers and NewPurchase in the southeast states. Otherwise the insured answer
        /// decides: blank or Yes gives CompanyInfo in the listed states, No gives CompanyInfo only
        /// when a carrier or policy number is filled, and N/A gives None. Everything else is null.
        /// </summary>
        private Heritage.CodeName GetPriorCoverageType(string currentlyInsured, string newPurchase, string priorLiabilityLimits, string priorCarrier, string priorPolicyNumber)
        {
            List<string> ynStates = new List<string>(6) { "SC", "AL", "GA", "MS", "NC", "FL" };
            List<string> noneStates = new List<string>(7){ "SC", "AL", "GA", "MS", "NC", "FL", "CA" };
            List<string> companyStates = new List<string>(7) { "SC", "AL", "GA", "MS", "NC", "FL", "CA" };
            //Options:
            //        New Purchase SC, FL, AL, GA, MS, NC - NewPurchase
            //        Not Insured Anywhere - SC, FL, AL, GA, MS, NC, CA - None
            //        First Time Home Buyer CA - FirstTimeBuyer
            //        Other May Require Prior Insurance; CompanyInfoSuch as SC, AL, GA, MS, NC, FL, CA - CompanyInfo
            
            if(newPurchase == "Yes")
            {
                if(priorLiabilityLimits == "First Time Home Buyer")
                {
                    if (state == "CA")
                        return CreateCodeName("FirstTimeBuyer");
                }
                if (ynStates.Contains(state))
                    return CreateCodeName("NewPurchase");
            }
            switch (currentlyInsured)
            {
                case "":
                case "Yes":
                    if (companyStates.Contains(state))
                        return CreateCodeName("CompanyInfo");
                    break;
                case "No":
                    if (string.IsNullOrWhiteSpace(priorCarrier) &&
                        string.IsNullOrWhiteSpace(priorPolicyNumber))
                        return null;
                    if (companyStates.Contains(state))
                        return CreateCodeName("CompanyInfo");
                    break;
                case "N/A":
                    if (noneStates.Contains(state))
                        return CreateCodeName("None");
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Only the northeast states send a new-purchase answer; elsewhere null keeps the field out
        /// of the request.
        /// </summary>
        private bool? GetNewPurchase(string newPurchase)
        {
            List<string> states = new List<string> { "CT", "MA", "NY", "NJ", "RI", "MD", "DE", "VA" };
            if (!states.Contains(state))
                return null;
            return newPurchase == "Yes";
        }

        /// <summary>
        /// Builds a prior policy only for CompanyInfo. In hands-free mode a blank carrier becomes
        /// Other and a blank policy number a run of ten zeros, so the carrier's required fields are
        /// not blank.
        /// </summary>
        private List<Heritage.PriorPolicy> GetPriorPolicy(Heritage.CodeName priorCoverageType, string currentCarrier, string policyNumber, string subExpDate)
        {
            if (priorCoverageType == null || priorCoverageType?.Code != "CompanyInfo")
                return null;
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(currentCarrier))
                    currentCarrier = "Other";
                if (string.IsNullOrWhiteSpace(policyNumber))
                    policyNumber = "0000000000";
            }
            Heritage.PriorPolicy priorPolicy = new Heritage.PriorPolicy();
            priorPolicy.Carrier = currentCarrier;
            priorPolicy.PolicyNumber = policyNumber;
            // The liability limit comes from GetPriorCarrierLiabilityLimit, which returns a value
            // only for SC.
            priorPolicy.LiabilityLimit = GetPriorCarrierLiabilityLimit(ho.PriorLiabilityLimits);
            priorPolicy.ExpirationDate = CF.ConvertDateFromMiddleEndianToBigEndian(subExpDate);
            return new List<Heritage.PriorPolicy>() { priorPolicy };
        }

        /// <summary>
        /// Non-SC states return null at once. In SC, $200,000 and above becomes the over-300K code,
        /// First Time Home Buyer gives null, and blank, $100,000, no prior limit and unknown
        /// answers all give the 100K code.
        /// </summary>
        private Heritage.CodeName GetPriorCarrierLiabilityLimit(string submitted)
        {
            List<string> states = new List<string>(1) { "SC" };
            if (!states.Contains(state))
                return null;
            if (state == "SC")
            {
                switch (submitted)
                {
                    case "":
                        return CreateCodeName("LIM100K");
                    case "$100,000":
                        return CreateCodeName("LIM100K");
                    case "$200,000":
                    case "$300,000":
                    case "$400,000":
                    case "$500,000":
                        return CreateCodeName("LIMGT300K");
                    case "First Time Home Buyer":
                        return null;
                    case "No Prior Liability Limit":
                        return CreateCodeName("LIM100K");
                }
                return CreateCodeName("LIM100K");
            }
            switch (submitted)
            {
                case "":
                    return null;
                case "$100,000":
                    return CreateCodeName("LIM100K");
                case "$200,000":
                    return CreateCodeName("LIMLT300k");
                case "$300,000":
                    return CreateCodeName("LIM300K");
                case "$400,000":
                case "$500,000":
                    return CreateCodeName("LIMGT300K");
                case "First Time Home Buyer":
                    return null;
                case "No Prior Liability Limit":
                    return CreateCodeName("LIM100K");
            }
            return null;
        }

        /// <summary>
        /// None and Bronze both become Bronze, Fortified becomes FFSL, and unknown designations are
        /// logged as Bronze. Only SC sends this field.
        /// </summary>
        private Heritage.CodeName GetIBHSDesignation(string submitted)
        {
            switch (submitted)
            {
                case "None":
                case "Bronze":
                    return CreateCodeName("Bronze");
                case "Silver":
                    return CreateCodeName("Silver");
                case "Gold":
                    return CreateCodeName("Gold");
                case "Fortified":
                    return CreateCodeName("FFSL");
            }
            Logging.writeLog($"Submitted IBHS ({submitted}) was defaulted to: Bronze", LogFileName);
            return CreateCodeName("Bronze");
        }

        /// <summary>
        /// Only FL sends the BCEG grade. The two-digit codes map one to one, and unknown grades are
        /// logged and sent as One.
        /// </summary>
        private Heritage.CodeName GetBCEG(string submitted)
        {
            switch (submitted)
            {
                case "01":
                    return CreateCodeName("One");
                case "02":
                    return CreateCodeName("Two");
                case "03":
                    return CreateCodeName("Three");
                case "04":
                    return CreateCodeName("Four");
                case "05":
                    return CreateCodeName("Five");
                case "06":
                    return CreateCodeName("Six");
                case "07":
                    return CreateCodeName("Seven");
                case "08":
                    return CreateCodeName("Eight");
                case "09":
                    return CreateCodeName("Nine");
                case "10":
                    return CreateCodeName("Ten");
                case "98":
                    return CreateCodeName("NinetyEight");
                case "99":
                    return CreateCodeName("Ninety");
            }
            Logging.writeLog($"Submitted BCEG ({submitted}) was defaulted to: One", LogFileName);
            return CreateCodeName("One");
        }

        /// <summary>
        /// Grades 98 and 99 share one code, and unknown classes are logged and sent as One.
        /// </summary>
        private Heritage.CodeName GetProtectionClass(string submitted)
        {
            switch(submitted)
            {
                case "1":
                    return CreateCodeName("One");
                case "2":
                    return CreateCodeName("Two");
                case "3":
                    return CreateCodeName("Three");
                case "4":
                    return CreateCodeName("Four");
                case "5":
                    return CreateCodeName("Five");
                case "6":
                    return CreateCodeName("Six");
                case "7":
                    return CreateCodeName("Seven");
                case "8":
                    return CreateCodeName("Eight");
                case "9":
                    return CreateCodeName("Nine");
                case "10":
                    return CreateCodeName("Ten");
                case "98":
                case "99":
                    return CreateCodeName("NinetyNine");
            }
            Logging.writeLog($"Submitted Protection Class ({submitted}) was defaulted to: One", LogFileName);
            return CreateCodeName("One");
        }

        private Heritage.CodeName GetRoofToWall(string submitted)
        {
            switch (submitted)
            {
                case "Unknown":
                    return CreateCodeName("Unknown");
                case "Toe Nails":
                    return CreateCodeName("ToeNails");
                case "Clips":
                    return CreateCodeName("Clips");
                case "Single Wraps":
                    return CreateCodeName("SingleWrap");
                case "Double Wraps":
                    return CreateCodeName("DoubleWrap");
                case "Structural":
                    return CreateCodeName("StructuralReinforcedConcrete");
                case "N/A":
                    return CreateCodeName("Unknown");
                default:
                    pqMessages += "Roof Wall connection defaulted to Unknown so the quote can complete." + Environment.NewLine;
                    return CreateCodeName("Unknown");
            }
        }

        /// <summary>
        /// Broward and Miami-Dade, as read from ho.County, are always HVHZ, whatever terrain was
        /// chosen. CreateDwelling treats HVHZ and Exposure C as the wind-borne debris region. Blank
        /// input counts as Exposure B.
        /// </summary>
        private Heritage.CodeName GetTerrain(string submitted)
        {
            if (ho.County == "Broward" || ho.County == "Miami-Dade")
                return CreateCodeName("HVHZ");
            switch (submitted)
            {
                case "":
                case "Exposure B":
                    return CreateCodeName("B");
                case "Exposure C":
                    return CreateCodeName("C");
            }
            pqMessages += "Terrain defaulted to B so the quote can complete." + Environment.NewLine;
            return CreateCodeName("B");
        }

        /// <summary>
        /// Nothing in this class calls this method; CreateDwelling leaves fbcWindSpeedDesign null.
        /// </summary>
        private Heritage.CodeName GetFBCWindSpeedDesign(string submitted)
        {
            switch (submitted)
            {
                case "100":
                    return CreateCodeName("GTEHundred");
                case "110":
                    return CreateCodeName("GTEHundredTen");
                case "120":
                    return CreateCodeName("GTEHundredTwenty");
            }
            pqMessages += "Wind Speed Design defaulted to 100 so the quote can complete." + Environment.NewLine;
            return CreateCodeName("GTEHundred");
        }

        /// <summary>
        /// FL only. Unknown speeds become 100 with a message, and 120 is sent with the
        /// greater-or-equal code.
        /// </summary>
        private Heritage.CodeName GetFBCWindSpeed(string submitted)
        {
            switch (submitted)
            {
                case "100":
                    return CreateCodeName("Hundred");
                case "110":
                    return CreateCodeName("HundredTen");
                case "120":
                    return CreateCodeName("GTEHundredTwenty");
            }
            pqMessages += "Wind Speed defaulted to 100 so the quote can complete." + Environment.NewLine;
            return CreateCodeName("Hundred");
        }

        /// <summary>
        /// Both FBC editions count as meeting FBC, and unknown coverings are assumed to meet it,
        /// with a message.
        /// </summary>
        private Heritage.CodeName GetFBCRoofCovering(string submitted)
        {
            switch (submitted)
            {
                case "Non-FBC":
                    return CreateCodeName("DoesnotmeetFBC");
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return CreateCodeName("MeetsFBC");
                case "Reinf Concrete Roof Deck":
                    return CreateCodeName("ReinforcedConcreteRoofDeck");
                case "Unknown":
                    break;
            }
            pqMessages += "Roof Covering defaulted to meeting FBC so the quote can complete." + Environment.NewLine;
            return CreateCodeName("MeetsFBC");
        }

        /// <summary>
        /// Wood deck and unknown become Unknown. The ReinforcedConcrete code matters because GetSWR
        /// drops secondary water resistance for it.
        /// </summary>
        private Heritage.CodeName GetRoofDeck(string submitted)
        {
            switch (submitted)
            {
                case "Level A":
                    return CreateCodeName("TypeA");
                case "Level B":
                    return CreateCodeName("TypeB");
                case "Level C":
                    return CreateCodeName("TypeC");
                case "Reinforced Concrete Roof Deck":
                    return CreateCodeName("ReinforcedConcrete");
                case "Metal Deck - Type II or III":
                    return CreateCodeName("Metaldeck");
                case "Wood Deck - Type II only":
                    return CreateCodeName("Unknown");
                case "Unknown":
                    return CreateCodeName("Unknown");
            }
            pqMessages += "Roof Deck defaulted to Unknown so the quote can complete." + Environment.NewLine;
            return CreateCodeName("Unknown");
        }

        /// <summary>
        /// With a reinforced concrete deck, no SWR field is sent at all, and the user is told it
        /// was treated as No.
        /// </summary>
        private Heritage.CodeName GetSWR(string submitted, string roofDeck)
        {
            if(roofDeck == "ReinforcedConcrete") //don't send NoSWR in this circumstance
            {
                pqMessages += "Secondary Water Resistance defaulted to No because Roof Deck is Reinforced Concrete." + Environment.NewLine;
                return null;
            }
            switch (submitted)
            {
                case "No":
                    return CreateCodeName("NoSWR");
                case "Yes":
                    return CreateCodeName("SWR");
            }
            pqMessages += "Secondary Water Resistance defaulted to No so the quote can complete." + Environment.NewLine;
            return CreateCodeName("NoSWR");
        }

        private Heritage.CodeName GetProtectedSubdivision(bool submitted)
        {
            if (submitted)
                return CreateCodeName("Yes");
            return CreateCodeName("NotApplicable");
        }

        /// <summary>
        /// Only rentals get a value. Short terms become the more-than-five-times code, quarterly
        /// and semi-annual the five-times code, and annual or unknown terms the twelve-month code.
        /// </summary>
        private Heritage.CodeName GetPropertyRented(string submitted)
        {
            if (ho.UsageType != "Rental")
                return null;
            switch (submitted)
            {
                case "Daily":
                case "Weekly":
                case "Monthly":
                    return CreateCodeName("RentedMoreThan5PerYear");
                case "Quarterly":
                case "Semi-Annual":
                    return CreateCodeName("Rented5TimesPerYear");
                case "Annual":
                    return CreateCodeName("Rented12Months");
            }
            return CreateCodeName("Rented12Months");
        }

        /// <summary>
        /// Always the lowest area score. CreateDwelling calls this only for AreaScoreStates.
        /// </summary>
        private Heritage.CodeName GetAreaScore()
        {
            return CreateCodeName("One");
        }

        /// <summary>
        /// Outside FL a central-station alarm and a local alarm each have their own code. In FL
        /// only central-station reporting counts, and every other answer is None.
        /// </summary>
        private Heritage.CodeName GetFireAlarm(string submitted)
        {
            if(state != "FL")
            {
                switch (submitted)
                {
                    case "None":
                        return CreateCodeName("None");
                    case "Rep to Central Station":
                        return CreateCodeName("FireStaConnectedToFireAlarm");
                    case "Local Fire Alarm":
                        return CreateCodeName("LocalFireAlarm");
                    case "Smoke Alarm":
                        return CreateCodeName("None");
                }
                Logging.writeLog($"Submitted Fire Alarm ({submitted}) was defaulted to: None", LogFileName);
                return CreateCodeName("None");
            }

            switch (submitted)
            {
                case "Rep to Central Station":
                    return CreateCodeName("FireAlarmReportingtoFireorCS");
                case "None":
                case "Smoke Alarm":
                case "Local Fire Alarm":
                    return CreateCodeName("None");
            }
            Logging.writeLog($"Submitted Fire Alarm ({submitted}) was defaulted to: None", LogFileName);
            return CreateCodeName("None");
        }

        private bool GetSmokeDetector(string submitted)
        {
            if (submitted == "None" || string.IsNullOrWhiteSpace(submitted))
                return false;
            return true;
        }

        /// <summary>
        /// CA and FL use their own central-station and local codes. Unknown answers are None
        /// everywhere.
        /// </summary>
        private Heritage.CodeName GetBurglarAlarm(string submitted)
        {
            if (state == "CA" || state == "FL")
            {
                switch (submitted)
                {
                    case "None":
                        return CreateCodeName("None");
                    case "Rep to Central Station":
                        return CreateCodeName("ComBARTPOCS");
                    case "Local Burglar Alarm":
                        return CreateCodeName("CompleteLocalBurglarAlarm");
                }
                return CreateCodeName("None");
            }
            switch (submitted)
            {
                case "None":
                    return CreateCodeName("None");
                case "Rep to Central Station":
                    return CreateCodeName("CentralStationReportingBurglar");
                case "Local Burglar Alarm":
                    return CreateCodeName("LocalBurglarAlSys");
            }
            return CreateCodeName("None");
        }

        private Heritage.CodeName GetDistanceToFireHydrant(string submitted)
        {
            switch (submitted)
            {
                case "Within 1000 Feet":
                    return CreateCodeName("1000FeetorLess");
                case "More than 1000 Feet":
                    return CreateCodeName("MoreThan1000");
            }
            return CreateCodeName("1000FeetorLess");
        }

        private Heritage.CodeName GetDistanceToFireStation(string submitted)
        {
            switch (submitted)
            {
                case "Within 5 Miles":
                    return CreateCodeName("5MilesOrLess");
                case "More than 5 Miles":
                    return CreateCodeName("MoreThan5Miles");
            }
            return CreateCodeName("5MilesOrLess");
        }

        /// <summary>
        /// Bands the distance to the coast. SC bands include their upper bound, while the southeast
        /// list states include the lower bound. For example, 0.5 is DTCSC0105 in SC but
        /// GreaterThan05LessThan1 in AL. Negative or unparsable values and all other states get the
        /// smallest band.
        /// </summary>
        private Heritage.CodeName GetDistanceToCoast(string submitted, string submittedState)
        {
            double distanceToCoastThousands = CF.ConvertStringToDouble(submitted);
            if (submittedState == "SC")
            {
                if (distanceToCoastThousands >= 0 && distanceToCoastThousands <= 0.1)
                    return CreateCodeName("DTCSC0");
                else if (distanceToCoastThousands > 0.1 && distanceToCoastThousands <= 0.5)
                    return CreateCodeName("DTCSC0105");
                else if (distanceToCoastThousands > 0.5 && distanceToCoastThousands <= 1)
                    return CreateCodeName("DTCSC051");
                else if (distanceToCoastThousands > 1 && distanceToCoastThousands <= 1.5)
                    return CreateCodeName("DTCSC115");
                else if (distanceToCoastThousands > 1.5 && distanceToCoastThousands <= 2)
                    return CreateCodeName("DTCSC152");
                else if (distanceToCoastThousands > 2 && distanceToCoastThousands <= 5)
                    return CreateCodeName("DTCSC25");
                else if (distanceToCoastThousands > 5 && distanceToCoastThousands <= 10)
                    return CreateCodeName("DTCSC510");
                else if (distanceToCoastThousands > 10 && distanceToCoastThousands <= 15)
                    return CreateCodeName("DTCSC1015");
                else if (distanceToCoastThousands > 15 && distanceToCoastThousands <= 20)
                    return CreateCodeName("DTCSC1520");
                else if (distanceToCoastThousands >= 20)
                    return CreateCodeName("DTCSC20");
                return CreateCodeName("DTCSC0"); //default
            }
            else if (SEDistanceToCoastStates.Contains(submittedState))
            {
                if (distanceToCoastThousands >= 0 && distanceToCoastThousands < 0.1)
                    return CreateCodeName("GreaterEqual0LessThan01");
                else if (distanceToCoastThousands >= 0.1 && distanceToCoastThousands < 0.5)
                    return CreateCodeName("GreaterEqual01LessThan05");
                else if (distanceToCoastThousands >= 0.5 && distanceToCoastThousands < 1)
                    return CreateCodeName("GreaterThan05LessThan1");
                else if (distanceToCoastThousands >= 1 && distanceToCoastThousands < 1.5)
                    return CreateCodeName("GreaterEqual1LessThan15");
                else if (distanceToCoastThousands >= 1.5 && distanceToCoastThousands < 2)
                    return CreateCodeName("GreaterThan15Less2");
                else if (distanceToCoastThousands >= 2 && distanceToCoastThousands < 5)
                    return CreateCodeName("GreaterEqual2LessThan5");
                else if (distanceToCoastThousands >= 5 && distanceToCoastThousands < 10)
                    return CreateCodeName("GreaterEqual5LessThan10");
                else if (distanceToCoastThousands >= 10 && distanceToCoastThousands < 15)
                    return CreateCodeName("GreaterThanEqual10LessThan15");
                else if (distanceToCoastThousands >= 15 && distanceToCoastThousands < 20)
                    return CreateCodeName("GreaterEqual15LessThan20");
                else if (distanceToCoastThousands >= 20)
                    return CreateCodeName("GreaterThanEqual20");
                return CreateCodeName("GreaterEqual0LessThan01"); //default
            }
            return CreateCodeName("GreaterEqual0LessThan01");
        }

        /// <summary>
        /// FL only. Distances under one mile are converted to feet at 5,280 per mile and banded by
        /// feet, e.g. 0.3 miles is 1,584 feet and falls in the 1,501 to 2,000 band. From one mile
        /// up the bands are in miles, ending at 30 or more.
        /// </summary>
        private Heritage.CodeName GetDistanceToShore(string submitted)
        {
            if (state != "FL")
                return null;
            double distanceAsDecimal = CF.ConvertStringToDouble(submitted);
            if (distanceAsDecimal < 1)
            {
                double convertedDistance = distanceAsDecimal * 5280;
                if (convertedDistance >= 0 && convertedDistance <= 500)
                    return CreateCodeName("ZeroTo500Ft");
                else if (convertedDistance >= 501 && convertedDistance <= 1000)
                    return CreateCodeName("FiveHunTo1000Ft");
                else if (convertedDistance >= 1001 && convertedDistance <= 1500)
                    return CreateCodeName("ThousandOneTo1500Ft");
                else if (convertedDistance >= 1501 && convertedDistance <= 2000)
                    return CreateCodeName("FifteenHundredOneTo2000Ft");
                else if (convertedDistance >= 2001 && convertedDistance <= 2501)
                    return CreateCodeName("Ft2001To2500");
                else
                    return CreateCodeName("Ft2501toLT1mi");

            }
            if (distanceAsDecimal >= 1 && distanceAsDecimal < 2)
                return CreateCodeName("OnemiToLT2mi");
            else if (distanceAsDecimal >= 2 && distanceAsDecimal < 3)
                return CreateCodeName("TwomiTolessthan3mi");
            else if (distanceAsDecimal >= 3 && distanceAsDecimal < 4)
                return CreateCodeName("ThreemiToLT4mi");
            else if (distanceAsDecimal >= 4 && distanceAsDecimal < 5)
                return CreateCodeName("FourmiToLT5mi");
            else if (distanceAsDecimal >= 5 && distanceAsDecimal < 10)
                return CreateCodeName("FivemiToLT10mi");
            else if (distanceAsDecimal >= 10 && distanceAsDecimal < 15)
                return CreateCodeName("TenmiToLT15mi");
            else if (distanceAsDecimal >= 15 && distanceAsDecimal < 20)
                return CreateCodeName("FifteenmiToLT20mi");
            else if (distanceAsDecimal >= 20 && distanceAsDecimal < 25)
                return CreateCodeName("TwentymiToLT25mi");
            else if (distanceAsDecimal >= 25 && distanceAsDecimal < 30)
                return CreateCodeName("TwentyFivemiToLT30mi");
            else
                return CreateCodeName("Thirtymiandgreater");
        }

        /// <summary>
        /// The southeast states send detailed gate codes, with No and unknown answers left null.
        /// The northeast states, and VA for DP3, send only Gated or No. CA and NC send only manned
        /// or passkey gates. All other states send nothing.
        /// </summary>
        private Heritage.CodeName GetSecuredCommunity(string submitted)
        {
            if (SouthEastSecCommunityStates.Contains(state))
            {

                switch (submitted) //carrierChoice
                {
                    case "Single Entry":
                        return CreateCodeName("SingleEntry");
                    case "24 hr Security":
                        return CreateCodeName("TwentyFourHourSecPatrol");
                    case "24 hr Manned Gate":
                        return CreateCodeName("TwentyFourHourManned");
                    case "Passkey Gate":
                        return CreateCodeName("PassKeyGates");
                    case "No":
                        break;
                }
                Logging.writeLog($"Submitted Secured Community ({submitted}) was defaulted to: null", LogFileName);
                return null;
            }
            if (NorthEastSecCommunityStates.Contains(state) || (state == "VA" && DP3))
            {
                switch (submitted)
                {
                    case "No":
                        return CreateCodeName("No");
                    case "Single Entry":
                    case "24 hr Security":
                    case "24 hr Manned Gate":
                    case "Passkey Gate":
                        return CreateCodeName("Gated");
                }
                Logging.writeLog($"Submitted Secured Community ({submitted}) was defaulted to: No", LogFileName);
                return CreateCodeName("No");
            }
            if (state == "CA" || state == "NC")
            {

                switch (submitted) //carrierChoice
                {
                    case "24 hr Manned Gate":
                        return CreateCodeName("TwentyFourHourManned");
                    case "Passkey Gate":
                        return CreateCodeName("PassKeyGates");
                    case "No":
                    case "Single Entry":
                    case "24 hr Security":
                        break;
                }
                Logging.writeLog($"Submitted Secured Community ({submitted}) was defaulted to: null", LogFileName);
                return null;
            }
            Logging.writeLog($"Submitted Secured Community ({submitted}) was defaulted to: null", LogFileName);
            return null;
        }

        private Heritage.CodeName GetSprinklers(string submitted)
        {
            switch (submitted)
            {
                case "None":
                    return CreateCodeName("None");
                case "Partial":
                    return CreateCodeName("AllAreaExAtticBathCloAttStruc");
                case "Full":
                    return CreateCodeName("AllAreas");
            }
            Logging.writeLog($"Submitted Sprinklers ({submitted}) was defaulted to: None", LogFileName);
            return CreateCodeName("None");
        }

        /// <summary>
        /// Style is sent only for the listed states. Known structure types map directly. Condos
        /// (other than HO6, which send nothing) and unknown types fall back to the story count.
        /// Story counts above 2.5 fall back to the family count. For example, an apartment with "4"
        /// stories and "2" families gives 2FamilyHome. A null result is logged.
        /// </summary>
        private Heritage.CodeName GetStyle(string structureType, string numStories, string numFamilies)
        {
            List<string> states = new List<string>(13) { "CT", "RI", "NY", "NJ", "MA", "MD", "DE", "VA", "SC", "AL", "GA", "MS", "HI" };
            if (!states.Contains(state))
                return null;

            Heritage.CodeName result = null;
            bool main = false;
            bool secondary = false;
            switch (structureType)
            {
                case "Single Family":
                    result = CreateCodeName("Colonial");
                    break;
                case "Townhouse (End Unit)":
                    result = CreateCodeName("TownhouseEndUnit");
                    break;
                case "Townhouse (Center Unit)":
                    result = CreateCodeName("Townhouse");
                    break;
                case "Rowhouse(End Unit)":
                    result = CreateCodeName("CityHouseEndUnit");
                    break;
                case "Rowhouse(Center Unit)":
                    result = CreateCodeName("CityHouse");
                    break;
                case "Duplex":
                    result = CreateCodeName("Duplex");
                    break;
                case "Triplex":
                    result = CreateCodeName("Triplex");
                    break;
                case "Condo":
                    if (HO6)
                    {
                        result = null;
                        break;
                    }
                    main = true;
                    result = null;
                    break;
                default:
                    main = true;
                    result = null;
                    break;
            }
            if (main)
            {
                switch (numStories)
                {
                    case "1":
                    case "1.5":
                    case "2":
                    case "2.5":
                        result = CreateCodeName("Colonial");
                        break;
                    case "Bi-Level":
                        result = CreateCodeName("BiLevel");
                        break;
                    case "Tri-Level":
                        result = CreateCodeName("TriLevel");
                        break;
                    default:
                        secondary = true;
                        result = null;
                        break;
                }
            }
            if (secondary)
            {
                switch (numFamilies)
                {
                    case "1":
                        result = CreateCodeName("Colonial");
                        break;
                    case "2":
                        result = CreateCodeName("2FamilyHome");
                        break;
                    case "3":
                        result = CreateCodeName("3FamilyHome");
                        break;
                    case "4":
                        result = CreateCodeName("4FamilyHome");
                        break;
                    default:
                        result = null;
                        break;
                }
            }
            if(result == null)
                Logging.writeLog($"Could not find a match from Structure Type ({structureType}), Stories ({numStories}), or Families ({numFamilies}) submitted.", LogFileName);
            return result;
        }

        /// <summary>
        /// Counts claims of the given type whose year is within claimYearRange years of this year.
        /// Claims with unparsable dates or years before 1900 are logged and skipped. For example,
        /// with a range of 5 a claim from 4 years ago counts and one from 6 years ago does not, as
        /// measured by CF.GetYearsDifferenceBetweenYears.
        /// </summary>
        private int GetNumberOfClaims(List<QRFrontDoor.Claim> claims, int claimYearRange, ClaimType claimType)
        {
            int numOfClaims = 0;

            foreach (QRFrontDoor.Claim claim in claims)
            {
                if (!ClaimTypeMatch(claim, claimType)){
                    continue;}
                int resClaimYr = 0;
                try
                {
                    resClaimYr = DateTime.Parse(claim.Date).Year;
                }
                catch (Exception ex)
                {
                    Logging.writeLog($"There was an issue getting the claim year for claim ({claim.ClaimDetail}): " + ex.Message, LogFileName);
                    continue;
                }
                if (resClaimYr < 1900) //false parse
                {
                    Logging.writeLog($"The claim year was not valid for claim [{claim.ClaimDetail}]: ({resClaimYr})", LogFileName);
                    continue;
                }
                int yrsTillClaim = CF.GetYearsDifferenceBetweenYears(DateTime.Today.Year.ToString(), resClaimYr.ToString());
                if (yrsTillClaim > claimYearRange)
                    continue;
                numOfClaims++;
            }

            return numOfClaims;
        }

        /// <summary>
        /// A claim is liability when its detail text contains "liability" in any case or CF marks
        /// it personal liability. A liability claim that is also weather-related counts for both
        /// Liability and Weather, while NonWeather excludes both kinds.
        /// </summary>
        private bool ClaimTypeMatch(QRFrontDoor.Claim claim, ClaimType claimType)
        {
            bool isLiabilityClaim = false;
            if (claim.ClaimDetail.ToLower().Contains("liability") || CF.IsClaimPersonalLiability(claim))
                isLiabilityClaim = true;

            if (claimType == ClaimType.Liability && isLiabilityClaim)
                return true;

            if (claimType == ClaimType.Weather && CF.IsClaimWeatherRelated(claim))
                return true;

            if (claimType == ClaimType.NonWeather && !isLiabilityClaim && !CF.IsClaimWeatherRelated(claim))
                return true;

            return false;
        }

        /// <summary>
        /// 0 and 1 map directly, 2 or more becomes Two, and negative counts become Zero. GA uses a
        /// separate method because its top code is TwoPlus.
        /// </summary>
        private Heritage.CodeName GetNumOfLossYears(int submitted)
        {
            //SC CT
            if(submitted == 0)
                return CreateCodeName("Zero");
            if(submitted == 1)
                return CreateCodeName("One");
            if(submitted >= 2)
                return CreateCodeName("Two");
            return CreateCodeName("Zero");
        }

        private Heritage.CodeName GetNumOfLossYearsGA(int submitted)
        {
            //GA
            if (submitted == 0)
                return CreateCodeName("Zero");
            if (submitted == 1)
                return CreateCodeName("One");
            if (submitted >= 2)
                return CreateCodeName("TwoPlus");
            return CreateCodeName("Zero");
        }

        /// <summary>
        /// Wraps one choice value as a coverage. The term id is the coverage id plus the suffix,
        /// e.g. CovE with Limit gives HHPCovEPersonalLiabilityLimit. A null choice returns null,
        /// which is how every mapping helper keeps a coverage out of the request.
        /// </summary>
        private Heritage.Coverage CreateChoiceValueCoverage(CoverageType coverageType, Heritage.CodeName choiceValue, string cvIdAppend = "LimitPercent")
        {
            if (choiceValue != null)
            {
                Logging.writeLog($"Creating CHOICE VALUE COVERAGE for COVERAGE TYPE ({coverageType}), VALUE ({choiceValue.Code}), APPENDED WITH ({cvIdAppend})", LogFileName);
                Dictionary<string, Heritage.ScheduledItemValue> covLimits = new Dictionary<string, Heritage.ScheduledItemValue>();
                string covId = GetCoverageId(coverageType);
                covLimits.Add("TermId", CreateChoiceValue(covId + cvIdAppend, choiceValue));

                return CreateCoverage(covId, covLimits);
            }
            return null;
        }

        private Heritage.Coverage CreateCoverage(CoverageType coverageType, bool inclCov)
        {
            string covId = GetCoverageId(coverageType);
            return CreateCoverage(covId, inclCov);
        }

        /// <summary>
        /// Flag coverages are sent with an empty term map. False or a blank id returns null, so
        /// callers can add the result only when it is non-null.
        /// </summary>
        private Heritage.Coverage CreateCoverage(string covId, bool inclCov)
        {
            if (!inclCov)
                return null;
            if (string.IsNullOrWhiteSpace(covId))
                return null;
            return CreateCoverage(covId); 
        }

        /// <summary>
        /// Same as the CoverageType overload, but for callers that already chose an id, such as
        /// loss assessment, where the id also steers the choice mapping.
        /// </summary>
        private Heritage.Coverage CreateChoiceValueCoverage(string covId, Heritage.CodeName choiceValue, string cvIdAppend = "LimitPercent")
        {
            if (choiceValue != null)
            {
                Logging.writeLog($"Creating CHOICE VALUE COVERAGE for COVERAGE TYPE ({covId}), VALUE ({choiceValue.Code}), APPENDED WITH ({cvIdAppend})", LogFileName);
                Dictionary<string, Heritage.ScheduledItemValue> covLimits = new Dictionary<string, Heritage.ScheduledItemValue>();
                covLimits.Add("TermId", CreateChoiceValue(covId + cvIdAppend, choiceValue));

                return CreateCoverage(covId, covLimits);
            }
            return null;
        }

        /// <summary>
        /// Used for the dwelling amount and for HO6/DP3 Coverage C. A blank amount returns null,
        /// which GetDwellingCoverages treats as a missing coverage.
        /// </summary>
        private Heritage.Coverage CreateDirectValueCoverage(CoverageType coverageType, string directValue, string cvIdAppend = "Limit")
        {
            if(!string.IsNullOrWhiteSpace(directValue))
            {
                Logging.writeLog($"Creating DIRECT VALUE COVERAGE for COVERAGE TYPE ({coverageType}), VALUE ({directValue}), APPENDED WITH ({cvIdAppend})", LogFileName);
                Dictionary<string, Heritage.ScheduledItemValue> covLimits = new Dictionary<string, Heritage.ScheduledItemValue>();
                string covId = GetCoverageId(coverageType);
                covLimits.Add("TermId", CreateDirectValue(covId + cvIdAppend, directValue));

                return CreateCoverage(covId, covLimits);
            }
            return null;
        }

        private Heritage.Coverage CreateCoverageFromItems(CoverageType coverageType, Dictionary<string, Heritage.ScheduledItemValue> covItems)
        {
            string covId = GetCoverageId(coverageType);
            return CreateCoverageFromItems(covId, covItems);
        }

        private Heritage.Coverage CreateCoverageFromItems(string covId, Dictionary<string, Heritage.ScheduledItemValue> covItems)
        {
            return CreateCoverage(covId, covItems);
        }

        /// <summary>
        /// Name is optional. Many codes are sent with a null name, and the carrier matches on code.
        /// </summary>
        private Heritage.CodeName CreateCodeName(string code, string name = null)
        {
            Heritage.CodeName result = null;
            result = new Heritage.CodeName()
            {
                Code = code,
                Name = name
            };
            return result;
        }

        /// <summary>
        /// Phone numbers keep only their digits and are sent as US numbers; blank phones and email
        /// stay null. The birth date is converted from month-first to year-first form. Primary and
        /// prior addresses must already be set by SetAddressInformation.
        /// </summary>
        private Heritage.AccountContact CreateInitialAccountHolder()
        {
            //Required fields already validated
            Heritage.PhoneNumber cellPhone = null;
            Heritage.PhoneNumber homePhone = null;
            Heritage.PhoneNumber workPhone = null;
            string emailAddress = null;
            if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                cellPhone = CreatePhoneNumber(CF.GetNumbersOnly(client.PhoneCell), null, "US");
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                homePhone = CreatePhoneNumber(CF.GetNumbersOnly(client.PhoneNumber), null, "US");
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                workPhone = CreatePhoneNumber(CF.GetNumbersOnly(client.PhoneNumberAlt), null, "US");
            if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                emailAddress = client.EmailAddress;
            string dob = CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth);
            
            Heritage.AccountContact initialAccountHolder = new Heritage.AccountContact()
            {
                Active = true, //required
                CellPhone = cellPhone,
                ContactSubtype = GetContactSubtype(client.EntityType), //required
                DateOfBirth = dob,
                EmailAddress1 = emailAddress,
                FirstName = client.NameFirst, //required
                HomePhone = homePhone,
                LastName = client.NameLast, //required
                MaritalStatus = GetMaritalStatus(client.MaritalStatus),
                PrimaryAddress = primaryAddress, //required
                PriorAddress = priorAddress,
                WorkPhone = workPhone
            };
            return initialAccountHolder;
        }

        /// <summary>
        /// The co-applicant is always a Person and shares the primary and prior addresses of the
        /// main holder. Only one phone, the home number, is sent.
        /// </summary>
        private Heritage.AccountContact CreateSecondaryNamedInsured()
        {
            Heritage.AccountContact secondaryNamedInsured = null;

            Heritage.PhoneNumber secondaryHomePhone = null;
            string emailAddress = null;
            if (!string.IsNullOrWhiteSpace(client.CoApplicantPhone))
                secondaryHomePhone = CreatePhoneNumber(CF.GetNumbersOnly(client.CoApplicantPhone), null, "US");
            if (!string.IsNullOrWhiteSpace(client.CoApplicantEmail))
                emailAddress = client.CoApplicantEmail;
            string secondaryDob = CF.ConvertDateFromMiddleEndianToBigEndian(client.CoApplicantDateOfBirth);
            secondaryNamedInsured = new Heritage.AccountContact()
            {
                Active = true, ContactSubtype = GetContactSubtype("Individual"), DateOfBirth = secondaryDob, EmailAddress1 = emailAddress,
                FirstName = client.CoApplicantNameFirst, HomePhone = secondaryHomePhone, LastName = client.CoApplicantNameLast,
                MaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus), PrimaryAddress = primaryAddress, PriorAddress = priorAddress
            };

            return secondaryNamedInsured;
        }

        private Heritage.PhoneNumber CreatePhoneNumber(string number, string extension = null, string submittedCountryCode = "US")
        {
            Heritage.PhoneNumber result = null;
            Heritage.CodeName phoneCountry = CreateCodeName(submittedCountryCode);
            result = new Heritage.PhoneNumber()
            {
                CountryCode = phoneCountry,
                Extension = extension,
                Number = number,
            };
            return result;
        }

        private Heritage.DisplayNameId CreateDisplayNameId(string displayName, string id = null)
        {
            Heritage.DisplayNameId result = null;
            result = new Heritage.DisplayNameId()
            {
                DisplayName = displayName,
                Id = id,
            };
            return result;
        }

        private Heritage.CreateSubmissionData CreateSubmissionData(Heritage.CreateSubmissionAttribute submittedAttribute)
        {
            Heritage.CreateSubmissionData result = null;
            result = new Heritage.CreateSubmissionData()
            {
                CreateSubmissionAttributes = submittedAttribute
            };
            return result;
        }

        /// <summary>
        /// A blank second line is sent as null rather than as an empty string. The state is wrapped
        /// as a CodeName with no name.
        /// </summary>
        private Heritage.Address CreateAddress(AddressType addressType, string address, string city, string county, string zip, string state, string address2 = null)
        {
            Heritage.Address result = null;
            string line2 = null;
            if (!string.IsNullOrWhiteSpace(address2))
                line2 = address2;
            result = new Heritage.Address()
            {
                AddressLine1 = address,
                AddressLine2 = line2,
                AddressType = GetAddressType(addressType),
                City = city,
                County = county,
                PostalCode = zip,
                State = CreateCodeName(state)
            };
            return result;
        }

        /// <summary>
        /// The effective date is used both as the quote-needed date and the job effective date.
        /// Prior policies and the producer code come from fields set earlier in the translator.
        /// </summary>
        private Heritage.CreateSubmissionAttribute CreateSubmissionAttribute(Heritage.Account account, Heritage.Dwelling dwelling, Heritage.AccountContact secondaryNamedInsured, Heritage.CodeName coverageForm, Heritage.CompanyReference uwCompany, Heritage.CodeName termType)
        {
            Heritage.CreateSubmissionAttribute result = null;
            result = new Heritage.CreateSubmissionAttribute()
            {
                Account = account,
                BaseState = CreateCodeName(state),
                CoverageForm = coverageForm,
                DateQuoteNeeded = effectiveDate,
                Dwelling = dwelling,
                JobEffectiveDate = effectiveDate,
                PriorPolicies = priorPolicies,
                ProducerCode = producerCode,
                Product = CreateDisplayNameId("Heritage Homeowners", "HeritageHomeowners"),
                QuoteChannelId = CreateCodeName("PLRating"), //required but static in request
                QuoteType = CreateCodeName("Full", "Full Application"), //required but static in request
                SecondaryNamedInsured = secondaryNamedInsured,
                TermType = termType,
                UwCompany = uwCompany
            };
            return result;
        }

        private Heritage.Account CreateAccount(Heritage.AccountContact initialAccountHolder)
        {
            Heritage.Account result = null;
            result = new Heritage.Account()
            {
                InitialAccountHolder = initialAccountHolder, //required
                OrganizationType = organizationType,
                PreferredCoverageCurrency = preferredCoverageCurrency,
                PreferredSettlementCurrency = preferredSettlementCurrency,
                PrimaryLanguage = primaryLanguage,
                PrimaryLocale = primaryLocale,
                ProducerCode = producerCode
            };
            return result;
        }

        private Heritage.CompanyReference CreateCompanyReference(string code, string displayName, string id)
        {
            Heritage.CompanyReference result = null;
            result = new Heritage.CompanyReference()
            {
                Code = CreateCodeName(code),
                DisplayName = displayName,
                Id = id
            };
            return result;
        }

        /// <summary>
        /// Builds the dwelling answers from the home record and fields set earlier. Claim counts
        /// are fetched only when claims were reported. Pool, purchase date, protection class, roof
        /// and FL wind answers are derived before the object initialiser. The initialiser also
        /// builds the coverage list, which needs the occupancy set here first.
        /// </summary>
        private Heritage.Dwelling CreateDwelling()
        {
            Heritage.CodeName areaScore = null;
            if (AreaScoreStates.Contains(state))
                areaScore = GetAreaScore();
            Heritage.CodeName bceg = null;
            Heritage.CodeName foundation = null;
            Heritage.CodeName foundationType = null;
            Heritage.CodeName ibhsDesignation = null;
            Heritage.CodeName zone = null;
            bool claimYes = ho.Claims == "Yes";
            Heritage.CodeName numOfLlYears = null;
            Heritage.CodeName numOfLlThreeYears = null;
            Heritage.CodeName numOfLlFiveYears = null;
            Heritage.CodeName numOfWlYears = null;
            Heritage.CodeName numWeatherLossesInLast3Years = null;
            Heritage.CodeName numOfNwlYears = null;
            // Claim counts are looked up only when the user reported claims and only for HI, SC,
            // CT and GA. Each state gets its own mix of liability, weather and non-weather counts
            // and year ranges.
            if (claimYes)
            {
                List<QRFrontDoor.Claim> propertyClaims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                if (state == "HI")
                {
                    numOfLlThreeYears = GetNumOfLossYears(GetNumberOfClaims(propertyClaims, 3, ClaimType.Liability));
                    numOfNwlYears = GetNumOfLossYears(GetNumberOfClaims(propertyClaims, 5, ClaimType.NonWeather));
                }
                if (state == "SC" || state == "CT")
                {
                    numOfLlYears = GetNumOfLossYears(GetNumberOfClaims(propertyClaims, 5, ClaimType.Liability));
                    numOfWlYears = GetNumOfLossYears(GetNumberOfClaims(propertyClaims, 5, ClaimType.Weather));
                    numOfNwlYears = GetNumOfLossYears(GetNumberOfClaims(propertyClaims, 5, ClaimType.NonWeather));
                }
                if (state == "GA")
                {
                    numWeatherLossesInLast3Years = GetNumOfLossYearsGA(GetNumberOfClaims(propertyClaims, 3, ClaimType.Weather));
                    numOfNwlYears = GetNumOfLossYears(GetNumberOfClaims(propertyClaims, 5, ClaimType.NonWeather));
                }
            }
            bool isTheRiskOwnedByTrust = client.EntityType == "Trust";
            bool plumbingPolyLeadPipes = ho.PlumbingType == "Polybutane";
            Heritage.CodeName protectedSubdivision = null;
            bool? isProtectionClass8Through10 = null;
            bool? isSetBackExceeded25 = null;
            Heritage.CodeName pool = null;
            bool? hasPropSwimmingPool = null;
            Heritage.CodeName screenEnclosureSize = null;
            bool? windMitDefaults = null;

            // Start: Quotes that break don't have these options
            //Dwelling->Foundation
            if (state != "HI")
                foundation = GetFoundation(ho.FoundationType);
            else
                foundationType = GetFoundationType(ho.FoundationType);
            // SC alone sends an IBHS designation and the fixed AllOther zone; FL alone sends BCEG.
            if (state == "SC")
            {
                ibhsDesignation = GetIBHSDesignation(ho.IBHS);
                zone = CreateCodeName("AllOther");
            }
            if (state == "FL")
                bceg = GetBCEG(ho.BCEG);
            // When a pool is present, the pool type, diving board and enclosure come from the pool
            // answers. A hot tub or jacuzzi with no pool is sent as an above-ground pool with no
            // diving board.
            hasPropSwimmingPool = HasPoolHotTub(ho.Pool, ho.HotTub, ho.Jacuzzi); //hasPoolHotTub
            if (hasPropSwimmingPool == true)
            {
                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                {
                    pool = GetPoolType(ho.Pool); //Pool->Type
                    isSetBackExceeded25 = ho.PoolDivingboardSlide; //Pool->setBackExceeded25 (Diving Board/slide)
                    screenEnclosureSize = GetEnclosureType(ho.ScreenedEnclosureSquareFeet, ho.PoolScreenedEnclosure, ho.PoolFence);
                }
                else if (ho.HotTub || ho.Jacuzzi)
                {
                    pool = GetPoolType("Above Ground");
                    isSetBackExceeded25 = false;
                    screenEnclosureSize = GetEnclosureType(ho.ScreenedEnclosureSquareFeet, ho.PoolScreenedEnclosure, ho.PoolFence);
                }
            }

            // A missing purchase date is replaced with today's date in month-first form, converted
            // the same way. A failure there is swallowed and the field stays blank.
            string purchaseDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PurchaseDate);
            if (string.IsNullOrWhiteSpace(purchaseDate))
            {
                try
                {
                    string todaysDate = DateTime.Today.ToString("MM/dd/yyyy");
                    purchaseDate = CF.ConvertDateFromMiddleEndianToBigEndian(todaysDate);
                }
                catch { }
            }

            // Protection class 9 or higher outside a protected subdivision sends the visibility
            // answer and turns the wind-mitigation defaults flag on. Lower classes leave both
            // null.
            int protectionClassInt = CF.ConvertStringToInteger(ho.ProtectionClass);
            if (protectionClassInt >= 9)
            {
                protectedSubdivision = GetProtectedSubdivision(ho.ProtectedSubdivision);
                if (protectedSubdivision.Code.Contains("NotApplicable"))
                {
                    isProtectionClass8Through10 = !ho.underwriting.NotVisible;
                    windMitDefaults = true;
                }
            }
            // Outside FL a hip roof sends false for skylights/overhangs and any other shape sends
            // nothing; FL always sends nothing.
            bool? roofSkylightsOverhangs = null;
            if (state != "FL")
            {
                bool? temp = roofShape.Code == "Hip" ? false : (bool?)null;
                roofSkylightsOverhangs = temp;
            }
            // Set here, before the initialiser below calls GetDwellingCoverages, because
            // rent-to-others and PPRC read this field.
            occupancy = GetOccupancy();
            Heritage.CodeName propertyRented = null;
            if (occupancy.Code == "Tenant")
                propertyRented = GetPropertyRented(ho.underwriting.RentalTerm);
            // The hardiplank discount is sent for MS and for NC forms other than DP3 and HO6. It
            // is true only when the construction type came back as HardiplankSiding.
            bool? hardiplankSidingDiscountInd = null;
            if(state == "MS" || (state == "NC" && (!DP3 && !HO6)))
                hardiplankSidingDiscountInd = constructionType.Code == "HardiplankSiding";
            Heritage.CodeName roofWallConnection = null;
            if (state == "FL" || state == "HI")
            {
                roofWallConnection = GetRoofToWall(ho.RoofWallConnection);
            }
            

            Heritage.CodeName fbcRoofCovering = null;
            Heritage.CodeName fbcRoofDeckAttach = null;
            Heritage.CodeName fbcTerrain = null;
            Heritage.CodeName fbcWindSpeed = null;
            Heritage.CodeName fbcWindSpeedDesign = null;
            Heritage.CodeName secondaryWaterResistance = null;
            bool? isPropIn = null;
            bool? isPropLocatedInWindPoolZone = null;
            // Roof deck is read for FL and HI. FL's SWR check below reads its Code, so the deck
            // must be set first.
            if (state == "FL" || state == "HI")
            {
                fbcRoofDeckAttach = GetRoofDeck(ho.RoofDeckAttachment); // Dwelling->FBCRoofDeckAttachment
            }
            if (state == "FL")
            {
                //Always required for FL
                fbcTerrain = GetTerrain(ho.Terrain); // Dwelling->Terrain
                fbcWindSpeed = GetFBCWindSpeed(ho.WindSpeedDesign); // Dwelling->FBCWindSpeed
                fbcRoofCovering = GetFBCRoofCovering(ho.RoofCovering); // Dwelling->FBCRoofCovering
                secondaryWaterResistance = GetSWR(ho.SecondaryWaterResistance, fbcRoofDeckAttach.Code); //SecondaryWaterResistance (SWR) may not be required
                // True for HVHZ or Exposure C terrain, false for B. The field stays null outside
                // FL.
                isPropIn = (fbcTerrain?.Code == "HVHZ") || (fbcTerrain?.Code == "C"); //DADE and Coastal
                isPropLocatedInWindPoolZone = ho.WindOnlyEligible == "Yes"; //IsPropLocatedInWindPoolZone
            }
            bool? areAnyAnimalsOwnedOrKeptOnPrem = false;
            bool? doesApplicantOwnAnyMotorizedGo = false;

            // Several underwriting answers are sent as constant false, while others are copied
            // from the underwriting record without change.
            Heritage.Dwelling dwelling = new Heritage.Dwelling()
            {
                AreaScore = areaScore,
                AreAnyAnimalsOwnedOrKeptOnPrem = areAnyAnimalsOwnedOrKeptOnPrem,
                Bceg = bceg,
                BurglarAlarm = GetBurglarAlarm(ho.BurglarAlarm),
                ConstructionType = constructionType,
                CoverableJurisdiction = CreateCodeName(state),
                DistanceFireHydrant = GetDistanceToFireHydrant(ho.FireHydrant),
                DistanceFireStation = GetDistanceToFireStation(ho.FireStation),
                DivingBoardSlide = isSetBackExceeded25,
                DoesApplicantOwnAnyMotorizedGo = doesApplicantOwnAnyMotorizedGo,
                DoesRiskHaveExistingDamage = ho.underwriting.ExistingDamage,
                DoesTheApplicantOwnAnyOffRoadA = false,
                DwellingCoverages = GetDwellingCoverages(),
                DistanceCoastMiles = GetDistanceToCoast(ho.MilesToCoast, state), //DistCoastFootageThousands
                EnclosureType = screenEnclosureSize,
                FbcRoofCovering = fbcRoofCovering,
                FbcWindSpeed = fbcWindSpeed,
                FbcWindSpeedDesign = fbcWindSpeedDesign,
                FireAlarm = GetFireAlarm(ho.FireAlarm),
                Foundation = foundation,
                FoundationType = foundationType,
                HardiplankSidingDiscount = hardiplankSidingDiscountInd,
                HasApplicantHadForeclosureInLa = GetBankruptcy(ho.underwriting.Bankruptcy, ho.underwriting.BankruptcyYears), //appHasBeenBankrupt (last 5 years)
                HasPropSinkholeActivity = ho.underwriting.SinkholeActivity, //previousSinkHoleExperience
                IbhsDesignation = ibhsDesignation,
                IsHomeVisible = isProtectionClass8Through10,
                IsHomeWmYearround = windMitDefaults,
                IsPropLocatedInWindPoolZone = isPropLocatedInWindPoolZone,
                IsPropVisibleToAtleastTwoOther = !ho.underwriting.NotVisible, //isHomeVisible
                IsPropertySituatedOnMoreThan5A = ho.underwriting.MoreThan5Acres, //property5PlusAcres
                IsTheDwellingOnPremisesMobileH = false,
                IsTheDwellingUnderConstruction = GetConstructionRenovation(ho.UnderConstruction, ho.UnderRenovation), //underConstructionRenovation
                IsTheHomeVacantUnoccupiedForSa = GetVacancyForSale(ho.UsageType, ho.underwriting.ForSale), //isPropertyForSale
                IsThePropertySubjectToBrushOrF = false,
                IsTheRiskOwnedByTrust = isTheRiskOwnedByTrust,
                IstheDwellingCollegeHousing = false,
                LastFiveYearApplicantConvicted = ho.underwriting.Conviction,
                NewPurchase = newPurchase,
                NumOfLlYears = numOfLlYears,
                NumOfLlThreeYears = numOfLlThreeYears,
                NumofLiabilityLossesinLast3Yea = numOfLlFiveYears,
                NumOfWlYears = numOfWlYears,
                NumWeatherLossesInLast3Years = numWeatherLossesInLast3Years,
                NumOfNwlYears = numOfNwlYears,
                NumOfFamilies = numOfFamilies,
                NumOfMonthsOccPerYear = GetNumOfMonthsOccPerYear(ho.MonthsOwnerOccupied), //numOccupiedPerYear
                NumStories = GetNumOfStories(ho.Stories, ho.StructureType),
                Occupancy = occupancy,
                OpeningProtection = GetOpeningProtection(ho.OpeningProtection, state),
                PlumbingPolyLeadPipes = plumbingPolyLeadPipes,
                PredElectricalSystem = GetElectricalFuseKnob(ho.ElectricalType), //electricalTypeFuseKnob
                PriorCoverageType = priorCoverageType,
                PropFloodHazardZoneAv = false,
                PoolType = pool,
                PropPurchaseDate = purchaseDate,
                PropertyRented = propertyRented,
                ProtectionClass = GetProtectionClass(ho.ProtectionClass),
                RoofCover = GetRoofCover(ho.RoofMaterial),
                RoofDeckAttachment = fbcRoofDeckAttach,
                RoofShape = roofShape,
                RooftoWallAttachment = roofWallConnection,
                RoofSkylightsOverhangs = roofSkylightsOverhangs,
                SecondaryWaterResistance = secondaryWaterResistance,
                SecuredCommunity = GetSecuredCommunity(ho.GatedCommunity), //hasSecureCommunity
                SidingType = GetSidingType(ho.ConstructionType, ho.Construction),
                SmokeDetector = GetSmokeDetector(ho.FireAlarm),
                Sprinkler = GetSprinklers(ho.Sprinklers),
                StructureType = structureType,
                Style = style,
                SwimmingPoolHotTub = hasPropSwimmingPool,
                Terrain = fbcTerrain,
                TotalNumOfFamilyUnitsInFireDiv = totalNumOfFamilyUnitsInFireDiv,
                TotalSqFeet = CF.ConvertStringToInteger(ho.SquareFeet), //footage
                Usage = GetUsage(ho.UsageType),
                WasThisPropPurchasedAsForeClos = ho.underwriting.Foreclosure,
                WindBorneDebrisRegion = isPropIn, //isPropInDADEOrBrowardWindBorneDebrisRegion
                YearBuilt = CF.ConvertStringToInteger(ho.YearBuilt), //yearBuilt
                YearRoofInstalled = CF.ConvertStringToInteger(ho.UpdateRoofYear), //roofUpdateYear
                Zone = zone
            };

            return dwelling;
        }

        /// <summary>
        /// Every coverage has the clause type coverage; terms carry the actual limits or choices.
        /// </summary>
        private Heritage.Coverage CreateCoverage(string id, Dictionary<string, Heritage.ScheduledItemValue> terms)
        {
            Heritage.Coverage result = null;
            result = new Heritage.Coverage()
            {
                ClauseType = "coverage",
                Id = id,
                Terms = terms
            };
            return result;
        }

        private Heritage.Coverage CreateCoverage(string id)
        {
            Heritage.Coverage result = null;
            result = new Heritage.Coverage()
            {
                ClauseType = "coverage",
                Id = id,
                Terms = new Dictionary<string, Heritage.ScheduledItemValue>()
            };
            return result;
        }

        private Heritage.ScheduledItemValue CreateBigDecimalValue(string termCodeIdentifier, string bigDecimalValue)
        {
            Heritage.ScheduledItemValue result = null;
            result = new Heritage.ScheduledItemValue()
            {
                BigDecimalValue = bigDecimalValue,
                TermCodeIdentifier = termCodeIdentifier,
                ValType = "BigDecimalValue"
            };
            return result;
        }

        /// <summary>
        /// Logs choiceValue.Code before building, so a null choice is not accepted here. Callers
        /// check for null first.
        /// </summary>
        private Heritage.ScheduledItemValue CreateChoiceValue(string termCodeIdentifier, Heritage.CodeName choiceValue)
        {
            Heritage.ScheduledItemValue result = null;
            Logging.writeLog($"Creating a CHOICE VALUE for ({termCodeIdentifier}) with submitted VALUE ({choiceValue.Code})", LogFileName);
            result = new Heritage.ScheduledItemValue()
            {
                ChoiceValue = choiceValue,
                TermCodeIdentifier = termCodeIdentifier,
                ValType = "ChoiceValue"
            };
            return result;
        }

        /// <summary>
        /// Direct values are sent as text, e.g. the Coverage A amount from GetMinCovA.
        /// </summary>
        private Heritage.ScheduledItemValue CreateDirectValue(string termCodeIdentifier, string directValue)
        {
            Heritage.ScheduledItemValue result = null;
            Logging.writeLog($"Creating a DIRECT VALUE for ({termCodeIdentifier}) with submitted VALUE ({directValue})", LogFileName);
            result = new Heritage.ScheduledItemValue()
            {
                DirectValue = directValue,
                TermCodeIdentifier = termCodeIdentifier,
                ValType = "DirectValue"
            };
            return result;
        }

        private Heritage.ScheduledItemValue CreateTypeKeyValue(string termCodeIdentifier, Heritage.CodeName typeKeyValue)
        {
            Heritage.ScheduledItemValue result = null;
            result = new Heritage.ScheduledItemValue()
            {
                TypeKeyValue = typeKeyValue,
                TermCodeIdentifier = termCodeIdentifier,
                ValType = "TypeKeyValue"
            };
            return result;
        }

        private Heritage.ScheduledItemValue CreateXValue(string termCodeIdentifier)
        {
            Heritage.ScheduledItemValue result = null;
            result = new Heritage.ScheduledItemValue()
            {
                TermCodeIdentifier = termCodeIdentifier,
                ValType = ""
            };
            return result;
        }

        /// <summary>
        /// Returns the limit of the first coverage whose description contains the given text, or an
        /// empty string when none match or the array is null. An empty result makes
        /// GetCurrentCoverages fall back to the submitted amount.
        /// </summary>
        private string GetCoverage(string coverageDescription, Heritage.ResponseAdjustmentCoverage[] coverages)
        {
            string coverageLimit = "";
            if (coverages == null)
                return coverageLimit;
            foreach (Heritage.ResponseAdjustmentCoverage coverage in coverages)
            {
                if (string.IsNullOrWhiteSpace(coverage?.Description))
                    continue;
                if (!coverage.Description.Contains(coverageDescription))
                    continue;
                coverageLimit = coverage.Limit;
                break;
            }
            return coverageLimit;
        }
        /// <summary>
        /// Collects error text from each error detail, falls back to the user message when no
        /// detail gave text, then adds the response messages. It returns true when any text was
        /// found. When more than one detail produced text, the full text goes to pqMessages and the
        /// out message becomes a short summary.
        /// </summary>
        private bool CheckForErrors(Heritage.Response response, out string errorMessage)
        {
            errorMessage = "";
            bool hasError = false;
            int numOfErrors = 0;
            Heritage.Errors init = response?.Errors;
            if (init?.Details?.Length > 0)
            {
                pqMessages += Environment.NewLine;
                foreach (Heritage.Details message in init.Details)
                {
                    string errorId = GetErrorIdFromDetailProperties(message?.Properties);
                    string errorType = GetErrorTypeFromDetailProperties(message?.Properties);
                    string errorMsg = ParseErrors(message?.Message, init?.UserMessage);
                    // The outage message is skipped when it is already in the collected text, so
                    // repeated outage details add it only once.
                    if (!string.IsNullOrWhiteSpace(errorMsg))
                    {
                        //This if check for preventing the heritage outage messages from appearing several times.
                        if(errorMsg == heritageOutageMsg + "\r\n" && errorMessage?.Contains(heritageOutageMsg + "\r\n") == true)
                            continue;
                        errorMessage += errorMsg;
                        numOfErrors++;
                    }
                }
            }
            // The user message is used only when the details gave nothing, so the same problem is
            // not reported twice.
            if (init != null && init.UserMessage != null && string.IsNullOrWhiteSpace(errorMessage))
                errorMessage += ParseErrors(init?.UserMessage); //Seems to be a formatted error that the detail didn't find.
            if (response?.Messages != null)
                errorMessage += ParseErrors(response?.Messages);
            
            if (!string.IsNullOrWhiteSpace(errorMessage))
                hasError = true;
            if(numOfErrors > 1)
            {
                pqMessages += errorMessage;
                errorMessage = "Multiple errors were found, please check display messages for more details";
            }
            return hasError;
        }

        /// <summary>
        /// Turns a raw carrier error into user text. The checks run in order and a later match
        /// overwrites an earlier one, so the last matching rule wins. A JobNumber error also sets
        /// PQ.PolicyId from the text after a single hyphen. Unmatched errors are logged and
        /// returned unchanged, and every result ends with a line break.
        /// </summary>
        private string ParseErrors(string error, string userErrorMessage = "")
        {
            string customMessage = "";
            if (error.Contains("already exists on this coverable")) //DupCoverage
            {
                Logging.writeLog("There was a duplicate coverage: " + error, LogFileName);
                customMessage = error;
            }
            if (error.Contains("Invalid Combination of Producer Code"))
            {
                Logging.writeLog("There was an error with the entered credentials: " + error, LogFileName);
                Logging.writeLog($"USER ID: ({userId}) | PRODUCER CODE: ({producerCode.DisplayName})", LogFileName);
                customMessage = "The entered credentials weren't valid. Please confirm user id and producer code and try again.";
            }
            if (error.Contains("ISO Passport cannot be called"))
            {
                Logging.writeLog("There was an error with Heritage's ISO Passport: " + error, LogFileName);
                customMessage = "Heritage ran into an issue pulling data, please try again in a few minutes.";
            }
            if (error.Contains("JobNumber"))
            {
                Logging.writeLog("A JobNumber error was returned: " + error, LogFileName);
                string policyID = "";
                try
                {
                    // The id is taken only when the message splits into exactly two parts on a
                    // hyphen; otherwise the policy id stays empty and the message ends with
                    // nothing after the colon.
                    string[] arrMsg = error.Split('-');
                    if (arrMsg.Length == 2)
                        policyID = arrMsg[1].Trim();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while trying to get Policy ID from Error Message: " + ex.Message, LogFileName);
                }

                if (!string.IsNullOrWhiteSpace(userErrorMessage))
                    Logging.writeLog("JobNumber Error Details: " + userErrorMessage, LogFileName);
                PQ.PolicyId = policyID;
                customMessage = "The carrier requires this quote to be finished on site. Please use the included policy ID to find your quote in Producer Engage: " + policyID;
            }
            if (error.ToUpper().Contains("THE 'COUNTY' PROPERTY OF TYPE 'STRING' CANNOT BE BLANK"))
            {
                Logging.writeLog("County was submittes a blank, possibly due to prior address: " + error, LogFileName);
                customMessage = "County cannot be blank. Please check Prior Address, Client Address, and Property Address to make sure county is filled in.";
            }
            if (error.Contains("The upstream server is timing out"))
            {
                Logging.writeLog("There was an error with Heritage's server: " + error, LogFileName);
                customMessage = "Heritage is having connection issues, please try again in a few minutes.";
            }
            if (error.Contains("The 'carrier' property of type 'string' cannot be blank"))
            {
                customMessage = "Current Carrier cannot be blank when Currently Insured is set to Yes.";
            }
            if (error.Contains("The 'policyNumber' property of type 'string' cannot be blank"))
            {
                customMessage = "Current Policy Number cannot be blank when Currently Insured is set to Yes.";
            }
            if(error?.ToLower().Contains("not loaded") == true && error?.ToLower().Contains("please contact support") == true) //HeritageOutage
            {
                customMessage = heritageOutageMsg;
            }

            if (string.IsNullOrWhiteSpace(customMessage))
            {
                Logging.writeLog("Error Message: " + error, LogFileName);
                customMessage = error;
            }

            return customMessage + Environment.NewLine;
        }
        /// <summary>
        /// Returns an empty string when the properties are null, and logs that case.
        /// </summary>
        private string GetErrorIdFromDetailProperties(Heritage.DetailProperties properties)
        {
            string errorId = "";
            if (properties != null)
            {
                try
                {
                    errorId = properties.Id;
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while trying to get property details: " + ex.Message, LogFileName);
                }
            }
            else
            {
                Logging.writeLog("The properties field in error details does not exist.", LogFileName);
            }

            return errorId;
        }

        private string GetErrorTypeFromDetailProperties(Heritage.DetailProperties properties)
        {
            string errorType = "";
            if (properties != null)
            {
                try
                {
                    errorType = properties.Type;
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while trying to get property details: " + ex.Message, LogFileName);
                }
            }
            else
            {
                Logging.writeLog("The properties field in error details does not exist.", LogFileName);
            }

            return errorType;
        }

        /// <summary>
        /// FL HO3, HO6 and tenant-occupied DP3 send no PPRC. Everywhere else the coverage follows
        /// the user's replacement-cost checkbox.
        /// </summary>
        private Heritage.Coverage GetPPRC()
        {
            if (state == "FL")
            {
                if (HO3 || HO6 || (DP3 && occupancy?.Code == "Tenant"))
                    return null;
            }
            return CreateCoverage(CoverageType.PPRC, ho.OptionalPersonalPropertyReplacementCost);
        }

        /// <summary>
        /// NC HO3 sends nothing, and FL sends nothing unless EandS is set. Otherwise the
        /// endorsement follows the dog liability checkbox.
        /// </summary>
        private Heritage.Coverage GetAnimalLiability()
        {
            if ((state == "NC" && HO3) || (state == "FL" && !EandS))
                return null;
            return CreateCoverage(CoverageType.AnimalLiability, ho.DogLiability);
        }

        /// <summary>
        /// Sent by its literal id as a flag coverage only for the listed state and form pairs when
        /// requested. Its id matches GetCoverageId's NC personal injury id.
        /// </summary>
        private Heritage.Coverage GetPersonalInjury()
        {
            if (!ho.PersonalInjuryCoverage)
                return null;
            if ((state == "NC" && (HO3 || HO5 || HO6)) || (state == "FL" && (HO3 || HO6 || EandS)) || (state == "CA" && HO3))
                return CreateCoverage("HHPPersonalInjury");
            return null;
        }

        /// <summary>
        /// NC DP3 always sends fungi coverage as a flag with no terms. Other cases send a chosen
        /// limit whose term suffix is Limit for DP3 and SecLimit otherwise, and states outside the
        /// fungi lists get null.
        /// </summary>
        private Heritage.Coverage GetFungiMoldCoverage()
        {
            if(state == "NC" && DP3)
                return CreateCoverage(CoverageType.FungiMold, true);
            else
            {
                string cvIdAppend = "SecLimit";
                if (DP3)
                    cvIdAppend = "Limit";
                return CreateChoiceValueCoverage(CoverageType.FungiMold, GetFungiMoldChoiceValue(ho.FungusMold), cvIdAppend);
            }    
        }

        /// <summary>
        /// Screened enclosure limits are FL only and never for HO5. DP3 rounds up to the next
        /// offered amount, e.g. $15,000 becomes 20000usd, while other forms use named codes for
        /// each listed amount. $0 and unknown amounts return null.
        /// </summary>
        private Heritage.CodeName CreateScreenedEnclosure(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted) || state != "FL" || HO5)
                return null;
            if (DP3)
            {
                switch (submitted)
                {
                    case "$0":
                        return null;
                    case "$5,000":
                    case "$10,000":
                        return CreateCodeName("10000usd");
                    case "$15,000":
                    case "$20,000":
                        return CreateCodeName("20000usd");
                    case "$25,000":
                    case "$30,000":
                        return CreateCodeName("30000usd");
                    case "$40,000":
                        return CreateCodeName("40000usd");
                    case "$50,000":
                        return CreateCodeName("50000usd");
                    default:
                        return null;
                }
            }
            switch (submitted)
            {
                case "$0":
                    return null;
                case "$5,000":
                    return CreateCodeName("FiveThousandusd");
                case "$10,000":
                    return CreateCodeName("TenThousandusd");
                case "$15,000":
                    return CreateCodeName("FifteenThousandusd");
                case "$20,000":
                    return CreateCodeName("TwentyThousandusd");
                case "$25,000":
                    return CreateCodeName("TwentyFiveThousandusd");
                case "$30,000":
                    return CreateCodeName("ThirtyThousandusd");
                case "$40,000":
                    return CreateCodeName("FortyThousandusd");
                case "$50,000":
                    return CreateCodeName("FiftyThousandusd");
            }
            return null;
        }

        /// <summary>
        /// Raises a submitted dwelling amount to the minimum for the state and form. For example,
        /// FL HO3 in Palm Beach submitted at 300,000 is sent as 400,000. States and forms without a
        /// minimum keep the parsed amount. The result is the integer as text.
        /// </summary>
        private string GetMinCovA(string submitted)
        {
            int minCovA = 0;
            switch (state)
            {
                case "MD":
                case "VA":
                case "DE":
                    if (HO6)
                        minCovA = 5000;
                    else if (HO3 || HO5)
                        minCovA = 250000;
                    break;
                case "CT":
                case "MA":
                case "NJ":
                case "NY":
                case "RI":
                    if (HO6)
                        minCovA = 5000;
                    else if (HO3 || HO5)
                        minCovA = 300000;
                    break;
                case "NC":
                    if (HO6)
                        minCovA = 25000;
                    else if (HO3 || HO5)
                        minCovA = 300000;
                    break;
                case "HI": //no DP3
                    if (HO6)
                        minCovA = 25000;
                    else if (HO3)
                        minCovA = 200000;
                    break;
                case "FL":
                    if (HO6)
                        minCovA = 25000;
                    else if (HO3 || EandS)
                    {
                        // This reads the county field that SetAddressInformation set, so these
                        // counties are matched without regard to case.
                        if (county.ToUpper() == "BROWARD" || county.ToUpper() == "MIAMI-DADE" || county.ToUpper() == "PALM BEACH")
                            minCovA = 400000;
                        else
                            minCovA = 250000;
                    }
                    break;
                case "SC":
                    if (HO6)
                        minCovA = 20000;
                    else if (HO3 || HO5)
                        minCovA = 200000;
                    break;
                case "MS": //no DP3
                    if (HO3)
                        minCovA = 200000;
                    break;
                case "AL":
                case "GA":
                    if (HO6)
                        minCovA = 20000;
                    else if (HO3)
                        minCovA = 200000;
                    break;
                case "CA": //no DP3
                    if (HO3)
                        minCovA = 400000;
                    break;
            }
            int covAAsInt = CF.ConvertStringToInteger(submitted);
            if (minCovA > 0 && covAAsInt < minCovA) //if min is not found, is return default, and the submitted is less than the default, set it to default
                covAAsInt = minCovA;
            return covAAsInt.ToString();
        }

        /// <summary>
        /// The exclusion is dropped outside FL or when water backup was requested, and is sent only
        /// when the exclusion checkbox is set. The id changes for DP3.
        /// </summary>
        private Heritage.Coverage GetWaterDamageExclusion(string state, bool waterDamageExclusion, bool waterBackup)
        {
            if (state != "FL" | waterBackup)
                return null;
            string covId = "HHPWaterDamageExc";
            if (DP3)
                covId = "HHPWaterDamageExcDP3";
            return CreateCoverage(covId, waterDamageExclusion);
        }

        /// <summary>
        /// Tells the option lists' two encodings apart by length. A value under three characters is
        /// a percentage, e.g. "2" becomes "2%". Anything longer is formatted as whole currency in
        /// the current culture, e.g. "2500" becomes "$2,500" under a US culture.
        /// </summary>
        private string GetPercentOrDollar(string submitted)
        {
            if (submitted.Count() < 3)
                return submitted + "%";
            return string.Format($"{CF.ConvertStringToInteger(submitted):C0}");
        }
        #endregion
    }

    #endregion
}
