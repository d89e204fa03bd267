/*
 * Turns one client's home, auto policy, drivers and vehicles into a JSON quote request for the
 * carrier, gets an OAuth token, posts the request, and turns the reply into either a quote or a
 * zero quote with notes for the agent. CarrierSpecificTranslator fills the shared fields first:
 * the garaging state, the staging flag, the policy address and the policy coverage keys.
 * CreateRequestObject, GetToken and the URL getters then read those fields, and CreateRestRequest
 * reads the token that GetToken stored. On the way back, ParseForStandardErrors handles failures
 * by HTTP status text, and ParseForCarrierResults handles the body: stops, payment plans and a
 * coverage summary. Most of the small methods map form text to carrier keys, and only TX and GA
 * have coverage tables. aqMessages collects agent notes from every step.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyviRix.Automation;
using CyviRix.Clearcover;
using Newtonsoft.Json.Linq;
using static CyviRix.EllaNia.QRFrontDoorClient;

namespace CyviRix
{
    /// <summary>
    /// Builds, sends and reads one Clearcover auto quote. CarrierSpecificTranslator has to run
    /// before CreateRequestObject, because it sets the state, the address, the coverage keys and
    /// the staging flag that the request builders read.
    /// </summary>
    class Service_Clearcover_Auto : ServiceAutoCarrier
    {
        /// <summary>
        /// This flag only starts out false. The constructor's staging argument is never read. The
        /// flag is set to true later, in CarrierSpecificTranslator, when the QR id matches, so both
        /// URL getters have to be called after that point.
        /// </summary>
        private Boolean stagingEnv = false;

        /// <summary>
        /// Built once in CarrierSpecificTranslator. It is used as the request's mailing address,
        /// and GetVehicles compares each garage address against it. Read before the translator
        /// runs, it is null.
        /// </summary>
        private Clearcover.Address policyAddress;
        /// <summary>
        /// GetTermLength gives 6 for every input, so this always ends up as 6.
        /// </summary>
        private int termLength;
        /// <summary>
        /// These two stay null unless GetCurrentInsuranceStatus hits one of the lapse cases. When
        /// set, they go out as the minimum and maximum uninsured days.
        /// </summary>
        private int? lapseDaysMin;
        private int? lapseDaysMax;
        /// <summary>
        /// Holds the garaging state abbreviation. Every TX/GA coverage mapper branches on it, and
        /// CreatePolicyAddress compares candidate addresses against it.
        /// </summary>
        private string state;
        /// <summary>
        /// The state of the address actually sent. It starts as the client's mailing state and
        /// changes when CreatePolicyAddress falls back to the property or garage address.
        /// </summary>
        private string policyAddrState;
        /// <summary>
        /// GetToken fills this in and CreateRestRequest reads it. If GetToken fails, the token
        /// stays null and the request goes out with a bare "Bearer " header.
        /// </summary>
        private string token;

        /// <summary>
        /// Set by GetEffectiveDate. It holds the date after the carrier-specific adjustment and the
        /// middle-endian to big-endian conversion.
        /// </summary>
        private string effectiveDate;
        private string residenceStructureType;
        private string residenceOwnershipType;
        private string residenceLength;
        /// <summary>
        /// These policy-level keys follow one convention, which GetLimitKey and GetPackageKey rely
        /// on: null leaves the coverage out, an empty string sends it as waived, and any other
        /// value is sent as the limit key.
        /// </summary>
        private string bodilyInjury;
        private string propertyDamage;
        private string pip;
        private string uninsuredMotoristBI;
        private string uninsuredMotoristPDPolicy;
        private string medPM;
        private string uninsuredMotoristPDVehicle;
        private string comp;
        private string coll;
        private string rental;
        /// <summary>
        /// Comes from the first garage on the property and is null when there are no garages. The
        /// same value is written onto every vehicle.
        /// </summary>
        private string parkingType;

        /// <summary>
        /// Also passed to CF.DateSetPolicyEffectiveDate when the effective date is worked out.
        /// </summary>
        public override string CarrierName { get { return "Clearcover"; } }

        // Car Carrier Identifier
        public override Guid Carrier_Id
        {
            get
            {
                // The fixed value is parsed again on every read of the property.
                return Guid.Parse("c5749be3-c991-4c8f-9cab-e27e0014cdc1");
            }
        }

        // Service Provider Identifier
        public override Guid Endpoint_Id
        {
            get
            {
                return Guid.Parse("61b14ab7-ef5f-4117-8818-aa065b7cee5c");
            }
        }

        /// <summary>
        /// CreateRestClient reads this. The branch depends on stagingEnv, which is only set inside
        /// CarrierSpecificTranslator.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (stagingEnv)
                return "https://api.clearcoverpartner.com/api/v1/quote";
            else
                return "https://api.clearcover.com/api/v1/quote";
        }

        /// <summary>
        /// Only GetToken uses this. Like the submit URL, it depends on stagingEnv being set
        /// already.
        /// </summary>
        private string GetTokenURL()
        {
            if (stagingEnv)
                return "https://auth.partner.clearcover.systems/oauth/token";
            else
                return "https://auth.clearcover.com/oauth/token";
        }

        /// <summary>
        /// JSON matches what CreateRequestObject produces with ToJson and the Content-Type header
        /// CreateRestRequest sets.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Only forwards the inputs to the base class. Every carrier field keeps its default until
        /// CarrierSpecificTranslator runs.
        /// </summary>
        public Service_Clearcover_Auto(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, Boolean HandsFree = false, TreeNodeClass TreeNode = null, Boolean staging = false) : base (C, H, AP, D, A, HandsFree, TreeNode)
        {
        }

        /// <summary>
        /// Every step below writes instance fields instead of returning values, so the later
        /// request builders depend on this method having finished.
        /// </summary>
        protected override Boolean CarrierSpecificTranslator()
        {
            // Every state-specific coverage mapper below compares against this abbreviation. Only
            // "TX" and "GA" produce values, and any other state gets null coverages, which are
            // then left out of the request.
            state = CF.GetAbrevFromState(autoPolicy.GarageState);

            // This has to happen before anything builds a URL, because it is what switches both
            // the token and submit endpoints to staging.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR432721406715"))
                stagingEnv = true;

            // These two notes go into aqMessages before anything else this class adds, so they
            // come ahead of address, rental, error and coverage notes.
            aqMessages += "Carrier may adjust policy and vehicle coverages based on rules per state. Please verify values on site for accuracy." + Environment.NewLine + Environment.NewLine;
            aqMessages += "Currently Accidents will send with no type. The Accident type will need to be added manually on site if there are any Accidents for the Driver(s) in the last 5 years." + Environment.NewLine + Environment.NewLine;

            // The order of these steps matters. CreatePolicyAddress compares against state, and it
            // also sets policyAddrState, which the Unauthorized message uses later.
            effectiveDate = GetEffectiveDate(autoPolicy.EffectiveDate);
            // A 12-month term adds its own agent note here, right after the two fixed notes.
            termLength = GetTermLength(autoPolicy.CurrentPolicyTerm);
            policyAddress = CreatePolicyAddress();
            // The policy-level keys are worked out once here and reused by CreatePolicyCoverages.
            // The UMPD policy key depends on the UMBI key, so SetPolicyCoverages sets UMBI first.
            SetPolicyCoverages();
            // This step doesn't depend on the coverage steps and only reads the property's garage
            // list.
            parkingType = GetGarageType(ho.GarageList);

            // No path returns false, so translation never stops the quote at this stage.
            return true;
        }

        /// <summary>
        /// C# evaluates object initializers in textual order. That means GetCurrentPolicy runs
        /// before GetVehicles and GetDrivers, and the rental notes GetVehicles may add land in
        /// aqMessages after any notes from earlier steps.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // The metadata is fixed. The campaign name and the quote identifiers are sent as empty
            // strings, and the unstructured metadata as null.
            string response = new Request
            {
                Policy = new Clearcover.Policy
                {
                    EffectiveDate = effectiveDate,
                    TermInMonths = termLength,
                    Coverages = CreatePolicyCoverages(),
                    MailingAddress = policyAddress
                },
                QuoteMetadata = new QuoteMetadata
                {
                    CampaignMedium = "BelmeRo",
                    CampaignName = "",
                    QuoteIdentifier = "",
                    QuoteName = "",
                    PartnerUnstructuredMetadata = null
                },
                CurrentPolicy = GetCurrentPolicy(),
                Vehicles = GetVehicles(),
                Drivers = GetDrivers()
            }.ToJson();

            // The request JSON is only written to disk on the master instance.
            if (QRGlobals.IsQRMaster)
                File.WriteAllText(requestFileName, response);

            // The same JSON string is returned whether or not it was written to disk.
            return response;
        }

        /// <summary>
        /// Requests a token with an OAuth password grant. The agent's username and password go in
        /// the form, alongside a client id that depends on the environment. On success the token is
        /// stored in the field and returned. On a post failure or a parse failure, an empty string
        /// is returned and the field keeps its earlier value.
        /// </summary>
        protected override string GetToken()
        {
            IRestResponse tokenResponse = null;
            string username = "";

            // The audience is the same for staging and production. Only the token URL and the
            // client id change.
            string audience = "https://agency-services.clearcover.com";

            if (stagingEnv)
            {
                // On staging, the client id is a fixed value and not the stored credentials.
                username = "YOUR_STAGING_CLIENT_ID";
            }
            else
            {
                // The list is expected to hold exactly two entries. Only the first is read here,
                // as the client id.
                List<string> QRCreds = GetAPINetworkCredentials("Clearcover");

                // The id is only taken when exactly two credentials come back. Otherwise client_id
                // is sent as an empty string.
                if (QRCreds?.Count == 2)
                    username = QRCreds[0];
            }

            // Built from GetTokenURL, so this only reaches staging if CarrierSpecificTranslator
            // has already set stagingEnv.
            RestClient client = new RestClient(GetTokenURL());

            var request = new RestRequest(Method.POST);

            // RestSharp sends POST parameters added this way as a form-encoded body, which is why
            // the content type is form-urlencoded.
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddParameter("grant_type", "password");
            request.AddParameter("client_id", username);
            request.AddParameter("audience", audience);
            // The username and password come from CLI. If CLI is null, both parameters carry null
            // values.
            request.AddParameter("username", CLI?.Username);
            request.AddParameter("password", CLI?.Password);

            try
            {
                // RestSharp reports HTTP error statuses on the response rather than throwing. A
                // rejected login therefore usually reaches the parse step below, and only
                // transport problems land in this catch.
                tokenResponse = client.Post(request);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Issue posting to token endpoint: " + ex.Message, LogFileName);
                // An empty string is returned, not null. The field is left unchanged, so
                // CreateRestRequest still builds the header from whatever token held before.
                return "";
            }

            try
            {
                // A null or non-JSON body, or a missing access_token, throws here. The catch turns
                // that into an empty token and a log line, so nothing is thrown to the caller.
                token = JToken.Parse(tokenResponse?.Content).SelectToken("access_token").ToString();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Issue parsing token: " + ex.Message, LogFileName);
                return "";
            }

            // The returned value is the same string CreateRestRequest later puts after "Bearer ".
            return token;
        }

        protected override RestClient CreateRestClient()
        {
            // A new client is created on each call, pointed at the submit URL for the current
            // environment.
            RestClient client = new RestClient(GetSubmitURL());

            return client;
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            // Every quote POST carries three headers: JSON content type, a fixed platform id and
            // the bearer token. The request JSON is the raw body.
            RestRequest request = new RestRequest(Method.POST);

            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Clearcover-Agent-Source-Platform-Id", "YOUR_PLATFORM_ID");
            request.AddHeader("Authorization", "Bearer " + token);
            // In RestSharp, a RequestBody parameter's name is used as the body content type, so
            // the JSON goes out with a UTF-8 charset.
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return request;
        }

        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Only two statuses get carrier-specific handling. Unauthorized always ends in a zero
        /// quote. Unprocessable Entity ends in one only when the body parses, the message is
        /// "Validation Failed" and PublicContext is present. Every other path falls through to the
        /// base handler.
        /// </summary>
        protected override void ParseForStandardErrors(IRestResponse response, bool overrideZeroQuote = false)
        {
            // The status is matched by its description text, not by its code. A 401 whose reason
            // phrase is different falls through to the base handler.
            if (response?.StatusDescription == "Unauthorized")
            {
                // The message includes policyAddrState, so the agent sees the state of the address
                // actually sent, which may be the property or garage state.
                CreateZeroQuote("Unauthorized to quote at this time. Username and/or password may be invalid or you might not have access to quoting from the submitted policy address state: " + policyAddrState + ". Please verify credentials and the Mailing/Property Address and try again.");
                result = "Error from VIP Quote";
                valid = false;
                // Returning here keeps the base handler from processing the same response a second
                // time.
                return;
            }
            else if (response?.StatusDescription == "Unprocessable Entity")
            {
                // Stays null if the body can't be parsed, and that routes the response to the base
                // handler below.
                ErrorResponse errorResponse = null;

                try
                {
                    // If parsing fails, errorResponse stays null, and the base handler gets the
                    // response instead.
                    errorResponse = ErrorResponse.FromJson(response?.Content);
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while trying to parse a Validation Failure: " + ex.Message, LogFileName);
                }

                if (errorResponse != null)
                {
                    // Only an exact "Validation Failed" message enters the branch. Any other 422
                    // message goes to the base handler.
                    string message = errorResponse?.Message;

                    // Only the primary driver's first-licensed-age error is passed to the agent.
                    // Any other validation failure shows the generic support message.
                    if (errorResponse?.PublicContext != null && message == "Validation Failed")
                    {
                        // Any missing level in this chain gives null, which falls to the generic
                        // support message. For a non-empty list, only its first entry is used.
                        string priDriverValErr = errorResponse?.PublicContext?.Errors?.PrimaryDriver?.License?.FirstLicensedAge?.FirstOrDefault();

                        if (!string.IsNullOrWhiteSpace(priDriverValErr))
                            message = "For the Primary Driver: " + priDriverValErr;
                        else
                            message = "There was a Validation Error, please report this to support.";

                        CreateZeroQuote(message);
                        result = "Error from VIP Quote";
                        valid = false;
                        return;
                    }
                }
            }

            // This runs for every response not already handled above, including 422 responses that
            // aren't "Validation Failed".
            base.ParseForStandardErrors(response, overrideZeroQuote);
        }

        /// <summary>
        /// Each failure ends in a zero quote with valid set to false, and result tells them apart:
        /// "No Response" for a blank or unparsable body, "Error" for carrier stops, "No Premium"
        /// for a missing or zero total. Only the success path fills AQ and calls CreateQuote.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("Response was blank", LogFileName);
                CreateZeroQuote("There was no response returned from the carrier, please try again in a few minutes");
                valid = false;
                result = "No Response";

                return;
            }

            Response resp = null;

            try
            {
                // Any parse exception is caught just below and treated the same as a blank body.
                resp = Response.FromJson(rContent);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Unable to parse response: " + ex.Message, LogFileName);
                CreateZeroQuote("There was no response returned from the carrier, please try again in a few minutes");
                valid = false;
                result = "No Response";

                return;
            }

            // Both may be null. They are still passed to the zero quotes below, so the agent gets
            // the return URL and quote number whenever the carrier sent them.
            string agentReturnURL = resp?.AgentReturnUrl;
            string quoteNumber = resp?.QuoteNumber;

            // If the response holds both a stop and premiums, the stop takes precedence, and no
            // quote is made.
            if(CheckForError(resp, out string error))
            {
                // The accumulated aqMessages are passed as the third argument here, while the
                // no-premium path below passes an empty string.
                CreateZeroQuote(error, quoteNumber, aqMessages, agentReturnURL);
                valid = false;
                result = "Error";
            }
            else
            {
                // The premium shown is the six-month equal-payment plan, premium plus fees. For
                // example, 540.00 + 12.00 shows 552. If that plan is missing, GetPaymentPlan falls
                // back to the first plan it finds.
                PaymentPlan modPaymentPlan = GetPaymentPlan(resp, "six_monthly_equal_payment_cc");
                // If either part is null, the nullable sum is null. A missing fee amount therefore
                // counts as no premium.
                double? premium = modPaymentPlan?.TotalPremiumAmount + modPaymentPlan?.TotalFeesAmount;

                // A zero total counts as no premium, the same as a missing one.
                if (premium == null || premium == 0)
                {
                    Logging.writeLog("No premium", LogFileName);
                    CreateZeroQuote("There was no premium returned from the carrier.", quoteNumber, "", agentReturnURL);
                    valid = false;
                    result = "No Premium";

                    return;
                }

                // This is a second lookup. If there are no payment plans at all, it returns null,
                // and the pay-in-full text is skipped.
                PaymentPlan paidInFull = GetPaymentPlan(resp, "full_pay_cc");

                // Since the lookup falls back to the first plan, the full-pay figure can be the
                // same plan as above when "full_pay_cc" is missing. A null fee makes the sum null,
                // and string.Format then prints an empty amount.
                if (paidInFull != null && paidInFull?.TotalPremiumAmount != null)
                    addDesc += string.Format("Pay in Full Premium: ${0} ", paidInFull?.TotalPremiumAmount + paidInFull?.TotalFeesAmount);

                // The coverage summary is built from the same plan as the displayed premium.
                GetResponseCoverages(modPaymentPlan);

                // double.ToString uses the current culture and drops trailing zeros. For example,
                // 552.50 shows as "552.5".
                AQ.PremiumText = premium?.ToString();
                AQ.PolicyId = quoteNumber;
                AQ.urlQuote = agentReturnURL;

                // Called only after the premium, quote number and return URL are set on AQ.
                CreateQuote();
            }
        }

        /// <summary>
        /// Writes a plain-text coverage summary into aqMessages: one policy block, then one block
        /// per vehicle. Each line is added only when its formatter returns non-blank text.
        /// </summary>
        private void GetResponseCoverages(PaymentPlan paymentPlan)
        {
            aqMessages += "Policy Coverages:" + Environment.NewLine;

            // Policy-level coverages are read from the first vehicle's premium only. The loop
            // below lists each vehicle's own coverages.
            List<Premium> premiums = paymentPlan?.Premiums;
            // Stays null when the plan has no premiums. The formatters then return "", and no
            // policy coverage lines are written.
            Premium firstPremium = premiums?.FirstOrDefault();

            // Each formatter returns "" for a null coverage, so coverages missing from the
            // response simply produce no line.
            string bi = FormatRespLimitCoverage(firstPremium?.BodilyInjury);
            string pd = FormatRespLimitCoverage(firstPremium?.PropertyDamage);
            string med = FormatRespLimitCoverage(firstPremium?.MedicalPayments);
            string pip = FormatRespPackageCoverage(firstPremium?.PersonalInjuryProtection);
            string umBI = FormatRespLimitCoverage(firstPremium?.UiumBodilyInjury);

            if (!string.IsNullOrWhiteSpace(bi))
                aqMessages += "Bodily Injury: " + bi + Environment.NewLine;
            if (!string.IsNullOrWhiteSpace(pd))
                aqMessages += "Property Damage: " + pd + Environment.NewLine;
            if (!string.IsNullOrWhiteSpace(med))
                aqMessages += "Medical Payments: " + med + Environment.NewLine;
            if (!string.IsNullOrWhiteSpace(pip))
                aqMessages += "Personal Injury Protection: " + pip + Environment.NewLine;
            if (!string.IsNullOrWhiteSpace(umBI))
                aqMessages += "Uninsured/Underinsured Motorist Bodily Injury: " + umBI + Environment.NewLine;

            // A blank line separates the policy block from the vehicle blocks.
            aqMessages += Environment.NewLine;

            aqMessages += "Vehicle Coverages:" + Environment.NewLine;

            // A plan with no Premiums list makes this loop throw on null.
            foreach (Premium vehPremium in premiums)
            {
                // The year, make and model come from the carrier's response. The request itself
                // only sent the VIN.
                VehicleIdentification vehIDKeys = vehPremium?.VehicleIdentification;
                // The newline fills the fourth placeholder, so every vehicle header ends in a
                // space before the line break.
                aqMessages += string.Format("Vehicle: {0} {1} {2} {3}", vehIDKeys?.Year, vehIDKeys?.Make, vehIDKeys?.Model, Environment.NewLine);

                // These locals hide the fields of the same names. The fields are not touched here.
                string comp = FormatRespDeductibleCoverage(vehPremium?.Comprehensive);
                string coll = FormatRespDeductibleCoverage(vehPremium?.Collision);
                string rental = FormatRespLimitCoverage(vehPremium?.Rental);
                string roadside = FormatRespLimitCoverage(vehPremium?.Roadside);
                string rideshare = FormatRespWaiverCoverage(vehPremium?.Rideshare);
                string oem = FormatRespWaiverCoverage(vehPremium?.Oem);
                string umPD = FormatRespLimitCoverage(vehPremium?.UninsuredMotoristPropertyDamage);

                if (!string.IsNullOrWhiteSpace(comp))
                    aqMessages += "Comprehensive: " + comp + Environment.NewLine;
                if (!string.IsNullOrWhiteSpace(coll))
                    aqMessages += "Collision: " + coll + Environment.NewLine;
                if (!string.IsNullOrWhiteSpace(rental))
                    aqMessages += "Rental: " + rental + Environment.NewLine;
                if (!string.IsNullOrWhiteSpace(roadside))
                    aqMessages += "Roadside/Towing: " + roadside + Environment.NewLine;
                if (!string.IsNullOrWhiteSpace(rideshare))
                    aqMessages += "Rideshare: " + rideshare + Environment.NewLine;
                if (!string.IsNullOrWhiteSpace(oem))
                    aqMessages += "OEM: " + oem + Environment.NewLine;
                if (!string.IsNullOrWhiteSpace(umPD))
                    aqMessages += "Uninsured Motorist Property Damage: " + umPD + Environment.NewLine;

                aqMessages += Environment.NewLine;
            }
        }

        /// <summary>
        /// The results are stored in fields. CreatePolicyCoverages wraps them in key objects later,
        /// when the request is built.
        /// </summary>
        private void SetPolicyCoverages()
        {
            // Each mapper reads the state field. It has to be set first, or every key comes back
            // null and is left out.
            bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);
            propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
            pip = GetPIPCoverage(autoPolicy.PIPCoverge);
            medPM = GetMedicalPayment(autoPolicy.MedicalPayments);
            uninsuredMotoristBI = GetUninsuredMotoristBodilyInjury(autoPolicy.UninsuredMotorist);
            // The UMPD policy key depends on the UMBI result. In GA, a waived UMBI ("") forces
            // UMPD to be waived too.
            uninsuredMotoristPDPolicy = GetUninsuredMotoristPropertyDamagePolicy(autoPolicy.PropertyDamage, uninsuredMotoristBI);
        }

        /// <summary>
        /// First the submitted date is adjusted for this carrier's rules, and then it is converted
        /// from middle-endian to big-endian form.
        /// </summary>
        private string GetEffectiveDate(string submitted)
        {
            return CF.ConvertDateFromMiddleEndianToBigEndian(CF.DateSetPolicyEffectiveDate(submitted, CarrierName));
        }

        /// <summary>
        /// Every input gives 6, so no term other than 6 months is ever sent. A 12-month term adds a
        /// note for the agent.
        /// </summary>
        private int GetTermLength(string submitted)
        {
            // Only "12" gets the agent note. Any other value, including null, returns 6 without a
            // note.
            switch(submitted)
            {
                case "6":
                    return 6;
                case "12":
                    aqMessages += "6 months is the max policy term length accepted by the carrier. Sending Policy Term as 6 Months." + Environment.NewLine + Environment.NewLine;
                    return 6;
                default:
                    return 6;
            }
        }

        /// <summary>
        /// Anything outside I–IV, Sr. and Jr. maps to an empty string, professional titles
        /// included.
        /// </summary>
        private string GetNameSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                    return "I";
                case "II":
                    return "II";
                case "III":
                    return "III";
                case "IV":
                    return "IV";
                // Periods are removed, so "Sr." and "Jr." become "Sr" and "Jr". Roman numerals
                // pass through unchanged.
                case "Sr.":
                    return "Sr";
                case "Jr.":
                    return "Jr";
                case "Esq.":
                case "D.D.S":
                case "D.D.S.":
                case "M.D.":
                case "Ph.D.":
                default:
                    return "";
            }
        }

        /// <summary>
        /// The switch is case-sensitive, so "female" in lower case is also sent as male.
        /// </summary>
        private string GetGender(string Submitted)
        {
            switch (Submitted)
            {
                // Any value that isn't "Female", including null and empty, is sent as male.
                case "Male":
                default:
                    return "male";
                case "Female":
                    return "female";
            }
        }

        /// <summary>
        /// "Domestic Partner" gets the carrier's longer key, "domestic_partnership". Every other
        /// recognized value is just lower-cased.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                // Unknown values default to single.
                case "Single":
                default:
                    return "single";
                case "Married":
                    return "married";
                case "Widowed":
                    return "widowed";
                case "Divorced":
                    return "divorced";
                case "Separated":
                    return "separated";
                case "Domestic Partner":
                    return "domestic_partnership";
            }
        }

        /// <summary>
        /// The named insured becomes "applicant". Parents and any unrecognized value become
        /// "other_relative", and employees and "Other" become "non_relative".
        /// </summary>
        private string GetDriverRelationship(string Submitted)
        {
            switch(Submitted)
            {
                case "Insured":
                    return "applicant";
                case "Spouse":
                    return "spouse";
                case "Child":
                    return "child";
                case "Parent":
                case "Relative":
                    return "other_relative";
                case "Domestic Partner":
                    return "partner";
                case "Employee":
                case "Other":
                    return "non_relative";
                default:
                    return "other_relative";
            }
        }

        /// <summary>
        /// "Some College - No Degree" is sent as high_school, the same as unknown values, because
        /// the table has no separate key for it.
        /// </summary>
        private string GetEducationLevel(string Submitted)
        {
            switch(Submitted)
            {
                case "No High School Diploma":
                    return "elementary";
                case "Vocational/Technical Degree":
                    return "vocational_certificate";
                case "Some College - No Degree":
                case "High School Diploma":
                    return "high_school";
                case "Associates Degree":
                    return "associates_degree";
                case "Bachelors":
                    return "bachelors_degree";
                case "Masters":
                    return "masters_degree";
                case "Phd":
                    return "doctorate_degree";
                case "Medical Degree":
                    return "medical_doctor";
                case "Law Degree":
                    return "law_degree";
                default:
                    return "high_school";
            }
        }

        /// <summary>
        /// Only these three exact values count as international. Every other value, including null,
        /// is sent as "usa".
        /// </summary>
        private string GetLicenseRegion(string state)
        {
            if(state == "Mexico" || state == "Canada" || state == "International")
                return "international";
            else
                return "usa";
        }

        /// <summary>
        /// International licenses get an empty state. US states go through the abbreviation lookup
        /// used elsewhere in this class.
        /// </summary>
        private string GetLicenseState(string state)
        {
            if (state == "Mexico" || state == "Canada" || state == "International")
                return "";
            else
                return CF.GetAbrevFromState(state);
        }

        /// <summary>
        /// "Not Licensed" shares "unknown" with any unrecognized status, so the carrier can't tell
        /// them apart.
        /// </summary>
        private string GetLicenseStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Valid":
                    return "active";
                case "Permit":
                    return "learner";
                case "Expired":
                    return "expired";
                case "Suspended":
                    return "suspended";
                case "Cancelled":
                    return "cancelled";
                case "Not Licensed":
                    return "unknown";
                case "Permanently Revoked":
                    return "revoked";
                default:
                    return "unknown";
            }
        }

        private string GetMilitaryGrade(string submitted)
        {
            switch (submitted)
            {
                // Each enlisted band is sent as the top grade of its range, so E1-4 becomes "E-4".
                // Any value not in this list returns null, which GetMilitaryService reads as not a
                // service member.
                case "Enlisted Military Personnel (E1-4)":
                    return "E-4";
                case "NCO (E5-9)":
                    return "E-9";
                case "Officer-Commissioned":
                case "Officer-Warrant":
                    return "Other";
                default:
                    return null;
            }
        }

        private bool DoesDriverMatchClient(Driver driver)
        {
            // The names are compared in upper case as first name, middle initial and last name.
            // The double-space replace makes a missing middle name line up, for example "JOHN
            // DOE" becomes "JOHN DOE". Only the driver who matches the client gets contact and
            // homeownership details.
            string clientName = (client.NameFirst + " " + GetInitial(client.NameMiddle) + " " + client.NameLast).Replace("  ", " ").ToUpper();
            // With a null driver, the built name is a single space, which only matches a client
            // whose names are all blank.
            string driverName = (driver?.NameFirst + " " + GetInitial(driver?.NameMiddle) + " " + driver?.NameLast).Replace("  ", " ").ToUpper();

            return driverName == clientName;
        }

        /// <summary>
        /// Only the first character is kept and upper-cased. A middle name that begins with a space
        /// yields "" after the Trim.
        /// </summary>
        private string GetInitial(string middleName)
        {
            if (string.IsNullOrWhiteSpace(middleName))
                return "";
            else
                return middleName.Substring(0, 1).ToUpper().Trim();
        }

        /// <summary>
        /// No filing returns null rather than an empty list. A filing returns a one-entry list with
        /// the carrier's key.
        /// </summary>
        private List<string> GetSpecialFiling(string submitted)
        {
            switch (submitted)
            {
                case "No":
                    return null;
                case "SR-22 Required":
                    return new List<string> { "has_sr22" };
                case "FR-44 Required":
                    return new List<string> { "has_fr44" };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Unrecognized or missing residence types, including null, are sent as "decline". Only
        /// "own" makes GetDrivers mark the client as a homeowner.
        /// </summary>
        private string GetResidenceOwnershipType(string Submitted)
        {
            switch (Submitted)
            {
                case "Home (owned)":
                case "Condo (owned)":
                    return "own";
                case "Apartment":
                case "Rental Home/Condo":
                    return "rent";
                case "Mobile Home":
                case "Live With Parents":
                case "Other":
                    return "other";
                default:
                    return "decline";
            }
        }

        /// <summary>
        /// This reads the same ResidenceType field as GetResidenceOwnershipType but maps it to a
        /// structure type. Rentals and unknowns become "other".
        /// </summary>
        private string GetResidenceType(string Submitted)
        {
            switch (Submitted)
            {
                case "Home (owned)":
                    return "home";
                case "Condo (owned)":
                    return "condo";
                case "Apartment":
                    return "apartment";
                case "Rental Home/Condo":
                case "Mobile Home":
                case "Live With Parents":
                case "Other":
                    return "other";
                default:
                    return "other";
            }
        }

        /// <summary>
        /// The result is a string of months, and callers turn it back into an int. A blank input
        /// gives "0".
        /// </summary>
        private string ConvertYearsToMonths(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return "0";
            else
            {
                // Only the digits are kept before the years are multiplied by 12. For example, "3
                // years" becomes 36.
                int years = CF.ConvertStringToInteger(CF.GetNumbersOnly(submitted));
                return (years * 12).ToString();
            }
        }

        /// <summary>
        /// A blank carrier name is sent as the literal "None".
        /// </summary>
        private string GetCurrentCarrierName(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return "None";
            else
                return submitted;
        }

        /// <summary>
        /// Limits are mapped to the nearest key that state supports, and blank or "No Coverage"
        /// falls to the state minimum key. Any state other than TX or GA returns null, so the
        /// coverage is left out.
        /// </summary>
        private string GetBodilyInjury(string Submitted)
        {
            // TX has no key below thirty_sixty, so every lower limit, blank and "No Coverage" are
            // raised to it.
            if (state == "TX")
            {
                switch (Submitted)
                {
                    case "":
                    case "No Coverage":
                    case "10/20":
                    case "15/30":
                    case "25/50":
                    case "30/60":
                        return "thirty_sixty";
                    case "50/100":
                    case "50 CSL":
                        return "fifty_one_hundred";
                    case "100/300":
                    case "100 CSL":
                        return "one_hundred_three_hundred";
                    case "250/500":
                        return "three_hundred_five_hundred";
                    case "300 CSL":
                        return "three_hundred_three_hundred";
                    case "500 CSL":
                        return "five_hundred_five_hundred";
                    default:
                        return "thirty_sixty";
                }
            }
            else if (state == "GA")
            {
                // GA's floor is twenty_five_fifty. "30/60" has no GA key, so it rounds up to
                // fifty_one_hundred.
                switch (Submitted)
                {
                    case "":
                    case "No Coverage":
                    case "10/20":
                    case "15/30":
                    case "25/50":
                        return "twenty_five_fifty";
                    case "30/60":
                    case "50/100":
                    case "50 CSL":
                        return "fifty_one_hundred";
                    case "100/300":
                    case "100 CSL":
                        return "one_hundred_three_hundred";
                    case "250/500":
                        return "two_fifty_five_hundred";
                    case "300 CSL":
                        return "three_hundred_three_hundred";
                    case "500 CSL":
                        return "five_hundred_five_hundred";
                    default:
                        return "twenty_five_fifty";
                }
            }

            // For any state other than TX or GA, the key is null and bodily injury is left out of
            // the request.
            return null;
        }

        /// <summary>
        /// This maps the prior policy's limits, which can be lower than the new policy's. That is
        /// why this table doesn't rely on the state minimums the other mappers use.
        /// </summary>
        private string GetPriorBodilyInjury(string Submitted)
        {
            // This table doesn't depend on state. Blank and "No Coverage" map to "unknown" rather
            // than to a minimum.
            switch (Submitted)
            {
                case "":
                case "No Coverage":
                    return "unknown";
                case "10/20":
                    return "min_limits";
                case "15/30":
                    return "fifteen_thirty";
                case "25/50":
                    return "twenty_five_fifty";
                case "30/60":
                    return "thirty_sixty";
                case "50/100":
                    return "fifty_one_hundred";
                case "50 CSL":
                    return "fifty_fifty";
                case "100/300":
                    return "one_hundred_three_hundred";
                case "100 CSL":
                    return "one_hundred_one_hundred";
                case "250/500":
                    return "two_hundred_three_hundred_or_greater";
                case "300 CSL":
                    return "three_hundred_three_hundred";
                case "500 CSL":
                    return "five_hundred_five_hundred";
                default:
                    return "unknown";
            }
        }

        /// <summary>
        /// There is no empty-string case, so a blank limit falls to the default and is sent as the
        /// state minimum.
        /// </summary>
        private string GetPropertyDamage(string Submitted)
        {
            // TX tops out at one_hundred_thousand, so 250000 and 500000 are sent as 100000.
            if (state == "TX")
            {
                switch (Submitted)
                {
                    case "State Minimum":
                    case "10000":
                    case "15000":
                    case "25000":
                        return "twenty_five_thousand";
                    case "50000":
                        return "fifty_thousand";
                    case "100000":
                    case "250000":
                    case "500000":
                        return "one_hundred_thousand";
                    default:
                        return "twenty_five_thousand";
                }
            }
            else if (state == "GA")
            {
                // GA has keys up to five hundred thousand, so these higher limits keep their own
                // values.
                switch (Submitted)
                {
                    case "State Minimum":
                    case "10000":
                    case "15000":
                    case "25000":
                        return "twenty_five_thousand";
                    case "50000":
                        return "fifty_thousand";
                    case "100000":
                        return "one_hundred_thousand";
                    case "250000":
                        return "two_hundred_fifty_thousand";
                    case "500000":
                        return "five_hundred_thousand";
                    default:
                        return "twenty_five_thousand";
                }
            }

            return null;
        }

        /// <summary>
        /// PIP is only sent for TX. For TX, "No Coverage" maps to opt_4, and an unknown value maps
        /// to mand_min.
        /// </summary>
        private string GetPIPCoverage(string Submitted)
        {
            // Any state other than TX gets null, and PIP is left out entirely.
            if (state == "TX")
            {
                switch (Submitted)
                {
                    case "":
                    case "No Coverage":
                        return "opt_4";
                    case "2500":
                        return "mand_min";
                    case "5000":
                        return "opt_2";
                    case "10000":
                    case "25000":
                        return "opt_3";
                    default:
                        return "mand_min";
                }
            }

            return null;
        }

        /// <summary>
        /// An empty string means waived: GetLimitKey marks it Waived. Null means the coverage isn't
        /// sent at all.
        /// </summary>
        private string GetUninsuredMotoristBodilyInjury(string Submitted)
        {
            // Unlike the bodily injury table, this one also accepts "500/500". Blank and "No
            // Coverage" return "", which is sent as waived rather than raised to a minimum.
            if (state == "TX")
            {
                switch (Submitted)
                {
                    case "":
                    case "No Coverage":
                        return "";
                    case "10/20":
                    case "15/30":
                    case "25/50":
                    case "30/60":
                        return "thirty_sixty";
                    case "50/100":
                    case "50 CSL":
                        return "fifty_one_hundred";
                    case "100/300":
                    case "100 CSL":
                        return "one_hundred_three_hundred";
                    case "250/500":
                        return "three_hundred_five_hundred";
                    case "300 CSL":
                        return "three_hundred_three_hundred";
                    case "500/500":
                    case "500 CSL":
                        return "five_hundred_five_hundred";
                    default:
                        return "thirty_sixty";
                }
            }
            else if (state == "GA")
            {
                switch (Submitted)
                {
                    case "":
                    case "No Coverage":
                        return "";
                    case "10/20":
                    case "15/30":
                    case "25/50":
                        return "twenty_five_fifty";
                    case "30/60":
                    case "50/100":
                    case "50 CSL":
                        return "fifty_one_hundred";
                    case "100/300":
                    case "100 CSL":
                        return "one_hundred_three_hundred";
                    case "250/500":
                        return "two_fifty_five_hundred";
                    case "300 CSL":
                        return "three_hundred_three_hundred";
                    case "500/500":
                    case "500 CSL":
                        return "five_hundred_five_hundred";
                    default:
                        return "twenty_five_fifty";
                }
            }

            return null;
        }

        /// <summary>
        /// In GA, UMPD is set at the policy level and needs UMBI. In TX, the vehicle-level method
        /// below is used, and this one returns null.
        /// </summary>
        private string GetUninsuredMotoristPropertyDamagePolicy(string submitted, string umbi)
        {
            // The submitted value is the policy's property damage limit, passed in by
            // SetPolicyCoverages.
            if (state == "GA")
            {
                if (string.IsNullOrWhiteSpace(umbi))
                    return "";

                // The default here is "", so a limit with no GA key, for example "250000", is sent
                // as waived.
                switch (submitted)
                {
                    case "":
                        return "";
                    case "State Minimum":
                    case "7500":
                    case "10000":
                    case "15000":
                    case "20000":
                    case "25000":
                        return "twenty_five_thousand_two_fifty";
                    case "50000":
                        return "fifty_thousand_two_fifty";
                    case "100000":
                        return "one_hundred_thousand_two_fifty";
                    case "200000":
                        return "two_fifty_thousand_two_fifty";
                    default:
                        return "";
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike the GA version, an unrecognized limit here defaults to the lowest key instead of
        /// waived. A blank value is still sent as waived.
        /// </summary>
        private string GetUninsuredMotoristPropertyDamageVehicle(string submitted)
        {
            if (state == "TX")
            {
                switch (submitted)
                {
                    case "":
                        return "";
                    case "State Minimum":
                    case "7500":
                    case "10000":
                    case "15000":
                    case "20000":
                    case "25000":
                        return "twenty_five_thousand_two_fifty";
                    case "50000":
                        return "fifty_thousand_two_fifty";
                    case "100000":
                    case "200000":
                        return "one_hundred_thousand_two_fifty";
                    default:
                        return "twenty_five_thousand_two_fifty";
                }
            }

            return null;
        }

        /// <summary>
        /// A value of "None" is sent as waived. Any other unknown value gets the state's lowest
        /// key.
        /// </summary>
        private string GetMedicalPayment(string Submitted)
        {
            // Only the exact text "None" is waived. A blank value isn't matched, so it falls to
            // the state's lowest key.
            if (state == "TX")
            {
                switch (Submitted)
                {
                    case "None":
                        return "";
                    case "500":
                        return "five_hundred";
                    case "1000":
                        return "one_thousand";
                    case "2000":
                    case "2500":
                        return "twenty_five_hundred";
                    case "5000":
                        return "five_thousand";
                    case "10000":
                    case "15000":
                    case "25000":
                    case "50000":
                    case "100000":
                        return "ten_thousand";
                    default:
                        return "five_hundred";
                }
            }
            else if (state == "GA")
            {
                // Some GA amounts round up to the next key. For example, "2500" is sent as
                // three_thousand and "500" as one_thousand.
                switch (Submitted)
                {
                    case "None":
                        return "";
                    case "500":
                    case "1000":
                        return "one_thousand";
                    case "2000":
                        return "two_thousand";
                    case "2500":
                        return "three_thousand";
                    case "5000":
                        return "five_thousand";
                    case "10000":
                    case "15000":
                    case "25000":
                    case "50000":
                    case "100000":
                        return "ten_thousand";
                    default:
                        return "one_thousand";
                }
            }

            return null;
        }

        /// <summary>
        /// Blank, "0" and "No Coverage" mean waived. An unrecognized amount defaults to a 100
        /// deductible.
        /// </summary>
        public string GetComprehensive(string Submitted)
        {
            // For example, "750" has no case, so it is sent as one_hundred. The result feeds the
            // comp gate used by rental, roadside, rideshare and OEM.
            switch (Submitted)
            {
                case "":
                case "No Coverage":
                case "0":
                    return "";
                case "50":
                    return "fifty";
                case "100":
                    return "one_hundred";
                case "200":
                    return "two_hundred";
                case "250":
                    return "two_fifty";
                case "500":
                    return "five_hundred";
                case "1000":
                    return "one_thousand";
                default:
                    return "one_hundred";
            }
        }

        /// <summary>
        /// Collision uses the same table as comprehensive. A blank result here waives rideshare and
        /// OEM, and in TX roadside, and in GA rental.
        /// </summary>
        public string GetCollision(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No Coverage":
                case "0":
                    return "";
                case "50":
                    return "fifty";
                case "100":
                    return "one_hundred";
                case "200":
                    return "two_hundred";
                case "250":
                    return "two_fifty";
                case "500":
                    return "five_hundred";
                case "1000":
                    return "one_thousand";
                default:
                    return "one_hundred";
            }
        }

        /// <summary>
        /// Rental needs comprehensive in TX, and both comprehensive and collision in GA. When the
        /// requirement isn't met, rental is sent as waived and the agent is told why.
        /// </summary>
        private string GetRental(string Submitted, string comp, string coll)
        {
            // In TX only comprehensive is required. A missing collision doesn't stop rental.
            if (state == "TX")
            {
                if (string.IsNullOrWhiteSpace(comp))
                {
                    aqMessages += "Rental requires Comprehensive. Submitted as Waived." + Environment.NewLine + Environment.NewLine;
                    return "";
                }
                
                // An unrecognized rental option defaults to the middle key, not to waived.
                switch (Submitted)
                {
                    case "":
                    case "No Coverage":
                        return "";
                    case "20/600":
                        return "twenty_six_hundred";
                    case "30/900":
                        return "thirty_five_ten_fifty";
                    case "40/1200":
                        return "fourty_five_thirteen_fifty";
                    case "50/1500":
                        return "fifty_fifteen_hundred";
                    default:
                        return "thirty_five_ten_fifty";
                }
            }
            else if (state == "GA")
            {
                // The waive note is added once per vehicle, so two vehicles without physical
                // damage coverage add the note twice.
                if (string.IsNullOrWhiteSpace(comp) || string.IsNullOrWhiteSpace(coll))
                {
                    aqMessages += "Rental requires both Comprehensive and Collision. Submitted as Waived." + Environment.NewLine + Environment.NewLine;
                    return "";
                }

                switch (Submitted)
                {
                    case "":
                    case "No Coverage":
                        return "";
                    case "20/600":
                    case "30/900":
                        return "thirty_nine_hundred";
                    case "40/1200":
                        return "fourty_twelve_hundred";
                    case "50/1500":
                        return "fifty_fifteen_hundred";
                    default:
                        return "thirty_nine_hundred";
                }
            }

            // Any state other than TX or GA gets null, and rental is left out.
            return null;
        }

        /// <summary>
        /// This has to agree with GetCurrentInsuranceStatus. A blank value and the lapse cases
        /// count as not insured, and any unrecognized text counts as insured.
        /// </summary>
        private bool GetCurrentlyInsured(string Submitted)
        {
            // "Continuous Insurance - 6+ months" and any other text, including null, count as
            // insured. Only the blank and lapse cases don't.
            switch (Submitted)
            {
                case "":
                    return false;
                case "Continuous Insurance - 6+ months":
                    return true;
                case "Lapse within last 30 days - 7 days or less":
                case "Lapse within last 30 days - 8 to 14 days":
                case "Lapse within last 30 days - 15 to 30 days":
                case "More than 30 days lapse in last 6 months":
                case "No Prior Insurance":
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// This sets lapseDaysMin and lapseDaysMax as a side effect. Lapse cases return a null key
        /// so that the day range is what gets sent. The "more than 30" case sets only a minimum of
        /// 30 and leaves the maximum null.
        /// </summary>
        private string GetCurrentInsuranceStatus(string Submitted)
        {
            // Only called when GetCurrentlyInsured returned false. A blank or "No Prior Insurance"
            // value gives "never" and leaves the day range null.
            switch (Submitted)
            {
                case "":
                    return "never";
                case "Continuous Insurance - 6+ months":
                    return null;
                case "Lapse within last 30 days - 7 days or less":
                    // The fields are only ever written, never cleared, so they keep these values
                    // for the rest of the object's life.
                    lapseDaysMin = 1;
                    lapseDaysMax = 7;

                    return null;
                case "Lapse within last 30 days - 8 to 14 days":
                    lapseDaysMin = 8;
                    lapseDaysMax = 14;

                    return null;
                case "Lapse within last 30 days - 15 to 30 days":
                    lapseDaysMin = 15;
                    lapseDaysMax = 30;

                    return null;
                case "More than 30 days lapse in last 6 months":
                    lapseDaysMin = 30;

                    return null;
                case "No Prior Insurance":
                    return "never";
                default:
                    return "never";
            }
        }

        /// <summary>
        /// Commuting to work or school both become "commute". Anything unknown is sent as pleasure
        /// use.
        /// </summary>
        private string GetVehicleUse(string Submitted)
        {
            switch (Submitted)
            {
                case "Business":
                    return "business";
                case "Farming":
                    return "farm";
                case "Pleasure":
                    return "pleasure";
                case "To Work":
                case "To School":
                    return "commute";
                default:
                    return "pleasure";
            }
        }

        /// <summary>
        /// A lien is reported as "financed". Unknown values, including null, are sent as owned.
        /// </summary>
        private string GetOwnershipStatus(string Submitted)
        {
            switch(Submitted)
            {
                case "Owned":
                    return "owned";
                case "Leased":
                    return "leased";
                case "Lien":
                    return "financed";
                default:
                    return "owned";
            }
        }

        /// <summary>
        /// VIN etching has no carrier key, so it is sent as "none", the same as unknown values.
        /// </summary>
        public string GetAntiTheft(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "none";
                case "Vehicle Recovery System":
                    return "recovery";
                case "Active":
                    return "active_disable";
                case "Alarm Only":
                    return "alarm";
                case "Passive":
                    return "passive_disable";
                case "Both Active and Passive":
                    // The pipe joins two options. GetAntiTheftOptions splits it into two list
                    // entries.
                    return "active_disable|passive_disable";
                case "VIN# Etching":
                    return "none";
                default:
                    return "none";
            }
        }

        /// <summary>
        /// This returns the Waived flag, so true means no roadside coverage. In TX, roadside is
        /// also waived when either physical-damage coverage is missing.
        /// </summary>
        public bool? GetTowingRoadside(string Submitted, string comp, string coll)
        {
            // TX waives roadside when either deductible is missing. GA skips that check and goes
            // straight to the switch.
            if (state == "TX")
            {
                if (string.IsNullOrWhiteSpace(comp) || string.IsNullOrWhiteSpace(coll))
                    return true;
            }

            // A blank value isn't matched and falls to the default, so roadside is waived unless
            // one of the listed limits is chosen. For example, "Unlimited" gives false, meaning
            // not waived.
            switch (Submitted)
            {
                case "No Coverage":
                    return true;
                case "25":
                case "50":
                case "75":
                case "100":
                case "200":
                case "Unlimited":
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// This returns the Waived flag as well. Rideshare is always waived without both
        /// comprehensive and collision, and otherwise it is waived when the vehicle isn't used for
        /// rideshare.
        /// </summary>
        private bool? GetRideshare(bool Submitted, string comp, string coll)
        {
            // The rideshare flag comes from the vehicle's RideShare field, the same one sent as
            // IsUsedForRideshare.
            if (string.IsNullOrWhiteSpace(comp) || string.IsNullOrWhiteSpace(coll))
                return true;
            else
                return !Submitted;
        }

        /// <summary>
        /// In GA, OEM is left out completely. Otherwise, it is waived when comprehensive or
        /// collision is missing, or when the vehicle is less than 9 years old.
        /// </summary>
        private Waiver GetOEM(bool Submitted, int year, string comp, string coll)
        {
            // The starting value is the inverse of the endorsement flag. The checks below can only
            // turn it to true, never back to false.
            bool waived = !Submitted;

            if (state == "GA")
                return null;

            // For example, a vehicle CF reports as 5 years old is waived even when the endorsement
            // was asked for.
            if (string.IsNullOrWhiteSpace(comp) || string.IsNullOrWhiteSpace(coll) || (CF.GetYearsDifferenceFromYear(year.ToString()) < 9))
                waived = true;

            return new Waiver
            {
                Waived = waived
            };
        }

        /// <summary>
        /// Only accidents and comprehensive claims become accident types. Moving violations return
        /// "", so GetAccidents skips them, and GetDriverViolation handles them instead.
        /// </summary>
        private string GetAccidentType(string Submitted, string bdClaim, string pdClaim)
        {
            // For accidents, the type follows whichever claim text is present, with BI checked
            // first. For example, BI blank and PD "2000" gives property_damage, and both blank
            // give collision.
            switch (Submitted)
            {
                case "Accident - At Fault":
                case "Accident - Not At Fault":
                    if (!string.IsNullOrWhiteSpace(bdClaim))
                        return "bodily_injury";
                    else if (!string.IsNullOrWhiteSpace(pdClaim))
                        return "property_damage";
                    else
                        return "collision";
                case "Comprehensive Claim < $1000":
                case "Comprehensive Claim > $1000":
                    return "comprehensive";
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
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// This is the counterpart of GetAccidentType. Accidents and comprehensive claims return
        /// "", so GetViolations skips them.
        /// </summary>
        private string GetDriverViolation(string Submitted)
        {
            switch (Submitted)
            {
                case "Accident - At Fault":
                case "Accident - Not At Fault":
                case "Comprehensive Claim < $1000":
                case "Comprehensive Claim > $1000":
                    return "";
                case "Careless/Reckless driving":
                    return "reckless";
                case "Drag Racing":
                    return "speed_contest";
                case "Driving With A Suspended/Revoked License":
                    return "suspended_license";
                case "Failure To Report Accident":
                case "Leave Scene of Accident":
                    return "hit_and_run";
                case "Failure to stop for a school bus":
                    return "school_bus_pass";
                case "Felony Involving a Motor Vehicle":
                    return "felony";
                case "Improper child restraint":
                    return "no_child_restraint";
                case "Driving Under The Influence":
                    return "alcohol_violations";
                case "Open Container":
                    return "open_container";
                case "Other Major Violations":
                    return "other_major";
                case "Carpool violation":
                case "Failure to Yield":
                case "Failure to Obey Traffic Device":
                case "Following Too Closely":
                case "Improper Passing":
                case "Improper Turn":
                case "Other Minor Violation":
                case "Seat belt violation":
                case "Unsafe vehicle/equipment":
                    return "all_other";
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                    return "speeding_1_to_10";
                case "Speeding 11 - 15 Over Limit":
                case "Speeding 16 - 20 Over Limit":
                    return "speeding_other";
                case "Speeding 21+ Over Limit":
                    return "speeding_20_over";
                case "Vehicular Manslaughter":
                    return "manslaughter_homicide";
                case "Wrong way/wrong lane":
                    return "wrong_way";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Every accident and violation is sent as user-reported.
        /// </summary>
        private string GetViolationSource()
        {
            return "user_reported";
        }

        /// <summary>
        /// The claim amount comes from the general amount first, then BI, then PD. If it isn't a
        /// whole number, this returns false.
        /// </summary>
        private bool TryGetClaimAmt(DriverViolation driverViolation, out long claimAmt)
        {
            // For example, ClaimAmount blank and ClaimAmountBI "1500" gives 1500. Int64.TryParse
            // with default styles rejects "$" and commas, so "$1,500" returns false.
            string amt = driverViolation?.ClaimAmount;

            if (string.IsNullOrWhiteSpace(amt) && !string.IsNullOrWhiteSpace(driverViolation?.ClaimAmountBI))
                amt = driverViolation?.ClaimAmountBI;

            if (string.IsNullOrWhiteSpace(amt) && !string.IsNullOrWhiteSpace(driverViolation?.ClaimAmountPD))
                amt = driverViolation?.ClaimAmountPD;

            if (!Int64.TryParse(amt, out claimAmt))
                return false;

            return true;
        }

        private string GetGarageType(List<Garages> garages)
        {
            // Only the first garage on the property is used. Carports map to "unknown", and
            // unrecognized types map to attached.
            if (garages == null || garages?.Count < 1)
                return null;

            // A null Type matches no case, so it falls to the default and is sent as an attached
            // garage.
            Garages garage = garages[0];

            switch (garage.Type)
            {
                case "Attached":
                case "Built in":
                    return "attachedGarage";
                case "Detached":
                case "Detached w/ Living Area Above":
                    return "detachedGarage";
                case "Carport":
                case "Carport - 1 Wall":
                case "Carport - 1 Wall-Storage 4x6":
                case "Carport - 1 Wall-Storage 4x12":
                case "Carport - 1 Wall-Storage 4x16":
                case "Carport - 1 Wall-Storage 4x20":
                case "Carport - 2 Wall":
                case "Carport - 2 Wall-Storage 4x6":
                case "CarPort - 2 Wall-Storage 4x12":
                case "CarPort - 2 Wall-Storage 4x16":
                case "CarPort - 2 Wall-Storage 4x20":
                case "CarPort - 3 Wall":
                case "CarPort - 3 Wall-Storage 4x6":
                case "CarPort - 3 Wall-Storage 4x12":
                case "CarPort - 3 Wall-Storage 4x16":
                case "CarPort - 3 Wall-Storage 4x20":
                    return "unknown";
                default:
                    return "attachedGarage";
            }
        }

        // because their errors aren't very good or informative.
        private string ParseError(string submitted)
        {
            // The match ignores case because both sides are upper-cased. Any other text is shown
            // to the agent as the carrier sent it.
            if (string.IsNullOrWhiteSpace(submitted))
                return "";
            else if (submitted.ToUpper().Contains("PAYLOAD PROVIDED DOES NOT CONFORM TO SPECIFICATION"))
                return "The Clearcover VIP ran into an unexpected error and was unable to complete the quote. Please contact support to resolve this issue.";
            else
                return submitted;
        }

        /// <summary>
        /// Returns the address sent as the policy mailing address. The choice depends on the state
        /// field, so CarrierSpecificTranslator has to set state before calling this.
        /// </summary>
        private Clearcover.Address CreatePolicyAddress()
        {
            string addr = client.Address;
            string addr2 = client.Address2;
            string city = client.City;
            // Set before the checks below. When no fallback applies, the Unauthorized message
            // reports the mailing state.
            policyAddrState = CF.GetAbrevFromState(client.State);
            string zip = client.Zip;

            // A different address is only looked for when the mailing state differs from the
            // garaging state, or when the country isn't the United States. The property address is
            // tried first, then the first vehicle's garage address. If neither matches, the
            // mailing address is kept.
            if (policyAddrState != state || (!string.IsNullOrWhiteSpace(client?.Country) && client.Country != "United States"))
            {
                // The garage address is always looked up, even when the property-address branch
                // wins and the result goes unused.
                Auto vehAuto = autosList?.FirstOrDefault();

                Address vehAddr = vehAuto?.GetGarageAddress(client, ho);

                // The property address is only used when it differs from the mailing address,
                // ignoring case, and lies in the garaging state. For example, with mailing in FL,
                // property in TX and garaging in TX, the property address is sent.
                if (client.Address?.ToUpper() != ho.Address?.ToUpper() && CF.GetAbrevFromState(ho.State) == state)
                {
                    aqMessages += "Using Property Address as the Policy Address since the Mailing Address State didn\'t match the Garaging State." + Environment.NewLine + Environment.NewLine;

                    addr = ho.Address;
                    addr2 = ho.Address2;
                    city = ho.City;
                    policyAddrState = CF.GetAbrevFromState(ho.State);
                    zip = ho.Zip;
                }
                else if (CF.GetAbrevFromState(vehAddr?.State) == state)
                {
                    aqMessages += "Using first available Garaging Address that matches Garaging State." + Environment.NewLine + Environment.NewLine;

                    addr = vehAddr?.Line1;
                    addr2 = vehAddr?.Line2;
                    city = vehAddr?.City;
                    policyAddrState = CF.GetAbrevFromState(vehAddr?.State);
                    zip = vehAddr?.Zip;
                }
            }

            // A blank second line is sent as it is here. GetVehicles is where blank garage second
            // lines are turned into null.
            Clearcover.Address policyAddress = new Clearcover.Address
            {
                LineOne = addr,
                LineTwo = addr2,
                City = city,
                State = policyAddrState,
                ZipCode = zip
            };

            return policyAddress;
        }

        /// <summary>
        /// Called during CreateRequestObject, so it reads the keys SetPolicyCoverages stored
        /// earlier. A null field makes that coverage null, which leaves it out.
        /// </summary>
        private PolicyCoverages CreatePolicyCoverages()
        {
            return new PolicyCoverages
            {
                BodilyInjury = GetLimitKey(bodilyInjury),
                PropertyDamage = GetLimitKey(propertyDamage),
                PersonalInjuryProtection = GetPackageKey(pip),
                MedicalPayments = GetLimitKey(medPM),
                UninsuredMotoristBodilyInjury = GetLimitKey(uninsuredMotoristBI, autoPolicy.StackedCoverage),
                UnderinsuredMotoristBodilyInjury = GetLimitKey(uninsuredMotoristBI, autoPolicy.StackedCoverage),
                UninsuredMotoristPropertyDamage = GetLimitKey(uninsuredMotoristPDPolicy)
            };
        }

        private CurrentPolicy GetCurrentPolicy()
        {
            string expDate = null;
            int? length = null;
            // This decides which of the two CurrentPolicy shapes is sent. The value must agree
            // with GetCurrentInsuranceStatus for the lapse range to make sense.
            bool currentlyInsured = GetCurrentlyInsured(autoPolicy.CurrentlyInsured);

            // The expiration date and loyalty months are worked out for both branches but only
            // used when the applicant is insured.
            if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentExpirationDate))
                expDate = CF.ConvertDateFromMiddleEndianToBigEndian(autoPolicy.CurrentExpirationDate);

            // For example, "4" years becomes "48" and then 48 months.
            if (!string.IsNullOrWhiteSpace(autoPolicy.YearsWithCurrentCarrier))
                length = CF.ConvertStringToInteger(ConvertYearsToMonths(autoPolicy.YearsWithCurrentCarrier));

            // Lapse fields are only sent for uninsured applicants. The carrier, end date, loyalty
            // and prior limits are only sent for insured applicants.
            if (!currentlyInsured)
            {
                // This has to run before the object below reads lapseDaysMin and lapseDaysMax,
                // since it is what sets them.
                string unCurInsStatus = GetCurrentInsuranceStatus(autoPolicy.CurrentlyInsured);

                return new CurrentPolicy
                {
                    InsuranceStatus = new InsuranceStatus
                    {
                        IsCurrentlyInsured = currentlyInsured,
                        UninsuredDetail = new UserSubmittedUninsuredDetail
                        {
                            UninsuredDays = new UninsuredDays
                            {
                                UninsuredKey = unCurInsStatus,
                                UninsuredDaysMin = lapseDaysMin,
                                UninsuredDaysMax = lapseDaysMax
                            }
                        }
                    }
                };
            }
            else
            {
                // Proof of insurance is claimed whenever a current policy ID was entered, whatever
                // its value.
                return new CurrentPolicy
                {
                    ProofOfInsurance = !string.IsNullOrWhiteSpace(autoPolicy.CurrentPolicyID),
                    CurrentCarrierName = GetCurrentCarrierName(autoPolicy.CurrentCarrier),
                    PolicyEndDate = expDate,
                    CustomerLoyaltyInMonths = length,
                    InsuranceStatus = new InsuranceStatus
                    {
                        IsCurrentlyInsured = currentlyInsured
                    },
                    Policy = new CurrentPolicyCoverages
                    {
                        Coverages = new CurrentCoverages
                        {
                            BodilyInjury = new LimitEnum
                            {
                                Limit = GetPriorBodilyInjury(autoPolicy.PriorLiabilityLimits)
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Builds one carrier vehicle per auto, in list order. GetVehicleCoverages may add rental
        /// notes to aqMessages as it goes.
        /// </summary>
        private List<Vehicle> GetVehicles()
        {
            List<Vehicle> vehicles = new List<Vehicle>();

            foreach (Auto auto in autosList)
            {
                // Each vehicle's garage address is looked up separately, so vehicles can report
                // different garaging addresses.
                Address vehAddr = auto.GetGarageAddress(client, ho);
                string addr2 = vehAddr?.Line2;

                // A blank second line is sent as null rather than as an empty string.
                if (string.IsNullOrWhiteSpace(addr2))
                    addr2 = null;

                var vehAddress = new Clearcover.Address
                {
                    LineOne = vehAddr?.Line1,
                    LineTwo = addr2,
                    City = vehAddr?.City,
                    State = CF.GetAbrevFromState(vehAddr?.State),
                    ZipCode = vehAddr?.Zip
                };

                // Only the VIN identifies the vehicle. Year, make and model aren't sent, although
                // the response summary reads them back.
                Vehicle vehicle = new Vehicle
                {
                    VehicleIdentification = new VehicleIdentification
                    {
                        Vin = auto.VIN
                    },
                    Mileage = new Mileage
                    {
                        Annual = CF.ConvertStringToInteger(auto.AnnualMileage)
                    },
                    VehicleUsage = GetVehicleUse(auto.UseType),
                    OwnershipType = GetOwnershipStatus(auto.OwnershipStatus),
                    IsUsedForRideshare = auto.RideShare,
                    AntiTheft = GetAntiTheftOptions(auto.AntiTheft),
                    VehicleCoverages = GetVehicleCoverages(auto),
                    GaragingAddress = vehAddress,
                    MatchesPolicyAddress = vehAddr?.Line1?.ToUpper() == policyAddress?.LineOne?.ToUpper(),
                    ParkingType = parkingType,
                    ParkingDetails = new ParkingDetails
                    {
                        ParkingDuration = GetInStateDuration()
                    }
                };

                vehicles.Add(vehicle);
            }

            return vehicles;
        }

        /// <summary>
        /// Builds one carrier driver per entry, in list order. Only a driver whose name matches the
        /// client gets contact details and homeownership.
        /// </summary>
        private List<Clearcover.Driver> GetDrivers()
        {
            List<Clearcover.Driver> drivers = new List<Clearcover.Driver>();

            foreach (var driver in driversList)
            {
                // Both lists are drawn from the same violation list. GetAccidents keeps accidents
                // and claims, and GetViolations keeps moving violations.
                List<Accident> accidents = GetAccidents(driver?.DriverViolationsList);
                List<Violation> violations = GetViolations(driver?.DriverViolationsList);
                int ageFirstLicensed = CF.ConvertStringToInteger(driver.AgeFirstLicensed);
                ContactInformation driverContactInformation = null;
                Homeownership homeowner = null;

                if (DoesDriverMatchClient(driver))
                {
                    string resOwnType = GetResidenceOwnershipType(autoPolicy.ResidenceType);
                    bool isOwned = resOwnType == "own";
                    // For example, "2" years becomes 24. This is kept only when the residence is
                    // owned.
                    int? resLength = CF.ConvertStringToInteger(ConvertYearsToMonths(autoPolicy.YearsAtCurrentResidence));
                    string resType = GetResidenceType(autoPolicy.ResidenceType);

                    // Months at the residence are only sent for owners. For example, 3 years owned
                    // is sent as 36.
                    if(!isOwned)
                        resLength = null;

                    // Only the client's own phone numbers and email are used, so at most one
                    // driver carries contact information.
                    driverContactInformation = GetClientContactInformation();

                    homeowner = new Homeownership
                    {
                        Homeowner = isOwned,
                        MonthsOwned = resLength,
                        OwnershipType = resOwnType,
                        ResidenceType = resType,
                    };
                }

                // In hands-free runs, an age first licensed below 16, including the 0 that a blank
                // converts to, is raised to 16.
                if (handsFree)
                {
                    if (ageFirstLicensed < 16)
                        ageFirstLicensed = 16;
                }

                // The accident and violation lists are never null here, so each Confirmed flag is
                // true exactly when no qualifying recent entry was found.
                Clearcover.Driver veriskDriver = new Clearcover.Driver
                {
                    ExcludeFromQuote = driver.RatedDriver == "Excluded",
                    ContactInformation = driverContactInformation,
                    Accidents = accidents,
                    Violations = violations,
                    ConfirmedNoAccidents = accidents != null ? accidents.Count() < 1 : false,
                    ConfirmedNoViolations = violations != null ? violations.Count() < 1 : false,
                    DriverInformation = new Clearcover.DriverInformation
                    {
                        FirstName = driver.NameFirst,
                        MiddleName = driver.NameMiddle,
                        LastName = driver.NameLast,
                        DateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(driver.DateOfBirth),
                        Gender = GetGender(driver.Gender),
                        MaritalStatus = GetMaritalStatus(driver.MaritalStatus),
                        RelationshipToApplicant = GetDriverRelationship(driver.Relationship)
                    },
                    CurrentEducation = new CurrentEducation
                    {
                        EducationLevelClearcoverKey = GetEducationLevel(driver.EducationLevel)
                    },
                    License = new License
                    {
                        Region = GetLicenseRegion(driver.LicenseState),
                        AgeFirstLicensed = ageFirstLicensed,
                        Status = GetLicenseStatus(driver.LicenseStatus),
                        State = GetLicenseState(driver.LicenseState),
                        Number = Encryption.DecryptIt(driver.LicenseNumber),
                        Source = "user_reported",
                        HasPreviousSuspension = driver.SuspendRevoked5 == "Yes"
                    },
                    Homeownership = homeowner,
                    TrafficSchool = GetTrafficSchool(driver),
                    Occupation = GetOccupation(driver),
                    MilitaryService = GetMilitaryService(driver),
                    SpecialFilings = GetSpecialFiling(driver.SR22FR44),
                    StateResidency = new StateResidency
                    {
                        InStateDuration = GetInStateDuration()
                    }
                };

                drivers.Add(veriskDriver);
            }

            return drivers;
        }

        /// <summary>
        /// Only valid numbers are added, in the order home, other, mobile. If none pass, an empty
        /// list is sent with the email.
        /// </summary>
        private ContactInformation GetClientContactInformation()
        {
            List<PhoneNumber> phoneNumbers = new List<PhoneNumber>();

            if (CF.IsValidPhone(client.PhoneNumber))
                phoneNumbers.Add(CreatePhoneNumber(client.PhoneNumber, "home"));

            if (CF.IsValidPhone(client.PhoneNumberAlt))
                phoneNumbers.Add(CreatePhoneNumber(client.PhoneNumberAlt, "other"));

            if (CF.IsValidPhone(client.PhoneCell))
                phoneNumbers.Add(CreatePhoneNumber(client.PhoneCell, "mobile"));

            return new ContactInformation
            {
                EmailAddress = client?.EmailAddress,
                PhoneNumbers = phoneNumbers
            };
        }

        /// <summary>
        /// The number is reduced to digits, and the type is a fixed key chosen by the caller.
        /// </summary>
        private PhoneNumber CreatePhoneNumber(string phoneNumber, string type)
        {
            return new PhoneNumber
            {
                Number = CF.GetNumbersOnly(phoneNumber),
                Type = type
            };
        }

        /// <summary>
        /// The course flag comes straight from the driver's Training field. A blank converted date
        /// is sent as null rather than "".
        /// </summary>
        private TrafficSchool GetTrafficSchool(Driver driver)
        {
            string completionDate = CF.ConvertDateFromMiddleEndianToBigEndian(driver.DefensiveDriverCourseDate);
            
            if (string.IsNullOrWhiteSpace(completionDate))
                completionDate = null;

            return new TrafficSchool
            {
                CourseTaken = driver.Training,
                CompletionDate = completionDate
            };
        }

        /// <summary>
        /// The occupation title is sent as the carrier key without mapping.
        /// </summary>
        private Clearcover.Occupation GetOccupation(Driver driver)
        {
            if (string.IsNullOrWhiteSpace(driver.OccupationTitle))
                return null;
            else
                return new Clearcover.Occupation
                {
                    OccupationClearcoverKey = driver.OccupationTitle
                };
        }

        private MilitaryService GetMilitaryService(Driver driver)
        {
            // The grade is read from the occupation title, so a military title is sent both as the
            // occupation key and as the grade.
            string grade = GetMilitaryGrade(driver.OccupationTitle);

            if (grade == null)
            {
                return new MilitaryService
                {
                    ServiceMember = false
                };
            }
            else
            {
                return new MilitaryService
                {
                    IsDeployed = false,
                    ServiceMember = true,
                    MilitaryGrade = grade
                };
            }
        }
        
        /// <summary>
        /// A null key returns null, which leaves the coverage out. An empty key returns Waived =
        /// true. Any other key is sent with Waived left null.
        /// </summary>
        private LimitKey GetLimitKey(string submitted, bool? stacked = null)
        {
            // For example, "" gives Limit "" and Waived true, "thirty_sixty" gives Waived null,
            // and null gives no object at all.
            bool? waived = null;

            if (submitted == null)
                return null;

            if (string.IsNullOrWhiteSpace(submitted))
                waived = true;
            
            return new LimitKey
            {
                Limit = submitted,
                Waived = waived,
                Stacked = stacked
            };
        }

        /// <summary>
        /// Follows the same null, empty and value convention as GetLimitKey, but for package
        /// coverages such as PIP.
        /// </summary>
        private PackageKey GetPackageKey(string submitted)
        {
            bool? waived = null;

            if (submitted == null)
                return null;

            if (string.IsNullOrWhiteSpace(submitted))
                waived = true;
            
            return new PackageKey
            {
                Package = submitted,
                Waived = waived
            };
        }

        /// <summary>
        /// Follows the same convention again, for comprehensive and collision deductibles.
        /// </summary>
        private DeductibleKey GetDeductibleKey(string submitted)
        {
            bool? waived = null;

            if (submitted == null)
                return null;

            if (string.IsNullOrWhiteSpace(submitted))
                waived = true;

            return new DeductibleKey
            {
                Deductible = submitted,
                Waived = waived
            };
        }

        /// <summary>
        /// The same fixed value goes to every driver's residency and every vehicle's parking
        /// duration.
        /// </summary>
        private string GetInStateDuration()
        {
            return "atLeast10Months";
        }

        private List<string> GetAntiTheftOptions(string submitted)
        {
            List<string> antiTheft = new List<string>();
            // GetAntiTheft returns a string on every path, so the Contains check always has a
            // value to test.
            string clearcoverAntiTheft = GetAntiTheft(submitted);

            if(clearcoverAntiTheft.Contains("|"))
            {
                // For example, "Both Active and Passive" becomes the two entries active_disable
                // and passive_disable.
                string[] options = clearcoverAntiTheft.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                antiTheft.AddRange(options);
            }
            else
            {
                antiTheft.Add(clearcoverAntiTheft);
            }

            return antiTheft;
        }

        private VehicleCoverages GetVehicleCoverages(Auto auto)
        {
            // Both deductibles are mapped once and shared by the rental, roadside, rideshare and
            // OEM checks. A blank here waives those that depend on it.
            string compDeduct = GetComprehensive(auto.Comprehensive);
            string collDeduct = GetCollision(auto.Collision);

            return new VehicleCoverages
            {
                Comprehensive = GetDeductibleKey(compDeduct),
                Collision = GetDeductibleKey(collDeduct),
                Rental = GetLimitKey(GetRental(auto.Rental, compDeduct, collDeduct)),
                Roadside = new Waiver
                {
                    Waived = GetTowingRoadside(auto.Towing, compDeduct, collDeduct)
                },
                Rideshare = new Waiver
                {
                    Waived = GetRideshare(auto.RideShare, compDeduct, collDeduct)
                },
                OEM = GetOEM(auto.OEMPartsEndorsement, auto.Year, compDeduct, collDeduct),
                UninsuredMotoristPropertyDamage = GetLimitKey(GetUninsuredMotoristPropertyDamageVehicle(auto.UMPDLimit))
            };
        }

        /// <summary>
        /// An exact name match is preferred. If there is none, the first plan is taken, so this
        /// returns null only when there are no plans at all.
        /// </summary>
        private PaymentPlan GetPaymentPlan(Response response, string planName)
        {
            PaymentPlan paymentPlan = response?.PaymentPlans?.FirstOrDefault(p => p?.Name == planName);

            if (paymentPlan == null)
            {
                Logging.writeLog("Cannot find payment plan with name (" + planName + "), defaulting to first found.", LogFileName);

                paymentPlan = response?.PaymentPlans?.FirstOrDefault();
            }

            return paymentPlan;
        }

        /// <summary>
        /// Three sources can stop the quote: underwriting hard stops, a marketing stop, and an
        /// unexpected-error message. Each one found is logged and added under an "Errors:" header
        /// in aqMessages. The method returns true when any stop flag is set, even if no readable
        /// message came with it.
        /// </summary>
        private bool CheckForError(Response response, out string error)
        {
            bool hasError = false;
            int errCount = 0;
            error = "";
            UnderwritingMessages uw = response?.Underwriting;
            MarketingMessages marketing = response?.Marketing;
            string unexpectedError = response?.UnexpectedErrorMessage;

            // The "Errors:" header is added at the start and removed again at the end if nothing
            // was found. When one error is found, that error becomes the message. When more than
            // one is found, a generic message replaces it.
            if (!aqMessages.Contains("Errors:" + Environment.NewLine))
                aqMessages += "Errors:" + Environment.NewLine;

            if (uw != null)
            {
                // A hard stop with no usable description still counts as an error, but error can
                // then stay empty.
                if (uw.HasHardStop)
                {
                    hasError = true;

                    foreach (var hardStop in uw.UwHardStops)
                    {
                        if (hardStop == null || string.IsNullOrWhiteSpace(hardStop.Description))
                            continue;

                        Logging.writeLog("ERROR: " + hardStop.Description, LogFileName);

                        // error is replaced with each new message. That doesn't matter once a
                        // second one appears, because the count check at the end swaps in the
                        // generic text.
                        error = ParseError(hardStop.Description) + Environment.NewLine;
                        aqMessages += error;
                        errCount++;
                    }
                }
            }

            if (marketing != null)
            {
                if (marketing.HasMarketingStop)
                {
                    hasError = true;

                    string marketingError = marketing.StopReason;

                    if (!string.IsNullOrWhiteSpace(marketingError))
                    {
                        Logging.writeLog("ERROR: " + marketingError, LogFileName);

                        // The marketing reason goes through the same ParseError translation as
                        // hard-stop descriptions.
                        error = ParseError(marketingError) + Environment.NewLine;
                        aqMessages += error;
                        errCount++;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(unexpectedError))
            {
                hasError = true;
                Logging.writeLog("ERROR: " + unexpectedError, LogFileName);

                error = ParseError(unexpectedError) + Environment.NewLine;
                aqMessages += error;
                errCount++;
            }

            // If nothing readable was found, the header is removed again, so a run with no errors
            // leaves no trace in aqMessages.
            if (errCount < 1)
            {
                if (aqMessages.Contains("Errors:" + Environment.NewLine))
                    aqMessages = aqMessages.Replace("Errors:" + Environment.NewLine, "");
            }

            // For example, one hard stop plus a marketing stop gives a count of 2, so the agent is
            // told to read the message list.
            if (errCount > 1)
                error = "Multiple errors found. Please check messages in BelmeRo for a list of errors";

            return hasError;
        }

        /// <summary>
        /// For example, a per-person limit of 100000 and a per-loss limit of 300000 show as
        /// "100000/300000". A lone amount shows as a single number.
        /// </summary>
        private string FormatRespLimitCoverage(RespLimitCoverage cov)
        {
            if (cov == null)
                return "";

            LimitKeyResp coverage = cov?.Coverage;

            // The checks run in order: waived, then a per-person or per-day pair, then a single
            // amount. When there is no coverage detail but the premium is above zero, the coverage
            // is shown as included.
            if ((cov != null && cov.Waived) || coverage?.Waived == true)
                return "This coverage was waived.";
            else if (coverage?.LimitPerPerson != null && coverage?.LimitPerLoss != null)
                return string.Format("{0}/{1}", coverage?.LimitPerPerson, coverage?.LimitPerLoss);
            else if (coverage?.LimitPerDay != null && coverage?.LimitPerLoss != null)
                return string.Format("{0}/{1}", coverage?.LimitPerDay, coverage?.LimitPerLoss);
            else if (coverage?.LimitAmount != null)
                return coverage?.LimitAmount?.ToString();
            else if (coverage == null && cov?.Premium > 0)
                return "This coverage was included";

            return "";
        }

        /// <summary>
        /// Deductibles have no included fallback. A coverage that isn't waived and has no amount
        /// shows nothing.
        /// </summary>
        private string FormatRespDeductibleCoverage(RespDeductibleCoverage cov)
        {
            if (cov == null)
                return "";

            DeductibleKeyResp coverage = cov?.Coverage;

            if ((cov != null && cov.Waived) || coverage?.Waived == true)
                return "This coverage was waived.";
            else if (coverage?.DeductibleAmount != null)
                return coverage?.DeductibleAmount?.ToString();
            else
                return "";
        }

        /// <summary>
        /// The package key is never shown. Unless the coverage is waived, PIP is only reported as
        /// included.
        /// </summary>
        private string FormatRespPackageCoverage(RespPackageCoverage cov)
        {
            if (cov == null)
                return "";

            PackageKey coverage = cov?.Coverage;

            if ((cov != null && cov.Waived) || coverage?.Waived == true)
                return "This coverage was waived.";
            else
                return "This coverage was included";
        }

        /// <summary>
        /// A null waived flag counts as included, the same as false.
        /// </summary>
        private string FormatRespWaiverCoverage(Waiver cov)
        {
            if (cov == null)
                return "";
            else if (cov?.Waived == true)
                return "This coverage was waived.";
            else
                return "This coverage was included";
        }

        /// <summary>
        /// Keeps only accidents and comprehensive claims from the last 5 years. Each one is sent
        /// with its date, the at-fault flag and the user-reported source.
        /// </summary>
        private List<Accident> GetAccidents(List<DriverViolation> driverViolations)
        {
            List<Accident> accidents = new List<Accident>();

            // A null or empty list returns an empty list.
            if (driverViolations == null || driverViolations.Count < 1)
                return accidents;

            foreach (DriverViolation dv in driverViolations)
            {
                string date = dv?.ViolationDate;

                // Violations with no date, or more than 5 years old, are skipped. The same cutoff
                // is used in GetViolations.
                if (string.IsNullOrWhiteSpace(date) || CF.GetYearsDifferenceFromDate(date) > 5)
                    continue;

                string accType = GetAccidentType(dv?.Violation, dv?.ClaimAmountBI, dv?.ClaimAmountPD);

                if (string.IsNullOrWhiteSpace(accType))
                    continue;

                // Only an exact "Accident - At Fault" counts as at fault. Comprehensive claims are
                // always sent as not at fault.
                bool atFault = dv?.Violation == "Accident - At Fault";

                if (!TryGetClaimAmt(dv, out long claimAmt))
                    claimAmt = 0;

                // The date is converted to big-endian form, the same way as the other dates in the
                // request.
                Accident accident = new Accident
                {
                    Date = CF.ConvertDateFromMiddleEndianToBigEndian(date),
                    AtFault = atFault,
                    Source = GetViolationSource()
                };

                accidents.Add(accident);
            }

            return accidents;
        }

        /// <summary>
        /// Works like GetAccidents, but in the other direction. Entries GetDriverViolation maps to
        /// "", which includes accidents, claims and unknown text, are skipped.
        /// </summary>
        private List<Violation> GetViolations(List<DriverViolation> driverViolations)
        {
            List<Violation> violations = new List<Violation>();

            if (driverViolations == null || driverViolations.Count < 1)
                return violations;

            foreach (DriverViolation dv in driverViolations)
            {
                string date = dv?.ViolationDate;

                if (string.IsNullOrWhiteSpace(date) || CF.GetYearsDifferenceFromDate(date) > 5)
                    continue;

                string clearcoverVio = GetDriverViolation(dv?.Violation);

                if (string.IsNullOrWhiteSpace(clearcoverVio))
                    continue;

                // Each violation carries the mapped key, the converted date and the fixed
                // user-reported source.
                Violation violation = new Violation
                {
                    Date = CF.ConvertDateFromMiddleEndianToBigEndian(date),
                    ViolationKey = clearcoverVio,
                    Source = GetViolationSource()
                };

                violations.Add(violation);
            }

            return violations;
        }
    }
}
