/*
 * Builds a JSON rate request for one auto carrier from the client, home, auto policy, driver and
 * vehicle data, sends it, and turns the reply into a quote or a zero quote.
 * CarrierSpecificTranslator fills the private fields, and its mapping helpers build the vehicle
 * and driver lists. CreateRequestObject then copies those fields into a QuoteRequest and
 * serializes it. PerformWebService gets a bearer token through GetToken, posts the body to the
 * endpoint picked by testEnv, logs the exchange and passes the body to ParseForCarrierResults.
 * Several helpers write shared fields as side effects, so the order of calls in the translator and
 * in the object initializers matters.
 */
using Newtonsoft.Json;
using CyviRix.Automation;
using CyviRix.EllaNia;
using CyviRix.QuabeTo;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Policy;
using Driver = CyviRix.QuabeTo.Driver;

namespace CyviRix
{
    /// <summary>
    /// Carrier service on top of ServiceAutoCarrier. The translated values for a quote live in
    /// private fields that the overrides below write and read in turn.
    /// </summary>
    public class Service_QuabeTo_Auto : ServiceAutoCarrier
    {
        public override string CarrierName => "QuabeTo";
        public override Guid Endpoint_Id { get => new Guid("7b9f3247-5bba-4f6a-8495-683404c4e01c"); }
        public override Guid Carrier_Id { get => new Guid("3a154431-9b34-46af-ba0d-e18144c2ebc9"); }

        /// <summary>
        /// Picks the test or live endpoint in GetSubmitURL and GetToken, and adds a test note to
        /// the quote description. The constructor sets it and the translator sets it again.
        /// </summary>
        private bool testEnv = false;
        /// <summary>
        /// Bearer token that GetToken stores and CreateRestRequest reads. If GetToken has not run
        /// first, the Authorization header carries an empty token.
        /// </summary>
        private string authToken;
        private string action;
        private string username;
        private string password;
        private string producerCode;
        private string transType;
        private string policyTerm;
        private string effectiveDate;
        private string rateDate;

        private string holderFirstName;
        private string holderLastName;
        private string holderDOB;
        private string email;
        private string phoneNumber;

        private string address;
        private string address2;
        private string city;
        private string state;
        private string zip;
        
        private string mailSame;
        private string mailingAddress;
        private string mailingAddress2;
        private string mailingCity;
        private string mailingState;
        private string mailingZip;

        private string hasPriorCoverage;
        /// <summary>
        /// Lapse in days that GetPriorCoverage sets to 0, 7, 14, 30 or 31. It is left untouched for
        /// "No Prior Insurance" and is sent only when prior coverage is "Y".
        /// </summary>
        private int priorLapse;
        private string priorName;
        private int priorMonths;
        private string priorExpiration;
        private string priorConfirmation;

        private string bi;
        private string pd;
        private string umbi;
        private string pipDed;

        private string hasWorkLoss;
        private string hasRoadside;

        private string homeownerDiscount;
        private string paperlessDiscount;
        private string payPlan;
        /// <summary>
        /// PIP option code, set only as a side effect of GetPIPDeductible.
        /// </summary>
        private string pip;

        private List<Vehicle> vehicles;

        /// <summary>
        /// Scratch values: GetHasGarageAddress overwrites them for each vehicle just before that
        /// vehicle's initializer copies them.
        /// </summary>
        private string garageAddress;
        private string garageAddress2;
        private string garageAddressCity;
        private string garageAddressState;
        private string garageAddressZip;

        private List<QuabeTo.Driver> drivers;

        /// <summary>
        /// Rewritten by GetClaims for each driver and read straight after it in the same driver's
        /// initializer, so each driver keeps the list object created for it.
        /// </summary>
        private List<Violation> violations;
        private bool safeDriver = false;

        /// <summary>
        /// Holds the last URL built by GetSubmitURL or GetToken; both build the same value.
        /// </summary>
        private string submitURL;

        /// <summary>
        /// Hands the inputs to the base class with a null final argument, then decides test mode
        /// from the id and user checks below.
        /// </summary>
        public Service_QuabeTo_Auto(Client C, HO H, AutoPolicy AP, List<CyviRix.Driver> D, List<CyviRix.Auto> A, bool HandsFree = false, bool staging = false) : base(C, H, AP, D, A, HandsFree, null)
        {
            #region Test Credentials
            // && binds tighter than ||, so this reads as (company match AND user "belmerouat") OR
            // a match on the second id. The same test is repeated in CarrierSpecificTranslator.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "belmerouat" || CF.CheckQRIdMatch("QR430750401949"))
            {
                testEnv = true;
            } 
            #endregion
        }

        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Runs one quote round trip: token, body, request, send, log, parse. GetToken must run
        /// before CreateRestRequest, because the header reads the authToken field that GetToken
        /// sets.
        /// </summary>
        protected override void PerformWebService()
        {
            // Get token for subsequent requests
            string rAuthToken = GetToken();
            
            // Create request
            string rObject = CreateRequestObject();
            Log.RequestBody = rObject;
            
            // Post request and get response
            RestRequest rRestRequest = CreateRestRequest(rObject);

            // The sent time is stamped after the body is built and before the client is created
            // and the call is made.
            Log.RequestSent = DateTime.UtcNow;

            RestClient rRestClient = CreateRestClient();

            IRestResponse rResponse = SendRequestObject(rRestClient, rRestRequest);

            LogResponseFile(rResponse.Content);

            // A reply described as "Internal Server Error" skips the standard error parse. The
            // base flag valid then decides whether the carrier parser sees the body.
            if (rResponse.StatusDescription != "Internal Server Error")
                ParseForStandardErrors(rResponse, false);

            if (valid)
                ParseForCarrierResults(rResponse.Content);
            // The API log is posted whether or not the carrier parse ran.
            QRFrontDoorClient.AddApiLog(Log);


        }

        /// <summary>
        /// Fills every request field from client, ho, autoPolicy, driversList and autosList. It
        /// returns false after creating a zero quote when the agency id used as producer code is
        /// blank.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            producerCode = CLI?.AgencyId;
            if (string.IsNullOrWhiteSpace(producerCode))
            {
                CreateZeroQuote("Producer Code is required, please set it in Site Manager and try again");
                return false;
            } 

            #region Test Credentials
            // Same grouping as in the constructor: (company match AND user "belmerouat") OR a
            // match on the second id. It sets testEnv again before any URL is built.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "belmerouat" || CF.CheckQRIdMatch("QR430750401949"))
            {
                testEnv = true;
            }

            #endregion

            // Fixed request values: a new-business rate quote on a six-month term.
            action = "RATEQUOTE";
            username = CLI?.Username;
            password = CLI?.Password;

            transType = "NB";
            policyTerm = "6 Months";
            // The effective date passes through the shared effective-date rule for this carrier
            // and then FormatDate. The rate date reuses the result.
            effectiveDate = FormatDate(CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, CarrierName));
            rateDate = effectiveDate;

            // Holder names are cut to 50 characters. Substring reads Length, so it expects a
            // non-null name.
            holderFirstName = Substring(client.NameFirst, 50);
            holderLastName = Substring(client.NameLast, 50);
            holderDOB = FormatDate(client.DateOfBirth);
            email = client.EmailAddress;

            // Falls back from the main phone to the cell and then the alternate number. Only
            // digits are kept, and exactly ten are needed: "123-456-7890 x12" becomes
            // "123456789012", which is trimmed to "1234567890". Nine digits or fewer, or no digits
            // at all, send an empty phone.
            phoneNumber = client.PhoneNumber;
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = client.PhoneCell;
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = client.PhoneNumberAlt;
            if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(phoneNumber)))
            {
                phoneNumber = CF.GetNumbersOnlyOrReturnEmpty(phoneNumber);
                if (phoneNumber.Length < 10) phoneNumber = "";
                else if (phoneNumber.Length > 10)
                    phoneNumber = CF.GetNumbersOnlyOrReturnEmpty(phoneNumber.Substring(0, 10));
            }
            else
            {
                phoneNumber = "";
            }

            // The home's address becomes the risk address only when it is filled in and differs
            // from the client's address. Otherwise the client's address is used.
            if (!string.IsNullOrWhiteSpace(ho.Address) && ho.Address != client.Address)
            {
                address = ho.Address;
                address2 = ho.Address2;
                city = ho.City;
                state = ho.State;
                zip = ho.Zip;
                // Inside this branch the comparison is already true, so mailSame always gets the
                // true value here. The else branch passes false.
                mailSame = GetYNFromTrueFalse(ho.Address != client.Address);
            }
            else
            {
                address = client.Address;
                address2 = client.Address2;
                city = client.City;
                state = client.State;
                zip = client.Zip;
                mailSame = GetYNFromTrueFalse(false);
            }

            // The mailing address is always the client's address, whichever address was chosen as
            // the risk address above.
            mailingAddress = client.Address;
            mailingAddress2 = client.Address2;
            mailingCity = client.City;
            mailingState = client.State;
            mailingZip = client.Zip;

            // GetPriorCoverage also sets priorLapse. The expiration fallback below depends on that
            // value.
            hasPriorCoverage = GetPriorCoverage(autoPolicy.CurrentlyInsured);
            if (hasPriorCoverage == "Y")
            {
                priorName = !string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier) ? autoPolicy.CurrentCarrier : "Other Insurance Company";
                // Keeps only the digits of the term, so "12 Months" gives 12. A blank term
                // defaults to 6.
                priorMonths = !string.IsNullOrWhiteSpace(autoPolicy.CurrentPolicyTerm) ? CF.ConvertStringToInteger(CF.GetNumbersOnly(autoPolicy.CurrentPolicyTerm)) : 6;
                priorExpiration = FormatDate(autoPolicy.CurrentExpirationDate);
                // With no expiration on file, it is estimated as today minus the lapse. For
                // example, the "8 to 14 days" category gives today minus 14 days.
                if (string.IsNullOrWhiteSpace(priorExpiration))
                    priorExpiration = FormatDate(DateTime.Now.AddDays(-priorLapse).ToShortDateString());
                priorConfirmation = "AGENT";
            }

            // These mappers send a small fixed set of limits. See each mapper for which inputs
            // collapse to which value.
            bi = GetBodilyInjury(autoPolicy.BodilyInjury);
            pd = GetPropertyDamage(autoPolicy.PropertyDamage);
            umbi = GetUninsuredMotorist(autoPolicy.UninsuredMotorist);
            pipDed = GetPIPDeductible(autoPolicy.PIPDeductible);

            hasWorkLoss = GetWorkLoss(autoPolicy.WageLoss);
            // Roadside is "Y" when any vehicle's towing is "Unlimited" or contains a digit.
            hasRoadside = GetYNFromTrueFalse(autosList.Any(x => x.Towing == "Unlimited" || !string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(x.Towing))));
            // The homeowner discount needs the exact residence text "Home (owned)".
            homeownerDiscount = GetYNFromTrueFalse(autoPolicy.ResidenceType == "Home (owned)");
            paperlessDiscount = GetYNFromTrueFalse(client.EPolicy);

            // The plan is always full pay. The results message warns that it may change when
            // bridging.
            payPlan = "FP";

            // Vehicles are built before drivers. GetHasGarageAddress compares each garage line to
            // the address field set above, so the address must be filled first.
            GetVehicles();
            GetDrivers();

            return true;
        }
        /// <summary>
        /// Builds one carrier driver for each input driver, in list order.
        /// GetRelationshipToApplicant reads the drivers list while it is still growing.
        /// </summary>
        private void GetDrivers()
        {
            drivers = new List<QuabeTo.Driver>();
            for (int i = 0; i < driversList.Count; i++)
            {
                CyviRix.Driver driver = driversList[i];
                // Object initializer assignments run in written order. Injuries calls GetClaims,
                // which resets violations and safeDriver, so it must stay above SafeDriverDiscount
                // and Violations.
                QuabeTo.Driver driverLoop = new QuabeTo.Driver()
                {
                    FirstName = Substring(driver.NameFirst, 60),
                    LastName = Substring(driver.NameLast, 60),
                    Dob = FormatDate(driver.DateOfBirth),
                    Gender = driver.Gender == "Female" ? "F" : "M",
                    Married = GetYNFromTrueFalse(driver.MaritalStatus == "Married"),
                    ExcludeFromCoverage = GetYNFromTrueFalse(driver.RatedDriver == "Excluded"),
                    RelationToHolder = GetRelationshipToApplicant(driver),
                    LicenseNumber = Encryption.DecryptIt(driver.LicenseNumber).Replace("-", ""),
                    LicenseState = GeLicenseState(driver.LicenseState),
                    Sr22 = GetYNFromTrueFalse(driver.SR22FR44 == "SR-22 Required"),
                    Injuries = GetClaims(driver),
                    SafeDriverDiscount = GetYNFromTrueFalse(safeDriver),
                    SeniorDiscount = "N",
                    ExpiredLicSurcharge = GetYNFromTrueFalse(driver.LicenseStatus == "Expired"),
                    InternationalLicSurcharge = GetYNFromTrueFalse(!string.IsNullOrWhiteSpace(driver.LicenseState) && driver.LicenseState.Length != 2),
                    Violations = violations
                };
                drivers.Add(driverLoop);
            }
        }
        /// <summary>
        /// Builds one carrier vehicle for each input auto, in list order.
        /// </summary>
        private void GetVehicles()
        {
            vehicles = new List<Vehicle>();
            for (int i = 0; i < autosList.Count; i++)
            {
                CyviRix.Auto auto = autosList[i];
                // HasGarageAddress calls GetHasGarageAddress, which fills the garage fields. It
                // must stay above the Garage* assignments that copy them.
                Vehicle vehicle = new Vehicle()
                {
                    Year = auto.Year,
                    Make = auto.Make,
                    ModelTrim = Substring(auto.Model, 200),
                    BodyStyle = Substring(auto.BodyStyle, 200),
                    Vin = auto.VIN,
                    VehicleUse = GetVehicleUse(auto),
                    Ownership = GetOwnership(auto.OwnershipStatus),
                    COMCOL = GetComprehensiveCollision(auto),
                    HasGarageAddress = GetHasGarageAddress(auto),
                    GarageAddress = garageAddress,
                    GarageAddress2 = garageAddress2,
                    GarageCity = garageAddressCity,
                    GarageState = garageAddressState,
                    GarageZipCode = garageAddressZip,
                    AbsDiscount = GetAbsDiscount(auto.ABS),
                    AirbagDiscount = GetAirbagDiscount(auto.PassiveRestraints),
                    AntiTheftDiscount = GetAntiTheftDiscount(auto.AntiTheft)
                };
                vehicles.Add(vehicle);
            }
        }
        /// <summary>
        /// Copies the translated fields into a QuoteRequest and serializes it. It reads values set
        /// in CarrierSpecificTranslator and in GetPIPDeductible, which sets pip.
        /// </summary>
        protected override string CreateRequestObject()
        {
            QuoteRequest request = new QuoteRequest()
            {
                Username = username,
                Action = action,
                ProducerCode = producerCode,
                TransType = transType,
                EffectiveDate = effectiveDate,
                HolderFirstName = holderFirstName,
                HolderLastName = holderLastName,
                HolderDOB = holderDOB,
                PriorConfirmation = priorConfirmation,
                Address = address,
                Address2 = address2,
                City = city,
                State = state,
                ZipCode = zip,
                MailSame = mailSame,
                MailAddress = mailingAddress,
                MailAddress2 = mailingAddress2,
                MailCity = mailingCity,
                MailState = mailingState,
                MailZipCode = mailingZip,
                HasPriorCoverage = hasPriorCoverage,
                Email = email,
                PhoneNumber = phoneNumber,
                BI = bi,
                PD = pd,
                UMBI = umbi,
                PIP = pip,
                PIPDeductible = pipDed,
                HasWorkLoss = hasWorkLoss,
                HasRoadsideAss = hasRoadside,
                HomeownerDiscount = homeownerDiscount,
                PaperlessDiscount = paperlessDiscount,
                Payplan = payPlan,
                Vehicles = vehicles,
                Drivers = drivers
            };

            // The remaining prior-coverage fields are added only when there was prior insurance.
            // Their values are set only in that case.
            if (hasPriorCoverage == "Y")
            {
                request.PriorName = priorName;
                request.PriorMonths = priorMonths;
                request.PriorLapse = priorLapse;
                request.PriorExpiration = priorExpiration;
                request.PriorConfirmation = priorConfirmation;
            }

            // NullValueHandling.Ignore drops null properties from the JSON. Blank dates that
            // FormatDate passes through as null therefore do not appear in the body.
            string rObject = JsonConvert.SerializeObject(request, new JsonSerializerSettings
            {
                MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
                DateParseHandling = DateParseHandling.None,
                NullValueHandling = NullValueHandling.Ignore,
            });
            // A copy of the request body is written to disk only when QRGlobals.IsQRMaster is set.
            if(QRGlobals.IsQRMaster)
                File.WriteAllText(requestFileName, rObject);
            return rObject;
        }
        /// <summary>
        /// The client's base URL comes from GetSubmitURL, so testEnv must be final before this
        /// call.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            return new RestClient(GetSubmitURL());
        }
        /// <summary>
        /// Posts the JSON body with a Bearer header built from the authToken field.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest rRestRequest = new RestRequest();
            rRestRequest.Method = Method.POST;
            rRestRequest.AddHeader("Content-Type", "application/json");
            rRestRequest.AddHeader("Authorization", $"Bearer {authToken}");
            rRestRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return rRestRequest;
        }
        protected override void GetDefaults()
        {
        }
        /// <summary>
        /// Rating and token calls share this one endpoint and differ only by the action in the
        /// body.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (testEnv) submitURL = $"https://stmqa.quicksilversystems.com/Hg80/action";
            else submitURL = $"https://live.quabeto.com/hg80/action";
            return submitURL;
        }
        /// <summary>
        /// Posts a "gettoken" action with the translated username and password, then stores the
        /// token in authToken and returns it. If the reply is blank or has no token, it returns
        /// whatever authToken held before, which is null on first use.
        /// </summary>
        protected override string GetToken()
        {
            AuthRequest authRequest = new AuthRequest()
            {
                Username = username,
                Password = password,
                Action = "gettoken"
            };

            // Builds the same URL as GetSubmitURL inline, because this request is not made through
            // CreateRestClient.
            if (testEnv) submitURL = $"https://stmqa.quicksilversystems.com/Hg80/action";
            else submitURL = $"https://live.quabeto.com/hg80/action";
            RestRequest restRequest = new RestRequest(submitURL);

            restRequest.Method = Method.POST;
            restRequest.AddHeader("accept", "application/json");
            restRequest.AddHeader("Content-Type", "application/json");
            restRequest.AddParameter("application/json; charset=utf-8", JsonConvert.SerializeObject(authRequest), ParameterType.RequestBody);
            RestClient restClient = new RestClient();
            // execute the request
            var response = restClient.Execute(restRequest);
            // A failed token parse is swallowed. If no token results, the body is read as an error
            // response so that its messages reach the log file.
            if (!string.IsNullOrWhiteSpace(response?.Content))
            {
                try
                {
                    AuthResponse authResponse = AuthResponse.FromJson(response.Content);
                    authToken = authResponse?.AccessToken;
                }
                catch { };
                if (string.IsNullOrWhiteSpace(authToken))
                {
                    try
                    {
                        ErrorResponse errorResponse = ErrorResponse.FromJson(response.Content);
                        if (errorResponse.Errors.Any())
                            Logging.writeLog("API AUTH ERROR: " + string.Join("\r\n", errorResponse.Errors), LogFileName);
                    }
                    catch { }
                }
            }
            return authToken;
        }
        /// <summary>
        /// Turns the carrier's reply into either a quote or a zero quote with a message. An empty
        /// body gives a zero quote asking the user to retry.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            bool isZeroQuote = false;
            string errMessage = "";

            // In test mode every result, including zero quotes, carries a note in the description.
            if (testEnv)
                addDesc += "Quoted in Test environment.";

            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("Response is null or empty.", LogFileName);

                CreateZeroQuote("No premium returned at this time, please try again later");

                result = "No response returned.";
            }
            else
            {
                // Any body that contains "error" in any letter case is treated as an error reply,
                // even if it also carries a premium.
                if (rContent.ToLower().Contains("error"))
                {
                    ErrorResponse errorResponse = null;
                    try
                    {
                        errorResponse = ErrorResponse.FromJson(rContent);
                        if(errorResponse.Errors.Any(x => !string.IsNullOrWhiteSpace(x)))
                        {
                            List<string> cleanErrors = ParseErrorMessages(errorResponse.Errors.Where(x => !string.IsNullOrWhiteSpace(x)).ToList());
                            // One message shorter than 100 characters becomes the zero-quote text
                            // itself. A longer one goes into the messages, and the zero-quote text
                            // points there.
                            if (cleanErrors.Count() == 1)
                            {
                                if (cleanErrors.FirstOrDefault().Length < 100)
                                {
                                    errMessage = cleanErrors.FirstOrDefault();
                                    isZeroQuote = true;
                                }
                                else
                                {
                                    errMessage = $"Quote failed, please check messages";
                                    aqMessages += "Error:" + Environment.NewLine + cleanErrors.FirstOrDefault();
                                    isZeroQuote = true;
                                }
                            }
                            else
                            {
                                errMessage = $"Quote failed, please check messages";
                                // Several messages replace any earlier text in aqMessages with an
                                // "Errors:" header followed by one message per line.
                                aqMessages = string.Join("\r\n", cleanErrors).Insert(0, "Errors:" + Environment.NewLine);
                                isZeroQuote = true;
                            }
                        }
                        else
                        {
                            // An error reply with no non-blank messages still gives a zero quote,
                            // with the retry text.
                            errMessage = $"No premium returned at this time, please try again later";
                            isZeroQuote = true;
                        }
                    }
                    catch { }
                }
                else
                {
                    Response response = Response.FromJson(rContent);
                    var planMonthly = response.QuoteTotal;

                    // Only the digits of QuoteTotal are kept as the premium text. A missing
                    // premium leaves PremiumText unchanged.
                    if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(planMonthly.ToString())))
                        AQ.PremiumText = CF.GetNumbersOnlyOrReturnEmpty(planMonthly.ToString());

                    // A missing quote number or URL is reported in the messages but does not stop
                    // the quote.
                    var quoteID = response.QuoteCode;
                    if (!string.IsNullOrWhiteSpace(quoteID))
                        AQ.PolicyId = quoteID.ToString().Trim();
                    else
                        aqMessages += "No Quote Number was returned.";

                    var quotingURL = response.ViewQuote;
                    if (!string.IsNullOrWhiteSpace(quotingURL))
                        AQ.urlQuote = quotingURL.ToString();
                    else
                        aqMessages += "No Quote URL was returned.";

                    // With no digits in the premium, the result becomes a zero quote. The
                    // quote-number and URL messages gathered above are kept in it.
                    if (string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(planMonthly.ToString())))
                    {
                        isZeroQuote = true;
                        errMessage = $"No premium returned by Carrier";
                    }
                    else
                    {
                        aqMessages += Environment.NewLine + Environment.NewLine + "Quoted with Full Pay plan. Pay plan may change when bridging over." + Environment.NewLine + Environment.NewLine;

                        CreateQuote();
                    }
                }
                // All the zero-quote cases above meet here and carry the messages gathered so far.
                if (isZeroQuote)
                {
                    CreateZeroQuote(errMessage, "", aqMessages);
                    return;
                }
            }
        }
        
        /// <summary>
        /// Maps the prior-insurance answer to "Y" or "N" and records the lapse days in priorLapse.
        /// Any answer not listed, null included, is treated as continuous coverage with no lapse.
        /// </summary>
        private string GetPriorCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "Continuous Insurance - 6+ months":
                    priorLapse = 0;
                    return GetYNFromTrueFalse(true);
                case "Lapse within last 30 days - 7 days or less":
                    priorLapse = 7;
                    return GetYNFromTrueFalse(true);
                case "Lapse within last 30 days - 8 to 14 days":
                    priorLapse = 14;
                    return GetYNFromTrueFalse(true);
                case "Lapse within last 30 days - 15 to 30 days":
                    priorLapse = 30;
                    return GetYNFromTrueFalse(true);
                case "More than 30 days lapse in last 6 months":
                    priorLapse = 31;
                    return GetYNFromTrueFalse(true);
                case "No Prior Insurance":
                    return GetYNFromTrueFalse(false);
                default:
                    priorLapse = 0;
                    return GetYNFromTrueFalse(true);
            }
        }
        /// <summary>
        /// Work loss is "Y" for "Included" and for "Excluded Driver Only". Everything else is "N".
        /// </summary>
        private string GetWorkLoss(string Submitted)
        {
            switch (Submitted)
            {
                case "Included":
                    return "Y";
                case "Excluded":
                    return "N";
                case "Excluded Driver Only":
                    return "Y";
                default:
                    return "N";
            }
        }
        /// <summary>
        /// Returns the deductible and sets pip as a side effect: "NIRR" for the "+ Rel" options and
        /// "NIO" otherwise. Unknown values give a deductible of "0".
        /// </summary>
        private string GetPIPDeductible(string Submitted)
        {
            pip = "NIO";
            switch (Submitted)
            {
                case "0":
                    return "0";
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1000";
                case "250 + Rel":
                    pip = "NIRR";
                    return "250";
                case "500 + Rel":
                    pip = "NIRR";
                    return "500";
                case "1000 + Rel":
                    pip = "NIRR";
                    return "1000";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Only "No Coverage" gives "None". Every other value, listed or not, maps to "10/20".
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "None";
                case "10/20":
                case "15/30":
                case "25/50":
                case "30/60":
                case "50/100":
                case "100/300":
                case "250/500":
                case "500/500":
                case "50 CSL":
                case "100 CSL":
                case "300 CSL":
                case "500 CSL":
                    return "10/20";
            }
            return "10/20";
        }
        /// <summary>
        /// Every input, listed or not, maps to "10".
        /// </summary>
        private string GetPropertyDamage(string Submitted)
        {
            switch (Submitted)
            {
                case "State Minimum":
                case "10000":
                case "15000":
                case "25000":
                case "50000":
                case "100000":
                case "250000":
                case "500000":
                    return "10";
            }
            return "10";
        }
        /// <summary>
        /// "No Coverage" gives "None". Everything else, including an empty string and null, maps to
        /// "10/20".
        /// </summary>
        private string GetBodilyInjury(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "None";
                case "":
                case "10/20":
                case "15/30":
                case "25/50":
                case "50/100":
                case "100/300":
                case "250/500":
                case "50 CSL":
                case "100 CSL":
                case "300 CSL":
                case "500 CSL":
                    return "10/20";
            }
            return "10/20";
        }
        /// <summary>
        /// Maps collision and comprehensive to carrier deductibles and returns one combined value.
        /// For example, collision "1000" maps to 1000 and comprehensive "250" maps to 500, so the
        /// result is "500".
        /// </summary>
        private string GetComprehensiveCollision(CyviRix.Auto auto)
        {
            string coll = "";
            switch (auto.Collision)
            {
                case "No Coverage":
                    coll = "None";
                    break;
                case "0":
                case "50":
                case "100":
                case "200":
                case "250":
                case "500":
                    coll = "500";
                    break;
                case "1000":
                case "2500":
                case "5000":
                    coll = "1000";
                    break;
                default:
                    coll = "500";
                    break;
            }
            string comp = "";
            switch (auto.Comprehensive)
            {
                case "No Coverage":
                    comp = "None";
                    break;
                case "0":
                case "50":
                case "100":
                case "200":
                case "250":
                case "500":
                    comp = "500";
                    break;
                case "1000":
                    comp = "1000";
                    break;
                default:
                    comp = "500";
                    break;
            }

            // If only one of the two is "None", the other one's value is sent. If both are "None",
            // the result is "None". Otherwise the smaller deductible wins.
            if (comp == "None" || coll == "None")
            {
                if (comp == "None" && coll == "None")
                    return "None";
                else if (comp == "None")
                    return coll;
                else
                    return comp;
            }
            else
            {
                return Math.Min(CF.ConvertStringToInteger(coll), CF.ConvertStringToInteger(comp)).ToString();
            }
        }
        /// <summary>
        /// "Lien" maps to "F". Any unlisted value counts as owned.
        /// </summary>
        private string GetOwnership(string Submitted)
        {
            switch (Submitted)
            {
                case "Owned":
                    return "O";
                case "Leased":
                    return "L";
                case "Lien":
                    return "F";
                default:
                    return "O";
            }
        }
        /// <summary>
        /// Ride share overrides the use type. Only "Business" gives "B", and every other use gives
        /// "P".
        /// </summary>
        private string GetVehicleUse(CyviRix.Auto auto)
        {
            if (auto.RideShare)
                return "R";

            switch (auto.UseType)
            {
                case "Business":
                    return "B";
                case "Farming":
                case "Pleasure":
                case "To Work":
                case "To School":
                    return "P";
            }
            return "P";
        }
        /// <summary>
        /// Known labels are matched exactly first. Other text falls back to keyword checks, and
        /// unmatched or blank input gives "N".
        /// </summary>
        private string GetAirbagDiscount(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Automatic Seatbelts":
                    return "N";
                case "Auto Stbelts/Drvr Airbag":
                case "Airbag (Drvr Side)":
                    return "SRS1";
                case "Auto Stbelts/Airbag Both":
                case "Airbag Both Sides":
                    return "SRS2";
            }
            if(!string.IsNullOrWhiteSpace(Submitted))
            {
                // "Driver and Passenger Airbags" contains all three words and gives "SRS2". Text
                // such as "Driver Airbag" gives "SRS1". The plural "airbags" is needed for "SRS2".
                if (Submitted.ToLower().Contains("driver") && Submitted.ToLower().Contains("passenger") && Submitted.ToLower().Contains("airbags"))
                    return "SRS2";
                if (Submitted.ToLower().Contains("driver") && Submitted.ToLower().Contains("airbag"))
                    return "SRS1";
                return "N";
            }            
            return "N";
        }
        /// <summary>
        /// Only the exact text "Yes" earns the ABS discount.
        /// </summary>
        private string GetAbsDiscount(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "N";
                case "Yes":
                    return "Y";
                default:
                    return "N";
            }
        }
        /// <summary>
        /// Fills the garage fields for the current vehicle from AutoExtension.GetGarageAddress. The
        /// local variable hides the field of the same name, so the field is written through this.
        /// </summary>
        private string GetHasGarageAddress(CyviRix.Auto auto)
        {
            Address garageAddress = AutoExtension.GetGarageAddress(auto, client, ho);
            this.garageAddress = garageAddress.Line1;
            garageAddress2 = garageAddress.Line2;
            garageAddressCity = garageAddress.City;
            garageAddressState = garageAddress.State;
            garageAddressZip = garageAddress.Zip;

            // Returns "Y" when the garage line differs from the risk address chosen in the
            // translator. Only the first line is compared.
            if (garageAddress.Line1 != address)
                return "Y";
            else 
                return "N";
        }
        /// <summary>
        /// Keeps two-character state codes and blanks anything else.
        /// </summary>
        private string GeLicenseState(string licenseState)
        {
            if (licenseState.Length == 2)
                return licenseState;
            else
                return "";
        }
        /// <summary>
        /// Returns the driver's accident count as text and, as side effects, rebuilds violations
        /// and sets safeDriver for the same driver.
        /// </summary>
        private string GetClaims(CyviRix.Driver driver)
        {
            var driverViolations = driver.DriverViolationsList;
            string dValue;
            if(driverViolations.Any())
            {
                violations = new List<Violation>();
                foreach (DriverViolation driverViolation in driverViolations)
                {
                    Violation violation = new Violation()
                    {
                        Date = FormatDate(driverViolation.ViolationDate),
                        Code = GetViolationCode(driverViolation.Violation)
                    };
                    violations.Add(violation);
                }

                // The safe-driver discount holds when every dated violation is more than 36 months
                // old. Undated ones are ignored, so a driver whose violations are all undated
                // still qualifies.
                safeDriver = driverViolations
                .Where(x => !string.IsNullOrWhiteSpace(x.ViolationDate))
                .All(x => CF.GetMonthsDifferenceFromDate(x.ViolationDate) > 36);

                // Counts entries whose detail mentions "Manslaughter" or "Accident", so
                // not-at-fault accidents count too.
                int countNumberOfClaims = driverViolations.Count(x => x.CompDetail.Contains("Manslaughter") || x.CompDetail.Contains("Accident"));

                // Counts of 0, 1 and 2 are sent as their digits. Three or more, for example 4,
                // become "3+".
                dValue = countNumberOfClaims switch
                {
                    0 => "0",
                    1 => countNumberOfClaims.ToString(),
                    2 => countNumberOfClaims.ToString(),
                    _ => "3+"
                };
            }
            else
            {
                // A driver with no violations gets a fresh empty list, the safe-driver flag and
                // zero injuries.
                violations = new List<Violation>();
                safeDriver = true;
                dValue = "0";
            }
            return dValue;
        }
        /// <summary>
        /// Maps violation labels to the carrier's wording. Any unlisted label gives an empty code.
        /// </summary>
        private string GetViolationCode(string Submitted)
        {
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "At Fault Accident";
                case "Accident - Not At Fault":
                    return "Not At Fault Accident";
                case "Careless/Reckless driving":
                    return "Careless or Improper Driving";
                case "Carpool violation":
                case "Comprehensive Claim < $1000":
                case "Comprehensive Claim > $1000":
                case "Failure To Report Accident":
                    return "Miscellaneous Violation With Points";
                case "Drag Racing":
                    return "Racing 15MPH+";
                case "Driving Under The Influence":
                    return "DUI or DWI";
                case "Driving With A Suspended/Revoked License":
                    return "Driving with Suspended :License";
                case "Failure to stop for a school bus":
                    return "Passing Stopped School Bus";
                case "Failure to Yield":
                    return "Failure to Yield";
                case "Failure to Obey Traffic Device":
                    return "Failure to Obey Traffic Device";
                case "Felony Involving a Motor Vehicle":
                    return "Using Vehicle in Commission of a Felony";
                case "Following Too Closely":
                    return "Following Too Closely";
                case "Improper child restraint":
                    return "Improper Child Restraint";
                case "Improper Passing":
                    return "Improper Passing";
                case "Improper Turn":
                    return "Improper Turning";
                case "Leave Scene of Accident":
                    return "Leaving Scene Accident or Failing to Render Aid";
                case "Open Container":
                    return "Open Container";
                case "Other Major Violations":
                    return "Reckless Driving";
                case "Other Minor Violation":
                case "Seat belt violation":
                    return "Miscellaneous Violation With Points";
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                    return "Speeding Less Than 15MPH";
                case "Speeding 16 - 20 Over Limit":
                case "Speeding 21+ Over Limit":
                    return "Speeding 15MPH+";
                case "Unsafe vehicle/equipment":
                    return "Defective Equipment - Lights/Brakes";
                case "Vehicular Manslaughter":
                    return "Using Vehicle in Commission of a Felony";
                case "Wrong way/wrong lane":
                    return "Driving Wrong Way on One Way Street";
                default:
                    return "";
            }
        }
        /// <summary>
        /// A driver whose first, middle and last names and date of birth match the client's,
        /// ignoring case and outer spaces, is the policyholder "P". Otherwise the stated
        /// relationship decides, and unlisted values give "O".
        /// </summary>
        private string GetRelationshipToApplicant(CyviRix.Driver driver)
        {
            if (driver.NameFirst.Trim().ToLower() == client.NameFirst.Trim().ToLower() &&
                driver.NameLast.Trim().ToLower() == client.NameLast.Trim().ToLower() &&
                driver.NameMiddle.Trim().ToLower() == client.NameMiddle.Trim().ToLower() &&
                driver.DateOfBirth.Trim() == client.DateOfBirth.Trim() &&
                !drivers.Any(x => x.RelationToHolder == "Policyholder"))
            {
                return "P";
            }
            else
            {
                switch (driver.Relationship)
                {
                    case "Insured":
                        return "P";
                    case "Spouse":
                        return "S";
                    case "Child":
                        return "C";
                    case "Parent":
                        return "P";
                    case "Relative":
                    case "Domestic Partner":
                    case "Employee":
                    case "Other":
                        return "O";
                }
            }
            return "O";
        }
        /// <summary>
        /// Only a recovery system or an alarm alone earns an anti-theft code. Every other value
        /// gives "N".
        /// </summary>
        private string GetAntiTheftDiscount(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Active":
                case "Passive":
                case "VIN# Etching":
                case "Both Active and Passive":
                    return "N";
                case "Vehicle Recovery System":
                    return "RECOVERY";
                case "Alarm Only":
                    return "ALARM";
                default:
                    return "N";
            }
        }
        /// <summary>
        /// Cuts a string to at most max characters. For example, a 55-character name with max 50
        /// keeps its first 50.
        /// </summary>
        private string Substring(string value, int max)
        {
            if (value.Length > max)
                return value.Substring(0, max);
            else
                return value;
        }
        /// <summary>
        /// Converts the date through the shared middle-endian to big-endian helper and then swaps
        /// "-" for "/". Blank or null input is returned as it is.
        /// </summary>
        private string FormatDate(string date)
        {
            if (!string.IsNullOrWhiteSpace(date))
                return CF.ConvertDateFromMiddleEndianToBigEndian(date).Replace("-", "/");
            else
                return date;
        }
        /// <summary>
        /// Returns the list as it was passed in. The caller's removal of blank entries is the only
        /// cleanup.
        /// </summary>
        private List<string> ParseErrorMessages(List<string> errors)
        {
            return errors;
        }
    }
}
