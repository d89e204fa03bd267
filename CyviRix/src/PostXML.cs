/*
 * Posts request bodies to remote services over HTTP and turns every outcome into a string instead
 * of throwing. SubmitTokenRequest and SubmitXMLToHeritage use RestSharp and prefix failures with
 * fixed markers, while SubmitXMLToWebService uses WebRequest, unescapes the reply and returns the
 * raw exception message on failure. CheckResponseForErrors can then be run on those strings: it
 * matches known failure wording, logs the first match under the site name and reports whether an
 * error was found. The only shared state is the static ByteData, which each SubmitXMLToWebService
 * call overwrites.
 */
using RestSharp;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace CyviRix
{
    internal class PostXML
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the process; it holds the UTF-8 bytes
        /// of the last XML posted and is read only to set ContentLength.
        /// </summary>
        private static byte[] ByteData { get; set; }

        /// <summary>
        /// Returns the body, a string starting "RESPONSE ERROR: " when RestSharp reports an error
        /// message, or one starting "BelmeRo Error: " on an exception. Only the exception case is
        /// logged.
        /// </summary>
        internal static string SubmitTokenRequest(string url, string data, string SiteName)
        {
            string response = "";

            try
            {
                var client = new RestClient(url);
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                // The body is sent verbatim, so data must already be form-encoded, e.g. "a=1&b=2";
                // nothing here encodes it.
                request.AddParameter("application/x-www-form-urlencoded", data, ParameterType.RequestBody);
                IRestResponse pResponse = client.Execute(request);
                //Check to see if there is an error message
                if (!String.IsNullOrEmpty(pResponse.ErrorMessage))
                    return "RESPONSE ERROR: " + pResponse.ErrorMessage;
                // Any status code that leaves ErrorMessage empty lands here, so the raw body is
                // returned without StatusCode being checked.
                response = pResponse.Content;
            }
            catch (Exception ex)
            {
                response = "BelmeRo Error: " + ex.Message;
                Logging.writeLog("Error getting Token: " + ex.Message, SiteName);
            }
            return response;
        }

        /// <summary>
        /// Posts strXML as text/xml and returns the unescaped response text, the exception message
        /// on failure, or an empty string if GetResponse yields null. Basic credentials are
        /// attached only when both User and Pass are non-empty.
        /// </summary>
        public static string SubmitXMLToWebService(string strXML, string WebServiceUrl, string SiteName, string User = "", string Pass = "")
        {
            try
            {
                PostXML.ByteData = Encoding.UTF8.GetBytes(strXML);
                WebResponse webResponse = null;
                WebRequest webRequest = WebRequest.Create(WebServiceUrl);
                webRequest.ContentType = "text/xml";
                // Length is the UTF-8 byte count, not the character count; e.g. "é" is one
                // character but two bytes.
                webRequest.ContentLength = (long)PostXML.ByteData.Length;
                webRequest.Method = "POST";

                if (!string.IsNullOrEmpty(User) && !string.IsNullOrEmpty(Pass))
                {
                    //Add Security for Basic Authentication
                    webRequest.Credentials = new NetworkCredential(User, Pass);
                }
                // The writer must be closed before GetResponse so the body is flushed and the
                // request stream finished.
                var requestWriter = new StreamWriter(webRequest.GetRequestStream());
                requestWriter.Write(strXML);
                requestWriter.Close();
                webResponse = webRequest.GetResponse();
                if (webResponse != null)
                {
                    StreamReader loResponseStream = new StreamReader(webResponse.GetResponseStream());
                    // &amp; is replaced last so "&amp;lt;" becomes "&lt;" rather than "<".
                    // Newlines are dropped as well.
                    string lcHtml = loResponseStream.ReadToEnd().ToString();
                    // This is to unescape the returned xml
                    lcHtml = lcHtml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("\n", "").Replace("&amp;", "&");
                    return lcHtml;
                }                
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Posting XML file: " + ex.Message, SiteName);
                // The raw message is returned so CheckResponseForErrors can match wording such as
                // "(401) Unauthorized" or "The operation has timed out".
                return ex.Message;
            }
            return "";
        }

        /// <summary>
        /// Sends XMLBody with a Bearer token and returns the body, or the same "RESPONSE ERROR: "
        /// and "BelmeRo Error: " strings as SubmitTokenRequest, logging only exceptions.
        /// </summary>
        internal static string SubmitXMLToHeritage(string XMLBody, string url, string SiteName, string Token)
        {
            string response = "";
            try
            {
                var client = new RestClient(url);
                client.AddHandler("application/xml", () => new RestSharp.Serialization.Json.JsonDeserializer());
                var request = new RestRequest(Method.POST);
                // Token is appended as given; an empty token still sends the header as "Bearer ".
                request.AddHeader("Authorization", "Bearer " + Token);
                request.AddParameter("application/xml; charset=utf-8", XMLBody, ParameterType.RequestBody);
                IRestResponse pResponse = client.Execute(request);
                //Check to see if there is an error message
                if (!String.IsNullOrEmpty(pResponse.ErrorMessage))
                    return "RESPONSE ERROR: " + pResponse.ErrorMessage;
                response = pResponse.Content;
            }
            catch (Exception ex)
            {
                response = "BelmeRo Error: " + ex.Message;
                Logging.writeLog("Error Posting XML file: " + ex.Message, SiteName);
            }
            return response; 
        }

        /// <summary>
        /// Returns true when Response contains one of the listed transport, HTTP status or
        /// connection failure phrases; null or empty input returns false. Matching is a
        /// case-sensitive substring search anywhere in the text, so a normal body that quotes one
        /// of these phrases is flagged too. Branches are tried in order and only the first match is
        /// logged, so each call writes at most one log line.
        /// </summary>
        internal static bool CheckResponseForErrors(string Response, string SiteName,bool HandsFree =true)
        {
            bool ErrorDetected = false;

            if(!string.IsNullOrEmpty(Response))
            { 
               if(Response.Contains("Could not establish trust relationship for the SSL/TLS"))
                {
                    Logging.writeLog("Web Service returned a security Error:  " + Response, SiteName); 
                    ErrorDetected = true;
                }
                else if (Response.Contains("Could not create SSL/TLS secure channel"))
                {
                    Logging.writeLog("Web Service returned a security Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }
                else if (Response.Contains("400 Bad Request"))
                {
                    Logging.writeLog("Web Service returned a Bad Request Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }
                else if (Response.Contains("(401) Unauthorized"))
                {
                    Logging.writeLog("Web Service returned an Unauthorized Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }
                else if (Response.Contains("(500) Internal Server Error") || Response.Contains("500 Internal Server Error"))
                {
                    Logging.writeLog("Web Service returned an Internal Server Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }
                else if (Response.Contains("(503) Server Unavailable"))
                {
                    Logging.writeLog("Web Service returned an Server Unavailable Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }
                else if (Response.Contains("The operation has timed out"))
                {
                    Logging.writeLog("Web Service operation as Timed Out.   Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }                 
                else if (Response.Contains("The underlying connection was closed"))
                {
                    Logging.writeLog("Web Service Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }
                else if (Response.Contains("The remote name could not be resolved"))
                {
                    Logging.writeLog("Web Service Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }
                else if (Response.Contains("Unable to connect to the remote server"))
                {
                    Logging.writeLog("Web Service Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }
                else if (Response.Contains("server returned an error"))
                {
                    Logging.writeLog("Web Service Error:  " + Response, SiteName);
                    ErrorDetected = true;
                }
            }

            return ErrorDetected;

        }

    }
}
