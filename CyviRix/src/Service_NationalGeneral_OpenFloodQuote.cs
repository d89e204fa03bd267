/*
 * Runs one flood quote load for a client. Start fills the configuration fields, clears the run's
 * old log and calls Translator for agency and credential values. It then calls GetToken,
 * CreateQuoteUrl and SendQuoteObject in that order. These steps share state only through instance
 * fields: GetToken sets token, CreateQuoteUrl appends it and the ids to quoteRequestURL, and
 * SendQuoteObject issues the GET, saves the raw JSON and sets result to the first sign-on link.
 * Token and parse failures are logged under siteName, and Start returns result, which stays null
 * unless a non-blank link is parsed.
 */
namespace CyviRix
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ServiceModel;

    using System.Text.Json;
    using CyviRix.EllaNia;
    using RestSharp;
    using Newtonsoft.Json;

    class Service_NationalGeneral_OpenFloodQuote
    {
        private Client client;

        //Service Specific Globals
        private string siteName, policyId, dateTime, carrier, quoteRequestURL;
        private string tokenURL;
        private string jsonResponseFolder, jsonResponseFileName;
        private bool valid;

        private NatGenTokenRequest tokenJsonRequest;
        private string apiPartnerId;
        private string agencyId;
        private string platformID;
        private string apiKey;
        private string token;
        private string tokenUsername;
        private string tokenPassword;

        //New Global
        string result;
        /// <summary>
        /// Holds the carrier login record looked up in Translator, and only its AgencyId is read.
        /// </summary>
        QRFrontDoor.CarrierLoginInfo CLI;

        public string Start(Client C, string PolicyId)
        {
            //Start of Service Specific Globals
            policyId = PolicyId;
            // PolicyId must be non-null because Replace is called on it directly. Commas are
            // stripped, so "1,234,567" becomes "1234567", before the id goes into the query
            // string.
            policyId = policyId.Replace(",", "");
            client = C;
            // The same timestamp string is reused in siteName and in the response file name, so
            // the log and JSON of one run share it.
            dateTime = CF.GetNumbersOnly(DateTime.Now.ToString());
            carrier = "National General Open Flood Quote";
            // siteName is the log key passed to every Logging.writeLog call; spaces in the carrier
            // text become underscores.
            siteName = client.NameLast + "_" + carrier.Replace(" ", "_") + "_VIP_" + dateTime;
            jsonResponseFolder = Path.Combine(QRGlobals.JSONFileFolder, "Response");
            // The base URL is reassigned on each Start, so CreateQuoteUrl's append begins from the
            // bare address ending in "?".
            quoteRequestURL = @"https://api.beyondfloods.com/api/v2/bfservices/_func/bfquickquoteLoad?";
            tokenURL = @"https://api.beyondfloods.com/api/v2/user/session";
            string logFile = Path.Combine(QRGlobals.LoggingFolder, siteName + @".log");
            {
                try
                {
                    // Removes a leftover log of the same name, and any error is swallowed so that
                    // a locked file does not stop the quote.
                    if (File.Exists(logFile)) File.Delete(logFile);
                }
                catch { }
            }
            CF.LogAgencyAndPCDetails(siteName);


            Logging.writeLog("LEAD:  " + client.Id.ToString() + " - " + client.NameFirst + " " + client.NameLast, siteName);
            // Translator returns true on every path, so the token request always runs.
            valid = Translator();

            if (valid)
            {
                GetToken();
                // When GetToken leaves token blank, no quote request is made and result is
                // returned unchanged.
                if (!string.IsNullOrWhiteSpace(token)) { 
                CreateQuoteUrl();
                SendQuoteObject();
                }
            }

            return result;
        }

        private void GetToken()
        {
            try
            { 
            //Get Token
            tokenJsonRequest = new NatGenTokenRequest
            {
                Email = tokenUsername,
                Password = tokenPassword,
                RememberMe = false
            };

            // The JSON body carries the email, the password and RememberMe set to false.
            string tokenJsonObj = NatGenSerialize.ToJson(tokenJsonRequest);

            var TRclient = new RestClient(tokenURL);
            var TRrequest = new RestRequest(Method.POST);
            TRrequest.AddHeader("Content-Type", "application/json");
            TRrequest.AddHeader("Accept", "application/json");
            TRrequest.AddParameter("application/json; charset=utf-8", tokenJsonObj, ParameterType.RequestBody);
            IRestResponse TRresponse = TRclient.Execute(TRrequest);

            // RestSharp reports transport failures through ErrorMessage rather than an exception,
            // and returning here leaves token unset.
            if (!string.IsNullOrWhiteSpace(TRresponse.ErrorMessage))
            {
                Logging.writeLog("RESPONSE ERROR: " + TRresponse.ErrorMessage, siteName);
                return;
            }
            // Parse errors and a missing SessionToken are handled by the catch below or leave
            // token blank, which makes Start skip the quote.
            NatGenTokenResponse tokenJsonResponse = NatGenTokenResponse.FromJson(TRresponse.Content);
            Logging.writeLog("Token Response received", siteName);
            token = tokenJsonResponse.SessionToken;

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting token: " + ex.Message, siteName);
            }
        }

        private void CreateQuoteUrl()
        {
            // Appends the query to the base URL; policyId 123 gives
            // "...bfquickquoteLoad?quickquote_id=123&api_partner_id=...&session_token=...", so the
            // key and the session token travel in the URL.
            quoteRequestURL = quoteRequestURL               + 
                "quickquote_id="    + policyId              + 
                "&api_partner_id="  + apiPartnerId          + 
                "&req_agency_id="   + agencyId              + 
                "&platform_id="     + platformID            + 
                "&api_key="         + apiKey                + 
                "&session_token="   + token;
            string loggedUrl = quoteRequestURL;
            // Masks the key and the token before logging, and each Replace covers every occurrence
            // in the string.
            if (!string.IsNullOrEmpty(apiKey)) loggedUrl = loggedUrl.Replace(apiKey, "***");
            if (!string.IsNullOrEmpty(token)) loggedUrl = loggedUrl.Replace(token, "***");
            Logging.writeLog("Quote request url: " + loggedUrl, siteName);
        }

        private void SendQuoteObject()
        {
 
            // A GET request built from the full URL, with no body.
            var TRclientQ = new RestClient(quoteRequestURL);
            var TRrequestQ = new RestRequest(Method.GET);
            TRrequestQ.AddHeader("Content-Type", "application/json");
            TRrequestQ.AddHeader("Accept", "application/json");
            IRestResponse TRresponseQ = TRclientQ.Execute(TRrequestQ);

            if (!string.IsNullOrWhiteSpace(TRresponseQ.ErrorMessage))
            {
                Logging.writeLog("RESPONSE ERROR: " + TRresponseQ.ErrorMessage, siteName);
            }
            else
            {
                // Spaces are removed after the name is assembled, so the carrier text and any
                // names made of several words collapse into one token.
                string jsonResponseName = carrier + "_" + client.NameLast + "_" + client.NameFirst + "_Resp_" + dateTime + ".json";
                jsonResponseName = jsonResponseName.Replace(" ", "");
                jsonResponseFileName = Path.Combine(jsonResponseFolder, jsonResponseName);
                // The raw body is saved before parsing, so it is kept even when parsing fails; an
                // existing file of the same name is overwritten.
                File.WriteAllText(jsonResponseFileName, TRresponseQ.Content);
                Logging.writeLog("Quote Response: " + TRresponseQ.Content, siteName);

                try
                {
                    NatGenLoadQuoteResponse QuoteResponse = NatGenLoadQuoteResponse.FromJson(TRresponseQ.Content);
                    // A null or empty BfQuoteInfo, or a null link, throws here and is caught
                    // below, and result keeps its previous value.
                    if (!string.IsNullOrWhiteSpace(QuoteResponse.BfQuoteInfo[0].PlatformSsoLink.ToString()))
                    {
                        result = QuoteResponse.BfQuoteInfo[0].PlatformSsoLink.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error getting url from Load Quote Response: " + ex.Message, siteName);
                }
            }
        }

 

        private bool Translator()
        {
            // Looks up the stored logins for this carrier and the current user's email address,
            // and a null record gives an empty agencyId.
            CLI = LoginToolBox.GetCarrierLogins(carrier, QRGlobals.User.EmailAddress, "", false, "");
            if (CLI != null)
            {
                agencyId = CLI.AgencyId;
            }
            else 
            {
                agencyId="";
            }

            //BelmeRo ONLY
            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                agencyId = "<AGENCY_ID>";
                platformID = "<AGENCY_ID>";
            }

            // Token Credentials
            tokenUsername = "<TOKEN_USERNAME>";
            tokenPassword = "<TOKEN_PASSWORD>";

            apiPartnerId = "<API_PARTNER_ID>";
            apiKey = "<API_KEY>";

            return true;
        }
    }
}
