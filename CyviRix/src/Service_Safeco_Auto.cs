/*
 * Turns a household's policy, drivers and vehicles into an ACORD XML auto quote request, posts it
 * with a bearer token, and reads the XML reply into a premium or a zero quote.
 * CarrierSpecificTranslator first maps the stored answers into string fields such as limits, PIP
 * choices, dates and addresses. It must run before CreateRequestObject, whose nested builders read
 * those fields. GetToken leaves the token in a field that CreateRestRequest sends, so it must also
 * run first. ParseForCarrierResults reads the premium, quote number and links, lets CheckForErrors
 * collect status text, and saves the quote number for the next request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using RestSharp;
using Newtonsoft.Json.Linq;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// Stages pass data through instance fields. The translator fills the mapped values, the
    /// builders read them and rewrite per-vehicle and per-driver scratch fields as they go, and the
    /// response parser overwrites the public results. packageList is edited in place by state, and
    /// those edits stay for the rest of the instance's life, so later calls see the trimmed list.
    /// </summary>
    public class Service_Safeco_Auto: ServiceAutoCarrier
    {
        /// <summary>
        /// Partner attribution value for the posting request. CreateRestRequest picks it again from
        /// environment on each call, so it always matches the host that GetSubmitURL chooses at
        /// that moment.
        /// </summary>
        private string apiKeyHeader;
        /// <summary>
        /// Written only when GetToken parses an access_token out of the reply. CreateRestRequest
        /// reads it directly, so a request built before any successful GetToken carries an
        /// Authorization value of "Bearer " with nothing after it.
        /// </summary>
        private string token;
        /// <summary>
        /// The client id and secret sent to the token endpoint. GetToken sets both inside its own
        /// body, and the values stay on the instance between calls, so a later production call
        /// whose lookup fails reuses whatever an earlier call stored.
        /// </summary>
        private string clientId;
        private string clientSecret;
        /// <summary>
        /// Scratch value for the licence state of the driver being built. CreateDriversLicense
        /// writes it and reads it back in the same call, so its value between calls has no effect
        /// on the request.
        /// </summary>
        private string licenseState;
        /// <summary>
        /// These five general* fields hold one street address chosen by CarrierSpecificTranslator:
        /// the property address when it is complete and in the garage state, otherwise the mailing
        /// address. CreatePersApplicationInfo reads them.
        /// </summary>
        private string generalAddress;
        private string generalCity;
        private string generalState;
        private string generalZip;
        private string generalCounty;
        /// <summary>
        /// Prior carrier name already passed through GetCurrentCarrier. Blank input stays blank,
        /// and every unmatched name becomes the catch-all value. It is sent as InsurerName under
        /// OtherOrPriorPolicy.
        /// </summary>
        private string currentCarrier;
        /// <summary>
        /// Request id generated fresh by each CreateRequestObject call. It is written into both
        /// InsuranceSvcRq and PersAutoPolicyQuoteInqRq, so the two ids in one request are always
        /// equal.
        /// </summary>
        private string rquid;
        /// <summary>
        /// Timestamp made once per CreateRequestObject call. ClientDt and TransactionRequestDt both
        /// read it, so the two elements carry the same moment even though they are built at
        /// different times.
        /// </summary>
        private string acordDateTime;
        private string county;
        /// <summary>
        /// Garage state that nearly every coverage and mapping method branches on. It is public,
        /// read from the policy in the constructor, and filled again by the translator only when it
        /// is still null.
        /// </summary>
        public string state;
        /// <summary>
        /// Garage addresses from AutoPolicy.GetGarageLocations. It stays null until the translator
        /// runs, and CreateLocations loops over it, so the request can only be built after the
        /// translator.
        /// </summary>
        private List<Address> garageList;
        private FormFixComboBox CB;

        internal List<string> environmentList = new List<string>() { "Test", "Production" };
        /// <summary>
        /// Garage states the constructor checks first. A state not in this list, including a null
        /// state, sets environment to Test before the agency check that follows.
        /// </summary>
        internal List<string> stateProductionList = new List<string>() { "AL", "AR", "AZ", "CO", "CT", "FL", "GA", "IA", "ID", "IL", "IN", "KS", "KY", "LA", "MD", "MI", "MN", "MO", "MS", "MT", "NC", "ND", "NE", "NH", "NM", "NV", "NY", "OH", "OK", "OR", "PA", "SC", "SD", "TN", "TX", "UT", "VA", "VT", "WA", "WI", "WV", "WY" };
        internal List<string> ExcludedDriverClassList = new List<string>() { "Permit", "Suspended", "Permanently Revoked", "Expired", "Never Licensed - Does not drive", "No License due to age or medical condition" };
        /// <summary>
        /// Package names offered. The translator edits this list in place: NC loses Superior and
        /// Ultra, VA loses Essential, and AR, CT, PA and TX lose Ultra and gain Premier.
        /// </summary>
        internal List<string> packageList = new List<string>() { "Essential", "Enhanced", "Superior", "Ultra" };
        internal List<string> yesNoList = new List<string>() { "Yes", "No" };

        /// <summary>
        /// Premium text from the first CurrentTermAmt in the response. It is null when that element
        /// is missing. ParseForCarrierResults treats a value whose digits reduce to "0" as a failed
        /// quote.
        /// </summary>
        public string theQuote { get; private set; }
        /// <summary>
        /// Carrier quote number read from CompanysQuoteNumber. When it is not blank it is also
        /// copied to autoPolicy.SafecoPolicyId, which CreateQuoteNumber sends back on the next
        /// request.
        /// </summary>
        public string pid { get; private set; }
        /// <summary>
        /// Status text that CheckForErrors collects for Rejected or Error replies, or the
        /// contract-number hint from ParseForCarrierResults. It is passed to CreateZeroQuote when
        /// the premium is zero.
        /// </summary>
        public string errorMessages { get; private set; }
        public string towing { get; private set; }
        public string umpd { get; private set; }
        public string homePhone { get; private set; }
        public string altPhone { get; private set; }
        public string bodilyInjury { get; private set; }
        /// <summary>
        /// Per-person and per-accident halves of the mapped bodily injury string, split on '/' by
        /// the translator. A CSL choice maps to equal halves, so "100 CSL" gives 100000 in both.
        /// </summary>
        public string biPerPerson { get; private set; }
        public string biPerAccident { get; private set; }
        public string uninsuredMotorist { get; private set; }
        /// <summary>
        /// Uninsured motorist halves, split the same way as bodily injury. A mapped "REJ" has no
        /// '/', so both stay blank, and the UM builder then sends the reject option instead of
        /// limits.
        /// </summary>
        public string umPerPerson { get; private set; }
        public string umPerAccident { get; private set; }
        /// <summary>
        /// Property damage limit in thousands from GetPropertyDamage. It is blank when bodily
        /// injury is CSL, and it is null for states that GetPropertyDamage does not list.
        /// </summary>
        public string propertyDamage { get; private set; }
        /// <summary>
        /// Medical payments limit from GetMedicalPayment. A blank value drops the MEDPM coverage,
        /// because CreateCoverageCd returns null for blank values.
        /// </summary>
        public string medicalPayments { get; private set; }
        /// <summary>
        /// Months with the prior carrier from GetMonthsInsured. It is sent as
        /// LengthTimeWithPreviousInsurer in months.
        /// </summary>
        public string monthsInsured { get; private set; }
        public string emailAddress { get; private set; }
        public string residenceType { get; private set; }
        public string residenceOwnership { get; private set; }
        /// <summary>
        /// Effective date in the ACORD date form. It is the base for expirationDate and, when no
        /// current expiration is known, it is also used as the prior policy's expiration.
        /// </summary>
        public string effectiveDate { get; private set; }
        /// <summary>
        /// Policy term in months. It holds the policy's digits, or "6" when there are none.
        /// CheckForErrors may replace it with the digits of a policy-term message before
        /// ParseForCarrierResults copies it to AQ.Term.
        /// </summary>
        public string term { get; private set; }
        /// <summary>
        /// effectiveDate plus term months, written as yyyy-MM-dd by AddMonthsToDate and sent in
        /// ContractTerm.
        /// </summary>
        public string expirationDate { get; private set; }
        /// <summary>
        /// Quote link: the auto-logon URL when present, otherwise the company URL. It is copied to
        /// AQ.urlQuote on a successful quote.
        /// </summary>
        public string url { get; private set; }
        /// <summary>
        /// Quote summary link, read independently of url and copied to AQ.urlOther.
        /// </summary>
        public string urlDoc { get; private set; }
        /// <summary>
        /// PIP deductible amount, or in MN an option code ("ND" or "W"). See GetPIPDeductible for
        /// the mapping and CreatePIPCoverageDeductible for where it goes.
        /// </summary>
        public string pipDeductible { get; private set; }
        /// <summary>
        /// Wage-loss option code: "Include" in AR, I, R, WI or WR in FL and MA, and MW, M or W in
        /// MI. It stays blank elsewhere.
        /// </summary>
        public string wageLoss { get; private set; }
        /// <summary>
        /// Selects test or production hosts for both the token and the quote calls. Only the exact
        /// value "Test" chooses the test hosts.
        /// </summary>
        public string environment { get; private set; }
        /// <summary>
        /// Miles one way for the vehicle being built. GetVehicleUseCode clears it and sets it again
        /// for each vehicle, and CreateMilesOneWay reads it straight after.
        /// </summary>
        public string milesOneWay { get; private set; }
        public string violationType { get; private set; }
        /// <summary>
        /// Towing value applied to every vehicle. The translator sets it to "Roadside Assistance"
        /// when some vehicle has roadside towing and none has EAP, and leaves it blank otherwise.
        /// </summary>
        public string towingAllAutos { get; private set; }
        /// <summary>
        /// True when any vehicle's towing choice maps to a non-empty value. Rebuilt by the
        /// translator on each run.
        /// </summary>
        public bool roadside { get; private set; }
        /// <summary>
        /// True when any vehicle has EAP set. When it is true, towingAllAutos stays blank and each
        /// vehicle decides its own towing.
        /// </summary>
        public bool eap { get; private set; }
        /// <summary>
        /// Mapped towing of each vehicle in turn during the translator loop. After the loop it
        /// holds the last vehicle's value.
        /// </summary>
        public string ra { get; private set; }
        /// <summary>
        /// Running counters for incident ids. CreateDriverViolations resets them to zero and
        /// numbers violations, accidents and comprehensive claims separately.
        /// </summary>
        public int violationIndex { get; private set; }
        public int comprehensiveIndex { get; private set; }
        public int accidentIndex { get; private set; }
        /// <summary>
        /// Course date of the driver being built. GetDriverTraining clears it first and fills it
        /// only when the credit applies, and the next argument in CreatePersDriverInfo reads it.
        /// </summary>
        public string defensiveDriverCourseDate { get; private set; }
        /// <summary>
        /// Agency contract number, digits only. It comes from the defaults when blank, is then
        /// replaced from the quoting login, and the translator pads it to six digits when it has
        /// five.
        /// </summary>
        public string agencyContractNumber { get; private set; }
        public string pipAddlCoverage { get; private set; }
        public string currentExpirationDate { get; private set; }
        /// <summary>
        /// Coverage-level letter from GetCoverageLevel for the quoted package. It is sent on each
        /// vehicle as the coverage-level option.
        /// </summary>
        public string coverageLevel { get; private set; }
        /// <summary>
        /// Default package name from the carrier defaults. The translator clears or remaps it when
        /// the state does not offer that package.
        /// </summary>
        public string packageDef { get; private set; }
        /// <summary>
        /// Package actually quoted: packageDef, or Essential (Enhanced in VA) when packageDef is
        /// blank. It also feeds the quote description.
        /// </summary>
        public string package { get; private set; }
        /// <summary>
        /// PIP limit or marker. ND sends "1" or "2", OR and WA send "Y", MD and TX send an amount,
        /// and UT sends the chosen text. Other states leave it blank.
        /// </summary>
        public string pipCoverage { get; private set; }

        // provide carrier name
        public override string CarrierName
        {
            // Besides naming the carrier, this is the key GetToken passes when fetching production
            // credentials, and the prefix of the request log line.
            get { return "Safeco"; }
        }
        public override Guid Carrier_Id
        {
            // Carrier id passed as text when GetDefaults loads this carrier's stored defaults.
            get { return new Guid("a0fee020-33b1-11ea-b9f6-000d3a7ae61a"); }
        }
        public override Guid Endpoint_Id
        {
            get { return new Guid("0a8995d3-0dd4-4e94-91f0-06c0e5e0a639"); }
        }

        // initialize references to mapping or other methods
        public Service_Safeco_Auto(Client C, HO H, AutoPolicy AP, List<Driver> DL, List<Auto> AL, bool HandsFree = false)
            : base(C, H, AP, DL, AL, HandsFree)
        {

            // With no policy, this leaves state null. CarrierSpecificTranslator tries the policy
            // again later when state is still null.
            state = autoPolicy?.GarageState;
            // When defaults are not loaded yet, GetDefaults also reads the stored environment and
            // default package. A stored environment is therefore in place before the checks below.
            if (CarrierDefaults == null) GetDefaults();
            // States outside the production list start on Test.
            if (!stateProductionList.Contains(state)) environment = "Test";
            // Any value other than Production, including the Test set just above or a missing
            // default, is decided again here by agency id. The id compared here and the ids in the
            // global list get Test, and every other agency gets Production.
            if (environment != "Production") if (QRGlobals.agency.QRId == "QR143034929229" || QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId)) environment = "Test"; else environment = "Production";
        }

        // tells the aqClasses which URL to send the quote request to
        protected override string GetSubmitURL()
        {
            // Only the exact string "Test" picks the test host. Any other value, including null or
            // a misspelt default, posts to production.
            if (environment == "Test") return "https://api-tst.us.libertymutual.com/switchboard/independent-agent/partner/posting-receiver"; else return "https://api.us.libertymutual.com/switchboard/independent-agent/partner/posting-receiver";
        }
        /// <summary>
        /// Token endpoint for the same environment, so the token and the quote request go to
        /// matching hosts.
        /// </summary>
        private string GetTokenURL()
        {
            // Same rule as GetSubmitURL: only "Test" selects the test host.
            if (environment == "Test") return "https://api-tst.us.libertymutual.com/oauth/token"; else return "https://api.us.libertymutual.com/oauth/token";

        }

        public override ServiceFormat GetServiceFormat()
        {
            // The body built by CreateRequestObject and the reply read by ParseForCarrierResults
            // are both XML, and this declares that format.
            return ServiceFormat.XML;
        }

        /// <summary>
        /// Loads the carrier's stored defaults and takes three values from them: the contract
        /// number, the default package and the environment.
        /// </summary>
        protected override void GetDefaults()
        {

            // Defaults are fetched once per instance. A later call reuses the list already loaded
            // instead of asking the service again.
            if (CarrierDefaults == null)
                CarrierDefaults = QRFrontDoor.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());

            // A contract number already set is kept, so this lookup fills it only when it is
            // blank.
            if (string.IsNullOrWhiteSpace(agencyContractNumber))
            {
                // Only the digits of the stored agency number are kept. GetQuotingLogins can
                // replace it with the login's agency id.
                agencyContractNumber = CF.GetNumbersOnlyOrReturnEmpty(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SafecoAgencyStat")?.DefaultValue);
            }

            // Default package name. The translator remaps it per state and falls back to a state
            // default when it is blank.
            packageDef = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SafecoPackage")?.DefaultValue;

            // Overwritten on every call. When no stored default exists, this becomes null, and the
            // constructor then decides the environment by agency id.
            environment = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SafecoAutoEnvironment")?.DefaultValue;

        }

        // get CLI
        protected override void GetQuotingLogins()
        {

            // this attempts to get the quote credentials
            base.GetQuotingLogins();

            // Runs after the base login lookup and replaces any contract number from the defaults,
            // whatever the login holds. The translator later pads a five-digit result with one
            // leading zero.
            agencyContractNumber = CF.GetNumbersOnlyOrReturnEmpty(CLI?.AgencyId);
        }

        // get token
        protected override string GetToken()
        {

            // Client-credentials grant: the token represents this integration, not a signed-in
            // user, so no username or password is sent in this call.
            string grantType = "client_credentials";
            
            // Test uses fixed values written here. Any other environment fetches values from the
            // credential service by carrier name.
            if (environment == "Test")
            {
                clientId = "YOUR_TEST_CLIENT_ID";
                clientSecret = "YOUR_TEST_CLIENT_SECRET";
            } else
            {
                // get client credentials
                List<string> creds = QRFrontDoor.QRFrontDoorClient.GetAPINetworkCredentials(CarrierName);

                // Credentials are taken only when exactly two come back, id first and secret
                // second. Otherwise the fields keep earlier values, which may be null.
                if (creds?.Count == 2)
                {
                    clientId = creds[0];
                    clientSecret = creds[1];
                }

            }
 

            // POST with a form-encoded body holding grant_type, client_id and client_secret. For a
            // POST with no other body, RestSharp places these parameters in the form body.
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddParameter("grant_type", grantType);
            request.AddParameter("client_id", clientId);
            request.AddParameter("client_secret", clientSecret);

            // A new client for each token call, aimed at the host that environment picks right
            // now.
            RestClient restClient = new RestClient(GetTokenURL());

            IRestResponse response = null;

            try
            {
                // Only a thrown exception is caught here. An HTTP error status still returns a
                // response, and its body goes on to the parse step below.
                response = restClient.Post(request);
            } catch (Exception ex)
            {
                Logging.writeLog("Error while trying to generate token: " + ex.Message, LogFileName);
                return "";
            }
            
            // A null response gives an empty token and leaves the token field unchanged.
            if (response == null)
            {
                Logging.writeLog("The token response was null", LogFileName);
                return "";
            }

            try
            {
                // Any content without access_token, including an error body, ends up here and
                // returns an empty token. The token field keeps its earlier value.
                JToken j = JToken.Parse(response.Content);
                // SelectToken returns null when access_token is missing, and the ToString call
                // then throws into the catch below.
                token = j.SelectToken("access_token").ToString();
            } catch (Exception e1)
            {
                Logging.writeLog("Error getting the access token: " + e1.Message, LogFileName);
                return "";
            }
            
            // Returns the value just stored, so the caller and CreateRestRequest see the same
            // token.
            return token;
        }

        // transalte the AQ object to the proper format
        protected override string CreateRequestObject()
        {

            // A new id for every build, so each request sent carries its own id.
            rquid = System.Guid.NewGuid().ToString();
            // One timestamp shared by ClientDt and TransactionRequestDt.
            acordDateTime = CF.CreateAcordDateTime("", false, true, false, false);
            
            // Root with the sign-on block and the service request. Builders that return null are
            // left out by XElement, and the iterator builders are enumerated while this tree is
            // built, so every translator field must already be set.
            XDocument doc = new XDocument(
                new XElement("ACORD", 
                    CreateSignOnRQ(),
                    CreateInsuranceSvcRq()
                )
            );

            // The request is written to requestFileName and read back, so the body sent is exactly
            // the saved file.
            doc.Save(this.requestFileName);

            string ret = String.Empty;
            StreamReader sr = new StreamReader(this.requestFileName);
            ret = sr.ReadToEnd();
            sr.Close();
            // The copy kept on disk has the login fields blanked; the string sent was read above.
            foreach (XElement e in doc.Descendants().Where(x => x.Name.LocalName == "Pswd" || x.Name.LocalName == "CustLoginId")) e.Value = "";
            doc.Save(this.requestFileName);
            // The file path is logged only when IsQRMaster is set. The saved file itself is
            // written in either case.
            if (QRGlobals.IsQRMaster) Logging.writeLog(this.CarrierName + " XML file created:\r\n File Name:  " + this.requestFileName, this.LogFileName);
            // Returns the text read before the login fields were blanked, so the posted body still
            // holds the username and password from SignonPswd.
            return ret; 
        }

        /// <summary>
        /// Strings at or under the limit are returned unchanged.
        /// </summary>
        private static string Truncate(string Submitted, int MaxLength)
        {
            // Example: MaxLength 20 with a 26-character surname keeps the first 20 characters and
            // drops the last six.
            if (Submitted.Length > MaxLength)
            {
                Submitted = Submitted.Substring(0, MaxLength);
            }
            return Submitted;
        }

        // create request with headers and body
        protected override RestRequest CreateRestRequest(string requestObject)
        {

            // The attribution header depends on environment at build time, the same way the URLs
            // do.
            if (environment == "Test") apiKeyHeader = "YOUR_TEST_PARTNER_ATTRIBUTION_ID"; else apiKeyHeader = "YOUR_PARTNER_ATTRIBUTION_ID";
            
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Content-Type", "application/xml");
            request.AddHeader("x-partner-attribution-id", this.apiKeyHeader);
            // Uses the token field set by GetToken, so GetToken must run before the request is
            // built.
            request.AddHeader("Authorization", "Bearer " + this.token);

            // A RequestBody parameter: RestSharp uses its name as the content type and sends
            // requestObject unchanged as the raw body.
            request.AddParameter("application/xml", requestObject, ParameterType.RequestBody);

            return request;
        }

        // create client with URL
        protected override RestClient CreateRestClient()
        {
            // Built on each call from GetSubmitURL, so it follows the environment at that moment.
            RestClient client = new RestClient(this.GetSubmitURL());
            return client;
        }

        // manage response, validate and parse needed values
        protected override void ParseForCarrierResults(string rContent)
        {

            // validate response content
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("Response was blank.", LogFileName);
                // A blank body becomes a zero quote with a retry message, and result tells the
                // caller why.
                CreateZeroQuote("Safeco did not return a response, please try again later", "", aqMessages, "");
                // Returns before the result fields below are cleared, so url, pid and the others
                // keep values from any earlier parse.
                result = "BlankResponse";
                return;
            }

            // Starts as an empty document, so the variable is never null after the try.
            XDocument response = new XDocument();

            try
            {
                response = XDocument.Parse(rContent);
            }
            catch (Exception x)
            {
                Logging.writeLog("Error while parsing the response: " + x.Message, LogFileName);
                CreateZeroQuote("We were unable to read the response from Safeco", LogFileName, "", "");
                result = "ParsError";
                return;
            }

            // Outputs are cleared first, so a reply that lacks an element cannot leave a value
            // from an earlier parse in place.
            url = "";
            urlDoc = "";
            theQuote = "";
            pid = "";
            errorMessages = "";

            // Elements are matched by local name, so any namespace prefix the carrier uses is
            // ignored. A missing element gives null instead of throwing.
            XElement persAutoPolicyQuoteInqRs = response?.Descendants()?.Where(n => n?.Name?.LocalName == "PersAutoPolicyQuoteInqRs")?.FirstOrDefault();
            // Takes the first CurrentTermAmt inside the response element. When either element is
            // missing, theQuote is null and the log line shows an empty premium.
            theQuote = persAutoPolicyQuoteInqRs?.Descendants()?.Where(n => n?.Name?.LocalName == "CurrentTermAmt")?.FirstOrDefault()?.Value;
            Logging.writeLog("Premium: " + theQuote, LogFileName);

            // check for errors
            CheckForErrors(persAutoPolicyQuoteInqRs);

            // QuoteInfo holds the quote number, remarks and links read below. When it is missing,
            // all of them come out null.
            XElement quoteInfo = persAutoPolicyQuoteInqRs?.Descendants()?.Where(n => n?.Name?.LocalName == "QuoteInfo")?.FirstOrDefault();
            pid = quoteInfo?.Descendants()?.Where(n => n?.Name?.LocalName == "CompanysQuoteNumber")?.FirstOrDefault()?.Value;
            Logging.writeLog("Company's Quote Number:  " + pid, LogFileName);
            // The carrier quote number is saved on the policy. CreateQuoteNumber sends it back on
            // the next request so the same carrier quote is reused.
            if (!string.IsNullOrWhiteSpace(pid))
            {
                // Stored on the policy and saved through the front-door service before any quote
                // or zero quote is made, so even a failed quote keeps the number for the next
                // attempt.
                autoPolicy.SafecoPolicyId = pid;
                QRFrontDoor.QRFrontDoorClient.SaveLeadOptions(ho, client, this.autoPolicy);
            }

            // Remarks reach the agency through aqMessages, one line per response, whether or not a
            // premium came back.
            string remarks = quoteInfo?.Descendants()?.Where(n => n?.Name?.LocalName == "com.safeco_PolicyRemarks")?.FirstOrDefault()?.Value;
            if (!string.IsNullOrWhiteSpace(remarks))
            {
                aqMessages += remarks + System.Environment.NewLine;
                Logging.writeLog("Remarks in response: " + remarks, LogFileName);
            }

            url = quoteInfo?.Descendants()?.Where(n => n?.Name?.LocalName == "com.safeco_AutoLogonURL")?.FirstOrDefault()?.Value;
            // The auto-logon link is preferred. The plain company link is used only when no
            // auto-logon link came back.
            if (!string.IsNullOrWhiteSpace(url)) Logging.writeLog("Auto Login URL: " + url, LogFileName); else
            {
                url = quoteInfo?.Descendants()?.Where(n => n?.Name?.LocalName == "com.safeco_CompanyURL")?.FirstOrDefault()?.Value;
                if (!string.IsNullOrWhiteSpace(url)) Logging.writeLog("Site URL: " + url, LogFileName);
            }

            // The summary link is read independently of the quote link and may be blank while the
            // quote link is set.
            urlDoc = quoteInfo?.Descendants()?.Where(n => n?.Name?.LocalName == "com.safeco_QuoteSummaryURL")?.FirstOrDefault()?.Value;
            if (!string.IsNullOrWhiteSpace(urlDoc)) Logging.writeLog("Quote Summary URL: " + urlDoc, LogFileName);

            // A premium whose digits reduce to "0" is handled as a failed quote. The zero quote
            // carries whatever errors were collected, or the contract-number hint below.
            if (CF.GetNumbersOnly(theQuote) == "0")
            {
                // This is the fallback when CheckForErrors found nothing. Only the contract-number
                // message is turned into an agent-facing hint.
                if (string.IsNullOrWhiteSpace(errorMessages))
                {
                    // Searches the whole response, not only PersAutoPolicyQuoteInqRs, and takes
                    // the first element whose local name is exactly Status, so MsgStatus is not
                    // matched here.
                    string tmp = response?.Descendants()?.Where(n => n?.Name?.LocalName == "Status")?.FirstOrDefault()?.Value;
                    if (!string.IsNullOrWhiteSpace(tmp) && tmp.Contains("valid ContractNumber is required"))
                    {
                        errorMessages = tmp;
                        // Example: a Status text containing the contract-number phrase becomes
                        // that text followed by ". Add agent number to Safeco login credentials in
                        // Site Manager."
                        errorMessages += ". Add agent number to Safeco login credentials in Site Manager.";
                    }
                }
                
                // errorMessages may still be empty here when the reply gave no usable status and
                // no contract-number text.
                CreateZeroQuote(errorMessages, "", aqMessages);
                result = "Error";
            }
            else
            {
                // term may differ from what the translator set, because CheckForErrors can replace
                // it from a policy-term message.
                AQ.Term = this.term;
                // The premium is reduced to its numeric characters by the helper before it is
                // stored on the quote.
                AQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                AQ.urlQuote = url;
                AQ.urlOther = urlDoc;
                // Reached only when the premium's digits are something other than "0", so a
                // missing or zero premium never produces a quote.
                CreateQuote();
            }
        }

        // Create Request

        private XElement CreateSignOnRQ()
        {

            // Sign-on block: the agent role with an identifying CustId, the shared timestamp, the
            // language, the client application details, and the login in SignonPswd.
            return new XElement("SignonRq", 
                new XElement("SignonTransport", 
                    new XElement("SignonRoleCd", "Agent"),
                    CreateCustId()),
                new XElement("ClientDt", acordDateTime),
                new XElement("CustLangPref", "English"),
                CreateClientApp(),
                CreateSignonPswd());
        }

        /// <summary>
        /// Fixed service-provider name with an empty CustPermId element.
        /// </summary>
        private XElement CreateCustId()
        {

            return new XElement("CustId",
                new XElement("SPName", "BelmeRoLLC"),
                new XElement("CustPermId", ""));
        }

        /// <summary>
        /// Application details are fixed text apart from Version, which comes from
        /// QRGlobals.QRVersionLocal.
        /// </summary>
        private XElement CreateClientApp()
        {

            return new XElement("ClientApp",
                new XElement("Org", "BELMERO.COM, LLC"),
                new XElement("Name", "BelmeRo"),
                new XElement("Version", QRGlobals.QRVersionLocal),
                new XElement("AppName", "BelmeRo"));

        }

        private XElement CreateSignonPswd()
        {

            // Username and password go in the body with EncryptionTypeCd NONE. With no login
            // object, both elements are empty, because XElement writes null content as an empty
            // element.
            return new XElement("SignonPswd",
                new XElement("CustId",
                    new XElement("SPName", "com.safeco"),
                    new XElement("CustLoginId", CLI?.Username)),
                    new XElement("CustPswd",
                        new XElement("EncryptionTypeCd", "NONE"),
                        new XElement("Pswd", CLI?.Password)));
        }

        private XElement CreateInsuranceSvcRq()
        {

            // The RqUID here and the one in the inner request come from the same field, so they
            // always match.
            return new XElement("InsuranceSvcRq",
                new XElement("RqUID", rquid),
                CreatePersAutoPolicyQuoteInqRq());
        }

        private XElement CreatePersAutoPolicyQuoteInqRq()
        {

            // Children are emitted in argument order. The co-applicant builder returns null when
            // there is no co-applicant, and CreateLocations yields one Location per garage entry.
            return new XElement("PersAutoPolicyQuoteInqRq",
                new XElement("com.safeco_TransactionType", "QuoteRq"),
                new XElement("RqUID", rquid),
                new XElement("TransactionRequestDt", acordDateTime),
                new XElement("TransactionEffectiveDt", effectiveDate),
                new XElement("CurCd", "USD"),
                CreateProducer(),
                CreateInsuredOrPrincipal(),
                CreateInsuredOrPrincipalCoApp(),
                CreatePersPolicy(),
                CreatePersAutoLineBusiness(),
                CreateLocations());
        }

        private XElement CreateProducer()
        {

            // ProducerSubCode is sent empty. ContractNumber is the agency number after the
            // translator's five-digit padding.
            return new XElement("Producer",
                new XElement("ProducerInfo",
                 new XElement("ProducerSubCode"), // not used
                 new XElement("ContractNumber", agencyContractNumber)));
        }

        private XElement CreateInsuredOrPrincipal()
        {

            // Any exception while building the insured is logged, and the method returns null.
            // XElement then leaves InsuredOrPrincipal out, and the rest of the request is still
            // built.
            try
            {

                return new XElement("InsuredOrPrincipal",
                    CreateItemIdInfo(),
                    CreateGeneralPartyInfo(),
                    CreateInsuredOrPrincipalInfo());

            }
            catch (Exception ex)
            {
                string test = ex.ToString();
                Logging.writeLog("Error in CreateInsuredOrPrincipal:  " + ex.Message, LogFileName);
            }
            finally
            {

            }

            return null;
        }

        /// <summary>
        /// Sends an empty AgencyId element under ItemIdInfo for the insured only.
        /// </summary>
        private XElement CreateItemIdInfo()
        {

            return new XElement("ItemIdInfo",
                new XElement("AgencyId"));
        }

        
        /// <summary>
        /// A co-applicant is added only when both first and last names exist. Its party info has no
        /// contact details.
        /// </summary>
        private XElement CreateInsuredOrPrincipalCoApp()
        {

            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                // The co-applicant entry has no ItemIdInfo, and CreateInsuredOrPrincipalInfo(true)
                // gives it the role Coinsured with the co-applicant's own gender, birth date and
                // marital status.
                return new XElement("InsuredOrPrincipal",
                    CreateGeneralPartyInfo(true),
                    CreateInsuredOrPrincipalInfo(true));
            }

            return null;
        }
        
        private XElement CreateGeneralPartyInfo(bool CoApp = false, Driver driver = null)
        {

            // Non-co-applicant calls, both for the insured and for each PersDriver, include
            // Communications. Every driver entry therefore repeats the client's phone numbers and
            // email, not the driver's own.
            if (!CoApp)
            {
                return new XElement("GeneralPartyInfo",
                    CreateNameInfo(CoApp, driver),
                    CreateCommunications());
            }
            else
            {
                return new XElement("GeneralPartyInfo",
                    CreateNameInfo(CoApp, driver));
            }
        }

        /// <summary>
        /// Names are cut to 20, 16 and 12 characters for last, first and middle.
        /// </summary>
        private XElement CreateNameInfo(bool CoApp = false, Driver driver = null)
        {

            if (CoApp)
            {
                // Co-applicant names are cut to the same lengths as the others, and no TaxIdentity
                // element is added.
                return new XElement("NameInfo",
                   new XElement("PersonName",
                       new XElement("Surname", Truncate(client.CoApplicantNameLast, 20)),
                       new XElement("GivenName", Truncate(client.CoApplicantNameFirst, 16)),
                       new XElement("OtherGivenName", Truncate(client.CoApplicantNameMiddle, 12))
                       ));
             }
            else if (driver == null)
            {
                // Insured branch: client names, with TaxIdentity taken from the first driver's SSN
                // through CreateTaxIdentity().
                return new XElement("NameInfo",
                   new XElement("PersonName",
                       new XElement("Surname", Truncate(client.NameLast, 20)),
                       new XElement("GivenName", Truncate(client.NameFirst, 16)),
                       new XElement("OtherGivenName", Truncate(client.NameMiddle, 12))
                       ),
                   CreateTaxIdentity());
            }
            else
            {
                // Driver branch: that driver's names and that driver's own SSN.
                return new XElement("NameInfo",
                   new XElement("PersonName",
                       new XElement("Surname", Truncate(driver.NameLast, 20)),
                       new XElement("GivenName", Truncate(driver.NameFirst, 16)),
                       new XElement("OtherGivenName", Truncate(driver.NameMiddle, 12))
                       ),
                   CreateTaxIdentity(driver));
            }
        }

        private XElement CreateCommunications()
        {

            // Phone and email parts drop out when blank, but this method always returns a
            // Communications element, possibly empty.
            return new XElement("Communications",
                CreateHomePhoneInfo(),
                CreateAltPhoneNumber(),
                CreateEmailAddress()
                );
        }

        private XElement CreateEmailAddress()
        {

            // Blank contact values return null, and XElement leaves them out.
            if (!string.IsNullOrWhiteSpace(emailAddress))
            {
                return new XElement("EmailInfo",
                    new XElement("EmailAddr", emailAddress));
            }
            else return null;
        }

        private XElement CreateHomePhoneInfo()
        {

            if (!string.IsNullOrWhiteSpace(homePhone))
            {
                return new XElement("PhoneInfo",
                    new XElement("CommunicationUseCd", "Home"),
                    new XElement("PhoneNumber", homePhone));
            }
            else return null;
        }

        private XElement CreateAltPhoneNumber()
        {

            if (!string.IsNullOrWhiteSpace(altPhone))
            {
                return new XElement("PhoneInfo",
                    new XElement("CommunicationUseCd", "Alternate"),
                    new XElement("PhoneNumber", altPhone));
            }
            else return null;
        }

        /// <summary>
        /// Builds the garage Location elements in garageList order. PersVeh elements point at their
        /// ids through LocationRef.
        /// </summary>
        private IEnumerable<XElement> CreateLocations()
        {

            try
            {

                // One Location per garage, numbered from Gar1.
                for (int i = 0; i < garageList.Count; i++)
                {
                    
                    // Example: the third garage gets id "Gar3". Addr holds the type code, the
                    // street lines and the city cut to 25 characters, with a null city read as
                    // empty. State, zip and county sit beside Addr under Location.
                    yield return new XElement("Location", new XAttribute("id", "Gar" + (i + 1).ToString()), 
                        new XElement("Addr", new object[] {
                        new XElement("AddrTypeCd", "GaragingAddress"),
                        new XElement("Addr1", garageList[i].Line1),
                        new XElement("Addr2", garageList[i].Line2),
                        new XElement("City", Truncate(garageList[i].City ?? "", 25)),
                        }),
                        new XElement("StateProvCd", garageList[i].State),
                        new XElement("PostalCode", garageList[i].Zip),
                        new XElement("County", garageList[i].County)
                        
                        );

                }
            }
            finally
            {


            }
        }

        /// <summary>
        /// Line of business first, then every PersDriver element, then every PersVeh element.
        /// </summary>
        private XElement CreatePersAutoLineBusiness()
        {

            return new XElement("PersAutoLineBusiness",
                new XElement("LOBCd", "AUTOP"),
                CreatePersDrivers(),
                CreatePersVehs());
        }

        private IEnumerable<XElement> CreatePersVehs()
        {
            // Vehicle ids follow list order from Veh1. CreateDriverVehs numbers vehicles the same
            // way, so its VehRef values point at these ids.
            for (int x = 0; x < autosList.Count; x++)
            {

                Auto tmpAuto = autosList[x];
                string year = tmpAuto.Year.ToString();
                string make = tmpAuto.Make;
                string model = tmpAuto.Model;
                // GarageLocation holds a choice text, optionally followed by '*' and further text.
                // Only the part before the first '*' is used below.
                string[] garageLocation = tmpAuto.GarageLocation.Split(new char[] { '*' });
                string locationRef = "Gar1";
                // Cost new is sent inside Amt even when it is blank.
                string costNew = "";
                // A cost of "1" is treated as unknown and sent blank.
                if (!string.IsNullOrWhiteSpace(tmpAuto.CostNewValue) && tmpAuto.CostNewValue != "1") costNew = tmpAuto.CostNewValue;
                string purchaseDt = "";
                // A blank ownership length leaves PurchaseDt empty. Otherwise GetPurchaseDt turns
                // the range into a date counted back from today.
                if (!string.IsNullOrWhiteSpace(tmpAuto.LengthOfOwnership))
                {
                    purchaseDt = this.GetPurchaseDt(tmpAuto.LengthOfOwnership);
                }
                // Only the text before the first '*' decides the garage. Any unrecognised choice
                // falls back to Gar1, the mailing address.
                string s = garageLocation[0].Trim();
                switch (s)
                {
                    case "Same As The Mailing Address":
                        locationRef = "Gar1";
                        break;
                    // Gar2 and Gar3 name the second and third entries of garageList, so they
                    // depend on the order GetGarageLocations returns.
                    case "Same As The Property Address":
                        locationRef = "Gar2";
                        break;
                    case "Add New Location":
                        locationRef = "Gar3";
                        break;
                    default:
                        locationRef = "Gar1";
                        break;
                }

                // GetVehicleUseCode, called for VehUseCd, sets milesOneWay for this vehicle before
                // CreateMilesOneWay reads it in the next argument. Reordering them would send the
                // previous vehicle's distance.
                yield return new XElement("PersVeh",
                    new XAttribute("id", "Veh" + (x + 1).ToString()),
                    new XAttribute("LocationRef", locationRef),
                    CreateNodeIfNotBlank("com.safeco_RightTrackYN", GetYNfromTrueFalse(tmpAuto.Telematics)),
                    new XElement("CostNewAmt", new XElement("Amt", costNew)),
                    new XElement("Manufacturer", make),
                    new XElement("Model", model),
                    new XElement("ModelYear", year),
                    new XElement("PurchaseDt", purchaseDt),
                    new XElement("VehBodyTypeCd"),//BodyStyle exported to Use Codes Table, but no mapping was provided.
                    new XElement("VehUseCd", GetVehicleUseCode(tmpAuto)),
                    CreateMilesOneWay(),
                    new XElement("NumDaysDrivenPerWeek", CF.GetNumbersOnlyOrReturnEmpty(tmpAuto.DaysPerWeek)),
                    new XElement("EstimatedAnnualDistance", 
                    new XElement("NumUnits", tmpAuto.AnnualMileage),
                    new XElement("UnitMeasurementCd", "Miles")),
                    new XElement("LeasedVehInd", "N"),
                    new XElement("VehIdentificationNumber", GetFullVin(tmpAuto.VIN)),
                    new XElement("AntiLockBrakeCd", GetYNfromYesNo(tmpAuto.AntiLockBrakes)),
                    new XElement("DistanceOneWay",
                    new XElement("NumUnits", CF.GetNumbersOnly(tmpAuto.MilesOneWay)),
                    new XElement("UnitMeasurementCd", "Miles")),
                    new XElement("NonOwnedVehInd", "N"),
                    new XElement("OdometerReading",
                    new XElement("NumUnits", CF.GetNumbersOnlyOrReturnEmpty(tmpAuto.OdometerReading)),
                    new XElement("UnitMeasurementCd", "Miles")),
                    new XElement("AntiTheftDeviceCd", GetAntiTheftCode(tmpAuto.AntiTheft)),
                    new XElement("AirBagTypeCd", GetAirBagCode(tmpAuto.PassiveRestraints)),
                    CreateCoverageCdWOption("com.safeco_CovLevel", coverageLevel),
                    CreateCoverageCdWOption("com.safeco_RideShr", GetYNfromTrueFalse(tmpAuto.RideShare)),
                    CreateBodilyInjuryCoverage(),
                    CreatePropertyDamageCoverage(),
                    CreateUninsuredMotoristCoverage(),
                    CreateUninsuredMotoristCoveragePD(tmpAuto),
                    CreateUnderInsuredMotoristCoveragePD(tmpAuto),
                    CreateUnderInsuredMotoristCoverage(),
                    CreateCoverageCd("COMP", GetComprehensive(tmpAuto.Comprehensive), "Deductible"),
                    CreateCoverageCd("COLL", GetCollision(tmpAuto.Collision), "Deductible"),
                    CreateCoverageCd("FPB", "100000", "Limit"),
                    CreateCoverageCdWOption("TORT", "FT"),
                    CreateCoverageCd("MEDPM", this.medicalPayments, "Limit"),
                    CreatePIPCoverageDeductible(),
                    CreatePIPCoverageLimit(),
                    CreatePIPCoverageWithOption(),
                    CreateAPIPCoverage(),
                    CreateOBEL(),
                    CreateCoverageCd("RREIM", GetRentalCarValue(tmpAuto.Rental), "Limit"),
                    CreateCoverageCd("LUSE", GetTransportationExpense(tmpAuto.Rental), "Limit"),
                    CreateTowing(tmpAuto)
                    )
                ;
            }
        }

        /// <summary>
        /// Builds the first DistanceOneWay element from the per-vehicle milesOneWay field.
        /// </summary>
        private XElement CreateMilesOneWay()
        {

            // Null for Business, Farming and Pleasure use, because GetVehicleUseCode leaves
            // milesOneWay blank for them.
            if (string.IsNullOrWhiteSpace(milesOneWay))
            {
                return null;
            }
            else
            {
                return new XElement("DistanceOneWay",
                    new XElement("NumUnits", milesOneWay),
                    new XElement("UnitMeasurementCd", "Miles"));
            }

        }

        /// <summary>
        /// Builds the uninsured motorist coverage from the split limits set by the translator.
        /// </summary>
        private XElement CreateUninsuredMotoristCoverage()
        {

            // Default code. It is replaced below by UMCSL for single limits, or by GA's own code.
            string code = "UM";

            // CSL is decided from the UM choice in most states and from the BI choice in VA. GA
            // always uses its own code, whatever CSL says.
            if (IsCSL(this.autoPolicy.UninsuredMotorist) && state != "VA")
            {
                code = "UMCSL";
            }

            if (IsCSL(this.autoPolicy.BodilyInjury) && state == "VA")
            {
                code = "UMCSL";
            }

            if (state == "GA")
            {
                code = "com.safeco_UMA";
            }

            // WA never gets a UM element here. "REJ" is sent as an option, and limits are sent
            // only when a per-accident amount exists.
            if ((!string.IsNullOrWhiteSpace(this.umPerAccident) || this.uninsuredMotorist == "REJ") && state != "WA")
            {
                // A rejection is sent as an option carrying the literal "REJ", with no limits.
                if (this.uninsuredMotorist == "REJ")
                {
                    return new XElement("Coverage",
                     new XElement("CoverageCd", code),
                     new XElement("Option",
                     new XElement("OptionCd", this.uninsuredMotorist)));
                }
                else if (IsCSL(this.autoPolicy.UninsuredMotorist) || state == "VA")
                {
                    // Single-limit form: one limit holding the per-accident half. VA always takes
                    // this branch, so a VA split choice such as "50/100" sends one limit of
                    // 100000.
                    return new XElement("Coverage",
                     new XElement("CoverageCd", code),
                     new XElement("Limit",
                     new XElement("FormatInteger", this.umPerAccident)));
                }
                else
                {
                    // Split form: per-person and per-accident limits, plus the NS option from
                    // CreateStackedCoverage unless stacking applies. Example: OH "50/100" gives UM
                    // 50000 and 100000, with NS when stacking is not chosen.
                    return new XElement("Coverage",
                    new XElement("CoverageCd", code),
                    new XElement("Limit",
                    new XElement("FormatInteger", this.umPerPerson),
                    new XElement("LimitAppliesToCd", "PerPerson")), new XElement("Limit",
                    new XElement("FormatInteger", this.umPerAccident),
                    new XElement("LimitAppliesToCd", "PerAccident")),
                    CreateStackedCoverage());
                }
            }
            else
            {
                // Also null when no per-accident amount exists and UM is not rejected.
                return null;
            }
        }

        /// <summary>
        /// Builds the underinsured motorist coverage, which mirrors the uninsured limits in the
        /// listed states.
        /// </summary>
        private XElement CreateUnderInsuredMotoristCoverage()
        {

            // Underinsured limits are sent only for these states and only when a UM per-accident
            // limit exists. They mirror the UM split or CSL form.
            if (state == "AR" || state == "IA" || state == "MA" || state == "MN" || state == "OH" || state == "SC" || state == "SD" || state == "UT" || state == "WA" || state == "WI" || state == "WV")
            {
                // Example: OH with UM "50/100" sends UNDUM 50000 per person and 100000 per
                // accident. With "100 CSL" it sends UNCSL with one limit of 100000.
                if (!string.IsNullOrWhiteSpace(this.umPerAccident))
                {
                    if (IsCSL(this.autoPolicy.UninsuredMotorist))
                    {
                        return new XElement("Coverage",
                        new XElement("CoverageCd", "UNCSL"), new XElement("Limit",
                        new XElement("FormatInteger", this.umPerAccident)));
                    }
                    return new XElement("Coverage",
                    new XElement("CoverageCd", "UNDUM"), new XElement("Limit",
                    new XElement("FormatInteger", this.umPerPerson),
                    new XElement("LimitAppliesToCd", "PerPerson")), new XElement("Limit",
                    new XElement("FormatInteger", this.umPerAccident),
                    new XElement("LimitAppliesToCd", "PerAccident")),
                    CreateStackedCoverage());
                }
            }

            // States outside the list, and listed states without a UM per-accident amount, get no
            // underinsured element.
            return null;
        }

        /// <summary>
        /// Shared by the UM and underinsured split forms, so both carry the same stacking choice.
        /// </summary>
        private XElement CreateStackedCoverage()
        {

            // "NS" (not stacked) is added unless stacking was chosen, or the state is WA or LA,
            // where no stacking option is sent.
            if (autoPolicy.StackedCoverage || state == "WA" || state == "LA")
            {
                // Returning null adds nothing, so stacked coverage shows as the absence of the NS
                // option.
                return null;
            }
            else
            {
                return new XElement("Option",
                    new XElement("OptionCd", "NS"));
            }
        }

        /// <summary>
        /// Builds the uninsured motorist property damage element for the given vehicle.
        /// </summary>
        private XElement CreateUninsuredMotoristCoveragePD(Auto auto)
        {

            // UMPD is skipped when there is no UM, and in CO, IL, LA and OH when the vehicle
            // already carries collision.
            if (string.IsNullOrWhiteSpace(autoPolicy.UninsuredMotorist) || autoPolicy.UninsuredMotorist == "No Coverage")
            {
                return null;
            }

            else if ((state == "CO" || state == "IL" || state == "LA" || state == "OH") && !string.IsNullOrWhiteSpace(auto.Collision) && auto.Collision != "No Coverage")
            {
                return null;
            }

            else
            {

                string code = "UMPD";
                // Limit and deductible are both mapped up front, although only GA and CO use the
                // deductible.
                string umLimit = GetUninsuredMotoristPropertyDamageLimit(auto.UMPDLimit);
                string umDed = GetUninsuredMotoristPropertyDamageDed(auto.UMPDDed);

                // GA sends its own UMPD code with both limit and deductible. A blank or "Rej"
                // limit becomes a reject option under "UMPD".
                if (state == "GA")
                {
                    if (umLimit != "Rej" && umLimit != "REJ" && !string.IsNullOrWhiteSpace(umLimit))
                    {
                        return new XElement("Coverage",
                            new XElement("CoverageCd", "com.safeco_UMPDA"),
                            new XElement("Limit",
                            new XElement("FormatInteger", umLimit)),
                            new XElement("Deductible",
                            new XElement("FormatInteger", umDed)));
                    }
                    else
                    {
                        return new XElement("Coverage",
                        new XElement("CoverageCd", code),
                        new XElement("Option",
                        new XElement("OptionCd", "Rej")));
                    }
                }
                else if (state == "AR" || state == "ID" || state == "IL" || state == "IN" || state == "LA" || state == "MS" || state == "MT" || state == "NC" || state == "ND" || state == "NM" || state == "OH" || state == "OR" || state == "SC" || state == "SD" || state == "TN" || state == "TX" || state == "UT" || state == "VA" || state == "VT" || state == "WV" || state == "WY")
                {
                    // Example: TX with a 50000 UMPD choice sends limit "50". A blank choice maps
                    // to blank and becomes the Rej option.
                    if (umLimit != "Rej" && !string.IsNullOrWhiteSpace(umLimit))
                    {
                        return new XElement("Coverage",
                        new XElement("CoverageCd", code),
                        new XElement("Limit",
                        new XElement("FormatInteger", umLimit)));
                    }
                    else
                    {
                        return new XElement("Coverage",
                        new XElement("CoverageCd", code),
                        new XElement("Option",
                        new XElement("OptionCd", "Rej")));
                    }
                }
                else if (state == "CO")
                {
                    // CO sends only the mapped deductible, inside LimitDed, with no limit.
                    return new XElement("Coverage",
                                            new XElement("CoverageCd", "UMPD"),
                                            new XElement("LimitDed",
                    new XElement("FormatInteger", umDed)));
                }

                // States not named above get no UMPD element.
                return null;
            }
        }

        /// <summary>
        /// In SC, WV and WA the underinsured PD limit is sent even when it maps to blank. Only
        /// "Rej" switches it to an option.
        /// </summary>
        private XElement CreateUnderInsuredMotoristCoveragePD(Auto auto)
        {
            if (state == "SC" || state == "WV" || state == "WA")
            {
                string umLimit = GetUninsuredMotoristPropertyDamageLimit(auto.UMPDLimit);
                // Example: SC with 10000 maps to "25" and is sent as a UNDPD limit of 25.
                if (umLimit != "Rej")
                {
                    return new XElement("Coverage",
                    new XElement("CoverageCd", "UNDPD"),
                    new XElement("Limit",
                    new XElement("FormatInteger", umLimit)));
                }
                else
                {
                        return new XElement("Coverage",
                        new XElement("CoverageCd", "UNDPD"),
                        new XElement("Option",
                     new XElement("OptionCd", umLimit)));
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the property damage coverage, which is present only when bodily injury uses split
        /// limits.
        /// </summary>
        private XElement CreatePropertyDamageCoverage()
        {
            // PD is sent only with split BI limits.
            if (!IsCSL(this.autoPolicy.BodilyInjury))
            {
                // Example: PD "50000" in OH maps to "50" and is sent as a per-accident limit of
                // 50.
                return new XElement("Coverage",
                new XElement("CoverageCd", "PD"),
                new XElement("Limit",
                new XElement("FormatInteger", this.propertyDamage),
                new XElement("LimitAppliesToCd", "PerAccident")));
            }
            return null;
        }

        /// <summary>
        /// Picks one PIP form by state. The branches are tested top to bottom, and the first match
        /// wins.
        /// </summary>
        private XElement CreatePIPCoverageDeductible()
        {
            // For AR only wage loss is sent, with no PIP limits.
            if (state == "AR" && !string.IsNullOrWhiteSpace(this.wageLoss))
            {
                // for Arkansas, if the user doesn't have PIP, do not send any PIP coverage
                return new XElement("Coverage",
                new XElement("CoverageCd", "WLB"));
            }
            else if ((state == "FL" || state == "MA") && !string.IsNullOrWhiteSpace(this.pipDeductible))
            {
                // FL and MA: a deductible plus the wage-loss option from GetWageLoss. Example: FL
                // "250 + Rel" with wage loss included gives deductible 250 and option R.
                return new XElement("Coverage",
                new XElement("CoverageCd", "PIP"),
                new XElement("Deductible",
                new XElement("FormatInteger", this.pipDeductible)),
                new XElement("Option",
                new XElement("OptionCd", this.wageLoss)));
            }
            else if (state == "MI")
            {
                // MI sends the deductible even when blank, with option MW, M, W or empty as set by
                // the translator.
                return new XElement("Coverage",
                new XElement("CoverageCd", "PIP"),
                new XElement("Deductible",
                new XElement("FormatInteger", this.pipDeductible)),
                new XElement("Option",
                new XElement("OptionCd", this.wageLoss)));
            }
            else if (state == "MN")
            {
                // The MN PIP option is "ST" only when stacking is chosen and there is more than
                // one vehicle. A single vehicle is always "NS".
                string Stacked = autoPolicy.StackedCoverage && this.autosList.Count > 1 ? "ST" : "NS";
                // Example: MN with deductible "0", stacking chosen and two vehicles gives options
                // "ND" and "ST".
                return new XElement("Coverage",
                    new XElement("CoverageCd", "PIP"),
                    new XElement("Option",
                    new XElement("OptionCd", this.pipDeductible)),
                    new XElement("Option", new XElement("OptionCd", Stacked)));
            }
            else if (state == "KS" && this.autoPolicy.PIPCoverge == "Yes")
            {
                // KS sends PIP only when the stored answer is exactly "Yes".
                return new XElement("Coverage",
                new XElement("CoverageCd", "PIP"),
                new XElement("Option",
                new XElement("OptionCd", "Y")));
            }
            else if (state == "KY" || state == "MI" || state == "NY")
            {
                // KY and NY use this plain deductible form. Example: NY with a zero PIP deductible
                // sends 0, and any other choice sends 200.
                return new XElement("Coverage",
                new XElement("CoverageCd", "PIP"),
                new XElement("Deductible",
                new XElement("FormatInteger", this.pipDeductible)));
            }
            return null;
        }

        /// <summary>
        /// Builds PIP as a limit for every state that has a pipCoverage value, except UT.
        /// </summary>
        private XElement CreatePIPCoverageLimit()
        {
            // UT is handled by CreatePIPCoverageWithOption, so the limit form is skipped there.
            if (!string.IsNullOrWhiteSpace(this.pipCoverage) && state != "UT")
            {
                // Example: ND with 2500 PIP sends limit "1", OR and WA send "Y", and MD and TX
                // send the amount from GetPIPCoverage.
                return new XElement("Coverage",
                new XElement("CoverageCd", "PIP"),
                new XElement("Limit",
                new XElement("FormatInteger", this.pipCoverage)));
            }
            return null;
        }

        /// <summary>
        /// Handles UT, where the PIP choice is text rather than an amount.
        /// </summary>
        private XElement CreatePIPCoverageWithOption()
        {
            if (state == "UT" && !string.IsNullOrWhiteSpace(this.pipCoverage))
            {
                // For UT, "With Wage Loss" sends plain PIP and any other choice sends the "RJ"
                // option.
                if (this.pipCoverage == "With Wage Loss")
                {
                    return new XElement("Coverage",
                    new XElement("CoverageCd", "PIP"));
                }
                else
                {
                    return new XElement("Coverage",
                    new XElement("CoverageCd", "PIP"),
                    new XElement("Option",
                    new XElement("OptionCd", "RJ")));
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the additional PIP coverage.
        /// </summary>
        private XElement CreateAPIPCoverage()
        {
            // KS sends a tier code as an option, and other states send an amount as a limit.
            if (!string.IsNullOrWhiteSpace(this.pipAddlCoverage))
            {
                if (state == "KS")
                {
                    // Example: KS additional PIP of 20000 is sent as option "B".
                    return new XElement("Coverage",
                                        new XElement("CoverageCd", "APIP"),
                                        new XElement("Option",
                                        new XElement("OptionCd", pipAddlCoverage)));
                }
                else
                {
                    // Example: KY 50000 is capped to limit 40000, and NY 75000 becomes 100000.
                    return new XElement("Coverage",
                                        new XElement("CoverageCd", "APIP"),
                                        new XElement("Limit",
                                        new XElement("FormatInteger", pipAddlCoverage)));
                }
            }
            return null;
        }

        /// <summary>
        /// The towing field is shared by all vehicles and is rewritten on every call. CreateEAP
        /// reads it, so it has to be set here before CreateEAP runs.
        /// </summary>
        private XElement CreateTowing(Auto auto)
        {
            // Towing for all vehicles wins. Otherwise a vehicle gets EAP when it chose EAP or
            // roadside towing.
            if (!string.IsNullOrWhiteSpace(towingAllAutos))
            {
                towing = towingAllAutos;
            }
            else if (auto.EAP || GetTowing(auto.Towing) == "Roadside Assistance")
            {
                towing = "EAP";
            }
            else
            {
                towing = "";
            }
            // Example: one vehicle with EAP and comprehensive and another with no towing leaves
            // towingAllAutos blank. The first vehicle gets TL with option EAP, and the second gets
            // no TL.
            if (!string.IsNullOrWhiteSpace(towing))
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "TL"),
                    CreateEAP(auto)
                );
            }
            else return null;
        }

        /// <summary>
        /// Chooses the option code inside the TL coverage for the vehicle being built.
        /// </summary>
        private XElement CreateEAP(Auto auto)
        {
            // The EAP option needs comprehensive on the vehicle. Without it, or for the
            // all-vehicle value, option "Yes" is sent.
            if (towing == "EAP" && !string.IsNullOrWhiteSpace(auto.Comprehensive) && auto.Comprehensive != "No Coverage")
            {
                return new XElement("Option",
                    new XElement("OptionCd", "EAP")
                );
            } else
            {
                return new XElement("Option",
                    new XElement("OptionCd", "Yes")
                );
            }
        }

            /// <summary>
            /// CreateCoverageCd gives null for a blank value, so an unmapped deductible or limit
            /// leaves that coverage out. MA comprehensive also gets option "G", and FPB is sent
            /// only for PA.
            /// </summary>
            private XElement CreateCoverageCd(string Code, string Value, string Type = "Deductible")
        {
            if (!string.IsNullOrWhiteSpace(Value))
            {
                // Example: MA comprehensive 500 sends deductible 500 plus option G.
                if (Code == "COMP" && state == "MA")
                {
                    return new XElement("Coverage",
                    new XElement("CoverageCd", Code),
                    new XElement(Type,
                    new XElement("FormatInteger", Value)),
                    new XElement("Option",
                    new XElement("OptionCd", "G")));
                }
                else if (Code == "FPB" && state != "PA")
                {
                    // The caller passes a fixed limit of 100000 for FPB, so PA always gets FPB
                    // with that limit.
                    return null;
                }
                else
                {
                    // Generic form. Type names the inner element, Deductible or Limit, that holds
                    // the value.
                    return new XElement("Coverage",
                    new XElement("CoverageCd", Code),
                    new XElement(Type,
                    new XElement("FormatInteger", Value)));
                }
            }
            return null;
        }

        /// <summary>
        /// TORT is dropped outside PA before the value is checked.
        /// </summary>
        private XElement CreateCoverageCdWOption(string Code, string Value)
        {
            // TORT should only be sent to PA
            if (Code == "TORT" && state != "PA")
            {
                return null;
            }
            else if (!string.IsNullOrWhiteSpace(Value))
            {
                // Example: PA gets TORT with option FT. The coverage-level call sends the letter,
                // for example A for Essential.
                return new XElement("Coverage",
                new XElement("CoverageCd", Code),
                new XElement("Option",
                new XElement("OptionCd", Value)));
            }
            return null;
        }

        private XElement CreateOBEL()
        {
            // OBEL is sent only for NY when chosen.
            if (state == "NY" && this.autoPolicy.OBEL == true)
            {
                return new XElement("Coverage",
                                        new XElement("CoverageCd", "OBEL"),
                                        new XElement("CoverageDesc", "Optional Basic Economic Loss (NY)"),
                                        new XElement("Option",
                                        new XElement("OptionCd", "Y")));
            }
            return null;
        }

        /// <summary>
        /// Builds the same coverage-level element as the CreateCoverageCdWOption call in
        /// CreatePersVehs, and returns null when coverageLevel is blank.
        /// </summary>
        private XElement CreateCoverageLevel()
        {
            if (!string.IsNullOrWhiteSpace(coverageLevel))
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "com.safeco_CovLevel"),
                    new XElement("Option",
                    new XElement("OptionCd", coverageLevel))
                );
            } else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the bodily injury coverage from the halves split by the translator.
        /// </summary>
        private XElement CreateBodilyInjuryCoverage()
        { 
            // CSL sends one limit, the per-accident half, which equals the per-person half for
            // CSL.
            if (IsCSL(autoPolicy.BodilyInjury))
            {
                // Example: "100 CSL" maps to "100000/100000" and sends one CSL limit of 100000.
                return new XElement("Coverage",
                    new XElement("CoverageCd", "CSL"),
                    new XElement("Limit", 
                    new XElement("FormatInteger", biPerAccident)
                        ));

                } else
            {
                // Example: "50/100" maps to "50000/100000" and sends BI 50000 per person and
                // 100000 per accident.
                return new XElement("Coverage",
                    new XElement("CoverageCd", "BI"),
                    new XElement("Limit", 
                    new XElement("FormatInteger", biPerPerson),
                    new XElement("LimitAppliesToCd", "PerPerson")
                    ),
                    new XElement("Limit",
                    new XElement("FormatInteger", biPerAccident),
                    new XElement("LimitAppliesToCd", "PerAccident")));
            }
        }
        
        private IEnumerable<XElement> CreatePersDrivers()
        {
            
            for (int x = 0; x < driversList.Count; x++)
            {
                Driver driver = driversList[x];
                // Driver ids use list position from Drv1. CreateDriverViolations and GetDriverRef
                // use the same numbering.
                string drvNum = "Drv" + (x + 1);
                
                // Each driver repeats the insured's party layout with its own names and SSN,
                // followed by DriverInfo and PersDriverInfo.
                yield return new XElement("PersDriver",
                    new XAttribute("id", drvNum),
                    CreateGeneralPartyInfo(false, driver),
                    CreateDriverInfo(driver),
                    CreatePersDriverInfo(driver)
                    );
            }
        }

        private XElement CreatePersDriverInfo(Driver driver)
        {

            string codeDncl = "";
            string domFL = "";
            // Excluded drivers are marked "E" and "Not Insured". CreateDriversLicense also
            // replaces their licence number with "None" and sends their licence status.
            if (driver.RatedDriver == "Excluded")
            {
                domFL = "E";
                codeDncl = "Not Insured";
            }

            // Arguments are evaluated left to right. GetDriverTraining, called for
            // DefensiveDriverCd, resets and sets defensiveDriverCourseDate before
            // DefensiveDriverDt reads it, so each driver's date belongs to that driver. Keep these
            // two arguments in this order.
            return new XElement("PersDriverInfo",
                new XElement("DistantStudentInd", GetYNfromTrueFalse(driver.StudentOver100MilesAway)),
                new XElement("DriverRelationshipToApplicantCd", GetRelationshipToApplicant(driver.Relationship)),
                CreateNodeIfNotBlank("DriverTypeCd", domFL),
                CreateNodeIfNotBlank("com.safeco_ExcludedDriverInsuranceCompany", codeDncl),
                CreateFinancialResponsibilityFiling(driver.SR22FR44),
                new XElement("GoodStudentCd", GetYNfromTrueFalse(driver.GoodStudent)),
                CreateYoungDriver(driver),
                CreateNodeIfNotBlank("DefensiveDriverCd", GetDriverTraining(driver)),
                CreateNodeIfNotBlank("DefensiveDriverDt", defensiveDriverCourseDate),
                new XElement("SuspensionRevocationDt")
                );
        }

        /// <summary>
        /// Decides the defensive-driver flag for one driver and sets defensiveDriverCourseDate as a
        /// side effect.
        /// </summary>
        private string GetDriverTraining(Driver driver)
        {
            string training = "";
            int driverAge = 0;
            bool defensiveDrivingCredit = false;
            // Cleared at the start, so a driver without the credit does not inherit the previous
            // driver's date.
            defensiveDriverCourseDate = "";

            // A missing birth date leaves age 0, which gets no credit.
            if (!string.IsNullOrWhiteSpace(driver.DateOfBirth)) driverAge = CF.GetYearsDifferenceFromDate(driver.DateOfBirth);
            
            // If the driver is 60 or older, Ohio defensive driver credit may be applied
            if (state == "OH" && driverAge >= 60)
            {
                defensiveDrivingCredit = true;
            }

            // If the driver is 55 or older, Defensive driver credit may be applied
            else if (driverAge >= 55)
            {
                defensiveDrivingCredit = true;
            }

            // The defensive driving credit can be applied if the defensive driving course was not more than 3 years ago
            if (defensiveDrivingCredit && !string.IsNullOrWhiteSpace(driver.DefensiveDriverCourseDate) && CF.IsDate(driver.DefensiveDriverCourseDate))
            {
                // Example: a driver aged 58 with a course taken 2 years ago gets "Y" and the
                // course date. A course taken 4 years ago gives neither.
                if (CF.GetYearsDifferenceFromDate(driver.DefensiveDriverCourseDate) <= 3)
                {
                    training = "Y";
                    defensiveDriverCourseDate = CF.CreateAcordDateTime(driver.DefensiveDriverCourseDate, true, false, false, false);
                }
            }

            // Empty when no credit applies.
            return training;
        }

        /// <summary>
        /// Training counts when flagged or when any valid course date exists.
        /// </summary>
        private XElement CreateYoungDriver(Driver driver)
        {

            int driverAge = 0;

            if (!string.IsNullOrWhiteSpace(driver.DateOfBirth)) driverAge = CF.GetYearsDifferenceFromDate(driver.DateOfBirth);

            // The training indicator is sent only for drivers aged 1 to 20. A missing birth date
            // leaves the age at 0 and skips it.
            if (driverAge > 0 && driverAge < 21)
            {
                // Example: a 17-year-old with Training set, or with any valid course date, gets
                // DriverTrainingInd Y.
                if (driver.Training || (!string.IsNullOrWhiteSpace(driver.DefensiveDriverCourseDate) && CF.IsDate(driver.DefensiveDriverCourseDate)))
                {
                    return new XElement("YoungDriverSupplement", new XElement("DriverTrainingInd", "Y"));
                }
            }

            return null;
        }

        /// <summary>
        /// The filing element is sent for every driver, with N when no filing is required.
        /// </summary>
        private XElement CreateFinancialResponsibilityFiling(String SR22)
        {

            return new XElement("FinancialResponsibilityFiling",
                new XElement("FilingStatusCd", GetSR22Code(SR22)));
        }

        private XElement CreateDriverInfo(Driver driver)
        {

            // PersonInfo carries gender, birth date, marital status, industry, occupation and
            // years in occupation. The licence and two question answers follow it.
            return new XElement("DriverInfo",
                new XElement("PersonInfo",
                    new XElement("GenderCd", GetGenderCode(driver.Gender)),
                    new XElement("BirthDt", CF.CreateAcordDateTime(driver.DateOfBirth, true, false, false, false)),
                    new XElement("MaritalStatusCd", GetMaritalStatusCode(driver.MaritalStatus)),
                    CreateIndustryCode(driver),
                    CreateOccupationCode(driver),//OccCode
                    CreateLengthTimeCurrentOccupation(driver)
                    ),
                CreateDriversLicense(driver),
                CreateSafecoDriverwsLicenseQuestionDaysSuspended(driver),
                CreateSafecoDriverwsLicenseQuestionEducation(driver));
        }

        private XElement CreateSafecoDriverwsLicenseQuestionEducation(Driver driver)
        {
            // Sent for every driver with YesNoCd Y. The explanation holds the mapped education
            // code, which is HSD when the level is unknown.
            return new XElement("QuestionAnswer",
                new XElement("QuestionCd", "Education"),
                new XElement("YesNoCd", "Y"),
                new XElement("Explanation", GetSafecoEducationInfo(driver.EducationLevel)));
        }

        /// <summary>
        /// Answer to the suspended-or-revoked question, taken from the driver's SuspendRevoked5
        /// value.
        /// </summary>
        private XElement CreateSafecoDriverwsLicenseQuestionDaysSuspended(Driver driver)
        {
            return new XElement("QuestionAnswer",
                new XElement("QuestionCd", "Number_Days_Suspended_Revoked"),
                new XElement("YesNoCd", GetYNfromYesNo(driver.SuspendRevoked5)));
        }

        /// <summary>
        /// The licence number is stored encrypted and decrypted here.
        /// </summary>
        private XElement CreateDriversLicense(Driver driver)
        {

            string dlicense = Encryption.DecryptIt(driver.LicenseNumber);
            string licenseClass = "Valid";
            if (driver.RatedDriver == "Excluded")
            {
                // Example: an excluded driver with status "Permanently Revoked" sends class
                // "PermRevoked" and licence number "None".
                licenseClass = GetLicenseClass(driver.LicenseStatus);
                dlicense = "None";
            }
            string firstLicensed = CF.GetDriverDateFirstLicensed(driver);
            // First-licensed date from the helper, converted to the ACORD date form.
            firstLicensed = CF.CreateAcordDateTime(firstLicensed, true, false, false, false);
            // "XX" stands in for the licence state of drivers who are not licensed.
            if (driver.LicenseStatus == "Not Licensed")
            {
                licenseState = "XX";
            }
            else
            {
                licenseState = driver.LicenseState;
            }
            return new XElement("DriversLicense",
                new XElement("LicensedDt", firstLicensed),
                new XElement("DriversLicenseNumber", dlicense),
                new XElement("LicenseClassCd", licenseClass),
                new XElement("StateProvCd", licenseState)
                );
        }

        /// <summary>
        /// Years in the current occupation, as whole years with Years as the unit.
        /// </summary>
        private XElement CreateLengthTimeCurrentOccupation(Driver driver)
        {

            return new XElement("LengthTimeCurrentOccupation",
                new XElement("NumUnits", this.GetYearsWorked(driver.OccupationYears)),
                new XElement("UnitMeasurementCd", "Years"));

        }

        private XElement CreateOccupationCode(Driver driver)
        {

            return new XElement("com.safeco_OccupationCd", GetSafecoOccupationCode(driver.OccupationTitle));

        }

        private XElement CreateIndustryCode(Driver driver)
        {
            return new XElement("com.safeco_IndustryCd", GetSafecoIndustryCode(driver.Occupation));
        }

        private XElement CreatePersPolicy()
        {

            // Children in order: the quote number when one exists, the term, the prior policy,
            // credit, five fixed questions, application info, one DriverVeh per vehicle, and then
            // the incidents.
            return new XElement("PersPolicy",
                new XElement("LOBCd", "AUTOP"),
                CreateQuoteNumber(), CreateContractTerm(), CreateOtherOrPriorPolicy(),
                CreateCreditScore(), CreateQuestion1(), CreateQuestion2(), CreateQuestion3(), CreateQuestion4(), CreateQuestion5(),
                CreatePersApplicationInfo(), CreateDriverVehs(), CreateDriverViolations());

        }

        private IEnumerable<XElement> CreateDriverViolations()
        {
            // The counters are reset on every enumeration, so ids run Vio1, Acc1, Com1 and upward
            // across all drivers together, not per driver. Each incident points to its driver
            // through DriverRef.
            violationIndex = 0;
            comprehensiveIndex = 0;
            accidentIndex = 0;

            // Drivers form the outer loop and incidents the inner one, so ids follow driver order
            // first and then incident order.
            for (int d = 0; d < driversList.Count; d++)
            {
                for (int v = 0; v < driversList[d].DriverViolationsList.Count; v++)
                {
                    DriverViolation violation = driversList[d].DriverViolationsList[v];

                    // only violations within the last 5 years are sent
                    if (!string.IsNullOrWhiteSpace(violation.Violation) && CF.GetYearsDifferenceFromDate(violation.ViolationDate) <= 5)
                    {
                        violationType = GetViolationType(violation.Violation);
                        // DriverRef matches the Drv ids from CreatePersDrivers, because both use
                        // list position plus one.
                        string driverNumber = (d + 1).ToString();

                        // Incident types the mapping does not return as Vio, Acc or Com are never
                        // emitted. GetViolationType defaults to "Vio", so unknown texts are sent
                        // as violations.
                        if (violationType == "Vio")
                        {
                            // Example: driver 1 has a speeding ticket, and driver 2 has an
                            // at-fault accident and then a ticket. The ids are Vio1 for Drv1, then
                            // Acc1 and Vio2 for Drv2.
                            violationIndex++;
                            yield return CreateViolation(driverNumber, violation, violationIndex);
                        }
                        else if (violationType == "Acc")
                        {
                            accidentIndex++;
                            yield return CreateAccident(driverNumber, violation, accidentIndex);
                        }
                        else if (violationType == "Com")
                        {
                            comprehensiveIndex++;
                            yield return CreateComprehensiveClaim(driverNumber, violation, comprehensiveIndex);
                        }
                    }
                }
            }

            // XElement ignores null content, so this trailing null adds nothing to PersPolicy.
            yield return null;
        }

        private XElement CreateViolation(string driverNumber, DriverViolation DV, int Index)
        {
            string code = GetViolationCode(DV.Violation);

            // Only NC speeding codes contain "311". The posted-speed flag and description are
            // added for them only, and "311IH" gets the higher-speed text.
            if (state == "NC" && code.Contains("311"))
            {
                string desc = "Speeding (11 to 15 miles over limit)";
                if (code == "311IH")
                {
                    desc = "Speeding (20 miles or more over limit)";
                }

                // Example: NC "Speeding 21+ Over Limit" maps to "311IH" and gets the 20-or-more
                // text. "Speeding 11 - 15 Over Limit" maps to "311EE" and keeps the default text.
                return new XElement("AccidentViolation",
                    new XAttribute("id", "Vio" + Index.ToString()),
                    new XAttribute("DriverRef", "Drv" + driverNumber),
                    new XElement("AccidentViolationCd", code),
                    new XElement("com.safeco_PostedSpeedLimit", "F"),
                    new XElement("AccidentViolationDt", DV.ViolationDate),
                    new XElement("AccidentViolationDesc", desc),
                    new XElement("com.safeco_IncidentTypeCd", "V"));
            }
            else
            {
                // All other violations carry only a code and a date, with no incident type or
                // description.
                return new XElement("AccidentViolation",
                    new XAttribute("id", "Vio" + Index.ToString()),
                    new XAttribute("DriverRef", "Drv" + driverNumber),
                    new XElement("AccidentViolationCd", code),
                    new XElement("AccidentViolationDt", DV.ViolationDate));
            }
        }

        private XElement CreateComprehensiveClaim(string driverNumber, DriverViolation DV, int Index)
        {
            // Comprehensive claims carry no violation code. The description and paid amount come
            // from the incident and are reported under PD.
            return new XElement("AccidentViolation",
                new XAttribute("id", "Com" + Index.ToString()),
                new XAttribute("DriverRef", "Drv" + driverNumber),
                new XElement("com.safeco_IncidentTypeCd", "C"),
                new XElement("AccidentViolationDt", DV.ViolationDate),
                new XElement("AccidentViolationDesc", DV.CompDetail),
                new XElement("LossPayment",
                    new XElement("Coverage",
                        new XElement("CoverageCd", "PD")),
                    new XElement("LossPaymentAmt",
                        new XElement("Amt", DV.ClaimAmount))));
        }

        /// <summary>
        /// Only not-at-fault accidents carry a code. At-fault ones carry just the incident type.
        /// </summary>
        private XElement CreateAccident(string driverNumber, DriverViolation DV, int Index)
        {
            string code = "";
            string incidentType = "";
            // Example: "Accident - Not At Fault" gets code "S0002" and type N. "Accident - At
            // Fault" gets type A and no code, and so do felony and manslaughter entries, which
            // GetViolationType also routes here.
            if (DV.Violation.Contains("Not At Fault"))
            {
                code = GetViolationCode(DV.Violation);
                incidentType = "N";
            }
            else
            {
                incidentType = "A";
            }

            // Both BI and PD payment amounts are sent for every accident, even when blank.
            return new XElement("AccidentViolation",
                new XAttribute("id", "Acc" + Index.ToString()),
                new XAttribute("DriverRef", "Drv" + driverNumber),
                new XElement("AccidentViolationDt", DV.ViolationDate),
                CreateNodeIfNotBlank("AccidentViolationCd", code),
                CreateNodeIfNotBlank("com.safeco_IncidentTypeCd", incidentType),
                new XElement("AccidentViolationDesc", DV.Violation),
                new XElement("LossPayment",
                    new XElement("Coverage",
                        new XElement("CoverageCd", "BI")),
                    new XElement("LossPaymentAmt",
                        new XElement("Amt", DV.ClaimAmountBI))),
                new XElement("LossPayment",
                    new XElement("Coverage",
                        new XElement("CoverageCd", "PD")),
                    new XElement("LossPaymentAmt",
                        new XElement("Amt", DV.ClaimAmountPD))));
        }

        private IEnumerable<XElement> CreateDriverVehs()
        {
            for (int x = 0; x < autosList.Count; x++)
            {
                // Each vehicle gets one DriverVeh at 100 percent use, with its driver found by
                // name.
                string drvTag = GetDriverRef(autosList[x]);

                yield return new XElement("DriverVeh",
                    new XAttribute("DriverRef", drvTag),
                    new XAttribute("VehRef", "Veh" + (x + 1).ToString()),
                    new XElement("UsePct", "100"));
            }
        }

        /// <summary>
        /// Household counts come from the driver and vehicle lists.
        /// </summary>
        private XElement CreatePersApplicationInfo()
        {
            // Example: 2 drivers and 3 vehicles send NumResidentsInHousehold 2 and
            // NumVehsInHousehold 3. CurrentResidenceDt is sent empty.
            return new XElement("PersApplicationInfo",
                new XElement("InsuredOrPrincipal",
                    new XElement("GeneralPartyInfo",
                        new XElement("Addr",
                            new XElement("AddrTypeCd", "StreetAddress"),
                            new XElement("Addr1", generalAddress),
                            new XElement("City", generalCity),
                            new XElement("StateProvCd", generalState),
                            new XElement("PostalCode", generalZip),
                            new XElement("County", generalCounty)))),
                new XElement("CurrentResidenceDt"),
                new XElement("ResidenceOwnedRentedCd", residenceOwnership),
                new XElement("NumResidentsInHousehold", driversList.Count.ToString()),
                new XElement("NumVehsInHousehold", autosList.Count.ToString()),
                new XElement("ResidenceTypeCd", residenceType));
        }

        private XElement CreateQuestion1()
        {
            // Any answer other than a No form becomes Y, so "Continuous Insurance - 6+ months"
            // sends Y.
            return new XElement("QuestionAnswer",
                new XElement("QuestionCd", "Current_Insurance_Value"),
                new XElement("YesNoCd", GetYNfromYesNo(autoPolicy.CurrentlyInsured)),
                new XElement("Explanation", "CI"));
        }

        /// <summary>
        /// This question and the three after it send fixed answers, whatever the client's data
        /// holds.
        /// </summary>
        private XElement CreateQuestion2()
        {
            return new XElement("QuestionAnswer",
                new XElement("QuestionCd", "Cancelled_Declined?"),
                new XElement("YesNoCd", "N"));
        }

        private XElement CreateQuestion3()
        {
            return new XElement("QuestionAnswer",
                new XElement("QuestionCd", "Excluded_Vehicle_YN"),
                new XElement("YesNoCd", "N"));
        }

        private XElement CreateQuestion4()
        {
            return new XElement("QuestionAnswer",
                new XElement("QuestionCd", "All_Vehicles_Covered_YN"),
                new XElement("YesNoCd", "Y"));
        }

        private XElement CreateQuestion5()
        {
            return new XElement("QuestionAnswer",
                new XElement("QuestionCd", "Credit_Accept_YN"),
                new XElement("YesNoCd", "Y"));
        }

        private XElement CreateCreditScore()
        {
            // Fixed credit policy type code.
            return new XElement("CreditScoreInfo",
                new XElement("CSPolicyTypeCd", "IBS"));
        }

        private XElement CreateOtherOrPriorPolicy()
        {

            // Prior carrier, its expiration date, months insured and the prior BI limits, all
            // taken from translator fields.
            return new XElement("OtherOrPriorPolicy", 
                new XElement("PolicyCd", "Prior"), 
                new XElement("InsurerName", this.currentCarrier), 
                new XElement("ContractTerm", 
                    new XElement("ExpirationDt", this.currentExpirationDate)),
                new XElement("LengthTimeWithPreviousInsurer", 
                    new XElement("NumUnits", this.monthsInsured), 
                    new XElement("UnitMeasurementCd", "Months")), 
                CreatPriorBodilyInjuryCoverage()
                );
        }

        private XElement CreatPriorBodilyInjuryCoverage()
        {
            //OBLIGATIONS FOR PRIOR BODILY INJURY LIMITS
            //State may require specific liability limits.
            //Currently, required states include:

            //Arkansas - 25/50 (or CSL equivalent)
            //Iowa - 20/40 (or CSL equivalent)
            //Kansas - 25/50 (or CSL equivalent)
            //Maryland - 30/60 (or CSL equivalent)
            //Massachusetts - 20/40 (or CSL equivalent)
            //Montana - 25/50 (or CSL equivalent)
            //North Carolina - 30/60 (or CSL equivalent)
            //Ohio - 25/50 (or CSL equivalent)
            //Oregon - 20/40 (or CSL equivalent)
            //South Carolina - 25/50 (or CSL equivalent)
            //Utah - 30/60 (or CSL equivalent)
            //Virginia - 25/50 (or CSL equivalent)

            //If the specified limit is not offered by the carrier, quote with the next highest limit 

            //For example, if the prior limit:
            //(a) in MT is 10/20, quote with 25/50
            //(b) in UT is 10/20, quote with 30/60
            //(c) in OR is 10/20, quote with 20/40
            string[] tmp = GetPriorBodilyInjury();
            // No prior BI is sent when prior limits could not be read.
            if (!string.IsNullOrWhiteSpace(tmp[0]))
            {
                // Example: prior limits "25/50" send 25000 per person and 50000 per accident.
                return new XElement("Coverage",
                new XElement("CoverageCd", "BI"),
                new XElement("Limit",
                new XElement("FormatInteger", tmp[0]),
                new XElement("LimitAppliesToCd", "PerPerson")),
                new XElement("Limit",
                new XElement("FormatInteger", tmp[1]),
                new XElement("LimitAppliesToCd", "PerAccident")));
            }
            else
            {
                return null;
            }
        }

        private XElement CreateQuoteNumber()
        {

            // Reuses the carrier quote number saved from an earlier response.
            if (!string.IsNullOrWhiteSpace(autoPolicy.SafecoPolicyId))
            {
                return new XElement("QuoteInfo", 
                    new XElement("CompanysQuoteNumber", this.autoPolicy.SafecoPolicyId));
            }
            else
            {
                return null;
            }
        }
        
        private XElement CreateContractTerm()
        {

            // Example: a term of 6 puts ExpirationDt six months after EffectiveDt, and NumUnits
            // carries the 6.
            return new XElement("ContractTerm",
                new XElement("EffectiveDt", effectiveDate), 
                new XElement("ExpirationDt", expirationDate),
                new XElement("DurationPeriod", 
                new XElement("NumUnits", term)));
        }
        
        private XElement CreateInsuredOrPrincipalInfo(bool CoApp = false)
        {

            if (!CoApp)
            {
                // Insured role with the client's gender, birth date and marital status.
                return new XElement("InsuredOrPrincipalInfo",
                    new XElement("InsuredOrPrincipalRoleCd", "Insured"),
                    new XElement("PersonInfo",
                        new XElement("GenderCd", GetGenderCode(client.Gender)),
                        new XElement("BirthDt", CF.CreateAcordDateTime(client.DateOfBirth, true, false, false, false)),
                        new XElement("MaritalStatusCd", GetMaritalStatusCode(client.MaritalStatus))
                        )
                );
            } else
            {
                // Coinsured role built from the co-applicant fields.
                return new XElement("InsuredOrPrincipalInfo",
                    new XElement("InsuredOrPrincipalRoleCd", "Coinsured"),
                    new XElement("PersonInfo",
                        new XElement("GenderCd", GetGenderCode(client.CoApplicantGender)),
                        new XElement("BirthDt", CF.CreateAcordDateTime(client.CoApplicantDateOfBirth, true, false, false, false)),
                        new XElement("MaritalStatusCd", GetMaritalStatusCode(client.CoApplicantMaritalStatus))
                        )
                );
            }
        }
        
        /// <summary>
        /// With no driver given, this is the insured's record and uses the first driver's SSN, so
        /// the driver list must not be empty. A blank SSN omits TaxIdentity, and the decrypted
        /// value is sent as digits only.
        /// </summary>
        private XElement CreateTaxIdentity(Driver driver = null)
        {
            string ssn;
            if (driver == null)
                ssn = driversList[0].SSN;
            else
                ssn = driver.SSN;
            if (String.IsNullOrWhiteSpace(ssn))
                return null;

            ssn = Encryption.DecryptIt(ssn);
            ssn = CF.GetNumbersOnly(ssn);
            return new XElement("TaxIdentity",
                new XElement("TaxIdTypeCd", "SSN"),
                new XElement("TaxId", ssn));
        }

        // perform mapping
        protected override bool CarrierSpecificTranslator()
        {

            // Location ids Gar1, Gar2 and so on follow the order of this list. Vehicles refer to
            // them through the fixed Gar1 to Gar3 mapping in CreatePersVehs.
            garageList = AutoPolicy.GetGarageLocations(autosList, client, ho, new string[] { "NoDuplicates" });

            // get the state from the AQ stuff
            if (state == null)
                state = autoPolicy.GarageState;
            
            //The first 5 digits. ex: 05238
            if (!string.IsNullOrWhiteSpace(this.agencyContractNumber) && this.agencyContractNumber.Length == 5)
            {
                // A five-digit agency number gets one leading zero, for example "05238" becomes
                // "005238". Other lengths are sent as they are.
                this.agencyContractNumber = "0" + this.agencyContractNumber;
            }

            //NC and VA have special Package options
            //NC: Essential, Enhanced, Premier
            //VA: Enhanced, Superior, Ultra
            if (state == "NC")
            {
                // packageList is an instance list, so removals and additions here affect only this
                // quote object. A default package that is not offered in the state is cleared or
                // mapped.
                this.packageList.Remove("Superior");
                // Example: NC with default package Ultra clears it, and the fallback below then
                // quotes Essential.
                this.packageList.Remove("Ultra");
                if (this.packageDef == "Superior" || this.packageDef == "Ultra")
                {
                    this.packageDef = "";
                }
            }
            else if (state == "VA")
            {
                // VA drops Essential, and a blank default then falls back to Enhanced below.
                this.packageList.Remove("Essential");
                if (this.packageDef == "Essential")
                {
                    this.packageDef = "";
                }
                
            }
            else if (state == "AR" || state == "CT" || state == "PA" || state == "TX")
            {
                packageList.Remove("Ultra");
                // Example: TX with default Ultra quotes Premier, and GetCoverageLevel maps Premier
                // to E in these four states.
                packageList.Add("Premier");
                if (this.packageDef == "Ultra")
                {
                    this.packageDef = "Premier";
                }
            }

            //If nothing is populated/chosen:
            //NC: ​“Essential”
            //VA: ​“Enhanced”
            //Else: ​“Essential”

            if (string.IsNullOrWhiteSpace(this.packageDef))
            {
                if (state == "VA") this.package = "Enhanced";
                else this.package = "Essential";
            }
            else
            {
                this.package = this.packageDef;
            }

            // Example: Enhanced gives B and Superior gives C.
            coverageLevel = GetCoverageLevel(this.package);
            // Text naming the quoted package, kept in addDesc for the quote.
            addDesc = " Quoted as " + this.package;
            // The term is in months and falls back to 6 when the policy has none. It drives the
            // expiration date and the term on the returned quote.
            this.term = CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.CurrentPolicyTerm);
            if (string.IsNullOrWhiteSpace(this.term)) this.term = "6";
            // Effective date from the helper, formatted for ACORD. It anchors the expiration date
            // below.
            this.effectiveDate = CF.CreateAcordDateTime(CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, this.LogFileName), true, true, false, false);
            
            this.currentExpirationDate = "";
            // With no current expiration date, the new effective date is used when the client
            // reports continuous insurance or names a carrier. Otherwise it stays blank.
            if(string.IsNullOrWhiteSpace(autoPolicy.CurrentExpirationDate))
            {
                if (autoPolicy.CurrentlyInsured == "Continuous Insurance - 6+ months")
                    this.currentExpirationDate = this.effectiveDate;
                else if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier))
                    this.currentExpirationDate = this.effectiveDate;
            }
            else
            {
                // A reported expiration date is formatted and sent as given.
                this.currentExpirationDate = CF.CreateAcordDateTime(autoPolicy.CurrentExpirationDate, true, false, false, false);
            }

            this.currentCarrier = GetCurrentCarrier(autoPolicy.CurrentCarrier);

            // The expiration date is the effective date plus the term in months, written as
            // yyyy-MM-dd.
            this.expirationDate = AddMonthsToDate(this.effectiveDate, this.term);

            // The property address is used only when all of its parts are filled and it is in the
            // garage state. Otherwise the client's mailing address is used.
            if (!string.IsNullOrWhiteSpace(ho.Address) && !string.IsNullOrWhiteSpace(ho.City) && !string.IsNullOrWhiteSpace(ho.State) && !string.IsNullOrWhiteSpace(ho.Zip) && !string.IsNullOrWhiteSpace(ho.County) && (ho.State == autoPolicy.GarageState))
            {
                // Property address: the street lines are joined with a space and trimmed, so a
                // blank second line adds nothing.
                generalAddress = (ho.Address + " " + ho.Address2).Trim();
                generalCity = ho.City;
                generalState = ho.State;
                generalZip = ho.Zip;
                generalCounty = ho.County;
            }
            else
            {
                // Mailing address, with the street lines joined the same way.
                generalAddress = (client.Address + " " + client.Address2).Trim();
                generalCity = client.City;
                generalState = client.State;
                generalZip = client.Zip;
                generalCounty = client.County;
            }

            this.homePhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber);
            if (homePhone.Length == 10)
            {
                // Ten digits get one dash after the area code, for example "1234567890" becomes
                // "123-4567890". Other lengths keep their bare digits.
                this.homePhone = homePhone.Substring(0, 3) + "-" + homePhone.Substring(3);
            }

            this.altPhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt);
            // The alternate phone gets the same ten-digit formatting as the home phone.
            if (altPhone.Length == 10)
            {
                this.altPhone = altPhone.Substring(0, 3) + "-" + altPhone.Substring(3);
            }

            // Email as returned by GetValidEMail. CreateEmailAddress drops it when blank.
            this.emailAddress = CF.GetValidEMail(client.EmailAddress);
            this.residenceType = GetResidenceType(autoPolicy.ResidenceType);
            // Ownership and type both come from the same residence answer. Example: Apartment
            // gives RENTD and APT.
            this.residenceOwnership = GetResidenceOwnership(autoPolicy.ResidenceType);
            
            // Example: TX "25/50" maps to "30000/60000", so biPerPerson is 30000 and biPerAccident
            // is 60000.
            this.bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);
            // The mapped limit is split on '/', for example "25000/50000" gives per person "25000"
            // and per accident "50000". Anything without exactly one '/' leaves both blank.
            string[] tmp = bodilyInjury.Split(new char[] { '/' }); // separates the per person and per accident amounts into separate strings
            if (tmp.Length == 2)
            {
                this.biPerPerson = tmp[0];
                this.biPerAccident = tmp[1];
            }
            else
            {
                this.biPerPerson = "";
                this.biPerAccident = "";
            }

            // Example: GA "No Coverage" maps to "REJ", which has no '/', so both UM amounts stay
            // blank and the UM builder sends the reject option.
            this.uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist);
            string[] tmp2 = uninsuredMotorist.Split(new char[] { '/' }); // separates the uninsured motorist per person and per accident amounts into separate strings
            if (tmp2.Length == 2)
            {
                this.umPerPerson = tmp2[0];
                this.umPerAccident = tmp2[1];
            }
            else
            {
                this.umPerPerson = "";
                this.umPerAccident = "";
            }

            // With CSL bodily injury no separate PD limit is sent, because the single limit covers
            // it. CreatePropertyDamageCoverage omits PD in that case as well.
            if (IsCSL(this.autoPolicy.BodilyInjury))
            {
                this.propertyDamage = "";
                //tmp[0] is the Single Limit, amount from the BI/Single Limit Question
                //The AZ and NH states only: if the UM limits are CSL too. Send the single limit amount only and not the "Accident" split info. It will cause interpretation errors:
                if (state == "AZ" || state == "NH")
                {
                    // For AZ and NH with CSL bodily injury, both UM amounts take the BI per-person
                    // amount. For example "100000/100000" gives UM 100000 and 100000.
                    this.umPerPerson = biPerPerson;
                    this.umPerAccident = biPerPerson;
                }
            }
            else
            {
                // With split BI, PD is mapped in thousands. Example: OH 50000 gives 50.
                this.propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
            }

            // Example: GA "None" gives "REJ", and CT "500" gives 1000.
            this.medicalPayments = GetMedicalPayment(autoPolicy.MedicalPayments);
            // The PIP fields are cleared before the state branches, so only the branch for this
            // state fills them.
            pipCoverage = "";
            pipAddlCoverage = "";
            pipDeductible = "";
            wageLoss = "";


            //Files 77 - 87 (file layout 155-264)
            //Personal injury protection deductible options (MedPay not included), the following file layout item should be set to REJ:
            if(state == "AR")
            {
                //for Arkansas, Pip is not an option, so we send Wage Loss with no deductible, and tell liberty Mutual to reject pip by not sending pip info.
                if (!string.IsNullOrWhiteSpace(autoPolicy.WageLoss) && !autoPolicy.WageLoss.Contains("Exclude"))
                {
                    wageLoss = "Include";
                }
            }
            else if(state == "FL" || state == "MA")
            {
                pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);
                wageLoss = GetWageLoss(autoPolicy.PIPDeductible, autoPolicy.WageLoss);
            }
            else if (state == "KS")
            {
                // KS sends only the additional PIP tier code, A or B.
                pipAddlCoverage = GetPIPAddlCoverage(autoPolicy.PIPAddlCoverage);
            }
            else if (state == "KY")
            {
                pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);
                // KY sends a deductible and an additional PIP amount capped at 40000.
                pipAddlCoverage = GetPIPAddlCoverage(autoPolicy.PIPAddlCoverage);
            }
            else if (state == "MI")
            {
                pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);
                // Cleared first, so with medical payments of "0" and wage loss not "Included",
                // wageLoss stays blank.
                wageLoss = "";
                //When the Avail User decides “Include Medical Expenses” and “Include Wage Loss” 
                //Input “MW” in the file layout, File #24 (GeneralPartyInfo.Communications.InsuredOrPrincipal.InsuredOrPrincipalInfo.OtherOrPriorPolicy.Coverage.Option in the XML) 
                if (CF.GetNumbersOnly(autoPolicy.MedicalPayments) != "0" && autoPolicy.WageLoss == "Included")
                {
                    wageLoss = "MW";
                }
                //When the Avail User decides “Include Medical Expenses” and “Exclude Wage Loss”
                //Input “M” in the file layout, File #24
                else if (CF.GetNumbersOnly(autoPolicy.MedicalPayments) != "0")
                {
                    wageLoss = "M";
                }
                //When the Avail User decides “Exclude Medical Expenses” and “Include Wage Loss”
                //Input “W” in the file layout, File #24
                else if (autoPolicy.WageLoss == "Included")
                {
                    wageLoss = "W";
                }
            }
            else if (state == "MN")
            {
                // MN: "ND" for a zero deductible and "W" for the others, from GetPIPDeductible.
                pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);
            }
            else if (state == "ND")
            {
                //user doesn't select deductible, only coverage amount
                //"1" = PIP Coverage is $2,500
                if (autoPolicy.PIPCoverge == "2500")
                {
                    this.pipCoverage = "1";
                }
                //"2" = Account has another PIP Coverage amount
                else if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.PIPCoverge)))
                {
                    this.pipCoverage = "2";
                }
                // ND additional PIP becomes tier 1, 2 or 3.
                pipAddlCoverage = GetPIPAddlCoverage(autoPolicy.PIPAddlCoverage);
            }
            else if (state == "NY")
            {
                pipAddlCoverage = GetPIPAddlCoverage(autoPolicy.PIPAddlCoverage);
                //PIP Deductible: Send "0" for MedPay
                // Submit "0" for no MedPay, and no file layout option to send PIP deductible
                if (CF.GetNumbersOnly(autoPolicy.PIPDeductible) == "0")
                    this.pipDeductible = "0";
                else
                    this.pipDeductible = "200";
            }
            else if (state == "OR" || state == "WA")
            {
                // OR and WA always send PIP with limit Y through CreatePIPCoverageLimit.
                this.pipCoverage = "Y";//Required Element
                pipAddlCoverage = GetPIPAddlCoverage(autoPolicy.PIPAddlCoverage);
            }
            else if (state == "MD" || state == "TX")
            {
                // Example: 25000 becomes 10000, and unlisted values pass through unchanged.
                this.pipCoverage = GetPIPCoverage(autoPolicy.PIPCoverge);
            }
            else if (state == "UT")
            {
                // UT passes the chosen text on. CreatePIPCoverageWithOption then decides between
                // plain PIP and the RJ option.
                if (autoPolicy.PIPCoverge == "No Coverage")
                    this.pipCoverage = "";
                else
                    this.pipCoverage = autoPolicy.PIPCoverge;
            }

            this.monthsInsured = GetMonthsInsured();

            // The towing flags are reset and rebuilt from every vehicle, before CreateTowing reads
            // towingAllAutos.
            towingAllAutos = "";
            roadside = false;
            eap = false;
            foreach (Auto a in this.autosList)
            {
                ra = GetTowing(a.Towing);
                if (!string.IsNullOrWhiteSpace(ra)) 
                {
                    roadside = true;
                }
                if (a.EAP) eap = true;
            }
            // When some vehicle has roadside towing and none has EAP, every vehicle is sent a TL
            // coverage, not only the ones that chose towing.
            if (roadside && !eap)
            {
                towingAllAutos = "Roadside Assistance";
            }
            
            // Returns true on every path.
            return true;
        }

        /// <summary>
        /// Package to coverage-level letter. "Premier" means E in AR, CT, PA and TX and D
        /// elsewhere. Unknown names get C.
        /// </summary>
        private string GetCoverageLevel(string Submitted)
        {
            switch (Submitted)
            {
                case "Premier":
                    if (state == "AR" || state == "CT" || state == "PA" || state == "TX") return "E";
                    else return "D";
                case "Ultra":
                    return "D";
                case "Superior":
                    return "C";
                case "Enhanced":
                    return "B";
                case "Essential":
                    return "A";
                default:
                    return "C";
            }
        }

        /// <summary>
        /// Returns the upper-cased first letter, or blank.
        /// </summary>
        private string GetInitial(string middleName)
        {
            // Example: "marie" gives "M".
            if (!string.IsNullOrWhiteSpace(middleName)) return middleName.Substring(0, 1).ToUpper();
            else return "";
        }
        
        /// <summary>
        /// Unknown education is sent as high school.
        /// </summary>
        private string GetSafecoEducationInfo(string educationLevel)
        {

            switch (educationLevel)
            {
                // Example: "Bachelors" gives BS, and an unlisted value gives HSD.
                case "No High School Diploma":
                    return "LHS";
                case "High School Diploma":
                    return "HSD";
                case "Some College - No Degree":
                    return "SC";
                case "Vocational/Technical Degree":
                    return "VTD";
                case "Associates Degree":
                    return "AA";
                case "Bachelors":
                    return "BS";
                case "Masters":
                    return "MS";
                case "Phd":
                    return "PHD";
                case "Medical Degree":
                    return "MD";
                case "Law Degree":
                    return "JD";
                default:
                    return "HSD";
            }

        }

        /// <summary>
        /// Only the whole-year part is kept, for example "3.5" gives "3". A blank or non-numeric
        /// value gives "0".
        /// </summary>
        private string GetYearsWorked(string occYears)
        {
            string y = "";
            // Numeric text is split at '.', so a value such as ".5", if accepted as numeric, gives
            // "0" because its whole part is empty.
            if (string.IsNullOrWhiteSpace(occYears) || !CF.IsNumeric(occYears))
            {
                y = "0";
            }
            else
            {
                string[] tmp = occYears.Split(new char[] { '.' });
                if (tmp[0] == "") y = "0"; else y = tmp[0];
            }
            return y;
        }

        //Values in {}'s are required

        //OccupationCode: ({Occupation Codes Field #79: Liability.GeneralPartyInfo.NameInfo.PersonName.           
        //com.safeco_OccupationCd)
        //Use the table below.
        //Occupation is One of Three Ex: Student, Disabled, Retired 
        //If student, then EducationLevel field = "Undergraduate"
        //If retired, then OccupationTitle can be anything
        //If disabled, then OccupationTitle can be anything
        //If Occupation= Homemaker/ House person​ Occupation Code = “Homemaker/House person”
        //If Occupation = Disabled​ Occupation Code= “Disabled”
        //If Occupation = Retired​ Occupation Code= “Retired”
        //If Occupation = Studen​t Occupation Code= “Student”
        //If Occupation = Unemployed ​Occupation Code = “Homemaker/House person”
        //If Occupation = Other​ Occupation Code = “Other”
        //Occupation Codes
        //Manual Rating Table - Occupation Codes
        //   Residual Market - All States
        //   SF detail/Codes
        //   agents_guide_tx
        internal string GetSafecoIndustryCode(string industry)
        {
            // Unknown industries are sent blank.
            switch (industry)
            {
                // Input labels are shortened to the carrier's codes. Example: "Information
                // Technology" gives "Info Tech", and "Other" becomes upper-case "OTHER".
                case "Homemaker/House person":
                    return "Homemaker/Houseprsn";
                case "Retired":
                    return "Retired";
                case "Disabled":
                    return "Disabled";
                case "Unemployed":
                    return "Unemployed";
                case "Student":
                    return "Student";
                case "Agriculture/Forestry/Fishing":
                    return "Agriclt/Forestry/Fish";
                case "Art/Design/Media":
                    return "Art/Design/Media";
                case "Banking/Finance/Real Estate":
                    return "Banking/Finance/RE";
                case "Business/Sales/Office":
                    return "Business/Sales/Offi";
                case "Construction/Energy Trades":
                    return "Construct/EnrgyTrds";
                case "Education/Library":
                    return "Education/Library";
                case "Engineer/Architect/Science/Math":
                    return "Engr/Archt/Sci/Math";
                case "Government/Military":
                    return "Government/Military";
                case "Information Technology":
                    return "Info Tech";
                case "Insurance":
                    return "Insurance";
                case "Legal/Law Enforcement/Security":
                    return "Lgl/Law Enfcmt/Sec";
                case "Maintenance/Repair/Housekeeping":
                    return "Maint/Rpr/Hsekeep";
                case "Manufacturing/Production":
                    return "Mfg/Production";
                case "Medical/Social Services/Religion":
                    return "Med/Soc Svcs/Relig";
                case "Personal Care/Service":
                    return "Person.Care/Service";
                case "Restaurant/Hotel Services":
                    return "Rest/Hotel Services";
                case "Sports/Recreation":
                    return "Sports/Recreation";
                case "Travel/Transportation/Warehousing":
                    return "Trvl/Trnsprt/Warehs";
                case "Other":
                    return "OTHER";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown occupations are sent blank.
        /// </summary>
        internal string GetSafecoOccupationCode(string occupation)
        {

            switch (occupation)
            {
                //Agric (Homemaker/House person and unemployed)
                case "Homemaker/House person":
                    return "Homemaker/Houseprsn";
                case "Retired":
                    return "Retired";
                case "Disabled":
                    return "Disabled";
                case "Unemployed":
                    return "Unemployed";
                case "High school":
                    return "High school";
                case "Undergraduate":
                    return "Undergraduate";
                case "Graduate Student":
                    return "Graduate Student";
                case "Other":
                    return "Other";
                case "Agriculture Inspector/Grader":
                    return "Agr Inspect/Grader";
                case "Arborist":
                    return "Arborist";
                // This case matches only "Clerk " with a trailing space. Plain "Clerk" is matched
                // further down, and both give "Clerk".
                case "Clerk ":
                    return "Clerk";
                case "Equipment Operator":
                    return "Equip. Operator";
                case "Farm/Ranch Owner":
                    return "Farm/Ranch Owner";
                case "Farm/Ranch Worker":
                    return "Farm/Ranch Worker";
                case "Fisherman":
                    return "Fisherman";
                case "Florist":
                    return "Florist";
                case "Laborer/Worker":
                    return "Laborer/Worker";
                case "Landscaper/Nursery Worker":
                    return "Landscape/NursryWkr";
                case "Landscaper":
                    return "Landscaper";
                case "Logger":
                    return "Logger";
                case "Mill worker":
                    return "Millworker";
                case "Ranger":
                    return "Ranger";
                case "Supervisor":
                    return "Supervisor";
                case "Timber Grader/Scale":
                    return "Timber Grader/Scale";

                //Art (Art/Design/Media)
                case "Actor":
                    return "Actor";
                // Example: "Administrative Assistant" gives "Admin Assist".
                case "Administrative Assistant":
                    return "Admin Assist";
                case "Announcer/Broadcaster":
                    return "Announcer/Broadcstr";
                case "Artist/Animator":
                    return "Artist/Animator";
                case "Author/Writer":
                    return "Author/Writer";
                case "Choreography/Dancer":
                    return "Choreography/Dancer";
                case "Clerk":
                    return "Clerk";
                case "Composer/Director":
                    return "Composer/Director";
                case "Curator":
                    return "Curator";
                case "Designer":
                    return "Designer";
                case "Editor":
                    return "Editor";
                case "Journalist/Reporter":
                    return "Journalist/Reporter";
                case "Musician/Singer":
                    return "Musician/Singer";
                case "Printer":
                    return "Printer";
                case "Producer":
                    return "Producer";
                case "Production Crew":
                    return "Production Crew";
                case "Projectionist":
                    return "Projectionist";
                case "Receptionist/Secretary":
                    return "Receptionist/Sec";
                case "Ticket Sales/Usher":
                    return "Ticket Sales/Usher";

                //Fin (Banking/Finance/Real Estate)
                case "Accountant/Auditor":
                    return "Accountant/Auditor";
                case "Analyst/Broker":
                    return "Analyst/Broker";
                case "Bookkeeper":
                    return "Bookkeeper";
                case "Branch Manager":
                    return "Branch Manager";
                case "Collections":
                    return "Collections";
                case "Consultant":
                    return "Consultant";
                case "Controller":
                    return "Controller";
                case "CSR/Teller":
                    return "CSR/Teller";
                case "Director/Administrator":
                    return "Director/Administr";
                case "Executive":
                    return "Executive";
                case "Financial Advisor":
                    return "Financial Advisor";
                case "Investment Banker":
                    return "Investment Banker";
                case "Investor":
                    return "Investor";
                case "Loan/Escrow Processor":
                    return "Loan/EscrowProcess";
                case "Manager-Credit/Loan":
                    return "Mgr-Credit/Loan";
                case "Manager-Portfolio/Production":
                    return "Mgr-Portfolio/Prod.";
                case "Manager-Property":
                    return "Mgr-Property";
                case "Realtor":
                    return "Realtor";
                case "Sales Agent/Representative":
                    return "SalesAgt/Represent.";
                case "Trader, Financial Instruments":
                    return "Trader,Finan Instru";
                case "Underwriter":
                    return "Underwriter";

                //Office (Bus)
                case "Account Executive":
                    return "Account Executive";
                case "Buyer":
                    return "Buyer";
                case "Clerk-Office":
                    return "Clerk-Office";
                case "Customer Service Representative":
                    return "Customer Serv Rep";
                case "H.R. Representative":
                    return "H.R. Representative";
                case "Manager - Department/Store":
                    return "Mgr-Dept/Store";
                case "Manager - District":
                    return "Mgr - District";
                case "Manager - Finance":
                    return "Mgr - Finance";
                case "Manager - General Operations":
                    return "Mgr-General Opers";
                case "Manager - H.R./Public Relations":
                    return "Mgr-H.R./PublicRel";
                case "Manager - Marketing/Sales":
                    return "Mgr-Mkt/Sales";
                case "Manager/Supervisor - Office":
                    return "Mgr/Supervisr-Offic";
                case "Marketing Researcher":
                    return "Marketing Researchr";
                case "Messenger/Courier":
                    return "Messenger/Courier";
                case "Sales-Counter/Rental":
                    return "Sales-Counter/Rentl";
                case "Sales-Home Based":
                    return "Sales-Home Based";
                case "Sales-Manufacture Rep":
                    return "Sales-Mfg Rep";
                case "Sales-Retail/Wholesale":
                    return "Sales-Retail/Whlsle";
                case "Sales-Route/Vendor":
                    return "Sales-Route/Vendor";

                //Constr (Construction/Energy Trades)
                case "Boiler Operator/Maker":
                    return "Boiler Oper/Maker";
                case "Bricklayer/Mason":
                    return "Bricklayer/Mason";
                case "Carpenter":
                    return "Carpenter";
                case "Carpet Installer":
                    return "Carpet Installer";
                case "Concrete Worker":
                    return "Concrete Worker";
                case "Construction - Project Manager":
                    return "Constrct Proj Mgr";
                case "Contractor":
                    return "Contractor";
                case "Crane Operator":
                    return "Crane Operator";
                case "Electrician/Linesman":
                    return "Electrician/Linesmn";
                case "Elevator Technician/Installer":
                    return "ElevatorTech/Instl";
                case "Floor Layer/Finisher":
                    return "FloorLayer/Finisher";
                case "Foreman/Supervisor":
                    return "Foreman/Supervisor";
                case "Handyman":
                    return "Handyman";
                case "Heat/Air Technician":
                    return "Heat/Air Technician";
                case "Inspector":
                    return "Inspector";
                case "Metalworker":
                    return "Metalworker";
                case "Miner":
                    return "Miner";
                case "Oil/Gas Driller/Rig Operator":
                    return "Oil/GasDril/RigOpr";
                case "Painter":
                    return "Painter";
                case "Plaster/Drywall/Stucco":
                    return "Plstr/Drywall/Stuc";
                case "Plumber":
                    return "Plumber";
                case "Roofer":
                    return "Roofer";

                //Edu (Education/Library)
                case "Audio-Visual Tech.":
                    return "Audio-Visual Tech.";
                case "Child/Daycare Worker":
                    return "Child/DayCare Wrker";
                case "Counselor":
                    return "Counselor";
                case "Graduate Teaching Assistant":
                    return "Grad. Teaching/Asst";
                case "Instructor-Vocation":
                    return "Instructor-Vocation";
                case "Librarian/Curator":
                    return "Librarian/Curator";
                case "Professor, College":
                    return "Professor, College";
                case "Superintendent":
                    return "Superintendent";
                case "Teacher, College":
                    return "Teacher, College";
                case "Teacher, K-12":
                    return "Teacher, K-12";
                case "Teaching Assistant/Aide":
                    return "Teaching Asst/Aide";
                case "Tutor":
                    return "Tutor";

                //Arch (Engineer/Architect/Science/Math)
                case "Actuary":
                    return "Actuary";
                case "Analyst":
                    return "Analyst";
                case "Architect":
                    return "Architect";
                case "Clinical Data Coordinator":
                    return "Clinical Data Coord.";
                case "Drafter":
                    return "Drafter";
                case "Engineer":
                    return "Engineer";
                case "Manager-Project":
                    return "Manager-Project";
                // The ampersand in "Manager-R&D" is sent as "and".
                case "Manager-R&D":
                    return "Manager-R and D";
                case "Mathematician":
                    return "Mathematician";
                case "Research Program Director":
                    return "Research Prog. Dir.";
                case "Researcher":
                    return "Researcher";
                case "Scientist":
                    return "Scientist";
                case "Sociologist":
                    return "Sociologist";
                case "Surveyor/Mapmaker":
                    return "Surveyor/Mapmaker";
                case "Technician":
                    return "Technician";

                //Gov (Government/Military)
                case "Attorney":
                    return "Attorney";
                case "Chief Executive":
                    return "Chief Executive";
                case "Commissioner":
                    return "Commissioner";
                case "Council member":
                    return "Council member";
                case "Enlisted Military Personnel (E1-4)":
                    return "Enlst Mil Prsnl E1-4";
                case "Legislator":
                    return "Legislator";
                case "Mayor/City Manager":
                    return "Mayor/City Manager";
                case "Meter Reader":
                    return "Meter Reader";
                case "Officer-Commissioned":
                    return "Officer-Commissiond";
                case "NCO (E5-9)":
                    return "NCO (E5-9)";
                case "Officer-Warrant":
                    return "Officer-Warrant";
                case "Park Ranger":
                    return "Park Ranger";
                case "Planner":
                    return "Planner";
                case "Postmaster":
                    return "Postmaster";
                case "Regulator":
                    return "Regulator";
                case "US Postal Worker":
                    return "US Postal Worker";

                //Tech (Information Technology)
                case "Engineer-Hardware":
                    return "Engineer-Hardware";
                case "Engineer-Software":
                    return "Engineer-Software";
                case "Engineer-Systems":
                    return "Engineer-Systems";
                case "Manager-Systems":
                    return "Manager-Systems";
                case "Network Administrator":
                    return "Network Admin";
                case "Programmer":
                    return "Programmer";
                case "Project Coordinator":
                    return "Project Coordinator";
                case "Support Technician":
                    return "Support Technician";
                case "Systems Security":
                    return "Systems Security";
                case "Technical Writer":
                    return "Technical Writer";
                case "Web Developer":
                    return "Web Developer";

                //Ins (Insurance)
                case "Actuarial Clerk":
                    return "Actuarial Clerk";
                case "Agent/Broker":
                    return "Agent/Broker";
                case "Claims Adjuster":
                    return "Claims Adjuster";
                case "Product Manager":
                    return "Product Manager";
                case "Sales Representative":
                    return "Sales Rep";

                //Leg (Legal/Law Enforcement/Security)
                case "Airport Security Officer":
                    return "Airport Sec Ofcr";
                case "Animal Control Officer":
                    return "Animal Control Ofcr";
                case "Bailiff":
                    return "Bailiff";
                case "Corrections Officer":
                    return "Corrections Officer";
                case "Court Clerk/Reporter":
                    return "Court Clrk/Reporter";
                case "Deputy Sheriff":
                    return "Deputy Sheriff";
                case "Dispatcher":
                    return "Dispatcher";
                case "Examiner":
                    return "Examiner";
                case "Federal Agent/Marshall":
                    return "Fed Agt/Marshall";
                case "Fire Chief":
                    return "Fire Chief";
                case "Fire Fighter/Supervisor":
                    return "Fire Fighter/Supv.";
                case "Gaming Officer/Investigator":
                    return "Gaming Ofcr/Invest";
                case "Highway Patrol Officer":
                    return "Highway Patrol Offcr";
                case "Judge/Hearing Officer":
                    return "Judge/Hearing Ofcr";
                case "Legal Assistant/Secretary":
                    return "Legal Asst./Sec";
                case "Paralegal/Law Clerk":
                    return "Paralegal/Law Clerk";
                case "Police Chief":
                    return "Police Chief";
                case "Police Detective/Investigator":
                    return "Police Det/Investgr";
                case "Police Officer/Supervisor":
                    return "Police Offcr/Supvr";
                case "Private Investigator/Detective":
                    return "Prvt Invest/Detec.";
                case "Process Server":
                    return "Process Server";
                case "Security Guard":
                    return "Security Guard";
                case "Sheriff":
                    return "Sheriff";

                //Maint (Maintenance/Repair/Housekeeping)
                case "Building Maintenance Engineer":
                    return "Bldg Maint Engineer";
                case "Custodian/Janitor":
                    return "Custodian/Janitor";
                case "Electrician":
                    return "Electrician";
                case "Field Service Technician":
                    return "Field Service Tech.";
                case "Heat/Air Conditioner Repairman":
                    return "Heat/AirCond Repair";
                case "Housekeeper/Maid":
                    return "Housekeeper/Maid";
                case "Landscape/Grounds Maintenance":
                    return "Lndscpe/Grnds Maint";
                case "Maintenance Mechanic":
                    return "Maint Mechanic";
                case "Mechanic":
                    return "Mechanic";

                //Mfg (Manufacturing/Production)
                case "Factory Worker":
                    return "Factory Worker";
                case "Furniture Finisher":
                    return "Furniture Finisher";
                case "Jeweler":
                    return "Jeweler";
                case "Machine Operator":
                    return "Machine Operator";
                case "Packer":
                    return "Packer";
                case "Plant Manager":
                    return "Plant Manager";
                case "Printer/Bookbinder":
                    return "Printer/Bookbinder";
                case "Quality Control":
                    return "Quality Control";
                case "Refining Operator":
                    return "Refining Operator";
                case "Shoemaker":
                    return "Shoemaker";
                case "Tailor/Custom Sewer":
                    return "Tailor/Custom Sewer";
                case "Textile Worker":
                    return "Textile Worker";
                case "Upholsterer":
                    return "Upholsterer";

                //HealthWork (Medical/Social Services/Religion)
                case "Assistant - Medic/Dent/Vet":
                    return "Assist-Med/Dent/Vet";
                case "Clergy":
                    return "Clergy";
                case "Client Care Worker":
                    return "Client Care Worker";
                case "Dental Hygienist":
                    return "Dental Hygenist";
                case "Dentist":
                    return "Dentist";
                case "Doctor":
                    return "Doctor";
                case "Hospice Volunteer":
                    return "Hospice Volunteer";
                case "Mortician":
                    return "Mortician";
                case "Nurse - C.N.A.":
                    return "Nurse - C.N.A.";
                case "Nurse - LPN":
                    return "Nurse - LPN";
                case "Nurse - RN":
                    return "Nurse - RN";
                case "Nurse Practitioner":
                    return "Nurse Practitioner";
                case "Optometrist":
                    return "Optometrist";
                case "Paramedic/E.M.Technician":
                    return "Paramedic/EM Tech";
                case "Pharmacist":
                    return "Pharmacist";
                case "Social Worker":
                    return "Social Worker";
                case "Support Services":
                    return "Support Services";
                case "Veterinarian":
                    return "Veterinarian";
                case "Therapist":
                    return "Therapist";

                //Personal (Personal Care/Services)
                case "Caregiver":
                    return "Caregiver";
                case "Dry Cleaner/Laundry":
                    return "Dry Cleaner/Laundry";
                case "Hair Stylist/Barber":
                    return "Hair Stylist/Barber";
                case "Housekeeper":
                    return "Housekeeper";
                case "Manicurist":
                    return "Manicurist";
                case "Masseuse":
                    return "Masseuse";
                case "Nanny":
                    return "Nanny";
                case "Pet Services":
                    return "Pet Services";

                //Rest (Restaruant/Hotel)
                case "Baker":
                    return "Baker";
                case "Bartender":
                    return "Bartender";
                case "Bellhop":
                    return "Bellhop";
                case "Bus Person":
                    return "Bus Person";
                case "Caterer":
                    return "Caterer";
                case "Chef":
                    return "Chef";
                case "Concessionaire":
                    return "Concessionaire";
                case "Concierge":
                    return "Concierge";
                case "Cook/Worker-Fast Food":
                    return "Cook/Wrkr-Fast Food";
                case "Cook - Restaurant/Cafeteria":
                    return "Cook-Rest/Cafeteria";
                case "Delivery Person":
                    return "Delivery Person";
                case "Desk Clerk":
                    return "Desk Clerk";
                case "Dishwasher":
                    return "Dishwasher";
                case "Food Production/Packing":
                    return "Food Prod/Packing";
                case "Host/Maitre d'":
                    return "Host/Maitre d'";
                case "Manager":
                    return "Manager";
                case "Valet":
                    return "Valet";
                case "Waiter/Waitress":
                    return "Waiter/Waitress";
                case "Wine Steward":
                    return "Wine Steward";

                //Sports (Sports/Recreation)
                case "Activity/Recreational Assistant":
                    return "Activity/Recre.Asst.";
                case "Agent":
                    return "Agent";
                case "Athlete":
                    return "Athlete";
                case "Camp Counselor/Lead":
                    return "CampCounselor/Lead";
                case "Coach":
                    return "Coach";
                case "Director, Program":
                    return "Director, Program";
                case "Event Manager/Promoter":
                    return "Event Mgr/Promoter";
                case "Life Guard":
                    return "Life Guard";
                case "Manager - Fitness Club":
                    return "Mgr - Fitness Club";
                case "Sales-Ticket/Membership":
                    return "Sales-Tkt/Mmbrshp";
                case "Sports Broadcaster/Journalist":
                    return "SportsBrdcstr/Journ";
                case "Trainer/Instructor":
                    return "Trainer/Instructor";
                case "Umpire/Referee":
                    return "Umpire/Referee";

                //Trans (Travel/Transportation/Warehousing)
                case "Air Traffic Control":
                    return "Air Traffic Control";
                case "Airport Operations Crew":
                    return "Airport Ops Crew";
                case "Bellhop/Porter":
                    return "Bellhop/Porter";
                case "Crane Loader/Operator":
                    return "Crane Loader/Oper";
                case "Driver - Bus/Streetcar":
                    return "Driver-Bus/Strcar";
                case "Driver-Taxi/Limo":
                    return "Driver-Taxi/Limo";
                case "Driver-Truck/Delivery":
                    return "Driver-Truck/Delvry";
                case "Flight Attendant":
                    return "Flight Attendant";
                case "Forklift Operator":
                    return "Forklift Operator";
                case "Laborer":
                    return "Laborer";
                case "Longshoreman":
                    return "Longshoreman";
                case "Mate/Sailor":
                    return "Mate/Sailor";
                case "Manager - Warehouse/District":
                    return "Mgr Warehse/Dist";
                case "Parking Lot Attend":
                    return "Parking Lot Attend";
                case "Pilot/Captain/Engineer":
                    return "Pilot/Capt/Eng";
                case "Railroad Worker":
                    return "Railroad Worker";
                case "Shipping/Receiving Clerk":
                    return "Shipping/RecClk";
                case "Subway/Light Rail Operator":
                    return "Subway/LgtRail Oper";
                case "Ticket Agent":
                    return "Ticket Agent";
                case "Transportation Specialist":
                    return "Transportation Spec.";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Blank is sent blank. Every other unmatched name becomes the "not in list" value.
        /// </summary>
        internal string GetCurrentCarrier(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return ""; //Leaving this blank (per AISA documentation) will be neutral - there will be no impact.
                case "Other Standard":
                case "Other Non-Standard":
                    return "Other Carrier - Not in List";//You will receive notice there is a missing lookup value.​
                // Listed names map to the carrier's spellings, and a few inputs map to a different
                // listed name.
                case "21st Century":
                    return "21st Century";
                case "AAA":
                    return "AAA Auto Club";
                case "Allied":
                    return "Allied";
                case "Allstate":
                    return "Allstate";
                case "America First":
                    return "America First";
                case "American Family":
                    return "American Family - American Standard";
                case "Beacon National":
                    return "Beacon";
                case "Bristol West":
                    return "Foremost";
                case "Dairyland":
                    return "Dairyland";
                case "Encompass":
                    return "Encompass";
                case "Farm Bureau":
                    return "Farm Bureau";
                case "Farmers":
                    return "Farmers";
                case "Firemans Fund":
                    return "Firemans Fund";
                case "Foremost":
                    return "Foremost";
                case "Geico":
                    return "Geico/Geico General";
                case "GMAC":
                    return "GMAC";
                case "Great American":
                    return "Great American";
                case "Hartford":
                    return "Hartford";
                case "Infinity":
                    return "Kemper";
                case "Kemper":
                    return "Kemper";
                case "Liberty Mutual":
                    return "Liberty Mutual";
                case "Mercury":
                    return "Mercury";
                case "MetLife":
                    return "Metlife Auto & Home";
                case "Metropolitan":
                    return "Metropolitan";
                case "Nationwide":
                    return "Nationwide";
                case "Progressive":
                    return "Progressive";
                case "Prudential":
                    return "Prudential";
                case "Republic":
                    return "Republic";
                case "Safeco":
                    return "Safeco";
                case "Southern Mutual":
                case "Southern County":
                    return "Southern County Mutual";
                case "St. Paul/Travelers":
                    return "Travelers";
                case "State Auto":
                    return "State Auto";
                case "State Farm":
                    return "State Farm Mutual";
                case "Travelers":
                    return "Travelers";
                case "United Fire and Casualty":
                    return "United Fire & Casualty";
                case "Universal":
                    return "Universal";
                case "USAA":
                    return "USAA";

                //  Not in our current carrier list:
                case "A.Central":
                case "AARP":
                case "Acadia":
                case "Ace":
                case "Acuity":
                case "Adirondack Ins Exchange":
                case "AIC":
                case "Aegis":
                case "AIG":
                case "Alfa Alliance":
                case "American Commerce":
                case "Amica":
                case "ASI Lloyds":
                case "Austin Mutual":
                case "Autoone":
                case "Auto-Owners":
                case "Badger Mutual":
                case "Balboa":
                case "Bankers":
                case "Brethern Mutual":
                case "Capital Insurance Group":
                case "Celina":
                case "Central Mutual of OH":
                case "Chubb":
                case "Cincinnati":
                case "CNA":
                case "Colonial Penn":
                case "Colorado Casualty":
                case "Columbia":
                case "Commerce West":
                case "Constitutional Casualty":
                case "Cornerstone":
                case "Countrywide":
                case "CSE":
                case "Cumberland":
                case "Deerbrook":
                case "Direct":
                case "Donegal":
                case "Drive":
                case "Electric":
                case "EMC":
                case "Erie":
                case "Esurance":
                case "Explorer":
                case "Fidelity":
                case "First American":
                case "General Casualty":
                case "Germantown Mutual":
                case "Grange":
                case "Grinnell":
                case "Guide One":
                case "Hanover":
                case "Harbor":
                case "Harleysville":
                case "Hartford OMNI":
                case "Hastings Mutual":
                case "Hawkeye Security":
                case "HDI":
                case "Horace Mann":
                case "Houston General":
                case "IFA":
                case "Imperial Casualty":
                case "Indiana Farmers":
                case "Indiana":
                case "Insurequest":
                case "Integon":
                case "Integrity":
                case "Liberty Northwest":
                case "Main Street America":
                case "Mapfre":
                case "Mendota":
                case "Merchants Group":
                case "Mid-Continent":
                case "Midwestern Indemnity":
                case "Montgomery":
                case "Mt. Washington":
                case "MSA":
                case "Mutual Benefit":
                case "New York Central Mutual":
                case "NJ Manufacturers":
                case "NJ Skylands":
                case "Northstar":
                case "Occidental":
                case "Ohio Casualty":
                case "Omaha P/C":
                case "One Beacon":
                case "Oregon Mutual":
                case "Palisades":
                case "Peerless/Montgomery":
                case "Pekin":
                case "Pemco":
                case "Penn National":
                case "Plymouth Rock":
                case "Preferred Mutual":
                case "Proformance":
                case "Rockford Mutual":
                case "Royal and Sun Alliance":
                case "SECURA":
                case "Selective":
                case "Southern Trust":
                case "Standard Mutual":
                case "Star Casualty":
                case "TWFG":
                case "Unigard":
                case "Unitrin":
                case "Utica National":
                case "Victoria":
                case "West Bend":
                case "Western National":
                case "Western Reserve Group":
                case "Westfield":
                case "White Mountains":
                case "Wilson Mutual":
                case "Windsor":
                case "Zurich":
                    return "Other Carrier - Not in List";//You will receive notice there is a missing lookup value.​
                default:
                    return "Other Carrier - Not in List";//You will receive notice there is a missing lookup value.​
            }
        }

        /// <summary>
        /// Unknown residence types are treated as owned.
        /// </summary>
        private string GetResidenceOwnership(string Submitted)
        {
            switch (Submitted)
            {
                // Example: "Condo (owned)" gives OWNED, and "Live With Parents" gives N.
                case "Home (owned)":
                case "Condo (owned)":
                    return "OWNED";
                case "Apartment":
                case "Rental Home/Condo":
                    return "RENTD";
                case "Mobile Home":
                case "Live With Parents":
                case "Other":
                    return "N";
                default:
                    return "OWNED";
            }
        }

        /// <summary>
        /// Unknown types are sent as "DW".
        /// </summary>
        private string GetResidenceType(string Submitted)
        {
            switch (Submitted)
            {
                //Safeco
                /*
                      APT = Apartment
                      CD = Timeshare
                      CO  = Condominium
                      DT = Two-Family 
                      DW = One Family 
                      MH = Mobile Home
                      OTH = Other Residence
                      SS = Student/School
                     */
                case "Home (owned)":
                    return "DW";
                case "Condo (owned)":
                    return "CD";
                case "Apartment":
                    return "APT";
                case "Rental Home/Condo":
                    // A rented home gives DW like an owned home, so only the ownership code tells
                    // them apart.
                    return "DW";
                case "Mobile Home":
                    return "MH";
                case "Live With Parents":
                    return "OTH";
                case "Other":
                    return "OTH";
                default:
                    return "DW";
            }
        }

        private string[] GetPriorBodilyInjury()
        {
            //Search prior liability limits for limits that we can send to liberty mutual
            string[] tmp = new string[] { "", "" };
            // Null limits are read as empty text, which splits into one part and skips the split
            // branch.
            string[] limits = (this.autoPolicy.PriorLiabilityLimits ?? "").Split(new char[] { '/' });
            if (limits.Length == 2)
            {
                // Prior limits are in thousands. "25/50" becomes "25000" and "50000", and "100
                // CSL" becomes "100000" for both.
                tmp[0] = limits[0] + "000";
                tmp[1] = limits[1] + "000";
            }
            else
            {
                // Text without '/' and without CSL, such as "100/300/50", which has three parts,
                // leaves both parts blank, so no prior BI is sent.
                if (!string.IsNullOrWhiteSpace(this.autoPolicy.PriorLiabilityLimits) && this.autoPolicy.PriorLiabilityLimits.Contains("CSL"))
                {
                    tmp[0] = CF.GetNumbersOnly(this.autoPolicy.PriorLiabilityLimits) + "000";
                    tmp[1] = tmp[0];
                }
            }
            return tmp;
        }

        private string GetMonthsInsured()
        {
            string months = "6";
            try
            {
                // A number of whole years is turned into months, for example 3 gives "36". A
                // non-numeric value makes the conversion throw and leaves the default "6". Zero
                // years gives "7" for continuous insurance and "0" otherwise.
                int years = Convert.ToInt16(autoPolicy.YearsWithCurrentCarrier);
                // A null value converts to 0 and takes this branch. A value too large for a short
                // throws and keeps "6".
                if (years == 0)
                {
                    if (autoPolicy.CurrentlyInsured == "Continuous Insurance - 6+ months")
                    {
                        months = "7";//Client stated that they are currently insured, but didn't mention for how long. This will be neutral to the order's point value.
                    }
                    else
                        months = "0";
                }
                else
                    months = (years * 12).ToString();
            }
            catch { }
            return months;
        }

        #region GET Results

        private string GetBodilyInjury(string Submitted)
        {

            // MA always gets 20000/40000, whatever was chosen.
            if (state == "MA")
            {
                return "20000/40000";
            }
            else
            {
                // Limits are raised to what the state accepts, for example "10/20" in TX gives
                // "30000/60000". CSL choices come back as equal halves, such as "100000/100000".
                switch (Submitted)
                {
                    // Example: blank gives 10000/20000 in FL, 15000/30000 in PA and 25000/50000 in
                    // OH.
                    case "":
                    case "No Coverage":
                        if (state == "FL") return "10000/20000";
                        else if (state == "IA" || state == "MI") return "20000/40000";
                        else if (state == "AZ" || state == "LA" || state == "PA") return "15000/30000";
                        else if (state == "MD" || state == "MN" || state == "NC" || state == "TX") return "30000/60000";
                        else return "25000/50000";
                    // Example: "10/20" in UT gives 25000/65000.
                    case "10/20":
                        if (state == "FL") return "10000/20000";
                        else if (state == "AZ") return "15000/30000";
                        else if (state == "IA") return "20000/40000";
                        else if (state == "MD" || state == "MN" || state == "NC" || state == "TX") return "30000/60000";
                        else if (state == "UT") return "25000/65000";
                        else return "25000/50000";
                    case "15/30":
                        if (state == "AZ" || state == "LA" || state == "PA") return "15000/30000";
                        else if (state == "IA") return "20000/40000";
                        else if (state == "MD" || state == "MN" || state == "NC" || state == "TX") return "30000/60000";
                        else if (state == "UT") return "25000/65000";
                        else return "25000/50000";
                    case "25/25":
                    case "25/50":
                        if (state == "MD" || state == "MN" || state == "NC" || state == "TX") return "30000/60000";
                        else if (state == "UT") return "25000/65000";
                        else return "25000/50000";
                    // Example: "30/60" outside the four 30/60 states rises to 50000/100000.
                    case "30/60":
                        if (state == "MD" || state == "MN" || state == "NC" || state == "TX") return "30000/60000";
                        else return "50000/100000";
                    case "50/50":
                    case "50/100":
                        return "50000/100000";
                    case "100/100":
                        return "100000/100000";
                    case "100/300":
                        return "100000/300000";
                    case "250/500":
                        return "250000/500000";
                    case "300/300":
                        return "300000/300000";
                    case "500/500":
                        return "500000/500000";
                    // 1000/1000 is capped at 500000/500000.
                    case "1000/1000":
                        return "500000/500000";
                    // Example: "50 CSL" gives 65000/65000 in NY and 60000/60000 in TN. Every other
                    // state gets 100000/100000.
                    case "50 CSL":
                    case "55 CSL -or- 50/50/50":
                        if (state == "NY") return "65000/65000";
                        else if (state == "TN") return "60000/60000";
                        else return "100000/100000";
                    case "100 CSL":
                    case "100 CSL -or- 100/100/100":
                        return "100000/100000";
                    case "300 CSL":
                    case "300 CSL -or- 300/300/250":
                    case "300 CSL -or- 300/300/300":
                        // NY and TN raise 300 CSL to 500000/500000.
                        if (state == "NY" || state == "TN") return "500000/500000";
                        else return "300000/300000";
                    case "500 CSL":
                    case "500 CSL -or- 500/500/500":
                        return "500000/500000";
                    default:
                        // Unlisted choices fall back to the blank-case minimum, except that the
                        // 15/30 and 20/40 states get 25000/50000.
                        if (state == "FL") return "10000/20000";
                        else if (state == "MD" || state == "MN" || state == "NC" || state == "TX") return "30000/60000";
                        else return "25000/50000";
                }
            }
        }

        /// <summary>
        /// The result is in thousands, for example "50000" gives "50". States not listed get null,
        /// and the PD element then has an empty limit.
        /// </summary>
        private string GetPropertyDamage(string pd)
        {

            // Each inner switch maps the dollar choice to thousands for its state group, and
            // "State Minimum" gives the lowest value that group sends.
            switch (state)
            {
                case "CO":
                case "IA":
                case "ID":
                case "UT":
                    switch (pd)
                    {
                        case "State Minimum":
                        case "10000":
                        case "15000":
                            return "15";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "250000":
                        case "500000":
                            // Example: IA 500000 gives 250, while CO, ID and UT cap at 100.
                            if (state == "IA") return "250";
                            else return "100";
                        default:
                            return "15";
                    }
                case "AZ":
                case "FL":
                case "KY":
                case "MI":
                case "MN":
                case "MO":
                case "VT":
                    switch (pd)
                    {
                        case "State Minimum":
                        case "10000":
                            return "10";
                        case "15000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                        case "250000":
                        case "500000":
                            return "100";
                        default:
                            return "10";
                    }
                case "MA":
                    switch (pd)
                    {
                        case "State Minimum":
                            // MA alone sends 5 for the state minimum, and it passes 250000 and
                            // 500000 through as 250 and 500.
                            return "5";
                        case "10000":
                            return "10";
                        case "15000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "250000":
                            return "250";
                        case "500000":
                            return "500";
                        default:
                            return "10";
                    }
                case "NM":
                    switch (pd)
                    {
                        case "State Minimum":
                        case "10000":
                            return "10";
                        case "15000":
                            return "15";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                        case "250000":
                        case "500000":
                            return "100";
                        default:
                            return "10";
                    }
                case "IL":
                case "MT":
                case "OR":
                    switch (pd)
                    {
                        case "State Minimum":
                        case "10000":
                        case "15000":
                            return "20";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                        case "250000":
                        case "500000":
                            return "100";
                        default:
                            return "20";
                    }
                case "PA":
                case "WI":
                    switch (pd)
                    {
                        case "State Minimum":
                            // The PA state minimum is 5 and the WI minimum is 10. 250000 becomes
                            // 300 in both.
                            if (state == "PA") return "5";
                            else return "10";
                        case "10000":
                            return "10";
                        case "15000":
                            return "15";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "250000":
                            return "300";
                        case "500000":
                            return "500";
                        default:
                            return "10";
                    }
                case "AL":
                case "AR":
                case "CT":
                case "GA":
                case "IN":
                case "KS":
                case "LA":
                case "OH":
                case "MS":
                case "NC":
                case "ND":
                case "NE":
                case "NH":
                case "OK":
                case "SC":
                case "SD":
                case "TX":
                case "WV":
                case "WY":
                    switch (pd)
                    {
                        //Changed to $25,000 if the Avail user requested $10,000, $10,000 is not allowed by Liberty Mutual
                        case "State Minimum":
                        case "10000":
                            return "25";
                        case "15000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                        case "250000":
                            return "100";
                        case "500000":
                            // In this group only OK sends 500 for 500000.
                            if (state == "OK") return "500"; else return "100";
                        default:
                            return "25";
                    }
                case "MD":
                    switch (pd)
                    {
                        case "State Minimum":
                        case "10000":
                        case "15000":
                            return "15";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "250000":
                            return "300";
                        case "500000":
                            return "500";
                        default:
                            return "15";
                    }
                case "NY":
                case "TN":
                    switch (pd)
                    {
                        case "State Minimum":
                        case "10000":
                        case "15000":
                            return "15";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "250000":
                        case "500000":
                            return "300";
                        default:
                            return "15";
                    }
                case "NV":
                case "VA":
                    switch (pd)
                    {
                        case "State Minimum":
                        case "10000":
                        case "15000":
                            return "20";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "250000":
                        case "500000":
                            return "500";
                        default:
                            return "20";
                    }
                case "WA":
                    switch (pd)
                    {
                        case "State Minimum":
                        case "10000":
                            return "10";
                        case "15000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "250000":
                            return "300";
                        case "500000":
                            return "300";
                        default:
                            return "25";
                    }
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// These states send no medical payments. Elsewhere amounts are moved to the nearest tier
        /// the state takes, and GA sends "REJ" for none.
        /// </summary>
        private string GetMedicalPayment(string Submitted)
        {
            switch (state)
            {
                case "AR":
                case "KY":
                case "MD":
                case "ND":
                case "OR":
                case "UT":
                case "WA":
                    return "";
                case "CO":
                    switch(Submitted)
                    {
                        case "None":
                            return "";
                        case "500":
                        case "1000":
                        case "2000":
                        case "2500":
                        case "5000":
                            // Example: CO 1000 rises to 5000, and 50000 drops to 25000.
                            return "5000";
                        case "10000":
                            return "10000";
                        case "15000":
                        case "25000":
                        case "50000":
                        case "100000":
                            return "25000";
                        default:
                            return "";
                    }
                case "FL":
                    switch(Submitted)
                    {
                        case "None":
                            return "";
                        case "500":
                            return "500";
                        case "1000":
                            return "1000";
                        case "2000":
                            return "2000";
                        case "2500":
                        case "5000":
                        case "10000":
                        case "15000":
                        case "25000":
                        case "50000":
                        case "100000":
                            // FL caps medical payments at 5000.
                            return "5000";
                        default:
                            return "";
                    }
                case "MA":
                    switch(Submitted)
                    {
                        case "None":
                            return "";
                        case "500":
                        case "1000":
                        case "2000":
                        case "2500":
                        case "5000":
                            return "5000";
                        case "10000":
                            return "10000";
                        case "15000":
                        case "25000":
                            return "25000";
                        case "50000":
                            return "50000";
                        case "100000":
                            return "100000";
                        default:
                            return "";
                    }
                case "SD":
                    switch (Submitted)
                    {
                        case "None":
                            return "";
                        case "500":
                        case "1000":
                        case "2000":
                            return "2000";
                        case "2500":
                        case "5000":
                            return "5000";
                        case "10000":
                        case "15000":
                        case "25000":
                        case "50000":
                        case "100000":
                            return "10000";
                        default:
                            // SD gives 2000 for unknown values, where most states give blank.
                            return "2000";
                    }
                case "TX":
                    switch (Submitted)
                    {
                        case "None":
                            return "";
                        case "500":
                            return "500";
                        case "1000":
                            return "1000";
                        case "2000":
                        case "2500":
                            // TX 2000 rises to 2500.
                            return "2500";
                        case "5000":
                            return "5000";
                        case "10000":
                        case "15000":
                        case "25000":
                        case "50000":
                        case "100000":
                            return "10000";
                        default:
                            return "";
                    }
                default:
                    switch (Submitted)
                    {
                        case "None":
                            if (state == "GA") return "REJ"; else return "";
                        case "500":
                            // Example: 500 gives 1000 in CT. 2500 gives 3000 in KS and 5000 in AL.
                            // 50000 gives 25000 in OH and 10000 in AL.
                            if (state == "CT" || state == "NH") return "1000"; else return "500";
                        case "1000":
                            return "1000";
                        case "2000":
                            return "2000";
                        case "2500":
                            if (state == "KS" || state == "MT" || state == "NV" || state == "OK" || state == "VA" || state == "WI") return "3000"; else return "5000";
                        case "5000":
                            return "5000";
                        case "10000":
                            return "10000";
                        case "15000":
                        case "25000":
                        case "50000":
                        case "100000":
                            if (state == "CT" || state == "IA" || state == "ID" || state == "IN" || state == "NC" || state == "NM" || state == "NV" || state == "OH" || state == "OK" || state == "VA" || state == "WI" || state == "WY") return "25000"; else return "10000";
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// UM limits are raised to the state minimum or matched to BI. "No Coverage" gives "REJ"
        /// only in FL, GA, NY, TN, LA and PA, and unlisted states get 50000/100000.
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            switch (state)
            {

                case "CT":
                    switch (Submitted)
                    {
                        //The limits that the agent/agency can pick are greater than or = to the bodily injury amounts being quoted
                        case "No Coverage":
                        case "10/20":
                        case "15/30":
                        case "25/50":
                            // Example: CT "No Coverage" still gives 25000/50000, so UM is sent at
                            // the minimum instead of rejected.
                            return "25000/50000";
                        case "30/60":
                        case "50/100":
                            return "50000/100000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                            return "250000/500000";
                        case "50 CSL":
                        case "100 CSL":
                            return "100000/100000";
                        case "300 CSL":
                            return "300000/300000";
                        case "500/500":
                        case "500 CSL":
                            return "500000/500000";
                        default:
                            return "25000/50000";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        //FL allows agents to not quote uninsured motorist, but when you select "No Coverage" in Liberty Mutual you must select "Reject"
                        case "No Coverage":
                            return "REJ";
                        case "10/20":
                            return "10000/20000";
                        case "15/30":
                        case "25/50":
                            return "25000/50000";
                        case "30/60":
                        case "50/100":
                            return "50000/100000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                            return "250000/500000";
                        case "50 CSL":
                        case "100 CSL":
                            return "100000/100000";
                        case "300 CSL":
                            return "300000/300000";
                        case "500/500":
                        case "500 CSL":
                            return "500000/500000";
                        default:
                            return "10000/20000";
                    }

                case "AR":
                case "NH":
                    switch (Submitted)
                    {
                        //(this only comes into play if UM Limits coverage is selected, UMPD uses a different lookup list)
                        //These are required uninsured coverage limits per their state department.
                        //If less than, then default to the state minimums.
                        case "No Coverage":
                        case "10/20":
                        case "15/30":
                        case "25/50":
                        case "30/60":
                        case "50/100":
                            // Example: AR "50/100" drops to 25000/50000, and "100 CSL" becomes
                            // 100000/300000.
                            return "25000/50000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                        case "500/500":
                            return "250000/500000";
                        case "50 CSL":
                        case "100 CSL":
                            return "100000/300000";
                        case "300 CSL":
                        case "500 CSL":
                            return "250000/500000";
                        default:
                            return "25000/50000";
                    }

                case "GA":
                case "NY":
                case "TN":
                    switch (Submitted)
                    {

                        //GA, NY. TN
                        //Minimum BI Limits $25,000/50,000
                        case "No Coverage":
                            return "REJ";
                        case "10/20":
                        case "15/30":
                        case "25/50":
                            return "25000/50000";
                        case "30/60":
                        case "50/100":
                            return "50000/100000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                            return "250000/500000";
                        case "50 CSL":
                            // Example: TN "50 CSL" gives 60000/60000.
                            if (state == "NY") return "65000/65000";
                            else if (state == "TN") return "60000/60000";
                            else return "100000/100000";
                        case "100 CSL":
                            return "100000/100000";
                        case "300 CSL":
                            return "300000/300000";
                        case "500/500":
                        case "500 CSL":
                            return "500000/500000";
                        default:
                            return "25000/50000";
                    }

                case "LA":
                case "PA":
                    switch (Submitted)
                    {
                        case "No Coverage":
                            return "REJ";
                        case "10/20":
                        case "15/30":
                            // LA and PA raise 10/20 to 15000/30000, which is also their default.
                            return "15000/30000";
                        case "25/50":
                            return "25000/50000";
                        case "30/60":
                        case "50/100":
                            return "50000/100000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                            return "250000/500000";
                        case "50 CSL":
                        case "100 CSL":
                            return "100000/100000";
                        case "300 CSL":
                            return "300000/300000";
                        case "500/500":
                        case "500 CSL":
                            return "500000/500000";
                        default:
                            return "15000/30000";
                    }

                case "MA":
                    switch (Submitted)
                    {
                        //The limits that the agent/agency can pick are greater than or = to the bodily injury amounts being quoted
                        case "No Coverage":
                        case "10/20":
                        case "15/30":
                            return "20000/40000";
                        case "25/50":
                            return "25000/50000";
                        case "30/60":
                            // MA "30/60" gives 35000/80000.
                            return "35000/80000";
                        case "50/100":
                            return "50000/100000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                        case "500/500":
                            return "500000/500000";
                        case "50 CSL":
                        case "100 CSL":
                            return "100000/100000";
                        case "300 CSL":
                        case "500 CSL":
                            return "500000/500000";
                        default:
                            return "20000/40000";
                    }

                case "MD":
                case "MN":
                case "NC":
                case "TX":
                    switch (Submitted)
                    {
                        //Minimum BI Limit $30,000/60,000
                        case "No Coverage":
                        case "10/20":
                        case "15/30":
                        case "25/50":
                        case "30/60":
                            return "30000/60000";
                        case "50/100":
                            return "50000/100000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                            return "250000/500000";
                        case "50 CSL":
                            // MD "50 CSL" gives 50000/50000. MN, NC and TX give 100000/100000.
                            if (state == "MD") return "50000/50000";
                            else return "100000/100000";
                        case "100 CSL":
                            return "100000/100000";
                        case "300 CSL":
                            return "300000/300000";
                        case "500/500":
                        case "500 CSL":
                            return "500000/500000";
                        default:
                            return "30000/60000";
                    }

                case "AL":
                case "CO":
                case "NM":
                case "NE":
                case "NV":
                case "OK":
                case "SD":
                case "VA":
                case "VT":
                case "WV":
                    switch (Submitted)
                    {
                        //The limits that the agent/agency can pick are greater than or = to the bodily injury amounts being quoted
                        case "No Coverage":
                        case "10/20":
                        case "15/30":
                        case "25/50":
                            // The VT minimum is 50000/100000, and the other states here use
                            // 25000/50000.
                            if (state == "VT") return "50000/100000";
                            else return "25000/50000";
                        case "30/60":
                        case "50/100":
                            return "50000/100000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                            return "250000/500000";
                        case "50 CSL":
                            // Example: OK "50 CSL" gives 50000/50000, and AL gives 100000/300000.
                            if (state == "OK" || state == "VA") return "50000/50000";
                            else if (state == "AL") return "100000/300000";
                            else return "100000/100000";
                        case "100 CSL":
                            if (state == "AL") return "100000/300000";
                            else return "100000/100000";
                        case "300 CSL":
                            return "300000/300000";
                        case "500/500":
                        case "500 CSL":
                            return "500000/500000";
                        default:
                            if (state == "VT") return "50000/100000";
                            else return "25000/50000";
                    }

                case "IA":
                case "ID":
                case "IL":
                case "IN":
                case "IS":
                case "KY":
                case "MO":
                case "MS":
                case "MT":
                case "ND":
                case "OH":
                case "OR":
                case "SC":
                case "UT":
                case "WY":
                    switch (Submitted)
                    {
                        //The limits that the agent/agency can pick are greater than or = to the bodily injury amounts being quoted
                        case "No Coverage":
                        case "10/20":
                        case "15/30":
                        case "25/50":
                            // The UT minimum is 25000/65000.
                            if (state == "UT") return "25000/65000";
                            else return "25000/50000";
                        case "30/60":
                        case "50/100":
                            return "50000/100000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                            return "250000/500000";
                        case "50 CSL":
                            if (state == "MS") return "60000/60000";
                            else return "100000/100000";
                        case "100 CSL":
                            return "100000/100000";
                        case "300 CSL":
                            return "300000/300000";
                        case "500/500":
                        case "500 CSL":
                            return "500000/500000";
                        default:
                            if (state == "UT") return "25000/65000";
                            else return "25000/50000";
                    }

                case "WI":
                    switch (Submitted)
                    {
                        //The limits that the agent/agency can pick are greater than or = to the bodily injury amounts being quoted
                        case "No Coverage":
                        case "10/20":
                        case "15/30":
                        case "25/50":
                            return "25000/50000";
                        case "30/60":
                        case "50/100":
                            return "50000/100000";
                        case "100/300":
                            return "100000/300000";
                        case "250/500":
                            return "250000/500000";
                        case "50 CSL":
                            return "100000/100000";
                        case "100 CSL":
                            return "100000/100000";
                        case "300 CSL":
                            return "300000/300000";
                        case "500/500":
                        case "500 CSL":
                            return "500000/500000";
                        default:
                            return "25000/50000";
                    }
            }

            //Default for cases not mentioned here
            return "50000/100000";
        }

        /// <summary>
        /// In MN the deductible value holds an option code: "ND" for 0 and "W" for any deductible.
        /// </summary>
        private string GetPIPDeductible(string Submitted)
        {

            switch (state)
            {
                case "FL":
                case "KY":
                case "MA":
                    //hardcode per agency options
                    switch (Submitted)
                    {
                        // Example: "500 + Rel" gives 500. The "+ Rel" part is read separately by
                        // GetWageLoss.
                        case "No Coverage":
                            return "";
                        case "0":
                            return "0";
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "1000":
                            return "1000";
                        case "250 + Rel":
                            return "250";
                        case "500 + Rel":
                            return "500";
                        case "1000 + Rel":
                            return "1000";
                        default:
                            return "";
                    }
                case "MI":
                    switch (Submitted)
                    {
                        //Michigan (Apply to all companies):
                        //When the Avail User decides “Include Medical Expenses” and “Include Wage Loss”
                        //Input “MW” in the file layout, File #24 (GeneralPartyInfo.Communications.InsuredOrPrincipal.InsuredOrPrincipalInfo.OtherOrPriorPolicy.Coverage.Option in the XML)
                        //When the Avail User decides “Include Medical Expenses” and “Exclude Wage Loss”
                        //Input “M” in the file layout, File #24
                        //When the Avail User decides “Exclude Medical Expenses” and “Include Wage Loss”
                        //Input “W” in the file layout, File #24
                        case "No Coverage":
                            return "";
                        case "0":
                            return "0";
                        case "250":
                            // MI turns 250, with or without Rel, into 200.
                            return "200";
                        case "500":
                            return "500";
                        case "1000":
                            return "1000";
                        case "250 + Rel":
                            return "200";
                        case "500 + Rel":
                            return "500";
                        case "1000 + Rel":
                            return "1000";
                        default:
                            return "";
                    }
                case "MN":
                    switch (Submitted)
                    {
                        //Send ND (non-deductible) Option for 0 PIP deductible (MedPay), just send W for Wage Loss
                        case "No Coverage":
                            return "";
                        case "0":
                            return "ND";
                        case "250":
                            return "W";
                        case "500":
                            return "W";
                        case "1000":
                            return "W";
                        case "250 + Rel":
                            return "W";
                        case "500 + Rel":
                            return "W";
                        case "1000 + Rel":
                            return "W";
                        default:
                            return "";
                    }
                default:
                    // Other states get no deductible.
                    return "";
            }
        }

        /// <summary>
        /// Unlisted amounts pass through unchanged, and 25000 is capped at 10000.
        /// </summary>
        private string GetPIPCoverage(string Submitted)
        {
            switch (Submitted)
            {
                // Used for MD and TX.
                case "No Coverage":
                    return "";
                case "2500":
                    return "2500";
                case "5000":
                    return "5000";
                case "10000":
                    return "10000";
                case "25000":
                    return "10000";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// KS, ND and OR send a tier code instead of an amount. KY caps at 40000, and NY sends only
        /// 50000 or 100000.
        /// </summary>
        private string GetPIPAddlCoverage(string Submitted)
        {
            if (state == "KS")
            {
                switch (Submitted)
                {
                    case "":
                        return "";
                    case "10000":
                        // Example: KS 10000 gives A, and every listed higher amount gives B.
                        return "A";
                    case "20000":
                    case "30000":
                    case "40000":
                    case "50000":
                    case "75000":
                    case "100000":
                        return "B";
                    default:
                        return "";
                }
            }
            else if (state == "KY")
            {
                switch (Submitted)
                {
                    case "":
                        return "";
                    case "10":
                    case "10000":
                        // KY accepts both thousands ("10") and dollars ("10000") forms.
                        return "10000";
                    case "20":
                    case "20000":
                        return "20000";
                    case "30":
                    case "30000":
                        return "30000";
                    case "40":
                    case "40000":
                    case "50000":
                    case "75000":
                    case "100000":
                        return "40000";
                    default:
                        return "";
                }
            }
            else if (state == "ND")
            {
                switch (Submitted)
                {
                    case "":
                        return "";
                    case "10000":
                    case "20000":
                    case "30000":
                    case "40000":
                    case "50000":
                        // ND tiers: up to 50000 is 1, 75000 is 2 and 100000 is 3.
                        return "1";
                    case "75000":
                        return "2";
                    case "100000":
                        return "3";
                    default:
                        return "";
                }
            }
            else if (state == "NY")
            {
                switch (Submitted)
                {
                    //Liberty Required Answer Options
                    //  None - basic economic loss
                    //  $50,000
                    //  $100,000
                    //DTC ANSWER OPTIONS
                    //  $10,000/Per Accident = None - basic economic loss
                    //  $20,000/Per Accident = None - basic economic loss
                    //  $30,000/Per Accident = None - basic economic loss
                    //  $40,000/Per Accident = None - basic economic loss
                    //  $50,000/Per Accident = $50,000
                    //  $100,000/Per Accident = $100,000
                    case "":
                        return "";
                    case "10000":
                        return "";
                    case "20000":
                        return "";
                    case "30000":
                        return "";
                    case "40000":
                        return "";
                    case "50000":
                        return "50000";
                    case "75000":
                    case "100000":
                        return "100000";
                    default:
                        return "";
                }
            }
            else if (state == "OR")
            {
                switch (Submitted)
                {
                    case "":
                        return "";
                    case "10000":
                    case "20000":
                        // OR tiers: 10000 and 20000 are 1, and the higher amounts are 2.
                        return "1";
                    case "30000":
                    case "40000":
                    case "50000":
                    case "75000":
                    case "100000":
                        return "2";
                    default:
                        return "";
                }
            }
            // Other states get no additional PIP.
            return "";
        }

        /// <summary>
        /// "R" or "I" (wage loss included, or always in MA) and "WR" or "WI" otherwise. The R forms
        /// are used when the PIP choice mentions "Rel".
        /// </summary>
        private string GetWageLoss(string PIP, string Wage)
        {
            //ONLY TO BE USED FOR FLORIDA AND MASSACHUSETTS
            //Florida, Massachusetts – Send I or R

            if (Wage == "Included" || state == "MA")
            {
                // Example: FL with wage loss included and "500" gives I. Without wage loss, "500 +
                // Rel" gives WR.
                if (!string.IsNullOrWhiteSpace(PIP) && PIP.Contains("Rel")) return "R"; else return "I";
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(PIP) && PIP.Contains("Rel")) return "WR"; else return "WI";
            }
        }

        /// <summary>
        /// Unknown relationships are sent as "OT".
        /// </summary>
        private string GetRelationshipToApplicant(string Submitted)
        {
            switch (Submitted)
            {
                case "Insured":
                    // Example: Domestic Partner gives D, and Employee gives OT.
                    return "IN";
                case "Spouse":
                    return "SP";
                case "Child":
                    return "CH";
                case "Parent":
                    return "P";
                case "Relative":
                    return "L";
                case "Domestic Partner":
                    return "D";
                case "Employee":
                    return "OT";
                case "Other":
                    return "OT";
                default:
                    return "OT";
            }
        }

        /// <summary>
        /// Unknown incident texts count as violations.
        /// </summary>
        private string GetViolationType(string Submitted)
        {

            switch (Submitted)
            {
                case "Accident - At Fault":
                    // Example: "Vehicular Manslaughter" and "Felony Involving a Motor Vehicle" are
                    // typed Acc, so they are sent as accidents.
                    return "Acc";
                case "Accident - Not At Fault":
                    return "Acc";
                case "Careless/Reckless driving":
                    return "Vio";
                case "Carpool violation":
                    return "Vio";
                case "Comprehensive Claim < $1000":
                    return "Com";
                case "Comprehensive Claim > $1000":
                    return "Com";
                case "Drag Racing":
                    return "Vio";
                case "Driving Under The Influence":
                    return "Vio";
                case "Driving With A Suspended/Revoked License":
                    return "Vio";
                case "Failure To Report Accident":
                    return "Vio";
                case "Failure to stop for a school bus":
                    return "Vio";
                case "Failure to Yield":
                    return "Vio";
                case "Failure to Obey Traffic Device":
                    return "Vio";
                case "Felony Involving a Motor Vehicle":
                    return "Acc";
                case "Following Too Closely":
                    return "Vio";
                case "Improper child restraint":
                    return "Vio";
                case "Improper Passing":
                    return "Vio";
                case "Improper Turn":
                    return "Vio";
                case "Leave Scene of Accident":
                    return "Vio";
                case "Open Container":
                    return "Vio";
                case "Other Major Violations":
                    return "Vio";
                case "Other Minor Violation":
                    return "Vio";
                case "Seat belt violation":
                    return "Vio";
                case "Speeding 1 - 5 Over Limit":
                    return "Vio";
                case "Speeding 6 - 10 Over Limit":
                    return "Vio";
                case "Speeding 11 - 15 Over Limit":
                    return "Vio";
                case "Speeding 16 - 20 Over Limit":
                    return "Vio";
                case "Speeding 21+ Over Limit":
                    return "Vio";
                case "Unsafe vehicle/equipment":
                    return "Vio";
                case "Vehicular Manslaughter":
                    return "Acc";
                case "Wrong way/wrong lane":
                    return "Vio";
                default:
                    return "Vio";
            }
        }

        /// <summary>
        /// NC speeding uses its own codes, and other states share one code.
        /// </summary>
        private string GetViolationCode(string Submitted)
        {

            switch (Submitted)
            {
                case "Accident - At Fault":
                    // Several texts share one code, for example the two comprehensive claim sizes.
                    return "22010";
                case "Accident - Not At Fault":
                    return "S0002";
                case "Careless/Reckless driving":
                    return "84110";
                case "Carpool violation":
                    return "33410";
                case "Comprehensive Claim < $1000":
                    return "89010";
                case "Comprehensive Claim > $1000":
                    return "89010";
                case "Drag Racing":
                    return "31610";
                case "Driving Under The Influence":
                    return "52100";
                case "Driving With A Suspended/Revoked License":
                    return "12410";
                case "Failure To Report Accident":
                    return "82010";
                case "Failure to stop for a school bus":
                    return "82010";
                case "Failure to Yield":
                    return "32010";
                case "Failure to Obey Traffic Device":
                    return "33210";
                case "Felony Involving a Motor Vehicle":
                    return "S0060";
                case "Following Too Closely":
                    return "36100";
                case "Improper child restraint":
                    return "89010";
                case "Improper Passing":
                    return "33300";
                case "Improper Turn":
                    return "33300";
                case "Leave Scene of Accident":
                    return "22600";
                case "Open Container":
                    return "S0030";
                case "Other Major Violations":
                    return "82010";
                case "Other Minor Violation":
                    return "89010";
                case "Seat belt violation":
                    return "S0017";
                case "Speeding 1 - 5 Over Limit":
                    // NC speeding gets banded codes, and 1-5 and 6-10 share one code.
                    if (state == "NC") return "311AC"; else return "31100";
                case "Speeding 6 - 10 Over Limit":
                    if (state == "NC") return "311AC"; else return "31100";
                case "Speeding 11 - 15 Over Limit":
                    if (state == "NC") return "311EE"; else return "31100";
                case "Speeding 16 - 20 Over Limit":
                    if (state == "NC") return "311GG"; else return "31100";
                case "Speeding 21+ Over Limit":
                    if (state == "NC") return "311IH"; else return "31100";
                case "Unsafe vehicle/equipment":
                    return "89010";
                case "Vehicular Manslaughter":
                    return "55210";
                case "Wrong way/wrong lane":
                    return "35400";
                default:
                    // Unknown texts give an empty code.
                    return "";
            }
        }

        /// <summary>
        /// Unknown statuses are sent as "Valid".
        /// </summary>
        private string GetLicenseClass(string Submitted)
        {

            switch (Submitted)
            {
                // Called by CreateDriversLicense for excluded drivers only.
                case "Valid":
                    return "Valid";
                case "Permit":
                    return "Permit";
                case "Suspended":
                    return "Suspended";
                case "Permanently Revoked":
                    return "PermRevoked";
                case "Expired":
                    return "Expired";
                case "Never Licensed - Does not drive":
                    return "NeverLicensed";
                case "No License due to age or medical condition":
                    return "NoLicenseAgeOrMedical";
                default:
                    return "Valid";
            }
        }

        private string GetGenderCode(string Submitted)
        {

            // A null gender gives an empty code. Other values are matched ignoring case.
            if (Submitted == null) return "";
            switch (Submitted.ToUpper())
            {
                // Example: "female" is upper-cased to FEMALE and gives F.
                case "M":
                case "MALE":
                    return "M";
                case "F":
                case "FEMALE":
                    return "F";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown statuses are sent as single.
        /// </summary>
        private string GetMaritalStatusCode(string Submitted)
        {
            switch (Submitted)
            {
                // Both domestic partner forms give V.
                case "Single":
                    return "S";
                case "Married":
                    return "M";
                case "Separated":
                    return "P";
                case "Divorced":
                    return "D";
                case "Widowed":
                    return "W";
                case "Domestic Partner":
                    return "V";
                case "Other":
                    return "O";
                case "Unknown":
                    return "U";
                case "CivilUnionRegisteredDomesticPartner":
                    return "V";
                default:
                    return "S";
            }
        }

        /// <summary>
        /// Either filing type gives "Y".
        /// </summary>
        private string GetSR22Code(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "N";
                case "SR-22 Required":
                    return "Y";
                case "FR-44 Required":
                    return "Y";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// Mileage limits and "Unlimited" all mean roadside assistance. Unknown values pass through
        /// unchanged, so any non-empty value counts as roadside in CarrierSpecificTranslator.
        /// </summary>
        public string GetTowing(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "";
                case "25":
                case "50":
                case "75":
                case "100":
                case "200":
                case "Unlimited":
                    return "Roadside Assistance";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Ownership ranges become rough purchase dates counted back from today: 8, 18, 36 or 60
        /// months. "Less than 6 months" and unknown values stay today.
        /// </summary>
        private string GetPurchaseDt(string Submitted)
        {
            // Starts from today's short date in the current culture. AddMonthsToDate parses it
            // back with Convert.ToDateTime and writes yyyy-MM-dd.
            string pDt = DateTime.Now.ToShortDateString();
            if (Submitted == "Less than 6 months")
            {
                // purchase date stays today
            }
            else if (Submitted == "6 months to 1 year")
            {
                pDt = AddMonthsToDate(pDt, "-8");
            }
            else if (Submitted == "1 to 2 years")
            {
                // Example: "1 to 2 years" moves the date 18 months back.
                pDt = AddMonthsToDate(pDt, "-18");
            }
            else if (Submitted == "2 to 5 years")
            {
                pDt = AddMonthsToDate(pDt, "-36");
            }
            else if (Submitted == "5 or more years")
            {
                pDt = AddMonthsToDate(pDt, "-60");
            }
            return pDt;
        }

        /// <summary>
        /// A vehicle is tied to the first driver whose "First Last" or "First Middle Last" matches
        /// its primary driver, ignoring case. With no match it goes to Drv1.
        /// </summary>
        private string GetDriverRef(Auto auto)
        {

            for (int x = 0; x < driversList.Count; x++)
            {
                Driver driver = driversList[x];
                // Example: a driver with first, middle and last names matches either "FIRST LAST"
                // or "FIRST MIDDLE LAST", in any case.
                string driverName = (driver.NameFirst + " " + driver.NameLast).Trim();
                string driverName2 = driverName;
                if (!string.IsNullOrWhiteSpace(driver.NameMiddle))
                {
                    driverName2 = (driver.NameFirst + " " + driver.NameMiddle + " " + driver.NameLast).Trim();
                }
                if (driverName.ToUpper() == auto.PrimaryDriver.ToUpper() || driverName2.ToUpper() == auto.PrimaryDriver.ToUpper())
                {
                    return string.Format("Drv{0}", x + 1);
                }
            }

            return "Drv1";
        }

        #endregion

        #region Get Value from AQObject

        /// <summary>
        /// Unlisted texts are matched by keyword, with driver and passenger airbags giving
        /// "FrontBoth".
        /// </summary>
        private string GetAirBagCode(string restraintType)
        {
            switch (restraintType)
            {
                case "None":
                    return "";
                case "Automatic Seatbelts":
                    return "";
                case "Airbag (Drvr Side)":
                    return "Driver";
                case "Auto Stbelts/Drvr Airbag":
                    return "Driver";
                case "Airbag Both Sides":
                    return "FrontBoth";
                case "Auto Stbelts/Airbag Both":
                    return "FrontBoth";
                default:
                    if (!string.IsNullOrWhiteSpace(restraintType))
                    {
                        // Example: "Driver and Passenger Airbags" gives FrontBoth, and "Airbag
                        // with Seat Belts" gives Driver.
                        if ((restraintType.ToLower().Contains("driver") && restraintType.ToLower().Contains("passenger")) && restraintType.ToLower().Contains("airbag")) return "FrontBoth";
                        else if (restraintType.ToLower().Contains("airbag") && restraintType.ToLower().Contains("belts")) return "Driver";
                        else if (restraintType.ToLower().Contains("driver") && restraintType.ToLower().Contains("airbag")) return "Driver";
                        else return "";
                    }
                    else
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Unknown use types are sent as "DW" and keep the miles one way, the same as commuting.
        /// </summary>
        private string GetVehicleUseCode(Auto auto)
        {
            // Cleared first, so Business, Farming and Pleasure vehicles do not inherit the
            // previous vehicle's miles.
            this.milesOneWay = "";
            switch (auto.UseType)
            {
                case "Business":
                    return "BU";
                case "Farming":
                    return "FM";
                case "Pleasure":
                    return "PL";
                case "To Work":
                case "To School":
                    this.milesOneWay = auto.MilesOneWay;
                    return "DW";
                default:
                    this.milesOneWay = auto.MilesOneWay;
                    return "DW";
            }
        }

        private string GetAntiTheftCode(string antiTheft)
        {
            switch (antiTheft)
            {
                case "None":
                    return "";
                case "Active":
                    // Example: Active and Vehicle Recovery System both give G. Passive and
                    // both-active-and-passive give J. VIN etching gives blank.
                    return "G";
                case "Alarm Only":
                    return "A";
                case "Passive":
                    return "J";
                case "Vehicle Recovery System":
                    return "G";
                case "Both Active and Passive":
                    return "J";
                case "VIN# Etching":
                    return "";
                default:
                    return "";
            }
        }

        private string GetFullVin(string vin)
        {
            // VINs of 10 to 16 characters are upper-cased and completed by
            // CF.CreateVINWithCheckSum. Full 17-character VINs and shorter strings are sent as
            // given.
            if (vin.Length >= 10 && vin.Length < 17)
            {
                // Example: a 10-character VIN is upper-cased and handed to the helper, and a
                // 17-character VIN passes through untouched.
                vin = CF.CreateVINWithCheckSum(vin.ToUpper());
            }
            return vin;
        }

        /// <summary>
        /// TX caps the deductible at 100, and NY and TN at 200. NY and TN send "Reject" for blank.
        /// </summary>
        private string GetUninsuredMotoristPropertyDamageDed(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    // Example: NY blank gives "Reject", TX 500 gives 100 and TN 250 gives 200.
                    if (state == "NY" || state == "TN") return "Reject";
                    else return "";
                case "100":
                    return "100";
                case "200":
                    if (state == "TX") return "100"; else return "200";
                case "250":
                    if (state == "TX") return "100";
                    else if (state == "TN") return "200";
                    else return "250";
                case "500":
                    if (state == "TX") return "100";
                    else if (state == "NY" || state == "TN") return "200";
                    else return "500";
                case "1000":
                    if (state == "TX") return "100";
                    else if (state == "NY" || state == "TN") return "200";
                    else return "1000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Results are in thousands, with OH "7.5" meaning 7500. NY and TN turn blank into "Rej",
        /// and GA turns blank into "REJ".
        /// </summary>
        private string GetUninsuredMotoristPropertyDamageLimit(string Submitted)
        {
            switch (state)
            {
                // Example: MT 20000 gives 25, and 100000 gives 50.
                case "ID":
                case "MT":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                        case "100000":
                        case "200000":
                            return "50";
                        default:
                            return "";
                    }
                case "IL":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                            return "15";
                        case "20000":
                            return "20";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "200000":
                            return "100";
                        default:
                            return "";
                    }
                case "IN":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "200000":
                            return "300";
                        default:
                            return "";
                    }
                case "GA":
                case "MS":
                case "NC":
                case "WV":
                    switch (Submitted)
                    {
                        case "":
                            if (state == "GA") return "REJ";
                            else return "";
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                        case "200000":
                            return "100";
                        default:
                            return "";
                    }
                case "LA":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        default:
                            // LA gives 25 for any non-blank choice.
                            return "25";
                    }
                case "MD":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                            return "15";
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "200000":
                            return "300";
                        default:
                            return "";
                    }
                case "ND":
                case "WY":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "200000":
                            return "300";
                        default:
                            return "";
                    }
                case "NM":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                            return "10";
                        case "15000":
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                        case "200000":
                            return "100";
                        default:
                            return "";
                    }
                case "OH":
                    switch (Submitted)
                    {
                        //should never happen due to required input for Ohio
                        case "":
                            return "";
                        case "7500":
                            return "7.5";
                        case "10000":
                            return "10";
                        case "15000":
                        case "20000":
                        case "25000":
                        case "50000":
                        case "100000":
                        case "200000":
                            return "25";
                        default:
                            return "";
                    }
                case "NY":
                case "TN":
                    switch (Submitted)
                    {
                        case "":
                            return "Rej";
                        case "7500":
                        case "10000":
                        case "15000":
                            return "15";
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "200000":
                            return "200";
                        default:
                            return "";
                    }
                case "OR":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                            return "20";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                        case "200000":
                            return "100";
                        default:
                            return "";
                    }
                case "AR":
                case "SC":
                case "TX":
                    switch (Submitted) //$7,500 and $10,000 don’t work
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                        case "200000":
                            return "100";
                        default:
                            return "";
                    }
                case "SD":
                    switch (Submitted)
                    {
                        // SD treats blank as 25, unlike most states.
                        case "":
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                        case "100000":
                        case "200000":
                            return "50";
                        default:
                            return "";
                    }
                case "UT":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                        case "25000":
                        case "50000":
                        case "100000":
                        case "200000":
                            // UT gives 35 for every listed amount.
                            return "35";
                        default:
                            return "";
                    }
                case "VA":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                            return "20";
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "200000":
                            return "300";
                        default:
                            return "";
                    }
                case "VT":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                        case "15000":
                        case "20000":
                        case "25000":
                        case "50000":
                        case "100000":
                        case "200000":
                            // VT gives 10 for every listed amount.
                            return "10";
                        default:
                            return "";
                    }
                case "WA":
                    switch (Submitted)
                    {
                        case "":
                            return "";
                        case "7500":
                        case "10000":
                            return "10";
                        case "15000":
                        case "20000":
                        case "25000":
                            return "25";
                        case "50000":
                            return "50";
                        case "100000":
                            return "100";
                        case "200000":
                            return "300";
                        default:
                            return "";
                    }
                default:
                    return "";
            }
        }

        /// <summary>
        /// Collision deductibles are moved to the tiers each state offers. Blank or "No Coverage"
        /// omits collision.
        /// </summary>
        private string GetCollision(string Submitted)
        {

            switch (state)
            {
                case "MA":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                        case "100":
                        case "200":
                        case "250":
                        case "500":
                            // Example: MA 250 rises to 500, and 5000 stays 5000.
                            return "500";
                        case "750":
                            return "750";
                        case "1000":
                            return "1000";
                        case "1500":
                            return "1500";
                        case "2000":
                            return "2000";
                        case "2500":
                        case "5000":
                            return "5000";
                        default:
                            return "";
                    }
                case "MD":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                            return "50";
                        case "100":
                            return "100";
                        case "200":
                            return "200";
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "750":
                            return "750";
                        case "1000":
                            return "1000";
                        case "1500":
                            return "1500";
                        case "2000":
                        case "2500":
                        case "5000":
                            // MD caps collision at 2000.
                            return "2000";
                        default:
                            return "";
                    }
                case "NC":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                            return "50";
                        case "100":
                            return "100";
                        case "200":
                        case "250":
                            return "250";
                        case "500":
                        case "750":
                        case "1000":
                        case "1500":
                        case "2000":
                        case "2500":
                        case "5000":
                            // NC caps collision at 500.
                            return "500";
                        default:
                            return "";
                    }
                case "NV":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                        case "100":
                            return "100";
                        case "200":
                            return "200";
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "750":
                            return "750";
                        case "1000":
                            return "1000";
                        case "1500":
                            return "1500";
                        case "2000":
                        case "2500":
                        case "5000":
                            return "2000";
                        default:
                            return "";
                    }
                case "OK":
                case "VA":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                            return "50";
                        case "100":
                            return "100";
                        case "200":
                            return "200";
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "750":
                        case "1000":
                            return "1000";
                        case "1500":
                        case "2000":
                        case "2500":
                        case "5000":
                            return "2000";
                        default:
                            return "";
                    }
                case "PA":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                        case "100":
                        case "200":
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "750":
                            return "750";
                        case "1000":
                            return "1000";
                        case "1500":
                            return "1500";
                        case "2000":
                        case "2500":
                        case "5000":
                            return "2000";
                        default:
                            return "";
                    }
                case "WA":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                        case "100":
                        case "200":
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "750":
                        case "1000":
                            return "1000";
                        case "1500":
                        case "2000":
                        case "2500":
                        case "5000":
                            return "2000";
                        default:
                            return "";
                    }
                default:
                    // Example: 0 rises to 100, and 2500 drops to 2000.
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                        case "100":
                            return "100";
                        case "200":
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "750":
                            return "750";
                        case "1000":
                            return "1000";
                        case "1500":
                            return "1500";
                        case "2000":
                        case "2500":
                        case "5000":
                            return "2000";
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// NC always sends comprehensive, with "0" for none. Elsewhere a 0 deductible becomes 100,
        /// except in MI.
        /// </summary>
        private string GetComprehensive(string Submitted)
        {
            switch (state)
            {
                case "MA":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                        case "100":
                        case "200":
                        case "250":
                        case "500":
                            // MA has a comprehensive floor of 500.
                            return "500";
                        case "1000":
                            return "1000";
                        default:
                            return "";
                    }
                case "NC":
                    switch (Submitted)
                    {
                        //NC: if user selects No Coverage it becomes 0
                        case "":
                        case "No Coverage":
                        case "0":
                            return "0";
                        case "50":
                            return "50";
                        case "100":
                            return "100";
                        case "200":
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "1000":
                            return "1000";
                        default:
                            return "0";
                    }
                case "NV":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                            return "0";
                        case "50":
                        case "100":
                            return "100";
                        case "200":
                            return "200";
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "1000":
                            return "1000";
                        default:
                            // NV gives 100 for unknown values.
                            return "100";
                    }
                case "OK":
                case "VA":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                            return "0";
                        case "50":
                            return "50";
                        case "100":
                            return "100";
                        case "200":
                            return "200";
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "1000":
                            return "1000";
                        default:
                            return "";
                    }
                case "WA":
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                        case "50":
                        case "100":
                            return "100";
                        case "200":
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "1000":
                            return "1000";
                        default:
                            return "";
                    }
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "No Coverage":
                            return "";
                        case "0":
                            if (this.state == "MI") return "0";
                            else return "100";
                        case "50":
                        case "100":
                            return "100";
                        case "200":
                        case "250":
                            return "250";
                        case "500":
                            return "500";
                        case "1000":
                            return "1000";
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// VA sends rental through LUSE instead, so RREIM is blank there. Other states get a daily
        /// amount from the chosen pair.
        /// </summary>
        private string GetRentalCarValue(string Submitted)
        {
            if (state == "VA")
            {
                return "";
            }
            else
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "";
                    case "20/600":
                        // Example: 20/600 gives 22 in PA, 35 in GA and 25 in most other states.
                        if (state == "AL" || state == "IN" || state == "MI" || state == "MN" || state == "OK" || state == "PA" || state == "WA" || state == "WI") return "22";
                        else if (state == "GA") return "35";
                        else return "25";
                    case "30/900":
                        if (state == "OK" || state == "WA") return "50";
                        else return "35";
                    case "40/1200":
                        return "50";
                    case "50/1500":
                        return "50";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Only VA gets a transportation expense limit.
        /// </summary>
        private string GetTransportationExpense(string Submitted)
        {
            if (state == "VA")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "";
                    case "20/600":
                        // Example: VA 30/900 gives 1050, and 40/1200 and 50/1500 both give 1500.
                        return "750";
                    case "30/900":
                        return "1050";
                    case "40/1200":
                        return "1500";
                    case "50/1500":
                        return "1500";
                    default:
                        return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Every value gives an empty string.
        /// </summary>
        private string GetTowingValue(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "";
                case "25":
                    return "";
                case "50":
                    return "";
                case "75":
                    return "";
                case "100":
                    return "";
                case "200":
                    return "";
                case "Unlimited":
                    return "";
                default:
                    return "";
            }
        }

        #endregion

        /// <summary>
        /// Any text containing "CSL" counts as a combined single limit.
        /// </summary>
        private bool IsCSL(string Submitted)
        {
            // The match is case-sensitive, so "csl" does not count.
            if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("CSL")) return true;
            return false;
        }

        /// <summary>
        /// Only "NO", "No" and "N" give "N". Anything else, including blank or null, gives "Y".
        /// </summary>
        private string GetYNfromYesNo(string Submitted)
        {
            switch (Submitted)
            {
                case "NO":
                case "No":
                case "N":
                    return "N";
                default:
                    return "Y";
            }
        }

        /// <summary>
        /// Used for booleans such as telematics, ride share, distant student and good student.
        /// </summary>
        private string GetYNfromTrueFalse(bool Submitted)
        {

            if (Submitted) return "Y"; else return "N";
        }

        /// <summary>
        /// An empty date counts from now. A non-empty date has to parse with Convert.ToDateTime or
        /// this throws. The months come from CF.ConvertStringToInteger.
        /// </summary>
        private string AddMonthsToDate(string theDate, string Mths)
        {
            string tmpDt = "";
            // Example: with 6 months, a date on the 31st moves six months on, and AddMonths clamps
            // it to the last day of a shorter month.
            int mths = CF.ConvertStringToInteger(Mths);
            if (string.IsNullOrWhiteSpace(theDate))
            {
                DateTime tmp = DateTime.Now;
                tmp = tmp.AddMonths(mths);
                tmpDt = tmp.ToString("yyyy-MM-dd");
            }
            else
            {
                DateTime tmp = Convert.ToDateTime(theDate).AddMonths(mths);
                tmpDt = tmp.ToString("yyyy-MM-dd");
            }
            return tmpDt;
        }

        /// <summary>
        /// Reads MsgStatusCd and every ExtendedStatus under the response element. Each status line
        /// goes to aqMessages, and for Rejected or Error replies also to errorMessages. A
        /// policy-term message can also change term.
        /// </summary>
        private void CheckForErrors(XElement persAutoPolicy)
        {

            string quoteStatus = "";
            string msgErrorCode = "";
            string extendedStatusCode = "";
            string extendedStatusDescription = ""; // this can be a messages list

            // The status and its codes are searched anywhere under the response element, and
            // MsgStatusCd decides below whether errors are collected.
            XElement msgStatus = persAutoPolicy?.Descendants()?.Where(n => n?.Name?.LocalName == "MsgStatus")?.FirstOrDefault();
            quoteStatus = msgStatus?.Descendants()?.Where(n => n?.Name?.LocalName == "MsgStatusCd")?.FirstOrDefault()?.Value;
            msgErrorCode = msgStatus?.Descendants()?.Where(n => n?.Name?.LocalName == "MsgErrorCd")?.FirstOrDefault()?.Value;

            IEnumerable<XElement> extendedStatuses = persAutoPolicy?.Descendants()?.Where(n => n?.Name?.LocalName == "ExtendedStatus");
            
            // With no ExtendedStatus elements this returns before MsgStatusCd is looked at, so
            // errorMessages stays empty even for a rejected quote. ParseForCarrierResults then
            // falls back to the Status text.
            if (extendedStatuses == null || (extendedStatuses != null && extendedStatuses.Count() < 1))
                return;

            // Each ExtendedStatus is logged and added to aqMessages when it has a code or a
            // description.
            foreach (XElement item in extendedStatuses)
            {
                extendedStatusCode = item?.Descendants()?.Where(n => n?.Name?.LocalName == "ExtendedStatusCd")?.FirstOrDefault()?.Value;
                extendedStatusDescription = item?.Descendants()?.Where(n => n?.Name?.LocalName == "ExtendedStatusDesc")?.FirstOrDefault()?.Value;


                if (!string.IsNullOrWhiteSpace(extendedStatusCode) || !string.IsNullOrWhiteSpace(extendedStatusDescription))
                {
                    Logging.writeLog("Status Code & Description:  " + extendedStatusCode + " - " + extendedStatusDescription, LogFileName);
                    // Every status line is shown to the agency. The portal notice is shown without
                    // its code.
                    if (extendedStatusDescription?.Contains("quote this risk directly in the SafecoNow portal") == true) aqMessages += "Response from carrier: " + extendedStatusDescription + System.Environment.NewLine + System.Environment.NewLine; else aqMessages += "Response from carrier: " + extendedStatusCode + " - " + extendedStatusDescription + System.Environment.NewLine + System.Environment.NewLine;
                    if (!string.IsNullOrWhiteSpace(extendedStatusDescription) && extendedStatusDescription.Contains("policy term"))
                    {
                        // When the carrier names a policy term, the digits in its message replace
                        // the term sent back with the quote, for example a message containing 12
                        // gives "12". A message with no digits leaves the term unchanged.
                        if (CF.GetNumbersOnly(extendedStatusDescription) != "0") term = CF.GetNumbersOnly(extendedStatusDescription);
                    }
                }

                // Errors are collected only for a "Rejected" or "Error" status. The portal notice
                // goes first, and other entries are appended as code and description with no
                // separator.
                if (quoteStatus == "Rejected" || quoteStatus == "Error")
                {
                    if (extendedStatusDescription?.Contains("quote this risk directly in the SafecoNow portal") == true)
                    {
                        errorMessages = "Per carrier, this risk should be quoted on the SafecoNow Portal. Due to 2-Factor authentication by Safeco, quote must be created using Execute." + errorMessages;
                    } else
                    {
                        // Example: two entries "E1 - Bad zip" and "E2 - Bad VIN" join as "E1 - Bad
                        // zipE2 - Bad VIN".
                        errorMessages += extendedStatusCode + " - " + extendedStatusDescription;
                    }
                }
            }
        }

        /// <summary>
        /// Reports UTF-8 so XML written through it declares that encoding.
        /// </summary>
        private class Utf8StringWriter : StringWriter
        {
            public override System.Text.Encoding Encoding
            {
                get { return System.Text.Encoding.UTF8; }
            }
        }

        /*
        * 
        * Uninsured Motorist and UIM:
        * "UninsuredMotorist" coverage question is required for all states.
        * Uninsured Motorist collection on the form
        * "UM Per Person" - "UM Per Occurrance"
        * example: 15/30 10/30 25/60 CSL etc.
        * Uninsured Motorist is "UM
        * Underinsured Motorist is "UIM"

        * "Select "Accepted" for UM level.
        * Example: if insured has 15000/30000, we should send 15/30
        * Example: if insured has 15000/30000/5000, we should send 15/30
        * Example: if insured has 100/300, we should send 100/300
        * Example: if insured has 20000 CSL, we should send 20 CSL
        * UM Limits
        * 10/20
        * 15/30
        * 25/50
        * 25/65
        * 30/60
        * 50/50
        * 50/100
        * 60/60
        * 100/100
        * 100/300
        * 250/500
        * 300/300
        * 500/500
        * 1000/1000
        * 55 CSL
        * 100 CSL
        * 300 CSL ( PA,
        * 55 CSL and 500 CSL (TN)
        * 50/50/50 (OK, VA)
        * 75,000 CSL
        * 85,000 CSL

        * Uninsured Motorist pulls supported limits

        * Uninsured Motorist Limits
        * Some states require that you match the UM/Uninsured Motorist Limit to the bodily insurance injury limit​, otherwise the lowest limit in a range is selected
        * Ex: 20/40 will become 15/30
        * Combined with the BI limits sent to Liberty Mutual
        * * */

    }
}
