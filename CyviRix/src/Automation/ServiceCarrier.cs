/*
 * Base for carriers that quote through a web service instead of a browser. StartQuote clears the
 * cancel and next-site flags, resets and seeds the log, and runs the derived Translator. Only when
 * Translator reports valid does it run PerformWebService, then it saves log info and returns
 * result. PerformWebService calls the derived hooks in a fixed order, sends the request, stores
 * the response, screens it for transport or HTTP errors, and lets the carrier parse results only
 * if nothing failed. The ApiLog built in the constructor is filled along the way and added at the
 * end. XML helpers at the bottom build optional nodes for request bodies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using System.Net.Http;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json.Converters;
using System.Xml.Linq;

namespace CyviRix.Automation
{
    public abstract class ServiceCarrier : Carrier, IQuoteCarrier, IWebService
    {
        protected readonly CyviRix.EllaNia.ApiLog       Log;
        /// <summary>
        /// ParseForStandardErrors matches these exactly against a response's StatusDescription, and
        /// only for non-XML formats. A description outside this list, such as "Bad Request", is not
        /// treated as an HTTP error here.
        /// </summary>
        protected readonly List<string> HTTPErrorStatusDescriptions = new List<string>()
        {
            "Unauthorized",
            "Forbidden",
            "Not Found",
            "Request Timeout",
            "Internal Server Error",
            "Bad Gateway",
            "Service Unavailable",
            "Gateway Timeout",
            "Network Authentication Required"
        };

        /// <summary>
        /// XML uses the XML folder; JSON and any other format fall back to the JSON folder.
        /// requestFolder and responseFolder add a subfolder under this one.
        /// </summary>
        protected string fileFolder
        {
            get
            {
                switch (GetServiceFormat())
                {
                    case ServiceFormat.XML: return QRGlobals.XMLFileFolder;
                    case ServiceFormat.JSON: return QRGlobals.JSONFileFolder;
                }
                return QRGlobals.JSONFileFolder;
            }
        }

        protected string requestFolder
        {
            get { return Path.Combine(fileFolder, "Request"); }
        }
        protected string responseFolder
        {
            get { return Path.Combine(fileFolder, "Response"); }
        }

        /// <summary>
        /// Set by a GetToken that failed and recorded its zero quote: the quote is then not sent.
        /// </summary>
        protected bool tokenError;

        protected abstract string GetSubmitURL();

        public abstract Guid Endpoint_Id { get; }

        /// <summary>
        /// Spaces are stripped from the whole file name after joining. For CarrierName "Test Co",
        /// NameLast "Ro" and NameFirst "Al" in JSON format this gives
        /// Request/TestCo_Ro_Al_{logDateTime}.json under the JSON folder. With no client the name
        /// parts are empty, giving TestCo___{logDateTime}.json.
        /// </summary>
        public string requestFileName
        {
            get { return Path.Combine(requestFolder, (CarrierName + "_" + client?.NameLast + "_" + client?.NameFirst + "_" + logDateTime + "." + GetFileNameExtension()).Replace(" ", "")); }
        }

        /// <summary>
        /// Uses the same pattern as requestFileName with _Resp before the extension, under the
        /// Response subfolder, so a request and its response share one stem.
        /// </summary>
        public string responseFileName
        {
            get { return Path.Combine(responseFolder, (CarrierName + "_" + client?.NameLast + "_" + client?.NameFirst + "_" + logDateTime + "_Resp." + GetFileNameExtension()).Replace(" ", "")); }
        }
        #region JSON Data Abstracts

        /// <summary>
        /// PerformWebService calls these in order: GetToken, CreateRequestObject, CreateRestRequest
        /// with that body, then CreateRestClient. ParseForCarrierResults gets the raw response
        /// content, and only when no standard error was found.
        /// </summary>
        protected abstract string GetToken();
        protected abstract string CreateRequestObject();
        protected abstract RestSharp.RestClient CreateRestClient();
        protected abstract RestSharp.RestRequest CreateRestRequest(string requestObject);
        protected abstract void ParseForCarrierResults(string rContent);
        #endregion

        /// <summary>
        /// Stores the client and prepares the ApiLog that PerformWebService sends. Endpoint_Id is
        /// abstract and read here, so an override runs before the derived constructor body and must
        /// not depend on fields that body sets.
        /// </summary>
        protected ServiceCarrier(Client C)
        {
            client = C;
            Log = new QRFrontDoor.ApiLog
            {
                Agency_Id = QRGlobals.agency.Agency_Id,
                Assembly_Id = new System.Guid(System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttribute<System.Runtime.InteropServices.GuidAttribute>().Value),
                AssemblyVersion = System.Windows.Forms.Application.ProductVersion,
                Endpoint_Id = Endpoint_Id,
                Identifier = client?.Id.ToString(),
                IdentifierType_Id = new Guid("a7384b28-a406-4eec-89ff-c9dfb4c9ea26"),
                ResourceName = GetType().Name,
            };

            // If several users share the install, or the submitter's own credentials are used, and
            // an agent is selected, the log is attributed to that agent, looked up by email
            // address. Otherwise it goes to the signed-in user.
            if ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !string.IsNullOrWhiteSpace(QRGlobals.SelectedAgent))
                Log.AgencyUser_Id = CyviRix.EllaNia.QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent).AgencyUser_Id;
            else
                Log.AgencyUser_Id = QRGlobals.User.AgencyUser_Id;
        }

        public abstract ServiceFormat GetServiceFormat();

        /// <summary>
        /// Gives the extension for saved request and response files, using the same
        /// XML-or-else-JSON choice as fileFolder.
        /// </summary>
        private string GetFileNameExtension()
        {
            switch (GetServiceFormat())
            {
                case ServiceFormat.XML: return "xml";
                case ServiceFormat.JSON: return "json";
            }
            return "json";
        }

        /// <summary>
        /// Entry point for one quote. The flags are cleared first so a cancel or skip from an
        /// earlier carrier does not stop this one. SaveLogInfo runs whether or not Translator
        /// succeeded. The returned result is whatever Translator, the error parsers or the quote
        /// methods last set.
        /// </summary>
        public string StartQuote()
        {
            QRGlobals.CancelQuoting = false;
            QRGlobals.NextSite = false;

            ClearLogFile();
            CF.LogAgencyAndPCDetails(LogFileName);

            LogClientInfo();

            valid = Translator();

            if (valid) PerformWebService();

            SaveLogInfo();

            return result;
        }

        protected virtual void PerformWebService()
        {
            // If GetToken flagged an error, this stops before anything is built or sent, and no
            // ApiLog entry is added.
            var token = GetToken();
            if (tokenError) return;
            var requestObject = CreateRequestObject();

            // The request body and send time are recorded before the call, so the ApiLog has them
            // even when the response is an error.
            Log.RequestBody = requestObject;
            var restRequest = CreateRestRequest(requestObject);
            Log.RequestSent = DateTime.UtcNow;
            var restClient = CreateRestClient();

            var response = SendRequestObject(restClient, restRequest);

            // The response is stored before error parsing, so error bodies are kept too.
            LogResponseFile(response.Content);

            // This may clear valid and set result, which decides whether the carrier's own parser
            // runs.
            ParseForStandardErrors(response);

            if (valid)
                ParseForCarrierResults(response.Content);

            CyviRix.EllaNia.QRFrontDoorClient.AddApiLog(Log);
        }

        /// <summary>
        /// The response is written to responseFileName and the text log only on the master install.
        /// The ApiLog fields are filled on every run.
        /// </summary>
        protected virtual void LogResponseFile(string rContent)
        {
            if (QRGlobals.IsQRMaster)
            {
                File.WriteAllText(responseFileName, rContent);
                Logging.writeLog(rContent, LogFileName);
            }

            Log.ResponseBody = rContent;
            Log.ResponseReceived = DateTime.UtcNow;
        }

        /// <summary>
        /// Virtual so a carrier can change how the request is sent; by default it runs
        /// synchronously.
        /// </summary>
        protected virtual RestSharp.IRestResponse SendRequestObject(RestSharp.RestClient rClient, RestSharp.RestRequest rRequest)
        {
            return rClient.Execute(rRequest);
        }

        /// <summary>
        /// Applies the first check that fits: a transport error message on the response, else for
        /// XML a scan of the body text, else for other formats the HTTP status description. Any hit
        /// sets result, clears valid and makes a zero quote unless overrideZeroQuote is true. That
        /// flag lets a caller screen for errors without recording a zero quote.
        /// </summary>
        protected virtual void ParseForStandardErrors(RestSharp.IRestResponse response, bool overrideZeroQuote = false)
        {
            if (!string.IsNullOrWhiteSpace(response?.ErrorMessage))
            {
                string ErrorMessage = response.ErrorMessage;
                Logging.writeLog("Error from Response: " + ErrorMessage, LogFileName);

                // Closed connections and timeouts get a friendlier message for the zero quote and
                // result. The raw message is already logged above, and the match ignores case.
                if (ErrorMessage.ToLower().Contains("underlying connection was closed") || ErrorMessage.ToLower().Contains("operation has timed out"))
                    ErrorMessage = "Carrier was unable to return a quote due to server issues. Please try again later.";

                if (!overrideZeroQuote)
                    CreateZeroQuote(ErrorMessage);

                result = "RESPONSE ERROR: " + ErrorMessage;
                valid = false;
            }
            else if (GetServiceFormat() == ServiceFormat.XML)
            {
                // XML services are screened by body content, not by status description.
                if (CheckForPostErrors(response.Content, LogFileName))
                {
                    if (!overrideZeroQuote)
                        CreateZeroQuote(response.Content);

                    result = "Error from VIP Quote";
                    valid = false;
                }
            }
            else
            {
                if (HTTPErrorStatusDescriptions.Contains(response.StatusDescription))
                {
                    HandleHTTPError(response, overrideZeroQuote);
                }
            }
        }

        /// <summary>
        /// Logs the code and description, then picks the zero-quote text. Unauthorized points to
        /// the credentials; every other listed status gets a generic retrieval message. result is
        /// the same string in both cases.
        /// </summary>
        protected void HandleHTTPError(RestSharp.IRestResponse response, bool overrideZeroQuote)
        {
            Logging.writeLog($"Status Information: CODE: {response.StatusCode} DESCRIPTION: {response.StatusDescription}", LogFileName);
            string ErrorMessage = "Error from VIP Quote";

            if (response.StatusDescription == "Unauthorized")
                ErrorMessage = "Unauthorized to quote at this time. Username and/or password may be invalid.";
            else
                ErrorMessage = "ERROR in quote response. Unable to retrieve premium at this time.";

            if (!overrideZeroQuote)
                CreateZeroQuote(ErrorMessage);

            result = "Error from VIP Quote";
            valid = false;
        }

        /// <summary>
        /// Returns true when the body contains one of the known error phrases. Phrases are tested
        /// in order with case-sensitive matching, and only the first match is logged, using
        /// SiteName as the log file. A null or empty body returns false. For example, a body
        /// containing both "400 Bad Request" and "(503) Server Unavailable" is logged as a Bad
        /// Request.
        /// </summary>
        protected bool CheckForPostErrors(string Response, string SiteName)
        {
            bool Err = false;
            if (!string.IsNullOrEmpty(Response))
            {
                #region Post Errors
                if (Response.Contains("Could not establish trust relationship for the SSL/TLS"))
                {
                    Logging.writeLog("Web Service returned a security Error:  " + Response, SiteName);
                    Err = true;
                }
                else if (Response.Contains("Could not create SSL/TLS secure channel"))
                {
                    Logging.writeLog("Web Service returned a security Error:  " + Response, SiteName);
                    Err = true;
                }
                else if (Response.Contains("400 Bad Request"))
                {
                    Logging.writeLog("Web Service returned a Bad Request Error:  " + Response, SiteName);
                    Err = true;
                }
                else if (Response.Contains("(401) Unauthorized"))
                {
                    // This phrase is flagged as an error but gets no log line of its own.
                    Err = true;
                }
                else if (Response.Contains("(500) Internal Server Error") || Response.Contains("500 Internal Server Error"))
                {
                    Logging.writeLog("Web Service returned an Internal Server Error:  " + Response, SiteName);
                    Err = true;
                }
                else if (Response.Contains("(503) Server Unavailable"))
                {
                    Logging.writeLog("Web Service returned an Server Unavailable Error:  " + Response, SiteName);
                    Err = true;
                }
                else if (Response.Contains("The operation has timed out"))
                {
                    Logging.writeLog("Web Service operation as Timed Out.   Error:  " + Response, SiteName);
                    Err = true;
                }
                else if (Response.Contains("The underlying connection was closed"))
                {
                    Logging.writeLog("Web Service Error:  " + Response, SiteName);
                    Err = true;
                }
                else if (Response.Contains("The remote name could not be resolved"))
                {
                    Logging.writeLog("Web Service Error:  " + Response, SiteName);
                    Err = true;
                }
                else if (Response.Contains("Unable to connect to the remote server"))
                {
                    Logging.writeLog("Web Service Error:  " + Response, SiteName);
                    Err = true;
                }
                else if (Response.Contains("server returned an error"))
                {
                    Logging.writeLog("Web Service Error:  " + Response, SiteName);
                    Err = true;
                }
                else
                {
                    Err = false;
                }
                #endregion
            }
            return Err;
        }

        #region XMLHelpers
        /// <summary>
        /// Returning null for blank values lets callers pass the result straight into an XElement
        /// constructor or Add. LINQ to XML skips null content, so optional fields simply do not
        /// appear.
        /// </summary>
        public XElement CreateNodeIfNotBlank(string Node, string Value)
        {
            if (!string.IsNullOrEmpty((Value)))
            {
                return new XElement(Node, Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Null leaves the node out; 0 still makes a node.
        /// </summary>
        public XElement CreateNodeIfNotBlank(string Node, int? Value)
        {
            if (Value == null)
                return null;
            else
                return new XElement(Node, Value);
        }

        /// <summary>
        /// LINQ to XML writes non-null values as lowercase true or false.
        /// </summary>
        public XElement CreateNodeIfNotBlank(string Node, bool? Value)
        {
            if (Value == null)
                return null;
            else
                return new XElement(Node, Value);
        }

        /// <summary>
        /// Wraps an existing element in a new parent named Node, or returns null when there is
        /// nothing to wrap.
        /// </summary>
        public XElement CreateNodeIfNotBlank(string Node, XElement Value)
        {
            if (Value != null)
            {
                return new XElement(Node, Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Groups the non-null children under Node. A null or empty list, or one whose entries are
        /// all null, gives null because the new element is still empty. For [null, &lt;a/&gt;] the
        /// result is &lt;Node&gt;&lt;a/&gt;&lt;/Node&gt;.
        /// </summary>
        public XElement CreateNodeIfNotBlank(string Node, List<XElement> Values)
        {
            if (Values == null || Values?.Count < 1) return null;

            var thisNode = new XElement(Node);

            foreach (var value in Values)
            {
                if (value == null) continue;

                thisNode.Add(value);
            }

            return !thisNode.IsEmpty ? thisNode : null;
        }

        /// <summary>
        /// Builds Node from whichever of the two children exist, in argument order. Returns null
        /// only when both are missing.
        /// </summary>
        public XElement CreateEitherNodeIfNotBlank(string Node, XElement Value1, XElement Value2)
        {
            if (Value1 != null && Value2 != null)
                return new XElement(Node, Value1, Value2);
            else if (Value1 != null)
                return new XElement(Node, Value1);
            else if (Value2 != null)
                return new XElement(Node, Value2);
            else
                return null;
        }

        /// <summary>
        /// Unlike CreateEitherNodeIfNotBlank, one missing child drops the whole node.
        /// </summary>
        public XElement CreateNodeIfBothNotBlank(string Node, XElement Value1, XElement Value2)
        {
            if (Value1 != null && Value2 != null)
                return new XElement(Node, Value1, Value2);
            else
                return null;
        }

        /// <summary>
        /// Moves each descendant that has no namespace into its parent's namespace and removes its
        /// xmlns attribute, so it is not serialised with xmlns="". Descendants are visited in
        /// document order, so a parent is renamed before its children, and they pick up the
        /// namespace it just received. The element passed in is not renamed itself.
        /// </summary>
        public void RemoveBlankXMLNS(XElement element)
        {
            foreach (XElement el in element.Descendants())
            {
                if (el.Name.NamespaceName == "")
                {
                    el.Attributes("xmlns").Remove();
                    el.Name = el.Parent.Name.Namespace + el.Name.LocalName;
                }
            }
        }

        /// <summary>
        /// These helpers turn flags into the text forms that carrier requests use.
        /// </summary>
        private protected string Get01FromTrueFalse(bool Submitted)
        {
            if (Submitted)
                return "1";
            else
                return "0";
        }

        private protected string GetYNFromTrueFalse(bool Submitted)
        {
            if (Submitted)
                return "Y";
            else
                return "N";
        }

        private protected string GetYesNoFromTrueFalse(bool Submitted)
        {
            if (Submitted)
                return "Yes";
            else
                return "No";
        }

        /// <summary>
        /// Case-insensitive: "yes" and "YES" give Y, and any other text gives N. Get01FromYesNo
        /// below matches only the exact "Yes", so "yes" gives 0 there.
        /// </summary>
        private protected string GetYNFromYesNo(string Submitted)
        {
            if (Submitted.ToUpper() == "YES")
                return "Y";
            else
                return "N";
        }

        private protected string Get01FromYesNo(string Submitted)
        {
            if (Submitted == "Yes")
                return "1";
            else
                return "0";
        }
        #endregion
    }
}
