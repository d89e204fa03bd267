// Stand-in: the tree holds no request format, address or reply format of this carrier's
// quoting service, so StartQuote records a zero quote that sends the agent to the carrier's web site.
// GetMailingCountry, which the web site carrier calls, is not a stand-in.
using System;
using System.Collections.Generic;
using CyviRix.Automation;
using RestSharp;

namespace CyviRix.ASI
{
    class Service_Progressive_Home : ServicePropertyCarrier
    {
        public override string CarrierName => "Progressive";
        public override Guid Carrier_Id => new Guid("a0feda9e-33b1-11ea-b9f6-000d3a7ae61a");
        public override Guid Endpoint_Id => new Guid("7c3e9b15-a4d2-4f61-b8e7-2d0f6a95c4b3"); // id not in the tree: a new constant

        public Service_Progressive_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool staging = false) : base(C, H, HandsFree, TreeNode)
        {
        }

        protected override string GetSubmitURL()
        {
            return "";
        }

        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// No request is sent: the zero quote tells the agent to quote on the carrier's web site.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            Logging.writeLog(CarrierName + " quoting service is not available in this build.", LogFileName);
            CreateZeroQuote(CarrierName + " VIP quoting is not available. Please quote on the carrier's web site.");
            result = "VIP quoting not available";
            return false;
        }

        protected override string GetToken()
        {
            return "";
        }

        protected override string CreateRequestObject()
        {
            return "";
        }

        protected override RestClient CreateRestClient()
        {
            return new RestClient(GetSubmitURL());
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            return new RestRequest(Method.POST);
        }

        protected override void ParseForCarrierResults(string rContent)
        {
        }

        protected override void GetCurrentCoverages()
        {
        }

        /// <summary>
        /// The lead's country passes through, as Site_VYRD_Home.GetMailingCountry's default does
        /// (the countries it lists carry no target values).
        /// </summary>
        internal static string GetMailingCountry(string clientCountry)
        {
            return clientCountry;
        }
    }
}
