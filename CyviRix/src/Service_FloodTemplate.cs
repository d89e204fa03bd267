/*
 * Plugs into ServiceFloodCarrier as a flood carrier service built from a client, home policy and
 * flood record. It supplies the REST plumbing: a RestClient aimed at the URL from GetSubmitURL and
 * a POST request carrying the JSON request object. The carrier identity, URL, defaults,
 * request-building and result-parsing members throw NotImplementedException, and GetToken returns
 * an empty string.
 */
using RestSharp;
using System;
using CyviRix.Automation;

namespace CyviRix
{
    class Service_FloodTemplate : Automation.ServiceFloodCarrier
    {
        public Service_FloodTemplate(Client C, HO H, Flood F, bool HandsFree = false) : base(C, H, F)
        {

        }

        override public string CarrierName { get { throw new NotImplementedException(); } }
        override public Guid Carrier_Id { get { throw new NotImplementedException(); } }
        override public Guid Endpoint_Id { get { throw new NotImplementedException(); } }

        override protected string GetSubmitURL()
        {
            throw new NotImplementedException();
        }

        public override ServiceFormat GetServiceFormat()
        {
            throw new NotImplementedException();
        }

        override protected void GetDefaults()
        {
            throw new NotImplementedException();
        }

        override protected string CreateRequestObject()
        {
            throw new NotImplementedException();
        }

        override protected void ParseForCarrierResults(string rContent)
        {
            throw new NotImplementedException();
        }

        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }

        protected override string GetToken()
        {
            return "";
        }

        protected override RestClient CreateRestClient()
        {
            RestClient restClient = new RestClient(GetSubmitURL());
            return restClient;
        }

        /// <summary>
        /// The request object is sent as the raw JSON body; no resource path is set, so it posts to
        /// the client's base URL.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest restRequest = new RestRequest();
            restRequest.Method = Method.POST; //Depending on the API used, this may vary
            restRequest.AddHeader("Content-Type", "application/json");
            restRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return restRequest;
        }
    }
}
