/*
 * Builds, sends and reads homeowners indicative quote requests for one carrier's REST API as a
 * ServicePropertyCarrier subclass. CarrierSpecificTranslator maps client and ho data into Annex.*
 * objects and values held in fields. CreateRequestObject then assembles those fields into the JSON
 * body. GetToken posts credentials to the token endpoint and keeps the returned id_token, which
 * CreateRestRequest sends in the Authorization header of the submit call. ParseForStandardErrors
 * and ParseForCarrierResults either turn carrier reasons and errors into a zero quote, or copy the
 * returned coverages, premium and link onto PQ. The staging flag picks the URL path used by both
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using RestSharp;
using Newtonsoft.Json.Linq;

namespace CyviRix
{
    /// <summary>
    /// This is the main logic for the routines to the Annex API and where to write new code
    /// for future handling of the API information specific to this carrier
    /// </summary>
    class Service_Annex_Homeowners_Home : ServicePropertyCarrier
    {

        /// <summary>
        /// Set in the constructor and read by GetSubmitURL and GetTokenURL to choose the staging or
        /// prod path; it is also reported in pqMessages during translation.
        /// </summary>
        private bool staging;
        /// <summary>
        /// Holds the id_token from the last GetToken call and is sent unchanged as the
        /// Authorization header; it stays null until a token is parsed, and a failed later call
        /// keeps the previous value.
        /// </summary>
        private string token;
        private readonly string apiKey;
        private readonly string apiURL;

        /// <summary>
        /// Request parts built by CarrierSpecificTranslator and read later by CreateRequestObject,
        /// so the translator must run before the request is created.
        /// </summary>
        private Annex.RiskAddress riskAddress;
        private Annex.Insured insured;
        private Annex.Roof roof;
        private Annex.InspectionInfo heating;
        private Annex.InspectionInfo plumbing;
        private Annex.InspectionInfo wiring;
        private Annex.Coverage coverages;
        private Annex.Deductibles deductibles;
        private Annex.AdditionalInfo additionalInfo;
        /// <summary>
        /// Coverages from a successful response, assigned in ParseForCarrierResults just before
        /// GetCurrentCoverages reads them.
        /// </summary>
        private Annex.ResponseCoverages respCoverages;

        private string policyEffectiveDate;
        private string policyType;
        private string occupancyType;
        private string stories;
        private string residenceUse;
        private string numOfUnits;
        private string protectionClass;
        private string constructionMaterial;
        private string claddingMaterial;
        /// <summary>
        /// Set from ho.YearBuilt before the roof, heating, plumbing and wiring steps, because
        /// TryGetUpdateYear and CheckUpdateYear fall back to it; TranslateRiskMustBeQuotedError
        /// reads it again when explaining errors.
        /// </summary>
        private int yearBuilt;
        /// <summary>
        /// Taken from ho when the risk address differs from the client address, otherwise from
        /// client; used only for the Texas Coverage A threshold in TranslateRiskMustBeQuotedError.
        /// </summary>
        private string state;
        /// <summary>
        /// Coverage A is a plain int while B through F are nullable, matching the parameter types
        /// of CreateCoverages.
        /// </summary>
        private int coverageA;
        private int? coverageB;
        private int? coverageC;
        private int? coverageD;
        private int? coverageE;
        private int? coverageF;
        /// <summary>
        /// Deductibles sent to the carrier; wind stays null when neither a hurricane nor a
        /// wind/hail deductible was entered.
        /// </summary>
        private int? aop;
        private int? wind;

        private Annex.Request quoteRequest;

        /// <summary>
        /// These must be set to the information provided by BelmeRoCompany. 
        /// For New Carriers it should initially be set to all 0's or all 9s guid
        /// Endpoints are paired to the meathod of request such as API but also the
        /// type of carrier such as Home/Auto/Cycle. These will need to be setup ahead
        /// of time by Monitoring or other departments who actually setup carriers.
        /// </summary>
        public override string CarrierName
        {
            get { return "Annex"; }
        }
        public override Guid Carrier_Id
        {
            // A new Guid is parsed from the same literal on every read, so the value never changes
            // between calls.
            get { return new Guid("3a7623ed-5fe1-43a9-b641-d333fb5f8e82"); }
        }

        public override Guid Endpoint_Id
        {
            get { return new Guid("a482b9f6-265d-40c3-9847-c486a6337a8f"); }
        }

        /// <summary>
        /// Add the url for submission of the API here.
        /// </summary>
        /// <returns></returns>
        protected override string GetSubmitURL()
        {
            // Both the submit and token URLs share apiURL and differ only in the staging or prod
            // path segment.
            if (staging)
                return apiURL + "/staging/v1/homeowners/policy/indicative";
            else
                return apiURL + "/prod/v1/homeowners/policy/indicative";
        }

        private string GetTokenURL()
        {
            if (staging)
                return apiURL + "/staging/token";
            else
                return apiURL + "/prod/token";
        }

        public override ServiceFormat GetServiceFormat()
        {
            // JSON here matches the Content-Type headers set on both the token and submit
            // requests.
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Handles mapping the data from this carrier driver 
        /// into the request object. The request object will vary
        /// by carrier and will have it's own structure.
        /// </summary>
        public Service_Annex_Homeowners_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool Staging = false) : base(C, H, HandsFree, TreeNode)
        {
            // The Staging argument is only the starting value; the check below can switch staging
            // on but never off.
            staging = Staging;

            // When CF.CheckQRIdMatch returns true for the QRGlobals id list, the quote goes to
            // staging whatever the caller passed.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
                staging = true;

            apiKey = "<API_KEY>";
            apiURL = "https://api.producers.annexrisk.com";
        }

        /// <summary>
        /// Carrier specific translations can be handled here.
        /// </summary>
        /// <returns>Return false if you want the quote to stop</returns>
        protected override bool CarrierSpecificTranslator()
        {
            // Messages build up in pqMessages throughout translation and parsing, and
            // MakeZeroQuote passes them on when a quote fails.
            if (staging)
                pqMessages += "Quoted in Staging Environment" + Environment.NewLine;
            // The RCE flag is not used in the request; the quote only carries a note that it was
            // ignored.
            if (ho.RCE)
                pqMessages += "Carrier is VIP only and does not run the RCE." + Environment.NewLine;
            // Order matters below: occupancyType must exist before TranslateNumberOfUnits, and
            // yearBuilt before any TryGetUpdateYear call, or the update years would fall back to
            // 0.
            riskAddress = GetRiskAddress();
            string phone = TranslatePhone(client.PhoneNumber, client.PhoneNumberAlt, client.PhoneCell);
            insured = CreateInsured(client.NameFirst, client.NameLast, phone, client.EmailAddress);
            policyType = "HO-3";
            occupancyType = TranslateOccupancyType(ho.StructureType, ho.Families);
            // ho.underwriting.RentalTerm only changes the result when UsageType is "Rental".
            residenceUse = TranslateResidenceUse(ho.UsageType, ho.underwriting.RentalTerm);
            numOfUnits = TranslateNumberOfUnits(ho.UnitsInBuilding, occupancyType);
            stories = GetStories(ho.Stories);
            protectionClass = TranslateProtectionClass(ho.ProtectionClass);
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            state = ho.Address != client.Address ? ho.State : client.State;
            // A blank roof update year falls back to yearBuilt through TryGetUpdateYear before it
            // is converted to a number.
            roof = TranslateAnnexRoof(TryGetUpdateYear(ho.UpdateRoofYear), ho.RoofMaterial, ho.RoofShape);
            // Construction and cladding read the same two inputs through separate tables; "Mixed
            // Masonry-Frame" switches both to a table keyed by the masonry/frame percentage text.
            constructionMaterial = TranslateConstructionMaterial(ho.Construction, ho.ConstructionType);
            claddingMaterial = TranslateCladdingMaterial(ho.Construction, ho.ConstructionType);
            // The heating, plumbing and wiring helpers each call CheckUpdateYear, so a fallback to
            // year built also adds a note to pqMessages.
            heating = TranslateHeating(ho.PrimaryHeatSource, TryGetUpdateYear(ho.UpdateHeatingYear), ho.WoodBurningStove);
            plumbing = TranslatePlumbing(ho.PlumbingType, TryGetUpdateYear(ho.UpdatePlumbingYear));
            wiring = TranslateWiring(ho.ElectricalType, TryGetUpdateYear(ho.UpdateElectricalYear));
            coverageA = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageA));
            coverageB = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageB));
            coverageC = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageC));
            coverageD = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageD));
            coverageE = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageE));
            coverageF = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageF));
            // AOP is always translated; CheckTranslationDefault adds a note when the number in the
            // submitted text differs from the carrier value, for example "$2,500" sent as 3000.
            aop = TranslateAOP(ho.AllOtherPerilsDeductible);
            CheckTranslationDefault("AOP Deductible", ho.AllOtherPerilsDeductible, aop);
            // The hurricane deductible takes priority, and the wind/hail deductible is read only
            // when the hurricane one is blank. Both feed the single wind value.
            if (!string.IsNullOrWhiteSpace(ho.HurricaneDeductible))
            {
                wind = TranslateWind(ho.HurricaneDeductible);
                CheckTranslationDefault("Wind Deductible", ho.HurricaneDeductible, wind);
            }
            else if(!string.IsNullOrWhiteSpace(ho.WindHailDeductible))
            {
                wind = TranslateWind(ho.WindHailDeductible);
                CheckTranslationDefault("Wind Deductible", ho.WindHailDeductible, wind);
            }
            
            // A Deductibles object is built only when at least one value exists; otherwise the
            // deductibles field is passed to CreateCoverages as it stands.
            if (aop != null || wind != null)
                deductibles = CreateDeductibles(aop, wind);

            coverages = CreateCoverages(coverageA, coverageB, coverageC, coverageD, coverageE, coverageF, deductibles);
            string burglarAlarm = TranslateBurglarAlarm(ho.BurglarAlarm);
            string fireAlarm = TranslateFireAlarm(ho.FireAlarm);
            // Alarm text is mapped to the carrier's words first, and anything not listed becomes
            // "Unknown".
            additionalInfo = CreateAdditionalInfo(burglarAlarm, fireAlarm);
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Returning true lets the quote continue; no translation step here stops it.
            return true;
        }

        /// <summary>
        /// Creates the request for the Annex API.
        /// </summary>
        /// <returns>returns the XML or JSON request as a string</returns>
        protected override string CreateRequestObject()
        {
            // Every value comes from fields filled by CarrierSpecificTranslator, except
            // SquareFootage, which is read straight from ho.
            quoteRequest = new Annex.Request()
            {
                EffectiveDate = policyEffectiveDate,
                RiskAddress = riskAddress,
                Insured = insured,
                PolicyType = policyType,
                OccupancyType = occupancyType,
                ResidenceUse = residenceUse,
                SquareFootage = ho.SquareFeet,
                Stories = stories,
                NumberOfUnits = numOfUnits,
                ProtectionClass = protectionClass,
                YearBuilt = yearBuilt,
                Roof = roof,
                ConstructionMaterial = constructionMaterial,
                CladdingMaterial = claddingMaterial,
                Heating = heating,
                Plumbing = plumbing,
                Wiring = wiring,
                Coverage = coverages,
                AdditionalInfo = additionalInfo
            };
            string jsonString = Annex.Serialize.ToJson(quoteRequest);
            // On an IsQRMaster run the serialized JSON is also written to requestFileName, and the
            // same string is returned either way.
            if(QRGlobals.IsQRMaster)
                System.IO.File.WriteAllText(requestFileName, jsonString);
            
            return jsonString;
        }

        /// <summary>
        /// For those carriers that have a character or username string you must retrive to use 
        /// in your API submission that you can retain with the client class.
        /// Example: AIICO, ProgressiveHO, MetLife, Flagship, Foremost
        /// </summary>
        /// <returns>return the character as a string value.</returns>
        protected override string GetToken()
        {
            // Calls with no arguments, so credentials come from CLI, the key from apiKey and
            // logging goes to LogFileName.
            string response = GetAuthenticationResponse();
            if (!string.IsNullOrWhiteSpace(response))
            {
                Logging.writeLog("Authentication response received.", LogFileName);
                try
                {
                    // JObject.Parse throws on a body that is not JSON, such as an error page,
                    // which the catch only logs. SelectToken returns null when id_token is absent,
                    // so token becomes null without an exception.
                    var resp = JObject.Parse(response);
                    token = (string)resp.SelectToken("id_token");
                    Logging.writeLog("Token generated", LogFileName);
                    CF.WaitUsingTicks(1);
                }
                catch (Exception ex)
                {
                    Logging.writeLog($"Error getting Token from response: {ex.Message}", LogFileName);
                }
            }
            else
            {
                Logging.writeLog($"No response was returned from authentication.", LogFileName);
            }

            // Returns the field rather than a local, so after a parse failure the caller gets
            // whatever token an earlier call stored.
            return token;
        }

        /// <summary>
        /// Each argument left blank falls back to the instance value: CLI username and password,
        /// the apiKey field and LogFileName. A null CLI leaves username and password null.
        /// </summary>
        public string GetAuthenticationResponse(string user = "", string pass = "", string key = "", string log = "")
        {
            string username = user;
            string password = pass;
            string ApiKey = key;
            string logName = log;

            // Stays empty when the call throws or no response object comes back; GetToken treats
            // empty as "no response".
            string AuthResponse = "";

            if (string.IsNullOrWhiteSpace(username))
                username = CLI?.Username;

            if (string.IsNullOrWhiteSpace(password))
                password = CLI?.Password;

            if (string.IsNullOrWhiteSpace(ApiKey))
                ApiKey = apiKey;

            if (string.IsNullOrWhiteSpace(logName))
                logName = LogFileName;

            try
            {
                RestClient restClient = new RestClient(GetTokenURL());
                RestRequest restRequest = new RestRequest(Method.POST);

                // The credentials are sent as a JSON body, and the API key goes in a header rather
                // than in the body.
                string authJson = Annex.Serialize.ToJson(new Annex.Authentication()
                {
                    Username = username,
                    Password = password
                });

                restRequest.AddHeader("Content-Type", "application/json");
                restRequest.AddHeader("X-API-Key", ApiKey);
                restRequest.AddParameter("application/json; charset=utf-8", authJson, ParameterType.RequestBody);

                IRestResponse rResponse = restClient.Execute(restRequest);
                if (rResponse != null)
                {
                    // Content is taken whatever the HTTP status, so an error body reaches GetToken
                    // and is parsed like a success.
                    AuthResponse = rResponse.Content;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error when getting token: " + ex.Message, logName);
            }

            return AuthResponse;
        }

        /// <summary>
        /// Only the URL is set here; method, headers and body come from CreateRestRequest.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            RestClient restClient = new RestClient(GetSubmitURL());
            return restClient;
        }

        /// <summary>
        /// Creates the rest request for the submit call.
        /// </summary>
        /// <param name="requestObject">Either XML or JSON request as string</param>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest rRequest = new RestRequest();
            rRequest.Method = Method.POST;
            rRequest.AddHeader("Content-Type", "application/json");
            rRequest.AddHeader("X-API-Key", apiKey);
            // The raw token goes in with no scheme prefix. It relies on GetToken having stored a
            // value before the submit request is built.
            rRequest.AddHeader("Authorization", token);
            rRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return rRequest;
        }

        /// <summary>
        /// Parse the results of the response to take the displayed coverages
        /// set the values from the results that have BelmeRo applied defaults
        /// onto the quote to be submitted to BelmeRo via the BelmeRo object.
        /// Example: EOLS is changed from TN to WA when state becomes WA but still really 
        /// isn't the value it was submitted as but it's what they would show on the presentation
        /// page.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // respCoverages or its parts may be null; each PQ field below is then set to null
            // rather than throwing.
            var basicCoverages = respCoverages?.Basic;
            var deductibles = basicCoverages?.Deductibles;
            var extraCoverages = respCoverages?.Extra;

            PQ.CoverageA = basicCoverages != null ? basicCoverages.A.ToString() : null;
            PQ.CoverageB = basicCoverages != null ? basicCoverages.B.ToString() : null;
            PQ.CoverageC = basicCoverages != null ? basicCoverages.C.ToString() : null;
            PQ.CoverageD = basicCoverages != null ? basicCoverages.D.ToString() : null;
            PQ.CoverageE = basicCoverages != null ? basicCoverages.E.ToString() : null;
            PQ.CoverageF = basicCoverages != null ? basicCoverages.F.ToString() : null;

            PQ.AllOtherPerils = deductibles != null ? deductibles.Aop.ToString() : null;
            // Both hurricane and wind/hail fields on PQ get the single Wind value, because the
            // request carries only one wind deductible.
            PQ.HurricaneDeductible = deductibles != null ? deductibles.Wind.ToString() : null;
            PQ.WindHailDeductible = deductibles != null ? deductibles.Wind.ToString() : null;

            // With no Extra coverages the interpolation gives just "%", since a null value prints
            // as empty.
            PQ.AdditionalLawOrdinance = $"{extraCoverages?.OrdinanceLaw}%";

            // These notes are appended before CreateQuote, so they appear on the finished quote.
            pqMessages += "Some values on the site may be different than what was submitted, please review all information on site" + Environment.NewLine;
            pqMessages += Environment.NewLine + "The carrier will always set defaults for the following additional coverages:" + Environment.NewLine +
                            $"Personal Injury: {extraCoverages?.PersonalInjury?.Limit}{Environment.NewLine}" +
                            $"Mold: {extraCoverages?.Mold?.Limit}{Environment.NewLine}" +
                            $"Water Backup: {extraCoverages?.WaterBackup?.Limit}{Environment.NewLine}" +
                            $"Water Damage: {extraCoverages?.WaterDamage?.Limit}{Environment.NewLine}" +
                            $"Law Ordinance: {extraCoverages?.OrdinanceLaw}%{Environment.NewLine}" +
                            "Coverage C Settlement: " + basicCoverages?.ReplacementBasis + Environment.NewLine + 
                            $"Extended Replacement Cost: {extraCoverages?.ExtendedReplacement}%{Environment.NewLine}{Environment.NewLine}";
        }

        protected override void GetDefaults()
        {

        }

        /// <summary>
        /// The incoming overrideZeroQuote is ignored; the base check always runs with true.
        /// </summary>
        protected override void ParseForStandardErrors(IRestResponse response, bool overrideZeroQuote = false)
        {
            overrideZeroQuote = true;
            base.ParseForStandardErrors(response, overrideZeroQuote);
            
            // Carrier errors are parsed only when the status code is BadRequest, the base check
            // left the result invalid, and there is a body. Other failures keep whatever the base
            // produced.
            if (response?.StatusCode == System.Net.HttpStatusCode.BadRequest && !valid && !string.IsNullOrWhiteSpace(response?.Content))
            {
    
                // FromJson may yield null for an unexpected body; CheckForErrors uses
                // null-conditional access and returns false, so no zero quote is made here.
                var resp = Annex.Response.FromJson(response.Content);
                if (CheckForErrors(resp, out string errorCheck))
                {
                    MakeZeroQuote(errorCheck);
                }
            }
        }

        /// <summary>
        /// Called with the body of the submit response; it produces either a zero quote or a full
        /// quote through CreateQuote.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("The response was null or blank", LogFileName);
                MakeZeroQuote("There was an error with the response.");
            }
            else
            {
                // A body that parses but holds reasons or errors is treated as a declined quote,
                // not a result.
                var resp = Annex.Response.FromJson(rContent);
                if(resp == null)
                {
                    Logging.writeLog("The response was null", LogFileName);
                    MakeZeroQuote("There was an error with the response.");
                }
                else
                {
                    if (CheckForErrors(resp, out string errorCheck))
                    {
                        MakeZeroQuote(errorCheck);
                    }
                    else
                    {
                        // respCoverages must be assigned before GetCurrentCoverages, which reads
                        // only the field.
                        respCoverages = resp?.Coverages;
                        GetCurrentCoverages();
                        Logging.writeLog("Quote Id: " + resp?.QuoteId, LogFileName);
                        PQ.PremiumText = resp?.Premium;
                        PQ.urlQuote = resp?.Link;
                        CreateQuote();
                    }
                }
            }
        }

        /// <summary>
        /// CreateZeroQuote receives pqMessages as it is now, so any notes must be appended before
        /// this call. CheckForErrors appends its error list first for that reason.
        /// </summary>
        private void MakeZeroQuote(string reason)
        {
            CreateZeroQuote(reason, "", pqMessages);
            valid = false;
            // The "REASON: " prefix is added only to result; the zero quote itself gets the bare
            // reason.
            result = "REASON: " + reason;
        }

        /// <summary>
        /// Joins both Reasons and Errors into one newline-separated text after TranslateError.
        /// Returns true when any text was gathered, and displayMessage then holds either that text
        /// or a pointer to pqMessages.
        /// </summary>
        private bool CheckForErrors(Annex.Response response, out string displayMessage)
        {
            int errorsCreatingQuote = 0;
            string combinedErrors = "";
            displayMessage = "";

            // A null response, or null or empty arrays, add nothing, so the method returns false
            // and displayMessage stays empty.
            if (response?.Reasons != null && response?.Reasons.Length != 0)
            {
                errorsCreatingQuote = response.Reasons.Length;
                foreach (var error in response.Reasons)
                {
                    combinedErrors += TranslateError(error) + Environment.NewLine;
                }
            }

            if (response?.Errors != null && response?.Errors.Length != 0)
            {
                errorsCreatingQuote = response.Errors.Length;
                foreach (var error in response.Errors)
                {
                    combinedErrors += TranslateError(error) + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(combinedErrors))
            {
                // errorsCreatingQuote holds the length of the last non-empty array checked, Errors
                // if present, otherwise Reasons.
                if (errorsCreatingQuote == 1)
                {
                    displayMessage = combinedErrors;
                }
                else if (errorsCreatingQuote > 1)
                {
                    pqMessages += Environment.NewLine + "List of Errors:" + Environment.NewLine;
                    pqMessages += combinedErrors + Environment.NewLine;
                    displayMessage = "There were multiple errors, please check messages for more information.";
                }
                
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Only two known carrier messages are changed; anything else passes through word for word.
        /// </summary>
        private string TranslateError(string error)
        {
            string translatedMessage = error;

            // Contains is case-sensitive, so the carrier wording must match exactly for the richer
            // message to appear.
            if (translatedMessage.Contains("Risk must be quoted in carrier portal"))
                translatedMessage = TranslateRiskMustBeQuotedError(translatedMessage);
            else if (translatedMessage.Contains("coverage.a: Coverage A cannot exceed $1.5M"))
                translatedMessage = "Coverage A cannot exceed $1.5M";

            return translatedMessage;
        }


        /// <summary>
        /// Adds likely causes to the "quoted in carrier portal" message from the translated values.
        /// Example: yearBuilt 1975, coverageA 350000, state "FL" appends both clauses. In "TX" the
        /// same coverageA passes the 300000 floor, so only the year clause is added. TrimEnd then
        /// removes the trailing comma.
        /// </summary>
        private string TranslateRiskMustBeQuotedError(string error)
        {
            string translatedMessage = error;
            
            if (yearBuilt < 1981)
                translatedMessage += $" due to Year Built being too old: ({yearBuilt}),";
            if ((coverageA < 400000 && state != "TX") || (coverageA < 300000 && state == "TX"))
                translatedMessage += $" due to Coverage A being too low: ({coverageA}),";

            return translatedMessage.TrimEnd(',');
        }

        /// <summary>
        /// Depends on yearBuilt already being set. The returned string is compared with
        /// yearBuilt.ToString() in CheckUpdateYear, so a fallback is easy to detect.
        /// </summary>
        private string TryGetUpdateYear(string submittedUpdateYear)
        {
            if (!string.IsNullOrWhiteSpace(submittedUpdateYear))
                return submittedUpdateYear;
            else
                return yearBuilt.ToString();
        }

        /// <summary>
        /// Uses the first non-blank of main, alternate and cell phone in that order. With none it
        /// returns "", which CreateInsured turns into null.
        /// </summary>
        private string TranslatePhone(string phone, string altPhone, string cellPhone)
        {
            string calcPhone = "";
            if (!string.IsNullOrWhiteSpace(phone))
                calcPhone = CF.GetNumbersOnly(phone);
            else if (!string.IsNullOrWhiteSpace(altPhone))
                calcPhone = CF.GetNumbersOnly(altPhone);
            else if (!string.IsNullOrWhiteSpace(cellPhone))
                calcPhone = CF.GetNumbersOnly(cellPhone);
            else
                Logging.writeLog("There was no provided phone number.", LogFileName);

            return calcPhone;
        }

        private string TranslateOccupancyType(string structureType, string submittedNumFamilies)
        {
            int numFamilies = CF.ConvertStringToInteger(submittedNumFamilies);

            // More than one family always means MultiFamily, whatever the structure type; for
            // example "2" families with "Condo" gives MultiFamily.
            if (numFamilies > 1)
                return "MultiFamily";
            else
            {
                switch (structureType)
                {
                    case "Single Family":
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                    case "Apartment":
                    case "Condo":
                        return "SingleFamily";
                    case "Duplex":
                    case "Triplex":
                    case "Quadplex":
                        return "MultiFamily";
                    // Unlisted or null structure types are treated as single family.
                    default:
                        return "SingleFamily";
                }
            }
        }

        private string TranslateResidenceUse(string usageType, string rentalTerm)
        {
            // A rental with a term is sorted by term: only "Annual" becomes RentalTenanted, and
            // every shorter or unknown term is SecondaryRental.
            if(!string.IsNullOrWhiteSpace(rentalTerm) && usageType == "Rental")
            {
                switch (rentalTerm)
                {
                    case "Daily":
                    case "Weekly":
                    case "Monthly":
                    case "Quarterly":
                    case "Semi-Annual":
                        return "SecondaryRental";
                    case "Annual":
                        return "RentalTenanted";
                    default:
                        return "SecondaryRental";
                }
            }

            switch (usageType)
            {
                case "Primary":
                    return "Primary";
                // Vacant homes are sent as Primary, since the mapping has no separate vacant
                // value.
                case "Vacant":
                    return "Primary";
                case "Secondary":
                    return "SecondaryGeneral";
                case "Seasonal":
                    return "SecondarySeasonal";
                // Reached only when the rental term is blank.
                case "Rental":
                    return "SecondaryRental";
                default:
                    return "Primary";
            }
        }

        private string TranslateNumberOfUnits(string numberOfUnits, string occupancyType)
        {
            int numUnits = CF.ConvertStringToInteger(numberOfUnits);
            // Single-family always sends "1", and so does a unit count that converts to zero or
            // less. Otherwise the original text is sent unchanged, for example "3" for a
            // MultiFamily home.
            if (numUnits <= 0 || occupancyType == "SingleFamily")
                return "1";
            else
                return numberOfUnits;
        }

        private string TranslateProtectionClass(string protectionClass)
        {
            // Only "1" through "10" pass through; blank, null or any other text becomes "0".
            switch (protectionClass)
            {
                case "1":
                    return "1";
                case "2":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "5":
                    return "5";
                case "6":
                    return "6";
                case "7":
                    return "7";
                case "8":
                    return "8";
                case "9":
                    return "9";
                case "10":
                    return "10";
                default:
                    return "0";
            }
        }

        private string GetStories(string Submitted)
        {
            // Half stories and split levels round up: "1.5" and "Bi-Level" give "2", "2.5" and
            // "Tri-Level" give "3". Unknown or null input gives "1".
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                case "2":
                case "Bi-Level":
                    return "2";
                case "2.5":
                case "3":
                case "Tri-Level":
                    return "3";
                case "4":
                    return "4";
                default:
                    return "1";
            }
        }

        private string TranslateRoofMaterial(string roofMaterial)
        {
            switch (roofMaterial)
            {
                case "Asphalt Shingle":
                    return "AsphaltShingles";
                case "Wood Shingle":
                    return "WoodenShingles";
                case "Metal":
                    return "LightMetalPanels";
                // Architectural and composite shingles both map to the carrier's HurricaneShingles
                // value.
                case "Architectural Shingles":
                case "Composite Shingle":
                    return "HurricaneShingles";
                case "Other":
                    return "AsphaltShingles";
                case "Rolled Roofing":
                    return "SingleMembrane";
                case "Rubber":
                    return "SingleMembraneBallasted";
                case "Tar and Gravel":
                    return "BuiltupWithGravel";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "ClayConcreteTiles";
                default:
                    return "AsphaltShingles";
            }
        }

        private string TranslateRoofShape(string roofShape)
        {
            switch (roofShape)
            {
                case "Hip":
                // "N/A" and any unlisted shape are sent as Hip.
                case "N/A":
                    return "Hip";
                case "Flat":
                    return "Flat";
                case "Gable":
                    return "GableEndWithoutBracing";
                default:
                    return "Hip";
            }
        }

        private string TranslateConstructionMaterial(string construction, string constructionType)
        {
            // Outside the mixed type, the construction text alone decides; for example "Concrete
            // Block - Stucco" gives ReinforcedConcrete here and Stucco as cladding.
            if(constructionType != "Mixed Masonry-Frame")
            {
                switch (construction)
                {
                    case "Frame":
                    case "Frame - Stucco":
                    case "Aluminum Siding":
                    case "Vinyl Siding":
                    case "Wood Siding":
                    case "Hardiplank Siding":
                    case "Asbestos":
                        return "WoodFrame";
                    case "Masonry Veneer":
                    case "Brick Veneer":
                    case "Stone Veneer":
                        return "MasonryVeneer";
                    case "Logs":
                        return "HeavyTimber";
                    case "Concrete Block":
                    case "Concrete Block - Stucco":
                        return "ReinforcedConcrete";
                    case "Solid Brick":
                    case "Solid Stone":
                    case "Superior":
                        return "Masonry";
                    default:
                        return "WoodFrame";
                }
            }
            else
            {
                // In the mixed branch only the percentage texts count: a 50/50 split is wood
                // frame, while 67% or 75% masonry is Masonry.
                switch (construction)
                {
                    case "Masonry 50% - Frame 50%":
                        return "WoodFrame";
                    case "Masonry 75% - Frame 25%":
                    case "Masonry 67% - Frame 33%":
                        return "Masonry";
                    default:
                        return "WoodFrame";
                }
            }
        }

        private string TranslateCladdingMaterial(string construction, string constructionType)
        {
            // Uses the same branching as TranslateConstructionMaterial but returns "Unknown", not
            // a default material, for unlisted text.
            if (constructionType != "Mixed Masonry-Frame")
            {
                switch (construction)
                {
                    case "Frame - Stucco":
                    case "Concrete Block - Stucco":
                        return "Stucco";
                    case "Aluminum Siding":
                        return "AluminiumSiding";
                    case "Frame":
                    case "Vinyl Siding":
                    case "Wood Siding":
                    case "Hardiplank Siding":
                        return "WoodSiding";
                    case "Asbestos":
                        return "Asbestos";
                    case "Masonry Veneer":
                        return "MasonryVeneerCladding";
                    case "Brick Veneer":
                    case "Stone Veneer":
                        return "StoneVeneer";
                    case "Logs":
                        return "Log";
                    case "Concrete Block":
                        return "Concrete";
                    case "Solid Brick":
                    case "Solid Stone":
                        // Solid brick or stone have no separate cladding.
                        return "NoCladding";
                    case "Superior":
                        return "Masonry";
                    default:
                        return "Unknown";
                }
            }
            else
            {
                switch (construction)
                {
                    case "Masonry 50% - Frame 50%":
                        return "WoodSiding";
                    case "Masonry 75% - Frame 25%":
                    case "Masonry 67% - Frame 33%":
                        return "Masonry";
                    default:
                        return "Unknown";
                }
            }
        }

        /// <summary>
        /// Every path returns a number, so the result is never null. "$500" rounds up to 1000,
        /// "$2,500" to 3000, and "Excluded", unknown or blank input to 5000.
        /// </summary>
        private int? TranslateAOP(string aop)
        {
            Logging.writeLog("AOP was submitted as " + aop + " before translation.", LogFileName);
            
            switch (aop)
            {
                case "$500":
                case "$1,000":
                    return 1000;
                case "$2,500":
                    return 3000;
                case "Excluded":
                case "$5,000":
                    return 5000;
                default:
                    return 5000;
            }
        }

        /// <summary>
        /// The percent or dollar text maps to 5 or 10: only "10%" gives 10, and every other value,
        /// "Excluded" included, gives 5.
        /// </summary>
        private int? TranslateWind(string wind)
        {
            Logging.writeLog("Wind was submitted as " + wind + " before translation.", LogFileName);

            switch (wind)
            {
                case "Excluded":
                case "$500":
                case "$1,000":
                case "1%":
                case "2%":
                case "3%":
                case "5%":
                    return 5;
                case "10%":
                    return 10;
                default:
                    return 5;
            }
        }

        private string TranslateBurglarAlarm(string alarm)
        {
            switch (alarm)
            {
                case "None":
                    return "None";
                case "Rep to Central Station":
                    return "CentrallyConnected";
                case "Local Burglar Alarm":
                    return "Yes";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// A plain smoke alarm counts as no fire alarm.
        /// </summary>
        private string TranslateFireAlarm(string alarm)
        {
            switch (alarm)
            {
                case "None":
                    return "None";
                case "Smoke Alarm":
                    return "None";
                case "Rep to Central Station":
                    return "CentrallyConnected";
                case "Local Fire Alarm":
                    return "Yes";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// A blank second address line is sent as null instead of an empty string; state and county
        /// come from ho, not client.
        /// </summary>
        public Annex.RiskAddress GetRiskAddress()
        {
            string Address2 = null;
            if (!string.IsNullOrWhiteSpace(ho.Address2))
                Address2 = ho.Address2;

            return CreateRiskAddress(ho.Address, ho.City, ho.State, ho.County, ho.Zip, Address2);
        }

        private Annex.RiskAddress CreateRiskAddress(string address, string city, string state, string county, string zip, string address2 = null)
        {
            Annex.RiskAddress retVal = null;

            retVal = new Annex.RiskAddress()
            {
                Address = address,
                Address2 = address2,
                City = city,
                State = state,
                County = county,
                Zip = zip
            };

            return retVal;
        }

        /// <summary>
        /// Blank phone or email become null, so an empty string from TranslatePhone is not sent as
        /// a value.
        /// </summary>
        public Annex.Insured CreateInsured(string firstName, string lastName, string subPhone = null, string subEmail = null)
        {
            Annex.Insured retVal = null;
            string phone = null;
            string email = null;

            if (!string.IsNullOrWhiteSpace(subPhone))
                phone = subPhone;

            if (!string.IsNullOrWhiteSpace(subEmail))
                email = subEmail;

            retVal = new Annex.Insured()
            {
                FirstName = firstName,
                LastName = lastName,
                Phone = phone,
                Email = email
            };

            return retVal;
        }

        /// <summary>
        /// Converts the year and maps material and shape before building the Roof object; the year
        /// text has already been through TryGetUpdateYear.
        /// </summary>
        private Annex.Roof TranslateAnnexRoof(string submittedRoofYear, string submittedRoofMaterial, string submittedRoofShape)
        {
            Annex.Roof retVal = null;
            int roofYear = CF.ConvertStringToInteger(submittedRoofYear);
            string roofMaterial = TranslateRoofMaterial(submittedRoofMaterial);
            string roofShape = TranslateRoofShape(submittedRoofShape);
            retVal = CreateAnnexRoof(roofYear, roofMaterial, roofShape);

            return retVal;
        }

        private Annex.Roof CreateAnnexRoof(int roofYear, string roofMaterial, string roofShape)
        {
            Annex.Roof retVal = null;

            retVal = new Annex.Roof()
            {
                YearReplaced = roofYear,
                Material = roofMaterial,
                Shape = roofShape
            };

            return retVal;
        }

        private Annex.InspectionInfo CreateAnnexInspectionInfo(string type, int yearLastUpdated)
        {
            Annex.InspectionInfo retVal = null;

            retVal = new Annex.InspectionInfo()
            {
                Type = type,
                YearLastUpdatedOrReplaced = yearLastUpdated
            };

            return retVal;
        }

        /// <summary>
        /// A wood-burning stove overrides the listed heat source; otherwise no heat and propane
        /// count as gas.
        /// </summary>
        private Annex.InspectionInfo TranslateHeating(string submittedHeatSource, string submittedHeatYearUpdated, bool woodStove = false)
        {
            Annex.InspectionInfo retVal = null;

            int heatYearUpdated = CF.ConvertStringToInteger(submittedHeatYearUpdated);
            
            string heatSource = "ForcedAirGas";
            if (woodStove)
                heatSource = "WoodStove";
            else
            {
                switch (submittedHeatSource)
                {
                    case "None":
                    case "Gas":
                    case "Propane":
                        heatSource = "ForcedAirGas";
                        break;
                    case "Electric":
                        heatSource = "Electric";
                        break;
                    case "Oil tank located inside":
                    case "Oil tank located outside above ground":
                    case "Oil tank located outside underground":
                        heatSource = "Oil";
                        break;
                    default:
                        heatSource = "ForcedAirGas";
                        break;
                }
            }

            // Compares the text passed in, after TryGetUpdateYear, with year built, so a note is
            // added both on fallback and when the update year equals the build year.
            CheckUpdateYear("Heating", submittedHeatYearUpdated, yearBuilt.ToString());

            retVal = CreateAnnexInspectionInfo(heatSource, heatYearUpdated);

            return retVal;
        }

        private Annex.InspectionInfo TranslatePlumbing(string submittedPlumbingType, string submittedPlumbingYearUpdated)
        {
            Annex.InspectionInfo retVal = null;

            int plumbingYearUpdated = CF.ConvertStringToInteger(submittedPlumbingYearUpdated);
            string plumbingType = "Copper";
            // PEX and PVC are both sent as Plastic; unknown types default to Copper.
            switch (submittedPlumbingType)
            {
                case "Copper":
                    plumbingType = "Copper";
                    break;
                case "Galvanized":
                    plumbingType = "Galvanized";
                    break;
                case "PEX":
                case "PVC":
                    plumbingType = "Plastic";
                    break;
                case "Polybutylene":
                    plumbingType = "Polybutylene";
                    break;
                default:
                    plumbingType = "Copper";
                    break;
            }

            CheckUpdateYear("Plumbing", submittedPlumbingYearUpdated, yearBuilt.ToString());

            retVal = CreateAnnexInspectionInfo(plumbingType, plumbingYearUpdated);

            return retVal;
        }

        private Annex.InspectionInfo TranslateWiring(string submittedElectricType, string submittedElectricYearUpdated)
        {
            Annex.InspectionInfo retVal = null;

            int electricYearUpdated = CF.ConvertStringToInteger(submittedElectricYearUpdated);
            string electricType = "CircuitBreaker";
            // Knob and tube wiring is sent as "Other"; unknown types default to CircuitBreaker.
            switch (submittedElectricType)
            {
                case "Circuit Breakers":
                    electricType = "CircuitBreaker";
                    break;
                case "Fuses":
                    electricType = "Fuses";
                    break;
                case "Knob and Tube":
                    electricType = "Other";
                    break;
                default:
                    electricType = "CircuitBreaker";
                    break;
            }

            CheckUpdateYear("Electrical", submittedElectricYearUpdated, yearBuilt.ToString());

            retVal = CreateAnnexInspectionInfo(electricType, electricYearUpdated);

            return retVal;
        }

        /// <summary>
        /// Only string equality is checked, so a submitted year that matches year built gets the
        /// same "wasn't provided" note as a real fallback.
        /// </summary>
        private void CheckUpdateYear(string type, string submittedUpdateYear, string yearBuilt)
        {
            if (submittedUpdateYear == yearBuilt)
            {
                string messageToAdd = type + " update year wasn't provided, submitting as year built: " + yearBuilt;
                Logging.writeLog(messageToAdd, LogFileName);
                pqMessages += messageToAdd + Environment.NewLine;
            }
        }

        /// <summary>
        /// Notes a change when the number taken from the submitted text differs from the translated
        /// value. A null translation instead records that the carrier default applies, and equal
        /// values add nothing.
        /// </summary>
        private void CheckTranslationDefault(string type, string submittedOriginal, int? translatedNumber = null)
        {
            int original = CF.ConvertStringToInteger(CF.GetNumbersOnly(submittedOriginal));
            if (translatedNumber != null && translatedNumber.Value != original)
                pqMessages += $"{type} was translated to: {translatedNumber}{Environment.NewLine}";
            else if (translatedNumber == null)
                pqMessages += $"{type} was submitted as a default value from Annex." + Environment.NewLine;
        }

        /// <summary>
        /// Either value may be null, and the object keeps whichever are null as they are.
        /// </summary>
        private Annex.Deductibles CreateDeductibles(int? aop = null, int? wind = null)
        {
            Annex.Deductibles retVal = null;

            retVal = new Annex.Deductibles()
            {
                Aop = aop,
                Wind = wind
            };

            return retVal;
        }

        /// <summary>
        /// ded may be null, and Deductibles is then left null on the coverage.
        /// </summary>
        private Annex.Coverage CreateCoverages(int covA, int? covB, int? covC, int? covD, int? covE, int? covF, Annex.Deductibles ded = null)
        {
            Annex.Coverage retVal = null;

            retVal = new Annex.Coverage()
            {
                A = covA,
                B = covB,
                C = covC,
                D = covD,
                E = covE,
                F = covF,
                Deductibles = ded
            };

            return retVal;
        }

        /// <summary>
        /// Takes values already mapped by TranslateBurglarAlarm and TranslateFireAlarm.
        /// </summary>
        private Annex.AdditionalInfo CreateAdditionalInfo(string burglarAlarm, string fireAlarm)
        {
            Annex.AdditionalInfo retVal = null;

            retVal = new Annex.AdditionalInfo()
            {
                BurglarAlarm = burglarAlarm,
                FireAlarm = fireAlarm
            };

            return retVal;
        }
    }
}
