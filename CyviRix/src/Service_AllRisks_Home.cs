/*
 * Turns a client and home record into a JSON rating request for one property carrier, posts it
 * over RestSharp, and turns the reply into quotes or a zero quote. CarrierSpecificTranslator fills
 * the many string fields. GetFormType must run before GetStories, the HO6 checks and GetUsageType,
 * because it sets the form flags and formType that they read. GetToken fills the token field,
 * which CreateRequestObject and CreateRestRequest copy into the body and header.
 * ParseForCarrierResults can set retry, and PerformWebService then runs the whole exchange once
 * more. GetDefaults decides stagingEnv, which picks the URLs, the credentials and whether the
 * token is cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CyviRix.AllRisks;
using CyviRix.EllaNia;
using RestSharp;
using System.Security.Policy;

namespace CyviRix
{
    /// <summary>
    /// Carrier-specific overrides of the ServicePropertyCarrier hooks. Per-quote state lives in
    /// instance fields that the translator, the request builder and the response parser share, so
    /// one instance serves one quote run.
    /// </summary>
    internal class Service_AllRisks_Home : CyviRix.Automation.ServicePropertyCarrier
    {
        /// <summary>
        /// Last request object built by CreateRequestObject; kept only as a field, and the
        /// serialized JSON is what gets sent.
        /// </summary>
        private CyviRix.AllRisks.Request quoteRequest;
        /// <summary>
        /// Set only when the token service answers with an XML error message; PerformWebService
        /// then stops before calling the base flow.
        /// </summary>
        private bool tokenError = false;
        /// <summary>
        /// Policy form flags. GetFormType sets at most one to true, and coverage defaults, loss
        /// settlement and description text branch on them.
        /// </summary>
        private bool HO3 = false, HO6 = false, HO8 = false, DP1 = false, DP3 = false, HO5 = false;
        /// <summary>
        /// True when the agency has no portal username and the default logins are used; the quote
        /// link then points to the account login page and messages ask the agent to create an
        /// account.
        /// </summary>
        private bool useAgencyRegistrationURL = false;
        /// <summary>
        /// Read from carrier defaults in GetDefaults. It switches both URLs and the credential
        /// source, and in staging a new token is requested instead of being read from or saved to
        /// the shared token store.
        /// </summary>
        private bool stagingEnv = false;
        /// <summary>
        /// Set by ParseForCarrierResults when a stale risk ID should be dropped and the quote
        /// resent; PerformWebService reads it after the base call returns.
        /// </summary>
        private bool retry = false;
        /// <summary>
        /// Guards the single resend so that a second "retry" cannot recurse again.
        /// </summary>
        private bool requoted = false;

        /// <summary>
        /// Scratch position of the first space, reused for the mailing and the property address
        /// splits.
        /// </summary>
        private int index;
        private string networkUsername;
        private string networkPassword;
        private string quoteText, theQuote;
        private string token, formType, riskID, customerID, typeOfInsurance,
            policyEffectiveDate, entityType, entityName, principles,
            dateOfBirth, propertyAddressNumber, propertyAddressName,
            mailingAddressNumber, mailingAddressName, phoneNumber,
            arsonFraudBankruptcyRepo, principlesDesc, coverageA, business, animalBiteHistory,
            alarmType, siding, condoFloor, constructionType, additionalInterestCount,
            distanceToCoast, yearBuilt,
            electricalType, fireHydrant, fireStation, heatingYear, plumbingYear, electricalYear, roofYear, heatingType,
            openingProtection,
            employees, heldInTrust, sprinklers, knobAndTubeOrLessThan100Amps, insuranceCancelled, units,
            occupancy, plumbingType, protectionClass, roofWallConnection,
            roofShape, roofBrace, roofMaterial, secondaryWaterResistance,
            stories, pool, poolFence, purchaseDate, renovation, newConstruction, renovationCost, vacantDate, renovationStartWithin3Months, hasRenovationStarted,
            estimatedCompletionDate, purchaseAmount, purchaseDurationInfo, recentPurchase, agentPortalUserName, agentPortalPassword,
            lossSettlementType, policyTerm, businessType, numberOfChildren,
            waterHeaterYear, lapseInCoverage, lastDateOfCoverage, rentedForTwoNights;

        /// <summary>
        /// Per-carrier values copied from the current carrier in the response loop, so that
        /// GetCurrentCoverages can read them without parameters.
        /// </summary>
        private string responseWindExclude, responseAOPDed, responseWindDed;


        public override string CarrierName
        {
            get { return "All Risks"; }
        }

        public override Guid Carrier_Id
        {
            get { return new Guid("a0ff3a6b-33b1-11ea-b9f6-000d3a7ae61a"); }
        }

        /// <summary>
        /// This is the Endpoint_Id that stores the Token
        /// </summary>
        public override Guid Endpoint_Id
        {
            get
            {
                return new Guid("f922dd2e-421f-457e-a6f1-bbb1d5625177");
            }
        }

        /// <summary>
        /// Same switch as GetSubmitURL: stagingEnv picks the test host, otherwise the production
        /// host.
        /// </summary>
        protected string GetTokenURL()
        {
            if (stagingEnv)
                return "https://alrcommonservice.uat.solartis.net/CommonServiceV2_1/AuthenticationServiceV2/requestService";
            else
                return "https://qhauthapi.ga.solartis.net/CommonServiceV2_1/AuthenticationServiceV2/requestService";
        }

        protected override string GetSubmitURL()
        {
            if (stagingEnv)
                return "https://belmeroint.uat.solartis.net/DroolsV4_4/DroolsService/FireEventV3";
            else
                return "https://qhrateapi.ga.solartis.net/DroolsV4_4/DroolsService/FireEventV3";
        }

        public override CyviRix.Automation.ServiceFormat GetServiceFormat()
        {
            return CyviRix.Automation.ServiceFormat.JSON;
        }

        public Service_AllRisks_Home(CyviRix.Client C, CyviRix.HO H, bool HandsFree = false, CyviRix.TreeNodeClass TreeNode = null) : base(C, H, HandsFree, TreeNode)
        {

        }

        /// <summary>
        /// Loads carrier defaults only when none are cached yet. Only the listed agencies can turn
        /// on staging; for every other agency stagingEnv keeps its false initial value.
        /// </summary>
        protected override void GetDefaults()
        {
            if (CarrierDefaults == null)
                CarrierDefaults = CyviRix.EllaNia.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR235403384705")) //QR - BelmeRo Sandbox
            {
                // TryParse writes false when the default is missing or is not "true"/"false", so a
                // bad value falls back to production.
                bool.TryParse(CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "AllRisksUAT")?.DefaultValue, out stagingEnv);
            }
        }

        /// <summary>
        /// Gets a token, runs the base request/response cycle, then repeats once if the parser
        /// asked for a retry.
        /// </summary>
        protected override void PerformWebService()
        {
            // The local shadows the field, but GetToken also writes the field, which is what the
            // request builder reads.
            string token = GetToken();
            // A blank token alone does not stop the run; the run stops only when GetToken already
            // reported a zero quote through tokenError.
            if (string.IsNullOrWhiteSpace(token) && tokenError)
                return;

            base.PerformWebService();

            // On the second pass requoted is already true, so at most two requests go out per
            // instance.
            if (retry && !requoted)
            {
                requoted = true;
                PerformWebService();
            }

        }

        /// <summary>
        /// Returns the stored token to All Risks.  If there is none, a new token is requested and stored.
        /// </summary>
        /// <returns></returns>
        protected override string GetToken()
        {
            // Outside staging, the shared store is checked first, so a token saved by an earlier
            // run within its 24 hour lifetime is reused and no login request is made.
            if (!stagingEnv)
                token = CyviRix.EllaNia.QRFrontDoorClient.GetAPI_Token(Endpoint_Id).Token;
            // In staging the field may still hold the token from the first pass, so a retry reuses
            // it.
            if (!string.IsNullOrWhiteSpace(token))
                return token;
            // Login body; the network credentials come from GetNetworkCredentials, which the
            // translator has to have run.
            AuthenticationRequest AR = new AuthenticationRequest()
            {
                ServiceRequestDetail = new ServiceRequestDetail
                {
                    ServiceRequestVersion = "2.0",
                    OwnerId = "5",
                    ResponseType = "json",
                },
                UserCredential = new ServiceUserCredential()
                {
                    UserName = networkUsername,
                    Password = networkPassword,
                }
            };

            string toJson = CyviRix.AllRisks.Serialize.ToJson(AR);
            // Keeps only the digits of the local time text, so the file name carries a timestamp
            // without separators; request and response files share this stamp.
            string time = CF.GetNumbersOnly(DateTime.Now.ToString());
            string requestFileName = CarrierName + "_TokenRequest_" + client.NameLast + "_" + client.NameFirst + "_" + time + ".json";
            requestFileName = requestFileName.Replace(" ", "");
            string requestFile = Path.Combine(requestFolder, requestFileName);
            // The request log on disk gets the password replaced by asterisks; the request
            // actually posted below is serialized again without masking.
            File.WriteAllText(requestFile, MaskSecret(toJson, networkPassword));
            
            // A separate client on the authentication URL; the quote request later uses
            // CreateRestClient on the submit URL.
            var restClient = new RestClient(GetTokenURL());
            RestRequest request = new RestRequest(RestSharp.Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json; charset=utf-8", CyviRix.AllRisks.Serialize.ToJson(AR), ParameterType.RequestBody);
            IRestResponse response = restClient.Execute(request);

            // An XML reply is treated as a possible error; if it has no Message element, parsing
            // falls through to the JSON path below.
            if (response?.ContentType.Contains("xml") == true)
            {
                XDocument doc = XDocument.Parse(response?.Content);
                string error = doc?.Descendants()?.FirstOrDefault(x => x.Name == "Message")?.Value;

                // The first element named Message anywhere in the document is used as the zero
                // quote text shown to the user.
                if (!string.IsNullOrWhiteSpace(error))
                {
                    Logging.writeLog(response?.Content, LogFileName);
                    CreateZeroQuote(error, "", "", "");
                    valid = false;
                    tokenError = true;
                    return "";
                }
            }
            // JSON reply; the raw content is also written to the response folder for later
            // inspection.
            CyviRix.AllRisks.AuthenticationResponse AREResponse = CyviRix.AllRisks.AuthenticationResponse.FromJson(response.Content);

            string responseFileName = CarrierName + "_" + client.NameLast + "_" + client.NameFirst + "_" + time + "_Resp_Token.json";
            responseFileName = responseFileName.Replace(" ", "");

            string responseFile = Path.Combine(responseFolder, responseFileName);
            File.WriteAllText(responseFile, response.Content);

            token = AREResponse.Token;
            // Only non-blank production tokens are stored, with a lifetime of 24 hours from now in
            // UTC, so later runs skip the login.
            if (!string.IsNullOrWhiteSpace(token) && !stagingEnv)
            {
                API_Token api_token = new API_Token()
                {
                    Endpoint_Id = Endpoint_Id,
                    Token = token,
                    Expires = DateTime.UtcNow.AddHours(24)
                };

                CyviRix.EllaNia.QRFrontDoorClient.AddAPI_Token(api_token);
            }
            return token;
        }

        /// <summary>
        /// Replaces every occurrence of the secret in the text with eight asterisks. With text
        /// {"Password":"abc"} and secret "abc" the result is {"Password":"********"}. An empty text
        /// or secret returns the text unchanged.
        /// </summary>
        private static string MaskSecret(string text, string secret)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(secret))
                return text;
            return text.Replace(secret, "********");
        }

        /// <summary>
        /// Copies the fields prepared by CarrierSpecificTranslator, plus the token from GetToken,
        /// into the request and fills the remaining answers with constants. It must run after both.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // Mailing-address parts come from the client record and risk-address parts from the
            // home record; the street number/name pairs are the splits made in the translator.
            quoteRequest = new CyviRix.AllRisks.Request()
            {
                ServiceRequestDetail = new ServiceRequestDetail()
                {
                    ServiceRequestVersion = "1.0",
                    OwnerId = "5",
                    LanguageCode = "en",
                    UserName = networkUsername,
                    RegionCode = "US",
                    ResponseType = "json",
                    ServiceResponseVersion = "",
                    Token = token
                },
                UserName = networkUsername,
                UserRole = "UNDERWRITER_MANAGER",
                OwnerId = "5",
                BillingType = "DirectBill",
                TypeOfInsurance = typeOfInsurance,
                AgentPortalUserName = agentPortalUserName,
                AgentPortalPassword = agentPortalPassword,
                CustomerType = entityType,
                CustomerID = customerID,
                RiskID = riskID,
                TrustLlcName = entityName,
                CustomerDob = dateOfBirth,
                CustomerFName = client.NameFirst,
                CustomerLName = client.NameLast,
                CustomerPhoneNumber = phoneNumber,
                CustomerStreetName = mailingAddressName,
                CustomerStreetNumber = mailingAddressNumber,
                CustomerAddressLine2 = client.Address2,
                CustomerCity = client.City,
                CustomerCounty = client.County,
                CustomerCountry = client.Country,
                CustomerStateRegion = client.State,
                CustomerZipCode1 = client.Zip,
                CustomerZipCode2 = "",
                ArsonFraud = arsonFraudBankruptcyRepo,
                RiskStreetName = propertyAddressName,
                RiskStreetNumber = propertyAddressNumber,
                RiskCounty = ho.County,
                RiskAddress2 = ho.Address2,
                RiskCity = ho.City,
                RiskCountry = "United States",
                RiskState = ho.State,
                RiskZipCode1 = ho.Zip,
                RiskZipCode2 = "",
                CustomerPrinciples = principles,
                CustomerPrinciplesDesc = principlesDesc,
                HighProfileIndividual = "N",
                EventName = "InvokeBelmeRo",
                CoverageA = coverageA,
                LossSettlementType = lossSettlementType,
                TermInMonths = policyTerm,
                PolicyForm = formType,
                AdditionalInterestCount = additionalInterestCount,
                QuoteEffectiveDate = policyEffectiveDate,
                QuoteType = "NEW_BUSINESS",
                AlarmType = alarmType,
                AnimalBiteHistory = animalBiteHistory,
                ChildCareOtherBusiness = business,
                BusinessType = businessType,
                ChineseDryWall = "",
                CladdingType = siding,
                CondoUnitLocation = condoFloor,
                ConstructionType = constructionType,
                DistanceFromCoastalWater = distanceToCoast,
                DtcFieldType = "Miles",
                YearBuilt = yearBuilt,
                ElectricServiceType = electricalType,
                Fasteners = "Unknown",
                FireHydrant = fireHydrant,
                FireStation = fireStation,
                GuttersPresent = "Unknown",
                HeatingUpdatedYear = heatingYear,
                HeatingType = heatingType,
                OpeningProtection = openingProtection,
                InsuredEmployee = employees,
                InsuredResidence = "",
                InteriorSprinkler = sprinklers,
                IsListOnHistoricPlace = "N",
                IsWiringLessThan100Amps = knobAndTubeOrLessThan100Amps,
                LocationCancelledPreviously = insuranceCancelled,
                CancelledByPriorCarrier = insuranceCancelled,
                LapseInCoverage = lapseInCoverage,
                LastDateOfCoverage = lastDateOfCoverage,
                GreaterThan10Acres = "No",
                DeveloperSpecHome = "No",
                RentedFor2Nights = rentedForTwoNights,
                RentedForOtherPurpose = "N",
                NumberOfChildren = "N/A",
                NumberOfFamilies = units,
                OccupancyType = occupancy,
                PlumbingType = plumbingType,
                PlumbingUpdatedYear = plumbingYear,
                WaterHeaterUpdateYear = waterHeaterYear,
                WaterHeaterUpdateType = "Full",
                PlumbingUpdateType = "Full",
                HeaterSourceUpdateType = "Full",
                RoofingUpdateType = "Full",
                WiringUpdateType = "Full",
                ProtectionClass = protectionClass,
                ProtectionMissilesSize = "Unknown",
                RentedResidence = "N",
                FireResponseTime = "Y",
                RoofAnchor = roofWallConnection,
                RoofBrace = roofBrace,
                RoofParapets = "Unknown",
                RoofShape = roofShape,
                RoofSlope = "Unknown",
                RoofCovering = roofMaterial,
                RoofingUpdatedYear = roofYear,
                SecondaryWaterResistance = secondaryWaterResistance,
                SquareFeet = ho.SquareFeet,
                NumOfStories = stories,
                SwimmingPoolOnPremises = pool,
                SwimmingPoolFenceType = poolFence,
                TourConducted = "N",
                WindRating = "Unknown",
                WiringUpdatedYear = electricalYear,
                DateOfPurchase = purchaseDate,
                PurchaseDurationInfo = purchaseDurationInfo,
                ExtendOfRenovation = newConstruction,
                IsNewConstructionOrRenovation = newConstruction,
                VacantPurchasedAmount = purchaseAmount,
                RecentPurchasedLocation = recentPurchase,
                RenovationCompleted = "N",
                IntentionForProperty = "Insured will occupy the property",
                IsLicensedContractor = "",
                VacantDate = vacantDate,
                RenovationCost = renovationCost,
                LicensedRenovator = "",
                PropertyLockedFencedBoarded = "",
                PropertyToSellRent = "",
                RenovationStartedMonths = renovationStartWithin3Months,
                HasRenovationStarted = hasRenovationStarted,
                RenovationEstimatedEndDate = estimatedCompletionDate,
                RenovationOperations = "",
                IsRenovationsPerformed = ""

            };

            // The JSON written to requestFileName has the agent portal password masked; the
            // unmasked string is what is returned for sending.
            string toJson = CyviRix.AllRisks.Serialize.ToJson(quoteRequest);
            File.WriteAllText(requestFileName, MaskSecret(toJson, agentPortalPassword));
            return toJson;
        }

        /// <summary>
        /// The token travels both in the body (ServiceRequestDetail.Token) and in the Token header,
        /// so both must come from the same GetToken call.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest(RestSharp.Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("EventName", "InvokeBelmeRo");
            request.AddHeader("OwnerId", "5");
            request.AddHeader("Token", token);
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return request;
        }

        protected override RestClient CreateRestClient()
        {
            return new RestClient(GetSubmitURL());
        }
        /// <summary>
        /// Three outcomes: a blank or unparsable reply gives a zero quote; a reply without carriers
        /// gives a zero quote or a one-time retry; a reply with carriers gives one quote per
        /// carrier.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            CyviRix.AllRisks.Response response = null;
            // Blank content skips parsing entirely; result and the zero quote text tell the user
            // nothing came back.
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("The response returned was blank.", LogFileName);
                result = "Blank response";
                CreateZeroQuote("There was no premium returned with the response.", "", pqMessages);
            }
            else
            {
                
                // Parse errors are only logged here, and the null check below turns them into the
                // "Parsing Error" zero quote.
                try
                {
                    response = CyviRix.AllRisks.Response.FromJson(rContent);
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while parsing the response: " + ex.Message, LogFileName);
                }
                if (response == null)
                {
                    Logging.writeLog("The response is null", LogFileName);
                    result = "Parsing Error";
                    CreateZeroQuote("There was an error reading the response. No quote available at this time.", "", pqMessages);
                }                
                else if (response?.CarrierList == null || response.CarrierList?.Length < 1)
                {                    
                    // Starts from the service's own message; rule messages are appended to
                    // pqMessages, one per line, while the summary gets a fixed hint.
                    string message = response?.ResponseMessage;

                    try
                    {
                        // Policy ID and quote link are saved even on failure, so the user can
                        // still open the risk the service created.
                        if (response?.RuleList?.Length > 0)
                        {
                            message += " Missing Required Fields, check Msgs for details.";
                            foreach (RuleMessage rule in response.RuleList)
                            {
                                pqMessages = pqMessages + rule.RuleMsg + Environment.NewLine;
                            }
                        }
                        //Save PolicyNumber
                        PQ.PolicyId = response?.RiskID;
                        PQ.urlQuote = response?.NavigationURL;
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error while checking for required fields: " + ex.Message, LogFileName);
                    }
                   

                    // Stores the returned customer and risk IDs on the home record when resending,
                    // or when the record had none and the reply has at least one. A later run then
                    // sends them back through riskID and customerID.
                    if (retry || (string.IsNullOrWhiteSpace(ho.AllRisksCustomerId) && string.IsNullOrWhiteSpace(ho.AllRisksRiskId) && (!string.IsNullOrWhiteSpace(response.CustomerID) || !string.IsNullOrWhiteSpace(response.RiskID))))
                    {
                        ho.AllRisksCustomerId = response?.CustomerID;
                        ho.AllRisksRiskId = response?.RiskID;
                        PQ.PolicyId = response?.RiskID;
                        CyviRix.EllaNia.QRFrontDoorClient.SaveLeadOptions(ho, client, null);
                    }

                    // Only for the listed agencies: a first pass that reused a saved risk ID
                    // starting with "7" and got exactly the no-carriers message clears both IDs
                    // and returns without a zero quote. The non-blank check makes Substring(0, 1)
                    // safe.
                    if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId)|| QRGlobals.agency.QRId == "QR235403384705") //QR - BelmeRo Sandbox
                    {
                        //they have sent us a refreshed riskid that is valid but due to the grace period we need to try that one out
                        if (!retry && message == "No carriers available for the provided risk." && !string.IsNullOrWhiteSpace(riskID) && riskID.Substring(0, 1) == "7")
                        {
                            riskID = "";
                            customerID = "";
                            retry = true;
                            return;
                        }
                    }

                    // A reply without carriers and without a message still gets a readable reason.
                    if (string.IsNullOrWhiteSpace(message))
                    {
                        message = "No carriers available for the provided risk.";
                    }
                    // With default logins the link is replaced by the account login page,
                    // overwriting the NavigationURL saved above.
                    if (useAgencyRegistrationURL)
                    {
                        message += " Open Quote to Create an Account";
                        PQ.urlQuote = "https://agents.allrisks.com/account/user/login";
                    }
                    // result is set after the zero quote; the text is the same for every
                    // no-carrier outcome.
                    CreateZeroQuote(message, "", pqMessages);
                    result = "Error from VIP Quote";
                }
                else
                {


                    try
                    {
                        int count = 0;//this is just to provide a count for if there are mutliple quotes returned
                        // These notes are added once per reply, before the loop, so every quote
                        // created from this reply shares them.
                        pqMessages += "All Risks uses default values for Coverages and Deductibles to get a quote. \r\n\r\n";
                        pqMessages = pqMessages + "Premium subject to change once quote is opened and Reports are run." + Environment.NewLine + Environment.NewLine;

                        if (useAgencyRegistrationURL)
                        {
                            pqMessages += "Default logins were used to get a quote. In order to bind, open the site by clicking the All Risks button on the quote and Create an Account.\n";
                        }

                        // Unlike the no-carrier path, IDs are saved here whenever the reply has
                        // one, replacing any saved IDs.
                        if (!string.IsNullOrWhiteSpace(response.CustomerID) || !string.IsNullOrWhiteSpace(response.RiskID))
                        {
                            ho.AllRisksCustomerId = response.CustomerID;
                            ho.AllRisksRiskId = response.RiskID;                            
                            CyviRix.EllaNia.QRFrontDoorClient.SaveLeadOptions(ho, client);
                        }

                        // Each carrier entry becomes its own quote on the shared PQ object. The
                        // wind and AOP values are copied into fields first because
                        // GetCurrentCoverages reads them from there.
                        foreach (Carrier Carrier in response?.CarrierList)
                        {
                            responseWindExclude = Carrier?.WindExclude;
                            responseAOPDed = Carrier?.AOPDeductible;
                            responseWindDed = Carrier?.WindDeductible;

                            // Coverages are recomputed per carrier so each quote carries that
                            // carrier's deductibles.
                            GetCurrentCoverages();

                            PQ.PolicyId = response?.RiskID;
                            if (!useAgencyRegistrationURL)
                                PQ.urlQuote = response?.NavigationURL;
                            else
                                PQ.urlQuote = "https://agents.allrisks.com/account/user/login";
                            string CompanyName = Carrier?.CompanyName;
                            // Formats with at least two decimals and an optional whole part:
                            // "1234.5" becomes "1234.50", and 0.5 becomes ".50".
                            string PremiumText = CF.ConvertStringToDouble(Carrier?.TotalPremium).ToString("#.#0");
                            // Description picks a vacant or builders risk reminder from the
                            // occupancy text, and the default-login variant adds the account hint.
                            // For a company name N with vacant occupancy and agency logins,
                            // addDesc is "N: Verify Vacant Property info on Underwriting Page.".
                            if (useAgencyRegistrationURL)
                            {
                                if (occupancy.Contains("Vacant"))
                                    addDesc = CompanyName + ": Verify Vacant Property info on Underwriting Page. Open Quote to Create an Account";
                                else if (occupancy.Contains("Builders Risk"))
                                    addDesc = CompanyName + ": Verify Builder's Risk info on Underwriting Page. Open Quote to Create an Account";
                                else
                                    addDesc = CompanyName + ". Open Quote to Create an Account";
                            }
                            else
                            {
                                if (occupancy.Contains("Vacant"))
                                    addDesc = CompanyName + ": Verify Vacant Property info on Underwriting Page.";
                                else if (occupancy.Contains("Builders Risk"))
                                    addDesc = CompanyName + ": Verify Builder's Risk info on Underwriting Page.";
                                else
                                    addDesc = CompanyName;
                            }


                            // The wind exclusion prefix goes in front of whatever text was chosen,
                            // so the example above becomes " X-Wind - N: Verify Vacant…".
                            if(Carrier.WindExclude == "Yes")
                            {
                                addDesc = " X-Wind - " + addDesc;
                            }

                            // The DP1 note is appended last, after the wind prefix.
                            if (DP1)
                                addDesc += ". Select ACV when Bridging to select DP1.";

                            PQ.PremiumText = PremiumText;
                            // CreateQuote uses the PQ values and addDesc set in this iteration;
                            // count is incremented but not read.
                            CreateQuote();
                            count++;
                        }
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error while getting returned carrier: " + e.Message, LogFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Fills PQ coverage limits from coverageA by form, then layers on the wind exclusion and
        /// the deductibles from the current carrier fields.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // The condition equals HO3 || HO5 || HO8; those forms get percentage-based B, C and D.
            if (!(HO3 == false && HO5 == false) || HO8)
            {
                PQ.CoverageA = coverageA.ToString();
                // Rounded up from coverageA. For coverageA "250000": B 10% = 25000, C 50% =
                // 125000, D 20% = 50000.
                PQ.CoverageB = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * .10).ToString());
                PQ.CoverageC = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * .50).ToString());
                PQ.CoverageD = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * .20).ToString());
                PQ.CoverageE = "300000";
                PQ.CoverageF = "1000";
                if (HO3)
                    PQ.AdditionalLawOrdinance = "10%";
            }
            else if (HO6)
            {
                // Condo form: only A comes from input, the other limits are fixed, with a lower
                // liability figure of 100000.
                PQ.CoverageA = coverageA.ToString();
                PQ.CoverageB = "0";
                PQ.CoverageC = "0";
                PQ.CoverageD = "0";
                PQ.CoverageE = "100000";
                PQ.CoverageF = "1000";
            }
            else if (DP1)
            {
                PQ.CoverageA = coverageA.ToString();
                PQ.CoverageB = "0";
                PQ.CoverageC = "0";
                PQ.CoverageD = "0";
                PQ.CoverageE = "300000";
                PQ.CoverageF = "1000";
            }
            else if (DP3)
            {
                // Dwelling form 3 gets B and D at 10% each and no contents: for 250000, B and D
                // are both 25000 and C is "0".
                PQ.CoverageA = coverageA.ToString();
                PQ.CoverageB = (CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * .10).ToString()));
                PQ.CoverageC = "0";
                PQ.CoverageD = (CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * .10).ToString()));
                PQ.CoverageE = "300000";
                PQ.CoverageF = "1000";
                PQ.AdditionalLawOrdinance = "10%";
            }

            // The exclusion lands on the hurricane field in Florida and on the wind/hail field
            // elsewhere; a non-blank wind deductible below overwrites the same field.
            if (responseWindExclude == "Yes")
            {
                if (ho.State == "FL")
                    PQ.HurricaneDeductible = "Excluded";
                else
                    PQ.WindHailDeductible = "Excluded";
            }

            // Replacement cost on personal property is turned off for the two actual-cash-value
            // forms, matching lossSettlementType in the translator.
            if (DP1 || HO8)
                PQ.OptionalPersonalPropertyReplacementCost = false;
            else
                PQ.OptionalPersonalPropertyReplacementCost = true;

            try
            {
                if (!string.IsNullOrWhiteSpace(responseAOPDed))
                {
                    // Keeps the part before the first dot, so "1000.00" becomes "1000"; a blank
                    // value leaves the previous PQ value in place.
                    PQ.AllOtherPerils = responseAOPDed.Split('.')[0];
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error while parsing AOP: " + ex.Message, LogFileName);
            }

            try
            {
                if (!string.IsNullOrWhiteSpace(responseWindDed))
                {
                    // Converts the carrier's dollar wind deductible into a percent of coverage A:
                    // "5000" on coverage A "250000" gives 5000 / 250000 * 100 = 2.
                    Double windDedPct = CyviRix.CommonFunctions.ConvertStringToDouble(CyviRix.CommonFunctions.GetNumbersOnly(responseWindDed)) / CyviRix.CommonFunctions.ConvertStringToDouble(coverageA) * 100;

                    if (ho.State == "FL")
                    {
                        PQ.HurricaneDeductible = windDedPct.ToString();
                    }
                    else
                    {
                        PQ.WindHailDeductible = windDedPct.ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error while parsing Wind Deductible: " + ex.Message, LogFileName);
            }
            // AOP is always passed through DeductibleFormatter, even when blank; the wind fields
            // only when they hold a value.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            if (!string.IsNullOrWhiteSpace(PQ.HurricaneDeductible))
                PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            if (!string.IsNullOrWhiteSpace(PQ.WindHailDeductible))
                PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);


        }

        /// <summary>
        /// Maps the client and home records into the request fields. Later steps depend on earlier
        /// ones: credentials before the token, the form type before stories, HO6 and usage, and
        /// occupancy before the vacant block.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // The agency's own portal login is used when present; otherwise default logins are
            // substituted and the registration flag is raised.
            agentPortalUserName = CLI?.Username;
            agentPortalPassword = CLI?.Password;

            if (!string.IsNullOrWhiteSpace(CLI?.Username))
            {
                useAgencyRegistrationURL = false;

            }
            else
            {

                GetNonAgentCredentials();
                useAgencyRegistrationURL = true;
            }

            // Network credentials feed both the token login and the request's UserName, so they
            // are loaded on every run.
            GetNetworkCredentials();

            // Previously saved IDs are sent back so the service updates the existing risk instead
            // of creating a new one.
            riskID = ho.AllRisksRiskId;
            customerID = ho.AllRisksCustomerId;
            typeOfInsurance = "";
            policyTerm = "12";

            // Besides returning the form code, GetFormType sets the form flags, typeOfInsurance
            // and, for vacant dwelling forms, a 6-month policyTerm. That is why the term check
            // below can be true even though "12" was just assigned.
            formType = GetFormType(ho.FormType);

            if(ho.RCE)
                pqMessages = pqMessages + "Carrier is VIP only and does not run the RCE." + Environment.NewLine;

            if (policyTerm == "6")
                pqMessages = pqMessages + "Policy Term: 6 months. " + Environment.NewLine;

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            // Effective dates more than 30 days away are pulled in to exactly 30 days from today.
            if(CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
            {
                policyEffectiveDate = System.DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");
            }

            entityType = GetEntityType(client.EntityType);

            // For non-person entities the client's name goes into the principals description, and
            // principals is "Y" only when a business is on the premises.
            if (entityType != "Person")
            {
                entityName = client.EntityName;
                if(ho.BusinessOnPremises == "Business")
                {
                    principles = "Y";
                }
                else
                {
                    principles = "N";
                }
                
                principlesDesc = client.NameFirst + " " + client.NameLast;
            }
            else
            {
                entityName = "";
                principles = "N";
                principlesDesc = "";
            }
            dateOfBirth = client.DateOfBirth;
            // Takes the first of the main, alternate and cell numbers whose digits number exactly
            // 10, so "(555) 123-4567" qualifies and a 7-digit number does not.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber) && CyviRix.CommonFunctions.GetNumbersOnly(client.PhoneNumber).Length == 10)
                phoneNumber = client.PhoneNumber;
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && CyviRix.CommonFunctions.GetNumbersOnly(client.PhoneNumberAlt).Length == 10)
                phoneNumber = client.PhoneNumberAlt;
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell) && CyviRix.CommonFunctions.GetNumbersOnly(client.PhoneCell).Length == 10)
                phoneNumber = client.PhoneCell;
            // With no usable number a fixed placeholder is sent so the request still has a phone
            // value.
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = "(555)123-1234";
            // Splits at the first space: "123 Main St" gives number "123" and name "Main St". With
            // no space, or a leading space (index 0), the whole address goes into the number and
            // the name is empty.
            index = client.Address.IndexOf(' ');
            if (index > 0)
            {
                mailingAddressNumber = client.Address.Substring(0, index).Trim();
                mailingAddressName = client.Address.Substring(index).Trim();
            }
            else
            {
                mailingAddressNumber = client.Address;
                mailingAddressName = "";
            }

            index = ho.Address.IndexOf(' ');
            if (index > 0)
            {
                propertyAddressNumber = ho.Address.Substring(0, index).Trim();
                propertyAddressName = ho.Address.Substring(index).Trim();
            }
            else
            {
                propertyAddressNumber = ho.Address;
                propertyAddressName = "";
            }

            additionalInterestCount = "0";
            // Coverage A keeps only its digits, so "$250,000" is sent as "250000";
            // GetCurrentCoverages reuses this value for its percentages.
            coverageA = CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageA);
            arsonFraudBankruptcyRepo = SetTrueFalseToYN(ho.underwriting.Bankruptcy);
            // Both "Business" and "Daycare" count as a business; the raw choice is then sent as
            // businessType.
            business = SetTrueFalseToYN(ho.BusinessOnPremises == "Business" || ho.BusinessOnPremises == "Daycare");
            if (business == "Y")
            {
                businessType = ho.BusinessOnPremises;
            }
            else
            {
                businessType = "";
            }
            animalBiteHistory = SetTrueFalseToYN(ho.underwriting.DogWithBiteHistory);
            alarmType = GetAlarmType(ho.BurglarAlarm, ho.FireAlarm);
            stories = GetStories(ho.Stories);
            siding = GetConstruction(ho.Construction);
            // GetConstruction just set constructionType; tall condos override it. Stories above 5
            // can only occur when GetStories passes through the raw value for a Condo structure.
            if (HO6)
            {
                if (CF.ConvertStringToInteger(stories) > 5)
                    constructionType = "Superior";
                if (!string.IsNullOrWhiteSpace(ho.Floor))
                    condoFloor = ho.Floor;
                else
                    condoFloor = "1";
            }
            else
            {
                condoFloor = "1";
            }
            // A missing coast distance is computed once and written back to the stored record, so
            // later runs reuse it.
            if (string.IsNullOrWhiteSpace(ho.MilesToCoast))
            {
                ho.MilesToCoast = CF.GetMilesToCoast(ho);
                CyviRix.EllaNia.QRFrontDoorClient.UpdateMilesToCoast(ho.Id, ho.MilesToCoast);
            }
            distanceToCoast = ho.MilesToCoast;
            yearBuilt = ho.YearBuilt;
            electricalType = GetElectricType(ho.ElectricalType);
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            fireStation = GetFireStation(ho.FireStation);
            // Each update year falls back to the year built when blank, so an unrenovated home
            // reports its original systems.
            if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
                heatingYear = ho.UpdateHeatingYear;
            else
                heatingYear = ho.YearBuilt;
            if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
                plumbingYear = ho.UpdatePlumbingYear;
            else
                plumbingYear = ho.YearBuilt;

            if (!string.IsNullOrWhiteSpace(ho.WaterHeaterYear))
                waterHeaterYear = ho.WaterHeaterYear;
            else
                waterHeaterYear = ho.YearBuilt;
            if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear))
                electricalYear = ho.UpdateElectricalYear;
            else
                electricalYear = ho.YearBuilt;
            if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
                roofYear = ho.UpdateRoofYear;
            else
                roofYear = ho.YearBuilt;
            heatingType = GetPrimaryHeatSource(ho.PrimaryHeatSource);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            employees = SetTrueFalseToYN(ho.underwriting.DomesticEmployee);
            heldInTrust = SetTrueFalseToYN(client.EntityType == "Trust");
            sprinklers = GetSprinklers(ho.Sprinklers);
            // "Y" for knob-and-tube wiring or for a service below 100 amps; "60 amps" yields 60
            // and therefore "Y".
            knobAndTubeOrLessThan100Amps = SetTrueFalseToYN(ho.ElectricalType == "Knob and Tube" || (!string.IsNullOrWhiteSpace(ho.underwriting.ElectricAmps) && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.underwriting.ElectricAmps)) < 100));
            insuranceCancelled = SetTrueFalseToYN(ho.underwriting.InsuranceCanceled);
            // This question takes full words, so the Y/N result is widened to "Yes"/"No".
            if (insuranceCancelled == "Y")
                insuranceCancelled = "Yes";
            else
                insuranceCancelled = "No";

            // A last coverage date is sent only with a lapse and only when the stored expiration
            // parses as a date.
            if(ho.AnyLapses == "Yes")
            {
                lapseInCoverage = "Yes";
                if (CF.IsDate(ho.PropertyCurrentPolicyExpDate))
                    lastDateOfCoverage = ho.PropertyCurrentPolicyExpDate;
                else
                    lastDateOfCoverage = "";
            }
            else
            {
                lapseInCoverage = "No";
                
            }


            // Both counts feed the "5+ units" test, which is reached only when the structure type
            // is none of the named types.
            int totalResidents = CF.ConvertStringToInteger(ho.UnitsInFirewall);
            int unitsInBldgDefault = CF.ConvertStringToInteger(ho.UnitsInBuilding);

            if (HO6)
            {
                units = "Single Family";
            }
            else
            {
                // Condo policies always report a single family. Otherwise named structure types
                // map directly ("Quadplex" is sent as "Fourplex"), and unnamed types fall back to
                // the counts: firewall units "6" gives "5+ units".
                if (ho.StructureType == "Single Family")
                    units = "Single Family";
                else if (ho.StructureType == "Duplex")
                    units = "Duplex";
                else if (ho.StructureType == "Triplex")
                    units = "Triplex";
                else if (ho.StructureType == "Quadplex")
                    units = "Fourplex";
                else if (totalResidents >= 5 || unitsInBldgDefault >= 5)
                    units = "5+ units";
                else
                    units = "Single Family";
            }


            occupancy = GetUsageType(ho.UsageType);
            // Only a short-term rental with a daily rental term answers yes to being rented for
            // two nights.
            if (occupancy == "Rental - Short Term/Seasonal" & ho.underwriting.RentalTerm == "Daily")
                rentedForTwoNights = "Y";
            else
                rentedForTwoNights = "N";
            plumbingType = GetPlumbingType(ho.PlumbingType);
            // A far fire station forces class 10 whatever was entered; a far hydrant caps the
            // class at 9 or 10. A hydrant beyond 1000 feet with class "8" sends "9", and with "10"
            // sends "10".
            if (fireStation == "Greater than 5 Miles")
            {
                protectionClass = "10";
            }
            else if (fireHydrant == "Greater than 1000 feet")
            {
                if (string.IsNullOrWhiteSpace(ho.ProtectionClass))
                {
                    protectionClass = "9";
                }
                else
                {
                    if (CF.ConvertStringToInteger(ho.ProtectionClass) <= 9)
                        protectionClass = "9";
                    else
                        protectionClass = "10";
                }
            }
            else
            {
                // With both station and hydrant near, the entered class is sent as is, or "4" when
                // blank.
                if (string.IsNullOrWhiteSpace(ho.ProtectionClass))
                {
                    protectionClass = "4";
                }
                else
                {
                    protectionClass = ho.ProtectionClass;
                }
            }


            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            roofBrace = "Unknown";
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            // Secondary water resistance is taken only from a wind mitigation form; without one it
            // is "Unknown".
            if (ho.HaveWindMitForm)
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            else
                secondaryWaterResistance = "Unknown";
            // Only inground or above-ground pools count; the fence answer is then sent, and no
            // pool sends an empty fence value.
            pool = SetTrueFalseToYN(!string.IsNullOrWhiteSpace(ho.Pool) && (ho.Pool.Contains("Inground") || ho.Pool.Contains("Above Ground")));
            if (pool == "Y")
            {
                if (ho.PoolFence == true)
                    poolFence = "Yes, fully fenced";
                else
                    poolFence = "No, not fully fenced";
            }
            else
            {
                poolFence = "";
            }
            // Purchase and renovation fields are reset to empty first, so a non-vacant occupancy
            // sends blanks.
            purchaseDate = "";
            renovation = "";
            newConstruction = "";
            recentPurchase = "";
            purchaseDurationInfo = "";
            purchaseAmount = "";
            renovationStartWithin3Months = "";
            hasRenovationStarted = "";
            vacantDate = "";
            // Vacant and builders risk occupancies add purchase, vacancy and renovation details;
            // the vacancy date is today.
            if (occupancy.Contains("Vacant") || occupancy.Contains("Builders Risk"))
            {

                hasRenovationStarted = "N";
                purchaseDate = ho.PurchaseDate;
                vacantDate = DateTime.Today.ToString("MM/dd/yyyy");
                if (ho.UnderConstruction)
                {
                    renovation = "New Construction (Ground Up)";
                    newConstruction = "New Construction (Ground Up)";
                    estimatedCompletionDate = policyEffectiveDate = DateTime.Now.AddDays(180).ToString("MM/dd/yyyy");
                    renovationCost = "1";
                    renovationStartWithin3Months = "Y";
                }
                else if (ho.UnderRenovation)
                {
                    renovation = "Light Renovations (Cosmetic)";
                    newConstruction = "Light Renovations (Cosmetic)";
                }
                else
                {
                    renovation = "";
                    newConstruction = "";
                    renovationCost = "";
                }


                // Purchase date under 12 months old marks a recent purchase, and the description
                // text follows the same cut.
                if (CF.GetMonthsDifferenceFromDate(purchaseDate) < 12)
                {
                    recentPurchase = "Y";
                    purchaseDurationInfo = "Purchased within the last 12 months";
                }
                else
                {
                    recentPurchase = "N";
                    purchaseDurationInfo = "Purchased greater than 12 months ago";
                }
                purchaseAmount = ho.PurchasePrice;
            }

            // Same form test as the personal property setting in GetCurrentCoverages, so the two
            // always agree.
            if (DP1 || HO8)
                lossSettlementType = "Actual Cash Value";
            else
                lossSettlementType = "Replacement Cost";
            // A missing birth date is replaced by a fixed default so the request is never sent
            // without one.
            if (string.IsNullOrWhiteSpace(dateOfBirth))
            {
                dateOfBirth = "01/01/1970";
            }


            return true;
        }

        /// <summary>
        /// Default portal logins for agencies without their own, picked by stagingEnv.
        /// </summary>
        private void GetNonAgentCredentials()
        {
            if (stagingEnv)
            {
                agentPortalUserName = "staging_agent";
                agentPortalPassword = "<AGENT_PORTAL_PASSWORD>";
            }
            else
            {
                agentPortalUserName = "agent-portal@example.com";
                agentPortalPassword = "<AGENT_PORTAL_PASSWORD>";
            }

        }

        /// <summary>
        /// Staging reads an encrypted pair from the service and decrypts the password; a list
        /// without exactly two items leaves both fields unchanged.
        /// </summary>
        private void GetNetworkCredentials()
        {
            if (stagingEnv == true)
            {
                List<string> EncryptedAPIcreds = CyviRix.EllaNia.QRFrontDoorClient.GetAPINetworkCredentials("All Risks");
                if (EncryptedAPIcreds.Count == 2)
                {
                    networkUsername = EncryptedAPIcreds[0];
                    networkPassword = CyviRix.Encryption.DecryptIt(EncryptedAPIcreds[1]);
                }
            }
            else
            {
                networkUsername = "<NETWORK_USERNAME>";
                networkPassword = "<NETWORK_PASSWORD>";
            }
        }

        /// <summary>
        /// Converts a flag to the "Y"/"N" answers most request fields expect.
        /// </summary>
        private static string SetTrueFalseToYN(bool Submitted)
        {
            if (Submitted)
                return "Y";
            else
                return "N";
        }

        /// <summary>
        /// Returns the siding value and, as a side effect, sets constructionType. For example
        /// "Vinyl Siding" returns "Vinyl Siding" and sets "Frame", and "Concrete Block - Stucco"
        /// returns "Stucco" and sets "Masonry".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    constructionType = "Masonry";
                    return "Unknown";
                case "Concrete Block - Stucco":
                    constructionType = "Masonry";
                    return "Stucco";
                case "Solid Brick":
                    constructionType = "Masonry";
                    return "Unknown";
                case "Solid Stone":
                    constructionType = "Masonry";
                    return "Unknown";
                case "Superior":
                    constructionType = "Superior";
                    return "Unknown";
                case "Frame":
                    constructionType = "Frame";
                    return "Unknown";
                case "Frame - Stucco":
                    constructionType = "Frame";
                    return "Stucco";
                case "Aluminum Siding":
                    constructionType = "Frame";
                    return "Unknown";
                case "Vinyl Siding":
                    constructionType = "Frame";
                    return "Vinyl Siding";
                case "Wood Siding":
                    constructionType = "Frame";
                    return "Wood";
                case "Hardiplank Siding":
                    constructionType = "Frame";
                    return "Unknown";
                case "Masonry Veneer":                      //all get brick
                    constructionType = "Frame";
                    return "Brick Veneer";
                case "Brick Veneer":
                    constructionType = "Frame";
                    return "Brick Veneer";
                case "Stone Veneer":
                    constructionType = "Frame";
                    return "Brick Veneer";
                case "Logs":
                    constructionType = "Frame";
                    return "Unknown";
                case "Asbestos":
                    constructionType = "Frame";
                    return "";
                // Mixed walls are resolved by recursing on one component: 50% and 67% masonry use
                // the frame part, 75% uses the masonry part.
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                // Unrecognized or blank construction is treated as masonry with unknown siding.
                default:
                    constructionType = "Masonry";
                    return "Unknown";
            }
        }
        /// <summary>
        /// Central station alarms take precedence over local ones. Both reporting gives the
        /// combined central value; a central burglar with a local fire alarm reports only the
        /// central burglar alarm.
        /// </summary>
        private string GetAlarmType(string burglarAlarm, string fireAlarm)
        {
            if (burglarAlarm == "Rep to Central Station")
            {
                if (fireAlarm == "Rep to Central Station")
                {
                    return "Central Station Burglar & Fire Alarm";
                }
                else
                {
                    return "Central Station Burglar Alarm";
                }
            }
            else if (fireAlarm == "Rep to Central Station")
            {
                return "Central Station Fire Alarm";

            }
            else if (fireAlarm == "Local Fire Alarm")
            {
                if (burglarAlarm == "Local Burglar Alarm")
                {
                    return "Local Fire/Smoke & Burglar Alarm";
                }
                else
                {
                    return "Local Fire/Smoke Alarm";
                }
            }
            else if (burglarAlarm == "Local Burglar Alarm")
            {
                if (fireAlarm == "Local Fire Alarm")
                {
                    return "Local Fire/Smoke & Burglar Alarm";
                }
                else
                {
                    return "Local Burglar Alarm Only";
                }
            }
            else
            {
                return "None";
            }
        }
        /// <summary>
        /// Maps the form text to the request's form code and sets the matching flag and
        /// typeOfInsurance. Unsupported forms (renters, mobile home, anything unknown) return ""
        /// and set no flag.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    typeOfInsurance = "Homeowners";
                    return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "";
                case "HO-5: Comprehensive Home Owners Policy":
                    HO5 = true;
                    typeOfInsurance = "Homeowners";
                    return "HO5";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    typeOfInsurance = "Condo";
                    return "HO6";
                case "HO-8: Actual Cash Value":
                    HO8 = true;
                    typeOfInsurance = "Homeowners";
                    return "HO8";
                case "DP-1: Dwelling Fire (Basic)":
                    DP1 = true;
                    // Vacant dwelling forms get a 6-month term; under construction or renovation
                    // they become builders risk. GetUsageType checks for that text and switches
                    // occupancy to "Builders Risk".
                    if (ho.UsageType == "Vacant")
                    {
                        if (ho.UnderConstruction || ho.UnderRenovation)
                        {
                            typeOfInsurance = "Homeowners";
                            policyTerm = "6";
                            return "Builders Risk";
                        }
                        else
                        {
                            typeOfInsurance = "Homeowners";
                            policyTerm = "6";
                            return "Vacant - DP1";
                        }
                    }
                    else
                    {
                        typeOfInsurance = "Homeowners";
                        return "DP-1";
                    }
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    if (ho.UsageType == "Vacant")
                    {
                        if (ho.UnderConstruction || ho.UnderRenovation)
                        {
                            typeOfInsurance = "Homeowners";
                            policyTerm = "6";
                            return "Builders Risk DP3";
                        }
                        else
                        {
                            typeOfInsurance = "Homeowners";
                            policyTerm = "6";
                            return "Vacant - DP3";
                        }
                    }
                    else
                    {
                        typeOfInsurance = "Homeowners";
                        return "DP-3";
                    }
                case "MHO: Mobile Home Owners Policy":
                    return "";
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "";
                default: 
                    return "";
            }
        }
        /// <summary>
        /// Maps the entity type to the person, company or trust value; estates are sent as trusts,
        /// and unknown types as a person.
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "Person";
                case "Corporation":
                    return "Company";
                case "Entity":
                    return "Company";
                case "Estate":
                    return "Trust";
                case "INC":
                    return "Company";
                case "LLC":
                    return "Company";
                case "Trust":
                    return "Trust";
                default:
                    return "Person";
            }
        }
        /// <summary>
        /// Knob and tube gets no electric type here because it is reported through the
        /// under-100-amp question instead.
        /// </summary>
        private string GetElectricType(string Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return "Circuit Breaker (Greater than 100 amp)";
                case "Fuses":
                    return "Fuses (entirely or in combination with Circuit Breakers)";
                case "Knob and Tube":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Blank and unknown answers fall in the near bucket, which keeps the protection class from
        /// being forced to 10.
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "Less than 5 Miles";
                case "More than 5 Miles":
                    return "Greater than 5 Miles";
                default:
                    return "Less than 5 Miles";
            }
        }
        /// <summary>
        /// Same pattern as the fire station: a blank answer counts as near, and only the explicit
        /// far answer affects protection class.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "Less than 1000 feet";
                case "More than 1000 Feet":
                    return "Greater than 1000 feet";
                default:
                    return "Less than 1000 feet";
            }
        }
        /// <summary>
        /// Blank or "None" infers the source from other answers: central heat means electric, and
        /// any stove or fireplace count other than "0" means a stove.
        /// </summary>
        private string GetPrimaryHeatSource(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    if (ho.CentralHeatAndAir != "No")
                        return "Electric";
                    else if (CF.GetNumbersOnly(ho.Stoves) != "0" || CF.GetNumbersOnly(ho.Fireplaces) != "0")
                        return "Wood/Pellet/Kerosene Stove";
                    else
                        return "Other";
                case "Gas":
                    return "Natural Gas";
                case "Electric":
                    return "Electric";
                case "Propane":
                    return "Other";
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Oil";
                default:
                    return "Electric";
            }
        }
        /// <summary>
        /// Both basic and hurricane protection report every opening protected; anything else is
        /// unknown.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "Unknown";
                case "Basic":
                    return "All Openings are protected";
                case "Hurricane Protection":
                    return "All Openings are protected";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Partial sprinklers count as none; only "Full" answers yes.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Partial":
                    return "N";
                case "Full":
                    return "Y";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// Builders risk form codes override the usage answer. Rentals are annual unless a
        /// non-annual term is given, which then matters for the two-night rental answer.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            if (formType.Contains("Builders Risk"))
                return "Builders Risk";
            else
            {
                switch (Submitted)
                {
                    case "Primary":
                        return "Owner - Primary Residence";
                    case "Secondary":
                    case "Seasonal":
                        return "Owner - Secondary Residence";

                    case "Rental":
                        if (string.IsNullOrWhiteSpace(ho.underwriting.RentalTerm) || ho.underwriting.RentalTerm == "Annual")
                            return "Rental - Annual";
                        else
                            return "Rental - Short Term/Seasonal";
                    case "Vacant":
                        return "Vacant";
                    default:
                        return "Owner - Primary Residence";
                }
            }
        }
        /// <summary>
        /// Known materials pass through unchanged; any other value is sent as empty.
        /// </summary>
        private string GetPlumbingType(string Submitted)
        {
            switch (Submitted)
            {
                case "Copper":
                    return "Copper";
                case "Galvanized":
                    return "Galvanized";
                case "PEX":
                    return "PEX";
                case "Polybutylene":
                    return "Polybutylene";
                case "PVC":
                    return "PVC";
                default:
                    return "";
            }
        }
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "";
                case "Non-FBC":
                    return "";
                case "Meets FBC 2001":
                    return "";
                case "Meets FBC 1994":
                    return "";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps Yes/No to Y/N, and anything else, blank included, to "Unknown".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "Y";
                case "No":
                    return "N";
                default:
                    return "Unknown";
            }
        }
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "";
                case "Level A":
                    return "";
                case "Level B":
                    return "";
                case "Level C":
                    return "";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "";
                case "Metal Deck - Type II or III":
                    return "";
                case "Wood Deck - Type II only":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Non-FBC maps to unbraced and the code-compliant or concrete deck answers to braced;
        /// blank and unknown stay unknown.
        /// </summary>
        private string GetGableEndBracing(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown":
                    return "Unknown";
                case "Non-FBC":
                    return "Unbraced";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                case "Reinf Concrete Roof Deck":
                    return "Braced";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Hip, flat and gable get the roof suffix; all other shapes are unknown.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip Roof";
                case "Flat":
                    return "Flat Roof";
                case "Gable":
                    return "Gable Roof";
                case "N/A":
                    return "Unknown";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Toe nails get the longer wording; the other named connections pass through, and "N/A" or
        /// unknown values become "Unknown".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Toe Nails":
                    return "Toe Nailing/No Anchorage";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Single Wraps";
                case "Double Wraps":
                    return "Double Wraps";
                case "N/A":
                    return "Unknown";
                case "Structural":
                    return "Structural";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Tile variants collapse into one tile value and rubber is grouped with tar and gravel;
        /// poured concrete and unrecognized materials are sent as unknown.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Shingle";
                case "Superior Construction w/Poured Concrete":
                    return "Unknown";
                case "Wood Shingle":
                    return "Wood Shake";
                case "Composite Shingle":
                    return "Shingle";
                case "Architectural Shingles":
                    return "Architectural Shingle";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Concrete/Clay/Slates Tiles";
                case "Metal":
                    return "Metal Roof";
                case "Tar and Gravel":
                    return "Built-up roof or Single-Ply Membrane Roof (Tar/Gravel Roof)";
                case "Poured Concrete":
                    return "Unknown";
                case "Rubber":
                    return "Built-up roof or Single-Ply Membrane Roof (Tar/Gravel Roof)";
                case "Other":
                    return "Unknown";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Relies on HO6 already set by GetFormType. Condo policies on a Condo structure pass the
        /// raw stories through unchanged; other condos round half stories up.
        /// </summary>
        private string GetStories(string Submitted)
        {
            if (HO6)
            {
                if (ho.StructureType == "Condo")
                {
                    return ho.Stories;
                }
                // For condo policies: "1.5" becomes "2", "2.5" becomes "3", split levels become 2
                // or 3, and anything unknown becomes "1".
                switch (Submitted)
                {
                    case "1":
                        return "1";
                    case "1.5":
                    case "2":
                        return "2";
                    case "2.5":
                    case "3":
                        return "3";
                    case "4":
                        return "4";
                    case "Bi-Level":
                        return "2";
                    case "Tri-Level":
                        return "3";
                    default:
                        return "1";
                }
            }
            else
            {
                // Other forms keep half stories as given; split levels and unknown values are
                // mapped the same way as for condos.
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
                        return "1";
                }
            }
        }
      
        
        
    }
}
