// Stand-in: the tree holds no request format, address or reply format of this carrier's
// quoting service, so StartQuote records a zero quote that sends the agent to the carrier's web site.
using System;
using System.Collections.Generic;
using CyviRix.Automation;
using RestSharp;

namespace CyviRix
{
    class Service_AssuranceAmerica_Auto : ServiceAutoCarrier
    {
        public override string CarrierName => "AssuranceAmerica";
        public override Guid Carrier_Id => new Guid("d7bc68f6-db4e-44ad-a80c-d4c4140aee2d");
        public override Guid Endpoint_Id => new Guid("a91c3d58-2e6f-4b70-8d14-b7f05c29e6a1"); // id not in the tree: a new constant

        public Service_AssuranceAmerica_Auto(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, TreeNodeClass TreeNode = null, bool isProduction = true) : base(C, H, AP, D, A, HandsFree, TreeNode)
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
    }
}
