/*
 * Gets a private-market flood quote from the Beyond Floods API for the open client and property,
 * and records the outcome through FloodQuote.SetQuote. Start first checks that a client is open.
 * Translator then looks up the carrier login, builds the base FloodQuote and maps home and flood
 * data into string fields. Only when Translator succeeds does GetToken log in, and only with a
 * non-blank token do CreateQuoteUrl and SendQuoteObject run, sharing the token, URL and
 * accumulated fqMessages through fields. Failures record a zero-premium quote with a reason,
 * except a missing client and a transport error on the quote call.
 */
namespace CyviRix
{
    using Newtonsoft.Json;
    using RestSharp;
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    internal class Service_NationalGeneral_Flood
    {
        private FormBelmeRo mainForm;
        private Client client;
        private HO ho;
        private Flood flood;
        private string siteName;
        private string dateTime;
        private string carrier;
        /// <summary>
        /// Starts as the bare endpoint ending in "?". CreateQuoteUrl appends the query, and Start
        /// resets the URL on every call.
        /// </summary>
        private string quoteRequestURL;
        private string tokenURL;
        private string jsonRequestFolder;
        private string jsonResponseFolder;
        private string jsonRequestFileName;
        private string jsonResponseFileName;
        private string jsonRequestObject;
        private bool valid;
        /// <summary>
        /// Start returns this field. It is set only when a RestSharp call reports a transport
        /// error, and is null on every other run.
        /// </summary>
        private string result;
        private QRFrontDoor.CarrierLoginInfo CLI;
        private string userName;
        private string password;
        private string quoteText;
        private string theQuote;
        private string fileName;
        private NatGenTokenRequest tokenJsonRequest;
        private string apiPartnerId;
        private string agencyId;
        private string platformID;
        private string apiKey;
        private string fullName;
        private string foundation;
        private string machinery;
        private string stories;
        private string construction;
        private string occupancy;
        private string replacementCost;
        private string coverageA;
        private string coverageC;
        private string floodDeductible;
        private string covFLossOfUse;
        private string basementFinished;
        private string covDBasementDwelling;
        private string covDBasementContents;
        private string poolCleanup;
        /// <summary>
        /// Set by GetToken. It stays null when login fails, which prevents the quote request.
        /// </summary>
        private string token;
        /// <summary>
        /// Template for recorded quotes. Error paths copy it with a zero premium, while eligible
        /// tiers mutate it in place.
        /// </summary>
        private FloodQuote FQ;
        private string addDesc;
        /// <summary>
        /// Message text accumulated by Translator and SendQuoteObject and attached to recorded
        /// quotes.
        /// </summary>
        private string fqMessages;
        private string tokenUsername;
        private string tokenPassword;

        public string Start(FormBelmeRo MainForm, Client C, HO H, Flood Flood)
        {
            this.mainForm = MainForm;
            this.client = C;
            this.ho = H;
            this.flood = Flood;

            // This stamp is reused in the site name and in the response file name.
            this.dateTime = CF.GetNumbersOnly(DateTime.Now.ToString());
            this.carrier = "National General";
            // Example: Smith_National_General_VIP_<stamp>. It names the log file and is passed to
            // every log write.
            this.siteName = this.client.NameLast + "_" + this.carrier.Replace(" ", "_") + "_VIP_" + this.dateTime;
            if (QRGlobals.HandsFreeRunning)
                this.siteName = "HF_" + this.siteName;
            // Translator replaces this object before any quote is recorded.
            FQ = new FloodQuote() { SiteName = carrier, PremiumText = "0", Lead_Id = client.Id, PropertyId = ho.Id };

            this.jsonRequestFolder = Path.Combine(QRGlobals.JSONFileFolder, "Request");
            this.jsonResponseFolder = Path.Combine(QRGlobals.JSONFileFolder, "Response");

            // Because Start resets the URL here, the query that CreateQuoteUrl appends never
            // stacks across calls.
            this.quoteRequestURL = "https://api.beyondfloods.com/api/v2/bfservices/_func/bfquickquote?";
            this.tokenURL = "https://api.beyondfloods.com/api/v2/user/session";

            // Delete log
            var LogFile = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
            // A failed delete is ignored and quoting continues.
            try
            {
                if (File.Exists(LogFile))
                    File.Delete(LogFile);
            }
            catch
            {
                // Log file is locked. No need to provide notification
            }


            // Both names are needed downstream for the site name, the applicant and the response
            // file name. The empty string returned here differs from the null a normal run
            // returns.
            if (string.IsNullOrEmpty(this.client.NameFirst) || string.IsNullOrEmpty(this.client.NameLast))
            {
                MessageBox.Show(
                    "You need to open a Client before quoting " + this.carrier,
                    "Client required");
                string result = "";
                return result;
            }
            else
            {
                CF.LogAgencyAndPCDetails(siteName);
                Logging.writeLog("LEAD:  " + this.client.Id.ToString() + " - " + this.client.NameFirst + " " + this.client.NameLast, siteName);

                // Translator must run first, because it sets the credentials, ids and mapped
                // values that the later calls read.
                this.valid = this.Translator();

                if (this.valid)
                {
                    GetToken();
                    // A blank token covers both a login transport error and a reply without
                    // session_token. Either way a zero-premium quote is recorded.
                    if (!string.IsNullOrWhiteSpace(token))
                    {
                        CreateQuoteUrl();
                        SendQuoteObject();
                    }
                    else
                    {
                        quoteText = "No token returned from API. Unable to quote at this time.";
                        FloodQuote FQ1 = new FloodQuote(FQ) { Premium = 0, PremiumText = string.Format("{0:C}", 0), PolicyId = "", Messages = fqMessages };
                        FloodQuote.SetQuote(FQ1, quoteText);
                    }
                }

                return this.result;
            }
        }

        private void GetToken()
        {
            try
            {
                tokenJsonRequest = new NatGenTokenRequest()
                {
                    Email = tokenUsername,
                    Password = tokenPassword,
                    RememberMe = false
                };

                // The shared settings drop nulls, so a null email or password is left out of the
                // body entirely.
                var request = NatGenSerialize.ToJson(tokenJsonRequest);
                var client = new RestClient(tokenURL);
                var restRequest = new RestRequest(Method.POST);
                restRequest.AddHeader("Content-Type", "application/json");
                restRequest.AddHeader("Accept", "application/json");
                restRequest.AddParameter("application/json; charset=utf-8", request, ParameterType.RequestBody);
                // RestSharp reports transport failures in ErrorMessage rather than throwing.
                IRestResponse response = client.Execute(restRequest);

                if (!string.IsNullOrWhiteSpace(response.ErrorMessage))
                {
                    // token stays null, so Start records the no-token quote after this returns.
                    this.result = "RESPONSE ERROR: " + response.ErrorMessage;
                    return;
                }
                else
                {
                    // An empty body gives null here. The log line below copes with that, but
                    // reading SessionToken then throws, and the catch logs the error while token
                    // stays unset.
                    var natTokenRresp = NatGenTokenResponse.FromJson(response.Content);
                    // The token is replaced by *** before logging. A reply without a token is
                    // logged as received.
                    Logging.writeLog("Token Response: " + (string.IsNullOrEmpty(natTokenRresp?.SessionToken) ? response.Content : response.Content.Replace(natTokenRresp.SessionToken, "***")), siteName);
                    token = natTokenRresp.SessionToken;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting token: " + ex.Message, siteName);
            }
        }

        private void CreateQuoteUrl()
        {
            // Joins Translator's mapped fields with raw property, client and token values into the
            // GET query. It appends to quoteRequestURL, so it must run once per Start and only
            // after GetToken has set token.
            quoteRequestURL += "api_partner_id=" + apiPartnerId + "&req_agency_id=" + agencyId + "&platform_id=" + platformID +
                    "&address=" + ho.Address + "&city=" + ho.City + "&state=" + ho.State + "&zip=" + ho.Zip +
                    "&foundation_q=" + foundation + "&machinery=" + machinery + "&num_floors=" + stories + "&constr_frame=" + construction +
                    "&year_built=" + ho.YearBuilt + "&occupancy_q=" + occupancy + "&rep_cost=" + replacementCost +
                    "&user_cov_a_bldg=" + coverageA + "&user_cov_c_cont=" + coverageC + "&user_deductible=" + floodDeductible +
                    "&user_cov_d_basedwel=" + covDBasementDwelling + "&user_cov_d_basecont=" + covDBasementContents + "&user_cov_f_lossofuse=" + covFLossOfUse +
                    "&user_cov_d_swim=" + poolCleanup + "&base_finished=" + basementFinished + "&ar_sqft=" + ho.SquareFeet +
                    "&applicant=" + fullName + "&appl_email=" + client.EmailAddress + "&api_key=" + apiKey + "&session_token=" + token;
            // Replace needs the exact key=value text built above, which is how it masks the api
            // key and session token in the log.
            Logging.writeLog("Quote request url: " + quoteRequestURL.Replace("&api_key=" + apiKey, "&api_key=***").Replace("&session_token=" + token, "&session_token=***"), siteName);
        }

        private void SendQuoteObject()
        {
            var restClient = new RestClient(quoteRequestURL);
            // All parameters travel in the query string, and the request carries no body.
            var request = new RestRequest(Method.GET);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");

            // Get response
            IRestResponse response = restClient.Execute(request);
            // On a transport failure only result is set, and no quote is recorded.
            if (!string.IsNullOrWhiteSpace(response.ErrorMessage))
            {
                this.result = "RESPONSE ERROR: " + response.ErrorMessage;
                return;
            }
            else
            {
                // Example: "National General_Smith_John_Resp_<stamp>.json" becomes
                // "NationalGeneral_Smith_John_Resp_<stamp>.json". Spaces are stripped before the
                // folder is joined, so spaces in the folder path survive.
                this.jsonResponseFileName = carrier + "_" + client.NameLast + "_" + client.NameFirst + "_Resp_" + this.dateTime + ".json";
                jsonResponseFileName = jsonResponseFileName.Replace(" ", "");
                jsonResponseFileName = System.IO.Path.Combine(jsonResponseFolder, this.jsonResponseFileName);
                // The raw reply is saved before any checks, so failed replies are kept as well.
                File.WriteAllText(jsonResponseFileName, response.Content);

                Logging.writeLog("Quote Response: " + response.Content, siteName);

                // HTTP failures are told apart by status text. Unauthorized gets a message
                // pointing at the credentials.
                if (!string.IsNullOrWhiteSpace(response.ErrorMessage) || response.StatusDescription == "Internal Server Error"
                    || response.StatusDescription == "Unauthorized")
                {
                    if(!string.IsNullOrWhiteSpace(response.ErrorMessage))
                        quoteText = response.ErrorMessage;
                    else if(response.StatusDescription == "Unauthorized")
                        quoteText = "Unauthorized to quote at this time. Username and/or password may be invalid.";
                    else
                        quoteText = "ERROR in quote response. Unable to retrieve premium at this time.";
                    FloodQuote FQ1 = new FloodQuote(FQ) { Premium = 0, PremiumText = string.Format("{0:C}", 0), PolicyId = "", Messages = fqMessages };
                    FloodQuote.SetQuote(FQ1, quoteText);
                    return;
                }
                else if(!string.IsNullOrWhiteSpace(response.Content) && response.Content.Contains("404 Not Found"))
                {
                    quoteText = "404 Not Found error in quote response. Unable to retrieve premium at this time.";
                    FloodQuote FQ1 = new FloodQuote(FQ) { Premium = 0, PremiumText = string.Format("{0:C}", 0), PolicyId = "", Messages = fqMessages };
                    FloodQuote.SetQuote(FQ1, quoteText);
                    return;
                }
                else
                {
                    // Any exception while reading the reply goes to the catch, which re-reads the
                    // body as a decline. Examples are malformed JSON, a missing or empty status
                    // list, or a tier without tier_fees.
                    try
                    {
                        var natBFresp = NatGenBFResponse.FromJson(response.Content);

                        // Success depends only on whether the first status description contains
                        // the success phrase.
                        if (!string.IsNullOrWhiteSpace(natBFresp.BfquickquoteStatusList[0].BfquickquoteStatusDesc) 
                                && natBFresp.BfquickquoteStatusList[0].BfquickquoteStatusDesc.Contains("Quick Quote Request Successful"))
                        {
                            fqMessages += natBFresp.BfquickquoteStatusList[0].BfquickquoteStatusDesc + "\r\n\r\n";

                            // Each eligible tier is recorded as its own quote. If no tier is
                            // eligible, this path records nothing.
                            for (int i = 0; i < natBFresp.QuoteSet.Length; i++)
                            {
                                if (natBFresp.QuoteSet[i].QuoteEligible == "true")
                                {
                                    fqMessages += natBFresp.QuoteSet[i].QuoteDesc + "\r\n";
                                    // The premium text is copied as the API sends it, with fees
                                    // and taxes included and no currency formatting.
                                    FQ.PremiumText = natBFresp.QuoteSet[i].Tier_fees.premium_incl_fees_taxes.ToString();
                                    FQ.PolicyId = natBFresp.QuickquoteId;
                                    FQ.CoverageA = natBFresp.QuoteSet[i].CovABldg.ToString();
                                    FQ.CoverageC = natBFresp.QuoteSet[i].CovCCont.ToString();
                                    FQ.FloodDeductible = natBFresp.QuoteSet[i].Deductible.ToString();
                                    // Messages is captured before the description is stripped
                                    // below, so this quote keeps its own tier text. Example: the
                                    // text "VIP Carrier Quote...Successful\r\n\r\nTier A\r\n" goes
                                    // on this quote. The next tier then starts from the same text
                                    // with "Tier A" removed.
                                    FQ.Messages = fqMessages;
                                    addDesc = "Quoted as " + natBFresp.QuoteSet[i].QuoteTier;
                                    fqMessages = fqMessages.Replace(natBFresp.QuoteSet[i].QuoteDesc, "");
                                    // The same FQ object is reused for every eligible tier, and
                                    // each SetQuote sees the values written just above it.
                                    FloodQuote.SetQuote(FQ, addDesc);
                                }
                            }
                        }
                        else
                        {
                            FloodQuote FQ1 = new FloodQuote(FQ) { Premium = 0, PremiumText = string.Format("{0:C}", 0), PolicyId = "", Messages = fqMessages };
                            // For a non-success reply, the first status description becomes the
                            // reason on a zero-premium quote.
                            FloodQuote.SetQuote(FQ1, "No premium returned from carrier API - " + natBFresp.BfquickquoteStatusList[0].BfquickquoteStatusDesc);
                        }
                    }
                    catch(Exception ex)
                    {
                        Logging.writeLog("Error getting quote result: " + ex.Message, siteName);

                        // Declines are read with a separate model. If this read also fails, the
                        // exception leaves SendQuoteObject.
                        var natBFDeclineResp = NatGenBFResponseDecline.FromJson(response.Content);
                        FloodQuote FQ1 = new FloodQuote(FQ) { Premium = 0, PremiumText = string.Format("{0:C}", 0), PolicyId = "", Messages = fqMessages };
                        FloodQuote.SetQuote(FQ1, "No premium returned from carrier API - " + natBFDeclineResp.BfquickquoteStatusList[0].BfquickquoteStatusDesc);
                    }

                        
                }
            }
        }

        /// <summary>
        /// Prepares everything the later calls read. It returns false when no agency id is found,
        /// after showing a message and recording a zero-premium quote.
        /// </summary>
        private bool Translator()
        {
            // The login lookup uses the carrier, the current user's email, the upper-cased
            // property state and the Flood line.
            this.CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins(carrier, QRGlobals.User.EmailAddress, ho.State.ToUpper(), false, "Flood");
            if (CLI != null)
            {
                agencyId = CLI.AgencyId;
                // The agency id is sent as both req_agency_id and platform_id. With no login
                // record, the method returns false below before either is used.
                platformID = CLI.AgencyId;
            }
            else
            {
                agencyId = "";
            }

            QRFrontDoor.AgencyUser quotingAgencyUser = CF.GetQuotingAgencyUser();
            // Replaces Start's placeholder. Every later quote is either copied from this object or
            // written through it.
            this.FQ = new FloodQuote()
            {
                User_Id = quotingAgencyUser.Id,
                AgencyUser_Id = quotingAgencyUser.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                SiteName = carrier,
                LogFileName = siteName,
                Lead_Id = client.Id,
                PropertyId = ho.Id,
                BotSubmission_Id = QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
                FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
                Vip = true,
                VirtualBot = QRGlobals.IsVirtualBot,
                ExecutionType = QRGlobals.SendToBotPressed ? ExecutionType.Bot : CF.GetExecutionType(),
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0)
            };

            if (string.IsNullOrEmpty(agencyId))
            {
                MessageBox.Show(
                "National General Beyond Flood requires an agency id to create a VIP quote.\r\nPlease contact your National General rep to get your agency id and add it to BelmeRo Site Manager.",
                "Agency Id required");

                fqMessages = "National General Beyond Flood API requires an agency id to quote. Contact your rep to get the agency id and add to BelmeRo Site manager";
                FloodQuote FQ1 = new FloodQuote(FQ) { Premium = 0, PremiumText = string.Format("{0:C}", 0), PolicyId = "", Messages = fqMessages };
                FloodQuote.SetQuote(FQ1, "National General Beyond Flood API requires an agency id to quote.");

                return false;
            }
            else
            {
                // The login credentials, partner id and api key come from constants here, not from
                // the looked-up login record.
                tokenUsername = "flood.agent@agency.example";
                tokenPassword = "<PASSWORD>";

                addDesc += "(Private Market Flood)";
                // Starts the message text that later quotes carry.
                fqMessages += "VIP Carrier Quote.\r\n\r\n";
                apiPartnerId = "<API_PARTNER_ID>";
                apiKey = "<API_KEY>";

                fullName = client.NameFirst + " " + client.NameLast;
                foundation = GetFoundation(ho.FoundationType);
                machinery = "TRUE";
                stories = GetStories(ho.Stories);
                construction = GetConstruction(ho.Construction);
                occupancy = GetUsageType(ho.UsageType);
                // Coverage limits prefer the flood form's values and fall back to the home's
                // coverages.
                if (!string.IsNullOrWhiteSpace(flood.BuildingCoverage))
                {
                    coverageA = flood.BuildingCoverage;
                }
                else
                {
                    coverageA = ho.CoverageA;
                }

                // Replacement cost prefers the home's Coverage A and falls back to coverageA.
                // Example: an empty home Coverage A with flood building coverage "250000" sends
                // 250000 as both rep_cost and user_cov_a_bldg.
                replacementCost = ho.CoverageA;
                if (string.IsNullOrWhiteSpace(replacementCost))
                { 
                    replacementCost = coverageA;
                }

                if(!string.IsNullOrWhiteSpace(flood.ContentsCoverage))
                {
                    coverageC = flood.ContentsCoverage;
                }
                else
                {
                    coverageC = ho.CoverageC;
                }
                floodDeductible = GetFloodDeductible(flood.FloodDeductible);
                covFLossOfUse = GetLossOfUse(ho.CoverageD);
                basementFinished = "false";
                // Only a basement foundation that is exactly "100%" finished sends true.
                if (ho.FoundationType == "Basement" && ho.BasementPercentFinished == "100%")
                {
                    basementFinished = "true";
                }

                //Hardcoded and assuming customer not wanting optional coverages.
                covDBasementDwelling = "0";
                covDBasementContents = "0";
                poolCleanup = "0";

                return true;
            }
        }

        private string GetLossOfUse(string Submitted)
        {
            // [0, 10000, 20000, 30000, 40000, 50000, 60000, 70000, 80000, 90000, 100000, 110000, 120000, 130000, 140000, 150000]
            int asInteger = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
            // Rounds up to the next 10,000 step and caps at 150,000, while zero stays zero.
            // Example: 25500 gives "30000", 10000 stays "10000", and 200000 gives "150000".
            if (asInteger == 0)
                return "0";
            else if (asInteger <= 10000)
                return "10000";
            else if (asInteger <= 20000)
                return "20000";
            else if (asInteger <= 30000)
                return "30000";
            else if (asInteger <= 40000)
                return "40000";
            else if (asInteger <= 50000)
                return "50000";
            else if (asInteger <= 60000)
                return "60000";
            else if (asInteger <= 70000)
                return "70000";
            else if (asInteger <= 80000)
                return "80000";
            else if (asInteger <= 90000)
                return "90000";
            else if (asInteger <= 100000)
                return "100000";
            else if (asInteger <= 110000)
                return "110000";
            else if (asInteger <= 120000)
                return "120000";
            else if (asInteger <= 130000)
                return "130000";
            else if (asInteger <= 140000)
                return "140000";
            else
                return "150000";
        }

        /// <summary>
        /// Matches the display text exactly, including the dollar sign and commas. Amounts not in
        /// the list are rounded up, so "$500" gives "1000" and "$2,500" gives "3000". Any other
        /// text, including null, gives "1250".
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            // 500,1000,1250,1500,2000,3000,4000,5000
            switch (Submitted)
            {
                case "$500":
                case "$1,000":
                    return "1000";
                case "$1,250":
                    return "1250";
                case "$1,500":
                    return "1500";
                case "$2,000":
                    return "2000";
                case "$2,500":
                case "$3,000":
                    return "3000";
                case "$3,500":
                case "$4,000":
                    return "4000";
                case "$4,500":
                case "$5,000":
                    return "5000";
                default:
                    return "1250";
            }
        }

        /// <summary>
        /// Only two of the listed values are ever produced. "Primary" and unrecognized usage are
        /// sent as primary, and the four named others as non-primary.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            // Primary Single Family, NonPrimary Single Family, 2-4 Family, Condo
            switch (Submitted)
            {
                case "Primary":
                    return "Primary Single Family";
                case "Secondary":
                case "Seasonal":
                case "Rental":
                case "Vacant":
                    return "NonPrimary Single Family";
                default:
                    return "Primary Single Family";
            }
        }

        /// <summary>
        /// Exact matching yields only two of the listed values. Frame, siding, veneer, log,
        /// asbestos and frame-heavy mixes are sent as Wood. Solid masonry, the 75% masonry mix and
        /// unrecognized text are sent as Concrete / Masonry.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            //Wood, Concrete / Masonry, Plastic / Vinyl / Synthetic, Metal, Curtain wall with allowances for openings, Steel or Concrete Frame with non-masonry infill, Wood Log Wall, Other Wood
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                case "Superior":
                    return "Concrete / Masonry";

                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                case "Logs":
                case "Asbestos":
                    return "Wood";

                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return "Wood";

                case "Masonry 75% - Frame 25%":
                    return "Concrete / Masonry";

                default:
                    return "Concrete / Masonry";
            }
        }

        private string GetStories(string Submitted)
        {
            //1, 1.5, 2, 2.5, 3, 4
            switch (Submitted)
            {
                // Listed values pass through unchanged, and split-level styles map to their level
                // count.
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
                    {
                        // Any other text is reduced by CF.GetNumbersAndDecimalOnly and sent unless
                        // the result is "0", in which case one story is assumed.
                        if (CF.GetNumbersAndDecimalOnly(Submitted) != "0")
                            return CF.GetNumbersAndDecimalOnly(Submitted);
                        else
                            return "1";
                    }
            }
        }

        /// <summary>
        /// Open and partial crawl spaces count as open, and only a 100% crawl space counts as
        /// closed. Unrecognized foundations are sent as slab.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            //nat gen: slab, crawl_open, crawl_closed, elev_free, base_below
            switch (Submitted)
            {
                case "Slab":
                    return "slab";

                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                    return "crawl_open";

                case "Crawl Space (100%)":
                    return "crawl_closed";

                case "Piers (elevated)":
                    return "elev_free";

                case "Basement":
                    return "base_below";

                default:
                    return "slab";
            }
        }
    }
}
