/*
 * Builds and sends condo-unit (HO6) quote requests to one carrier and turns its JSON reply into a
 * quote result. CarrierSpecificTranslator must run before CreateRequestObject. It first fetches
 * location-based limit parameters, then uses them to set the coverage minimums and deductible
 * options. It then fills the private string fields that CreateQuoteLimits and CreateQuoteRisk read
 * when building the request. Outside staging, every request goes to a relay URL, with the real
 * carrier endpoint in a "URL" header. In staging, requests go straight to the carrier with basic
 * authentication. ParseForCarrierResults either creates a zero quote with a message or copies the
 * premium and coverages into PQ.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CyviRix.Automation;
using CyviRix.CoastalInsuranceUnderwriters;
using RestSharp;
using RestSharp.Authenticators;
using ResponseStatus = CyviRix.CoastalInsuranceUnderwriters.ResponseStatus;

namespace CyviRix
{
    class Service_Coastal_Insurance_Underwriters_Home : ServicePropertyCarrier
    {
        /// <summary>
        /// Filled only by SetHO6Parameters, which nothing in this class calls, so this field stays
        /// null here.
        /// </summary>
        private ParameterResponse ho6Parameters = null;
        /// <summary>
        /// Stays null when the location request fails or cannot be parsed; SetHO6CovACMinimums and
        /// SetAOPWindHailOptionsFromParameters then fall back to built-in defaults.
        /// </summary>
        private ParameterResponse ho6LocationParameters = null;
        /// <summary>
        /// Chooses both the endpoint set and the transport: direct calls with basic authentication
        /// when true, relayed calls without an authenticator when false.
        /// </summary>
        private bool stagingEnv = false;

        private string effectiveDate = null;
        private string state = null;
        private string zip = null;
        private string distanceToCoast = null;
        private string covAMin = null;
        private string covCMin = null;
        private string covA = null;
        private string covC = null;
        private string covD = null;
        private string covE = null;
        private string covF = null;
        private string specialCovA = null;
        /// <summary>
        /// Holds the wind label picked in CarrierSpecificTranslator; the value "Excluded" switches
        /// the request to wind exclusion and skips wind deductible matching.
        /// </summary>
        private string originalWindDed = null;
        private string aopDed = null;
        private string windHailDed = null;
        private string occupancyType = null;
        private string constructionType = null;
        private string protectionClass = null;
        private string pool = null;
        private string burglarAlarm = null;
        private string fireAlarm = null;
        private string securedBuilding = null;
        private string sprinklers = null;

        private string username = null;
        private string password = null;

        /// <summary>
        /// Allowed deductibles as numbers, from the location parameters or from defaults; they are
        /// set in SetBestAOPWindHailOptions before any deductible is snapped to them.
        /// </summary>
        private List<double> aopOptions = null;
        /// <summary>
        /// Mixes two kinds of value: entries below 1 are percentage fractions (0.02 means 2%) and
        /// entries of 1 or more are dollar amounts. GetMatchingDedFromCollection relies on this
        /// split.
        /// </summary>
        private List<double> windHailOptions = null;

        public override string CarrierName
        {
            get
            {
                return "Coastal Insurance Underwriters";
            }
        }
        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("6cafbc05-1644-4e38-a460-1a39034bc28d");
            }
        }

        public override Guid Endpoint_Id
        {
            get
            {
                return new Guid("3960ce58-db36-44db-84df-30ef2d384133");
            }
        }

        protected override string GetSubmitURL()
        {
            if (stagingEnv)
                return "https://staging-carrier.example/api/Quote/GetHO6Quote";
            else
                return "https://www.ciusolutions.com/api/Quote/GetHO6Quote";
        }

        private string GetQRPostURL()
        {
            return "https://relay.example/Home/SendData?carrier=CoastalInsuranceUnderwriters";
        }

        private string GetParamsURL()
        {
            if (stagingEnv)
                return "https://staging-carrier.example/api/Quote/GetHO6Parameters";
            else
                return "https://www.ciusolutions.com/api/Quote/GetHO6Parameters";
        }

        private string GetLocationParamsURL()
        {
            if (stagingEnv)
                return "https://staging-carrier.example/api/Quote/GetHO6ParametersByLocation";
            else
                return "https://www.ciusolutions.com/api/Quote/GetHO6ParametersByLocation";
        }

        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Sent as the string "yes" or "no"; it becomes "yes" only in SetBestAOPWindHailOptions,
        /// when the wind deductible is "Excluded".
        /// </summary>
        private string excludeWind = "no";

        /// <summary>
        /// The Staging argument sets the first value of stagingEnv. A specific staging login on
        /// matching company IDs can still force staging on afterwards.
        /// </summary>
        public Service_Coastal_Insurance_Underwriters_Home(Client C, HO H, Boolean HandsFree = false, TreeNodeClass TreeNode = null, bool Staging = false)
            : base(C, H, HandsFree, TreeNode)
        {
            stagingEnv = Staging;
            // Credentials are loaded here only when the base constructor left CLI unset; otherwise
            // username and password keep their initial null until GetQuotingLogins is called some
            // other way.
            if (CLI == null)
                GetQuotingLogins();
            // Repeats the condition that GetQuotingLogins uses to override credentials, so the
            // staging endpoints are used together with the staging account.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "staging-dev-user")
                stagingEnv = true;
        }
        /// <summary>
        /// Loads API credentials in two layers: first the network credentials from the front-door
        /// client, then, for the staging account only, the login's own username and password in
        /// their place.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            base.GetQuotingLogins();
            try
            {
                List<string> networkCreds = CyviRix.EllaNia.QRFrontDoorClient.GetAPINetworkCredentials("Coastal Insurance Underwriters");
                // Exactly two entries are expected: the username and the encrypted password. Any
                // other count leaves both fields unchanged.
                if (networkCreds.Count == 2)
                {
                    username = networkCreds[0];
                    password = Encryption.DecryptIt(networkCreds[1]);
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged and swallowed, so quoting continues with whatever
                // credentials are already set, possibly null.
                Logging.writeLog("Error while getting network credentials: " + ex.Message, LogFileName);
            }

            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "staging-dev-user")
            {
                username = CLI?.Username;
                password = CLI?.Password;
            }
        }

        /// <summary>
        /// Fills every field the request builders read, so it must run before CreateRequestObject.
        /// The location parameters are fetched first because the Coverage A/C minimums and the
        /// deductible option lists depend on them. Coverage A must be set before
        /// SetBestAOPWindHailOptions, which passes covA to the combo search. The method always
        /// returns true; failures only lead to default values.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            if (stagingEnv)
                pqMessages += "Quoted in Staging Environment" + Environment.NewLine + Environment.NewLine;
            if (ho.RCE)
                pqMessages += "Carrier is VIP only and does not run the RCE." + Environment.NewLine;

            // Only one wind label is kept, in priority order: hurricane, then named storm, then
            // wind/hail. If none is flagged, originalWindDed stays null and GetWindHailDed falls
            // to its 1000.00 default.
            if (ho.HasHurricaneDeductible)
                originalWindDed = ho.HurricaneDeductible;
            else if (ho.HasNamedStormDeductible)
                originalWindDed = ho.NamedStormDeductible;
            else if (ho.HasWindHailDeductible)
                originalWindDed = ho.WindHailDeductible;

            // Converts from month-day-year order to year-month-day order. The same value is used
            // both for the location parameters call and for the quote request.
            effectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PolicyEffectiveDate);

            state = ho.State;
            zip = ho.Zip;
            distanceToCoast = ho.MilesToCoast;

            // Performs a network call; on failure ho6LocationParameters keeps its earlier value,
            // null on first use.
            SetHO6LocationParameters(effectiveDate, state, zip, distanceToCoast);

            // The null-conditional passes null when no location parameters came back, which makes
            // SetHO6CovACMinimums use its 5000.00 defaults.
            SetHO6CovACMinimums(ho6LocationParameters?.Limits);
            covA = GetCoverageA(ho.CoverageA, covAMin);
            covC = GetCoverageC(ho.CoverageC, covCMin);
            covD = GetCoverageD(ho.CoverageD);
            covE = GetCoverageE(ho.CoverageE);
            covF = GetCoverageF(ho.CoverageF);

            // Must follow the covA assignment and the location parameter fetch. It sets aopDed,
            // windHailDed and excludeWind.
            SetBestAOPWindHailOptions();

            specialCovA = GetYesNoFromBool(ho.IncreaseReplacementCostOnDwelling);
            occupancyType = GetOccupancyType(ho.UsageType, ho.underwriting.RentalTerm);
            constructionType = GetConstructionType(ho.ConstructionType, ho.Construction);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            pool = GetPool(ho.Pool);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            securedBuilding = GetSecuredBuilding(ho.GatedCommunity);
            sprinklers = GetSprinklers(ho.Sprinklers);

            return true;
        }

        /// <summary>
        /// Reads only the fields filled by CarrierSpecificTranslator plus client names. The JSON is
        /// written to requestFileName before it is returned, so a failed write throws before
        /// anything is sent.
        /// </summary>
        protected override string CreateRequestObject()
        {
            Ho6QuoteRequest quoteRequest = new Ho6QuoteRequest()
            {
                EffectiveDate = effectiveDate,
                Limits = CreateQuoteLimits(),
                Address = CreateQuoteAddress(),
                Risk = CreateQuoteRisk(),
                NameInsured1 = CreateNamedInsured(client.NameFirst, client.NameMiddle, client.NameLast),
                NameInsured2 = CreateNamedInsured(client.CoApplicantNameFirst, client.CoApplicantNameMiddle, client.CoApplicantNameLast),
            };

            string requestJson = Serialize.ToJson(quoteRequest);
            File.WriteAllText(requestFileName, requestJson);

            return requestJson;
        }

        /// <summary>
        /// Returns an empty token because authentication here is basic authentication on the
        /// RestClient, or nothing at all when relayed.
        /// </summary>
        protected override string GetToken()
        {
            return "";
        }

        /// <summary>
        /// The client's base URL is the carrier endpoint only in staging. Otherwise it is the
        /// relay, and CreateRestRequest passes the carrier URL in a header instead.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            RestClient rClient = null;

            string submitURL = "";
            if (stagingEnv)
                submitURL = GetSubmitURL();
            else
                submitURL = GetQRPostURL();

            rClient = new RestClient(submitURL);

            // Only the direct staging client gets credentials; the relayed client is built without
            // an authenticator.
            if (stagingEnv)
                rClient.Authenticator = new HttpBasicAuthenticator(username, password);

            return rClient;
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest rRequest = new RestRequest(Method.POST);

            rRequest.AddHeader("Content-Type", "application/json");
            // The relay reads this header to learn the real destination. The header is left out in
            // staging because the client already targets the carrier directly.
            if (!stagingEnv)
                rRequest.AddHeader("URL", GetSubmitURL());
            rRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return rRequest;
        }

        /// <summary>
        /// Always calls the parameters endpoint directly with basic authentication, whatever
        /// stagingEnv says; only the URL choice follows staging. It returns false and leaves
        /// parameters null when the body is blank or does not parse.
        /// </summary>
        public bool TryGetHO6Parameters(out ParameterResponse parameters)
        {
            parameters = null;
            RestRequest paramRequest = new RestRequest(Method.GET);
            RestClient paramClient = new RestClient(GetParamsURL());
            paramClient.Authenticator = new HttpBasicAuthenticator(username, password);

            // A blank or missing body is treated as failure. The status code and description are
            // logged to show why.
            IRestResponse paramResponse = paramClient.Get(paramRequest);
            if (string.IsNullOrWhiteSpace(paramResponse?.Content))
            {
                Logging.writeLog("The response was blank", LogFileName);
                Logging.writeLog(String.Format("Status Code: {0} | Status Desc: {1}", paramResponse?.StatusCode, paramResponse?.StatusDescription), LogFileName);
                return false;
            }

            try
            {
                parameters = ParameterResponse.FromJson(paramResponse?.Content);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error parsing the response: " + ex.Message, LogFileName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same transport rules as the quote call: direct with authentication in staging, otherwise
        /// a POST to the relay with the target URL in a header. On any failure it returns false
        /// with parameters null, and the callers fall back to defaults.
        /// </summary>
        private bool TryGetHO6LocationParameters(string effectiveDate, string state, string zip, string distanceToCoast, out ParameterResponse parameters)
        {
            parameters = null;

            IRestResponse restResponse = null;
            string requestJson = Serialize.ToJson(new GetHO6LocationParametersRequest
            {
                EffectiveDate = effectiveDate,
                State = state,
                PostalCode = zip,
                DistanceToCoast = distanceToCoast
            });

            RestRequest rRequest = new RestRequest(Method.POST);
            string submitURL = GetLocationParamsURL();
            rRequest.AddHeader("Content-Type", "application/json");
            if (!stagingEnv)
                rRequest.AddHeader("URL", submitURL);
            rRequest.AddParameter("application/json; charset=utf-8", requestJson, ParameterType.RequestBody);

            if (stagingEnv)
            {
                RestClient rClient = new RestClient(submitURL);
                rClient.Authenticator = new HttpBasicAuthenticator(username, password);
                restResponse = rClient.Post(rRequest);
            }
            else
            {
                var qrPostURL = GetQRPostURL();
                RestClient rClient = new RestClient(qrPostURL);
                restResponse = rClient.Post(rRequest);
            }

            if (string.IsNullOrWhiteSpace(restResponse?.Content))
            {
                Logging.writeLog("The response was blank", LogFileName);
                Logging.writeLog(String.Format("Status Code: {0} | Status Desc: {1}", restResponse?.StatusCode, restResponse?.StatusDescription), LogFileName);
                return false;
            }

            try
            {
                parameters = ParameterResponse.FromJson(restResponse?.Content);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error parsing the response: " + ex.Message, LogFileName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces ho6Parameters only on success, so a failed fetch keeps the earlier value.
        /// </summary>
        private void SetHO6Parameters()
        {
            if (!TryGetHO6Parameters(out var parameters))
                return;
            ho6Parameters = parameters;
        }

        /// <summary>
        /// Replaces ho6LocationParameters only on success, so a failed fetch keeps the earlier
        /// value.
        /// </summary>
        private void SetHO6LocationParameters(string effectiveDate, string state, string zip, string distanceToCoast)
        {
            if (!TryGetHO6LocationParameters(effectiveDate, state, zip, distanceToCoast, out var parameters))
                return;
            ho6LocationParameters = parameters;
        }

        /// <summary>
        /// Copies the values actually sent to the carrier, which may differ from those submitted
        /// after minimums, tiers and deductible snapping, into PQ. Coverage B is taken directly
        /// from ho.CoverageB because no Coverage B is sent.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            PQ.CoverageA = CF.GetNumbersOnly(CF.ConvertStringToDouble(covA).ToString());
            PQ.CoverageB = CF.GetNumbersOnly(ho.CoverageB);
            PQ.CoverageC = CF.GetNumbersOnly(CF.ConvertStringToDouble(covC).ToString());
            PQ.CoverageD = CF.GetNumbersOnly(CF.ConvertStringToDouble(covD).ToString());
            PQ.CoverageE = CF.GetNumbersOnly(CF.ConvertStringToDouble(covE).ToString());
            PQ.CoverageF = CF.GetNumbersOnly(CF.ConvertStringToDouble(covF).ToString());

            if (originalWindDed == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            else
            {
                // Wind deductible values come in two forms: percentage fractions such as "0.02"
                // and dollar amounts such as "1000.00".
                double windHailDedAmount = CF.ConvertStringToDouble(windHailDed);
                PQ.HurricaneDeductible = CF.GetNumbersOnly(windHailDedAmount.ToString());
                // A string of four characters or fewer is taken as a fraction and shown as a whole
                // percent. For example, "0.02" becomes "2 %" under invariant-culture P0
                // formatting, and the Replace call makes it "2%". Also, "0.1" becomes "10%". A
                // value such as "1000.00" has seven characters and keeps the numeric form set just
                // above.
                if (windHailDed.Count() <= 4)
                    PQ.HurricaneDeductible = windHailDedAmount.ToString("P0", CultureInfo.InvariantCulture).Replace(" ", "");
            }
            
            PQ.AllOtherPerils = CF.GetNumbersOnly(CF.ConvertStringToDouble(aopDed).ToString());
            // Adds a percent sign to the digits of ho.AdditionalLawOrdinance. The value is
            // reported only and does not come from the request.
            PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(ho.AdditionalLawOrdinance) + "%";
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
        }

        /// <summary>
        /// Left empty: every default is applied inside the Get… and Set… helpers that
        /// CarrierSpecificTranslator calls.
        /// </summary>
        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Each failure path ends in CreateZeroQuote and returns early: a blank body, a body that
        /// does not parse, a "Failure" status, and a missing or "0" premium. Only a positive
        /// premium reaches GetCurrentCoverages and CreateQuote. The quote URL is passed along
        /// whenever a parsed response exists, so even failures can link to the carrier site.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("The response was blank", LogFileName);
                CreateZeroQuote("There was no response returned. Please try again later.", "", pqMessages);
                return;
            }

            QuoteResponse quoteResponse = null;
            try
            {
                quoteResponse = QuoteResponse.FromJson(rContent);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error while trying to parse the response: " + ex.Message, LogFileName);
                CreateZeroQuote("There was no response returned. Please try again later.", "", pqMessages);
                return;
            }

            string quoteURL = quoteResponse?.URL;
            ResponseStatus status = quoteResponse?.Status;
            string message = status?.StatusMessage;
            if (status?.StatusCode == "Failure")
            {
                string errorMessage = ParseError(message);
                Logging.writeLog("Error while Quoting: " + errorMessage, LogFileName);
                CreateZeroQuote(errorMessage, "", pqMessages, quoteURL);
                return;
            }

            RateItem[] rates = quoteResponse?.Rate;
            // The premium is the first rate whose description contains "TOTAL PREMIUM" in any
            // letter case. The amount is kept as the carrier's string, without conversion.
            string premium = rates?.FirstOrDefault(x => x.Description.ToUpper().Contains("TOTAL PREMIUM"))?.Amount;
            if (string.IsNullOrWhiteSpace(premium) || premium == "0")
            {
                // The status message is reused here because the carrier may explain a zero premium
                // there. Without a message, a generic text is used instead.
                string errorMessage = ParseError(message);
                if (string.IsNullOrWhiteSpace(errorMessage))
                    errorMessage = "There was no premium returned";
                Logging.writeLog("The returned premium was 0", LogFileName);
                CreateZeroQuote(errorMessage, "", pqMessages, quoteURL);
                return;
            }

            pqMessages += "Coastal Insurance Underwriters will require some client data and underwriting questions to be entered on site, the VIP doesn't include this data." + "\r\n\r\n";
            pqMessages += "If the quote is being accessed after the initial effective date, it will need to be re-entered on site." + "\r\n\r\n";

            GetCurrentCoverages();
            PQ.urlQuote = quoteURL;
            PQ.PremiumText = premium;
            CreateQuote();
        }

        /// <summary>
        /// A null or unknown usage maps to "Owner Primary". For "Rental", only "Annual" gives the
        /// annual-lease tenant; "Daily", "Weekly" or "Monthly" give short-term rental. Any other
        /// rental term, including null, gives "Tenant with Less than Annual Lease".
        /// </summary>
        private string GetOccupancyType(string usageType, string term)
        {
            string defaultOccType = "Owner Primary";
            switch(usageType)
            {
                case "Primary":
                    return "Owner Primary";
                case "Secondary":
                case "Seasonal":
                    return "Owner Seasonal / Secondary";
                case "Rental":
                    if (term == "Annual")
                        return "Tenant with an Annual Lease";
                    else if (term == "Daily" || term == "Weekly" || term == "Monthly")
                        return "Short Term Rental";
                    return "Tenant with Less than Annual Lease";
                default:
                    return defaultOccType;
            }
        }

        /// <summary>
        /// Masonry walls stay "Masonry" unless the construction is "Superior". Frame walls are
        /// "Frame" except brick veneer. Mixed walls count as masonry only in the 75/25 and 67/33
        /// splits; every other mix is "Frame". A null or unknown wall type is "Masonry".
        /// </summary>
        private string GetConstructionType(string wallType, string wallConstruction)
        {
            string defaultConstruction = "Masonry";
            switch(wallType)
            {
                case "Masonry":
                    if (wallConstruction == "Superior")
                        return "Superior";
                    // The break leads to the final return, so masonry walls that are not
                    // "Superior" get the default "Masonry".
                    break;
                case "Frame":
                    if (wallConstruction == "Brick Veneer")
                        return "Brick Veneer";
                    return "Frame";
                case "Mixed Masonry-Frame":
                    if (wallConstruction == "Masonry 75% - Frame 25%" || wallConstruction == "Masonry 67% - Frame 33%")
                        return defaultConstruction;
                    return "Frame";
                default:
                    return defaultConstruction;
            }

            return defaultConstruction;
        }

        /// <summary>
        /// A blank protection class is sent as "1"; any other value is passed on as given, without
        /// checking it.
        /// </summary>
        private string GetProtectionClass(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return "1";
            return submitted;
        }

        /// <summary>
        /// Any value other than blank or "None" counts as having a pool.
        /// </summary>
        private string GetPool(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted) || submitted == "None")
                return "no";
            return "yes";
        }

        /// <summary>
        /// Only the two listed alarm types give "yes"; null and unknown values fall to "no".
        /// </summary>
        private string GetBurglarAlarm(string submitted)
        {
            switch(submitted){
                case "None":
                    return "no";
                case "Local Burglar Alarm":
                case "Rep to Central Station":
                    return "yes";
                default:
                    return "no";
            }
        }

        /// <summary>
        /// A plain smoke alarm does not count. Only a local fire alarm or a central-station alarm
        /// gives "yes".
        /// </summary>
        private string GetFireAlarm(string submitted)
        {
            switch(submitted){
                case "None":
                case "Smoke Alarm":
                    return "no";
                case "Local Fire Alarm":
                case "Rep to Central Station":
                    return "yes";
                default:
                    return "no";
            }
        }

        /// <summary>
        /// Each listed access control counts as a secured building; "No", null and unknown values
        /// give "no".
        /// </summary>
        private string GetSecuredBuilding(string submitted)
        {
            switch (submitted)
            {
                case "No":
                    return "no";
                case "Single Entry":
                case "24 hr Security":
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "yes";
                default:
                    return "no";
            }
        }

        /// <summary>
        /// Partial and full sprinklers both give "yes"; null and unknown values give "no".
        /// </summary>
        private string GetSprinklers(string submitted)
        {
            switch (submitted)
            {
                case "None":
                    return "no";
                case "Partial":
                case "Full":
                    return "yes";
                default:
                    return "no";
            }
        }

        private string GetYesNoFromBool(bool submitted)
        {
            return submitted ? "yes" : "no";
        }

        /// <summary>
        /// Without limit parameters, or without a CoverageA or CoverageC entry, the minimum is
        /// "5000.00". Otherwise the carrier's Minimum string is used exactly as received.
        /// </summary>
        private void SetHO6CovACMinimums(ParameterOptionsLimits ho6LimitsParams)
        {
            if (ho6LimitsParams == null)
                Logging.writeLog("No provided params, setting defaults for Coverage A and C", LogFileName);

            covAMin = ho6LimitsParams?.CoverageA == null ? "5000.00" : ho6LimitsParams?.CoverageA?.Minimum;
            covCMin = ho6LimitsParams?.CoverageC == null ? "5000.00" : ho6LimitsParams?.CoverageC?.Minimum;
        }

        /// <summary>
        /// Rebuilds both option lists on every call. Missing lists from the carrier fall back to
        /// fixed defaults, and carrier lists are converted to numbers.
        /// </summary>
        private void SetAOPWindHailOptionsFromParameters(ParameterOptionsLimits ho6LimitsParams)
        {
            if (ho6LimitsParams == null)
                Logging.writeLog("No provided params, setting defaults for AOP and WindHail", LogFileName);

            if (ho6LimitsParams?.AopDeductible == null)
            {
                aopOptions = new List<double>{ 1000.0, 2500.0, 5000.0, 10000.0 };
            }
            else
            {
                aopOptions = new List<double>();
                foreach (string ded in ho6LimitsParams?.AopDeductible)
                {
                    // Non-numeric characters are stripped before conversion, so entries such as
                    // "$2,500" or "2%" can still become numbers. Any entry that converts to 0 is
                    // skipped instead of being offered as an option.
                    double deductible = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(ded));
                    if (deductible == 0)
                        continue;
                    aopOptions.Add(deductible);
                }
            }

            if (ho6LimitsParams?.WindDeductible == null)
            {
                // Default wind options mix percentage fractions (0.02 to 0.1) with dollar amounts;
                // GetMatchingDedFromCollection tells them apart by comparing against 1.
                windHailOptions = new List<double>{ 0.02, 0.03, 0.05, 0.1, 1000.0, 2500.0, 5000.0, 10000.0 };
            }
            else
            {
                windHailOptions = new List<double>();
                foreach (string ded in ho6LimitsParams?.WindDeductible)
                {
                    double deductible = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(ded));
                    if (deductible == 0)
                        continue;
                    windHailOptions.Add(deductible);
                }
            }
        }

        /// <summary>
        /// First snaps the submitted AOP deductible and wind deductible separately onto the allowed
        /// options. It then asks GetBestAOPWindCombo to choose a pair for covA. If that search
        /// throws or returns null, the separately snapped values remain in use. When wind is
        /// excluded, windHailDed stays null and only excludeWind changes.
        /// </summary>
        private void SetBestAOPWindHailOptions()
        {
            // Must come before GetAOPDeductible, because the deductible snapping reads aopOptions
            // and windHailOptions.
            SetAOPWindHailOptionsFromParameters(ho6LocationParameters?.Limits);

            aopDed = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            
            if (originalWindDed == "Excluded")
            {
                Logging.writeLog("Excluding Wind", LogFileName);
                excludeWind = "yes";
            }
            else
            {
                windHailDed = GetWindHailDed(originalWindDed);
                Tuple<string, string> bestAOPAndWind = null;

                try
                {
                    bestAOPAndWind = CF.GetBestAOPWindCombo(aopOptions.ToArray(), windHailOptions.ToArray(), covA, aopDed, windHailDed);
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Issue while trying to get the best AOP Wind Combo: " + ex.Message, LogFileName);
                }

                // The early return keeps aopDed and windHailDed as the individually matched values
                // from above.
                if (bestAOPAndWind == null)
                    return;

                aopDed = bestAOPAndWind.Item1;
                // Results without a decimal point get ".00", so "2500" becomes "2500.00" and
                // matches the format used elsewhere.
                if (!aopDed.Contains('.'))
                    aopDed += ".00";
                windHailDed = bestAOPAndWind.Item2;
                if (!windHailDed.Contains('.'))
                    windHailDed += ".00";
            }
        }

        /// <summary>
        /// Works in two steps. The first call maps a display label to a numeric string, and the
        /// recursive call with retranslate set snaps that string onto aopOptions. For example,
        /// "$500" becomes "1000.00", which is then snapped. Unknown and null labels are treated as
        /// $1,000.
        /// </summary>
        private string GetAOPDeductible(string submitted, bool retranslate = false)
        {
            if (retranslate)
                return GetMatchingDedFromCollection(aopOptions, submitted);

            switch(submitted){
                case "$500":
                case "$1,000":
                    return GetAOPDeductible("1000.00", true);
                case "$2,500":
                    return GetAOPDeductible("2500.00", true);
                case "$5,000":
                    return GetAOPDeductible("5000.00", true);
                default:
                    return GetAOPDeductible("1000.00", true);
            }
        }

        /// <summary>
        /// Dollar labels become "1000.00", and percent labels become fractions, such as "3%" to
        /// "0.03". Then the recursive call snaps the result onto windHailOptions. "1%" is raised to
        /// 0.02. Any label not listed here, including dollar amounts other than $500 and $1,000,
        /// becomes "1000.00".
        /// </summary>
        private string GetWindHailDed(string submitted, bool retranslate = false)
        {
            if (retranslate)
                return GetMatchingDedFromCollection(windHailOptions, submitted);

            switch(submitted)
            {
                case "$500":
                case "$1,000":
                    return GetWindHailDed("1000.00", true);
                case "1%":
                case "2%":
                    return GetWindHailDed("0.02", true);
                case "3%":
                    return GetWindHailDed("0.03", true);
                case "5%":
                    return GetWindHailDed("0.05", true);
                case "10%":
                    return GetWindHailDed("0.10", true);
                default:
                    return GetWindHailDed("1000.00", true);
            }
        }

        /// <summary>
        /// Snaps a submitted deductible onto the carrier's allowed options. An exact match wins.
        /// Otherwise it takes the largest option of the same kind (percent fraction or dollar
        /// amount) that is not above the submitted value. If every such option is above it, it
        /// takes the smallest of them. With the default AOP list, "3000" gives "2500.00" and
        /// "500" gives "1000.00". An empty or null list, or a
        /// value that converts to 0, returns the input unchanged.
        /// </summary>
        private string GetMatchingDedFromCollection(List<double> deductibleOptions, string originalSubmitted)
        {
            // The null test has to come second in this expression. When the list is null, the
            // lifted comparison null < 1 is false, so the == null check is what returns the input
            // unchanged.
            if (deductibleOptions?.Count < 1 || deductibleOptions == null)
                return originalSubmitted;

            double numResult = CF.ConvertStringToDouble(originalSubmitted);
            if (numResult == 0)
                return originalSubmitted;

            string returnDed = "";

            // An exact match is formatted with the double's default ToString, so 0.1 becomes "0.1"
            // and 1000 becomes "1000" before the ".00" step below.
            if (deductibleOptions.Contains(numResult))
                returnDed = deductibleOptions?.FirstOrDefault(x => x == numResult).ToString();

            if (string.IsNullOrWhiteSpace(returnDed))
            {
                // Only options of the same kind are compared, both fractions or both dollar
                // amounts, from largest down. The first one not above the submitted value is the
                // closest from below.
                foreach (double ded in deductibleOptions.Where(x => (x < 1) == (numResult < 1)).OrderByDescending(x => x))
                {
                    if (numResult >= ded)
                    {
                        returnDed = ded.ToString();
                        break;
                    }
                }
            }
            
            if (string.IsNullOrWhiteSpace(returnDed))
            {
                // Reached only when every option of the same kind is above the value. If no option
                // of that kind exists, the smallest option of any kind is used instead.
                List<double> deductibles = deductibleOptions.Where(x => (x < 1) == (numResult < 1)).ToList();
                if (deductibles.Count < 1)
                    deductibles = deductibleOptions.ToList();
                deductibles.Sort();
                returnDed = deductibles[0].ToString();
            }
            
            if (!returnDed.Contains('.'))
                returnDed += ".00";

            return returnDed;
        }

        /// <summary>
        /// Values are compared numerically after stripping symbols. When the minimum is greater,
        /// the minimum string is returned exactly as given. Otherwise the submitted string is
        /// returned, with ".00" added if it has no decimal point. With a minimum of "5000.00",
        /// "3000" gives "5000.00" and "150000" gives "150000.00".
        /// </summary>
        private string GetCoverage(string subCov, string subCovMin)
        {
            double subCovDbl = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(subCov));
            double subCovMinDbl = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(subCovMin));
            if (subCovMinDbl > subCovDbl)
                return subCovMin;
            else
            {
                if (!subCov.Contains('.'))
                    subCov += ".00";
                return subCov;
            }
        }

        /// <summary>
        /// The note is added when the returned string equals the minimum string. That covers raised
        /// values and also a submission written exactly as the minimum.
        /// </summary>
        private string GetCoverageA(string subCovA, string subCovAMin)
        {
            string retCovA = GetCoverage(subCovA, subCovAMin);
            if (retCovA == subCovAMin)
                pqMessages +=  "Coverage A was submitted as the minimum: " + subCovAMin;
            return retCovA;
        }

        private string GetCoverageC(string subCovC, string subCovCMin)
        {
            string retCovC = GetCoverage(subCovC, subCovCMin);
            if (retCovC == subCovCMin)
                pqMessages +=  "Coverage C was submitted as the minimum: " + subCovCMin;
            return retCovC;
        }

        /// <summary>
        /// Coverage D has only two tiers: any positive amount up to 20000 gives "20000.00", and
        /// anything larger gives "30000.00". For example, 25000 gives "30000.00". A zero or missing
        /// amount gives an empty string.
        /// </summary>
        private string GetCoverageD(string submitted)
        {
            double coverage = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(submitted));
            if (coverage == 0)
                return "";
            else if (coverage <= 20000)
                return "20000.00";
            else
                return "30000.00";
        }

        /// <summary>
        /// Amounts up to 300000, including zero or missing ones, give "300000.00"; anything larger
        /// gives "500000.00".
        /// </summary>
        private string GetCoverageE(string submitted)
        {
            double coverage = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(submitted));
            if (coverage <= 300000)
                return "300000.00";
            else
                return "500000.00";
        }

        /// <summary>
        /// Amounts up to 5000, including zero or missing ones, give "5000.00"; anything larger
        /// gives "10000.00", for example 7500.
        /// </summary>
        private string GetCoverageF(string submitted)
        {
            double coverage = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(submitted));
            if (coverage <= 5000)
                return "5000.00";
            else
                return "10000.00";
        }

        /// <summary>
        /// Turns two known carrier failure texts into broker-readable sentences and returns any
        /// other message unchanged. Blank input gives an empty string, which callers may replace
        /// with their own text.
        /// </summary>
        private string ParseError(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return "";
            else if (submitted.ToLower().Contains("quote exceeds maximum value of 500,000.00"))
            {
                return "The carrier cannot complete the quote because the sum total of Coverage A, Coverage D, and Coverage C exceeds their $500,000 maximum.";
            }
            else if (submitted.ToLower().Contains("coverage limit total exceeds underwriting review threshold"))
            {
                // The displayed figure defaults to 250,000.00. Only a message with exactly two '$'
                // signs splits into three pieces, and then the text between the two signs becomes
                // the figure. With a single '$', as in the example beside the code, the default is
                // kept.
                string underWrittingMax = "250,000.00";
                try
                {
                    string[] splitMessage = submitted.Split('$');           // Example message:
                    if (splitMessage.Length == 3)                           // "Coverage Limit Total Exceeds Underwriting
                    {                                                       //      Review Threshold. Please contact
                        underWrittingMax = CF.GetNumbersAndDecimalOnly(splitMessage[1]);        // Underwriting for assistance $250,000.00"
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Issue getting split for underwriting threshold: " + ex.Message, LogFileName);
                }

                return "The carrier cannot complete the quote because the sum total of Coverage A, Coverage D, and Coverage C exceeds their $" + underWrittingMax + " underwriting maximum.";
            }

            return submitted;
        }

        /// <summary>
        /// State and postal code come from the fields set during translation; the address lines and
        /// city come from ho directly.
        /// </summary>
        private QuoteAddress CreateQuoteAddress()
        {
            QuoteAddress quoteAddress = null;

            quoteAddress = new QuoteAddress()
            {
                Line1 =  ho.Address,
                Line2 =  ho.Address2,
                City =  ho.City,
                StateAbbr =  state,
                PostalCode =  zip
            };

            return quoteAddress;
        }

        /// <summary>
        /// Collects the translated limit and deductible strings. WindDeductible is null when wind
        /// is excluded, and excludeWind then carries "yes".
        /// </summary>
        private Ho6QuoteLimits CreateQuoteLimits()
        {
            Ho6QuoteLimits qLimits = null;

            qLimits = new Ho6QuoteLimits()
            {
                CoverageA = covA,
                CoverageC = covC,
                CoverageD = covD,
                CoverageE = covE,
                CoverageF = covF,
                AopDeductible = aopDed,
                WindDeductible = windHailDed,
                ExcludeWind = excludeWind,
                SpecialCoverageA = specialCovA
            };

            return qLimits;
        }

        /// <summary>
        /// Bundles the risk answers, which are already mapped to the carrier's vocabulary and to
        /// "yes"/"no" strings during translation.
        /// </summary>
        private Ho6QuoteRisk CreateQuoteRisk()
        {
            Ho6QuoteRisk qRisk = null;

            qRisk = new Ho6QuoteRisk()
            {
                OccupancyType = occupancyType,
                ConstructionType = constructionType,
                ProtectionClass = protectionClass,
                Pool = pool,
                BurglarAlarm = burglarAlarm,
                FireAlarm = fireAlarm,
                SecuredBuilding = securedBuilding,
                Sprinklers = sprinklers
            };

            return qRisk;
        }

        /// <summary>
        /// Returns null when the first name is blank, whatever the middle and last names hold, so
        /// no named insured is sent without a first name.
        /// </summary>
        private NamedInsured CreateNamedInsured(string first, string middle, string last)
        {
            if (string.IsNullOrWhiteSpace(first))
                return null;

            NamedInsured namedInsured = new NamedInsured
            {
                FirstName = first,
                MiddleName = middle,
                LastName = last,
            };

            return namedInsured;
        }
    }
}
