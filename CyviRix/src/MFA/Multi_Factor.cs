/*
 * Obtains a carrier's multi-factor code from a remote pass-through service in two phases.
 * StartPassThrough builds a PassThroughRequest with CreateRequest and posts it once through
 * SendRequest, requiring the reply's Status to be "Request Sent". It then copies the returned
 * MFARequest_Id into that same request object and posts it repeatedly through
 * RepollPassThroughResponse, until a "Code Received" reply yields the code or the wait limit
 * passes. Each step logs to the file name given to the constructor. An empty string is returned
 * both for a rejected first reply and for a timeout.
 */
using System;
using System.Net;
using System.Windows;
using System.Runtime.Serialization.Json;
using RestSharp;

namespace CyviRix.MFA
{
    /// <summary>
    /// Sent as the JSON body of both calls. MFARequest_Id is Guid.Empty for the first send and is
    /// set from the service's reply before polling. BOTSubmission_Id stays Guid.Empty unless a
    /// current bot submission with a non-empty Id exists.
    /// </summary>
    public class PassThroughRequest
    {
        public Guid EndpointKey { get; set; }
        public bool CarrierMFARequest { get; set; }
        public Guid Agency_Id { get; set; }
        public Guid AgencyUser_Id { get; set; }
        public Guid CarrierRequested { get; set; }
        public int LeadId { get; set; }
        public Guid MFARequest_Id { get; set; }
        public Guid BOTSubmission_Id { get; set; }
    }

    /// <summary>
    /// Reply shape for both calls. Status drives StartPassThrough: "Request Sent" after the first
    /// call, then "User Has Not Replied" or "Code Received". MFACode is only read once Status is
    /// "Code Received".
    /// </summary>
    public class PassThroughResponse
    {
        public Guid MFARequest_Id { get; set; }
        public string MFACode { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// Uses Newtonsoft's default settings rather than Converter.Settings, so malformed text
        /// throws and member names match the properties case-insensitively.
        /// </summary>
        public static PassThroughResponse FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<PassThroughResponse>(json);
    }

    public class MultiFactorPassThrough
    {
        /// <summary>
        /// Static, so one key is shared by every instance; CreateRequest copies it into each
        /// request's EndpointKey.
        /// </summary>
        static readonly Guid endpointKey = new Guid("00000000-0000-0000-0000-000000000000");
        readonly string _logFileName = string.Empty;
        /// <summary>
        /// Limit compared against CF.ElapsedTime(startTime) before each polling attempt.
        /// </summary>
        readonly int maxWaitTimeSeconds = 360;

        public MultiFactorPassThrough(string logFileName)
        {
            _logFileName = logFileName;
        }

        public string StartPassThrough(Guid Carrier_Id, int leadId)
        {
            Logging.writeLog("Initiating MFA Request. LeadId = " + leadId.ToString()
                 + " and for CarrierId of " + Carrier_Id.ToString(), _logFileName);

            PassThroughRequest passThroughRequest = CreateRequest(Carrier_Id, leadId);

            Logging.writeLog("User MFA Preference at time of Request = " + CF.GetQuotingAgencyUser().MFA_Preference, _logFileName);
            Logging.writeLog("Sending MFA Request.", _logFileName);
            string passThroughResponseSerialise = SendRequest(passThroughRequest);
            Logging.writeLog("Response received = " + passThroughResponseSerialise, _logFileName);
            PassThroughResponse passThroughResponse = null;
            try
            {
                passThroughResponse = PassThroughResponse.FromJson(passThroughResponseSerialise);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error reading MFA response: " + e.Message, _logFileName);
            }
            // The service must answer "Request Sent"; any other status, or a body that
            // deserializes to null or cannot be read, ends the attempt before any polling.
            if (passThroughResponse == null || passThroughResponse.Status != "Request Sent")
            {
                Logging.writeLog("Response Status: " + passThroughResponse?.Status, _logFileName);
                return "";
            }
            
            Logging.writeLog(String.Format("Response MFARequest_Id: {0}", passThroughResponse.MFARequest_Id), _logFileName);

            // The polling body is the original request plus this id, so each poll names the
            // pending request to check.
            passThroughRequest.MFARequest_Id = passThroughResponse.MFARequest_Id;

            DateTime startTime = DateTime.Now;

            // A blank body or "User Has Not Replied" simply tries again; RepollPassThroughResponse
            // turns a non-200 reply into a blank body. A null parse or any other status is thrown
            // into the catch, logged with the raw body, and retried after an extra wait. Only
            // "Code Received" leaves the loop early.
            while (CF.ElapsedTime(startTime) < maxWaitTimeSeconds)
            {
                CF.WaitUsingTicks(5);

                string passThroughRepollJsonString = string.Empty;

                try
                {
                    passThroughRepollJsonString = RepollPassThroughResponse(passThroughRequest);
                    if (string.IsNullOrWhiteSpace(passThroughRepollJsonString)) continue;
                    passThroughResponse = PassThroughResponse.FromJson(passThroughRepollJsonString);
                    if (passThroughResponse == null) throw new Exception("Repoll Response was null");
                    else if (passThroughResponse.Status == "User Has Not Replied") continue;
                    else if (passThroughResponse.Status != "Code Received") throw new Exception(String.Format("MFA Repoll Response Received. Unexcepted Status Received. Status = {0} Request Id = {1}",
                        passThroughResponse.Status, passThroughResponse.MFARequest_Id));
                    else
                    {
                        Logging.writeLog("MFA Code received.", _logFileName);
                        // MFACode is returned as parsed, so a reply lacking that member yields
                        // null rather than "".
                        return passThroughResponse.MFACode;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error during MFA Repolling: " + e.Message, _logFileName);
                    Logging.writeLog("Repoll response json: " + passThroughRepollJsonString, _logFileName);
                    CF.WaitUsingTicks(10);
                    continue;
                }
            }

            // Assumes the user did not respond with the code in time.
            Logging.writeLog("User did not respond with MFA code within the time limit", _logFileName);
            // Callers get the same "" here as for a rejected first reply, so the two outcomes
            // cannot be told apart from the return value.
            return "";            
        }

        /// <summary>
        /// Returns the body only for HTTP 200 and "" otherwise, which the polling loop treats as no
        /// answer yet.
        /// </summary>
        string RepollPassThroughResponse(object mfaCodeRetrievalBody)
        {
           RestClient cl = new RestClient("https://api.belmero.com");

            RestRequest rr = new RestRequest("/RetrieveCarrierMFARequest", Method.POST);
            
            cl.Timeout = -1;


            rr.AddJsonBody(mfaCodeRetrievalBody);
            IRestResponse response = cl.Execute(rr);
            if (response != null && response.StatusCode == HttpStatusCode.OK) return response.Content;
            else return "";
        }

        /// <summary>
        /// Unlike RepollPassThroughResponse, this returns the body whatever the HTTP status.
        /// StartPassThrough logs it and relies on the Status check to reject error replies.
        /// </summary>
        string SendRequest(object jsonString)
        {
            RestClient cl = new RestClient("https://api.belmero.com");

            RestRequest rr = new RestRequest("/SendCarrierMFARequest", Method.POST);
            
            cl.Timeout = -1;
            
            rr.AddJsonBody(jsonString);
            IRestResponse response = cl.Execute(rr);

            return response.Content;
        }

        /// <summary>
        /// Agency and quoting user are read from shared state at call time, so the request reflects
        /// whoever is current when StartPassThrough runs.
        /// </summary>
        PassThroughRequest CreateRequest(Guid Carrier_Id, int leadId)
        {
            Logging.writeLog(String.Format("Initiating MFA Request. LeadId = {0} and for CarrierId of {1}", leadId, Carrier_Id), _logFileName);

            PassThroughRequest passThroughRequest = new PassThroughRequest
            {
                EndpointKey = endpointKey,
                CarrierMFARequest = true,
                Agency_Id = QRGlobals.agency.Agency_Id,
                AgencyUser_Id = CF.GetQuotingAgencyUser().AgencyUser_Id,
                CarrierRequested = Carrier_Id,
                LeadId = leadId,
            };

            if (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty)
                passThroughRequest.BOTSubmission_Id = QRGlobals.CurrentBotSubmission.Id;

            return passThroughRequest;
        }
    }
}
