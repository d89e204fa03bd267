/*
 * Quotes flood coverage with one carrier over a JSON REST API. CarrierSpecificTranslator first
 * maps the client, home and flood inputs into private fields, and rejects mobile homes with a zero
 * quote. CreateRequestObject then packs those fields into a quote request. GetToken reuses a
 * stored token for this endpoint or fetches and stores a new one, and CreateRestRequest sends that
 * token in a header, so GetToken must run before the request is built. ParseForCarrierResults
 * reads the reply and records either a zero quote with carrier messages or a quote callback keyed
 * on the returned application id.
 */
using System;
using System.IO;
using System.Linq;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;

namespace CyviRix
{
    /// <summary>
    /// Flood carrier service that fills the base carrier's translate, token, request and parse
    /// steps for a single JSON API.
    /// </summary>
    class Service_RocketMGA_Flood : ServiceFloodCarrier
    {
        /// <summary>
        /// API token for Rocket MGA
        /// </summary>
        private string token;

        #region <-Carrier Properties->

        public override string CarrierName => "Rocket MGA";

        //QR Front Door Carrier Id for this carrier
        public override Guid Carrier_Id => new Guid("216eb89d-a084-4eaa-8424-138df9d23d0f");

        //QR Front Door Endpoint Id for this carrier
        public override Guid Endpoint_Id => new Guid("ea4cb717-e5ab-4ac2-9191-fb04ba052cf6");

        /// <summary>
        /// The fields below are filled by CarrierSpecificTranslator and read by
        /// CreateRequestObject. Nullable ones stay null when no usable input exists, so the request
        /// carries null for them instead of zero or an empty string.
        /// </summary>
        private string phoneNumber = null;
        private string constructionType;
        private string foundationType;
        private string buildingUse;
        private string occupancyType;
        /// <summary>
        /// Set only when the parsed year is above zero, so missing or unparseable years stay null.
        /// </summary>
        private int? yearBuiltInt = null;
        private int? squareFeetInt = null;
        private int? numberOfStoriesInt = null;
        private string floodZone = null;
        /// <summary>
        /// Filled only for stilts or pilings foundations, and the two basement fields only for
        /// basements, so at most one of these groups has a value.
        /// </summary>
        private string stiltsPilings = null;
        private string garageFinished = null;
        private string basementType = null;
        private string basementFinished = null;
        private string effectiveDate = null;
        private int? buildingCoverageInt = null;
        private int? contentsCoverageInt = null;
        private int? deductibleInt = null;

        /// <summary>
        /// Sent as the username and password headers on the token request in GetToken.
        /// </summary>
        private readonly string tokenUsername = "YOUR_API_USERNAME";
        private readonly string tokenPassword = "YOUR_API_PASSWORD";
        /// <summary>
        /// Copied from CLI.AgencyId in the translator and stays null when CLI is null. The
        /// carrier's own error text treats each agent id as allowed to quote an address once.
        /// </summary>
        private string agentId;

        #endregion

        #region <-Carrier Request/Requisites->

        /// <summary>
        /// Passes every argument straight to the base class and adds no state of its own.
        /// </summary>
        public Service_RocketMGA_Flood(Client C, HO H, Flood F, bool HandsFree = false) : base(C, H, F, HandsFree)
        {

        }

        protected override string GetSubmitURL()
        {
            // Also used by CreateRestClient, so the quote POST goes to this address.
            return "https://backend.agentportal.rocketmga.com/api/services/belmero/create-launch-lead";
        }

        /// <summary>
        /// Get token API url.
        /// </summary>
        /// <returns>URL of the token API.</returns>
        protected string GetTokenURL()
        {
            // Called only from GetToken when no stored token is found.
            return "https://backend.agentportal.rocketmga.com/api/services/belmero/get-auth-token";
        }

        /// <summary>
        /// Get API token, from storage or from the token API.
        /// </summary>
        /// <returns>Token string.</returns>
        protected override string GetToken()
        {
            // A stored token for this endpoint wins. The API is called only when the stored value
            // is null, empty or whitespace.
            token = QRFrontDoorClient.GetAPI_Token(Endpoint_Id).Token;
            if (string.IsNullOrWhiteSpace(token))
            {
                RestRequest rRequest = new RestRequest();
                rRequest.Method = Method.GET;
                rRequest.AddHeader("Content-Type", "application/json");
                // Credentials travel as headers on a GET request, with no body.
                rRequest.AddHeader("username", tokenUsername);
                rRequest.AddHeader("password", tokenPassword);

                var TokenClient = new RestClient(GetTokenURL());
                IRestResponse aResponse = TokenClient.Execute(rRequest);

                // An empty reply skips parsing entirely, which leaves token blank and leads to the
                // zero quote below.
                if (!string.IsNullOrEmpty(aResponse.Content))
                {
                    Logging.writeLog("Token response received.", LogFileName);
                    try
                    {
                        RocketMGA.TokenResponse tR = RocketMGA.TokenResponse.FromJson(aResponse.Content);
                        // A non-success status throws here, and the catch below logs it, so the
                        // token is neither stored nor used.
                        if (tR.Status != "success") throw new Exception("Success not recieved. Status = " + tR.Status);
                        token = tR.TokenData.Token;
                        Logging.writeLog("Token refreshed.", LogFileName);

                        // Lifetime defaults to 12 hours. It is replaced only when a description
                        // line mentions both "valid for" and "hours", in which case the number is
                        // pulled from the first line containing "valid for".
                        int tokenHours = 12;
                        if (tR.TokenData.Desc.Any(x => x.Contains("valid for") && x.Contains("hours")))
                            tokenHours = Convert.ToInt32(CF.GetNumbersOnly(tR.TokenData.Desc.FirstOrDefault(x => x.Contains("valid for"))));

                        // The expiry is in UTC, counted from when the reply is handled; for
                        // example, a 12-hour token handled at 08:00 UTC expires at 20:00 UTC.
                        API_Token aToken = new API_Token()
                        {
                            Endpoint_Id = Endpoint_Id,
                            Token = token,
                            Expires = DateTime.UtcNow.AddHours(tokenHours)
                        };
                        QRFrontDoorClient.AddAPI_Token(aToken);
                    }
                    catch (Exception ex)
                    {
                        // Parse or status failures are only logged, not rethrown, so the method
                        // still returns and the blank-token check below decides the outcome.
                        Logging.writeLog("Error Getting Token from response:  " + ex.Message, LogFileName);
                    }
                }
            }
            else
            {
                Logging.writeLog("Using Token from SQL.", LogFileName);
            }

            // A null or empty token records a zero quote but is still returned, so the caller
            // receives the empty value.
            if (string.IsNullOrEmpty(token))
            {
                CreateZeroQuote("No Token returned from API. Unable to create a quote at this time.");
            }
            return token;
        }

        /// <summary>
        /// Create request object.
        /// </summary>
        /// <returns>Request serialized as a JSON string.</returns>
        protected override string CreateRequestObject()
        {
            // Every value comes from fields set by CarrierSpecificTranslator or from the client
            // and home records, so the translator must run first. Stairs, other-structure and
            // loss-of-use values are always sent as null.
            RocketMGA.QuoteRequest rmgaQuote = new RocketMGA.QuoteRequest()
            {
                AgentId = agentId,
                AddressDetails = new RocketMGA.AddressDetails()
                {
                    Address1 = ho.Address,
                    Address2 = ho.Address2,
                    City = ho.City,
                    State = ho.State,
                    Zip = ho.Zip,
                    FirstName = client.NameFirst,
                    LastName = client.NameLast,
                    Phone = phoneNumber,
                    Email = client.EmailAddress,
                    FoundationType = foundationType,
                    ConstructionType = constructionType,
                    OccupancyType = occupancyType,
                    BuildingUse = buildingUse,
                    YearBuilt = yearBuiltInt,
                    Sqft = squareFeetInt,
                    NumOfStories = numberOfStoriesInt,
                    FloodZone = floodZone,
                    StairsLeadingToFrontDoor = null,
                    StiltsPilings = stiltsPilings,
                    GarageFinished = garageFinished,
                    BasementType = basementType,
                    BasementFinished = basementFinished,
                    EffectiveDate = effectiveDate,
                    BuildingLimit = buildingCoverageInt,
                    Contents = contentsCoverageInt,
                    Deductible = deductibleInt,
                    OtherStructure = null,
                    LossOfUse = null,
                }
            };
            string JSONString = RocketMGA.Serialize.ToJson(rmgaQuote);
            // When running as master, a copy of the exact JSON sent is written to requestFileName.
            if (QRGlobals.IsQRMaster) File.WriteAllText(requestFileName, JSONString);
            return JSONString;
        }

        /// <summary>
        /// Create RESTClient.
        /// </summary>
        /// <returns>Object for RESTClient.</returns>
        protected override RestClient CreateRestClient()
        {
            return new RestClient(GetSubmitURL());
        }

        /// <summary>
        /// Create submit REST request.
        /// </summary>
        /// <param name="requestObject">Request object by which to create REST request.</param>
        /// <returns>REST request.</returns>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest rRequest = new RestRequest();
            rRequest.Method = Method.POST;
            rRequest.AddHeader("Content-Type", "application/json");
            // Reads the token field, so this request is only authorized if GetToken has already
            // filled it.
            rRequest.AddHeader("token", token);
            // Sends the serialized JSON string as the raw request body.
            rRequest.AddParameter("undefined", requestObject, ParameterType.RequestBody);
            return rRequest;
        }


        /// <summary>
        /// This method parses the carrier response and records either a zero quote
        /// or the quote callback for the returned application.
        /// </summary>
        /// <param name="rContent">Response content returned from the Quote Request.</param>
        protected override void ParseForCarrierResults(string rContent)
        {
            // Empty content records nothing at all. A status other than "error" or "success" also
            // falls through with no quote and no callback.
            if (!string.IsNullOrEmpty(rContent))
            {
                RocketMGA.QuoteResponse quoteResponse = RocketMGA.QuoteResponse.FromJson(rContent);
                string priorAppId = "";
                if (quoteResponse.Status == "error")
                {
                    // An application id can come back inside an error, from an earlier launch for
                    // the same address; when it is present, the callback block below still records
                    // it.
                    priorAppId = quoteResponse.Error?.PriorApplication?.ApplicationId ?? "";

                    // A specific message other than the generic "Validation failed!" is used
                    // directly. Otherwise the code falls back to the first non-blank entry in the
                    // error message list.
                    if (!string.IsNullOrWhiteSpace(quoteResponse.Message) && quoteResponse.Message != "Validation failed!")
                    {
                        // An already-launched reply with an id points the user to the existing
                        // application, and the id is passed on. Without an id, only a plain zero
                        // quote is recorded.
                        if (quoteResponse.Message.Contains("Application already launched. Can't update or launch now"))
                        {
                            if (!string.IsNullOrWhiteSpace(priorAppId))
                            {
                                fqMessages += "Per Carrier, API allows each Agent ID to quote an address only once, please bridge over to Rocket MGA to confirm application details and make any changes if required." + "\r\n\r\n";
                                CreateZeroQuote("An application has previously been launched for this address.", priorAppId, fqMessages);
                            }
                            else
                            {
                                fqMessages += "Per Carrier, API allows each Agent ID to quote an address only once, it looks like an application for this risk exists, however, no Application Id was returned, pleasetry again, if the error persists, contact BelmeRo Support." + "\r\n\r\n";
                                CreateZeroQuote("An application has previously been launched for this address but no Application Id was returned.");
                            }
                        }
                        else
                        {
                            var details = quoteResponse.Message;

                            // With two or more messages, for example "Zip invalid" and "Year
                            // missing", the summary becomes a generic line and both are appended
                            // to fqMessages one per line. With exactly one message, that message
                            // becomes the summary.
                            if (quoteResponse.Error?.Messages?.Count > 0)
                            {
                                if (quoteResponse.Error.Messages.Count > 1)
                                {
                                    details = "Multiple errors in submission. See msgs for details.";
                                    fqMessages += string.Join(Environment.NewLine, quoteResponse.Error.Messages) + Environment.NewLine;
                                }
                                else
                                {
                                    details = quoteResponse.Error.Messages[0];
                                }
                            }
                            CreateZeroQuote(details, priorAppId, fqMessages);
                        }
                    }
                    else if (quoteResponse.Error.Messages.Any(x => !string.IsNullOrWhiteSpace(x)))
                        CreateZeroQuote(ParseCarrierErrors(quoteResponse.Error.Messages.Where(x => !string.IsNullOrWhiteSpace(x)).First()));
                    else
                        CreateZeroQuote("Unknown Error during Quote Submission.");

                    // Runs after the zero quote is recorded, so a failure while saving the
                    // callback is logged here and does not undo that zero quote.
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(priorAppId))

                        {
                            Guid aUser;
                            // With multi-user mode or submitter credentials and a selected agent,
                            // the callback belongs to the agency user looked up by that agent's
                            // email address; otherwise it belongs to the current user.
                            if ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !string.IsNullOrWhiteSpace(QRGlobals.SelectedAgent))
                                aUser = QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent).AgencyUser_Id;
                            else
                                aUser = QRGlobals.User.AgencyUser_Id;

                            QuoteCallback callback = new QuoteCallback()
                            {
                                Agency_Id = QRGlobals.agency.Agency_Id,
                                AgencyUser_Id = aUser,
                                Identifier = client.Id.ToString(),
                                IdentifierType_Id = new Guid("a7384b28-a406-4eec-89ff-c9dfb4c9ea26"), //ClientSqlId
                                CallbackReferenceId = priorAppId ?? "", //priorAppId
                                Carrier_Id = Carrier_Id,
                                FormType = FormType.Flood,
                                VirtualBOT = QRGlobals.IsVirtualBot,
                                QuoteBOT = QRGlobals.QuoteBotRunning && !QRGlobals.IsVirtualBot,
                                HandsFREE = QRGlobals.HandsFreeRunning && !QRGlobals.QuoteBotRunning
                            };
                            QRFrontDoorClient.AddQuoteCallback(callback);

                            // The error path sets the reference id but not CallbackExpected; only
                            // the success branch marks a callback as expected.
                            Log.CallbackReferenceId = priorAppId ?? "";
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Logging Callback Information after Response Content Error", LogFileName);
                        Logging.writeLog(ex.Message, LogFileName);
                    }
                }
                else if (quoteResponse.Status == "success")
                {
                    // A success reply without an application id still records a callback, with an
                    // empty reference id.
                    priorAppId = quoteResponse.Data?.ApplicationId ?? "";

                    Guid aUser;
                    if ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !string.IsNullOrWhiteSpace(QRGlobals.SelectedAgent))
                        aUser = QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent).AgencyUser_Id;
                    else
                        aUser = QRGlobals.User.AgencyUser_Id;

                    QuoteCallback callback = new QuoteCallback()
                    {
                        Agency_Id = QRGlobals.agency.Agency_Id,
                        AgencyUser_Id = aUser,
                        Identifier = client.Id.ToString(),
                        IdentifierType_Id = new Guid("a7384b28-a406-4eec-89ff-c9dfb4c9ea26"), //ClientSqlId
                        CallbackReferenceId = priorAppId ?? "", //priorAppId
                        Carrier_Id = Carrier_Id,
                        FormType = FormType.Flood,
                        VirtualBOT = QRGlobals.IsVirtualBot,
                        QuoteBOT = QRGlobals.QuoteBotRunning && !QRGlobals.IsVirtualBot,
                        HandsFREE = QRGlobals.HandsFreeRunning && !QRGlobals.QuoteBotRunning
                    };

                    // The success path records no zero quote. The callback and the log fields are
                    // its only results.
                    QRFrontDoorClient.AddQuoteCallback(callback);

                    // Marks the log entry as awaiting a callback, matched later by the application
                    // id stored next.
                    Log.CallbackExpected = true;
                    Log.CallbackReferenceId = priorAppId ?? "";
                }
            }
        }

        public override ServiceFormat GetServiceFormat()
        {
            // Tells callers that requests and replies for this carrier are JSON.
            return ServiceFormat.JSON;
        }
        #endregion



        #region <-Carrier Translators->

        /// <summary>
        /// Left empty; every carrier field is derived in CarrierSpecificTranslator or left at its
        /// initial null.
        /// </summary>
        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Returns false only for mobile homes, after recording a zero quote. Every other input
        /// returns true, even when fields stay null.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {

            // agentId stays null when CLI is missing, and the request is still built and sent.
            if(CLI != null)
            {
                agentId = CLI.AgencyId;
            }

            // Phone
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) phoneNumber = client.PhoneNumber;
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt)) phoneNumber = client.PhoneNumberAlt;
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell)) phoneNumber = client.PhoneCell;

            //Foundation
            foundationType = GetFoundationType(ho.FoundationType);

            // Construction
            constructionType = GetConstructionType(ho.Construction);

            //Occupancy
            occupancyType = GetOccupancyType(ho.StructureType);

            //if Mobile Home, return false

            if (occupancyType == "Mobile Home" || ho.FormType.Contains("MHO"))
            {
                // Returning here leaves the later fields unset, so the quote stops before
                // effective date, coverage and deductible are derived.
                CreateZeroQuote("Mobile Homes are ineligible for quote.");
                return false;
            }


            //BuildingUse
            buildingUse = GetUsageType(ho.UsageType);

            //Year Built
            int yearBuiltTemp = CF.ConvertStringToInteger(ho.YearBuilt);
            // Zero or negative results, from missing or unparseable text, leave the field null
            // instead of sending 0.
            if (yearBuiltTemp > 0) yearBuiltInt = yearBuiltTemp;

            //Square Feet
            int sqftTemp = CF.ConvertStringToInteger(ho.SquareFeet);
            if (sqftTemp > 0) squareFeetInt = sqftTemp;

            //Stories
            int storiesTemp = GetNumberOfStories(ho.Stories);
            // GetNumberOfStories returns 0 for unknown text, which likewise leaves the story count
            // null.
            if (storiesTemp > 0) numberOfStoriesInt = storiesTemp;

            //Flood Zone
            if (!string.IsNullOrWhiteSpace(flood.FloodZone)) floodZone = GetFloodZone(flood.FloodZone);
            else if (!string.IsNullOrWhiteSpace(ho.FloodZone)) floodZone = GetFloodZone(ho.FloodZone);


            //Stilts/Pilings w/ Open Foundation = "Open"
            if (foundationType == "Stilts Pilings")
            {
                // GetFoundationType yields "Stilts Pilings" only for "Open Foundation" and "Piers
                // (elevated)", and both map to "Open" here, so this branch always sets "Open".
                stiltsPilings = GetStiltsPilings(ho.FoundationType);
            }

            //Basement
            else if (foundationType == "Basement")
            {
                // Every basement is sent as a full basement; only the finished flag varies with
                // the percentage.
                basementType = "Full Basement";
                basementFinished = GetBasementFinished(ho.BasementPercentFinished);
            }




            //Effective Date - make sure this gets in there as yyyy-MM-dd
            effectiveDate = Convert.ToDateTime(CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName)).ToString("yyyy-MM-dd");



            //Building Coverage and HO Coverage Variables
            buildingCoverageInt = CF.ConvertStringToInteger(CF.GetNumbersAndDecimalOnly(!string.IsNullOrWhiteSpace(flood.BuildingCoverage) ? flood.BuildingCoverage : ho.CoverageA));
            // A zero or negative limit is sent as null, and a message records that the carrier
            // applies its own default.
            if (buildingCoverageInt <= 0) { buildingCoverageInt = null; fqMessages += @"Per carrier, Dwelling Limit was set to a default value (sqft * 125)." + "\r\n"; }

            // The same flood-then-home fallback, using Coverage C when the flood contents value is
            // blank.
            contentsCoverageInt = CF.ConvertStringToInteger(CF.GetNumbersAndDecimalOnly(!string.IsNullOrWhiteSpace(flood.ContentsCoverage) ? flood.ContentsCoverage : ho.CoverageC));
            if (contentsCoverageInt <= 0) { contentsCoverageInt = null; fqMessages += @"Per carrier, Contents Coverage was defaulted to $25,000 since a value was not provided." + "\r\n"; }


            //Flood Deductible 
            deductibleInt = GetFloodDeductible(flood.FloodDeductible);
            // The message is added only when the deductible was blank. Unlisted non-blank values
            // also become 5000 but add no message.
            if (string.IsNullOrWhiteSpace(flood.FloodDeductible)) fqMessages += @"Per carrier, Flood deductible was defaulted to $5,000 since a value was not provided." + "\r\n";


            return true;
        }

        private string ParseCarrierErrors(string error)
        {
            // The match ignores case, so any entry containing "Failed to connect to" becomes a
            // general connection message; other text is returned unchanged.
            if (error.ToLower().Contains("failed to connect to")) return "Carrier is unable to provide a quote due to connection issues.";

            return error;
        }

        #region Dependent Methods

        private string GetBasementFinished(string basementPercentFinished)
        {
            string basementFinished;

            // Only 75% and 100% count as finished. Other percentages, null and unlisted text all
            // give "No".
            switch (basementPercentFinished)
            {
                case "0%":
                case "25%":
                case "50%":
                    basementFinished = "No";
                    break;
                case "75%":
                case "100%":
                    basementFinished = "Yes";
                    break;
                default:
                    basementFinished = "No";
                    break;
            }

            return basementFinished;
        }

        private string GetStiltsPilings(string foundationType)
        {
            string stiltsPilingsTemp;
            // This receives the raw home foundation text, not the mapped type, and repeats
            // GetFoundationType's case list. Unknown text defaults to "Open".
            switch (foundationType)
            {
                case "Slab":
                    stiltsPilingsTemp = "";
                    break;
                case "Open Foundation":
                    stiltsPilingsTemp = "Open";
                    break;
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    stiltsPilingsTemp = "";
                    break;
                case "Piers (elevated)":
                    stiltsPilingsTemp = "Open";
                    break;
                case "Basement":
                    stiltsPilingsTemp = "";
                    break;
                default:
                    stiltsPilingsTemp = "Open";
                    break;
            }

            return stiltsPilingsTemp;
        }

        private string GetFloodZone(string floodZone)
        {
            string floodZoneTemp;

            // Matching is case-insensitive because of ToUpper, for example "ae" becomes "AE".
            // Callers pass only non-blank text, because null would throw here.
            switch (floodZone.ToUpper())
            {
                case "A":
                    floodZoneTemp = "A";
                    break;
                case "A1":
                case "A2":
                case "A3":
                case "A4":
                case "A5":
                case "A6":
                case "A7":
                case "A8":
                case "A9":
                case "A10":
                    // Numbered A zones are grouped into ranges; "A7" is sent as "A1 - A10" and
                    // "A15" as "A12 - A30".
                    floodZoneTemp = "A1 - A10";
                    break;
                case "A11":
                    // A11 is the one numbered A zone sent on its own, as "A11A".
                    floodZoneTemp = "A11A";
                    break;
                case "A12":
                case "A13":
                case "A14":
                case "A15":
                case "A16":
                case "A17":
                case "A18":
                case "A19":
                case "A20":
                case "A21":
                case "A22":
                case "A23":
                case "A24":
                case "A25":
                case "A26":
                case "A27":
                case "A28":
                case "A29":
                case "A30":
                    floodZoneTemp = "A12 - A30";
                    break;
                case "AE":
                    floodZoneTemp = "AE";
                    break;
                case "AH":
                    floodZoneTemp = "AH";
                    break;
                case "AO":
                    floodZoneTemp = "AO";
                    break;
                case "AR":
                    floodZoneTemp = "AR";
                    break;
                case "A99":
                    floodZoneTemp = "A99";
                    break;
                case "B":
                    floodZoneTemp = "B";
                    break;
                case "C":
                    floodZoneTemp = "C";
                    break;
                case "D":
                    floodZoneTemp = "D";
                    break;
                case "V":
                    floodZoneTemp = "V";
                    break;
                case "V1":
                case "V2":
                case "V3":
                case "V4":
                case "V5":
                case "V6":
                case "V7":
                case "V8":
                case "V9":
                case "V10":
                case "V11":
                case "V12":
                case "V13":
                case "V14":
                case "V15":
                case "V16":
                case "V17":
                case "V18":
                case "V19":
                case "V20":
                case "V21":
                case "V22":
                case "V23":
                case "V24":
                case "V25":
                case "V26":
                case "V27":
                case "V28":
                case "V29":
                case "V30":
                    floodZoneTemp = "V1 - V30";
                    break;
                case "VE":
                    floodZoneTemp = "VE";
                    break;
                case "X":
                    floodZoneTemp = "X";
                    break;
                default:
                    // Unrecognized zones, such as "X500", are sent as an empty string rather than
                    // null.
                    floodZoneTemp = "";
                    break;
            }

            return floodZoneTemp;
        }

        private int GetNumberOfStories(string stories)
        {
            // Half stories round up, so "1.5" gives 2 and "2.5" gives 3; split levels count as 2
            // or 3.
            switch (stories)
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

                default:
                    // Any other positive whole number passes through, so "6" gives 6. Null, "0" or
                    // text such as "Split" give 0, which the caller treats as unknown.
                    if (int.TryParse(stories, out int parsed) && parsed > 0) return parsed;
                    else
                        return 0;
            }


        }

        private string GetUsageType(string usageType)
        {
            // Seasonal, rental and vacant homes are all sent as "Secondary". Unknown or null usage
            // falls back to "Primary Home".
            switch (usageType)
            {
                case "Primary":
                    return "Primary Home";
                case "Secondary":
                case "Seasonal":
                case "Rental":
                case "Vacant":
                    return "Secondary";
                default:
                    return "Primary Home";
            }


        }

        private string GetOccupancyType(string structureType)
        {
            // Multi-unit buildings of two to four units map to "2-4 Family", and apartments are
            // sent as condos. Unknown types default to "Single Family".
            switch (structureType)
            {
                case "Single Family":
                    return "Single Family";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse/Rowhouse";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "2-4 Family";
                case "Condo":
                case "Apartment":
                    return "Condo";
                case "Mobile Home":
                    return "Mobile Home";
                default:
                    return "Single Family";
            }


        }

        private string GetConstructionType(string construction)
        {
            // Siding, logs and asbestos all count as frame, and veneers keep their own category.
            // Anything unlisted or null defaults to "Masonry".
            switch (construction)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";
                case "Superior":
                    return "Superior Non Combustible";
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                    return "Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";
                case "Logs":
                case "Asbestos":
                    return "Frame";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    // Mixed construction is resolved by mapping another home field: 50% and 67%
                    // masonry use FrameConstruction, and 75% masonry uses MasonryConstruction.
                    return GetConstructionType(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstructionType(ho.MasonryConstruction);
                default:
                    return "Masonry";
            }
        }

        private string GetFoundationType(string foundationType)
        {
            // Open foundations and elevated piers both become "Stilts Pilings", which triggers the
            // stilts branch in the translator. Unknown or null values default to "Slab".
            switch (foundationType)
            {
                case "Slab":
                    return "Slab";
                case "Open Foundation":
                    return "Stilts Pilings";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawlspace";
                case "Piers (elevated)":
                    return "Stilts Pilings";
                case "Basement":
                    return "Basement";
                default:
                    return "Slab";
            }
        }

        #endregion

        #region Value Min/Max/Defaults

        //Flood Deductible Values Allowed =  $1,000  $2,000  $5,000  $10,000  $25,000
        private int GetFloodDeductible(string Submitted)
        {
            // Submitted amounts move to the nearest allowed value at or above them: "$500" gives
            // 1000, "$1,500" gives 2000, and "$3,000" gives 5000. Null, blank or unlisted text
            // gives 5000.
            switch (Submitted)
            {
                case "$500":
                case "$1,000":
                    return 1000;

                case "$1,250":
                case "$1,500":
                case "$2,000":
                    return 2000;

                case "$2,500":
                case "$3,000":
                case "$3,500":
                case "$4,000":
                case "$4,500":
                case "$5,000":
                    return 5000;

                case "$10,000":
                    return 10000;

                // "$20,000" is sent as 25000, the next allowed value above it.
                case "$20,000":
                    return 25000;

                default:
                    return 5000;
            }
        }


        #endregion

        #endregion
    }
}
