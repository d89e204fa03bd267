/*
 * Builds a residential flood indicative-quote request for the carrier's REST API, sends it, and
 * turns the reply into a quote or a zero quote with a readable reason. The base class drives the
 * steps. CarrierSpecificTranslator fills the private fields from client, ho and flood data, and
 * CreateRequestObject packs those fields into JSON. GetToken obtains an id_token through the
 * homeowners service, and CreateRestRequest attaches the key and token to a POST at GetSubmitURL.
 * Because these steps share state through fields, the translator has to run before the request
 * object is built, and GetToken has to run before the REST request is built.
 */
using System;
using System.ServiceModel;
using System.Net;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using RestSharp;
using Newtonsoft.Json;
using AngleSharp;
using AngleSharp.Dom;
using CyviRix.Annex;

namespace CyviRix
{
    class Service_Annex_Flood : Automation.ServiceFloodCarrier
    {
        /// <summary>
        /// Homeowners service built in the constructor. It is reused to build the risk address and
        /// insured records and to authenticate, so this class does not repeat that logic.
        /// </summary>
        Service_Annex_Homeowners_Home annexHome = null;

        /// <summary>
        /// Built by the translator from the coverage and deductible fields and read only by
        /// CreateRequestObject; they stay null until the translator runs.
        /// </summary>
        Annex.Flood.Coverage reqCoverage = null;
        Annex.Flood.Deductibles reqDeds = null;

        RiskAddress riskAddress = null;
        Insured insured = null;

        /// <summary>
        /// Chooses the /staging/ or /prod/ path in GetSubmitURL. It comes from the constructor
        /// argument but can be forced on by the company id check there.
        /// </summary>
        bool staging = false;

        string apiKey = "";
        string apiURL = "";
        /// <summary>
        /// Empty until GetToken succeeds. Its raw value is sent as the Authorization header.
        /// </summary>
        string token = "";
        string occupancyType = "";
        string foundationType = "";
        string effectiveDate = "";
        int coverageA = 0;
        int coverageC = 0;
        int? coverageD = null;
        /// <summary>
        /// Only one of these two is set, depending on occupancy; the other stays null, so the
        /// request carries just the one that applies.
        /// </summary>
        int? condoFloorLevel = null;
        int? stories = null;
        int deductible = 0;
        int squareFeet = 0;
        int yearBuilt = 0;

        //***** REQUIRED Functions to be Overridden.  Start *****

        public override string CarrierName
        {
            get
            {
                return "Annex";
            }
        }

        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("3a7623ed-5fe1-43a9-b641-d333fb5f8e82");
            }
        }

        public override Guid Endpoint_Id
        {
            get
            {
                return new Guid("a482b9f6-265d-40c3-9847-c486a6337a8f");
            }
        }

        protected override string GetSubmitURL()
        {
            // apiURL is empty until the translator runs, so this gives a usable address only after
            // that; CreateRestClient calls it for every client it builds.
            if (staging)
            {
                return apiURL + "/staging/v1/residential_flood/policy/indicative";
            }
            else
            {
                return apiURL + "/prod/v1/residential_flood/policy/indicative";
            }
        }

        public override Automation.ServiceFormat GetServiceFormat()
        {
            return Automation.ServiceFormat.JSON;
        }

        //***** REQUIRED Functions to be Overridden.  End *****

        public Service_Annex_Flood(Client C, HO H, Flood F,
                bool HandsFree = false,
                bool Staging = false)
                : base(C, H, F, HandsFree)
        {
            staging = Staging;

            // Runs before annexHome is built so that the homeowners service receives the final
            // staging value, including when the id check overrides a false argument.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs)) staging = true;

            annexHome = new Service_Annex_Homeowners_Home(C, H,
                HandsFree: handsFree,
                Staging: staging);
        }

        protected override bool CarrierSpecificTranslator()
        {
            apiKey = "YOUR_API_KEY"; // PROD and Staging
            apiURL = "https://api.producers.annexrisk.com";

            // fqMessages is later passed into every zero quote, so this note travels with error
            // results as well.
            if (staging) fqMessages = fqMessages + "Quoted in Staging Environment" + Environment.NewLine;

            // A flood expiration date that is not blank or whitespace takes precedence over the
            // homeowners policy effective date.
            effectiveDate = !string.IsNullOrWhiteSpace(flood.FloodExpirationDate) ? flood.FloodExpirationDate : ho.PolicyEffectiveDate;

            riskAddress = annexHome.GetRiskAddress();
            insured = annexHome.CreateInsured(client.NameFirst, client.NameLast, client.PhoneNumber, client.EmailAddress);

            // Each coverage falls back to the homeowners value when the flood field is blank. For
            // example, an empty BuildingCoverage makes ho.CoverageA the source of coverageA.
            coverageA = PickCoverage(flood.BuildingCoverage, ho.CoverageA);
            coverageC = PickCoverage(flood.ContentsCoverage, ho.CoverageC);
            coverageD = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageD));
            deductible = GetDeductible(flood.FloodDeductible);

            // These read coverageA, coverageC, coverageD and deductible at call time, so they must
            // stay after the assignments above or the request would carry zeros and nulls.
            reqCoverage = GetRequestCoverage();
            reqDeds = GetRequestDeductibles(deductible);
            occupancyType = GetOccupancyType(ho.StructureType);
            foundationType = GetFoundationType(ho.FoundationType);

            // Only the structure type "Condo" produces this value, so only condos send a floor and
            // every other home sends a story count.
            if (occupancyType == "Condo")
            {
                condoFloorLevel = GetFloor(ho.Floor);
            }
            else
            {
                stories = GetStories(ho.Stories);
            }

            squareFeet = CF.ConvertStringToInteger(ho.SquareFeet);
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);

            return true;
        }

        protected override string CreateRequestObject()
        {
            // Dwelling and Contents repeat the values held in Coverage A and C; both forms go into
            // the body.
            Annex.Flood.Request request = new Annex.Flood.Request
            {
                RiskAddress = riskAddress,
                Insured = insured,
                YearBuilt = yearBuilt,
                EffectiveDate = effectiveDate,
                Dwelling = coverageA,
                Contents = coverageC,
                Coverage = reqCoverage,
                Deductibles = reqDeds,
                OccupancyType = occupancyType,
                FoundationType = foundationType,
                SquareFootage = squareFeet,
                Stories = stories,
                CondoFloor = condoFloorLevel
            };

            string requestBody = Annex.Serialize.ToJson(request);

            // In master mode the JSON is also written to requestFileName, replacing any earlier
            // content.
            if (QRGlobals.IsQRMaster) File.WriteAllText(requestFileName, requestBody);

            return requestBody;
        }

        protected override string GetToken()
        {
            // A null CLI passes null credentials rather than throwing. If the response is empty or
            // fails to parse, the error is logged, not thrown, and token keeps its previous value,
            // which starts as empty.
            string response = annexHome.GetAuthenticationResponse(CLI?.Username, CLI?.Password, apiKey, LogFileName);

            // Check if a response was received
            if (!string.IsNullOrWhiteSpace(response))
            {
                Logging.writeLog("Authentication response received.", LogFileName);

                try
                {
                    JObject rObject = JObject.Parse(response);

                    // If id_token is missing from the JSON, this cast yields null, and that null
                    // becomes the token.
                    token = (string)rObject.SelectToken("id_token");

                    Logging.writeLog("Token generated", LogFileName);

                    CF.WaitUsingTicks(1); // Give the token time to activate
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error getting Token from response: " + ex.Message, LogFileName);
                }
            }
            else
            {
                Logging.writeLog("No response was returned from authentication.", LogFileName);
            }

            return token;
        }

        protected override RestClient CreateRestClient()
        {
            // A new client is created for each submission, pointed at the environment-specific
            // URL.
            RestClient client = new RestClient(GetSubmitURL());

            return client;
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("X-API-Key", apiKey);
            request.AddHeader("Authorization", token);
            // With RestSharp, the name of a RequestBody parameter is used as the body's content
            // type, so the JSON is sent with a UTF-8 charset.
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return request;
        }

        protected override void GetDefaults()
        {
        }

        protected override void ParseForStandardErrors(IRestResponse response, bool overrideZeroQuote = false)
        {
            // The caller's flag is ignored, and the base method always receives true.
            overrideZeroQuote = true;
            base.ParseForStandardErrors(response, overrideZeroQuote);
            
            // Both spellings of the status description are accepted. A zero quote is created only
            // when valid is still false, the body has content, and CheckForErrors finds at least
            // one message; otherwise nothing is produced here.
            if (response?.StatusDescription == "BadRequest" || 
                response?.StatusDescription == "Bad Request")
            {
                // We do not have an address so we can't return a quote.
                // We need to try to parse the error from the response.

                // if there is content
                // and the valid flag is off or was never set
                // get the error from the response.
                // override zero quote and don't create it here.

                if (!valid && !string.IsNullOrWhiteSpace(response?.Content))
                {
                    Annex.Flood.Response errorResponse = Annex.Flood.Response.FromJson(response.Content);

                    if (CheckForErrors(errorResponse, out string returnErrors))
                    {
                        CreateZeroQuote(returnErrors, "", fqMessages);
                    }
                }
            }
        }

        protected override void ParseForCarrierResults(string rContent)
        {
            // The checks run in order (blank body, unparsable body, carrier errors), and each one
            // ends with a zero quote and an early return before any quote fields are set.
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("The response was null or blank", LogFileName);
                CreateZeroQuote("There was an error with the response.", "", fqMessages);
                return;
            }

            Annex.Flood.Response quoteResponse = Annex.Flood.Response.FromJson(rContent);

            // Check that there was a response.
            if (quoteResponse == null)
            {
                Logging.writeLog("The response was null", LogFileName);
                CreateZeroQuote("There was an error with the response.", "", fqMessages);
                return;
            }

            // Check the response for errors
            if (CheckForErrors(quoteResponse, out string returnError))
            {
                CreateZeroQuote(returnError, "", fqMessages);
                return;
            }

            Logging.writeLog("Quote Id: " + quoteResponse?.QuoteId, LogFileName);

            Annex.Flood.Coverage responseCoverage = quoteResponse?.Coverages;

            string premium = quoteResponse?.Total;

            // Total is preferred, and Premium is used only when Total is blank.
            if (string.IsNullOrWhiteSpace(premium)) premium = quoteResponse?.Premium;

            FQ.PremiumText = CF.GetNumbersAndDecimalOnly(premium);
            FQ.urlQuote = quoteResponse?.Link;

            FQ.EffectiveDate = ho.PolicyEffectiveDate;

            // Coverage values echo what the carrier returned when present and fall back to the
            // requested amounts. For example, a null A with coverageA 250000 gives "250000".
            FQ.CoverageA = responseCoverage?.A != null ? responseCoverage?.A.ToString() : coverageA.ToString();
            FQ.CoverageC = responseCoverage?.C != null ? responseCoverage?.C.ToString() : coverageC.ToString();

            FQ.FloodDeductible = responseCoverage?.Deductibles?.A != null ? responseCoverage?.Deductibles?.A.ToString() : deductible.ToString();

            // Called last so the quote is created with all the fields set above.
            CreateQuote();
        }

        // OTHER METHODS THAT ARE UNIQUE TO THE CLASS AND NOT OVERRIDES
        // Anything above this point is a required function that is to be overridden.
        // Everything BELOW this point is unique to this class.
        //-----
        private int PickCoverage(string cov, string altCov)
        {
            // Blank or whitespace cov yields to altCov, and the chosen text then passes through
            // the CF helpers to become the int result.
            string finalCov = cov;

            // Check if the xLogs coverage is empty and if so pick the alt (xLogs X1)
            if (string.IsNullOrWhiteSpace(cov)) finalCov = altCov;

            return CF.ConvertStringToInteger(CF.GetNumbersOnly(finalCov));
        }

        private Annex.Flood.Coverage GetRequestCoverage()
        {
            Annex.Flood.Coverage requestCoverage = null;

            // D may be null when the homeowners Coverage D gives no value, unlike A and C, which
            // are plain ints.
            requestCoverage = new Annex.Flood.Coverage
            {
                A = coverageA,
                C = coverageC,
                D = coverageD
            };

            return requestCoverage;
        }

        private Annex.Flood.Deductibles GetRequestDeductibles(int deductible)
        {
            Annex.Flood.Deductibles requestDeds = null;

            // The same deductible is applied to both building (A) and contents (C).
            requestDeds = new Annex.Flood.Deductibles
            {
                A = deductible,
                C = deductible
            };

            return requestDeds;
        }
        private string GetOccupancyType(string structureType)
        {
            // Matching is exact and case-sensitive. Anything other than "Condo", including null or
            // an unlisted type, falls through to SingleFamily, so the listed cases give the same
            // result as the default.
            switch (structureType)
            {
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Apartment":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "SingleFamily";
                    
                case "Condo":
                    return "Condo";

                default:
                    return "SingleFamily";
            }
        }

        private string GetFoundationType(string foundationType)
        {
            // Unmatched text goes to the default. For example, "Crawl Space (75%)" or null becomes
            // SlabOnGrade, not a crawlspace value.
            switch (foundationType)
            {
                case "Slab":
                case "Open Foundation":
                    return "SlabOnGrade";

                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "AboveGradeCrawlspace";

                case "Basement":
                    return "HasBasement";

                case "Piers (elevated)":
                    return "ElevatedWithoutEnclosure";

                default:
                    return "SlabOnGrade";
            }
        }

        private int? GetFloor(string floor)
        {
            // Blank input or "0" is treated as floor 1. Other text such as "00" goes to the
            // conversion instead.
            if (string.IsNullOrWhiteSpace(floor) || 
                floor == "0")
            {
                return 1;
            }
            else
            {
                return CF.ConvertStringToInteger(floor);
            }
        }

        private int? GetStories(string stories)
        {
            // Half stories round up ("1.5" gives 2 and "2.5" gives 3), and split levels map to 2
            // and 3. Any other value, such as "5" or null, gives 1.
            switch (stories)
            {
                case "1":
                    return 1;

                case "1.5":
                case "2":
                case "Bi-Level":
                    return 2;

                case "2.5":
                case "3":
                case "Tri-Level":
                    return 3;

                case "4":
                    return 4;

                default:
                    return 1;
            }
        }

        private int GetDeductible(string deductible)
        {
            // Each listed choice is rounded down to the nearest tier of 500, 1000, 2500, 5000 or
            // 10000. For example, "$1,500" gives 1000, "$4,500" gives 2500 and "$20,000" gives
            // 10000. The text must match exactly, including "$" and commas, so "$750" or null
            // falls to 1000.
            switch(deductible)
            {
                case "$500":
                    return 500;

                case "$1,000":
                case "$1,250":
                case "$1,500":
                case "$2,000":
                    return 1000;

                case "$2,500":
                case "$3,000":
                case "$3,500":
                case "$4,000":
                case "$4,500":
                    return 2500;
                    
                case "$5,000":
                    return 5000;
                    
                case "$10,000":
                case "$20,000":
                    return 10000;

                default:
                    return 1000;
            }
        }

        private bool CheckForErrors(Annex.Flood.Response response, out string displayMessage)
        {
            int errorCount = 0;
            string returnErrors = "";
            displayMessage = "";

            // A null response leaves both arrays null, so the method returns false and
            // displayMessage stays empty.
            string[] reasonErrors = response?.Reasons;
            string[] howErrors = response?.Errors;

            if (reasonErrors != null && reasonErrors.Length != 0)
            {
                errorCount = reasonErrors.Length;
                foreach(string error in reasonErrors)
                {
                    // Each translated entry ends with a newline, so Reasons come first, followed
                    // by Errors.
                    returnErrors = returnErrors + TranslateError(error) + Environment.NewLine;
                }
            }

            if (howErrors != null && howErrors.Length != 0)
            {
                errorCount = howErrors.Length;
                foreach (string error in howErrors)
                {
                    returnErrors = returnErrors + TranslateError(error) + Environment.NewLine;
                }
            }

            // Arrays that contain only empty strings collect nothing but newlines, which this test
            // treats as no error.
            if(!string.IsNullOrWhiteSpace(returnErrors))
            {
                if(errorCount == 1)
                {
                    displayMessage = returnErrors;
                }
                else if(errorCount > 1)
                {
                    // When there are several errors, the full list goes into fqMessages and the
                    // caller receives a short pointer to it instead.
                    fqMessages = fqMessages + Environment.NewLine + "List of Errors:" + Environment.NewLine;
                    fqMessages = fqMessages + returnErrors + Environment.NewLine;

                    displayMessage = "There were multiple errors, please check messages for more information.";
                }

                return true;
            }

            return false;
        }

        private string TranslateError(string error)
        {
            string displayMessage = error;

            // The carrier text is lowercased before comparing, so case does not matter. Contains
            // also lets the carrier add extra text around a known phrase, for example
            // "Effective_Date: Effective date must be today or later" is still matched. Unmatched
            // messages are returned unchanged.
            if (displayMessage.ToLower().Contains("dwelling_rce: rce cannot be lower than $50,000"))
            {
                displayMessage = "Dwelling cannot be lower than $50,000.";
            }

            if (displayMessage.ToLower().Contains("effective_date: effective date must be today"))
            {
                displayMessage = "Effective date must be today or a future date.";
            }

            if (displayMessage.ToLower().Contains("address2: must be defined for condo occupancy_type"))
            {
                displayMessage = "Address 2 is required for Condos.";
            }

            if (displayMessage.ToLower().Contains("square_footage: square footage cannot be less than 500"))
            {
                displayMessage = "Square footage cannot be less than 500";
            }

            return displayMessage;
        }
    }
}
