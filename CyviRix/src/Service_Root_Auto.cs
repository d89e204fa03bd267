/*
 * Builds a quote request for an auto insurance carrier's JSON API from the shared client, home,
 * policy, driver and vehicle data, sends it, and turns the reply into a quote or a zero quote with
 * messages. PerformWebService gets a bearer token first and stops when none comes back.
 * CarrierSpecificTranslator fills the private fields that CreateRequestObject serializes and
 * CreateRestRequest posts to the GetSubmitURL endpoint, so it has to run before them.
 * ParseForCarrierResults reads the reply, asks for a link to the quote, fetches the quote by id
 * for a premium when needed, and gathers per-field error messages from the JSON. Flags such as FL,
 * TX, pipAdded, vinEtching and compDed are set as side effects of the translation helpers and
 * change later coverage choices, so the order of calls inside the translator matters.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using CyviRix.Root;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    /// <summary>
    /// Carrier-specific subclass of ServiceAutoCarrier: the overrides supply the token, request
    /// body, REST client, endpoint URL and reply parsing, and the many private helpers map the
    /// agency's own option strings onto the carrier's coverage symbols, limits, deductibles and
    /// enumerated values.
    /// </summary>
    public class Service_Root_Auto : ServiceAutoCarrier
    {

        /// <summary>
        /// Fixed identifier for this endpoint, parsed from a constant string each time the property
        /// is read.
        /// </summary>
        public override Guid Endpoint_Id
        {
            get
            {
                return new Guid("0fec184e-e6f8-425a-9b50-874887704602");
            }
        }
        public override string CarrierName
        {
            get
            {
                return "Root";
            }
        }
        /// <summary>
        /// Fixed carrier identifier, parsed from a constant string each time it is read; it is
        /// independent of Endpoint_Id.
        /// </summary>
        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("515fc0e2-8cec-4cbe-b884-3bd928fd1b70");
            }
        }

        /// <summary>
        /// Base address shared by the token, quote, quote-by-id and bridge-link calls; each caller
        /// appends its own path and switches to TestURL when testEnv is set.
        /// </summary>
        public string ProdURL { get { return "https://app.joinroot.com/bind_api/v3"; } }
        public string TestURL { get { return "https://app.partner-testing.joinroot.com/bind_api/v3"; } }

        /// <summary>
        /// Chooses the test base URL and the test API key in GetToken, GetSubmitURL, GetPremium and
        /// GetQuoteURL; set once in the constructor.
        /// </summary>
        private bool testEnv;
        private string tokenRef;
        /// <summary>
        /// Bearer token stored by GetToken and read by both CreateRestRequest overloads, GetPremium
        /// and GetQuoteURL, so none of those calls carry a token until GetToken has succeeded.
        /// </summary>
        private string authToken;
        /// <summary>
        /// Carrier driver records built by GetDrivers; policyHolderId and GetDriversVehicles read
        /// the generated Id values from this same list, so it must not be rebuilt between those
        /// steps.
        /// </summary>
        private List<CyviRix.Root.Driver> drivers;
        private bool eDelivery;
        private string homeownerStatus;
        private IncidentHistory incidentHistory;
        private InsuranceHistory insuranceHistory;
        private string phoneNumber;
        /// <summary>
        /// Id of the first carrier driver whose Policyholder string is exactly "true", or null when
        /// no driver was marked as the primary policyholder.
        /// </summary>
        private string policyHolderId;
        private string ratingCity;
        private string ratingState;
        private bool rideShare;
        private List<Vehicle> vehicles;
        /// <summary>
        /// One entry per driver and vehicle pair, filled by GetDriversVehicles after both drivers
        /// and vehicles exist.
        /// </summary>
        private List<DriverVehicleAssignment> driversVehicles;
        private Coverages coverages;
        /// <summary>
        /// Mailing address sent in the profile; CarrierSpecificTranslator copies it from the home
        /// record or the client, and state is later used by GetPropertyDamage for state-minimum
        /// limits.
        /// </summary>
        private string address;
        private string address2;
        private string city;
        private string state;
        private string zip;
        private string hasAntiTheft;
        /// <summary>
        /// Set to true by HasAntiTheft when a vehicle reports VIN etching and not cleared anywhere
        /// in this class; GetVehicles copies its current value into each vehicle it builds.
        /// </summary>
        private bool vinEtching;
        /// <summary>
        /// Credentials copied from CLI at the start of GetToken; only username goes into the token
        /// request, as the agent email.
        /// </summary>
        private string username;
        private string password;
        private string agentId;
        /// <summary>
        /// Comprehensive deductible shared across vehicles: GetSingleCollision sets it from the
        /// auto with the highest collision value, and GetVehiclesCoverages overrides or clears it
        /// per vehicle, so a value can carry from one vehicle to the next.
        /// </summary>
        private int? compDed;
        /// <summary>
        /// Set by GetRatingState from the garaging state; GetCoverages, GetVehiclesCoverages,
        /// GetMedicalPayments and GetPropertyDamage branch on them, which is why the rating state
        /// is resolved before coverages are built.
        /// </summary>
        private bool FL;
        private bool TX;
        /// <summary>
        /// Set by GetCoverages when TX PIP is not declined; GetVehiclesCoverages then declines
        /// medical payments for every vehicle, because both coverages cannot be sent together.
        /// </summary>
        private bool pipAdded;

        #region Subclasses

        /*
            Service_Root_Auto Class Summary
        
            The Service_Root_Auto class contains services methods and carrier-specific settings that are applicable to Root. The class includes:
        
            ---REQUIRED SERVICE METHODS---

            CreateRequestObject - requests data from policy, driver, and vehicles classes to create object for API request, serializes request object and saves it in file for reporting

            ParseForCarrierResults - uses rContent string to find the premium in the carrier specific format and other values to return

            GetDefaults - sets variable for values that will be included in each request

            GetSubmitURL - URL for the API

            GetToken - request Auth token if applicable
            
            ---CARRIER-SPECIFIC SETTINGS---

            Endpoint_Id - unique guid provided by BelmeRo


            ---OPTIONAL---

            CarrierSpecificTranslator - used if carrier requires values that are not applicable to other BelmeRo Carriers


            ---NOTES--- 

            Incident dates are not requested at this time but the property exist in the request format
        */

        public Service_Root_Auto(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, bool staging = false) : base(C, H, AP, D, A, HandsFree)
        {

            // Starts from the caller's staging flag; the check below can only turn the test
            // environment on, never off.
            testEnv = staging;

            // When CF.CheckQRIdMatch matches the company QR ids in QRGlobals or the one fixed id,
            // the test endpoints and test API key are used even if staging is false.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR413489011932"))
                testEnv = true;
        }

        #endregion

        #region Service Methods

        /// <summary>
        /// Fetches a fresh token before the base processing runs; an empty result means GetToken
        /// has already created a zero quote explaining the failure, so returning here skips the
        /// quote request entirely.
        /// </summary>
        protected override void PerformWebService()
        {
            string ati = GetToken();

            if (string.IsNullOrWhiteSpace(ati))
                return;

            base.PerformWebService();
        }

        //For start/abort page - sets the format for the request/response
        public override ServiceFormat GetServiceFormat()
        {
            //either JSON or SOAP
            return ServiceFormat.JSON;
        }

        //Applicable to all Carriers that we quote in BelmeRo
        //if the Carrier has unique requirements, 
        //values can be retrieved from Client, HomeOwner, AutoPolicy, Driver (list), Auto (list), CarrierDefaults and CarrierSettings collections from this base class 
        protected override bool CarrierSpecificTranslator()
        {
            // All drivers need a date of birth because DOB is sent for each one and
            // GetYearsLicensed depends on it; for example, two drivers without one add "Enter Date
            // of Birth for" followed by both full names on separate lines, and the translation
            // stops with a zero quote.
            if (driversList.Any(x => string.IsNullOrWhiteSpace(x.DateOfBirth)))
            {
                List<string> missing = driversList.Where(x => string.IsNullOrWhiteSpace(x.DateOfBirth)).Select(x => x.NameFirst + " " + x.NameLast).ToList();
                string names = string.Join(System.Environment.NewLine, missing);

                aqMessages += "Enter Date of Birth for " + System.Environment.NewLine + names;
                CreateZeroQuote("Date of Birth is required for all drivers.", "", aqMessages);
                return false;
            }

            // Drivers are built first because policyHolderId and GetDriversVehicles below read the
            // generated driver ids.
            drivers = GetDrivers();
            eDelivery = client.EPolicy;
            homeownerStatus = GetHomeOwnerStatus(autoPolicy.ResidenceType);
            incidentHistory = GetIncidentHistory();
            insuranceHistory = GetInsuranceHistory();
            // Phone fallback order is main number, then cell, then alternate; the first non-blank
            // one is kept before the length checks.
            phoneNumber = client.PhoneNumber;
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = client.PhoneCell;
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = client.PhoneNumberAlt;
            if (!string.IsNullOrWhiteSpace(phoneNumber))
            {
                // Checks digits only: fewer than 10 discards the number, more than 10 keeps the
                // first 10 digits (for example "12345678901" becomes "1234567890"), and exactly 10
                // leaves the original text for PhoneToDashes.
                if (phoneNumber.GetNumbersOnlyOrReturnEmpty().Length < 10)
                    phoneNumber = "";
                else if (phoneNumber.GetNumbersOnlyOrReturnEmpty().Length > 10)
                    phoneNumber = phoneNumber.GetNumbersOnlyOrReturnEmpty().Substring(0, 10);
            }
            // A phone that ended up blank is sent as null instead of an empty string.
            if (!string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = phoneNumber.PhoneToDashes();
            else
                phoneNumber = null;
            // Relies on GetBoolAsString producing lowercase "true" for the driver chosen as
            // primary in GetDrivers.
            policyHolderId = drivers.FirstOrDefault(x => x.Policyholder == "true")?.Id;

            // The home address is used only when it is non-blank and differs from the client
            // address by exact string comparison; otherwise the client's mailing address is sent.
            if (!string.IsNullOrWhiteSpace(ho.Address) 
                && ho.Address != client.Address)
            {
                address = ho.Address;
                address2 = ho.Address2;
                city = ho.City;
                state = ho.State;
                zip = ho.Zip;
            }
            else
            {
                address = client.Address;
                address2 = client.Address2;
                city = client.City;
                state = client.State;
                zip = client.Zip;
            }

            // The rating municipality follows whichever address was chosen above, while the rating
            // state comes from the policy's garage state instead.
            ratingCity = city;
            // Besides returning the state, GetRatingState sets FL or TX, which GetCoverages below
            // depends on; any state other than FL or TX becomes an empty string.
            ratingState = GetRatingState(autoPolicy.GarageState);
            rideShare = autosList.Any(x => x.RideShare);
            // Vehicles must exist before GetDriversVehicles, which loops over them to build the
            // assignments.
            vehicles = GetVehicles();
            driversVehicles = GetDriversVehicles();
            // Coverages come last because they read FL, TX, the address state and the per-auto
            // options, and GetCoverages also sets pipAdded for the vehicle coverages.
            coverages = GetCoverages();

           return true;
        }


        //Creates request object for the Automation.RequestCarrierData function
        //GetSubmitURL() in this base class will return the URL for the request
        protected override string CreateRequestObject()
        {
            // Assembles the request purely from the fields CarrierSpecificTranslator filled,
            // except Email and the consent timestamp, which are read here; blank Address2 and
            // Email are replaced by null rather than empty strings.
            Request requestObject = new Request
            {
                Profile = new Profile
                {
                    Address1 = address,
                    Address2 = string.IsNullOrWhiteSpace(address2) ? null : address2,
                    City = city,
                    Zip = zip,
                    CustomerConsentTimestamp = CF.CreateAcordDateTime("", false, true, false, true),
                    Drivers = drivers,
                    DriverVehicleAssignments = driversVehicles,
                    EDelivery = eDelivery,
                    Email = string.IsNullOrWhiteSpace(client.EmailAddress) ? null : client.EmailAddress,
                    HomeownerStatus = homeownerStatus,
                    IncidentHistory = incidentHistory,
                    InsuranceHistory = insuranceHistory,
                    PhoneNumber = phoneNumber,
                    PolicyholderDriverId = policyHolderId,
                    RatingMunicipality = ratingCity,
                    State = ratingState,
                    Rideshare = rideShare,
                    Vehicles = vehicles
                },
                Coverages = coverages
            };
            


            string requestObjectSerialized = Newtonsoft.Json.JsonConvert.SerializeObject(requestObject, 
                new Newtonsoft.Json.JsonSerializerSettings()
                {
                    MetadataPropertyHandling = Newtonsoft.Json.MetadataPropertyHandling.Ignore,
                    DateParseHandling = Newtonsoft.Json.DateParseHandling.None
                });

            //use internally to visualize request object
            if (QRGlobals.IsQRMaster)
                System.IO.File.WriteAllText(requestFileName, requestObjectSerialized);

            return requestObjectSerialized;
        }

        /// <summary>
        /// The client is bound to the full quote URL, so the RestRequest built by the override
        /// below carries no resource path of its own.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            return new RestClient(GetSubmitURL());
        }

        //Creates the RestRequest for the Automation.RequestCarrierData function
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            // Posts the serialized quote with the token stored by GetToken; PerformWebService gets
            // that token before base processing, so authToken is set by the time this runs.
            RestRequest restRequest = new RestRequest();
            restRequest.Method = Method.POST;
            restRequest.AddHeader("Content-Type", "application/json");
            restRequest.AddHeader("Authorization", "Bearer " + authToken);
            restRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return restRequest;
        }

        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Quote submission endpoint; testEnv alone decides between the test and production base
        /// URL.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (testEnv)
                return TestURL + "/quoting/quote";
            else
                return ProdURL + "/quoting/quote";
        }

        /// <summary>
        /// Shared builder for the token, quote-by-id and bridge-link calls: it takes a full URL and
        /// an explicit token argument, so GetToken can pass its API key in place of the stored
        /// bearer token.
        /// </summary>
        private RestRequest CreateRestRequest(string url, string authToken, Method method, string requestObject = null)
        {
            RestRequest restRequest = new RestRequest(url);
            restRequest.Method = method;
            restRequest.AddHeader("accept", "application/json");
            restRequest.AddHeader("Content-Type", "application/json");
            restRequest.AddHeader("Authorization", "Bearer " + authToken);

            // A body is attached only when one is given, so the GET in GetPremium goes out without
            // a body.
            if (!string.IsNullOrWhiteSpace(requestObject))
                restRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return restRequest;
        }


        //This is used if the Carrier requires an authentication token for their API
        //Generate a new token for each request as they can expire during processing - we do not store them in the database
        protected override string GetToken()
        {
            // Every failure path either returns after creating a zero quote or falls through to
            // the final check, which also creates one, so an empty return always comes with a zero
            // quote already recorded.
            try
            {
                // CLI may be null, in which case username is null and the token request carries a
                // null agent email.
                username = CLI?.Username;
                password = CLI?.Password;
                agentId = CLI?.AgencyId;

                string apiKey = "YOUR_ROOT_API_KEY";

                if (testEnv)
                    apiKey = "YOUR_ROOT_TEST_API_KEY";

                // The token request carries only the agent email; the API key chosen above
                // authenticates the call as a bearer token.
                AuthTokenRequest authRequest = new AuthTokenRequest
                {
                    AgentEmail = username
                };

                // Token endpoint follows the same test/production switch as the other URLs.
                string URL = ProdURL + "/auth/token";

                if (testEnv)
                    URL = TestURL + "/auth/token";

                RestRequest restRequest = CreateRestRequest(URL, apiKey, Method.POST, Newtonsoft.Json.JsonConvert.SerializeObject(authRequest));

                // No base URL is set on this client because the request already holds the absolute
                // URL.
                RestClient restClient = new RestClient();

                IRestResponse response = restClient.Execute(restRequest);

                // A blank body skips parsing and leads straight to the generic no-token zero quote
                // below.
                if (!string.IsNullOrWhiteSpace(response?.Content))
                {
                    AuthResponse authResponse = null;
                    try
                    {
                        // A parse failure is swallowed and authToken keeps its previous value,
                        // which is null unless an earlier call had stored a token.
                        authResponse = AuthResponse.FromJson(response.Content);
                        authToken = authResponse?.BearerToken;
                    }
                    catch
                    {
                    }

                    //test error for invalid agent login, capture rContent for messages and return null token to exit request
                    if (string.IsNullOrWhiteSpace(authToken))
                    {
                        //Error response returns a different result format
                        try
                        {
                            // Error replies use a different shape; Error is preferred and Message
                            // is the fallback, and only when one of them has text does the agent
                            // see it with a request to check credentials.
                            AuthErrorResponse authError = AuthErrorResponse.FromJson(response.Content);
                            string aei = authError.Error ?? "";

                            if (string.IsNullOrWhiteSpace(aei))
                                aei = authError.Message ?? "";

                            if(!string.IsNullOrWhiteSpace(aei))
                            {
                                aqMessages = "Error: " + aei + ".\r\nPlease verify Carrier credentials and try again, if the error persists contact BelmeRo Support.";
                                CreateZeroQuote("No authentication token was returned", "", aqMessages);
                                return "";
                            }

                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Network or other unexpected exceptions are only logged; control then reaches the
                // no-token check, which creates the zero quote.
                Logging.writeLog("Error getting Auth Token: " + ex.Message, LogFileName);
            }
            
            // Catches every path that produced no token, including error bodies that parsed but
            // had neither Error nor Message.
            if (string.IsNullOrWhiteSpace(authToken))
            {
                CreateZeroQuote("No authorization token was returned, please try again later or contact BelmeRo Support.", "", aqMessages);
                return "";
            }


            return authToken;
        }


        /// <summary>
        /// Handles one carrier reply: error replies become zero quotes, a reply with a quote id
        /// gets a bridge link and a premium (fetched by id with up to three retries if missing),
        /// and a premium leads to CreateQuote; known fatal texts are checked afterwards, and a
        /// blank reply is a generic zero quote.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (!string.IsNullOrWhiteSpace(rContent))
            {
                try
                {
                    Response response = null;

                    try
                    {
                        // A body that does not match Response leaves response null; the error test
                        // below still looks at the raw text.
                        response = Response.FromJson(rContent);
                    }
                    catch
                    {
                    }

                    //test for carrier error and return error to Agent on site
                    if (!string.IsNullOrWhiteSpace(response?.Error) || rContent.Contains("error"))
                    {
                        // Raised when the parsed Error field has text or the raw body contains the
                        // lowercase word "error" anywhere; the substring test is case-sensitive
                        // and covers the whole body, including nested fields.
                        string rError = response?.Error;

                        //if error was not deserialized to Response then it's not in the expected format, send it as is
                        if (string.IsNullOrWhiteSpace(rError))
                            rError = rContent;

                        //send short messages as quote result
                        if (rError.Count() < 100)
                        {
                            // Count() counts characters, so errors under 100 characters become the
                            // zero-quote text itself; a 40-character carrier message is shown
                            // directly, while longer or raw bodies go into aqMessages behind a
                            // generic notice.
                            CreateZeroQuote(rError??"");
                            result = "Error from API";
                            return;
                        }

                        //append long error or unknown errors format to quote messages
                        aqMessages += System.Environment.NewLine + "Error:" + System.Environment.NewLine + rError;
                        // Long errors and raw unparsed bodies are appended under an "Error:"
                        // heading so the zero-quote text itself stays short.
                        CreateZeroQuote("Quote failed, please check quote messages.", "", aqMessages);
                        result = "Error from API";
                        return;
                        
                    }


                    // Reached with no error detected; a null response here means the body neither
                    // parsed nor contained "error", which lands in the blank-response branch.
                    if (response != null && response?.Quote != null)
                    {
                        

                        //Check if the carrier returns a policy id to get UID and full quote result details
                        //Try to return by policy id to deliver unique quote rather than create Bridge link ID
                        string policyId = response.Quote.Id;
                        if (!string.IsNullOrWhiteSpace(policyId))
                        {
                            // The quote id is stored on AQ before the premium is known, so even
                            // the zero quotes created below carry it.
                            AQ.PolicyId = policyId;
                            // The bridge link is requested with the id as soon as it exists and is
                            // passed to the zero quotes too, so the agent can open the quote even
                            // when no premium came back.
                            string quoteURL = GetQuoteURL(policyId);
                            AQ.urlQuote = quoteURL;

                            // The submit reply may already hold the full-term payment; when it
                            // does, none of the GetPremium calls below run.
                            string premium = response.Quote.FullTermPayment;

                            if (string.IsNullOrWhiteSpace(premium))
                            {
                                // The quote is fetched by id after a short wait, since the premium
                                // may not be ready immediately after submission.
                                CF.WaitUsingTicks(2);

                                premium = GetPremium(policyId);
                            }

                            // Collected after the first retry, so the premium at this point
                            // decides whether "required" and "can't be blank" messages are kept;
                            // with premium still blank they stay in the list.
                            List<string> errorMessages = GetErrorMessages(rContent, premium);

                            //getquote returns values if creating policy or if policy exists
                            if (string.IsNullOrWhiteSpace(premium))
                            {
                                // Second and third retries use the waits 2 and then 3 via
                                // CF.WaitUsingTicks; after three blank GetPremium results the
                                // quote ends as a zero quote carrying the id and link.
                                CF.WaitUsingTicks(2);

                                premium = GetPremium(policyId);

                                if (string.IsNullOrWhiteSpace(premium))
                                {
                                    CF.WaitUsingTicks(3);

                                    premium = GetPremium(policyId);

                                    if (string.IsNullOrWhiteSpace(premium))
                                    {
                                        //display error messages if we have them
                                        if (errorMessages.Any())
                                        {
                                            // Insert(0, ...) puts an "Errors:" heading on its own
                                            // line before the joined messages, one message per
                                            // line.
                                            aqMessages += string.Join(System.Environment.NewLine, errorMessages).Insert(0, System.Environment.NewLine + "Errors:" + System.Environment.NewLine);
                                            CreateZeroQuote("No premium returned, please check quote messages.", policyId, aqMessages, quoteURL);
                                            result = "No premium returned";
                                        }
                                        else
                                        {
                                            CreateZeroQuote("No premium returned, please try again.", policyId, aqMessages, quoteURL);
                                            result = "No premium returned";
                                        }
                                        return;
                                    }
                                }
                            }

                            // Messages are shown even on success, as informational notes beside
                            // the premium.
                            if (errorMessages.Any())
                                aqMessages += string.Join(System.Environment.NewLine, errorMessages).Insert(0, System.Environment.NewLine + "Errors:" + System.Environment.NewLine);

                            // PremiumText must be set before CreateQuote builds the result.
                            AQ.PremiumText = premium;
                            CreateQuote();
                        }
                        else
                        {
                            // A quote object without an id cannot be fetched or linked, so it is
                            // treated as a failure.
                            CreateZeroQuote("Quote ID not provided in Carrier response, please try again.", "", aqMessages);
                            result = "No Quote ID";
                            return;
                        }
                    }
                    else
                    {
                        // Covers a body that parsed but had no quote, and one that did not parse
                        // and contained no "error" text.
                        CreateZeroQuote("No premium returned at this time, please try again later.", "", aqMessages);
                        result = "Blank response";
                        return;
                    }
                }
                catch
                {
                }


                ////Handle fatal errors first
                if(rContent.Contains("No authorized agency was found matching the provided parameters."))
                {
                    // Reached when the block above threw, or after CreateQuote because that branch
                    // does not return; the agency-not-found text is reported as the client's zip
                    // code being ineligible.
                    CreateZeroQuote("No premium returned, Zip Code " + zip + " is ineligible.", "", aqMessages);
                    result = "Risk ineligible";
                    return;
                }

                // A value-type complaint from the carrier is reported as an invalid request, with
                // a support note added to aqMessages.
                if (rContent.Contains("Request contained an incorrect value type for the following"))
                {
                    CreateZeroQuote("Invalid request, please check messages.", "", aqMessages);
                    aqMessages += "\r\nQuote request contains an invalid value, please contact BelmeRo Support.\r\n";
                    result = "Bad request";
                }
            }
            else
            {
                //unknown result, notify customer to try again later
                CreateZeroQuote("No premium returned at this time, please try again later.", "", aqMessages);
            }
        }

        /// <summary>
        /// Gathers field messages from five parts of the returned quote (profile, policy coverages,
        /// vehicle coverages, profile drivers, profile vehicles), each in its own try so a missing
        /// part is skipped; afterwards any message mentioning "licensenumber" in any case is
        /// dropped and duplicates are removed, keeping first occurrence order.
        /// </summary>
        private List<string> GetErrorMessages(string rContent, string premium)
        {
            List<string> quoteMessages = new List<string>();
            List<string> jMessages = new List<string>();

            // True only when no premium was found; with a premium, "required" and "can't be blank"
            // messages from the profile, driver and vehicle parts are removed as not relevant,
            // while coverage messages are always kept.
            bool validToReject = true;

            // Parsing is outside any try here, so a body that is not a JSON object throws into the
            // caller's catch in ParseForCarrierResults.
            JToken quote = JObject.Parse(rContent).SelectToken("quote");

            if (!string.IsNullOrWhiteSpace(premium))
                validToReject = false;

            //get the messages for profile
            try
            {
                // Takes the properties of quote.profile; nested arrays among them reach the
                // generic array branch because no flag is passed.
                var pChildren = quote.Children().Where(x => x.Path == "quote.profile").First().Children();

                jMessages = GetMessagesFromParentJToken(pChildren);

                //remove empty license results at this time as they are not applicable to the Agent
                if (jMessages.Any() && !validToReject)
                    jMessages.RemoveAll(x => x.Contains("required") || x.Contains("can't be blank"));

                if (jMessages.Any())
                    quoteMessages.AddRange(jMessages);
            }
            catch
            {
            }

            //get the messages for coverages policy
            try
            {
                // Policy coverages are passed with policyCoverage set so that each message is
                // prefixed with the coverage's value rather than its property name.
                JEnumerable<JToken> cChildren = quote.Children().Where(x => x.Path == "quote.coverages").First().Children().Where(x => x.Path == "quote.coverages.policy").First().Children();

                jMessages = GetMessagesFromParentJToken(cChildren, true);

                if (jMessages.Any())
                    quoteMessages.AddRange(jMessages);
            }
            catch
            {
            }

            //get the messages for coverages vehicles
            try
            {
                // Vehicle coverages need the vehicleCoverage mode, which matches messages back to
                // autos by VIN.
                JEnumerable<JToken> cChildren = quote.Children().Where(x => x.Path == "quote.coverages").First().Children().Where(x => x.Path == "quote.coverages.vehicles").First().Children();

                jMessages = GetMessagesFromParentJToken(cChildren, false, true);

                if (jMessages.Any())
                    quoteMessages.AddRange(jMessages);
            }
            catch
            {
            }

            //get the messages for profile drivers
            try
            {
                // Driver messages are prefixed with the driver's first and last name through the
                // drivers mode.
                JEnumerable<JToken> cChildren = quote.Children().Where(x => x.Path == "quote.profile").First().Children().Where(x => x.Path == "quote.profile.drivers").First().Children();

                jMessages = GetMessagesFromParentJToken(cChildren, false, false, true);

                //remove empty license results at this time as they are not applicable to the Agent
                if (jMessages.Any() && !validToReject)
                    jMessages.RemoveAll(x => x.Contains("required") || x.Contains("can't be blank"));

                if (jMessages.Any())
                    quoteMessages.AddRange(jMessages);
            }
            catch
            {
            }

            //get the messages for profile vehicles
            try
            {
                // Vehicle messages are prefixed with Year, Make and Model of the matching auto
                // through the vehicles mode.
                JEnumerable<JToken> cChildren = quote.Children().Where(x => x.Path == "quote.profile").First().Children().Where(x => x.Path == "quote.profile.vehicles").First().Children();

                jMessages = GetMessagesFromParentJToken(cChildren, false, false, false, true);

                //remove empty license results at this time as they are not applicable to the Agent
                if (jMessages.Any() && !validToReject)
                    jMessages.RemoveAll(x => x.Contains("required") || x.Contains("can't be blank"));

                if (jMessages.Any())
                    quoteMessages.AddRange(jMessages);
            }
            catch
            {
            }

            //remove these messages as they reference the field names in Root's system
            quoteMessages.RemoveAll(x => x.ToLower().Contains("licensenumber"));

            //get unique values only 
            List<string> messages = quoteMessages.Distinct().ToList();

            return messages;
        }

        /// <summary>
        /// Walks each child token and extracts carrier message strings; the flags choose how array
        /// children are read, and only one flag is expected per call. Any lookup that finds nothing
        /// throws inside its try and is skipped, so missing parts simply add no message.
        /// </summary>
        private List<string> GetMessagesFromParentJToken(IJEnumerable<JToken> parents, bool policyCoverage = false, bool vehicleCoverage = false, bool drivers = false, bool vehicles = false)
        {
            List<string> messages = new List<string>();

            foreach (JToken child in parents)
            {
                // Reset for every child, so a message or value name found for one child does not
                // leak into the next.
                string message = "";
                string valueProperty = "";

                try
                {
                    // A non-array child with exactly one child is a property wrapping an object;
                    // its message is read from the first nested token whose path contains
                    // "message".
                    if (child.Children().Count() == 1 && child.Type != JTokenType.Array)
                    {
                        try
                        {
                            message = child.Children().First().Children().Where(x => x.Path.Contains("message")).First().Values().First().Value<string>();
                        }
                        catch
                        {

                        }
                    }   
                    else if (child.Type == JTokenType.Array)
                    {
                        // Only the path of the first policy coverage's symbol is searched, and its
                        // value string becomes the prefix used at the end of the loop.
                        if (policyCoverage)
                        {
                            try
                            {
                                var jSymbolName = child.Children().Where(x => x.Path.Contains("quote.coverages.policy[0].symbol")).First();

                                message = jSymbolName.Children().First().Children().Where(x => x.Path.Contains("message")).First().Values().First().Value<string>();
                                valueProperty = jSymbolName.Children().First().Children().Where(x => x.Path.Contains("value")).First().Values().First().Value<string>();
                            }
                            catch
                            {

                            }
                        }
                        else if (vehicleCoverage)
                        {
                            try
                            {
                                //a vehicle may/may not have all coverages applied
                                foreach (var z in child)
                                {
                                    // Uses the last child whose path contains "coverages", since
                                    // other properties of a vehicle may also match that text.
                                    var jVehicles = z.Children().Where(x => x.Path.Contains("coverages")).Last();

                                    foreach (var coverage in jVehicles.Children().First())
                                    {

                                        try
                                        {
                                            // Each coverage's message lives under its symbol; a
                                            // coverage without one throws and is skipped.
                                            var jSymbolName = coverage.Children().Where(x => x.Path.Contains("symbol")).First();
                                            message = jSymbolName.Children().First().Children().Where(x => x.Path.Contains("message")).First().Values().First().Value<string>();

                                        }
                                        catch
                                        {
                                        }

                                        if (!string.IsNullOrWhiteSpace(message))
                                        {
                                            string vin = "";
                                            string description = "";
                                            Auto auto = null;

                                            try
                                            {
                                                // The VIN is read from the vehicle entry of the
                                                // reply so the message can be tied back to an auto
                                                // in autosList.
                                                vin = z.Children().Where(x => x.Path.Contains("vin")).First().Children().First().Children().Where(x => x.Path.Contains("value")).First().Values().First().Value<string>();
                                            }
                                            catch
                                            {
                                            }

                                            // The auto is the first one whose VIN contains the
                                            // returned VIN; no match makes First throw, which
                                            // drops the rest of this vehicle array through the
                                            // outer catch.
                                            if (vin != null)
                                                auto = autosList.Where(x => x.VIN.Contains(vin)).First();

                                            try
                                            {
                                                description = coverage.Children().Where(x => x.Path.Contains("description")).First().Values().First().Value<string>();
                                            }
                                            catch
                                            {
                                            }

                                            // Gives messages such as "- 2018 Make Model
                                            // (description): text", where description is the
                                            // coverage description from the reply.
                                            if (auto != null)
                                                message = message.Insert(0, $"- {auto.Year} {auto.Make} {auto.Model} ({description}): ");

                                            messages.Add(message);
                                        }
                                    }

                                }
                            }
                            catch
                            {

                            }
                        }
                        else if (drivers)
                        {
                            

                            try
                            {
                                //get drivers name and appended messages
                                foreach (JToken w in child.Children())
                                {
                                    foreach (JToken jDrivers in w.Children())
                                    {
                                        try
                                        {
                                            // Reads each driver property's message; properties
                                            // without one throw and are skipped, leaving message
                                            // as it was.
                                            message = jDrivers.Children().Where(x => x.Path.Contains("message")).First().Children().First().Children().Where(x => x.Path.Contains("message")).First().Values().First().Value<string>();                               
                                        }
                                        catch
                                        {

                                        }

                                        if (!string.IsNullOrWhiteSpace(message))
                                        {
                                            
                                            // Names come from the same driver entry in the reply,
                                            // not from driversList.
                                            string firstName = jDrivers.Children().Where(x => x.Path.Contains("firstName")).First().Children().First().Values().First().Value<string>();
                                            string lastName = jDrivers.Children().Where(x => x.Path.Contains("lastName")).First().Children().First().Values().First().Value<string>();

                                            string jProperty = ((JProperty)jDrivers).Name;

                                            // Result looks like "<first> <last> - <property>
                                            // <message>", with each of the three names passed
                                            // through ToTitleCase.
                                            message = message.Insert(0, firstName.ToTitleCase() + " " + lastName.ToTitleCase() + " - " + jProperty.ToTitleCase() + " ");

                                            messages.Add(message ?? "");
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }

                        }
                        else if (vehicles)
                        {
                            

                            try
                            {
                                //get vehicle type and appended messages (prefix Year-Make-Model)
                                foreach (JToken w in child.Children())
                                {
                                    foreach (JToken v in w.Children())
                                    {
                                        try
                                        {
                                            // Same message lookup as for drivers, applied to each
                                            // property of a vehicle entry.
                                            message = v.Children().Where(x => x.Path.Contains("message")).First().Children().First().Children().Where(x => x.Path.Contains("message")).First().Values().First().Value<string>();
                                        }
                                        catch
                                        {

                                        }

                                        if (!string.IsNullOrWhiteSpace(message))
                                        {
                                            // The VIN for the prefix is read from the vehicle
                                            // entry itself; the auto is then matched by VIN
                                            // containment as in the coverage branch.
                                            string vin = v.Children().Where(x => x.Path.Contains("vin")).First().Children().First().Values().First().Value<string>();

                                            Auto auto = null;

                                            if (vin != null)
                                                auto = autosList.Where(x => x.VIN.Contains(vin)).First();

                                            message = message.Insert(0, $"- {auto.Year} {auto.Make} {auto.Model}: ");

                                            messages.Add(message ?? "");
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }

                        }
                        else
                        {
                            try
                            {
                                // Generic path for arrays found among the profile properties: it
                                // reads the message of every property of the first element.
                                JEnumerable<JToken> qjMessages = child.First().Children();

                                foreach (JToken message2 in qjMessages)
                                {
                                    try
                                    {
                                        JEnumerable<JToken> jMessages1 = message2.Children();

                                        foreach (JToken message3 in jMessages1)
                                        {
                                            // Each inner message is added on its own, without a
                                            // property-name prefix.
                                            message = message3.Children().Where(x => x.Path.Contains("message")).First().Children().First().Children().Where(x => x.Path.Contains("message")).First().Values().First().Value<string>();

                                            if (!string.IsNullOrWhiteSpace(message))
                                                messages.Add(message ?? "");

                                        }

                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }

                        }
                    }

                }
                catch
                {

                }

                // Adds the message found for this child, prefixed by valueProperty or, failing
                // that, the property's name, e.g. "email: is invalid"; for array children the
                // JProperty cast throws and is caught, so the message is added without a prefix.
                if (!string.IsNullOrWhiteSpace(message))
                {
                    try
                    {
                        if (string.IsNullOrWhiteSpace(valueProperty))
                            valueProperty = ((JProperty)child).Name;
                    }
                    catch
                    {
                    }
                    
                    if (!string.IsNullOrWhiteSpace(valueProperty))
                        messages.Add(valueProperty + ": " + message);
                    else
                        messages.Add(message ?? "");
                }

            }

            return messages;
        }


        /// <summary>
        /// Fetches the quote by id and returns the full-term premium text, or "" when the reply has
        /// none; every reply body is logged, and a missing premium or an invalid id adds a note to
        /// aqMessages.
        /// </summary>
        private string GetPremium(string policyId)
        {
            string URL = ProdURL + "/quoting/quote/" + policyId;

            if (testEnv)
                URL = TestURL + "/quoting/quote/" + policyId;

            RestRequest restRequest = CreateRestRequest(URL, authToken, Method.GET);

            RestClient restClient = new RestClient();

            IRestResponse response = restClient.Execute(restRequest);

            // Outside the try, so an exception here goes to ParseForCarrierResults' catch rather
            // than returning "".
            if (!string.IsNullOrWhiteSpace(response.Content.ToString()))
            {
                try
                {
                    GetQuoteResponse quote = Newtonsoft.Json.JsonConvert.DeserializeObject<GetQuoteResponse>(response.Content);
                    Logging.writeLog("Get Quote Response: \r\n" + response.Content, LogFileName);
                    // TotalAmountInDollars is filtered through CF.GetNumbersAndDecimalOnly; the
                    // result is accepted only when GetNumbersOnlyOrReturnEmpty still finds digits
                    // in it.
                    string premium = CF.GetNumbersAndDecimalOnly(quote.Quote.FullTermPayment.TotalAmountInDollars);

                    if (!string.IsNullOrWhiteSpace(premium) && !string.IsNullOrWhiteSpace(premium.GetNumbersOnlyOrReturnEmpty()))
                    {
                        return premium;
                    }
                    else
                    {
                        aqMessages += "\r\nNo premium was returned, please try again, if the error persists please contact BelmeRo Support.\r\n";
                        return "";
                    }
                }
                catch
                {
                    //Error response returns a different result format
                    if(response.Content.Contains("Invalid quote ID:"))
                    {
                        // Reply shapes that fail to deserialize are only recognised when they
                        // contain the invalid-id text; anything else returns "" with no note.
                        aqMessages += "\r\nNo premium was returned, Quote ID is invalid.\r\n";
                        return "";
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Requests a link to the quote for the agent, valid for 48 hours, and returns its url
        /// field; any failure to read the reply yields "", which AQ.urlQuote then stores.
        /// </summary>
        private string GetQuoteURL(string policyId)
        {
            string URL = ProdURL + "/quoting/quote/" + policyId + "/bridge_link";

            if (testEnv)
                URL = TestURL + "/quoting/quote/" + policyId + "/bridge_link";

            BridgeLinkRequest bridgeLinkRequest = new BridgeLinkRequest
            {
                Experience = "agent",
                TtlHours = 48
            };

            RestRequest restRequest = CreateRestRequest(URL, authToken, Method.POST, Newtonsoft.Json.JsonConvert.SerializeObject(bridgeLinkRequest));

            RestClient restClient = new RestClient();

            IRestResponse response = restClient.Execute(restRequest);
            if (!string.IsNullOrWhiteSpace(response.Content.ToString()))
            {
                try
                {
                    // Deserialized without a type, so url is read dynamically; a reply without url
                    // or a non-object reply ends in the catch.
                    dynamic result = Newtonsoft.Json.JsonConvert.DeserializeObject(response.Content);

                    Logging.writeLog($"Bridge Link Response: \r\n{result}", LogFileName);

                    return result.url;
                }
                catch
                {
                }

            }

            return "";
        }

        #region Coverages

        /// <summary>
        /// Builds the policy-level coverage list in a fixed order: BI, UM/UIM, then for TX UMPD and
        /// a PIP limit, and for every other rating state a PIP deductible with a fixed limit.
        /// Vehicle coverages are added last. Declined coverages carry only a declined attribute, so
        /// a description left over from an earlier coverage is never sent for them.
        /// </summary>
        private Coverages GetCoverages()
        {
            Coverages coverages = new Coverages();
            coverages.Policy = new List<Coverage>();

            bool declined = false;
            List<Modifier> modifiers = new List<Modifier>();
            string description = "";
            // Index 0 is per person and index 1 per accident; "No Coverage" yields two nulls,
            // which marks BI declined.
            int?[] biLimits = GetBILimits(autoPolicy.BodilyInjury);
            declined = biLimits.All(x => x == null);
            // For "100/300" the text becomes the formatted 300000 plus ".00 per accident / " and
            // the formatted 100000 plus ".00 per person"; per accident comes first.
            if (!declined)
                description = CF.GetFormattedDollarAmount(biLimits[1].ToString()) + ".00 per accident / " + CF.GetFormattedDollarAmount(biLimits[0].ToString()) + ".00 per person";

            Coverage bi = GetLimit("bi", description, biLimits[0], biLimits[1], null, declined);
            coverages.Policy.Add(bi);

            // Same two-slot shape as BI; a declined UM/UIM is what makes TX UMPD rejected further
            // down.
            int?[] umuimLimits = GetUMUIM(autoPolicy.UninsuredMotorist);
            declined = umuimLimits.All(x => x == null);
            if (!declined)
                description = CF.GetFormattedDollarAmount(umuimLimits[1].ToString()) + ".00 per accident / " + CF.GetFormattedDollarAmount(umuimLimits[0].ToString()) + ".00 per person";
            //stacked modifier required for FL
            if (FL)
            {
                // Only FL adds the stacked modifier; StackedCoverage true sends "Y" (stacked) and
                // false sends "N" (unstacked).
                string value = autoPolicy.StackedCoverage ? "Y" : "N";
                modifiers.Add(new Modifier { Kind = "stacked_modifier", Value = value });
            }
            Coverage umuim = GetLimit("umuim", description, umuimLimits[0], umuimLimits[1], null, declined, modifiers);
            coverages.Policy.Add(umuim);

            if (TX)
            {
                bool reject = false;

                // TX UMPD is rejected when the UM/UIM coverage built above carries the "declined"
                // attribute kind written by CreateDeclinedLimit.
                if (coverages.Policy.FirstOrDefault(x => x.Symbol == "umuim") != null)
                    reject = coverages.Policy.FirstOrDefault(x => x.Symbol == "umuim").Attributes.Any(x => x.Kind.ToLower() == "declined");

                // The largest UMPD value across all autos is used for the single policy-level UMPD
                // limit. The digit strings are compared by numeric value.
                string highestUMPD = autosList.Select(x => x.UMPDLimit.GetNumbersOnly()).OrderByDescending(x => x.ConvertStringToInteger()).FirstOrDefault();
                // One UMPD limit applies to the whole policy: the highest auto value is raised to
                // a supported tier, so autos at "7500" and "15000" give 25000 and one at "50000"
                // gives 50000.
                int roundedUMPD = GetUMPD(highestUMPD);
                declined = false;

                if (!declined)
                {
                    if (!reject)
                        description = CF.GetFormattedDollarAmount(roundedUMPD.ToString()) + ".00 per accident";
                    else
                        declined = true;
                }
                // UMPD is sent as a per-occurrence limit only, with no per-person value.
                Coverage umpd = GetLimit("umpd", description, null, roundedUMPD, null, declined);
                coverages.Policy.Add(umpd);
            }

            //PIP required even if declined
            if (TX)
            {
                // TX PIP is sent even when declined; "No Coverage" is the only input that declines
                // it, and any accepted limit sets pipAdded.
                int? pipLimits = GetPIPLimit(autoPolicy.PIPCoverge);
                declined = pipLimits == null;
                if (!declined)
                {
                    pipAdded = true;
                    description = CF.GetFormattedDollarAmount(pipLimits.ToString()) + ".00 per person";
                }

                Coverage pip = GetLimit("pip", description, pipLimits, null, null, declined);
                coverages.Policy.Add(pip);
            }
            else
            {
                //pip – Personal Injury Protection required only when garagingTerritory is Florida
                int? pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);
                // Runs for every rating state other than TX; a "500 + Rel" choice becomes a 500
                // deductible, and "0" or unknown text gives 0.
                description = CF.GetFormattedDollarAmount(pipDeductible.ToString()) + ".00 deductible";

                // The per-person limit is fixed at 10000 and added after the modifiers, so the
                // attributes end deductible, modifiers, limit.
                GeneralAttribute limit = new GeneralAttribute
                {
                    Kind = "limits",
                    Selection = new LimitsOption
                    {
                        Description = "$10,000.00 per person",
                        PerDay = null,
                        PerPerson = 10000,
                        PerOccurrence = null
                    }
                };

                modifiers = new List<Modifier>();
                // Any PIP deductible text containing "Rel" turns the resident-relatives modifier
                // on.
                string residentRelativesValue = autoPolicy.PIPDeductible.Contains("Rel") ? "Y" : "N";
                modifiers.Add(new Modifier { Kind = "resident_relatives_included_modifier", Value = residentRelativesValue });
                // The work-loss modifier is always "N", which GetModifier describes as wage loss
                // rejected; the policy's WageLoss choice only adds an agent note.
                string wageLossValue = "N";
                modifiers.Add(new Modifier { Kind = "work_loss_excluded_modifier", Value = wageLossValue });
                if (string.IsNullOrWhiteSpace(autoPolicy.WageLoss) || autoPolicy.WageLoss == "Excluded")
                    aqMessages += "\r\nWage Loss included by Carrier.\r\n";

                Coverage pip = GetDeductible("pip", description, pipDeductible, false, modifiers);
                pip.Attributes.Add(limit);
                coverages.Policy.Add(pip);
                aqMessages += "\r\nA PIP Limit of $10.000 included by Carrier.\r\n";
            }

            coverages.Vehicles = GetVehiclesCoverages();
            return coverages;
        }

        /// <summary>
        /// Builds one coverage set per auto in autosList order: collision, comprehensive, rental,
        /// roadside, TX medical payments and property damage. Collision and comprehensive
        /// deductibles are not taken from each auto; they come from the single auto with the
        /// highest collision value, with minimum-deductible fallbacks and rental-driven overrides
        /// that carry between iterations through ded and compDed.
        /// </summary>
        private List<VehicleCoverage> GetVehiclesCoverages()
        {
            List<VehicleCoverage> vehicleCoverages = new List<VehicleCoverage>();

            bool declined = false;
            string description = "";

            int? ded = null;
            ded = null;
            // True when no auto has a numeric collision value, i.e. collision is declined
            // everywhere; the first auto is then quoted at the minimum deductibles below.
            bool defaultDed = !autosList.Any(x => (x.Collision.GetNumbersOnlyOrReturnEmpty()).IsNumeric());
            if (!defaultDed)
            {
                // Every auto with collision digits gets the same deductible; for autos at "500"
                // and "1000" both are quoted at 1000, and compDed comes from the comprehensive of
                // the "1000" auto.
                ded = GetSingleCollision(autosList);
            }

            foreach (Auto auto in autosList)
            {
                VehicleCoverage vehicleCoverage = new VehicleCoverage();
                vehicleCoverage.VIN = auto.VIN;
                vehicleCoverage.Coverages = new List<Coverage>();

                //Carrier required a minimum when all coverages are declined (not sure it this is a software issue with declining all or possible they require a Coll coverage)
                if (defaultDed && auto.VIN == autosList[0].VIN)
                {
                    // Any auto sharing the first auto's VIN is forced to GetCollision("0"), which
                    // maps to 100; other autos with no collision digits are declined.
                    ded = GetCollision("0");
                    aqMessages += $"\r\nCollision Deductible set to the minimum of {ded} for {auto.Make} {auto.Model} {auto.Year} to complete quote.\r\n";
                }
                else if (string.IsNullOrWhiteSpace((auto.Collision.GetNumbersOnlyOrReturnEmpty())))
                    ded = null;

                //ded always needs to have a deductible, if its null then assume decline
                declined = ded == null;

                //carrier does not allow rental unless collison is also being quoted
                if (!string.IsNullOrWhiteSpace(auto.Rental.GetNumbersOnlyOrReturnEmpty()) && declined)
                {
                    // Rental needs collision, so a declined collision is raised to the highest
                    // collision across all autos; GetSingleCollision also resets compDed, which
                    // changes the comprehensive step below for this vehicle.
                    ded = GetSingleCollision(autosList);
                    aqMessages += $"\r\nRental cannot be selected if Collision has been declined. Collision deductible set to {ded} for {auto.Make} {auto.Model} {auto.Year} to complete quote.\r\n";
                    // Stays declined when that highest collision maps to null, e.g. when no auto
                    // has collision.
                    declined = ded == null;
                }

                //if quoting coll then include description, else decline
                if (!declined)
                    description = CF.GetFormattedDollarAmount(ded.ToString()) + ".00 deductible";

                // A declined collision sends only the declined attribute, so the description built
                // earlier is ignored.
                Coverage coll = GetDeductible("coll", description, ded, declined);
                vehicleCoverage.Coverages.Add(coll);




                //Carrier required a minimum when all coverages are declined (not sure it this is a software issue with declining all or possible they require a Comp coverage)
                if (defaultDed && auto.VIN == autosList[0].VIN)
                {
                    // Same minimum rule for comprehensive: GetComprehensive("0") gives 100 for
                    // autos sharing the first auto's VIN.
                    compDed = GetComprehensive("0");
                    aqMessages += $"\r\nComprehensive Deductible set to the minimum of {compDed} for {auto.Make} {auto.Model} {auto.Year} to complete quote.\r\n";
                }
                else if (string.IsNullOrWhiteSpace((auto.Comprehensive.GetNumbersOnlyOrReturnEmpty())))
                    compDed = null;

                // An auto with comprehensive digits keeps whatever compDed holds from earlier, not
                // its own comprehensive choice.
                declined = compDed == null;

                //carrier does not allow rental unless comprehensive is also being quoted
                if (!string.IsNullOrWhiteSpace(auto.Rental.GetNumbersOnlyOrReturnEmpty()) && declined)
                {
                    // Rental also needs comprehensive, so a declined one is set to the minimum
                    // 100.
                    compDed = GetComprehensive("0");
                    aqMessages += $"\r\nRental cannot be selected if Comprenhensive has been declined. Comprehensive deductible set to {compDed} for {auto.Make} {auto.Model} {auto.Year} to complete quote.\r\n";
                    declined = compDed == null;
                }

                //if quoting comp then include description, else decline
                if (!declined)
                    description = CF.GetFormattedDollarAmount(compDed.ToString()) + ".00 deductible";

                // A declined comprehensive sends only the declined attribute.
                Coverage comp = GetDeductible("comp", description, compDed, declined);
                vehicleCoverage.Coverages.Add(comp);


                // Rental is per auto unless every auto has rental, in which case all autos use the
                // largest choice, ordered as strings, not numbers.
                int?[] rental = GetRental(auto.Rental);
                if (autosList.All(x => !string.IsNullOrWhiteSpace(x.Rental.GetNumbersOnlyOrReturnEmpty())))
                    rental = GetRental(autosList.OrderByDescending(x => x.Rental).First().Rental);
                // Both slots are null only for "No Coverage" or blank rental; index 0 is the daily
                // amount, index 1 the per-accident amount.
                declined = rental.All(x => x == null);
                description = CF.GetFormattedDollarAmount(rental[0].ToString()) + ".00 per day / " + CF.GetFormattedDollarAmount(rental[1].ToString()) + ".00 per accident";
                Coverage rentalCov = GetLimit("rental", description, null, rental[1], rental[0], declined);
                vehicleCoverage.Coverages.Add(rentalCov);


                // Any towing choice other than blank or "No Coverage" becomes 100.
                int? towing = GetTowing(auto.Towing);
                declined = towing == null;
                // For TX with roadside declined a single note is added; the Contains check keeps
                // later autos from repeating it.
                if (declined && TX && !aqMessages.Contains("Roadside Assistance included by default"))
                    aqMessages = aqMessages + Environment.NewLine + "Roadside Assistance included by default. See coverage details in the site."  + Environment.NewLine;
                description = CF.GetFormattedDollarAmount(towing.ToString()) + ".00 per accident";//hardcoded amount per instructions
                Coverage roadsideCov = GetLimit("roadside", description, null, towing, null, declined);
                vehicleCoverage.Coverages.Add(roadsideCov);



                if (TX)
                {
                    // Medical payments exist only for TX; with PIP already added they are declined
                    // for every auto and the conflict note is added once.
                    int? medpay = GetMedicalPayments(autoPolicy.MedicalPayments);
                    declined = medpay == null;
                    if (!declined)
                    {
                        if (pipAdded)
                        {
                            declined = true;
                            description = "";
                            if (!aqMessages.Contains("Both medical payments and PIP coverages"))
                                aqMessages = aqMessages + Environment.NewLine + "Both medical payments and PIP coverages are not allowed. Medical payments coverage excluded." + Environment.NewLine;
                        }
                        else
                        {
                            description = CF.GetFormattedDollarAmount(medpay.ToString()) + ".00 per person";
                        }
                    }
                    Coverage medpayCov = GetLimit("med_pay", description, medpay, null, null, declined);
                    vehicleCoverage.Coverages.Add(medpayCov);
                }

                // Property damage is never declined and uses the same limit for every auto, taken
                // from the policy choice.
                int pd = GetPropertyDamage(autoPolicy.PropertyDamage);
                description = CF.GetFormattedDollarAmount(pd.ToString()) + ".00 per accident";
                Coverage pdCov = GetLimit("pd", description, null, pd, null, false, null, false);
                vehicleCoverage.Coverages.Add(pdCov);

                vehicleCoverages.Add(vehicleCoverage);
            }
            return vehicleCoverages;

        }
        #endregion


        #region Deductible Methods
        /// <summary>
        /// Returns null for blank or "No Coverage"; every other value, listed or not, falls through
        /// to the default and becomes 100.
        /// </summary>
        public int? GetTowing(string Submitted)
        {
            if (Submitted == "No Coverage" || string.IsNullOrWhiteSpace(Submitted))
                return null;

            switch (Submitted)
            {
                case "25":
                case "50":
                case "75":
                case "100":
                case "200":

                default:
                    return 100;
            }
        }
        /// <summary>
        /// Returns [daily, per accident]; "20/600" and "30/900" are raised to 40/1200, and anything
        /// unlisted becomes 50/1500. Blank or "No Coverage" gives two nulls, meaning declined.
        /// </summary>
        private int?[] GetRental(string Submitted)
        {
            int?[] rental = new int?[2];

            if (Submitted == "No Coverage" || string.IsNullOrWhiteSpace(Submitted))
                return rental;
            //Daily Amount/Max Accident Amount
            switch (Submitted)
            {
                case "20/600":
                case "30/900":
                case "40/1200":
                    rental[0] = 40;
                    rental[1] = 1200;
                    break;
                case "50/1500":
                    rental[0] = 50;
                    rental[1] = 1500;
                    break;
                default:
                    rental[0] = 50;
                    rental[1] = 1500;
                    break;
            }
            return rental;
        }
        /// <summary>
        /// Rounds up to supported deductibles: "50" gives 100, "200" gives 250, "500" and "1000"
        /// pass through, "No Coverage" gives null, and anything else, including null, gives 100.
        /// </summary>
        public int? GetComprehensive(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return null;
                case "0":
                case "50":
                case "100":
                    return 100;
                case "200":
                case "250":
                    return 250;
                case "500":
                case "1000":
                    return Submitted.ConvertStringToInteger();
                default:
                    return 100;
            }
        }
        /// <summary>
        /// Picks the auto with the largest numeric collision, the first one on ties, sets compDed
        /// from that auto's comprehensive, and returns its mapped collision deductible.
        /// </summary>
        private int? GetSingleCollision(List<Auto> autosList)
        {
            // Throws when autosList is empty, because First is used.
            Auto auto = autosList.OrderByDescending(x => (x.Collision.GetNumbersOnlyOrReturnEmpty()).ConvertStringToInteger()).First();
            compDed = GetComprehensive(auto.Comprehensive);
            return GetCollision(auto.Collision);
        }
        /// <summary>
        /// Same rounding as comprehensive up to 500; "1000", "2500" and "5000" all cap at 1000, and
        /// unknown text gives 100.
        /// </summary>
        private int? GetCollision(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return null;
                case "0":
                case "50":
                case "100":
                    return 100;
                case "200":
                case "250":
                    return 250;
                case "500":
                    return Submitted.ConvertStringToInteger();
                case "1000":
                case "2500":
                case "5000":
                    return 1000;
                default:
                    return 100;
            }
        }
        /// <summary>
        /// Plain and "+ Rel" amounts give the same number once the digits are extracted; "0" and
        /// unknown text give 0.
        /// </summary>
        private int? GetPIPDeductible(string submitted)
        {
            switch (submitted)
            {
                case "0":
                    return 0;
                case "250":
                case "500":
                case "1000":
                case "250 + Rel":
                case "500 + Rel":
                case "1000 + Rel":
                    return submitted.GetNumbersOnly().ConvertStringToInteger();
                default:
                    return 0;
            }
        }
        #endregion

        #region Limits Methods
        /// <summary>
        /// Returns [per person, per accident]; split limits round up to the next supported tier and
        /// CSL choices map to a split pair, e.g. "15/30" gives 25000/50000 and "100 CSL" gives
        /// 100000/300000. Only "No Coverage" declines, while blank or unknown text gets the top
        /// tier 250000/500000.
        /// </summary>
        private int?[] GetUMUIM(string Submitted)
        {
            int?[] limits = new int?[2];

            if (Submitted == "No Coverage")
                return limits;

            switch (Submitted)
            {
                case "10/20":
                    limits[0] = 10000;
                    limits[1] = 20000;
                    break;
                case "15/30":
                case "25/50":
                    limits[0] = 25000;
                    limits[1] = 50000;
                    break;
                case "30/60":
                case "50/100":
                case "50 CSL":
                    limits[0] = 50000;
                    limits[1] = 100000;
                    break;
                case "100/300":
                case "100 CSL":
                    limits[0] = 100000;
                    limits[1] = 300000;
                    break;
                case "250/500":
                case "500/500":
                case "300 CSL":
                case "500 CSL":
                    limits[0] = 250000;
                    limits[1] = 500000;
                    break;
                default:
                    limits[0] = 250000;
                    limits[1] = 500000;
                    break;
            }

            return limits;
        }
        /// <summary>
        /// Returns null outside TX; in TX "None" declines, "2500" rounds up to 5000, values from
        /// 10000 upward cap at 10000, and unknown text gives 500.
        /// </summary>
        private int? GetMedicalPayments(string Submitted)
        {
            if (TX)
            {
                switch (Submitted)
                {
                    case "None":
                        return null;
                    case "500":
                        return 500;
                    case "1000":
                        return 1000;
                    case "2000":
                        return 2000;
                    case "2500":
                    case "5000":
                        return 5000;
                    case "10000":
                    case "15000":
                    case "25000":
                    case "50000":
                    case "100000":
                        return 10000;
                    default:
                        return 500;
                }
            }
            return null;  
        }
        /// <summary>
        /// Maps the policy's property damage choice to a supported per-accident limit; "State
        /// Minimum" uses the mailing address state, and other values use the TX or general table.
        /// </summary>
        private int GetPropertyDamage(string Submitted)
        {
            if (Submitted == "State Minimum")
            {
                // State minimums: NJ, NY and FL get 10000, every other state 25000.
                if (state == "NJ")
                    return 10000;
                else if (state == "NY" || state == "FL")
                    return 10000;
                else if (state == "IL")
                    return 25000;
                else if (state == "TX")
                    return 25000;
                else
                    return 25000;
            }
            else
            {
                // TX has no 10000 tier, so 10000 and 15000 round up to 25000; values of 100000 and
                // above cap at 100000.
                if (TX)
                {
                    switch (Submitted)
                    {
                        case "10000":
                        case "15000":
                        case "25000":
                            return 25000;
                        case "50000":
                            return 50000;
                        case "100000":
                        case "250000":
                        case "500000":
                            return 100000;
                        default:
                            return 25000;
                    }
                }
                else
                {
                    // Outside TX, 10000 is kept, 15000 rounds up to 25000, values of 100000 and
                    // above cap at 100000, and unlisted text falls to 25000.
                    switch (Submitted)
                    {
                        case "10000":
                            return 10000;
                        case "15000":
                        case "25000":
                            return 25000;
                        case "50000":
                            return 50000;
                        case "100000":
                        case "250000":
                        case "300000":
                        case "500000":
                            return 100000;
                    }
                    return 25000;
                }

            }
        }
        #endregion
        #region Vehicle Methods

        /// <summary>
        /// Emits every driver and vehicle pair, so 2 drivers and 3 vehicles give 6 assignments; a
        /// pair is marked primary only when the driver's full name matches the vehicle's
        /// PrimaryDriver.
        /// </summary>
        private List<DriverVehicleAssignment> GetDriversVehicles()
        {
            List<DriverVehicleAssignment> list = new List<DriverVehicleAssignment>();

            foreach (CyviRix.Root.Driver driver in drivers)
            {
                foreach (Vehicle vehicle in vehicles)
                {
                    bool primaryVehicle = false;

                    // Compares case-insensitively against GetDriverFullName's "first
                    // middle-initial last" form, so "Ann Beth Smith" matches a PrimaryDriver of
                    // "ann b smith".
                    if (!string.IsNullOrWhiteSpace(vehicle.PrimaryDriver))
                        primaryVehicle = GetDriverFullName(driver).ToUpper() == vehicle.PrimaryDriver.ToUpper();

                    DriverVehicleAssignment d = new DriverVehicleAssignment
                    {
                        DriverId = driver.Id,
                        PrimaryVehicle = primaryVehicle,
                        Vin = vehicle.VIN
                    };
                    list.Add(d);
                }
            }
            return list;
        }

        //accepted: business,farm,pleasure,work,commute
        //BelmeRo supported values: Business, Farming, Pleasure, To Work, To School
        private string GetVehicleUse(string Submitted)
        {
            // Unlisted or blank use types are sent as "work".
            switch (Submitted)
            {
                case "Business":
                    return "business";
                case "Farming":
                    return "farm";
                case "Pleasure":
                    return "pleasure";
                case "To Work":
                    return "work";
                case "To School":
                    return "commute";
                default:
                    return "work";
            }
        }

        //accepted: home_safe,passive_restraints,vehicle_tracking,vin_etching
        //BelmeRo supported values: Active, Alarm Only, Both Active and Passive, None, Passive, Vehicle Recovery System, VIN# Etching
        private bool HasAntiTheft(string submitted)
        {
            // Any listed alarm, active, passive or recovery system counts as anti-theft; VIN
            // etching is reported through vinEtching instead and returns false.
            bool hasAntiTheft = false;

            switch (submitted)
            {
                case "Active":
                case "Alarm Only":
                case "Passive":
                case "Vehicle Recovery System":
                case "Both Active and Passive":
                    hasAntiTheft = true;
                    break;
                case "VIN# Etching":
                    vinEtching = true;
                    hasAntiTheft = false;
                    break;
                case "None":
                default:
                    hasAntiTheft = false;
                    break;
            }
            return hasAntiTheft;

        }

        /// <summary>
        /// Maps each auto to a carrier vehicle with its garaging address, usage and mileage; blank
        /// numeric text becomes null and every vehicle is sent as "Covered".
        /// </summary>
        private List<Vehicle> GetVehicles()
        {
            List<Vehicle> list = new List<Vehicle>();

            foreach (Auto auto in autosList)
            {
                Address garageAddress = auto.GetGarageAddress(client, ho);

                // Initializer assignments run in order, so HasAntiTheft for this auto has already
                // updated vinEtching before VinEtching is read.
                Vehicle vehicle2 = new Vehicle
                {
                    AnnualizedMileage = ReturnIntOrNullIfEmpty(auto.AnnualMileage.GetNumbersOnlyOrReturnEmpty()),
                    AntiTheftEquipment = HasAntiTheft(auto.AntiTheft),
                    CommuteDistance = ReturnIntOrNullIfEmpty(auto.MilesOneWay.GetNumbersOnlyOrReturnEmpty()),
                    GaragingAddress1 = garageAddress.Line1,
                    GaragingAddress2 = string.IsNullOrWhiteSpace(garageAddress.Line2) ? null : garageAddress.Line2,
                    GaragingCity = garageAddress.City,
                    GaragingState = garageAddress.State,
                    GaragingZip = garageAddress.Zip,
                    Make = string.IsNullOrWhiteSpace(auto.Make) ? null : auto.Make,
                    Model = string.IsNullOrWhiteSpace(auto.Model) ? null : auto.Model,
                    PrimaryUsage = GetVehicleUse(auto.UseType),
                    Status = "Covered",
                    VIN = auto.VIN,
                    Year = ReturnIntOrNullIfEmpty(auto.Year.ToString().GetNumbersOnlyOrReturnEmpty()),
                    VinEtching = vinEtching,
                    PrimaryDriver = auto.PrimaryDriver
                };
                list.Add(vehicle2);
            }
            return list;
        }
        #endregion
        #region Insurance History
        /// <summary>
        /// Builds the prior insurance record: months come from year fields multiplied by 12 (3
        /// years gives 36), a currently insured client with 0 months at the current carrier is sent
        /// as 6, and the uninsured details are filled only when not currently insured.
        /// </summary>
        private InsuranceHistory GetInsuranceHistory()
        {
            // Only a CurrentlyInsured text containing "Continuous Insurance" counts as insured;
            // every lapse option does not.
            bool isInsured = autoPolicy.CurrentlyInsured.Contains("Continuous Insurance");

            int? continuousMonthsInsured = null;
            if (!string.IsNullOrWhiteSpace(autoPolicy.YearsContinuouslyInsured.GetNumbersOnlyOrReturnEmpty()))
                continuousMonthsInsured = autoPolicy.YearsContinuouslyInsured.ConvertStringToInteger() * 12;

            int? monthsWithCarrier = null;
            if (!string.IsNullOrWhiteSpace(autoPolicy.YearsWithCurrentCarrier.GetNumbersOnlyOrReturnEmpty()))
                monthsWithCarrier = autoPolicy.YearsWithCurrentCarrier.ConvertStringToInteger() * 12;
            //Root APi requires this value
            if (monthsWithCarrier == 0 && isInsured)
                monthsWithCarrier = 6;


            // An insured client without a current expiration date falls back to the effective
            // date, both converted to year-first form.
            string expirationDate = autoPolicy.CurrentExpirationDate.ConvertDateFromMiddleEndianToBigEndian();
            if (string.IsNullOrWhiteSpace(expirationDate) && isInsured)
                expirationDate = autoPolicy.EffectiveDate.ConvertDateFromMiddleEndianToBigEndian();

            // Premium and term length keep only their digits; blank values are sent as null.
            int? premium = ReturnIntOrNullIfEmpty(autoPolicy.CurrentAnnualPremium.GetNumbersOnlyOrReturnEmpty());
            int? termLength = ReturnIntOrNullIfEmpty(autoPolicy.CurrentPolicyTerm.GetNumbersOnlyOrReturnEmpty());

            // Prior liability limits reuse the BI table, so "No Coverage" gives nulls and unknown
            // text gives 250000/500000.
            int?[] limits = GetBILimits(autoPolicy.PriorLiabilityLimits);

            PriorCoverage priorCoverage = new PriorCoverage
            {
                BI = new CoverageLimit
                {
                    PerPerson = limits[0],
                    PerOccurrence = limits[1]
                },
                BIPDCombined = new CoverageLimit
                {
                    PerPerson = null,
                    PerOccurrence = null
                }
            };

            MostRecentPolicy mostRecentPolicy = new MostRecentPolicy
            {
                ContinuousMonthsInsured = continuousMonthsInsured,
                MonthsWithCarrier = monthsWithCarrier,
                PremiumInCents = premium,
                ExpirationDate = expirationDate,
                TermLengthInMonths = termLength,
                Coverages = priorCoverage
            };

            // Left empty for insured clients; only uninsured ones get days and reason filled.
            UninsuredInLastYear uninsuredInLastYear = new UninsuredInLastYear();

            if (!isInsured)
                uninsuredInLastYear = GetUninsuredInLastYear();

            InsuranceHistory insuranceHistory = new InsuranceHistory
            {
                CurrentlyInsured = isInsured,
                MostRecentPolicy = mostRecentPolicy,
                UninsuredInLastYear = uninsuredInLastYear
            };

            return insuranceHistory;
        }

        //if not currently insured return "days_uninsured":"0-31"
        //Options: 0-31, 32-90, 91-180, 180+
        //"reason_uninsured": "cancelled"never_insured, cancelled
        private UninsuredInLastYear GetUninsuredInLastYear()
        {
            // Returns the days-uninsured bucket and reason, preferring the current expiration date
            // and otherwise the CurrentlyInsured option text.
            int days = 0;
            string daysUninsured = "";
            string reasonUninsured = "";

            if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentExpirationDate))
            {
                // Days from the expiration date fall into buckets with inclusive upper bounds,
                // e.g. 31 gives "0-31", 45 gives "32-90" and 200 gives "180+"; the reason is then
                // always "cancelled".
                days = CF.GetDaysDifferenceFromDate(autoPolicy.CurrentExpirationDate);
                if (days <= 31)
                    daysUninsured = "0-31";
                else if (days <= 90)
                    daysUninsured = "32-90";
                else if (days <= 180)
                    daysUninsured = "91-180";
                else
                    daysUninsured = "180+";
                reasonUninsured = "cancelled";
            }
            else
            {
                //if current expiration date cannot calculate then default to 0-31, this will be an issue if the client does not know the prior carrier or expiration date
                switch (autoPolicy.CurrentlyInsured)
                {
                    // Without a date, lapses of 30 days or less and unknown options give "0-31"
                    // and "cancelled"; "No Prior Insurance" is the only option sent as
                    // "never_insured".
                    case "Lapse within last 30 days - 7 days or less":
                    case "Lapse within last 30 days - 8 to 14 days":
                    case "Lapse within last 30 days - 15 to 30 days":
                        reasonUninsured = "cancelled";
                        daysUninsured = "0-31";
                        break;
                    case "More than 30 days lapse in last 6 months":
                        reasonUninsured = "cancelled";
                        daysUninsured = "32-90";
                        break;
                    case "No Prior Insurance":
                        reasonUninsured = "never_insured";
                        daysUninsured = "0-31";
                        break;
                    default:
                        reasonUninsured = "cancelled";
                        daysUninsured = "0-31";
                        break;
                }
            }


            UninsuredInLastYear uninsuredInLastYear = new UninsuredInLastYear
            {
                DaysUninsured = daysUninsured.ToString(),
                ReasonUninsured = reasonUninsured
            };

            return uninsuredInLastYear;
        }

        #endregion

        #region Incident History
        /// <summary>
        /// Summarises incidents for one driver only, the first with Relationship "Insured" or
        /// otherwise the first one DriverIsClient accepts; with neither it returns null, and zero
        /// counts are sent as null rather than 0.
        /// </summary>
        private IncidentHistory GetIncidentHistory()
        {
            Driver driver = driversList.Where(x => x.Relationship == "Insured").FirstOrDefault();
            if(driver == null)
                driver = driversList.FirstOrDefault(x => DriverIsClient(x));

            IncidentHistory incidentHistory = null;
            if (driver != null)
            {
                incidentHistory = new IncidentHistory();

                // Violations are loaded per driver id from the agency database named in
                // QRGlobals.agency.
                List<DriverViolation> violations = QRFrontDoorClient.GetDriverViolations(QRGlobals.agency.DatabaseName, driver.Id);

                //how many accidents we have, only applicable ones need to be included
                int accidentCount = violations.Where(x => GetIncidentCategory(x.Violation, x.CompDetail).Contains("Accident")).Count();

                //Time since last accident, we need to determine 3 or 5 years
                string lastAccidentDate = violations.OrderByDescending(x => x.ViolationDate).Select(x => x.ViolationDate).FirstOrDefault();
                // Uses the latest ViolationDate of any incident type, ordered as strings;
                // DateTime.Parse on it throws for text it cannot read.
                int? lookBackPeriodInYears = null;
                if (lastAccidentDate != null)
                    lookBackPeriodInYears = CF.GetYearsDifferenceFromYear(DateTime.Parse(lastAccidentDate).Year.ToString());

                //how many comprehensive claims we have. In AMS360 we consider Minor comprehensive claims < $1000 as claims and do not require any details on them.We also don't ask for any dates. 
                //So, if they select Comp < $1000, then their comprehensive claim count should be 1 or more.
                var compClaims = violations.Where(x => x.Violation.Contains("Comprehensive Claim"));
                // Counts every comprehensive claim regardless of amount or glass detail.
                int comprehensiveClaimCount = compClaims.Count();

                //how many violations we have, only applicable ones need to be included
                int violationCount = violations.Where(x => GetIncidentCategory(x.Violation, x.CompDetail) == "Violation").Count();

                incidentHistory.Summary = new IncidentHistorySummary();
                // Both at-fault and not-at-fault accidents count, since their categories contain
                // "Accident".
                incidentHistory.Summary.AccidentCount = accidentCount == 0 ? null : accidentCount;
                incidentHistory.Summary.LookBackPeriodInYears = lookBackPeriodInYears;
                incidentHistory.Summary.ComprehensiveClaimCount = comprehensiveClaimCount == 0 ? null : comprehensiveClaimCount;
                incidentHistory.Summary.ViolationAndTicketCount = violationCount == 0 ? null : violationCount;
            }

            return incidentHistory;
        }

        /// <summary>
        /// Maps an incident description to the carrier category; comprehensive claims split on
        /// CompDetail "Glass Loss", every listed traffic offence is a "Violation", and unlisted
        /// text gives "", which no count includes.
        /// </summary>
        public static string GetIncidentCategory(string Submitted, string CompDetail)
        {
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "At-fault Accident";
                case "Accident - Not At Fault":
                    return "Not-at-fault Accident";
                case "Comprehensive Claim < $1000":
                case "Comprehensive Claim > $1000":
                    if (CompDetail == "Glass Loss")
                        return "Comprehensive Glass Only";
                    return "Comprehensive Other";
                case "Careless/Reckless driving":
                case "Carpool violation":
                case "Drag Racing":
                case "Driving Under The Influence":
                case "Driving With A Suspended/Revoked License":
                case "Failure To Report Accident":
                case "Failure to stop for a school bus":
                case "Failure to Yield":
                case "Failure to Obey Traffic Device":
                case "Felony Involving a Motor Vehicle":
                case "Following Too Closely":
                case "Improper child restraint":
                case "Improper Passing":
                case "Improper Turn":
                case "Leave Scene of Accident":
                case "Open Container":
                case "Other Major Violations":
                case "Other Minor Violation":
                case "Seat belt violation":
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                case "Speeding 16 - 20 Over Limit":
                case "Speeding 21+ Over Limit":
                case "Unsafe vehicle/equipment":
                case "Vehicular Manslaughter":
                case "Wrong way/wrong lane":
                    return "Violation";
                default:
                    return "";
            }
        }

        #endregion

        #region Policyholder Section
        /// <summary>
        /// Substring and exact tests are case-sensitive: text containing "owned" or "Mobile Home"
        /// is "own", text containing "Rental" or "Apartment" is "rent", and anything else is
        /// "other".
        /// </summary>
        private string GetHomeOwnerStatus(string Submitted)
        {
            if (Submitted.Contains("owned") || Submitted == "Mobile Home")
                return "own";
            else if (Submitted.Contains("Rental") || Submitted == "Apartment" )
                return "rent";
            else
                return "other";
        }
        /// <summary>
        /// Converts each driver in driversList order into a carrier driver; only the first driver
        /// DriverIsClient accepts is flagged as policyholder, even if later drivers also match.
        /// </summary>
        private List<CyviRix.Root.Driver> GetDrivers()
        {
            List<CyviRix.Root.Driver> list = new List<CyviRix.Root.Driver>();

            int primaryPolicyholder = 0;
            foreach (Driver driver in driversList)
            {
                // A new GUID is generated on each call, so ids are only consistent within one
                // GetDrivers result.
                string driverId = Guid.NewGuid().ToString();
                bool primary = false;
                if (primaryPolicyholder == 0 && DriverIsClient(driver))
                {
                    primaryPolicyholder++;
                    primary = true;
                }
                else
                    primary = false;


                // Blank middle name and suffix are sent as null, and any gender other than Male or
                // Female becomes null.
                CyviRix.Root.Driver driver2 = new CyviRix.Root.Driver
                {
                    AccidentPreventionCourse = driver.Training,
                    ActiveDutyMilitary = GetMilitaryDiscount(driver),
                    AgeWhenLicensed = ReturnIntOrNullIfEmpty(driver.AgeFirstLicensed.GetNumbersOnlyOrReturnEmpty()),
                    CollegeGraduate = GetCollegeGradute(driver),
                    Credit = new Credit
                    {
                        ScoreTier = GetCredit(driver),
                    },
                    Dob = driver.DateOfBirth.ConvertDateFromMiddleEndianToBigEndian(),
                    FirstName = driver.NameFirst,
                    LastName = driver.NameLast,
                    MiddleName = string.IsNullOrWhiteSpace(driver.NameMiddle) ? null : driver.NameMiddle,
                    Gender = driver.Gender == "Male" ? "M" : driver.Gender == "Female" ? "F" : null,
                    GoodStudent = driver.GoodStudent,
                    Id = driverId,
                    LicenseState = driver.LicenseState,
                    MaritalStatus = GetMaritalStatus(driver),
                    NameSuffix = string.IsNullOrWhiteSpace(driver.NameSuffix) ? null : driver.NameSuffix,
                    NationalGuardMember = false,
                    OccasionalDriver = IsOccasionalDriver(driver),
                    PrefillDriverId = null,
                    RefresherPreventionCourse = false,
                    //Doc - Status of the driver on the quote. "Excluded," "Covered"
                    Status = GetDriverStatus(driver.RatedDriver),
                    YearsLicensedSelection = GetYearsLicensed(driver),
                    Policyholder = GetBoolAsString(primary),
                };

                

                // The license number is added only when it decrypts and passes the state format
                // check; otherwise the property is left unset.
                if (!string.IsNullOrWhiteSpace(GetDriverLicense(driver.LicenseNumber, driver.LicenseState)))
                    driver2.LicenseNumber = GetDriverLicense(driver.LicenseNumber, driver.LicenseState);
                list.Add(driver2);
            }
            return list;
        }

        /// <summary>
        /// Years licensed are months of age minus the licensing age in months, divided by 12 with
        /// truncation; a driver 485 months old licensed at 16 gives 293 months, 24 years, "More
        /// than 3 years". Negative results return null.
        /// </summary>
        private string GetYearsLicensed(Driver driver)
        {
            //get the age driver was licensed and make adjustments based on months which could return a negative value
            int moDifference = CF.GetMonthsDifferenceFromDate(driver.DateOfBirth) - driver.AgeFirstLicensed.ConvertStringToInteger() * 12;
            int years = moDifference / 12;

            // The value 2 falls in "Between 1 and 2 years" and 3 in "Between 2 and 3 years"
            // because the bounds overlap in that order.
            if (years >= 0)
            {
                switch (years)
                {
                    case < 1:
                        return "Less than 1 year";
                    case >= 1 and <= 2:
                        return "Between 1 and 2 years";
                    case > 2 and <= 3:
                        return "Between 2 and 3 years";
                    case > 3:
                        return "More than 3 years";
                }
            }


                return null;
        }

        /// <summary>
        /// Only "Excluded" is sent as excluded; "Rated", blank and any other value are "Covered".
        /// </summary>
        private string GetDriverStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return "Excluded";
                case "Rated":
                default:
                    return "Covered";
            }
        }

        /// <summary>
        /// A driver is occasional when no auto names them as primary driver, compared
        /// case-insensitively against the "first middle-initial last" form.
        /// </summary>
        private bool IsOccasionalDriver(Driver driver)
        {
            string driverName = GetDriverFullName(driver);

            if (!autosList.Any(x => x.PrimaryDriver.ToUpper() == driverName.ToUpper()))
                return true;

            return false;
        }

        /// <summary>
        /// A blank driver status falls back to the client's or co-applicant's; only Single, Married
        /// and Widowed pass through, and Divorced, Separated, Domestic Partner or blank are sent as
        /// "Single".
        /// </summary>
        private string GetMaritalStatus(Driver driver)
        {
            string MaritalStatus = driver.MaritalStatus;
            if (string.IsNullOrWhiteSpace(driver.MaritalStatus))
            {
                if (DriverIsClient(driver))
                    MaritalStatus = client.MaritalStatus;
                else if (DriverIsCoApplicant(driver))
                    MaritalStatus = client.CoApplicantMaritalStatus;
            }

            //Single/Married/Domestic Partner, Other Domestic Partner, Widowed, Divorced, Separated
            switch (MaritalStatus)
            {
                case "Single":
                case "Married":
                case "Widowed":
                    return MaritalStatus;
                default:
                    return "Single";
            }
        }
        //Accepted values: excellent, good, average, poor
        //Only Client is applicable for credit
        private string GetCredit(Driver driver)
        {
            //Assumed Credit Score:Excellent/Very Good/Average/Below Average/Poor
            if (DriverIsClient(driver))
            {
                // Credit tiers come only from the client driver with CreditPermission "Yes"; every
                // other driver, and unknown scores, are sent as "average".
                if (client.CreditPermission == "Yes")
                {
                    switch (client.AssumedCreditScore)
                    {
                        case "Excellent":
                            return "excellent";
                        case "Very Good":
                            return "good";
                        case "Average":
                            return "average";
                        case "Below Average":
                        case "Poor":
                            return "poor";
                        default:
                            return "average";
                    }
                }
            }
            return "average";
        }

        //get from Driver if it has a value otherwise Client or Co-Applicant
        private bool GetCollegeGradute(Driver driver)
        {
            //Education Level: No High School Diploma/High School Diploma/Some College - No Degree/Vocational/Technical Degree/Associates Degree/Bachelors/Masters/Phd/Medical Degree/Law Degree
            string EducationLevel = driver.EducationLevel;
            // A blank education level falls back to the client's or co-applicant's before mapping.
            if (string.IsNullOrWhiteSpace(EducationLevel))
            { 
                if (DriverIsClient(driver))
                    EducationLevel = client.EducationLevel;
                else if(DriverIsCoApplicant(driver))
                    EducationLevel = client.CoApplicantEducation;
            }

            // Vocational or technical degrees and higher count as graduate; unknown or blank text
            // counts as not.
            switch (EducationLevel)
            {
                case "No High School Diploma":
                case "High School Diploma":
                case "Some College - No Degree":
                    return false;
                case "Vocational/Technical Degree":
                case "Associates Degree":
                case "Bachelors":
                case "Masters":
                case "Phd":
                case "Medical Degree":
                case "Law Degree":
                    return true;
                default:
                    return false;
            }
        }

        //get from Driver if it has a value otherwise Client or Co-Applicant 
        private bool GetMilitaryDiscount(Driver driver)
        {
            // Client and co-applicant use their own discount flags; any other driver qualifies
            // only when Occupation exactly matches one of the military titles listed below.
            if (DriverIsClient(driver))
            {
                return client.MilitaryDiscount;                
            }
            else if (DriverIsCoApplicant(driver))
            {
                return client.CoApplicantMilitaryDiscount;
            }
            else
            {
                //Occupation field may contain some military values
                //"Occupation": "Enlisted Military Personnel (E1-4)"
                //NCO(E5 - 9)
                //Officer - Commissioned
                //Officer - Warrant
                switch (driver.Occupation)
                {
                    case "Enlisted Military Personnel (E1-4)":
                    case "NCO (E5-9)":
                    case "Officer-Commissioned":
                    case "Officer-Warrant":
                        return true;
                    default:
                        return false;
                }
            }
        }
        #endregion
        #region Limits
        /// <summary>
        /// Same shape as GetUMUIM: [per person, per accident], "No Coverage" gives two nulls, and
        /// unknown or blank text gives 250000/500000.
        /// </summary>
        private int?[] GetBILimits(string Submitted)
        {
            int?[] limits = new int?[2];

            if (Submitted == "No Coverage")
                return limits;

            switch (Submitted)
            {
                case "10/20":
                    limits[0] = 10000;
                    limits[1] = 20000;
                    break;
                case "15/30":
                case "25/50":
                    limits[0] = 25000;
                    limits[1] = 50000;
                    break;
                case "50/100":
                case "50 CSL":
                    limits[0] = 50000;
                    limits[1] = 100000;
                    break;
                case "100/300":
                case "100 CSL":
                    limits[0] = 100000;
                    limits[1] = 300000;
                    break;
                case "250/500":
                case "500/500":
                case "300 CSL":
                case "500 CSL":
                    limits[0] = 250000;
                    limits[1] = 500000;
                    break;
                default:
                    limits[0] = 250000;
                    limits[1] = 500000;
                    break;
            }

            return limits;
        }
        private string GetWageLoss(string Submitted)
        {
            switch (Submitted)
            {
                case "Included":
                    return "N";
                case "Excluded":
                    return "Y";
                case "Excluded Driver Only":
                    return "N";
                default:
                    return "Y";
            }
        }
        /// <summary>
        /// Returns FL or TX and sets the matching flag; any other state returns "", and the flags
        /// are only ever set to true here.
        /// </summary>
        private string GetRatingState(string garageState)
        {
            switch (garageState)
            {
                case "FL":
                    FL = true;
                    return garageState;
                case "TX":
                    TX = true;
                    return garageState;
                default:
                    return "";
            }
        }

        #endregion
        #region Helper
        /// <summary>
        /// Returns the decrypted license number only when it passes the state's format check; blank
        /// input or a failed check gives "".
        /// </summary>
        private string GetDriverLicense(string licenseNumber, string licenseState)
        {
            if (!string.IsNullOrWhiteSpace(licenseNumber))
            {
                string decryptedLicense = Encryption.DecryptIt(licenseNumber).ToString();
                DriverLicenseNumbersByState state = new DriverLicenseNumbersByState();

                if (state.LicenseNumberCheck(decryptedLicense, licenseState))
                    return decryptedLicense;
            }
            return "";
        }
        /// <summary>
        /// Rounds UMPD up to 25000, 50000 or 100000; values of 100000 and 200000 both give 100000,
        /// and null or unknown text gives 25000.
        /// </summary>
        private int GetUMPD(string Submitted)
        {
            switch (Submitted)
            {
                case "7500":
                case "10000":
                case "15000":
                case "20000":
                case "25000":
                    return 25000;
                case "50000":
                    return 50000;
                case "100000":
                case "200000":
                    return 100000;
                default:
                    return 25000;
            }
        }
        /// <summary>
        /// TX PIP limit: "No Coverage" gives null (declined), 25000 caps at 10000, and unknown text
        /// gives 2500.
        /// </summary>
        private int? GetPIPLimit(string Submitted)
        {
            switch (Submitted)
            { 
                case "No Coverage": 
                    return null;
                case "2500":
                    return 2500;
                case "5000":
                    return 5000;
                case "10000":
                case "25000":
                    return 10000;
                default:
                    return 2500;
            }
        }
        /// <summary>
        /// Builds a coverage with one deductible attribute followed by any modifiers in list order;
        /// when declined it holds only the declined attribute and ignores the description,
        /// deductible and modifiers.
        /// </summary>
        private Coverage GetDeductible(string symbol, string description, int? deductible, bool isDeclined = false, List<Modifier> modifiers = null)
        {

            Coverage coverage = new Coverage
            {
                Symbol = symbol              
            };

            coverage.Attributes = new List<CyviRix.Root.Attribute>();

            if (isDeclined)
            {
                coverage.Attributes.Add(CreateDeclinedLimit(isDeclined));
                return coverage;
            }

            coverage.Attributes.Add(new GeneralAttribute
                {
                Kind = "deductible",
                Selection = new DeductibleOption
                {
                    Description = description,
                    Deductible = deductible
                }
            });

            if (modifiers != null)
            {
                foreach (Modifier m in modifiers)
                {
                    CyviRix.Root.Attribute attribute = GetModifier(m);
                    coverage.Attributes.Add(attribute);
                }
            }

            return coverage;
        }

        /// <summary>
        /// Builds a coverage with one limits attribute followed by any modifiers; when declined it
        /// holds only the declined attribute and returns before the description or limits are used.
        /// </summary>
        private Coverage GetLimit(string symbol, string description, int? perPerson, int? perOccurrence, int? perDay = null, bool isDeclined = false, List<Modifier> modifiers = null, bool includeDeclinedAttr = true)
        {

            Coverage coverage = new Coverage
            {
                Symbol = symbol               
            };

            coverage.Attributes = new List<CyviRix.Root.Attribute>();

            if (isDeclined)
            {
                coverage.Attributes.Add(CreateDeclinedLimit(isDeclined));
                return coverage;
            }

            if (!isDeclined)
            {
                coverage.Attributes.Add(new GeneralAttribute
                {
                    Kind = "limits",
                    Selection = new LimitsOption
                    {
                        Description = description,
                        PerPerson = perPerson,
                        PerOccurrence = perOccurrence,
                        PerDay = perDay
                    }
                });
            }

            if (modifiers != null)
            {
                foreach (Modifier m in modifiers)
                {
                    CyviRix.Root.Attribute attribute = GetModifier(m);
                    coverage.Attributes.Add(attribute);
                }
            }


            return coverage;
        }

        //modifiers provide stacked coverage for some coverages
        //"attributeKind": "*_modifier",
        //, "Y", "N"
        private CyviRix.Root.Attribute GetModifier(Modifier mod)
        {
            // Maps a modifier to a carrier attribute whose Id is the given value; "Y" picks the
            // first description of each kind and any other value the second, and an unknown kind
            // returns an empty attribute with no Kind.
            ModifierAttribute modifierAttribute = new ModifierAttribute();

            string description = "";


            switch (mod.Kind)
            {
                case "stacked_modifier":
                    if (mod.Value == "Y")
                    {
                        description = "Stacked coverage";
                        modifierAttribute = new ModifierAttribute
                        {
                            Kind = mod.Kind,
                            Selections = new ModifierOption
                            {
                                Description = description,
                                Id = mod.Value
                            }
                        };
                    }
                    else
                    {
                        description = "Unstacked coverage";
                        modifierAttribute = new ModifierAttribute
                        {
                            Kind = mod.Kind,
                            Selections = new ModifierOption
                            {
                                Description = description,
                                Id = mod.Value
                            }
                        };
                    }
                    break;
                case "resident_relatives_included_modifier":
                    if (mod.Value == "Y")
                    {
                        description = "Applies to resident relatives";
                        modifierAttribute = new ModifierAttribute
                        {
                            Kind = mod.Kind,
                            Selections = new ModifierOption
                            {
                                Description = description,
                                Id = mod.Value
                            }
                        };
                    }
                    else
                    {
                        description = "Applies to named insured only";
                        modifierAttribute = new ModifierAttribute
                        {
                            Kind = mod.Kind,
                            Selections = new ModifierOption
                            {
                                Description = description,
                                Id = mod.Value
                            }
                        };
                    }
                    break;
                case "work_loss_excluded_modifier":
                    if (mod.Value == "Y")
                    {
                        description = "Wage loss included";
                        modifierAttribute = new ModifierAttribute
                        {
                            Kind = mod.Kind,
                            Selections = new ModifierOption
                            {
                                Description = description,
                                Id = mod.Value
                            }
                        };
                    }
                    else
                    {
                        description = "Wage loss rejected";
                        modifierAttribute = new ModifierAttribute
                        {
                            Kind = mod.Kind,
                            Selections = new ModifierOption
                            {
                                Description = description,
                                Id = mod.Value
                            }
                        };
                    }
                    break;
            }

            return modifierAttribute;
        }

        /// <summary>
        /// The description follows the flag, "Declined" or "Accepted", and Kind "declined" is what
        /// GetCoverages looks for to reject TX UMPD.
        /// </summary>
        private DeclinedAttribute CreateDeclinedLimit(bool isDeclined)
        {
            string description = "";
            if (isDeclined)
                description = "Declined";
            else
                description = "Accepted";

            return new DeclinedAttribute
            {
                Kind = "declined",
                Selections = new DeclinedOption
                {
                    Description = description,
                    Declined = isDeclined
                }
            };
        }

        /// <summary>
        /// Blank or whitespace text gives null; anything else goes through ConvertStringToInteger.
        /// </summary>
        private int? ReturnIntOrNullIfEmpty(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return null;
            else
                return Submitted.ConvertStringToInteger();
        }

        //bool true or false converted to string "true" not "True"
        public string GetBoolAsString(bool value)
        {
            // Lowercase text is required because policyHolderId is found by comparing Policyholder
            // with "true".
            return value ? "true" : "false";
        }

        /// <summary>
        /// A driver counts as the client when first, last and middle names all match
        /// case-insensitively, or when Relationship is "Insured" regardless of name, since
        /// &amp;&amp; binds tighter than ||.
        /// </summary>
        public bool DriverIsClient(Driver driver)
        {
            if (client.NameFirst.ToUpper() == driver.NameFirst.ToUpper() && client.NameLast.ToUpper() == driver.NameLast.ToUpper() && client.NameMiddle.ToUpper() == driver.NameMiddle.ToUpper()
                || driver.Relationship == "Insured")
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// Produces "first middle-initial last", trimmed, e.g. "Ann Beth Smith" gives "Ann B
        /// Smith"; this has to match the format of Auto.PrimaryDriver for the primary-vehicle and
        /// occasional-driver checks.
        /// </summary>
        private string GetDriverFullName(Driver driver)
        {
            string fullName = driver.NameFirst;
            if (!string.IsNullOrWhiteSpace(driver.NameMiddle))
                fullName = fullName + " " + driver.NameMiddle.Substring(0, 1);
            //we need full names to compare with other auto drivers
            fullName = fullName + " " + driver.NameLast;
            return fullName.Trim();
        }

        //overload for api deserialized to custom object
        private string GetDriverFullName(CyviRix.Root.Driver driver)
        {
            // Same format for carrier drivers, so GetDriversVehicles compares names built the same
            // way as IsOccasionalDriver does.
            string fullName = driver.FirstName;
            if (!string.IsNullOrWhiteSpace(driver.MiddleName))
                fullName = fullName + " " + driver.MiddleName.Substring(0, 1);
            //we need full names to compare with other auto drivers
            fullName = fullName + " " + driver.LastName;
            return fullName.Trim();
        }

        /// <summary>
        /// Matches the co-applicant only on first, last and middle name, case-insensitively; unlike
        /// DriverIsClient there is no relationship fallback.
        /// </summary>
        public bool DriverIsCoApplicant(Driver driver)
        {
            if (client.CoApplicantNameFirst.ToUpper() == driver.NameFirst.ToUpper() && client.CoApplicantNameLast.ToUpper() == driver.NameLast.ToUpper() && client.CoApplicantNameMiddle.ToUpper() == driver.NameMiddle.ToUpper())
                return true;
            else
                return false;
            
        }
        #endregion

        #endregion
    }
}
