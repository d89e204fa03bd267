/*
 * Wraps a WCF service proxy in static calls that read and write leads, quotes, queues, carrier
 * logins, agency settings and users. Most methods get a new proxy from CreateSecureClient and
 * forward their arguments. Many also pull the current agency's database name, QRId or user id from
 * QRGlobals, so QRGlobals.agency and QRGlobals.User must be set before those calls. Typed results
 * are returned as they arrive, and string results are parsed with Json.NET or SerializerClass.
 * Lead loading builds a positional object list that SetLeadQRGlobalsFromListObjects copies into
 * QRGlobals. The save methods serialize global or passed-in lead parts into a positional string
 * list for SaveLeadNew.
 */
namespace CyviRix.EllaNia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO.Compression;
    using System.Linq;
    using System.ServiceModel;
    using System.Windows.Forms;
    
    /// <summary>
    /// Holds no instance state. Every member is static, and the only shared state is what it reads
    /// from and writes to QRGlobals, so call order matters only where a method depends on globals
    /// that another method sets.
    /// </summary>
    public sealed class QRFrontDoorClient
    {
        

        /// <summary>
        /// A placeholder value. Nothing in this file reads it.
        /// </summary>
        public const string Auth_Token = "YOUR_AUTH_TOKEN";

        /// <summary>
        /// The argument order is database, sites, lead, user. The queue-removal and status calls
        /// below put the user before the lead, so the order has to be checked per operation.
        /// Returns the int from the service unchanged.
        /// </summary>
        internal static int SaveQItem(string QSites, string LeadId)
		{
            SecureClientClient sc = CreateSecureClient();
            int iId = sc.SaveQItem(QRGlobals.agency.DatabaseName, QSites, LeadId, QRGlobals.User.Id.ToString());
            sc.Close();
            return iId;
        }

        /// <summary>
        /// The service takes the user id before the lead id here, which is the reverse of
        /// SaveQItem's order for the same two values.
        /// </summary>
        internal static void RemoveFromQueue(string LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.RemoveFromQueue(QRGlobals.agency.DatabaseName, QRGlobals.User.Id.ToString(), LeadId);
            sc.Close();
        }

        /// <summary>
        /// Uses the same database, user, lead order as RemoveFromQueue. Nothing is returned, so a
        /// failure only shows up as an exception from the service call.
        /// </summary>
        internal static void SetQueueStatus(string LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.SetQueueStatus(QRGlobals.agency.DatabaseName, QRGlobals.User.Id.ToString(), LeadId);
            sc.Close();
        }

        /// <summary>
        /// Returns the service string without parsing it. Any splitting or deserializing of the
        /// sites list is left to the caller.
        /// </summary>
        internal static string GetQSitesList(string LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetQSitesList(QRGlobals.agency.DatabaseName, QRGlobals.User.Id.ToString(), LeadId);
            sc.Close();
            return sList;
        }

        /// <summary>
        /// The database name and user id are read before the proxy is created. A null
        /// QRGlobals.agency or User therefore throws NullReferenceException before any network call
        /// is made.
        /// </summary>
        internal static List<string> GetQItems() {
            List<string> QueueList = new List<string>();
            string DatabaseName = QRGlobals.agency.DatabaseName;
            string User_Id = QRGlobals.User.Id.ToString();
            SecureClientClient sc = CreateSecureClient();
            string stringList = sc.GetQItems(DatabaseName, User_Id);
            sc.Close();
            // The queue arrives as a serialized string and is turned back into a list of strings.
            // An unreadable string throws, because there is no catch here.
            QueueList = (List<string>)SerializerClass.DeserializeStringToObject(stringList, typeof(List<string>));
            return QueueList;
        }

        /// <summary>
        /// Auto-queue twin of SaveQItem, with the same database, sites, lead, user argument order
        /// and the service's int returned unchanged.
        /// </summary>
        internal static int SaveAutoQItem(string QSites, string LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            int iId = sc.SaveAutoQItem(QRGlobals.agency.DatabaseName, QSites, LeadId, QRGlobals.User.Id.ToString());
            sc.Close();
            return iId;
        }

        /// <summary>
        /// Auto-queue twin of RemoveFromQueue. The user id comes before the lead id.
        /// </summary>
        internal static void RemoveAutoFromQueue(string LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.RemoveAutoFromQueue(QRGlobals.agency.DatabaseName, QRGlobals.User.Id.ToString(), LeadId);
            sc.Close();
        }

        /// <summary>
        /// Auto-queue twin of SetQueueStatus, with the same argument order and no return value.
        /// </summary>
        internal static void SetAutoQueueStatus(string LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.SetAutoQueueStatus(QRGlobals.agency.DatabaseName, QRGlobals.User.Id.ToString(), LeadId);
            sc.Close();
        }

        /// <summary>
        /// Returns the raw auto-queue sites string, as GetQSitesList does for the regular queue.
        /// </summary>
        internal static string GetAutoQSitesList(string LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetAutoQSitesList(QRGlobals.agency.DatabaseName, QRGlobals.User.Id.ToString(), LeadId);
            sc.Close();
            return sList;
        }

        /// <summary>
        /// Reads the auto queue with the same parse path as GetQItems. An unreadable response
        /// throws from SerializerClass because nothing here catches it.
        /// </summary>
        internal static List<string> GetAutoQItems()
        {
            // The empty list is replaced by the deserialized result, so its initial value is never
            // returned.
            List<string> QueueList = new List<string>();
            
            SecureClientClient sc = CreateSecureClient();
            string stringList = sc.GetAutoQItems(QRGlobals.agency.DatabaseName, QRGlobals.User.Id.ToString());
            sc.Close();
            QueueList = (List<string>)SerializerClass.DeserializeStringToObject(stringList, typeof(List<string>));
            return QueueList;
        }

        /// <summary>
        /// The using block disposes the proxy whether the call returns or throws. Service faults
        /// still reach the caller, because there is no catch.
        /// </summary>
        internal static HandsFreeSubmissionResult AddToHandsFreeQueue(HandsFreeSubmission submission)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddToHandsFreeQueue(submission);
            }
        }

        /// <summary>
        /// Passes the agency user id string straight through. The typed list comes back from the
        /// proxy as is, with no filtering here.
        /// </summary>
        internal static List<HandsFreeSubmission> GetHandsFreeQueueByAgencyUser(string agencyUser_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetHandsFreeQueueByAgencyUser(agencyUser_Id);
            }
        }

        /// <summary>
        /// The bool is the service's own answer and is returned without interpretation.
        /// </summary>
        internal static bool DeleteHandsFreeSubmission(string submission_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.DeleteHandsFreeSubmission(submission_Id);
            }
        }

        /// <summary>
        /// Same pass-through shape as DeleteHandsFreeSubmission: one proxy, one call, and the
        /// service's bool.
        /// </summary>
        internal static bool CompleteHandsFreeSubmission(string submission_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.CompleteHandsFreeSubmission(submission_Id);
            }
        }

        internal static List<CarrierLoginInfo> GetAllActiveLogins(string agency_Id)
        {
            // A shorter form of the overload below with no email filter, allUsers false and
            // franchise false.
            return GetAllActiveLogins(agency_Id, "", false, false);
        }

        /// <summary>
        /// All four filters are forwarded unchanged. No defaulting happens here; that is done only
        /// by the shorter overload above.
        /// </summary>
        internal static List<CarrierLoginInfo> GetAllActiveLogins(string agency_Id, string userEmail, bool allUsers, bool franchise)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAllActiveLogins(agency_Id, userEmail, allUsers, franchise);
            }
        }

        /// <summary>
        /// The logins are returned as received. Unlike GetCarrierLoginsForSite,
        /// SetCarrierLoginListOptions is not applied, so UseSouthWesternForAmericanModern and
        /// ShortFormType keep whatever values the service sent.
        /// </summary>
        internal static List<CarrierLoginInfo> GetFranchiseLogins(string franchiseService_Id, string siteName)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetFranchiseLogins(franchiseService_Id, siteName);
            }
        }

        /// <summary>
        /// The request object is sent typed, and the typed result is returned. Nothing is converted
        /// to or from JSON here.
        /// </summary>
        internal static AdvancedSearchResult PerformAdvancedSearch(AdvancedSearchRequest request)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.PerformAdvancedSearch(request);
            }
        }

        /// <summary>
        /// Lists the bot queue for a whole agency. GetBotQueueByAgencyUser below narrows the same
        /// queue to one user id.
        /// </summary>
        internal static List<BotSubmission> GetBotQueueByAgency(string agency_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetBotQueueByAgency(agency_Id);
            }
        }

        internal static List<BotSubmission> GetBotQueueByAgencyUser(string agencyUser_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetBotQueueByAgencyUser(agencyUser_Id);
            }
        }

        /// <summary>
        /// Returns the full submission, while GetBotSubmissionStatus below returns only the status
        /// string for the same id.
        /// </summary>
        internal static BotSubmission GetBotSubmission(string submission_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetBotSubmission(submission_Id);
            }
        }

        internal static string GetBotSubmissionStatus(string submission_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetBotSubmissionStatus(submission_Id);
            }
        }

        /// <summary>
        /// Adds one submission per proxy. AddBatchToBotQueue sends a whole list in a single call.
        /// </summary>
        internal static BotSubmissionResult AddToBotQueue(BotSubmission submission)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddToBotQueue(submission);
            }
        }

        /// <summary>
        /// The whole list travels in one service call over one proxy. The service returns one
        /// result list, which is passed back without being matched against the input here.
        /// </summary>
        internal static List<BotSubmissionResult> AddBatchToBotQueue(List<BotSubmission> submissionw)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddBatchToBotQueue(submissionw);
            }
        }

        internal static bool DeleteBotSubmission(string submission_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.DeleteBotSubmission(submission_Id);
            }
        }

        /// <summary>
        /// Deletes by series id, not by submission id, so it can affect several submissions in one
        /// call.
        /// </summary>
        internal static bool DeleteBotSubmissionSeries(string series_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.DeleteBotSubmissionSeries(series_Id);
            }
        }

        /// <summary>
        /// The BotConfig is forwarded as is. The service chooses which submission comes next, and a
        /// null result is passed back unchanged.
        /// </summary>
        internal static BotSubmission GetNextBotSubmissionInQueue(BotConfig config)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetNextBotSubmissionInQueue(config);
            }
        }

        /// <summary>
        /// The update object is sent whole, and the service's bool is returned.
        /// </summary>
        internal static bool UpdateBotSubmission(BotSubmissionUpdate submissionUpdate)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateBotSubmission(submissionUpdate);
            }
        }

        /// <summary>
        /// Returns the Guid the service assigns to the new report.
        /// </summary>
        internal static Guid CreateBotSubmissionReport(BotSubmissionReport botSubmissionReport)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.CreateBotSubmissionReport(botSubmissionReport);
            }
        }

        /// <summary>
        /// Never returns null or an empty string. A null agency or an empty stored URL falls back
        /// to the demo login page.
        /// </summary>
        internal static string GetPrinoNoCustomUrl(string agency_Id)
        {
            // Only null counts as no agency here. An empty string is still sent to the service.
            if(agency_Id == null) //assume demo
            {
                return "https://demo.prinono.com/login.php";
            }

            using (SecureClientClient client = CreateSecureClient())
            {
                // Reads the stored value through the same service operation as GetPrinoNoUrl, then
                // adds the fallback and prefix rules below.
                string url = client.GetPrinoNoUrl(agency_Id);

                if (string.IsNullOrEmpty(url))
                {
                    return "https://demo.prinono.com/login.php";
                }

                // The test is Contains, not StartsWith. A bare host name gets the prefix, and a
                // value that already holds the scheme anywhere in it is returned as stored.
                if (!url.Contains("https://"))
                {
                    url = "https://" + url;
                }

                return url;
            }
        }

        /// <summary>
        /// Returns the service's int for the saved cookie record.
        /// </summary>
        internal static int SaveSiteCookies(SiteCookie siteCookie)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.SaveSiteCookies(siteCookie);
            }
        }

        /// <summary>
        /// The cookies are keyed by the site login id. Whatever the service returns, including
        /// null, is passed back.
        /// </summary>
        internal static SiteCookie GetSiteCookies(string siteLogin_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetSiteCookies(siteLogin_Id);
            }
        }

        /// <summary>
        /// The request is typed, and the bool is the service's report of the send.
        /// </summary>
        internal static bool SendSystemEmail(SystemEmailRequest systemEmailRequest)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.SendSystemEmail(systemEmailRequest);
            }
        }

        /// <summary>
        /// Forwards to the service's address-verification operation, whose name differs from this
        /// method's, and returns its typed response.
        /// </summary>
        internal static VerifyAddressResponse GetUspsVerifiedAddress(VerifyAddressRequest verifyAddressRequest)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UspsVerifyAddress(verifyAddressRequest);
            }
        }

        #region Auto Data
        /// <summary>
        /// The VIN is forwarded unchanged, and a list is returned because the service may match
        /// more than one record.
        /// </summary>
        public static List<DataOneAuto> GetDataOneAutosByVIN(string vin)
        {

            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetDataOneAutosByVIN(vin);
            }
        }

        /// <summary>
        /// Returns the service's int for the saved record.
        /// </summary>
        public static int SaveDataOneAuto(DataOneAuto dataOneAuto)
        {

            using (SecureClientClient client = CreateSecureClient())
            {
                return client.SaveDataOneAuto(dataOneAuto);
            }
        }

        /// <summary>
        /// The vehicle lookups narrow step by step: year gives makes, year and make give models,
        /// year, make and model give styles, and all four give the records. The values are passed
        /// as strings.
        /// </summary>
        public static List<string> GetDataOneAutoMakes(string year)
        {

            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetDataOneAutoMakes(year);
            }
        }

        /// <summary>
        /// Needs the same year and make values that GetDataOneAutoMakes offered. No validation
        /// happens here.
        /// </summary>
        public static List<string> GetDataOneAutoModels(string year, string make)
        {

            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetDataOneAutoModels(year, make);
            }
        }

        /// <summary>
        /// Third step of the narrowing chain. All three earlier values are forwarded unchanged.
        /// </summary>
        public static List<string> GetDataOneAutoStyles(string year, string make, string model)
        {

            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetDataOneAutoStyles(year, make, model);
            }
        }

        /// <summary>
        /// Final step of the chain, returning full records for the chosen year, make, model and
        /// style.
        /// </summary>
        public static List<DataOneAuto> GetDataOneAutos(string year, string make, string model, string style)
        {

            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetDataOneAutos(year, make, model, style);
            }
        }
        #endregion

        #region Api Logs
        /// <summary>
        /// Returns the service's int for the new log row.
        /// </summary>
        internal static int AddApiLog(ApiLog apiLog)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddApiLog(apiLog);
            }
        }
        #endregion

        #region Quote Callbacks
        /// <summary>
        /// Returns the service's int for the new callback row.
        /// </summary>
        internal static int AddQuoteCallback(QuoteCallback quoteCallback)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddQuoteCallback(quoteCallback);
            }
        }

        /// <summary>
        /// Looks up the stored request body by callback reference and returns it as the service's
        /// raw string.
        /// </summary>
        internal static string GetApiRequestBodyByCallbackReferenceId(string callbackReferenceId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetApiRequestBodyByCallbackReferenceId(callbackReferenceId);
            }
        }
        #endregion

        #region Agencies
        /// <summary>
        /// Returns the token string exactly as the service produces it, for the given agency and
        /// agency user.
        /// </summary>
        internal static string GenerateQRWebSSOToken(string agency_Id, string agencyUser_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GenerateQRWebSSOToken(agency_Id, agencyUser_Id);
            }
        }

        /// <summary>
        /// Raw lookup with no fallback and no scheme prefix. Use GetPrinoNoCustomUrl when a usable
        /// URL is required.
        /// </summary>
        internal static string GetPrinoNoUrl(string agency_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetPrinoNoUrl(agency_Id);
            }

        }
        #endregion

        #region Agency User Defaults
        /// <summary>
        /// Returns the typed list for one agency user without filtering.
        /// </summary>
        public static List<AgencyUserDefault> GetAgencyUserDefaults(string agencyUser_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAgencyUserDefaults(agencyUser_Id);
            }
        }

        /// <summary>
        /// Returns the service's int for the added default.
        /// </summary>
        public static int AddAgencyUserDefault(AgencyUserDefault agencyUserDefault)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddAgencyUserDefault(agencyUserDefault);
            }
        }

        /// <summary>
        /// The whole object is sent, and the service decides which row it updates.
        /// </summary>
        public static bool UpdateAgencyUserDefault(AgencyUserDefault agencyUserDefault)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateAgencyUserDefault(agencyUserDefault);
            }
        }

        /// <summary>
        /// Deletes by the integer id, not by agency user.
        /// </summary>
        public static bool DeleteAgencyUserDefault(int id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.DeleteAgencyUserDefault(id);
            }
        }

        /// <summary>
        /// Sends the full list in one call. The bool covers the whole batch, not each entry.
        /// </summary>
        public static bool SaveAgencyUserDefaults(List<AgencyUserDefault> agencyUserDefaults)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.SaveAgencyUserDefaults(agencyUserDefaults);
            }
        }

        #endregion

        #region API Token
        /// <summary>
        /// Looks up a stored token by endpoint id only. The overload below also narrows by site
        /// login.
        /// </summary>
        internal static API_Token GetAPI_Token(Guid endpoint_id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAPI_Token(endpoint_id);
            }
        }

        /// <summary>
        /// Passes both Guids in the order endpoint, then site login.
        /// </summary>
        internal static API_Token GetAPI_TokenBySiteLogin(Guid endpoint_id, Guid siteLogin_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAPI_TokenBySiteLogin(endpoint_id, siteLogin_Id);
            }
        }

        /// <summary>
        /// Returns the service's int for the stored token.
        /// </summary>
        internal static int AddAPI_Token(API_Token token)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddAPI_Token(token);
            }
        }
        #endregion

        #region Attom Data
        /// <summary>
        /// Typed request and response are passed straight through the proxy.
        /// </summary>
        internal static AttomDataResponse AttomDataPropertyInformationLookUp(AttomDataRequest request)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AttomDataPropertyInformationLookUp(request);
            }
        }

        /// <summary>
        /// Same pass-through shape as the property lookup above, for the coordinate request.
        /// </summary>
        internal static LatLongResponse GetAttomDataLatLong(LatLongRequest request)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAttomDataLatLong(request);
            }
        }
        #endregion

        #region Audit

        /// <summary>
        /// Returns the service's int for the audit row.
        /// </summary>
        internal static int AddAudit(Audit audit)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddAudit(audit);
            }
        }

        #endregion

        #region Calculator Amounts
        /// <summary>
        /// Every calculator call takes the agency identifier first, then the amounts object.
        /// </summary>
        public static int AddCalculatorAmounts(string agencyIdentifier, CalculatorAmounts calculatorAmounts)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddCalculatorAmounts(agencyIdentifier, calculatorAmounts);
            }
        }

        /// <summary>
        /// The bool is the service's update result.
        /// </summary>
        public static bool UpdateCalculatorAmounts(string agencyIdentifier, CalculatorAmounts calculatorAmounts)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateCalculatorAmounts(agencyIdentifier, calculatorAmounts);
            }
        }

        /// <summary>
        /// Returns the current amounts for the agency. The overload below fetches a specific set by
        /// id instead.
        /// </summary>
        public static CalculatorAmounts GetCurrentCalculatorAmounts(string agencyIdentifier)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetCurrentCalculatorAmounts(agencyIdentifier);
            }
        }

        /// <summary>
        /// Despite sharing the name, this overload calls GetCalculatorAmountsById, so it returns
        /// the set with that id rather than the current one.
        /// </summary>
        public static CalculatorAmounts GetCurrentCalculatorAmounts(string agencyIdentifier, int calculatorAmountsId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetCalculatorAmountsById(agencyIdentifier, calculatorAmountsId);
            }
        }
        #endregion

        #region Carriers
        /// <summary>
        /// Get Carrier URL
        /// </summary>
        internal static string GetCarrierURL(string carrier_Id, string state, FormType? formType, string agency_Id, string agencyUser_Id, string carrierLoginUserName)
        {
            // The nullable form type is forwarded as is, so a null reaches the service unchanged.
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetCarrierURL(carrier_Id, state, formType, agency_Id, agencyUser_Id, carrierLoginUserName);
            }
        }

        /// <summary>
        /// Returns the unfiltered carrier list. The two overloads below narrow it by line of
        /// business, and then by state.
        /// </summary>
        internal static List<string> GetNaicCarriers()
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetNaicCarriers();
            }
        }
        
        internal static List<string> GetNaicCarriersByLineOfBusiness(LineOfBusiness lineOfBusiness)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetNaicCarriersByLineOfBusiness(lineOfBusiness);
            }
        }

        /// <summary>
        /// Adds the state filter to the line-of-business query. The state string is sent as given.
        /// </summary>
        internal static List<string> GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness lineOfBusiness, string state)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetNaicCarriersByLineOfBusinessAndState(lineOfBusiness, state);
            }
        }
        #endregion

        #region Carrier Defaults
        /// <summary>
        /// Returns every carrier default for the agency user. GetCarrierDefaults below narrows to
        /// one carrier.
        /// </summary>
        public static List<CarrierDefault> GetAllCarrierDefaults(string agencyUser_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAllCarrierDefaults(agencyUser_Id);
            }
        }

        public static List<CarrierDefault> GetCarrierDefaults(string agencyUser_Id, string carrier_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetCarrierDefaults(agencyUser_Id, carrier_Id);
            }
        }

        /// <summary>
        /// Returns the service's int for the added default.
        /// </summary>
        public static int AddCarrierDefault(CarrierDefault carrierDefault)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddCarrierDefault(carrierDefault);
            }
        }

        public static bool UpdateCarrierDefault(CarrierDefault carrierDefault)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateCarrierDefault(carrierDefault);
            }
        }

        /// <summary>
        /// Deletes by integer id, not by user and carrier.
        /// </summary>
        public static bool DeleteCarrierDefault(int id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.DeleteCarrierDefault(id);
            }
        }

        /// <summary>
        /// The whole list goes in one call, and the bool covers the batch.
        /// </summary>
        public static bool SaveCarrierDefaults(List<CarrierDefault> carrierDefault)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.SaveCarrierDefaults(carrierDefault);
            }
        }
        #endregion

        #region Claim
        /// <summary>
        /// Each claim call takes the agency identifier first. Add returns the service's int.
        /// </summary>
        public static int AddPropertyClaim(string agencyIdentifier, Claim claim)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddPropertyClaim(agencyIdentifier, claim);
            }
        }

        public static bool UpdatePropertyClaim(string agencyIdentifier, Claim claim)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdatePropertyClaim(agencyIdentifier, claim);
            }
        }

        /// <summary>
        /// Deletes by claim id within the given agency.
        /// </summary>
        public static bool DeletePropertyClaim(string agencyIdentifier, int claimId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.DeletePropertyClaim(agencyIdentifier, claimId);
            }
        }

        public static Claim GetPropertyClaim(string agencyIdentifier, int claimId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetPropertyClaim(agencyIdentifier, claimId);
            }
        }

        /// <summary>
        /// The lead id is an int here, while several queue methods above take lead ids as strings.
        /// </summary>
        public static List<Claim> GetPropertyClaimsByLeadId(string agencyIdentifier, int leadId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetPropertyClaimsByLeadId(agencyIdentifier, leadId);
            }
        }
        #endregion

        

        /// <summary>
        /// Every call builds a new proxy with the message inspector attached. The inspector must be
        /// added before the first call opens the channel, because WCF behaviors cannot be changed
        /// once the channel is open.
        /// </summary>
        private static SecureClientClient CreateSecureClient() {
            // The parameterless constructor of a generated WCF proxy takes its endpoint from the
            // application configuration. Each call therefore gets an unopened proxy with its own
            // behavior list.
            SecureClientClient sc = new SecureClientClient();
            sc.Endpoint.EndpointBehaviors.Add(new QRFrontDoorMessageInspectorBehavior());
            return sc;
        }

        /// <summary>
        /// A null value becomes -1. Any other text goes through Convert.ToInt32, so an empty or
        /// non-numeric string throws FormatException.
        /// </summary>
        private static int GetIntValue(string Submitted) {
            // Example: "17" gives 17 and null gives -1. GetDriverViolations relies on this when
            // reading row ids.
            if(Submitted == null)
                return (-1);
            else
                return (Convert.ToInt32(Submitted));
        }

        /// <summary>
        /// An empty or null value counts as false. The match ignores case, and only "1", "yes" and
        /// "true" give true.
        /// </summary>
        private static bool GetBooleanValue(string submitted)
        {
            if (string.IsNullOrEmpty(submitted))
                return false;

            // ToLower lets "YES", "True" and "1" all match. "y", "on" and "0" fall to the default
            // and give false.
            switch (submitted.ToLower())
            {
                case "1":
                case "yes":
                case "true":
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Sends the current agency and user as a two-element JSON array. Any failure, including a
        /// lost connection, returns an empty list instead of throwing.
        /// </summary>
        public static List<WebLead> GetLeadsByLastModified(string EmailAddress = null)
        {
            // The list starts empty and is replaced only by a successful parse. A thrown call
            // leaves the caller with the empty list.
            List<WebLead> listWL = new List<WebLead>();

            try
            {
                // The request body is a JSON array of exactly two objects, agency then user. The
                // service reads them by position, so the order must stay.
                List<Object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                // A null EmailAddress, the default, is forwarded as null. What that selects is
                // decided by the service.
                string sList = sc.GetLeadsByLastModified(inputJson, EmailAddress);
                sc.Close();
                listWL = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebLead>>(sList);
            }
            catch
            {
            }

            return listWL;
        }

        /// <summary>
        /// Same request shape and empty-on-failure behaviour as GetLeadsByLastModified.
        /// </summary>
        public static List<WebLead> GetWebLeadsByLastAdded(string EmailAddress = null)
        {
            // Same two-element agency and user array as GetLeadsByLastModified. Only the service
            // operation differs.
            List<WebLead> listWL = new List<WebLead>();

            try
            {
                List<Object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetWebLeadsByLastAdded(inputJson, EmailAddress);
                sc.Close();
                listWL = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebLead>>(sList);
            }
            catch
            {
            }

            return listWL;
        }

        /// <summary>
        /// The search value travels as a separate argument between the JSON array and the optional
        /// email.
        /// </summary>
        public static List<WebLead> GetWebLeadsByLastName(String LastName, string EmailAddress = null)
        {
            List<WebLead> listWL = new List<WebLead>();

            try
            {
                List<Object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                // Argument order is JSON, last name, then email.
                string sList = sc.GetWebLeadsByLastName(inputJson, LastName, EmailAddress);
                sc.Close();
                listWL = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebLead>>(sList);
            }
            catch
            {
            }
     
            return listWL;
        }

        /// <summary>
        /// Same shape as the last-name search. Only the zip code argument and the operation change.
        /// </summary>
        public static List<WebLead> GetWebLeadsByZipCode(String ZipCode, string EmailAddress = null)
        {
            List<WebLead> listWL = new List<WebLead>();

            try
            {
                List<Object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetWebLeadsByZipCode(inputJson, ZipCode, EmailAddress);
                sc.Close();
                listWL = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebLead>>(sList);
            }
            catch
            {
            }

            return listWL;
        }

        /// <summary>
        /// Same shape again, with the state value as the middle argument.
        /// </summary>
        public static List<WebLead> GetWebLeadsByState(String State, string EmailAddress = null)
        {
            List<WebLead> listWL = new List<WebLead>();

            try
            {
                List<Object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetWebLeadsByState(inputJson, State, EmailAddress);
                sc.Close();
                listWL = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebLead>>(sList);
            }
            catch
            {
            }

            return listWL;
        }

        /// <summary>
        /// Two email values are involved. ClientEmailAddress is the search term, and the trailing
        /// EmailAddress is the same optional argument that every lead search here passes.
        /// </summary>
        public static List<WebLead> GetWebLeadsByEmailAddress(String ClientEmailAddress, string EmailAddress = null)
        {
            List<WebLead> listWL = new List<WebLead>();

            try
            {
                List<Object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                // The client email is second and the optional email third. Swapping them would
                // change what is searched.
                string sList = sc.GetWebLeadsByEmailAddress(inputJson, ClientEmailAddress, EmailAddress);
                sc.Close();
                listWL = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebLead>>(sList);
            }
            catch
            {
            }

            return listWL;
        }

        /// <summary>
        /// Same shape, with the phone number as the search term.
        /// </summary>
        public static List<WebLead> GetWebLeadsByPhoneNumber(String PhoneNumber, string EmailAddress = null)
        {
            List<WebLead> listWL = new List<WebLead>();

            try
            {
                List<Object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetWebLeadsByPhoneNumber(inputJson, PhoneNumber, EmailAddress);
                sc.Close();
                listWL = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebLead>>(sList);
            }
            catch
            {
            }

            return listWL;
        }

        /// <summary>
        /// Same request shape. An empty result is the same as a failed call.
        /// </summary>
        public static List<WebLead> GetNewWebLeads(string EmailAddress = null)
        {
            // No search term is sent, only the two-element array and the optional email.
            List<WebLead> listWL = new List<WebLead>();

            try
            {
                List<Object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetNewWebLeads(inputJson, EmailAddress);
                sc.Close();
                listWL = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebLead>>(sList);
            }
            catch
            {
            }

            return listWL;
        }

        /// <summary>
        /// Same shape, with the lead source as the search term.
        /// </summary>
        public static List<WebLead> GetWebLeadsByLeadSource(String LeadSource, string EmailAddress = null)
        {
            List<WebLead> listWL = new List<WebLead>();

            try
            {
                List<Object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetWebLeadsByLeadSource(inputJson, LeadSource, EmailAddress);
                sc.Close();
                listWL = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WebLead>>(sList);
            }
            catch
            {
            }

            return listWL;
        }

        /// <summary>
        /// Returns null when the call or deserialization fails. The proxy is not closed here.
        /// </summary>
        internal static WebLead GetWebLeadById(int Id)
        {
            // The new WebLead is discarded at once, so the value returned without a successful
            // parse is null. An empty response also deserializes to null.
            WebLead webLead = new WebLead();
            webLead = null;
            try
            {
                SecureClientClient sc = CreateSecureClient();
                // The lead id is sent with the current agency's database name, not inside the JSON
                // array that the list searches use.
                string sList = sc.GetWebLeadById(QRGlobals.agency.DatabaseName, Id);
                webLead = Newtonsoft.Json.JsonConvert.DeserializeObject<WebLead>(sList);
            }
            catch
            {
            }

            return webLead;
        }

        public static void GetLead(int id)
        {
            // Loads the lead and immediately replaces the global lead state. There is no result to
            // check here; the effect is in QRGlobals.
            List<object> outputList = GetLead2(id);
            // If GetLead2 failed and built fewer than seven entries, this call throws "The lead
            // could not be loaded." GetLead2 on its own only logs the failure.
            SetLeadQRGlobalsFromListObjects(outputList);
        }

        public static List<object> GetLead2(int id)
        {
            // Entries are appended in a fixed order, so the index of each part is its meaning.
            // Skipping an Add would shift every later index.
            List<object> outputList = new List<object>();
            try
            {
                List<object> inputList = new List<object>();
                inputList.Add(QRGlobals.agency);
                inputList.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(inputList);
                // The agency and user go as a two-element array, and the lead id as a separate
                // argument.
                SecureClientClient sc = CreateSecureClient();
                string outputJson = sc.GetLead2(inputJson, id);
                sc.Close();
                // An empty response deserializes to null, so the Count below throws into the catch
                // and outputList stays empty.
                List<object> tempList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<object>>(outputJson);

                // The service returns a positional array: 0 Client, 1 HO, 2 AutoPolicy, 3 drivers,
                // 4 autos, 5 property quotes, 6 auto quotes, and 7 Underwriting when present. With
                // fewer than seven parts, no lead data is added.
                if (tempList.Count >= 7)
                {
                    // Entries of a List<object> come back from Json.NET as JToken values. ToString
                    // yields their JSON text, which is parsed again into the concrete type.
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Client>(tempList[0].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.HO>(tempList[1].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.AutoPolicy>(tempList[2].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.Driver>>(tempList[3].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.Auto>>(tempList[4].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.PropertyQuote>>(tempList[5].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.AutoQuote>>(tempList[6].ToString()));

                    // Flood data comes from a second service call. It adds the Flood at index 7
                    // and the flood quotes at index 8 only when the service returns them.
                    outputJson = GetFlood(id);

                    // GetFlood uses QRGlobals.agency.DatabaseName. A failure here lands in the
                    // catch with seven entries already added, so the lead still loads but without
                    // flood and underwriting parts.
                    List<object> compareList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<object>>(outputJson);

                    // Example: a one-element flood response gives eight entries. The underwriting
                    // block below then adds an empty flood-quote list at 8 and Underwriting at 9.
                    if (compareList.Count >= 1)
                        outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Flood>(compareList[0].ToString()));

                    if (compareList.Count >= 2)
                    {
                        outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.FloodQuote>>(compareList[1].ToString()));
                    }
                    
                }

                // Underwriting is added after the flood entries. Missing flood entries are filled
                // (no Flood, no flood quotes) so it always lands at index 9, where
                // SetLeadQRGlobalsFromListObjects reads it from.
                if (tempList.Count >= 8)
                {
                    // Trace with no flood data: seven entries, then null makes eight, the empty
                    // list makes nine, and Underwriting becomes the tenth, at index 9.
                    if (outputList.Count < 8) outputList.Add(null);
                    if (outputList.Count < 9) outputList.Add(new List<CyviRix.FloodQuote>());
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Underwriting>(tempList[7].ToString()));
                    
                }

            }
            catch (Exception e)
            {
                // Any failure is logged and leaves a partial outputList. Callers must check its
                // count before reading it by index.
                Logging.writeLog("Error loading Lead - " + e.Message, "BelmeRo");
            }

            // A caught error returns whatever was appended before it, which can be zero, seven or
            // more entries.
            return outputList;
        }

        /// <summary>
        /// Uses the database name passed in, not the global one. The JSON is expected to be an
        /// array of ints.
        /// </summary>
        public static List<int> GetAllLeadIds(string dbName)
        {
            SecureClientClient sc = CreateSecureClient();
            string idList = sc.GetAllLeadIds(dbName);
            List<int> secondList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<int>>(idList);
            return secondList;

        }

        /// <summary>
        /// Rebuilds every global lead collection from the positional list built by GetLead2 or
        /// GetLeadFromClientDB. A list of fewer than seven entries (a failed fetch) throws before any
        /// global is changed. Flood is at index 7 (null when the lead has none), flood quotes at
        /// index 8 and Underwriting at index 9, each read only when the list is long enough.
        /// </summary>
        private static void SetLeadQRGlobalsFromListObjects(List<object> oList)
        {
            if (oList.Count < 7) throw new Exception("The lead could not be loaded.");
            // The lists are replaced before they are filled, so quotes, drivers and autos from a
            // previously loaded lead never remain after a reload.
            QRGlobals.DriversList = new List<CyviRix.Driver>();
            QRGlobals.AutosList = new List<CyviRix.Auto>();
            QRGlobals.PropertyQuoteList = new List<CyviRix.PropertyQuote>();
            QRGlobals.AutoQuoteList = new List<CyviRix.AutoQuote>();
            QRGlobals.FloodQuoteList = new List<CyviRix.FloodQuote>();

            // The casts require the exact types GetLead2 builds at each index. A list from any
            // other source must follow the same layout.
            QRGlobals.client = (CyviRix.Client)oList[0];
            CyviRix.HO ho = (CyviRix.HO)oList[1];
            // Objects from the service keep their settings in an options form.
            // SetValuesFromOptions must run before UI code reads the typed properties.
            ho.SetValuesFromOptions();
            QRGlobals.ho = ho;
            CyviRix.AutoPolicy ap = (CyviRix.AutoPolicy)oList[2];
            ap.SetValuesFromOptions();
            QRGlobals.autoPolicy = ap;
            // Flood is replaced only when present (a null at index 7 stands for none). Otherwise
            // QRGlobals.flood keeps whatever the previous lead set.
            if(oList.Count >= 8 && oList[7] != null)
                QRGlobals.flood = (CyviRix.Flood)oList[7];
            // client, ho and autoPolicy are already replaced at this point. An exception from here
            // on leaves them set, with the lists only partly filled.
            List<CyviRix.Driver> list = (List<CyviRix.Driver>)oList[3];
            for (int i = 0; i < list.Count; i++)
            {
                CyviRix.Driver driver = list[i];
                // Each driver is converted from its options form before it is added, as HO and
                // AutoPolicy were above.
                driver.SetValuesFromOptions();
                QRGlobals.DriversList.Add(driver);
            }
            List<CyviRix.Auto> list2 = (List<CyviRix.Auto>)oList[4];
            // Autos get the same options conversion as drivers before they are added.
            foreach (CyviRix.Auto item in list2)
            {
                item.SetValuesFromOptions();
                QRGlobals.AutosList.Add(item);
            }
            // A property quote list that is missing or fails to cast leaves PropertyQuoteList
            // empty instead of stopping the load of the remaining parts.
            try
            {
                foreach (CyviRix.PropertyQuote item in (List<CyviRix.PropertyQuote>)oList[5])
                {
                    QRGlobals.PropertyQuoteList.Add(item);
                }
            }
            catch { }
            // This loop has no try of its own. A wrong type or null at index 6 stops the load
            // here, after the property quotes have been filled.
            foreach (CyviRix.AutoQuote item in (List<CyviRix.AutoQuote>)oList[6])
            {
                QRGlobals.AutoQuoteList.Add(item);
            }
            // Index 8 holds a list even when the service sent no flood quotes, because the lead
            // loaders add an empty list there before Underwriting.
            if (oList.Count >= 9)
            {
                foreach (CyviRix.FloodQuote item in (List<CyviRix.FloodQuote>)oList[8])
                {
                    QRGlobals.FloodQuoteList.Add(item);
                }
            }
            if (oList.Count >= 10)
            {
                // Attaches underwriting to the HO that was just set above, so this step must come
                // after QRGlobals.ho is assigned.
                QRGlobals.ho.underwriting = (CyviRix.Underwriting)oList[9];
            }
        }

        /// <summary>
        /// Same positional layout as GetLead2, but the agency passed in is sent instead of the
        /// global agency and user. The flood lookup still uses the global agency's database.
        /// </summary>
        public static void GetLeadFromClientDB(Agency agency, int id)
        {
            // Builds the same positional layout as GetLead2. The agency is serialized alone, not
            // inside the two-element agency and user array.
            List<object> outputList = new List<object>();
            try
            {
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(agency);
                SecureClientClient sc = CreateSecureClient();
                // The lead id is sent with the serialized agency. QRGlobals.User is not part of
                // this request.
                string outputJson = sc.GetLeadFromClientDB(inputJson, id);
                sc.Close();
                List<object> tempList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<object>>(outputJson);

                // Fewer than seven parts adds nothing, and the setter at the end then throws.
                if (tempList.Count >= 7)
                {
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Client>(tempList[0].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.HO>(tempList[1].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.AutoPolicy>(tempList[2].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.Driver>>(tempList[3].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.Auto>>(tempList[4].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.PropertyQuote>>(tempList[5].ToString()));
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.AutoQuote>>(tempList[6].ToString()));

                    // The flood lookup reads QRGlobals.agency.DatabaseName, which may differ from
                    // the agency passed in.
                    outputJson = GetFlood(id);

                    List<object> compareList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<object>>(outputJson);

                    if (compareList.Count >= 1)
                        outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Flood>(compareList[0].ToString()));

                    if (compareList.Count >= 2)
                    {
                        outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.FloodQuote>>(compareList[1].ToString()));
                    }
                }

                // The same filling rule as GetLead2 places Underwriting at index 9. Any error is
                // swallowed here without logging.
                if (tempList.Count >= 8)
                {
                    if (outputList.Count < 8) outputList.Add(null);
                    if (outputList.Count < 9) outputList.Add(new List<CyviRix.FloodQuote>());
                    outputList.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Underwriting>(tempList[7].ToString()));
                }
            }
            catch
            {
            }
            // Runs even when the fetch failed: an empty outputList reaches
            // SetLeadQRGlobalsFromListObjects, which throws to report it.
            SetLeadQRGlobalsFromListObjects(outputList);
        }

        /// <summary>
        /// A client without EntityType is treated as "Individual" before it is returned.
        /// </summary>
        internal static CyviRix.Client GetClientById(int Id)
        {
            // Reads from the current agency's database. An empty response deserializes to null,
            // and reading EntityType then throws NullReferenceException.
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetClientById(QRGlobals.agency.DatabaseName, Id);
            CyviRix.Client client = Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Client>(sList);
            if (String.IsNullOrEmpty(client.EntityType))
                client.EntityType = "Individual";
            return client;
        }

        /// <summary>
        /// The integration-key response has a shorter layout: 0 Client, 1 HO, and 2 Underwriting
        /// when present. Drivers, autos and quotes in QRGlobals are left unchanged.
        /// </summary>
        public static void GetLeadByIntegrationKey(Agency agency, string Key)
        {
            // Unlike the other lead loaders, this writes QRGlobals directly instead of going
            // through SetLeadQRGlobalsFromListObjects.
            List<object> outputList = new List<object>();
            try
            {
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(agency);
                SecureClientClient sc = CreateSecureClient();
                string outputJson = sc.GetLeadByIntegrationKey(inputJson, Key);
                sc.Close();
                List<object> tempList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<object>>(outputJson);
                // A one-part response changes nothing. Two parts replace client and HO.
                if (tempList.Count >= 2)
                {
                    QRGlobals.client = Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Client>(tempList[0].ToString());
                    CyviRix.HO tH = Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.HO>(tempList[1].ToString());
                    // The HO is converted from its options form before it becomes the global HO,
                    // as in the full lead load.
                    tH.SetValuesFromOptions();
                    QRGlobals.ho = tH;
                }

                if (tempList.Count >= 3)
                {
                    CyviRix.Underwriting tU = Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Underwriting>(tempList[2].ToString());
                    // Attaches to QRGlobals.ho, which only the block above sets when the response
                    // has at least two parts.
                    QRGlobals.ho.underwriting = tU;
                }

            }
            catch
            {
                
            }
            
        }

        /// <summary>
        /// Returns an empty table on any failure. An empty table therefore cannot tell no leads
        /// apart from an error.
        /// </summary>
        internal static DataTable GetLeadsAsDataTable2(bool Auto, string StartDate, string EndDate)
        {
            // DT starts as an empty table, so a failed call or parse still returns a usable, empty
            // DataTable.
            DataTable DT = new DataTable();
            List<Object> input = new List<object>();
            try
            {
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                // The Auto flag and both date strings are forwarded as is. Date format and range
                // meaning are decided by the service.
                string sList = sc.GetLeadsAsDataTable2(inputJson, Auto, StartDate, EndDate);
                // Json.NET's DataTable converter builds the columns from the JSON. A response the
                // converter cannot read ends in the catch.
                DT = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(sList);
            }
            catch { }

            return DT;

        }

        /// <summary>
        /// The returned HO has already had SetValuesFromOptions applied.
        /// </summary>
        internal static CyviRix.HO GetPropertyById(int Id)
        {
            // The new HO is replaced by the parsed one. An empty response parses to null, and
            // SetValuesFromOptions then throws.
            CyviRix.HO propObject = new CyviRix.HO();
          
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetPropertyById(QRGlobals.agency.DatabaseName, Id);

            propObject = Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.HO>(sList);
            propObject.SetValuesFromOptions();

            return propObject;
        }

        /// <summary>
        /// Returns the raw flood JSON. Callers parse it as an array with the Flood at 0 and the
        /// flood quotes at 1.
        /// </summary>
        private static string GetFlood(int id)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetFlood(QRGlobals.agency.DatabaseName, id);
            sc.Close();
            return sList;
        }

        /// <summary>
        /// Returns a new empty Flood when the response has no elements.
        /// </summary>
        internal static CyviRix.Flood GetFloodById(int id)
        {
            // Only element 0 of the flood response is used. Flood quotes at element 1 are ignored
            // here.
            CyviRix.Flood floodObject = new CyviRix.Flood();

            SecureClientClient sc = CreateSecureClient();
            string tempObject = sc.GetFlood(QRGlobals.agency.DatabaseName, id);
            sc.Close();

            // An empty response deserializes to null, and Count then throws. There is no catch in
            // this method.
            List<object> outputList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<object>>(tempObject);
            if (outputList.Count >= 1)
            {
                floodObject = Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.Flood>(outputList[0].ToString());
            }

            return floodObject;
        }

    /// <summary>
    /// The service call is outside the try, so connection errors reach the caller. Only
    /// deserialization failures give an empty table.
    /// </summary>
    public static DataTable GetLeadsForHandsFree(string dbName, string formType, string leadStatus, string leadSource, string emailAddress)
        {
            // The table starts empty so that a failed parse returns a table rather than null.
            DataTable DT = new DataTable();

            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetLeadsForHandsFree(dbName, formType, leadStatus, leadSource, emailAddress);
            sc.Close();
            try
            {
                // Parsed with SerializerClass, not Json.NET, so the service must send this table
                // in the form SerializerClass reads.
                DT = (DataTable)SerializerClass.DeserializeStringToObject(sList, typeof(DataTable));
            }
            catch { }

            return DT;
        }

        /// <summary>
        /// Saves the current global lead through SaveLeadNew. The payload is a list of serialized
        /// strings in a fixed order: agency, user, client, HO, auto policy, flood, underwriting.
        /// The service reads the parts by position, so the order must not change.
        /// </summary>
        internal static string SaveLead(Agency saveToAgency = null)
        {
            // Stays empty only if SaveLeadNew itself returns an empty string. A thrown error
            // replaces it with the error text.
            string stringId = "";
            try
            {
                // The list holds strings, each already serialized, so the payload is serialized
                // strings inside one serialized list.
                List<string> inputList = new List<string>();
                string inputJson;
                // When a target agency is given, it replaces the current agency in the payload,
                // and the client below is reassigned to it.
                if (saveToAgency == null)
                {
                    inputJson = SerializerClass.SerializeObjectToString(QRGlobals.agency);
                }
                else
                {
                    inputJson = SerializerClass.SerializeObjectToString(saveToAgency);
                }
                inputList.Add(inputJson);
                string inputJson2 = SerializerClass.SerializeObjectToString(QRGlobals.User);
                inputList.Add(inputJson2);
                // c refers to the same object as QRGlobals.client, so the agency id change below
                // persists on the global client after the save.
                CyviRix.Client c = QRGlobals.client;
                // Moving a lead always overwrites the client's agency. Otherwise, an agency is
                // filled in only when the client has none (Guid.Empty).
                if (saveToAgency != null)
                    c.Agency_Id = saveToAgency.Agency_Id;
                else if (c.Agency_Id == Guid.Empty)
                    c.Agency_Id = QRGlobals.agency.Agency_Id;
                string inputJson3 = SerializerClass.SerializeObjectToString(c);
                inputList.Add(inputJson3);
                // FillValuesIntoOptions copies the typed properties back into the options form
                // before serialization, so edits made in the UI are saved.
                QRGlobals.ho.FillValuesIntoOptions();
                string inputJson4 = SerializerClass.SerializeObjectToString(QRGlobals.ho);
                inputList.Add(inputJson4);
                QRGlobals.autoPolicy.FillValuesIntoOptions();
                string inputJson5 = SerializerClass.SerializeObjectToString(QRGlobals.autoPolicy);
                inputList.Add(inputJson5);
                // The flood is sent as stored in QRGlobals, with no options conversion.
                string inputJson6 = SerializerClass.SerializeObjectToString(QRGlobals.flood);
                inputList.Add(inputJson6);
                // An Underwriting object is always sent. When none exists, an empty one is created
                // and stays attached to the global HO after the save.
                if (QRGlobals.ho.underwriting == null)
                {
                    QRGlobals.ho.underwriting = new CyviRix.Underwriting();
                }
                string inputJson7 = SerializerClass.SerializeObjectToString(QRGlobals.ho.underwriting);
                inputList.Add(inputJson7);
                // The seven strings are wrapped into one string, which is the only argument
                // SaveLeadNew receives.
                string inputJson8 = SerializerClass.SerializeObjectToString(inputList);
                SecureClientClient SC = CreateSecureClient();
                // Returns whatever string the service gives for the saved lead.
                stringId = SC.SaveLeadNew(inputJson8);
                SC.Close();
            }
            catch (Exception se)
            {
                Logging.writeLog("***** ERROR SAVING LEAD ****** " + se.Message, "BelmeRo");
                // On failure the caller gets a string starting with "error" instead of an id, so
                // callers need to check the prefix before parsing.
                stringId = "error  " + se.ToString();
            }

            return stringId;
        }

        /// <summary>
        /// Returns the new lead id, or 0 on any failure, so 0 means the lead was not saved. An
        /// empty agency on the client is filled from the current agency.
        /// </summary>
        internal static int SaveQRLead(CyviRix.QRLead lead)
        {
            // The using block disposes the proxy, and the catch below turns every failure,
            // including one from the options conversions, into a return of 0.
            try
            {
                using (SecureClientClient sc = CreateSecureClient())
                {
                    // Changes the caller's lead object, so the filled agency id remains on it
                    // after the call.
                    if (lead.Client.Agency_Id == Guid.Empty)
                        lead.Client.Agency_Id = QRGlobals.agency.Agency_Id;
                    lead.HO.FillValuesIntoOptions();
                    // AutoPolicy may be null for a property-only lead. The Autos and Drivers lists
                    // are expected to be non-null.
                    lead.AutoPolicy?.FillValuesIntoOptions();
                    // ForEach on a null Autos or Drivers list throws NullReferenceException, which
                    // the catch turns into 0.
                    lead.Autos.ForEach(x => x.FillValuesIntoOptions());
                    lead.Drivers.ForEach(x => x.FillValuesIntoOptions());

                    string JSON = lead.ToJson(false);

                    // Sent with the agency's QRId, not its database name as most lead calls here
                    // use.
                    int leadId = sc.SaveQRLead(QRGlobals.agency.QRId, JSON);
                    return leadId;
                }
            }
            catch (Exception ex)
            {
                // The message is read and then dropped, and control falls through to return 0.
                string x = ex.Message;
            }

            return 0;
        }

        /// <summary>
        /// Uses the same seven-part order as SaveLead. A new empty Flood is always sent. Unlike
        /// SaveLead, the auto policy is serialized without FillValuesIntoOptions.
        /// </summary>
        internal static string SaveLeadFromImport(CyviRix.HO ho, CyviRix.Client client, CyviRix.AutoPolicy autoPolicy)
        {
            // Fills the same seven slots as SaveLead but from the passed-in parts, except agency
            // and user, which still come from QRGlobals.
            string stringId = "";
            try
            {
                List<string> inputList = new List<string>();
                string inputJson = SerializerClass.SerializeObjectToString(QRGlobals.agency);
               inputList.Add(inputJson);
                string inputJson2 = SerializerClass.SerializeObjectToString(QRGlobals.User);
               inputList.Add(inputJson2);
                // Changes the caller's client object when its agency id is Guid.Empty.
                if (client.Agency_Id == Guid.Empty)
                    client.Agency_Id = QRGlobals.agency.Agency_Id;
                string inputJson3 = SerializerClass.SerializeObjectToString(client);
                inputList.Add(inputJson3);
                // Only the HO goes through FillValuesIntoOptions here.
                ho.FillValuesIntoOptions();
                string inputJson4 = SerializerClass.SerializeObjectToString(ho);
                inputList.Add(inputJson4);
                string inputJson5 = SerializerClass.SerializeObjectToString(autoPolicy);
                inputList.Add(inputJson5);
                CyviRix.Flood tempFlood = new CyviRix.Flood();
                string inputJson6 = SerializerClass.SerializeObjectToString(tempFlood);
                inputList.Add(inputJson6);
                CyviRix.Underwriting tempUW = new CyviRix.Underwriting();
                // The HO's own underwriting is sent as it is. Unlike SaveLead, no object is
                // created when it is null.
                string inputJson7 = SerializerClass.SerializeObjectToString(ho.underwriting);
                inputList.Add(inputJson7);
               string inputJson8 = SerializerClass.SerializeObjectToString(inputList);
                SecureClientClient SC = CreateSecureClient();
                stringId = SC.SaveLeadNew(inputJson8);
                SC.Close();
            }
            catch (Exception se)
            {
                // The failure text has no "error" prefix here, so callers cannot use the prefix
                // test that works for SaveLead and SaveLeadOptions.
                stringId = se.ToString();
            }

            return stringId;

        }

        /// <summary>
        /// Sends only agency, user, client and HO, plus the auto policy when one is given. The
        /// service receives four or five parts instead of seven.
        /// </summary>
        internal static string SaveLeadOptions(CyviRix.HO ho, CyviRix.Client client, CyviRix.AutoPolicy ap = null)
        {
            // SaveLeadNew receives four or five parts here. The service must read this shorter
            // positional list.
            string stringId = "";
            try
            {
                List<string> inputList = new List<string>();
                string inputJson = SerializerClass.SerializeObjectToString(QRGlobals.agency);
                inputList.Add(inputJson);
                string inputJson2 = SerializerClass.SerializeObjectToString(QRGlobals.User);
                inputList.Add(inputJson2);
                // Changes the caller's client when its agency id is empty, as in the other save
                // methods.
                if (client.Agency_Id == Guid.Empty)
                    client.Agency_Id = QRGlobals.agency.Agency_Id;
                string inputJson3 = SerializerClass.SerializeObjectToString(client);
                inputList.Add(inputJson3);
                ho.FillValuesIntoOptions();
                string inputJson4 = SerializerClass.SerializeObjectToString(ho);
                inputList.Add(inputJson4);
                if (ap != null)
                {
                    ap.FillValuesIntoOptions();
                    string inputJsonAP = SerializerClass.SerializeObjectToString(ap);
                    inputList.Add(inputJsonAP);
                }
                string inputJson5 = SerializerClass.SerializeObjectToString(inputList);
                SecureClientClient SC = CreateSecureClient();
                stringId = SC.SaveLeadNew(inputJson5);
                SC.Close();
            }
            catch (Exception se)
            {
                // One space follows "error" here and two in SaveLead. A check on the "error"
                // prefix works for both.
                stringId = "error " + se.ToString();
            }

            return stringId;
        }

        /// <summary>
        /// Sends agency, user, client, HO and auto policy from the FullClient as they are, without
        /// calling FillValuesIntoOptions on either.
        /// </summary>
        internal static string SaveLeadUsingFullClient(FullClient fc)
        {
            // Always sends five parts, including fc.autoPolicy even when it is null.
            string stringId = "";
            try
            {
                List<string> inputList = new List<string>();
                string inputJson = SerializerClass.SerializeObjectToString(QRGlobals.agency);
                inputList.Add(inputJson);
                string inputJson2 = SerializerClass.SerializeObjectToString(QRGlobals.User);
                inputList.Add(inputJson2);
                // Writes the current agency's id onto fc.client when it has none, which changes
                // the caller's object.
                if (fc.client.Agency_Id == Guid.Empty)
                    fc.client.Agency_Id = QRGlobals.agency.Agency_Id;
                string inputJson3 = SerializerClass.SerializeObjectToString(fc.client);
                inputList.Add(inputJson3);
                string inputJson4 = SerializerClass.SerializeObjectToString(fc.ho);
                inputList.Add(inputJson4);
                string inputJson5 = SerializerClass.SerializeObjectToString(fc.autoPolicy);
                inputList.Add(inputJson5);
                string inputJson6 = SerializerClass.SerializeObjectToString(inputList);
                SecureClientClient SC = CreateSecureClient();
                stringId = SC.SaveLeadNew(inputJson6);
                SC.Close();
            }
            catch (Exception se)
            {
                // Returns the exception text with no "error" prefix, as SaveLeadFromImport does.
                stringId = se.ToString();
            }

            return stringId;
        }

        /// <summary>
        /// Nothing is returned. A service failure only surfaces as an exception.
        /// </summary>
        internal static void GarageMarkAsDeleted(string dbName, int Id)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.GarageMarkAsDeleted(dbName, Id);
        }

        /// <summary>
        /// The id is sent with the current agency's database name, and the JSON list is parsed with
        /// Json.NET.
        /// </summary>
        internal static List<CyviRix.Garages> GetGarages(int id)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetGarages(QRGlobals.agency.DatabaseName, id);
            sc.Close();
            List<CyviRix.Garages> gl = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.Garages>>(sList);
            return gl;
        }

        /// <summary>
        /// The quote list is parsed with SerializerClass, so this response uses the SerializerClass
        /// format rather than JSON.
        /// </summary>
        internal static List<CyviRix.PropertyQuote> GetPropertyQuotesOnly(string dbName, int propertyId)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetPropertyQuotesOnly(dbName, propertyId);
            sc.Close();
            List<CyviRix.PropertyQuote> pqList = (List<CyviRix.PropertyQuote>)SerializerClass.DeserializeStringToObject(sList, typeof(List<CyviRix.PropertyQuote>));
            return pqList;
        }

        /// <summary>
        /// daysOut is forwarded as is. How many days it covers is decided by the service.
        /// </summary>
        internal static List<CyviRix.PropertyQuote> GetPropertyQuotesByDate(string dbName, int propertyId, int daysOut)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetPropertyQuotesByDate(dbName, propertyId, daysOut);
            sc.Close();
            List<CyviRix.PropertyQuote> pqList = (List<CyviRix.PropertyQuote>)SerializerClass.DeserializeStringToObject(sList, typeof(List<CyviRix.PropertyQuote>));
            return pqList;
        }

        /// <summary>
        /// The id list goes out through SerializerClass to an _XML operation, and the reply comes
        /// back the same way. Example: ids 4 and 9 travel as one serialized list in a single call.
        /// </summary>
        internal static List<CyviRix.PropertyQuote> GetPropertyQuotesById(string dbName, List<int> pqIdList)
        {
            string sIdList = SerializerClass.SerializeObjectToString(pqIdList);
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetPropertyQuotesById_XML(dbName, sIdList);
            sc.Close();
            List<CyviRix.PropertyQuote> pqList = (List<CyviRix.PropertyQuote>)SerializerClass.DeserializeStringToObject(sList, typeof(List<CyviRix.PropertyQuote>));
            return pqList;
        }

        /// <summary>
        /// A single quote comes back through the same SerializerClass path as the list calls.
        /// </summary>
        internal static CyviRix.PropertyQuote GetPropertyQuoteById(string dbName, int pqId)
        {
            SecureClientClient sc = CreateSecureClient();
            string sPQ = sc.GetPropertyQuoteById_XML(dbName, pqId);
            sc.Close();
            CyviRix.PropertyQuote pqObj = (CyviRix.PropertyQuote)SerializerClass.DeserializeStringToObject(sPQ, typeof(CyviRix.PropertyQuote));
            return pqObj;
        }

        /// <summary>
        /// The passed QuoteInfo is sent but not updated. The method returns a new object parsed
        /// from the service's reply.
        /// </summary>
        internal static QuoteInfo GetLeadQuoteInfo(QuoteInfo QI)
        {
            string PQJson = Newtonsoft.Json.JsonConvert.SerializeObject(QI);
            SecureClientClient sc = CreateSecureClient();
            string PQItems = sc.GetLeadQuoteInfo(QRGlobals.agency.DatabaseName, PQJson);
            sc.Close();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<QuoteInfo>(PQItems);
        }

        ///master
        internal static List<Agency> GetAllActiveAgencies()
        {
            List<Agency> agencyList = null;
            // The service expects this literal marker. The call is made only when IsQRMaster is
            // set; otherwise the method returns null, not an empty list.
            string QRMasterOkay = "QRMasterYes";
            if (QRGlobals.IsQRMaster)
            {
                SecureClientClient sc = CreateSecureClient();
                string stringAgencies = sc.GetAllActiveAgencies(QRMasterOkay);
                agencyList = (List<Agency>)SerializerClass.DeserializeStringToObject(stringAgencies, typeof(List<Agency>));
                sc.Close();
            }

            return agencyList;
        }

        /// <summary>
        /// All ids go as one string, in whatever format the service expects. The reply is parsed as
        /// a JSON agency list.
        /// </summary>
        internal static List<Agency> GetAgenciesList(string QRIDs)
        {
            List<Agency> agencyList = new List<Agency>();
            SecureClientClient sc = CreateSecureClient();
            string agencyJson = sc.GetAgenciesList(QRIDs);
            agencyList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Agency>>(agencyJson);
            return agencyList;

        }

        /// <summary>
        /// Both site lists below are parsed from JSON strings, with no further filtering.
        /// </summary>
        internal static List<string> GetHomeSites()
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetHomeSites();
            sc.Close();
            List<string> HomeSites = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(sList);
            return HomeSites;
        }

        internal static List<Sites> GetAvailableSites()
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetAvailableSites();
            sc.Close();
            List<Sites> availableSites = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Sites>>(sList);
            return availableSites;

        }

        /// <summary>
        /// HandsFree defaults to false and is forwarded to the service, which returns the states as
        /// a JSON list.
        /// </summary>
        internal static List<string> GetStatesMapped(bool HandsFree = false)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetStatesMapped(HandsFree);
            sc.Close();
            List<string> states = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(sList);
            return states;
        }

        /// <summary>
        /// Uses the database name passed in, not the global one.
        /// </summary>
        internal static List<string> GetActiveSitesList(string dbName)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetActiveSitesList(dbName);
            sc.Close();
            List<string> FinalList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(sList);
            return FinalList;

        }

        internal static CarrierLoginInfo GetCarrierLoginById(string dbName, int Id)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetCarrierLoginById(dbName, Id);
            sc.Close();
            CarrierLoginInfo CLI = Newtonsoft.Json.JsonConvert.DeserializeObject<CarrierLoginInfo>(sList);
            // Applies the stored options before returning, as SetCarrierLoginListOptions does for
            // lists.
            SetCarrierLoginOptions(ref CLI);
            return CLI;

        }

        /// <summary>
        /// The login is sent as JSON, including its Options string. Returns the service's int.
        /// </summary>
        internal static int AddCarrierLogin(string dbName, CarrierLoginInfo cli)
        {
            string cliJson = Newtonsoft.Json.JsonConvert.SerializeObject(cli);
            SecureClientClient sc = CreateSecureClient();
            int Id = sc.AddCarrierLogin(dbName, cliJson);
            sc.Close();
            return Id;

        }

        internal static List<CarrierLoginInfo> GetCarrierLoginsForSite(string dbName, string siteName)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetCarrierLoginsForSite(dbName, siteName);
            sc.Close();
            // The options step below runs on every entry, so a caller gets the typed fields
            // already overridden.
            List<CarrierLoginInfo> CLIList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CarrierLoginInfo>>(sList);
            SetCarrierLoginListOptions(ref CLIList);
            return CLIList;
        }

        /// <summary>
        /// Changes each item in place and does not replace the list. A null list throws when the
        /// foreach starts.
        /// </summary>
        internal static void SetCarrierLoginListOptions(ref List<CarrierLoginInfo> CLIList)
        {
            foreach (CarrierLoginInfo cli in CLIList)
            {
                // The options JSON overrides two typed fields. Entries with empty Options keep
                // their values as received.
                if (!String.IsNullOrEmpty(cli.Options))
                {
                    CarrierLogin_Options options = Newtonsoft.Json.JsonConvert.DeserializeObject<CarrierLogin_Options>(cli.Options);
                    cli.UseSouthWesternForAmericanModern = options.UseSouthWesternForAmericanModern;
                    cli.ShortFormType = options.ShortFormType;
                }
            }
        }

        /// <summary>
        /// Single-item form of the list version, with the same two fields overridden only when
        /// Options is not empty.
        /// </summary>
        private static void SetCarrierLoginOptions(ref CarrierLoginInfo CLI)
        {
            if (!String.IsNullOrEmpty(CLI.Options))
            {
                CarrierLogin_Options options = Newtonsoft.Json.JsonConvert.DeserializeObject<CarrierLogin_Options>(CLI.Options);
                CLI.UseSouthWesternForAmericanModern = options.UseSouthWesternForAmericanModern;
                CLI.ShortFormType = options.ShortFormType;
            }
        }

        /// <summary>
        /// Sends the whole login as JSON and returns the service's int unchanged.
        /// </summary>
        internal static int UpdateCarrierLogin(string dbName, CarrierLoginInfo cli)
        {
            string cliJson = Newtonsoft.Json.JsonConvert.SerializeObject(cli);
            SecureClientClient sc = CreateSecureClient();
            int Id = sc.UpdateCarrierLogin(dbName, cliJson);
            sc.Close();
            return Id;
        }

        /// <summary>
        /// Removes by integer id, not by site name.
        /// </summary>
        internal static void RemoveCarrierLogin(string dbName, int Id)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.RemoveCarrierLogin(dbName, Id);
            sc.Close();

        }


        /// <summary>
        /// Returns the service list with no merging or sorting. GetAgencySitesByFormTypeAndState_V2
        /// runs its result through SetFinalCarrierList.
        /// </summary>
        internal static List<string> GetAgencySitesByType_V2(string agency_Id, string siteType)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAgencySitesByType_V2(agency_Id, siteType);
            }
        }

        /// <summary>
        /// handsFree is passed through to the service. The final filtering here does not depend on
        /// it.
        /// </summary>
        internal static List<string> GetAgencySitesByFormTypeAndState_V2(string agency_Id,string formType, string state, bool handsFree)
        {
            // The "ALL" state is sent to the service as an empty string. The same empty string is
            // passed on to SetFinalCarrierList, where it matches any state column of a test
            // carrier.
            if (state == "ALL")
                state = "";
            List<string> FinalList = new List<string>();
            using (SecureClientClient client = CreateSecureClient())
            {
                // handsFree affects only what the service returns. The local filtering below
                // ignores it.
                FinalList = client.GetAgencySitesByFormTypeAndState_V2(agency_Id, formType, state, handsFree);
            }
            // Passes state before formType, matching SetFinalCarrierList's parameter order.
            return SetFinalCarrierList(FinalList, state, formType);
        }

        /// <summary>
        /// Returns the service list unchanged. "ALL" is not translated here, and the list does not
        /// pass through SetFinalCarrierList.
        /// </summary>
        internal static List<string> GetAPISitesByFormTypeAndState(string FormType, string State)
        {
            string sList = "";
            SecureClientClient sc = CreateSecureClient();
            sList = sc.GetAPISitesByFormTypeAndState(FormType, State);
            sc.Close();
            List<string> APISites = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(sList);
            return APISites;
        }

        /// <summary>
        /// Returns the parsed list exactly as received. The meaning of each position is decided by
        /// the service.
        /// </summary>
        internal static List<string> GetAPINetworkCredentials(string SiteName)
        {
            string sList = "";
            SecureClientClient sc = CreateSecureClient();
            sList = sc.GetAPINetworkCredentials(SiteName);
            sc.Close();
            List<string> APICredentials = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(sList);
            return APICredentials;
        }

        /// <summary>
        /// Builds the carrier list shown for one form type and state. Auto only removes duplicates.
        /// Flood renames and expands some sites. Every other form type merges paired site names
        /// into one entry and may add extra carriers. Test carriers for the current agency are
        /// added last, then the whole list is sorted alphabetically. FormType defaults to "HO3", so
        /// a caller that leaves it out gets the property branch.
        /// </summary>
        public static List<string> SetFinalCarrierList(List<string> sites, string State, string FormType = "HO3")
        {
            List<string> FinalList = new List<string>();
            // The form type comparisons here use ==, which is exact and case-sensitive. "auto" in
            // lower case therefore goes to the final else branch, not the Auto branch.
            if (FormType == "Auto")
            {
                // Example: input A, B, A becomes A, B. The final sort then orders the result.
                foreach (string s in sites)
                {
                    if (!FinalList.Contains(s))
                        FinalList.Add(s);
                }
            }
            else if(FormType == "Flood")
            {
                foreach (string s in sites)
                {
                    // A copy is needed because C# does not allow assigning to a foreach iteration
                    // variable, and the name may be rewritten below.
                    var SiteName = s;
                    // Only this exact flood site name is shortened, so "Universal North America"
                    // is listed as "Universal NA". The shortened name is then checked against the
                    // Torrent no-login list.
                    if (SiteName == "Universal North America")
                        SiteName = SiteName.Replace("North America", "NA");
                    
                    // Flood carriers that need no login get a " (Torrent)" suffix. Because of
                    // this, the entry in FinalList differs from the incoming site name, and later
                    // Contains checks compare against the suffixed name.
                    if (Site_Torrent_Flood.carriersNoLoginList.Contains(SiteName))
                        SiteName += " (Torrent)";
                    // If any one of the three Mirabex Flood sites appears, all three variants are
                    // offered. Each is added only once, even when several of them arrive in the
                    // input.
                    if (SiteName == "Mirabex Flood" || SiteName == "Mirabex Flood (NFIP)" || SiteName == "Mirabex Flood (Hiscox)")
                    {
                        if(!FinalList.Contains("Mirabex Flood"))
                            FinalList.Add("Mirabex Flood");
                        if (!FinalList.Contains("Mirabex Flood (NFIP)"))
                            FinalList.Add("Mirabex Flood (NFIP)");
                        if (!FinalList.Contains("Mirabex Flood (Hiscox)"))
                            FinalList.Add("Mirabex Flood (Hiscox)");
                    }
                    // This also catches the name that triggered the Mirabex Flood block, but the
                    // block has already added it, so the guard stops a second copy.
                    if (!FinalList.Contains(SiteName))
                        FinalList.Add(SiteName);
                }
            }
            else
            {
                // Entries are processed in input order, and the merge rules below make the result
                // the same whichever of a paired name arrives first.
                foreach (string s in sites)
                {
                    // Cabrillo, Slide and the default branch all only remove duplicates. They are
                    // listed on their own so that paired names such as Centauri and Heritage
                    // cannot fall through to the default branch.
                    if(s == "Cabrillo")
                    {
                        if (!FinalList.Contains(s))
                            FinalList.Add(s);
                    }
                    else if (s == "Centauri")
                    {
                        // "Centauri" and "Centauri (BriteCore)" are merged into a single
                        // "Centauri" entry, whichever of the two arrives first. Only "Centauri"
                        // can remain in the list.
                        if (FinalList.Contains("Centauri (BriteCore)"))
                            FinalList.Remove("Centauri (BriteCore)");
                        if (!FinalList.Contains(s))
                            FinalList.Add(s);
                    }
                    else if (s == "Centauri (BriteCore)")
                    {
                        // Same merge from the other side: the BriteCore name is never kept, and
                        // "Centauri" takes its place.
                        if (FinalList.Contains(s))
                            FinalList.Remove(s);
                        if (!FinalList.Contains("Centauri"))
                            FinalList.Add("Centauri");
                    }
                    else if (s == "GeoVera")
                    {
                        if (!FinalList.Contains(s))
                            FinalList.Add(s);

                        // Makes one extra service call per GeoVera entry in the input. A null
                        // result or a null Value skips the Coastal Select check.
                        AgencyGlobals ag = GetAgencyGlobals(s);
                        // The lookup uses the site name as the settings name, in the current
                        // agency's database.
                        if (ag != null && ag.Value != null)
                        {
                            FormGeoVeraDefaults.GeoVeraDefaults loadedGVD = new FormGeoVeraDefaults.GeoVeraDefaults();
                            // The new default object is replaced by the parsed settings.
                            loadedGVD = Newtonsoft.Json.JsonConvert.DeserializeObject<FormGeoVeraDefaults.GeoVeraDefaults>(ag.Value);

                            // The stored defaults hold CoastalSelect as a string. GetBooleanValue
                            // reads "1", "yes" and "true" in any case as true, and anything else
                            // as false.
                            if (GetBooleanValue(loadedGVD.CoastalSelect))
                            {
                                // Example: FormType "HO3" contains both "HO" and "3", so the extra
                                // entry is added. "HO6" lacks "3", so it is not.
                                if (!String.IsNullOrEmpty(FormType))
                                {
                                    // Coastal Select is offered only for "ALL" or for a form type
                                    // whose name contains both "HO" and "3" (for example "HO3").
                                    // It is added once.
                                    if (FormType == "ALL" || (FormType.Contains("HO") && FormType.Contains("3")))
                                    {
                                        if (!FinalList.Contains("Coastal Select"))
                                            FinalList.Add("Coastal Select");
                                    }
                                }
                            }
                        }
                    }
                    else if (s == "Heritage")
                    {
                        if (!FinalList.Contains(s))
                            FinalList.Add(s);

                        // "Heritage" and "Heritage Guidewire" are merged into "Heritage".
                        // Whichever arrives second, only "Heritage" is left.
                        if (FinalList.Contains("Heritage Guidewire"))
                            FinalList.Remove("Heritage Guidewire");
                    }
                    else if (s == "Heritage Guidewire")
                    {
                        if (FinalList.Contains(s))
                            FinalList.Remove(s);

                        if (!FinalList.Contains("Heritage"))
                            FinalList.Add("Heritage");
                    }
                    else if (s == "Slide")
                    {
                        if (!FinalList.Contains(s))
                            FinalList.Add(s);
                    }
                    else if (s == "American Strategic" || s == "Progressive")
                            {
                        // "American Strategic" is shown as "Progressive". The list is sorted here
                        // only when "Progressive" is first added. When "Progressive" is already
                        // present, a later "American Strategic" is not added.
                        if (!FinalList.Contains("Progressive"))
                        {
                            FinalList.Remove("American Strategic");
                            FinalList.Add("Progressive");
                            FinalList.Sort();
                        }
                    }
                    else
                    {
                        if (!FinalList.Contains(s))
                            FinalList.Add(s);
                    }
                }
                ///Check for Not Appointed Carriers and add specific ones back
                if (!FinalList.Intersect(QRGlobals.NoCredentialsRequiredCarriers).Any())
                {
                    // Already known to be true inside this else branch, because the Auto and Flood
                    // branches are handled above.
                    if (FormType != "Auto" && FormType != "Flood")
                    {
                        foreach (string id in QRGlobals.NoCredentialsRequiredCarriers)
                        {
                            // Among the no-credential carriers, only Miverel Personal Lines has
                            // rules here. Any other name in the global list is never added by this
                            // loop.
                            if (id == "Miverel Personal Lines")
                            {
                                // The default is false, so the carrier is shown when the agency
                                // has no stored Miverel defaults or they cannot be read as that
                                // type.
                                bool hideIfNotAppointed = false;

                                // Makes one settings lookup per matching id, using the id as the
                                // settings name.
                                AgencyGlobals ag = GetAgencyGlobals(id);
                                if (ag != null && ag.Value != null)
                                {
                                    // If the stored value is not valid for this type, Json.NET
                                    // throws and the whole carrier list call fails.
                                    FormMiverelPersonalLinesDefaults.MiverelPersonalLinesDefaults loadedSPLD = Newtonsoft.Json.JsonConvert.DeserializeObject<FormMiverelPersonalLinesDefaults.MiverelPersonalLinesDefaults>(ag.Value);
                                    if (loadedSPLD != null)
                                        hideIfNotAppointed = loadedSPLD.HideIfNotAppointed;
                                }

                                if (!hideIfNotAppointed)
                                {
                                    //only add the carrier if some matching criteria are met
                                    //1. Must be an HO6 form type
                                    //2. Home State in (AL, FL, GA, NC, SC, TN, TX)
                                    if (!FinalList.Contains(id) && (FormType == "HO6" || (FormType.Contains("HO") && FormType.Contains("6"))) && (State == "AL" || State == "FL" || State == "GA" || State == "NC" || State == "SC" || State == "TN" || State == "TX"))
                                    {
                                        FinalList.Add(id);
                                    }
                                }
                            }
                        }
                    }
                }
                
            }

            //Get a BelmeRo Test Carrier if agency is a BelmeRo company
            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                //Add Test Carriers
                if (FormBelmeRo.TestCarriers.Count > 0)
                {
                    foreach (string testCarrier in FormBelmeRo.TestCarriers)
                    {
                        //"Carrier Name" - "Form Type" - "Home State"
                        string[] carrierParts = testCarrier.Split('-');
                        if (carrierParts.Length == 3)
                        {
                            string carrierName = carrierParts[0].Trim();
                            string formTypeArray = carrierParts[1].Trim();
                            string stateArray = carrierParts[2].Trim();

                            // The form type and state columns are matched with a substring test. A
                            // column such as "HO3,HO6" matches "HO3". An empty FormType or State
                            // matches every entry, because every string contains the empty string.
                            if (!string.IsNullOrWhiteSpace(carrierName) && (formTypeArray.Contains(FormType))
                                && (stateArray.Contains(State)) && (!FinalList.Contains(carrierName)))
                            {
                                // The Torrent suffix is added after the duplicate check, so the
                                // check compares the bare name while the suffixed name is what
                                // gets added.
                                if (Site_Torrent_Flood.carriersNoLoginList.Contains(carrierName))
                                    carrierName += " (Torrent)";
                                FinalList.Add(carrierName);
                            }
                        }
                    }
                }
            }

            //Select Test Carriers for Agency
            if(FormBelmeRo.TestCarriersByAgency.Count > 0)
            {
                // Runs for every agency, not only those in QRGlobals.BelmeRoCompanyQRIDs. Each
                // entry's own QRId decides whether it applies.
                foreach (string testAgencyCarrier in FormBelmeRo.TestCarriersByAgency)
                {
                    //QRID - Carrier - FormType - State
                    string[] agencyCarrierParts = testAgencyCarrier.Split('-');
                    // Expects "QRID - Carrier - FormType - State". An entry with more or fewer
                    // hyphens is skipped.
                    if (agencyCarrierParts.Length == 4)
                    {
                        string agencyCarrierQRId = agencyCarrierParts[0].Trim();
                        // The trimmed QRId must equal the agency's QRId exactly, including case.
                        if (QRGlobals.agency.QRId == agencyCarrierQRId)
                        {
                            string carrierName = agencyCarrierParts[1].Trim();
                            string formTypeArray = agencyCarrierParts[2].Trim();
                            string stateArray = agencyCarrierParts[3].Trim();

                            if (!string.IsNullOrWhiteSpace(carrierName) && (formTypeArray.Contains(FormType))
                                && (stateArray.Contains(State)) && (!FinalList.Contains(carrierName)))
                            {
                                if (Site_Torrent_Flood.carriersNoLoginList.Contains(carrierName))
                                    carrierName += " (Torrent)";
                                FinalList.Add(carrierName);
                            }
                        }
                    }
                }
            }
                  

            // The final sort puts all additions, including test carriers, into ordinal-culture
            // alphabetical order. Callers receive a sorted list whatever order the service
            // returned.
            FinalList.Sort();
            return FinalList;
        }

        /// <summary>
        /// Returns the service list without passing it through SetFinalCarrierList.
        /// </summary>
        internal static List<string> GetQuotableSitesForLead(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, bool handsFree)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetQuotableSitesForLead(agencyIdentifier, leadId, lineOfBusiness, handsFree);
            }
        }
        /// <summary>
        /// Returns null on any failure, and the exception text is discarded. UltraSearchResults3
        /// reads a field from this result.
        /// </summary>
        internal static Agency GetAgencyByQRId(string qrId)         // For Agency
        {
            Agency agency = null;
            try
            {
                SecureClientClient sc = CreateSecureClient();
                string agencyJson = sc.GetAgencyByQRId_J(qrId);
                sc.Close();
                agency = Newtonsoft.Json.JsonConvert.DeserializeObject<Agency>(agencyJson);
            }
            catch (Exception e)
            {
                string x = e.ToString();
            }
            return agency;
        }

        /// <summary>
        /// The machine name and QRId are forwarded as given, and the bool is the service's answer.
        /// </summary>
        internal static bool IsPCBlocked(string QRId, string PCName)    //For Agency
        {
            SecureClientClient sc = CreateSecureClient();
            bool blocked = sc.IsPCBlocked(QRId, PCName);
            sc.Close();
            return blocked;
        }

        /// <summary>
        /// Example: ids 3 and 7 are sent as the JSON text [3,7] in one call.
        /// </summary>
        internal static void MarkLeadsAsDeleted(string dbName, List<int> leadIdList)   //For Agency
        {
            string leadIdListJson = Newtonsoft.Json.JsonConvert.SerializeObject(leadIdList);
            SecureClientClient sc = CreateSecureClient();
            sc.MarkLeadsAsDeleted(dbName, leadIdListJson);
            sc.Close();
        }

        /// <summary>
        /// Parsed with SerializerClass, so the service must send the list in that format.
        /// </summary>
        internal static List<string> GetStatusList(string dbName)   //For Agency
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetStatusList(dbName);
            return (List<string>)SerializerClass.DeserializeStringToObject(sList, typeof(List<string>));
        }

        /// <summary>
        /// The list string is passed through unchanged, so the caller must already have it in the
        /// serialized form the service stores.
        /// </summary>
        internal static void SaveStatusList(string dbName, string statusList)   //For Agency
        {
            SecureClientClient sc = CreateSecureClient();
            sc.SaveStatusList(dbName, statusList);
        }

        internal static List<string> GetLeadSourceList(string dbName)   //For Agency
        {

            List<string> leadList;

                // There is no try here, so a service or parse failure reaches the caller.
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetLeadSourceList(dbName);
                // Contains is exact and case-sensitive, so a stored entry differing only in case
                // still triggers the insert. Example: with five entries, the new item becomes the
                // fifth and the old fifth moves to sixth.
                leadList = (List<string>)SerializerClass.DeserializeStringToObject(sList, typeof(List<string>));
            
            // "By Property State" is always offered. When the stored list lacks it, it is inserted
            // at position 4. Insert needs at least four entries, or it throws
            // ArgumentOutOfRangeException.
            if (!leadList.Contains("By Property State"))
                leadList.Insert(4, "By Property State");
            return leadList;
        }

        internal static void SaveLeadSourceList(string dbName, string LeadSourceList)   //For Agency
        {
            SecureClientClient sc = CreateSecureClient();
            sc.SaveLeadSourceList(dbName, LeadSourceList);
        }

        /// <summary>
        /// Parsed with SerializerClass, like the status and lead source lists.
        /// </summary>
        internal static List<string> GetActionList(string dbName)   //For Agency
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetActionList(dbName);
            return (List<string>)SerializerClass.DeserializeStringToObject(sList, typeof(List<string>));
        }

        internal static List<string> GetGlobalLeadSourceList(string dbName) // For Clients
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetGlobalLeadSourceList(dbName);
            return (List<string>)SerializerClass.DeserializeStringToObject(sList, typeof(List<string>));
        }

        /// <summary>
        /// The form type narrows which leads' sources are collected. The list comes back through
        /// SerializerClass.
        /// </summary>
        internal static List<string> GetLeadSourcesFromLeads(string dbName, string FormType)   // For Clients
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetLeadSourcesFromLeads(dbName, FormType);
            return (List<string>)SerializerClass.DeserializeStringToObject(sList, typeof(List<string>));
        }

        /// <summary>
        /// Renames a lead source across the leads of the given database. Nothing is returned.
        /// </summary>
        internal static void UpdateLeadSourcesInLeads(string dbName, string OldLeadSource, string NewLeadSource)   //For Clients
        {
            SecureClientClient sc = CreateSecureClient();
            sc.UpdateLeadSourcesInLeads(dbName, OldLeadSource, NewLeadSource);
        }

        /// <summary>
        /// Returns the service's URL string unchanged. No scheme is added, unlike
        /// GetPrinoNoCustomUrl.
        /// </summary>
        internal static string GetAppraiserURL(string State, string County)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAppraiserURL(State, County);
            }
        }

        internal static string GetLocationManagers(string qrId)
        {
            SecureClientClient sc = CreateSecureClient();
            // The second argument is always the same fixed literal, so only the QRId varies
            // between calls.
            string locationManager = sc.GetLocationManagers(qrId, "NoZip");
            sc.Close();
            return locationManager;
        }

        /// <summary>
        /// Returns at least three entries when the fetch fails. Indexes 0 and 1 default to "3.5"
        /// and "5.0" when empty. On failure, index 2 carries the exception text.
        /// </summary>
        internal static string[] LogoSizesFromAgencyDatabase(string qrId)
        {
            string[] sizes = null;

            try
            {
                SecureClientClient sc = CreateSecureClient();
                string x = sc.LogoSizesFromAgencyDatabase(qrId);
                sc.Close();
                // On success the array is used as received. The checks below expect at least two
                // entries, or indexing them throws.
                sizes = (string[])SerializerClass.DeserializeStringToObject(x, typeof(string[]));
            }
            catch (Exception ex)
            {
                // Creates a fresh three-slot array when nothing was read, so the default
                // assignments below can index 0 and 1.
                if (sizes == null || sizes.Length < 3)
                    sizes = new string[3];
                // Example: a failed call yields "3.5", "5.0" and the exception text.
                sizes[2] = ex.ToString();
            }
            if (String.IsNullOrEmpty(sizes[0]))
                sizes[0] = "3.5";
            if (String.IsNullOrEmpty(sizes[1]))
                sizes[1] = "5.0";

            return sizes;
        }

        /// <summary>
        /// Every failure is swallowed, including file errors. A missing logo and a failed write
        /// look the same to the caller.
        /// </summary>
        internal static void GetAgencyLogo(string qrId)
        {
            try
            {
                SecureClientClient sc = CreateSecureClient();
                byte[] compressedLogo = sc.GetAgencyLogo(qrId);
                sc.Close();
                // The logo bytes are written exactly as received, replacing any earlier
                // CompanyLogo.jpg. A null result leaves the existing file unchanged.
                if (compressedLogo != null)
                {
                    // The target folder QRGlobals.BelmeRoFolder must already exist, or the
                    // FileStream constructor throws into the catch.
                    string savePath = System.IO.Path.Combine(QRGlobals.BelmeRoFolder, "CompanyLogo.jpg");
                    System.IO.FileStream fs = new System.IO.FileStream(savePath, System.IO.FileMode.Create);
                    // GetUpperBound(0) + 1 is the array length, so the whole array is written. For
                    // example, 1,024 bytes gives an upper bound of 1,023, and 1,024 bytes are
                    // written.
                    fs.Write(compressedLogo, 0, (compressedLogo.GetUpperBound(0) + 1));
                    fs.Close();
                }


            }
            catch { }
        }

        /// <summary>
        /// The locations list is parsed with SerializerClass.
        /// </summary>
        internal static List<string> GetLocations(string qrId)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetLocations(qrId);
            sc.Close();
            List<string> locations = (List<string>)SerializerClass.DeserializeStringToObject(sList, typeof(List<string>));
            return locations;
        }

        /// <summary>
        /// SetValuesFromOptions runs before the proxy is closed. The order has no effect on the
        /// result.
        /// </summary>
        internal static CyviRix.Driver GetDriverById(int driverId)
        {
            CyviRix.Driver driver = null;
            string dbName = QRGlobals.agency.DatabaseName;
            SecureClientClient sc = CreateSecureClient();
            string sDriver = sc.GetDriverById(dbName, driverId);
            // A null result from the parse makes SetValuesFromOptions throw before the proxy is
            // closed.
            driver = (CyviRix.Driver)SerializerClass.DeserializeStringToObject(sDriver, typeof(CyviRix.Driver));
            driver.SetValuesFromOptions();
            sc.Close();
            return driver;
        }

        /// <summary>
        /// Sends the caller's string with the current agency's database name and returns the
        /// service's int.
        /// </summary>
        internal static int SendPrintInfo(string stringList)
        {
            SecureClientClient sc = CreateSecureClient();
            int Id = sc.SendPrintInfo(QRGlobals.agency.DatabaseName, stringList);
            sc.Close();
            return Id;
        }

        internal static int AddPropertyQuote(string dbName, CyviRix.PropertyQuote PQ)
        {
            int iId;
            // Serialized before the id and dates are set, so the service receives the quote
            // without them.
            string PQJson = Newtonsoft.Json.JsonConvert.SerializeObject(PQ);
            SecureClientClient sc = CreateSecureClient();
            iId = sc.AddPropertyQuote(dbName, PQJson);
            sc.Close();

            // After the service insert, the quote is also added to the in-memory list with the
            // returned id, so the UI shows it without reloading. QuoteDate is the local date as
            // MM/dd/yyyy, while QuoteDateTime stays in UTC.
            if (QRGlobals.PropertyQuoteList == null)
                QRGlobals.PropertyQuoteList = new List<CyviRix.PropertyQuote>();
            // The id, the MM/dd/yyyy local date and the UTC time are written onto the caller's
            // object, which is the same object added to PropertyQuoteList.
            PQ.Id = iId;
            PQ.QuoteDate = DateTime.UtcNow.ToLocalTime().ToString("MM/dd/yyyy");
            PQ.QuoteDateTime = DateTime.UtcNow;
            QRGlobals.PropertyQuoteList.Add(PQ);

            return iId;
        }

        /// <summary>
        /// PropertyQuoteList is not refreshed. The in-memory entry changes only if the caller
        /// edited the same object it holds.
        /// </summary>
        internal static void UpdatePropertyQuote(string dbName, CyviRix.PropertyQuote PQ)
        {
            string PQJson = Newtonsoft.Json.JsonConvert.SerializeObject(PQ);
            SecureClientClient sc = CreateSecureClient();
            sc.UpdatePropertyQuote(dbName, PQJson);
            sc.Close();
        }

        internal static void AddToGlobalPropertyQuotes(CyviRix.HO ho, CyviRix.PropertyQuote pq)
        {
            List<object> propOject = new List<object>();
            // Sets the caller's quote's DatabaseName before serializing. The payload is a
            // two-element JSON array: HO first, then the quote.
            pq.DatabaseName = QRGlobals.agency.DatabaseName;
            propOject.Add(ho);
            propOject.Add(pq);
            string stringOjbect = Newtonsoft.Json.JsonConvert.SerializeObject(propOject);
            SecureClientClient sc = CreateSecureClient();
            // Sends the agency name as a second argument, after the JSON.
            sc.AddToGlobalPropertyQuotes(stringOjbect, QRGlobals.agency.AgencyName);
            sc.Close();
        }

        internal static void PropertyQuoteMarkAsDeleted(string dbName, int Id)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.PropertyQuoteMarkAsDeleted(dbName, Id);
        }

        /// <summary>
        /// Marks every property quote for the given id in one call. PropertyQuoteMarkAsDeleted
        /// above marks a single quote.
        /// </summary>
        internal static void PropertyQuoteMarkAllAsDeleted(string dbName, int Id)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.PropertyQuoteMarkAllAsDeleted(dbName, Id);
        }

        /// <summary>
        /// Reverses the mark-all call above for one property id. Nothing is returned.
        /// </summary>
        internal static void RestoreAllDeletedPropertyQuotesByPropertyId(string dbName, int Id)
        {
            using (SecureClientClient sc = CreateSecureClient())
            {
                sc.RestoreAllDeletedPropertyQuotesByPropertyId(dbName, Id);
            }
        }

        /// <summary>
        /// Returns the auto policy id for a lead. The service result is passed through as it is.
        /// </summary>
        internal static int GetAutoPolicyIdForLead(string LeadId, string dbName = "")
        {
            // Returns 0 only if the service returns 0. The initial value is always overwritten.
            int Id = 0;
            // An empty dbName falls back to the current agency's database. GetPreviousAddress and
            // GetAgencyGlobals also treat whitespace as empty.
            if (String.IsNullOrEmpty(dbName))
                dbName = QRGlobals.agency.DatabaseName;

            SecureClientClient sc = CreateSecureClient();
            Id = sc.GetAutoPolicyIdForLead(dbName, LeadId);
            sc.Close();
            return Id;
        }

        internal static string UpdatePreviousAddress(CyviRix.PreviousAddress pa, string dbName = "")
        {
            string id = "";
            try
            {
                if (String.IsNullOrEmpty(dbName))
                    dbName = QRGlobals.agency.DatabaseName;
                //serialize pa object so it can be sent to database
                string paXml = SerializerClass.SerializeObjectToString(pa);
                SecureClientClient sc = CreateSecureClient();
                id = sc.UpdatePreviousAddress(dbName, paXml);
                sc.Close();

            }
            catch (Exception e)
            {
                // Success and failure share one return string, so the caller cannot tell an id
                // from exception text without inspecting it.
                id = e.ToString();
            }
            return id;
        }

        internal static CyviRix.PreviousAddress GetPreviousAddress(string ID, string dbName = "")
        {
            if (string.IsNullOrWhiteSpace(dbName))
            {
                dbName = QRGlobals.agency.DatabaseName;
            }

            SecureClientClient sc = CreateSecureClient();
            string sPropObject = sc.GetPreviousAddress(dbName, ID);
            sc.Close();
            // Parsed with SerializerClass. A null result is returned as is.
            CyviRix.PreviousAddress propObject = (CyviRix.PreviousAddress)SerializerClass.DeserializeStringToObject(sPropObject, typeof(CyviRix.PreviousAddress));
            return propObject;

        }

        /// <summary>
        /// Deserializes with Json.NET. A null or empty response gives null, which callers such as
        /// SetFinalCarrierList check.
        /// </summary>
        internal static AgencyGlobals GetAgencyGlobals(string Name, string dbName = "")
        {
            if (string.IsNullOrWhiteSpace(dbName))
            {
                dbName = QRGlobals.agency.DatabaseName;
            }
            SecureClientClient sc = CreateSecureClient();
            string globals = sc.GetAgencyGlobals(dbName, Name);
            // An empty response deserializes to null, the case SetFinalCarrierList checks for.
            AgencyGlobals ag = Newtonsoft.Json.JsonConvert.DeserializeObject<AgencyGlobals>(globals);
            sc.Close();
            return ag;

        }
        
        internal static void UpdateAgencyGlobals(AgencyGlobals AG)
        {
            // Always written to the current agency's database. There is no dbName parameter here.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(AG);
            SecureClientClient sc = CreateSecureClient();
            sc.UpdateAgencyGlobals(QRGlobals.agency.DatabaseName, json);
            sc.Close();
        }

        /// <summary>
        /// Marks by setting name in the current agency's database.
        /// </summary>
        internal static void AgencyGlobalsMarkAsDeleted(string Name)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.AgencyGlobalsMarkAsDeleted(QRGlobals.agency.DatabaseName, Name);
        }

        internal static int SaveMobileHomeDetails(string dbName, CyviRix.MobileHome mh)
        {
            int Id;
            // The mobile home goes out through SerializerClass, and the int from the service is
            // returned.
            string mhString = SerializerClass.SerializeObjectToString(mh);
            SecureClientClient sc = CreateSecureClient();
            Id = sc.SaveMobileHomeDetails(dbName, mhString);
            return Id;
        }

        internal static CyviRix.MobileHome GetMobileHomeDetails(string dbName, string LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            string MHString = sc.GetMobileHomeDetails(dbName, LeadId);
            // Returned without any options conversion, unlike drivers and autos.
            CyviRix.MobileHome mh = (CyviRix.MobileHome)SerializerClass.DeserializeStringToObject(MHString, typeof(CyviRix.MobileHome));
            return mh;
        }

        internal static DataTable GetPropertyQuotes(QuoteHistoryPkg pkg)
        {
            DataTable dt = null;
            // The request package goes out through SerializerClass to an _XML operation, and a
            // DataSet comes back the same way.
            string pkgString = SerializerClass.SerializeObjectToString(pkg);
            SecureClientClient sc = CreateSecureClient();
            string pkgResult = sc.GetPropertyQuotes_XML(pkgString);
            DataSet ds = (DataSet)SerializerClass.DeserializeStringToObject(pkgResult, typeof(DataSet));
            // Only the first table is used. A DataSet with no tables gives null, not an empty
            // table.
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                return dt;
            }
            else
                return null;
        }

        internal static int AddAuto(CyviRix.Auto auto, bool UpdateList = true, string dbName = "")
        {
            // Converts typed values into the options form before serializing, so edits in the UI
            // are sent.
            auto.FillValuesIntoOptions();
            string autoJson = Newtonsoft.Json.JsonConvert.SerializeObject(auto);
            if (String.IsNullOrEmpty(dbName))
                dbName = QRGlobals.agency.DatabaseName;
            SecureClientClient sc = CreateSecureClient();
            int Id = sc.AddAuto(dbName, autoJson);

            // Refreshing reloads every auto for the policy from the service, replacing AutosList.
            // Pass false when adding several autos and refresh once at the end.
            if (UpdateList)
            {
                // The refresh reads from QRGlobals.agency.DatabaseName, even when dbName pointed
                // elsewhere.
                QRGlobals.AutosList = GetAutosList(auto.AutoPolicy_Id);
            }
            return Id;
        }

        /// <summary>
        /// Always writes to the current agency's database. The refresh rule is the same as in
        /// AddAuto.
        /// </summary>
        internal static int UpdateAuto(CyviRix.Auto auto, bool UpdateList = true)
        {
            auto.FillValuesIntoOptions();
            string autoJson = Newtonsoft.Json.JsonConvert.SerializeObject(auto);
            SecureClientClient sc = CreateSecureClient();
            int Id = sc.UpdateAuto(QRGlobals.agency.DatabaseName, autoJson);
          
            if(UpdateList)
                QRGlobals.AutosList = GetAutosList(auto.AutoPolicy_Id);
            return Id;
        }

        internal static int AddAutoQuote(string dbName, CyviRix.AutoQuote autoQuote)
        {
            // Serialized before the id and dates are set, as in AddPropertyQuote.
            string autoQuoteJson = Newtonsoft.Json.JsonConvert.SerializeObject(autoQuote);
            SecureClientClient sc = CreateSecureClient();
            int Id = sc.AddAutoQuote(dbName, autoQuoteJson);
            // Same local caching as AddPropertyQuote: the returned id and the current time are
            // stamped onto the object before it is added to AutoQuoteList.
            if (QRGlobals.AutoQuoteList == null)
                QRGlobals.AutoQuoteList = new List<CyviRix.AutoQuote>();
            autoQuote.Id = Id;
            autoQuote.QuoteDate = DateTime.UtcNow.ToLocalTime().ToString("MM/dd/yyyy");
            autoQuote.QuoteDateTime = DateTime.UtcNow;
            QRGlobals.AutoQuoteList.Add(autoQuote);
            return Id;
        }

        /// <summary>
        /// AutoQuoteList is not refreshed after the edit.
        /// </summary>
        internal static void EditAutoQuote(string dbName, CyviRix.AutoQuote autoQuote)
        {
            string autoQuoteJson = Newtonsoft.Json.JsonConvert.SerializeObject(autoQuote);
            SecureClientClient sc = CreateSecureClient();
            sc.EditAutoQuote(dbName, autoQuoteJson);
        }
        
        internal static CyviRix.AutoQuote GetAutoQuoteById(string dbName, int aqId)
        {
            SecureClientClient sc = CreateSecureClient();
            string aqString = sc.GetAutoQuoteById(dbName, aqId);
            sc.Close();
            // Parsed with SerializerClass, while GetAutoQuotes below uses Json.NET for the list.
            CyviRix.AutoQuote aq = (CyviRix.AutoQuote)SerializerClass.DeserializeStringToObject(aqString, typeof(CyviRix.AutoQuote));
            return aq;
        }
        
        /// <summary>
        /// The agency name comes first here, the reverse of AddToGlobalPropertyQuotes, which sends
        /// the JSON first.
        /// </summary>
        internal static int AddToGlobalAutoQuote(CyviRix.AutoQuote autoQuote)
        {
            string autoQuoteJson = Newtonsoft.Json.JsonConvert.SerializeObject(autoQuote);
            SecureClientClient sc = CreateSecureClient();
            int Id = sc.AddToGlobalAutoQuote(QRGlobals.agency.AgencyName, autoQuoteJson);
            return Id;
        }

        internal static void AutoMarkAsDeleted(CyviRix.Auto auto)
        {
            SecureClientClient sc = CreateSecureClient();
            // The auto's integer id is sent as a string.
            sc.AutoMarkAsDeleted(QRGlobals.agency.DatabaseName, auto.Id.ToString());
            // The global autos list is reloaded after the delete, so the removed auto leaves the
            // list only if the service has already marked it.
            QRGlobals.AutosList = GetAutosList(auto.AutoPolicy_Id);
        }

        internal static void AutoQuoteMarkAsDeleted(string dbName, string Id)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.AutoQuoteMarkAsDeleted(dbName, Id);
        }

        /// <summary>
        /// Marks every auto quote for the given id. The single-quote call above takes a quote id.
        /// </summary>
        internal static void AutoQuoteMarkAllAsDeleted(string dbName, string Id)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.AutoQuoteMarkAllAsDeleted(dbName, Id);
        }

        internal static List<CyviRix.AutoQuote> GetAutoQuotes(string dbName, int Id)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetAutoQuotes(dbName, Id);
            // Parsed with Json.NET. GetAutoQuotesByDate below uses SerializerClass for the same
            // element type.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.AutoQuote>>(sList);     
        }

        internal static List<CyviRix.AutoQuote> GetAutoQuotesByDate(string dbName, int autoPolicyId, int daysOut)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetAutoQuotesByDate(dbName, autoPolicyId, daysOut);
            sc.Close();
            List<CyviRix.AutoQuote> aqList  = (List<CyviRix.AutoQuote>)SerializerClass.DeserializeStringToObject(sList, typeof(List<CyviRix.AutoQuote>));
            return aqList;
        }

        /// <summary>
        /// Restores quotes by auto policy id, passed as a string.
        /// </summary>
        internal static void RestoreAllDeletedAutoQuotesByAutoPolicyId(string dbName, string Id)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.RestoreAllDeletedAutoQuotesByAutoPolicyId(dbName, Id);
        }

        /// <summary>
        /// Every auto gets SetValuesFromOptions before the list is returned.
        /// </summary>
        internal static List<CyviRix.Auto> GetAutosList(int Id)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetAutosList(QRGlobals.agency.DatabaseName, Id);
            // An empty response deserializes to null, and Count then throws.
            List<CyviRix.Auto> autoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.Auto>>(sList);
            List<CyviRix.Auto> finalList = new List<CyviRix.Auto>();
            for (int i = 0; i < autoList.Count; i++)
            {
                CyviRix.Auto auto = autoList[i];
                auto.SetValuesFromOptions();
                finalList.Add(auto);
            }
            return finalList;


        }

        /// <summary>
        /// Keyed by lead id, not by a flood record id, and parsed with Json.NET.
        /// </summary>
        internal static List<CyviRix.FloodQuote> GetFloodQuotesOnly(string dbName, int leadId)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetFloodQuotesOnly(dbName, leadId);
            sc.Close();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.FloodQuote>>(sList);
        }
               
        /// <summary>
        /// Parsed with SerializerClass, unlike GetFloodQuotesOnly.
        /// </summary>
        internal static List<CyviRix.FloodQuote> GetFloodQuotesByDate(string dbName, int Lead_Id, int daysOut)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetFloodQuotesByDate(dbName, Lead_Id, daysOut);
            sc.Close();
            List<CyviRix.FloodQuote> fqList = (List<CyviRix.FloodQuote>)SerializerClass.DeserializeStringToObject(sList, typeof(List<CyviRix.FloodQuote>));
            return fqList;
        }

        /// <summary>
        /// A single flood quote parsed with Json.NET. A null response gives null.
        /// </summary>
        internal static CyviRix.FloodQuote GetFloodQuoteById(string dbName, int fqId)
        {
            SecureClientClient sc = CreateSecureClient();
            string floodQuote = sc.GetFloodQuoteById(dbName, fqId);
            sc.Close();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.FloodQuote>(floodQuote);
        }

        internal static int AddFloodQuote(string dbName, CyviRix.FloodQuote FQ)
        {
            int iId = 0;
            // Serialized before Id and the dates are set, so the service receives it without them.
            string FQJson = SerializerClass.SerializeObjectToString(FQ);
            SecureClientClient sc = CreateSecureClient();
            iId = sc.AddFloodQuote(dbName, FQJson);
            // Same local caching as for property quotes. FQ is serialized with SerializerClass,
            // while the other quote types use Json.NET.
            if (QRGlobals.FloodQuoteList == null)
                QRGlobals.FloodQuoteList = new List<CyviRix.FloodQuote>();

            FQ.Id = iId;
            FQ.QuoteDate = DateTime.UtcNow.ToLocalTime().ToString("MM/dd/yyyy");
            FQ.QuoteDateTime = DateTime.UtcNow;
            QRGlobals.FloodQuoteList.Add(FQ);

            return iId;
        }

        /// <summary>
        /// FloodQuoteList is not updated, and the service's int is returned.
        /// </summary>
        internal static int UpdateFloodQuote(string dbName, CyviRix.FloodQuote FQ)
        {
            int iId = 0;
            string FQJson = SerializerClass.SerializeObjectToString(FQ);
            SecureClientClient sc = CreateSecureClient();
            iId = sc.UpdateFloodQuote(dbName, FQJson);
            return iId;
        }

        internal static void FloodQuoteMarkAsDeleted(string dbName, int Id)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.FloodQuoteMarkAsDeleted(dbName, Id);
        }

        /// <summary>
        /// Marks every flood quote for the id in one call.
        /// </summary>
        internal static void FloodQuoteMarkAllAsDeleted(string dbName, int Id)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.FloodQuoteMarkAllAsDeleted(dbName, Id);
        }

        /// <summary>
        /// Restores by client id in the current agency's database.
        /// </summary>
        internal static void RestoreAllDeletedFloodQuotesByClientId(int clientId)
        {
            using (SecureClientClient sc = CreateSecureClient())
            {
                sc.RestoreAllDeletedFloodQuotesByClientId(QRGlobals.agency.DatabaseName, clientId);
            }
        }

        internal static void UpdateMilesToCoast(int Id, string MilesToCoast)
        {
            string dbName = QRGlobals.agency.DatabaseName;
            SecureClientClient sc = CreateSecureClient();
            // The miles value is sent as the caller's string, with no numeric check here.
            sc.UpdateMilesToCoast(dbName, Id, MilesToCoast);
            sc.Close();
        }

        internal static SearchObject UltraSearchResults3(UltraSearchCriteria usc)
        {
            // The criteria go as JSON, and the reply is parsed as a SearchObject.
            string UltraSearchJson = Newtonsoft.Json.JsonConvert.SerializeObject(usc);
            Agency a = GetAgencyByQRId(QRGlobals.agency.QRId);
            SecureClientClient sc = CreateSecureClient();
            // The admin password is looked up again through GetAgencyByQRId on every search. That
            // call returns null on failure, and the password is read from it.
            string soJson = sc.UltraSearchResults3(a.AdminPassword, QRGlobals.agency.DatabaseName, UltraSearchJson);
            if (!string.IsNullOrWhiteSpace(soJson))
            {
                // An empty or whitespace response gives null instead of an empty SearchObject.
                SearchObject soObject = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchObject>(soJson);
                return soObject;
            }
            else
                return null;
        }

        /// <summary>
        /// The byte array is sent as given with the QRId.
        /// </summary>
        internal static void LogoToAgencyDatabase(byte[] arr, string QRId)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.LogoToAgencyDatabase(arr, QRId);
            sc.Close();
        }

        /// <summary>
        /// Height comes before Width, both as strings.
        /// </summary>
        internal static void LogoSizesToAgencyDatabase(string QRId, string Height, string Width)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.LogoSizesToAgencyDatabase(QRId, Height, Width);
            sc.Close();
        }

        internal static void UpdateStatus(string status, String LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            // The parameters arrive as status then lead id, but the service takes lead id then
            // status.
            sc.UpdateStatus(QRGlobals.agency.DatabaseName, LeadId, status);
            sc.Close();
        }

        /// <summary>
        /// Makes one service call per lead over a single proxy. An empty list makes no calls.
        /// </summary>
        internal static void BulkUpdateAssignedTo(string AssignedTo, List<int> leadIdList)
        {
            string strLeadId = null;
            SecureClientClient sc = CreateSecureClient();
            if (leadIdList.Count > 0)
            {
                for (int i = 0; i < leadIdList.Count; i++)
                {
                    // Example: ids 5 and 9 make two calls, with "5" and "9", both with the same
                    // AssignedTo value.
                    strLeadId = leadIdList[i].ToString();
                    sc.UpdateAssignedTo(QRGlobals.agency.DatabaseName, strLeadId, AssignedTo);
                }
                sc.Close();
            }


        }

        internal static void UpdateLeadSource(int leadId, string leadSource)
        {
            // Ids of zero or below are treated as unsaved leads and skipped without a service
            // call.
            if (leadId > 0)
            {
                SecureClientClient sc = CreateSecureClient();
                sc.UpdateLeadSource(QRGlobals.agency.DatabaseName, leadId.ToString(), leadSource);
                sc.Close();
            }
        }

        /// <summary>
        /// The last name is sent as given, and Json.NET builds the table from the reply.
        /// </summary>
        internal static DataTable GetLeadsByWebLead(string dbName, string LastName)
        {
            DataTable dt = null;
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetLeadsByWebLead(dbName, LastName);
            dt = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(sList);
            return dt;
        }

        internal static DataTable GetLeadsByLastName(string dbName, string LastName)
        {
            DataTable dt = null;
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetLeadsByLastName(dbName, LastName);
            dt = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(sList);
            return dt;
        }

        /// <summary>
        /// Takes the lead id as a string and returns a DataTable, while GetWebLeadById returns a
        /// typed WebLead.
        /// </summary>
        internal static DataTable GetLeadById(string dbName, string Id)
        {
            DataTable dt = null;
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetLeadById(dbName, Id);
            dt = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(sList);
            return dt;
        }

        internal static List<CyviRix.PropertyRCE> GetPropertyRCEs(string dbName, int Id)
        {

            List<CyviRix.PropertyRCE> RCEList = new List<CyviRix.PropertyRCE>();
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetPropertyRCEs(dbName, Id);
            sc.Close();
            // An empty response deserializes to null, and the foreach below then throws.
            RCEList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CyviRix.PropertyRCE>>(sList);

            //Some old sites used title case instead of camel case.  Map to database
            List<Tuple<string, string>> siteNames = new List<Tuple<string, string>>
            {
                new Tuple<string, string>("AlliedTrust", "Allied Trust"),
                new Tuple<string, string>("AmericanIntegrity", "American Integrity"),
                new Tuple<string, string>("ASI-ArkRoyal", "ASI-Ark Royal"),
                new Tuple<string, string>("AmericanRisk", "American Risk"),
                new Tuple<string, string>("AmericanStrategic", "American Strategic"),
                new Tuple<string, string>("AmericanTraditions", "American Traditions"),
                new Tuple<string, string>("AutoOwners", "Auto Owners"),
                new Tuple<string, string>("CitizensPolicyCenter", "Citizens Policy Center"),
                new Tuple<string, string>("ColumbiaLloyds", "Columbia Lloyds"),
                new Tuple<string, string>("FloridaFamily", "Florida Family"),
                new Tuple<string, string>("FloridaPeninsula", "Florida Peninsula"),
                new Tuple<string, string>("HomeOwnersChoice", "HomeOwners Choice"),
                new Tuple<string, string>("HomeownersofAmerica", "Homeowners of America"),
                new Tuple<string, string>("MissionSelect", "Mission Select"),
                new Tuple<string, string>("NationalGeneral", "National General"),
                new Tuple<string, string>("PacificSpecialty", "Pacific Specialty"),
                new Tuple<string, string>("PeoplesTrust", "Peoples Trust"),
                new Tuple<string, string>("SeacoastBrokers", "Seacoast Brokers"),
                new Tuple<string, string>("SecurityFirst", "Security First"),
                new Tuple<string, string>("SouthernFidelity", "Southern Fidelity"),
                new Tuple<string, string>("SouthernFidelityPC", "Southern Fidelity PC"),
                new Tuple<string, string>("SouthernOak", "Southern Oak"),
                new Tuple<string, string>("TowerHill", "Tower Hill"),
                new Tuple<string, string>("UniversalNorthAmerica", "Universal North America"),
                new Tuple<string, string>("UniversalPC", "Universal PC"),
            };

            foreach (CyviRix.PropertyRCE rce in RCEList)
            {
                // FirstOrDefault returns null when there is no match, and the null-conditional
                // then yields null, so an unmatched rce keeps its SiteName.
                string siteName = siteNames.FirstOrDefault(x=>x.Item1==rce.SiteName)?.Item2;

                if (!string.IsNullOrWhiteSpace(siteName))
                    rce.SiteName = siteName;
            }

            return RCEList;

        }

        /// <summary>
        /// An empty RCESaveType, the default, is still sent as an empty string.
        /// </summary>
        internal static void SetPropertyRCE(string dbName, CyviRix.PropertyRCE rce, string RCESaveType = "")
        {
            string RCEJson = Newtonsoft.Json.JsonConvert.SerializeObject(rce);
            SecureClientClient sc = CreateSecureClient();
            sc.SetPropertyRCE(dbName, RCEJson, RCESaveType);
            sc.Close();
        }

        /// <summary>
        /// Answers for one property id in the given database.
        /// </summary>
        internal static bool RCEAllExists(string dbName, int PropertyId)
        {
            SecureClientClient sc = CreateSecureClient();
            bool bExists = sc.RCEAllExists(dbName, PropertyId);
            sc.Close();
            return bExists;

        }

        /// <summary>
        /// Deletes the entry that matches both site name and property id.
        /// </summary>
        internal static void DeletePropertyRCE(string dbName, string SiteName, int PropertyId)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.DeletePropertyRCE(dbName, SiteName, PropertyId);
            sc.Close();
        }

        /// <summary>
        /// Coverage A is an int and goes to the current agency's database.
        /// </summary>
        internal static void SaveCoverageA(int Property_Id, int CoverageA)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.SaveCoverageA(QRGlobals.agency.DatabaseName, Property_Id, CoverageA);
            sc.Close();
        }

        internal static bool VerifyAdminPassword(string qrId, string Password)
        {
            bool bReturn = false;
            try
            {
                // The id and password are sent JSON-encoded, including quotes. Any failure returns
                // false, so an unreachable service looks the same as a wrong password.
                qrId = Newtonsoft.Json.JsonConvert.SerializeObject(qrId);
                Password = Newtonsoft.Json.JsonConvert.SerializeObject(Password);
                SecureClientClient sc = CreateSecureClient();
                bReturn = sc.VerifyAdminPassword(qrId, Password);
                sc.Close();
            }
            catch { }

            return bReturn;
        }

        /// <summary>
        /// The column name is sent as a string, and the service decides which columns it accepts.
        /// </summary>
        internal static void QuickPropertyUpdate(string ColumnName, string Value, int PropertyId)
        {
            SecureClientClient sc = CreateSecureClient();
            sc.QuickPropertyUpdate(QRGlobals.agency.DatabaseName, ColumnName, Value, PropertyId);
            sc.Close();
        }

        internal static DataTable GetAllQuotesByDateRange(string StartDate, string EndDate)
        {
            DataTable dt = new DataTable();
            SecureClientClient sc = CreateSecureClient();
            string dtString = sc.GetAllQuotesByDateRange(QRGlobals.agency.DatabaseName, StartDate, EndDate);
            // Json.NET builds the table. An empty response gives null, which replaces the empty
            // table.
            dt = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(dtString);
            return dt;
        }

        internal static List<string> GetCountyByZip(string Zip)
        {
            List<string> countyList = new List<string>();
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetCountyByZip(Zip);
            sc.Close();
            // The zip code is sent as given, and the reply is a JSON list of county names.
            countyList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(sList);
            return countyList;
        }

        /// <summary>
        /// The proxy returns a typed list here, so no JSON parsing is needed.
        /// </summary>
        internal static List<string> GetStateByZip(string Zip)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetStateByZip(Zip);
            }


        }

        internal static List<string> GetStateCounties(string State)
        {
            List<string> countyList = new List<string>();
            List<string> convertedList = new List<string>();

            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetStateCounties(State);
            sc.Close();
            countyList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(sList);

            // Each name goes through CF.FirstLetterUpperCase before it is returned. The list keeps
            // the service's order.
            foreach (string s in countyList)
            {
                convertedList.Add(CF.FirstLetterUpperCase(s));
            }

            return convertedList;
        }
        internal static List<string> GetStateCities(string State)
        {
            // Three log lines bracket the fetch and the case conversion, so a stall can be located
            // in the log.
            Logging.writeLog("Getting Cities", "BelmeRo");
            List<string> cityList = new List<string>();
            List<string> convertedList = new List<string>();

            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetStateCities(State);
            sc.Close();
            cityList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(sList);
            Logging.writeLog("Have Cities, converting to upper case ", "BelmeRo");
            foreach (string s in cityList)
            {
                convertedList.Add(CF.FirstLetterUpperCase(s));
            }
            Logging.writeLog("Cities converted", "BelmeRo");
            return convertedList;
        }

        internal static bool LexisNexisEnabled()
        {
            bool boolReturn;
            SecureClientClient sc = CreateSecureClient();
            // Asks by the current agency's QRId, and the bool is the service's answer.
            boolReturn = sc.LexisNexisEnabled(QRGlobals.agency.QRId);
            sc.Close();
            return boolReturn;

        }

        internal static CyviRix.AutoPolicy GetAutoPolicy(int LeadId)
        {
            SecureClientClient sc = CreateSecureClient();
            string sAutoPolicy = sc.GetAutoPolicy(QRGlobals.agency.DatabaseName, LeadId);
            sc.Close();
            // Parsed with SerializerClass. A null result makes SetValuesFromOptions throw.
            CyviRix.AutoPolicy AP = (CyviRix.AutoPolicy)SerializerClass.DeserializeStringToObject(sAutoPolicy, typeof(CyviRix.AutoPolicy));
            AP.SetValuesFromOptions();
            return AP;
        }

        internal static List<TreeNodeClass> GetMyHandsFreeItems()
        {
            // Returns the empty list on failure. A reply of JSON null replaces it with null.
            List<TreeNodeClass> treeViewResults = new List<TreeNodeClass>();
            try
            {
                List<object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetMyHandsFreeItems(inputJson);
                sc.Close();
                treeViewResults = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TreeNodeClass>>(sList);
            }
            catch
            {
            }
            return treeViewResults;
        }

        /// <summary>
        /// OnlyMine defaults to true and is forwarded with the usual agency and user array.
        /// </summary>
        internal static List<string> GetResultTypes(bool OnlyMine = true)
        {
            List<string> ResultTypes = new List<string>();
            try
            {
                List<object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetResultTypes(inputJson, OnlyMine);
                sc.Close();
                ResultTypes = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(sList);
            }
            catch
            {
            }
            return ResultTypes;
        }

        /// <summary>
        /// QueryType and OnlyMine go as separate arguments after the JSON array.
        /// </summary>
        internal static List<TreeNodeClass> GetHandsFreeTreeResults(string QueryType, bool OnlyMine = true)
        {
            List<TreeNodeClass> treeViewResults = new List<TreeNodeClass>();
            try
            {
                List<object> input = new List<object>();
                input.Add(QRGlobals.agency);
                input.Add(QRGlobals.User);
                string inputJson = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                string sList = sc.GetHandsFreeTreeResults(inputJson, QueryType, OnlyMine);
                sc.Close();
                treeViewResults = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TreeNodeClass>>(sList);
            }
            catch
            {
            }
            return treeViewResults;
        }

        internal static void SaveHandsFreeTreeView(List<TreeNodeClass> treeNodeList)
        {
            try
            {
                string tnInput = Newtonsoft.Json.JsonConvert.SerializeObject(treeNodeList);
                SecureClientClient sc = CreateSecureClient();

                // The JSON comes first here, then the database name and user id.
                sc.SaveHandsFreeTreeView(tnInput, QRGlobals.agency.DatabaseName, QRGlobals.User.Id.ToString());
                sc.Close();
            }
            catch(Exception e)
            {
                Logging.writeLog("Error Saving Tree Node List:  " + e.Message, "HandsFree");
                // A payload the service rejects as too large is reported to the user. Every other
                // failure is only logged.
                if (e.Message.Contains("Request Entity Too Large"))
                    MessageBox.Show("Leads to quote were not saved properly.  Try running less leads at a time.", "Queued Leads not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        internal static void SaveToHandsFreeResultsTree(TreeNodeClass tn)
        {
            try
            {
                List<object> input = new List<object>();
                // The single node is wrapped in a one-element array, so the service always
                // receives a list.
                input.Add(tn);
                string tnInput = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                SecureClientClient sc = CreateSecureClient();
                sc.SaveToHandsFreeResultsTree(QRGlobals.agency.DatabaseName, tnInput);
                sc.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Failures are swallowed, so a delete that did not happen looks the same as one that did.
        /// </summary>
        internal static void HandsFreeTreeDeleteById(string Id)
        {
            try
            {
                SecureClientClient sc = CreateSecureClient();
                sc.HandsFreeTreeDeleteById(QRGlobals.agency.DatabaseName, Id);
                sc.Close();
            }
            catch
            {
            }
        }

        internal static int ImportedLeadExistsInDatabase(string dbName, string AgencyIQLeadId)
        {
            int Id = 0;
            SecureClientClient sc = CreateSecureClient();
            // Returns the service's int for the imported id unchanged.
            Id = sc.ImportedLeadExistsInDatabase(dbName, AgencyIQLeadId);
            sc.Close();
            return Id;
        }

        internal static int AddDriver(string dbName, CyviRix.Driver driver)
        {
            // Converts typed values into options before serializing, as AddAuto does.
            driver.FillValuesIntoOptions();
            int Id = 0;
            string driversXml = SerializerClass.SerializeObjectToString(driver);
            SecureClientClient sc = CreateSecureClient();
            Id = sc.AddDriver_XML(dbName, driversXml);
            return Id;
        }

        internal static int UpdateDriver(string dbName, CyviRix.Driver driver)
        {
            // Same conversion as AddDriver, then sent to the _XML update operation.
            driver.FillValuesIntoOptions();
            int Id = 0;
            string driversXml = SerializerClass.SerializeObjectToString(driver);
            SecureClientClient sc = CreateSecureClient();
            Id = sc.UpdateDriver_XML(dbName, driversXml);
            return Id;
        }

        internal static void DriverMarkAsDeleted(string dbName, CyviRix.Driver driver)
        {
            string driverString = SerializerClass.SerializeObjectToString(driver);
            SecureClientClient sc = CreateSecureClient();
            // The whole driver is serialized for the delete, not just its id.
            sc.DriverMarkAsDeleted_XML(dbName, driverString);

            // Reloads drivers for the current global auto policy, not the deleted driver's policy.
            // The driver must belong to QRGlobals.autoPolicy.
            QRGlobals.DriversList = GetDrivers(dbName, QRGlobals.autoPolicy.Id);

        }

        internal static int SaveDriverViolations(string dbName, CyviRix.DriverViolation dv)
        {
            int iId;
            string dvXml = SerializerClass.SerializeObjectToString(dv);
            SecureClientClient sc = CreateSecureClient();
            // Returns the service's int for the saved violation.
            iId = sc.SaveDriverViolation_XML(dbName, dvXml);
            return iId;
        }

        internal static List<CyviRix.DriverViolation> GetDriverViolations(string dbName, int DriverId)
        {
            // The table starts empty. If the parse throws, it stays empty and the method returns
            // an empty list.
            DataTable dt = new DataTable();
            List<CyviRix.DriverViolation> dvList = new List<CyviRix.DriverViolation>();
            SecureClientClient sc = CreateSecureClient();
            string dvString = sc.GetDriverViolations(dbName, DriverId);
            sc.Close();
            try
            {
                dt = (DataTable)SerializerClass.DeserializeStringToObject(dvString, typeof(DataTable));
            }
            catch { }

            if (dt != null)
            {
                // Each row is copied field by field. A column missing from the table makes the
                // indexer throw ArgumentException.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    CyviRix.DriverViolation dv = new CyviRix.DriverViolation();
                    // Id is read through GetIntValue. The DataRow value's ToString of DBNull is an
                    // empty string, which Convert.ToInt32 cannot parse.
                    dv.Id = GetIntValue(dt.Rows[i]["Id"].ToString());
                    dv.Violation = CF.GetStringValue(dt.Rows[i]["Violation"]);
                    dv.ViolationDate = CF.GetStringValue(dt.Rows[i]["ViolationDate"]);
                    dv.ClaimAmount = CF.GetStringValue(dt.Rows[i]["ClaimAmount"]);
                    dv.ClaimAmountBI = CF.GetStringValue(dt.Rows[i]["ClaimAmountBI"]);
                    dv.ClaimAmountPD = CF.GetStringValue(dt.Rows[i]["ClaimAmountPD"]);
                    dv.CompDetail = CF.GetStringValue(dt.Rows[i]["CompDetail"]);


                    dvList.Add(dv);
                }

            }
            return dvList;
        }


        /// <summary>
        /// Drivers are rebuilt with SetValuesFromOptions applied, matching GetAutosList.
        /// </summary>
        internal static List<CyviRix.Driver> GetDrivers(string dbName, int autoPolicy_Id)
        {
            SecureClientClient sc = CreateSecureClient();
            string sList = sc.GetDrivers(dbName, autoPolicy_Id);
            sc.Close();
            // Parsed with SerializerClass. A null list makes Count throw.
            List<CyviRix.Driver> driversList = (List<CyviRix.Driver>)SerializerClass.DeserializeStringToObject(sList, typeof(List<CyviRix.Driver>));
            List<CyviRix.Driver> finalList = new List<CyviRix.Driver>();
            for (int i = 0; i < driversList.Count; i++)
            {
                CyviRix.Driver driver = driversList[i];
                driver.SetValuesFromOptions();
                finalList.Add(driver);
            }
            return finalList;
        }

        /// <summary>
        /// An empty application name defaults to "BelmeRo - " plus the agency name.
        /// </summary>
        internal static void WriteToErrorLog(string ApplicationAndAgencyName, string Method, string Message)     //For Agency
        {
            // A null QRGlobals.agency throws here only when the name is empty.
            if (String.IsNullOrEmpty(ApplicationAndAgencyName))
                ApplicationAndAgencyName = "BelmeRo - " + QRGlobals.agency.AgencyName;
            using (SecureClientClient sc = CreateSecureClient())
            {
                sc.WriteToErrorLog(ApplicationAndAgencyName, Method, Message);
            }
        }

        /// <summary>
        /// The XML and URL are forwarded unchanged, and the service's string comes back.
        /// </summary>
        internal static string SubmitToEdisonFlPeninsula(string xmlString, string URL)  //For Agency
        {
            string ReturnValue = null;

            SecureClientClient sc = CreateSecureClient();
            ReturnValue = sc.SubmitToEdisonFlPeninsula(xmlString, URL);
            return ReturnValue;
        }

        /// <summary>
        /// Returns 0 on any failure, so 0 means the bot was not registered.
        /// </summary>
        internal static int RegisterVirtualBot(QuoteBot qb)
        {
            int Id = 0;
            try
            {
                // The bot is serialized with Json.NET, and the service's int is returned on
                // success.
                string qbXml = Newtonsoft.Json.JsonConvert.SerializeObject(qb);
                SecureClientClient sc = CreateSecureClient();
                Id = sc.RegisterVirtualBot(qbXml);
                sc.Close();
                sc = null;
            }
            catch { }
            return Id;
        }

        /// <summary>
        /// Returns 0 on failure. The message is read but not reported.
        /// </summary>
        internal static int UnregisterVirtualBot(QuoteBot qb)
        {
            int Id = 0;
            try
            {
                // Uses the same JSON payload as RegisterVirtualBot.
                string qbXml = Newtonsoft.Json.JsonConvert.SerializeObject(qb);
                SecureClientClient sc = CreateSecureClient();
                Id = sc.UnregisterVirtualBot(qbXml);
                sc.Close();
                sc = null;
            }
            catch(Exception ex)
            {
                string x = ex.Message;
                return 0;
            }
            return Id;
        }

        /// <summary>
        /// All four location values are forwarded in order: state, county, city, zip.
        /// </summary>
        internal static string GetPropertyPermitWebSiteURL(string State, string County, string City, string ZipCode)
        {
            using (SecureClientClient SC = CreateSecureClient())
            {
                return SC.GetPropertyPermitWebSiteURL(State, County, City, ZipCode);
            }
        }

        /// <summary>
        /// The 100 set first is always replaced by the service result.
        /// </summary>
        internal static int GetLastOnboardingMessageNumber(int agencyId, int userId)
        {
            int lastMessageNumber = 100;
            SecureClientClient sc = CreateSecureClient();
            // Both ids are ints here, unlike the string ids most other calls use.
            lastMessageNumber = sc.GetLastOnboardingMessageNumber(agencyId, userId);
            return lastMessageNumber;
        }

        /// <summary>
        /// If the lookup fails, a message box is shown and the input email is returned.
        /// </summary>
        internal static string GetZohoEmail(string qrEmail)
        {
            string zohoEmail;
            try
            {
                SecureClientClient client = CreateSecureClient();
                zohoEmail = client.GetZohoEmail(qrEmail);
            }
            catch(Exception e)
            {
                // MessageBox.Show is modal, so this call blocks until the user closes the box.
                MessageBox.Show(e.Message, "GetZohoEmail");
                zohoEmail = qrEmail;
            }

            return zohoEmail;
        }
        /// <summary>
        /// The request goes as JSON and the reply is parsed back from JSON. Both lookups below use
        /// this round trip.
        /// </summary>
        internal static CyviRix.LexisNexisResponse LexisNexisDriverAndAutoLookUp(CyviRix.LexisNexisRequest request)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.LexisNexisResponse>(client.LexisNexisDriverAndAutoLookUp(Newtonsoft.Json.JsonConvert.SerializeObject(request)));
            }
        }

        internal static CyviRix.LexisNexisResponse GetLastLexisNexisDriverAndAutoLookup(CyviRix.LexisNexisRequest request)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.LexisNexisResponse>(client.GetLastLexisNexisDriverAndAutoLookup(Newtonsoft.Json.JsonConvert.SerializeObject(request)));
            }
        }
        /// <returns>In JSON format a forms best quote by premium quoted within the quote window.</returns>
        internal static string GetBestPremium(int leadId, LineOfBusiness lineOfBusiness, TimeSpan timeSpan)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                // Sent with the agency's QRId. The returned JSON string is not parsed here.
                return client.GetBestPremium(QRGlobals.agency.QRId, leadId, lineOfBusiness, timeSpan);
            }
        }
        /// <summary>
        /// Parses the reply into a PropertyQuote. A null reply gives null.
        /// </summary>
        internal static CyviRix.PropertyQuote GetBestPropertyQuote(int leadId, TimeSpan timeSpan)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.PropertyQuote>(client.GetBestPropertyQuote(QRGlobals.agency.QRId, leadId, timeSpan));
            }
        }

        /// <summary>
        /// Same round trip as GetBestPropertyQuote, for auto quotes.
        /// </summary>
        internal static CyviRix.AutoQuote GetBestAutoQuote(int leadId, TimeSpan timeSpan)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.AutoQuote>(client.GetBestAutoQuote(QRGlobals.agency.QRId, leadId, timeSpan));
            }
        }

        /// <summary>
        /// Returns the best flood quote found within the window. A null response gives null.
        /// </summary>
        internal static CyviRix.FloodQuote GetBestFloodQuote(int leadId, TimeSpan timeSpan)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<CyviRix.FloodQuote>(client.GetBestFloodQuote(QRGlobals.agency.QRId, leadId, timeSpan));
            }
        }

        /// <summary>
        /// Returns the service's bool for the table name and agency.
        /// </summary>
        internal static bool IsCentralized(string centralTableName, string agency_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.IsCentralized(centralTableName, agency_Id);
            }
        }
        #region AgencyUsers
        /// <summary>
        /// Agency user calls take the agency identifier first, then the user detail.
        /// </summary>
        public static AgencyUser GetAgencyUserById(string agencyIdentifier, int userId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAgencyUserById(agencyIdentifier, userId);
            }
        }

        public static AgencyUser GetAgencyUserByEmailAddress(string agencyIdentifier, string emailAddress)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetAgencyUserByEmailAddress(agencyIdentifier, emailAddress);
            }
        }

        /// <summary>
        /// Returns the service's int for the new user.
        /// </summary>
        public static int AddAgencyUser(string agencyIdentifier, AgencyUser agencyUser)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddAgencyUser(agencyIdentifier, agencyUser);
            }
        }

        public static bool UpdateAgencyUser(string agencyIdentifier, AgencyUser agencyUser)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateAgencyUser(agencyIdentifier, agencyUser);
            }
        }

        /// <summary>
        /// The whole user object is sent, and the service decides which field changes.
        /// </summary>
        public static bool UpdateAgencyUserEmail(string agencyIdentifier, AgencyUser agencyUser)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateAgencyUserEmail(agencyIdentifier, agencyUser);
            }

        }

        /// <summary>
        /// The email identifies the user, and the password is sent as given.
        /// </summary>
        public static bool UpdateAgencyUserPassword(string agencyIdentifier, string emailAddress, string password)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateAgencyUserPassword(agencyIdentifier, emailAddress, password);
            }
        }

        /// <summary>
        /// The service creates and sends the password. Only its bool comes back.
        /// </summary>
        public static bool GenerateRandomPasswordToAgencyUserEmail(string agencyIdentifier, string emailAddress)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GenerateRandomPasswordToAgencyUserEmail(agencyIdentifier, emailAddress);
            }
        }

        /// <summary>
        /// Deletes by integer user id within the agency.
        /// </summary>
        public static bool DeleteAgencyUser(string agencyIdentifier, int userId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.DeleteAgencyUser(agencyIdentifier, userId);
            }
        }

        /// <summary>
        /// When running as the master user, no password check is made and the method returns true
        /// without contacting the service.
        /// </summary>
        public static bool VerifyUser(string agencyIdentifier, string emailAddress, string userPassword)
        {
            if (QRGlobals.IsQRMaster)
                return true;

            using (SecureClientClient client = CreateSecureClient())
            {
                return client.VerifyAgencyUser(agencyIdentifier, emailAddress, userPassword);
            }
        }

        /// <summary>
        /// Unlike VerifyUser, this has no master shortcut, so every call reaches the service.
        /// </summary>
        public static bool LoginAgencyUser(string agency_Id, string emailAddress, string userPassword)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.LoginAgencyUser(agency_Id, emailAddress, userPassword);
            }
        }

        /// <summary>
        /// The list from the service is changed in place before it is returned.
        /// </summary>
        public static List<string> GetAgencyUsersEmails(string agencyIdentifier)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                List<string> emails = client.GetAgencyUsersEmails(agencyIdentifier);
                // Entries containing "virtualbot" in any letter case are removed, so bot accounts
                // never appear in user lists.
                emails.RemoveAll(x => x.ToLower().Contains("virtualbot"));
                return emails;
            }
        }

        public static List<AgencyUser> GetAgencyUsers(string agencyIdentifier)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                List<AgencyUser> agencyUsers = client.GetAgencyUsers(agencyIdentifier);
                // Filters on EmailAddress, which must be non-null for every user, otherwise
                // ToLower throws.
                agencyUsers.RemoveAll(x => x.EmailAddress.ToLower().Contains("virtualbot"));
                return agencyUsers;
            }
        }
        #endregion
        /// <summary>
        /// Looks up by machine name, and a null result is passed through.
        /// </summary>
        internal static Employee GetEmployeeByMachineName(string machineName)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetEmployeeByMachineName(machineName);
            }
        }

        /// <summary>
        /// Returns the service's int for the usage row.
        /// </summary>
        public static int AddFeatureUsage(FeatureUsage featureUsage)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddFeatureUsage(featureUsage);
            }
        }

        /// <summary>
        /// Sends the agency identifier with the hardware object. Note that the service operation is
        /// spelled RecordHardwareInfo.
        /// </summary>
        internal static bool RecordHardWareInfo(string agencyIdentifier, HardwareInfo hardwareInfo)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.RecordHardwareInfo(agencyIdentifier, hardwareInfo);
            }
        }

        /// <summary>
        /// Returns the service's string unchanged.
        /// </summary>
        internal static string GetPublicIP()
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetPublicIP();
            }
        }

        /// <summary>
        /// Reminder calls take the agency identifier first. Add returns the service's int.
        /// </summary>
        internal static int AddLeadReminder(string agencyIdentifier, LeadReminder leadReminder)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddLeadReminder(agencyIdentifier, leadReminder);
            }
        }

        internal static bool UpdateLeadReminder(string agencyIdentifier, LeadReminder leadReminder)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateLeadReminder(agencyIdentifier, leadReminder);
            }
        }

        /// <summary>
        /// Deletes by reminder id within the agency.
        /// </summary>
        internal static bool DeleteLeadReminder(string agencyIdentifier, int leadReminderId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.DeleteLeadReminder(agencyIdentifier, leadReminderId);
            }

        }
    
        internal static LeadReminder GetLeadReminderById(string agencyIdentifier, int leadReminderId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetLeadReminderById(agencyIdentifier, leadReminderId);
            }
        }

        /// <summary>
        /// Lists reminders for one email within the agency.
        /// </summary>
        internal static List<LeadReminder> GetLeadRemindersByEmailAddress(string agencyIdentifier, string emailAddress)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetLeadRemindersByEmailAddress(agencyIdentifier, emailAddress);
            }
        }

        /// <summary>
        /// Returns the service's int for the uploaded log.
        /// </summary>
        internal static int UploadCarrierLog(CarrierLog carrierLog)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UploadCarrierLog(carrierLog);
            }
        }

        /// <summary>
        /// Same pass-through shape as UploadCarrierLog, for appraiser logs.
        /// </summary>
        internal static int UploadCountyAppraiserLog(CountyAppraiserLog countyAppraiserLog)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UploadCountyAppraiserLog(countyAppraiserLog);
            }
        }

        /// <summary>
        /// Returns the agency's links. GetMasterQuickLinks below takes no agency.
        /// </summary>
        internal static List<QuickLink> GetQuickLinksDisplayInfo(string agencyIdentifier)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetQuickLinksDisplayInfo(agencyIdentifier);
            }
        }

        internal static List<QuickLink> GetMasterQuickLinks()
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetMasterQuickLinks();
            }
        }

        /// <summary>
        /// Quick link calls take the agency identifier first. Add returns the service's int.
        /// </summary>
        internal static int AddQuickLink(string agencyIdentifier, QuickLink quickLink)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddQuickLink(agencyIdentifier, quickLink);
            }
        }

        internal static bool DeleteQuickLink(string agencyIdentifier, int quickLinkId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.DeleteQuickLink(agencyIdentifier, quickLinkId);
            }
        }

        internal static QuickLink GetQuickLinkById(string agencyIdentifier, int quickLinkId)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetQuickLinkById(agencyIdentifier, quickLinkId);
            }
        }

        internal static bool UpdateQuickLink(string agencyIdentifier, QuickLink quickLink)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateQuickLink(agencyIdentifier, quickLink);
            }
        }

        /// <summary>
        /// Returns a string from the service, not the int most other Add calls return.
        /// </summary>
        internal static string AddQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddQuoteSummarySettings(quoteSummarySettings);
            }
        }

        internal static bool UpdateQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.UpdateQuoteSummarySettings(quoteSummarySettings);
            }
        }

        /// <summary>
        /// Looks up settings by agency user id.
        /// </summary>
        internal static QuoteSummarySettings GetQuoteSummarySettings(string agencyUser_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetQuoteSummarySettings(agencyUser_Id);
            }
        }

        /// <summary>
        /// Returns the service's int for the timeout row.
        /// </summary>
        internal static int AddQuoteTimeout(QuoteTimeout quoteTimeout)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.AddQuoteTimeout(quoteTimeout);
            }
        }

        /// <summary>
        /// Forwards to GetUGByCarrierFormTypeAndState with the arguments in the same order.
        /// </summary>
        internal static List<UnderwritingGuideline> GetUnderwritingGuidelinesByCarrierFormTypeAndState(string carrier_Id, FormType formTYpe, string state)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetUGByCarrierFormTypeAndState(carrier_Id, formTYpe, state);
            }
        }

        /// <summary>
        /// Returns the service's list of violation strings for one lead and carrier.
        /// </summary>
        internal static List<string> GetUGViolationsForLeadAndCarrier(string agency_Id, int leadId, string carrier_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetUGViolationsForLeadAndCarrier(agency_Id, leadId, carrier_Id);
            }
        }

        /// <summary>
        /// Adds form type and state to the same query as the method above.
        /// </summary>
        internal static List<string> GetUGViolationsForLeadAndCarrierByFormTypeAndState(string agency_Id, int leadId, string carrier_Id, FormType formTYpe, string state)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetUGViolationsForLeadAndCarrierByFormTypeAndState(agency_Id, leadId, carrier_Id, formTYpe, state);
            }
        }
        #region Versioning
        /// <summary>
        /// Both version calls take no arguments and return the service's typed object.
        /// </summary>
        internal static VersionInformation GetLatestBelmeRoEarlyAccessVersionInformation()
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetLatestBelmeRoEarlyAccessVersionInformation();
            }
        }
        internal static VersionInformation GetLatestBelmeRoReleaseVersionInformation()
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetLatestBelmeRoReleaseVersionInformation();
            }
        }
        #endregion
        #region Web Form
        /// <summary>
        /// Returns the service's bool for the agency.
        /// </summary>
        internal static bool WebFormExistsForAgency(string agencyIdentifier)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.WebFormExistsForAgency(agencyIdentifier);
            }
        }

        /// <summary>
        /// Returns the typed forms for one agency id.
        /// </summary>
        internal static List<WebForm> GetWebForms(string agency_Id)
        {
            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetWebForms(agency_Id);
            }
        }

        internal static List<WebFormDefault> GetWebFormDefaults(string webForm_Id)
        {
            // The all-zero GUID string marks the default setting. It returns null without a
            // service call, so callers must handle null.
            if (webForm_Id == "00000000-0000-0000-0000-000000000000")   //Return null if default setting
            {
                return null;
            }

            using (SecureClientClient client = CreateSecureClient())
            {
                return client.GetWebFormDefaults(webForm_Id);
            }
        }
        #endregion
    }
}
