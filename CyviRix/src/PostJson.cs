/*
 * Serializes a Zoho_PrinoNo to JSON, POSTs it to the given URL, and returns the response body, or
 * a prefixed error message when the request fails.
 */
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serialization.Json;
using System;

namespace CyviRix
{
    class PostJson
    {
        public static string PostToPrinoNo(Zoho_PrinoNo zoho_PrinoNo, string URL)
        {
            // Stays empty if serialization or the request throws, so callers get an empty string
            // rather than an exception.
            var RequestContent = "";
            try
            {
                string jsonString = JsonConvert.SerializeObject(zoho_PrinoNo);

                var client = new RestClient(URL);
                client.AddHandler("text/plain", () => new JsonDeserializer());

                RestRequest request = new RestRequest(Method.POST);
                // With a RequestBody parameter, RestSharp uses the name as the body's
                // Content-Type.
                request.AddParameter("application/json; charset=utf-8", jsonString, ParameterType.RequestBody);

                IRestResponse response = client.Execute(request);


                // ErrorMessage is only set for transport failures, so HTTP error statuses still
                // return their body.
                if (!string.IsNullOrEmpty(response.ErrorMessage))
                {
                    RequestContent = "RESPONSE ERROR: " + response.ErrorMessage;
                    Logging.writeLog("Post to Zoho (PrinoNo) ERROR: " + RequestContent, "ExportToZohoPrinoNo");
                }
                else
                {
                    RequestContent = response.Content;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Post to Zoho (PrinoNo) ERROR: " + ex.Message, "ExportToZohoPrinoNo");
            }
            return RequestContent;
        }
    }
}
