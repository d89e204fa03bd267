/*
 * Builds a home-insurance quote request for one carrier's web API inside the shared
 * Automation.ServicePropertyCarrier flow, and turns the reply into a quote result.
 * CarrierSpecificTranslator picks the environment and credentials, then fetches location
 * parameters. It uses them to fill the private fields with coverage limits, deductibles and risk
 * answers. CreateRequestObject serializes those fields, so it depends on the translator having
 * run. CreateRestClient and CreateRestRequest either post straight to the carrier with basic auth
 * (staging) or post to a fixed post URL that carries the carrier address in a URL header.
 * ParseForCarrierResults stores any limits the reply echoes back, and GetCurrentCoverages reports
 * those ahead of the submitted values.
 */
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MiverelPersonalLines = CyviRix.CoastalInsuranceUnderwriters;

namespace CyviRix
{
    class Service_MiverelPersonalLines_Home : Automation.ServicePropertyCarrier
    {
        #region PROPERTIES
        public override string CarrierName => "Miverel Personal Lines";
        public override Guid Carrier_Id => new Guid("6cafbc05-1644-4e38-a460-1a39034bc28d");
        public override Guid Endpoint_Id => new Guid("3960ce58-db36-44db-84df-30ef2d384133");
        /// <summary>
        /// The host is chosen by stagingEnv. In staging this is the address the client posts to,
        /// and in production it goes out only as the value of the URL header.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (stagingEnv)
                return @"https://ciusdev.cybercomtechllc.com/api/Quote/GetHO6Quote"; // Staging
            else
                return @"https://portal.miverelpersonallines.com/api/Quote/GetHO6Quote"; // Production
        }
        /// <summary>
        /// Fixed whatever stagingEnv says; every production post (quote and location parameters) is
        /// sent to this address.
        /// </summary>
        private string GetQRPostURL()
        {
            return @"https://post.belmero.com/Home/SendData?carrier=MiverelPersonalLines";
        }
        /// <summary>
        /// Read only by TryGetHO6Parameters, which always calls it with basic auth rather than
        /// through the post URL.
        /// </summary>
        private string GetParamsURL()
        {
            if (stagingEnv)
                return @"https://ciusdev.cybercomtechllc.com/api/Quote/GetHO6Parameters";// Staging
            else
                return @"https://portal.miverelpersonallines.com/api/Quote/GetHO6Parameters";// Production
        }
        /// <summary>
        /// Target of the location-parameter post, used directly in staging and as the URL header
        /// value in production.
        /// </summary>
        private string GetLocationParamsURL()
        {
            if (stagingEnv)
                return @"https://ciusdev.cybercomtechllc.com/api/Quote/GetHO6ParametersByLocation"; // Staging
            else
                return @"https://portal.miverelpersonallines.com/api/Quote/GetHO6ParametersByLocation"; // Production
        }
        public override Automation.ServiceFormat GetServiceFormat()
        {
            return Automation.ServiceFormat.JSON;
        }
        #endregion
        #region PRIVATE GLOBALS
        /// <summary>
        /// Set by SetHO6Parameters only when TryGetHO6Parameters succeeds, otherwise it stays null.
        /// </summary>
        private MiverelPersonalLines.ParameterResponse ho6Parameters;
        /// <summary>
        /// Stays null when the location call fails, and then the Coverage A/C minimums and
        /// deductible option lists fall back to their hard-coded defaults.
        /// </summary>
        private MiverelPersonalLines.ParameterResponse ho6LocationParameters;
        /// <summary>
        /// Starts from the constructor's Staging argument and can be forced true later in
        /// CarrierSpecificTranslator. It decides both the endpoints and whether basic auth is used.
        /// </summary>
        private bool stagingEnv;
        private String effectiveDate;
        private String state, zip, distanceToCoast;
        /// <summary>
        /// Minimum limits as strings from the location parameters, or "5000.00" when none are
        /// given; GetCoverageA and GetCoverageC raise lower submissions to them.
        /// </summary>
        private String covAMin, covCMin;
        private String covA, covC, covD, covE, covF;
        private String specialCovA;
        /// <summary>
        /// Stays "no" unless the chosen wind deductible is "Excluded". In that case windHailDed is
        /// never set and is sent as null.
        /// </summary>
        private String aopDed, windHailDed, excludeWind = "no";
        /// <summary>
        /// Limits echoed back in the carrier's response. They stay empty until
        /// ParseForCarrierResults fills them, and GetCurrentCoverages prefers them over the
        /// submitted values.
        /// </summary>
        private String respCovA, respCovC, respCovD, respCovE, respCovF;
        private String respAOP, respWindHailDed, respExcludeWind;
        private String occupancyType, constructionType, protectionClass;
        private String pool, burglarAlarm, fireAlarm, securedBuilding, sprinklers;
        private string username, password;
        /// <summary>
        /// Allowed deductibles as numbers. The wind list mixes percentages stored as fractions
        /// below 1 (0.02 for 2%) with dollar amounts, which is why matching separates the two
        /// kinds.
        /// </summary>
        private List<double> aopOptions, windHailOptions;
        #endregion
        /// <summary>
        /// Only records the staging choice; everything else waits for CarrierSpecificTranslator.
        /// </summary>
        public Service_MiverelPersonalLines_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool Staging = false) : base(C, H, HandsFree, TreeNode)
        {
            stagingEnv = Staging;
        }
        protected override void GetQuotingLogins()
        {
            // The agency user's email, when there is one, is passed to both login lookups below.
            var agencyUser = CF.GetQuotingAgencyUser()?.EmailAddress;

            // Looks up logins under this carrier's name first and falls back to a second carrier
            // name only when the first lookup returns nothing. A login already set on CLI is kept.
            if (CLI == null)
                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Miverel Personal Lines", agencyUser, QuotingState?.ToUpper(), handsFree);
            if (CLI == null)
                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Coastal Insurance Underwriters", agencyUser, QuotingState?.ToUpper(), handsFree);
        }
        protected override bool CarrierSpecificTranslator()
        {
            // Switches to staging when the company QR ID matches and the login's username is one
            // specific value, even if the constructor asked for production.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs)
                && CLI?.Username == "belmerodev")
                stagingEnv = true;

            // Staging sends the quoting login's own credentials, while production fetches API
            // network credentials. A failed fetch is logged, and username and password then stay
            // null.
            if (stagingEnv)
            {
                pqMessages = pqMessages + @"Quoted in Staging Environment" + Environment.NewLine + Environment.NewLine;
                username = CLI?.Username;
                password = CLI?.Password;
            }
            else
            {
                try
                {
                    List<string> x = QRFrontDoor.QRFrontDoorClient.GetAPINetworkCredentials("Miverel Personal Lines");
                    // The credentials are used only when exactly two entries come back: the
                    // username, then an encrypted password that is decrypted before use.
                    if (x.Count == 2)
                    {
                        username = x[0];
                        password = Encryption.DecryptIt(x[1]);
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error while getting network credentials: " + e.Message, LogFileName);
                }
            }

            // The cast throws if ho.RCE is null; when it is true, only a message is added and the
            // quote still runs.
            if ((bool)ho.RCE)
                pqMessages = pqMessages + @"Carrier is VIP only and does not run the RCE." + Environment.NewLine;

            state = ho.State;
            effectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PolicyEffectiveDate);
            zip = ho.Zip;
            distanceToCoast = ho.MilesToCoast;
            // This must run before the minimums and deductible options below, because both read
            // ho6LocationParameters. In staging it also needs the credentials chosen above.
            SetHO6LocationParameters(effectiveDate, state, zip, distanceToCoast);

            // Minimums are set before Coverage A and C are translated, so that a low submission is
            // raised to the carrier minimum.
            SetHO6CovACMinimums(ho6LocationParameters?.Limits);
            covA = GetCoverageA(ho.CoverageA, covAMin);
            covC = GetCoverageC(ho.CoverageC, covCMin);
            covD = GetCoverageD(ho.CoverageD);
            covE = GetCoverageE(ho.CoverageE);
            covF = GetCoverageF(ho.CoverageF);

            // Runs after covA is set because the best AOP/wind combination is chosen against
            // Coverage A.
            SetBestAOPWindHailOptions();

            specialCovA = GetYesNoFromBool((bool)ho.IncreaseReplacementCostOnDwelling);

            // Rental occupancy depends on the underwriting rental term, so ho.underwriting must
            // not be null here.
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
        /// Assembles the request only from fields filled by CarrierSpecificTranslator. The second
        /// named insured is null when no co-applicant first name was given.
        /// </summary>
        protected override string CreateRequestObject()
        {
            var hq = new MiverelPersonalLines.Ho6QuoteRequest
            {
                EffectiveDate = effectiveDate,
                Limits = CreateQuoteLimits(),
                Address = CreateQuoteAddress(),
                Risk = CreateQuoteRisk(),
                NameInsured1 = CreateNamedInsured(client.NameFirst, client.NameMiddle, client.NameLast),
                NameInsured2 = CreateNamedInsured(client.CoApplicantNameFirst, client.CoApplicantNameMiddle, client.CoApplicantNameLast)
            };

            var json = MiverelPersonalLines.Serialize.ToJson(hq);

            // The same JSON is written to requestFileName before it is returned for sending.
            File.WriteAllText(requestFileName, json);

            return json;
        }
        /// <summary>
        /// There is no token step; any authentication is attached to the client in
        /// CreateRestClient.
        /// </summary>
        protected override string GetToken()
        {
            return "";
        }
        /// <summary>
        /// Staging posts directly to the quote endpoint with basic auth. Production posts to the
        /// fixed post URL without auth, and CreateRestRequest supplies the real endpoint in a
        /// header.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            var client = new RestClient();
            string carrierEndpoint = "";

            if (stagingEnv)
                carrierEndpoint = GetSubmitURL();
            else
                carrierEndpoint = GetQRPostURL();

            client = new RestClient(carrierEndpoint);

            if (stagingEnv)
                client.Authenticator = new HttpBasicAuthenticator(username, password);

            return client;
        }
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            // The body is the serialized JSON. Only in production does a URL header name the quote
            // endpoint, since the client there points at the post URL.
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            if (!stagingEnv)
                request.AddHeader("URL", GetSubmitURL());
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return request;
        }
        /// <summary>
        /// Fetches the general HO6 parameters with a GET and basic auth, whatever the environment.
        /// It returns false with parameters null on a blank response or a parse failure, and logs
        /// the status code when the body is blank.
        /// </summary>
        public bool TryGetHO6Parameters(out MiverelPersonalLines.ParameterResponse parameters)
        {
            parameters = null;
            var request = new RestRequest(Method.GET);

            var client = new RestClient(GetParamsURL());
            client.Authenticator = new HttpBasicAuthenticator(username, password);

            var response = client.Get(request);
            if (string.IsNullOrWhiteSpace(response?.Content))
            {
                Logging.writeLog("The response was blank", LogFileName);
                Logging.writeLog(String.Format("Status Code: {0} | Status Desc: {1}", response?.StatusCode, response?.StatusDescription), LogFileName);
                return false;
            }

            try
            {
                parameters = MiverelPersonalLines.ParameterResponse.FromJson(response?.Content);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error parsing the response: " + e.Message, LogFileName);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Posts the effective date, state, postal code and distance to coast, and parses the reply
        /// into parameters. Routing matches the quote request: direct with basic auth in staging,
        /// or through the post URL with a URL header in production. Returns false with parameters
        /// null on a blank or unparseable reply.
        /// </summary>
        private bool TryGetHO6LocationParameters(string effectiveDate, string state, string zip, string distanceToCoast, out MiverelPersonalLines.ParameterResponse parameters)
        {
            parameters = null;
            IRestResponse response = null;

            var paramRequest = new MiverelPersonalLines.GetHO6LocationParametersRequest { EffectiveDate = effectiveDate, State = state, PostalCode = zip, DistanceToCoast = distanceToCoast };

            var json = MiverelPersonalLines.Serialize.ToJson(paramRequest);

            var request = new RestRequest(Method.POST);
            var carrierEndpoint = GetLocationParamsURL();
            request.AddHeader("Content-Type", "application/json");
            if (!stagingEnv)
                request.AddHeader("URL", carrierEndpoint);
            request.AddParameter("application/json; charset=utf-8", json, ParameterType.RequestBody);

            if (stagingEnv)
            {
                var client = new RestClient(carrierEndpoint);
                client.Authenticator = new HttpBasicAuthenticator(username, password);
                response = client.Post(request);
            }
            else
            {
                var client = new RestClient(GetQRPostURL());
                response = client.Post(request);
            }

            // A null response and an empty body are treated alike, so the status code and
            // description logged may both be empty.
            if (string.IsNullOrWhiteSpace(response?.Content))
            {
                Logging.writeLog("The response was blank", LogFileName);
                Logging.writeLog(String.Format("Status Code: {0} | Status Desc: {1}", response?.StatusCode, response?.StatusDescription), LogFileName);
                return false;
            }

            try
            {
                parameters = MiverelPersonalLines.ParameterResponse.FromJson(response?.Content);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error parsing the response: " + e.Message, LogFileName);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Leaves ho6Parameters unchanged when the fetch fails, so an earlier value is not
        /// overwritten with null.
        /// </summary>
        private void SetHO6Parameters()
        {
            if (!TryGetHO6Parameters(out var parameters))
                return;

            ho6Parameters = parameters;
        }
        /// <summary>
        /// On failure the field keeps its previous value, which is null on a first run. Callers
        /// then get the default minimums and options.
        /// </summary>
        private void SetHO6LocationParameters(string effectiveDate, string state, string zip, string distanceToCoast)
        {
            if (!TryGetHO6LocationParameters(effectiveDate, state, zip, distanceToCoast, out var parameters))
                return;

            ho6LocationParameters = parameters;
        }
        /// <summary>
        /// Each value prefers the carrier's echoed limit, and falls back to what was sent when the
        /// response left it blank. Called from ParseForCarrierResults after the resp fields are
        /// filled.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            string usedcovA, usedcovC, usedcovD, usedcovE, usedcovF;
            usedcovA = (!string.IsNullOrWhiteSpace(respCovA)) ? respCovA : covA;
            usedcovC = (!string.IsNullOrWhiteSpace(respCovC)) ? respCovC : covC;
            usedcovD = (!string.IsNullOrWhiteSpace(respCovD)) ? respCovD : covD;
            usedcovE = (!string.IsNullOrWhiteSpace(respCovE)) ? respCovE : covE;
            usedcovF = (!string.IsNullOrWhiteSpace(respCovF)) ? respCovF : covF;
            // Replace strips every ".00", so "300000.00" becomes "300000" before non-numeric
            // characters are removed.
            PQ.CoverageA = CF.GetNumbersAndDecimalOnly(usedcovA?.Replace(".00", ""));
            // Coverage B is not part of the request, so the submitted value is reported as is.
            PQ.CoverageB = CF.GetNumbersAndDecimalOnly(ho.CoverageB);
            PQ.CoverageC = CF.GetNumbersAndDecimalOnly(usedcovC?.Replace(".00", ""));
            PQ.CoverageD = CF.GetNumbersAndDecimalOnly(usedcovD?.Replace(".00", ""));
            PQ.CoverageE = CF.GetNumbersAndDecimalOnly(usedcovE?.Replace(".00", ""));
            PQ.CoverageF = CF.GetNumbersAndDecimalOnly(usedcovF?.Replace(".00", ""));

            string usedExcludeWind, usedWindHailDed, usedAopDed;
            usedExcludeWind = (!string.IsNullOrWhiteSpace(respExcludeWind)) ? respExcludeWind : excludeWind;
            // Only one wind-type field is set, in the same order used when choosing the
            // deductible: hurricane, then named storm, then wind/hail.
            if (usedExcludeWind?.ToLower() == "yes")
            {
                if ((bool)ho.HasHurricaneDeductible)
                    PQ.HurricaneDeductible = "Excluded";
                else if ((bool)ho.HasNamedStormDeductible)
                    PQ.NamedStormDeductible = "Excluded";
                else if ((bool)ho.HasWindHailDeductible)
                    PQ.WindHailDeductible = "Excluded";
            }
            else
            {
                // A fractional value becomes a percentage here, so "0.02" turns into "2", while
                // dollar values such as "1000.00" pass through unchanged.
                usedWindHailDed = (!string.IsNullOrWhiteSpace(respWindHailDed)) ? respWindHailDed : windHailDed;
                if ((bool)ho.HasHurricaneDeductible)
                    PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", TryConvertDecimalToPercent(usedWindHailDed));
                else if ((bool)ho.HasNamedStormDeductible)
                    PQ.NamedStormDeductible = string.Format(new DeductibleFormatter(), "{0}", TryConvertDecimalToPercent(usedWindHailDed));
                else if ((bool)ho.HasWindHailDeductible)
                    PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", TryConvertDecimalToPercent(usedWindHailDed));
            }

            usedAopDed = (!string.IsNullOrWhiteSpace(respAOP)) ? respAOP : aopDed;
            // The AOP value goes through the same percent conversion, but its dollar amounts are
            // over 100 and pass through untouched.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", TryConvertDecimalToPercent(usedAopDed));
            PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(ho.AdditionalLawOrdinance) + @"%";
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
        }
        protected override void GetDefaults()
        {
        }
        /// <summary>
        /// Every failure path ends in CreateZeroQuote and returns: a blank body, unparseable JSON,
        /// a Failure status code, or a missing or zero total premium. The last two also pass the
        /// quote URL from the response.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("The response was blank", LogFileName);
                CreateZeroQuote("There was no response returned. Please try again later.", "", pqMessages, "");
                return;
            }

            MiverelPersonalLines.QuoteResponse r = null;
            try
            {
                r = MiverelPersonalLines.QuoteResponse.FromJson(rContent);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error while trying to parse the response: " + e.Message, LogFileName);
                CreateZeroQuote("There was no response returned. Please try again later.", "", pqMessages, "");
                return;
            }

            var uRL = r?.URL;
            var status = r?.Status;
            var statusMessage = status?.StatusMessage;
            // A Failure status message is rewritten by ParseError into a reader-friendly reason
            // when it matches a known limit message.
            if (status?.StatusCode == "Failure")
            {
                var subResponseMessage = ParseError(statusMessage);

                Logging.writeLog("Error while Quoting: " + subResponseMessage, LogFileName);
                CreateZeroQuote(subResponseMessage, "", pqMessages, uRL);
                return;
            }

            var pRate = r?.Rate;
            // Picks the first rate whose description contains "TOTAL PREMIUM" in any case; a rate
            // with a null description would throw here.
            var totalPremium = pRate?.FirstOrDefault(x => x.Description.ToUpper().Contains("TOTAL PREMIUM"))?.Amount;
            // A premium of exactly "0" counts as missing, but "0.00" does not.
            if (string.IsNullOrWhiteSpace(totalPremium) || totalPremium == "0")
            {
                var premFailReason = ParseError(statusMessage);
                if (string.IsNullOrWhiteSpace(premFailReason))
                    premFailReason = "There was no premium returned";
                Logging.writeLog("The returned premium was 0", LogFileName);
                CreateZeroQuote(premFailReason, "", pqMessages, uRL);
                return;
            }

            pqMessages += @"Miverel Personal Lines will require some client data and underwriting questions to be entered on site, the VIP doesn't include this data." + "\r\n\r\n";
            pqMessages += @"If the quote is being accessed after the initial effective date, it will need to be re-entered on site." + "\r\n\r\n";

            // The echoed limits are stored before GetCurrentCoverages runs, so the reported
            // coverages and deductibles show what the carrier actually rated.
            var limits = r?.Limits;
            if (limits != null)
            {
                respCovA = r?.Limits?.CoverageA;
                respCovC = r?.Limits?.CoverageC;
                respCovD = r?.Limits?.CoverageD;
                respCovE = r?.Limits?.CoverageE;
                respCovF = r?.Limits?.CoverageF;
                respExcludeWind = r?.Limits?.IsWindExcluded;
                respWindHailDed = r?.Limits?.WindDed;
                respAOP = r?.Limits?.AOP;
            }
            
            GetCurrentCoverages();

            PQ.urlQuote = uRL;
            PQ.PremiumText = totalPremium;
            CreateQuote();
        }
        #region PRIVATE AUTO POPULATION FUNCTIONS
        /// <summary>
        /// Owner usage maps directly. A rental is split by lease term: "Annual" gives a yearly
        /// tenant, daily, weekly or monthly gives short-term, and any other term gives a tenant
        /// with less than a year. Unknown usage defaults to owner primary.
        /// </summary>
        string GetOccupancyType(string usageType, string term)
        {
            switch (usageType)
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
                    else
                        return "Tenant with Less than Annual Lease";
                default:
                    return "Owner Primary";
            }
        }
        /// <summary>
        /// Wall type picks the base class, and the construction detail can upgrade it. Masonry with
        /// "Superior" becomes Superior, and Frame with "Brick Veneer" becomes Brick Veneer. Unknown
        /// types default to Masonry.
        /// </summary>
        string GetConstructionType(string wallType, string wallConstruction)
        {
            switch (wallType)
            {
                case "Masonry":
                    if (wallConstruction == "Superior")
                        return "Superior";
                    else
                        return "Masonry";
                case "Frame":
                    if (wallConstruction == "Brick Veneer")
                        return "Brick Veneer";
                    else
                        return "Frame";
                // A mixed wall counts as Masonry only when masonry is 75% or 67% of it; any other
                // mix, such as 50/50, is sent as Frame.
                case "Mixed Masonry-Frame":
                    if (wallConstruction == "Masonry 75% - Frame 25%" || wallConstruction == "Masonry 67% - Frame 33%")
                        return "Masonry";
                    else
                        return "Frame";
                default:
                    return "Masonry";
            }
        }
        /// <summary>
        /// A blank protection class is sent as "1"; any other text is passed through without
        /// checks.
        /// </summary>
        private string GetProtectionClass(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return "1";
            else
                return submitted;
        }
        /// <summary>
        /// Any pool value other than blank or "None" counts as a pool.
        /// </summary>
        string GetPool(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted) || submitted == "None")
                return "no";
            else
                return "yes";
        }
        /// <summary>
        /// Both central-station and local alarms count as yes; anything unrecognised is no.
        /// </summary>
        string GetBurglarAlarm(string submitted)
        {
            switch (submitted)
            {
                case "None":
                    return "no";
                case "Rep to Central Station":
                case "Local Burglar Alarm":
                    return "yes";
                default:
                    return "no";
            }
        }
        /// <summary>
        /// A smoke alarm alone counts as no fire alarm.
        /// </summary>
        string GetFireAlarm(string submitted)
        {
            switch (submitted)
            {
                case "None":
                case "Smoke Alarm":
                    return "no";
                case "Rep to Central Station":
                case "Local Fire Alarm":
                    return "yes";
                default:
                    return "no";
            }
        }
        /// <summary>
        /// Any listed gate or security option counts as a secured building, and unrecognised values
        /// count as not secured.
        /// </summary>
        string GetSecuredBuilding(string submitted)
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
        /// Partial and full sprinklers both count as yes.
        /// </summary>
        string GetSprinklers(string submitted)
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
        string GetYesNoFromBool(bool submitted)
        {
            if (submitted)
                return "yes";
            else
                return "no";
        }
        /// <summary>
        /// The minimum is "5000.00" only when that coverage entry is missing. If the entry is
        /// present but its Minimum is null, the minimum is null and GetCoverage treats it as no
        /// floor.
        /// </summary>
        void SetHO6CovACMinimums(MiverelPersonalLines.ParameterOptionsLimits ho6LimitsParams)
        {
            if (ho6LimitsParams == null)
                Logging.writeLog("No provided params, setting defaults for Coverage A and C", LogFileName);

            covAMin = ho6LimitsParams?.CoverageA == null ? "5000.00" : ho6LimitsParams?.CoverageA?.Minimum;
            covCMin = ho6LimitsParams?.CoverageC == null ? "5000.00" : ho6LimitsParams?.CoverageC?.Minimum;
        }
        /// <summary>
        /// Without location limits, the defaults are AOP $1,000 to $10,000, and wind 2%, 3%, 5% and
        /// 10% as fractions plus the same dollar amounts.
        /// </summary>
        void SetAOPWindHailOptionsFromParameters(MiverelPersonalLines.ParameterOptionsLimits ho6LimitsParams)
        {
            if (ho6LimitsParams == null)
                Logging.writeLog("No provided params, setting defaults for AOP and WindHail", LogFileName);

            if (ho6LimitsParams?.AopDeductible == null)
                aopOptions = new List<double> { 1000, 2500, 5000, 10000 };
            else
            {
                aopOptions = new List<double>();
                foreach (var x in ho6LimitsParams?.AopDeductible)
                {
                    var dblValue = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(x));
                    // Entries that convert to 0 are dropped, so an option list can end up empty.
                    // Matching then returns the request unchanged.
                    if (dblValue == 0)
                        continue;
                    aopOptions.Add(dblValue);
                }
            }
            if (ho6LimitsParams?.WindDeductible == null)
                windHailOptions = new List<double> { .02, .03, .05, .10, 1000, 2500, 5000, 10000 };
            else
            {
                windHailOptions = new List<double>();
                foreach (var y in ho6LimitsParams?.WindDeductible)
                {
                    var dblValue = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(y));
                    if (dblValue == 0)
                        continue;
                    windHailOptions.Add(dblValue);
                }
            }
        }
        /// <summary>
        /// The location option lists are loaded first, and the submitted deductibles are snapped to
        /// the nearest allowed option. CF.GetBestAOPWindCombo then may replace both. If that call
        /// throws or returns null, the snapped values stay.
        /// </summary>
        void SetBestAOPWindHailOptions()
        {
            SetAOPWindHailOptionsFromParameters(ho6LocationParameters?.Limits);
            aopDed = GetAOPDeductible(ho.AllOtherPerilsDeductible, false);
            string originalWindHail = "";
            // The first wind-type deductible the home has decides the source, with hurricane
            // taking precedence over named storm and wind/hail.
            if ((bool)ho.HasHurricaneDeductible)
                originalWindHail = ho.HurricaneDeductible;
            else if ((bool)ho.HasNamedStormDeductible)
                originalWindHail = ho.NamedStormDeductible;
            else if ((bool)ho.HasWindHailDeductible)
                originalWindHail = ho.WindHailDeductible;
            if (originalWindHail == "Excluded")
            {
                Logging.writeLog("Excluding Wind", LogFileName);
                excludeWind = "yes";
            }
            else
            {
                windHailDed = GetWindHailDed(originalWindHail, false);
                Tuple<string, string> go = null;
                try
                {
                    // Coverage A is passed so the combination can be judged against the dwelling
                    // limit. Both option lists must already be filled.
                    go = CF.GetBestAOPWindCombo(aopOptions.ToArray(), windHailOptions.ToArray(), covA, aopDed, windHailDed);
                }
                catch (Exception e)
                {
                    Logging.writeLog("Issue while trying to get the best AOP Wind Combo: " + e.Message, LogFileName);
                }
                if (go == null)
                    return;
                aopDed = go.Item1;
                // The combo results get ".00" added when they lack a decimal point, matching the
                // format of the translated values.
                if (!aopDed.Contains("."))
                    aopDed += ".00";
                windHailDed = go.Item2;
                if (!windHailDed.Contains("."))
                    windHailDed += ".00";
            }
        }
        /// <summary>
        /// Maps the form's dollar labels to numbers, then calls itself with retranslate true to
        /// snap the number to aopOptions. "$500" and unknown labels both go to 1000.00, so with the
        /// default options "$500" is sent as "1000.00".
        /// </summary>
        private string GetAOPDeductible(string submitted, bool retranslate = false)
        {
            if (retranslate)
                return GetMatchingDedFromCollection(aopOptions, submitted);

            switch (submitted)
            {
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
        /// Percent labels become fractions and dollar labels become amounts before snapping to
        /// windHailOptions. "1%" is raised to 0.02, and unknown text, including "Excluded" when it
        /// reaches here, becomes 1000.00.
        /// </summary>
        private string GetWindHailDed(string submitted, bool retranslate = false)
        {
            if (retranslate)
                return GetMatchingDedFromCollection(windHailOptions, submitted);

            switch (submitted)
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
        /// Returns the caller's string unchanged when there are no options or it parses to 0, so a
        /// failed lookup still sends the requested amount. For an exact match, the option in
        /// collection form is returned. Otherwise it takes the largest option of the same kind
        /// (fraction or dollar amount) that does not exceed the request. Example: options {1000,
        /// 2500, 5000, 10000} and request 3000 gives 2500. If nothing of that kind is at or below
        /// the request, the smallest option of that kind is used.
        /// </summary>
        string GetMatchingDedFromCollection(List<double> deductibleOptions, string originalSubmitted)
        {
            if (deductibleOptions?.Count < 1 || deductibleOptions == null)
                return originalSubmitted;
            double numResult = CF.ConvertStringToDouble(originalSubmitted);
            if (numResult == 0)
                return originalSubmitted;
            string inPriceList = "";
            // Exact matches are rendered through double.ToString, so 0.10 becomes "0.1" and 1000
            // becomes "1000", then gets ".00" added below.
            if (deductibleOptions.Contains(numResult))
                inPriceList = deductibleOptions?.FirstOrDefault(x => x == numResult).ToString();
            if (string.IsNullOrWhiteSpace(inPriceList))
            {
                // Keeps options on the same side of 1 as the request, so a percentage is never
                // matched to a dollar amount. If the list has nothing of that kind, all options
                // are used instead; for example, a request of 500 against only fractions.
                var sameKind = deductibleOptions.Where(x => (x < 1) == (numResult < 1)).ToList();
                if (sameKind.Count < 1)
                    sameKind = deductibleOptions.ToList();
                sameKind.Sort();
                // After an ascending sort, the last option not above the request wins. With wind
                // options and request 0.04, 0.02 and then 0.03 pass, giving "0.03".
                foreach (var item in sameKind)
                {
                    if (numResult >= item)
                        inPriceList = item.ToString();
                }
                if (string.IsNullOrWhiteSpace(inPriceList))
                    inPriceList = sameKind[0].ToString();
            }
            if (string.IsNullOrWhiteSpace(inPriceList))
            {
                var lowest = deductibleOptions.ToList();
                lowest.Sort();
                inPriceList = lowest[0].ToString();
            }
            // Dollar results become "2500.00"; fractions already contain a point and stay as
            // "0.03".
            if (!inPriceList.Contains("."))
                inPriceList += ".00";
            return inPriceList;
        }
        /// <summary>
        /// Compares numerically but returns strings. Submitting "4000" with minimum "5000.00"
        /// returns "5000.00", while "120000" returns "120000.00".
        /// </summary>
        string GetCoverage(string subCov, string subCovMin)
        {
            var dblValue = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(subCov));
            var dblMinimum = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(subCovMin));
            if (dblMinimum > dblValue)
                return subCovMin;
            if (!subCov.Contains("."))
                subCov += ".00";
            return subCov;
        }
        /// <summary>
        /// The message is added whenever the result equals the minimum string, which includes a
        /// submission equal to the minimum as well as one raised to it.
        /// </summary>
        string GetCoverageA(string subCovA, string subCovAMin)
        {
            var covA = GetCoverage(subCovA, subCovAMin);
            if (covA == subCovAMin)
                pqMessages += @"Coverage A was submitted as the minimum: " + subCovAMin;
            return covA;
        }
        string GetCoverageC(string subCovC, string subCovCMin)
        {
            var covC = GetCoverage(subCovC, subCovCMin);
            if (covC == subCovCMin)
                pqMessages += @"Coverage C was submitted as the minimum: " + subCovCMin;
            return covC;
        }
        /// <summary>
        /// Coverage D is rounded up to one of two tiers: 0 sends an empty value, 15000 sends
        /// "20000.00" and 25000 sends "30000.00".
        /// </summary>
        string GetCoverageD(string submitted)
        {
            var dblValue = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(submitted));
            if (dblValue == 0)
                return "";
            else if (dblValue <= 20000)
                return "20000.00";
            else
                return "30000.00";
        }
        /// <summary>
        /// Any amount up to 300,000 is sent as 300000.00, and anything above as 500000.00. A blank
        /// or zero submission therefore still sends 300000.00.
        /// </summary>
        string GetCoverageE(string submitted)
        {
            var dblValue = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(submitted));
            if (dblValue <= 300000)
                return "300000.00";
            else
                return "500000.00";
        }
        /// <summary>
        /// Amounts up to 5,000 go as 5000.00 and higher amounts as 10000.00.
        /// </summary>
        string GetCoverageF(string submitted)
        {
            var dblValue = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(submitted));
            if (dblValue <= 5000)
                return "5000.00";
            else
                return "10000.00";
        }
        /// <summary>
        /// Recognises two carrier limit messages by case-insensitive substring and rewrites them.
        /// Any other message is returned unchanged, and blank input gives an empty string.
        /// </summary>
        private string ParseError(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return "";

            if (submitted.ToLower().Contains("quote exceeds maximum value of 500,000.00"))
            {
                return @"The carrier cannot complete the quote because the sum total of Coverage A, Coverage D, and Coverage C exceeds their $500,000 maximum.";
            }

            if (submitted.ToLower().Contains("coverage limit total exceeds underwriting review threshold"))
            {
                var subThreshold = "250,000.00";
                try
                {
                    // Only a message with exactly two '$' signs is parsed. The text between them
                    // is reduced to digits and decimal points; otherwise the default threshold
                    // text is used.
                    var cutThreshold = submitted.Split('$');
                    if (cutThreshold.Length == 3)
                    {
                        subThreshold = CF.GetNumbersAndDecimalOnly(cutThreshold[1]);
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Issue getting split for underwriting threshold: " + e.Message, LogFileName);
                }

                return @"The carrier cannot complete the quote because the sum total of Coverage A, Coverage D, and Coverage C exceeds their $" + subThreshold + " underwriting maximum.";
            }

            return submitted;
        }
        /// <summary>
        /// State and postal code come from the fields set by the translator, while the street and
        /// city are read straight from the home record.
        /// </summary>
        MiverelPersonalLines.QuoteAddress CreateQuoteAddress()
        {
            MiverelPersonalLines.QuoteAddress address = null;

            address = new MiverelPersonalLines.QuoteAddress
            {
                Line1 = ho.Address,
                Line2 = ho.Address2,
                City = ho.City,
                StateAbbr = state,
                PostalCode = zip
            };
            return address;
        }
        /// <summary>
        /// Each value here was set earlier by CarrierSpecificTranslator. When wind is excluded,
        /// WindDeductible stays null.
        /// </summary>
        MiverelPersonalLines.Ho6QuoteLimits CreateQuoteLimits()
        {
            MiverelPersonalLines.Ho6QuoteLimits limits = null;

            limits = new MiverelPersonalLines.Ho6QuoteLimits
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

            return limits;
        }
        MiverelPersonalLines.Ho6QuoteRisk CreateQuoteRisk()
        {
            MiverelPersonalLines.Ho6QuoteRisk risk = null;

            risk = new MiverelPersonalLines.Ho6QuoteRisk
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

            return risk;
        }
        /// <summary>
        /// A blank first name means no insured is sent, even if a middle or last name is present.
        /// </summary>
        MiverelPersonalLines.NamedInsured CreateNamedInsured(string first, string middle, string last)
        {
            if (string.IsNullOrWhiteSpace(first))
                return null;

            var ni = new MiverelPersonalLines.NamedInsured
            {
                FirstName = first,
                MiddleName = middle,
                LastName = last
            };

            return ni;
        }

        /// <summary>
        /// Only text with a decimal point and no '$' that converts to a number between 0 and 100 is
        /// scaled: "0.05" becomes "5", while "1000.00", "$500" and "0" are returned unchanged.
        /// </summary>
        string TryConvertDecimalToPercent(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted) || submitted.Contains("$") || !submitted.Contains("."))
                return submitted;

            var subDec = CF.ConvertStringToDouble(submitted);
            if (subDec == 0 || subDec > 100)
                return submitted;
            else
                return (subDec * 100).ToString();
        }
        #endregion
    }
}
