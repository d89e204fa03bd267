// Stand-in: the tree holds no request format, address or reply format of this carrier's
// quoting service, so StartQuote records a zero quote that sends the agent to the carrier's web site.
using System;
using System.Collections.Generic;
using CyviRix.Automation;
using RestSharp;

namespace CyviRix
{
    class Service_SouthernOak_Home : ServicePropertyCarrier
    {
        public override string CarrierName => "Southern Oak";
        public override Guid Carrier_Id => new Guid("a0fecd27-33b1-11ea-b9f6-000d3a7ae61a");
        public override Guid Endpoint_Id => new Guid("c6d4e9a2-71b3-4f58-a0c7-5e19f3b2d846"); // id not in the tree: a new constant

        public Service_SouthernOak_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool staging = false) : base(C, H, HandsFree, TreeNode)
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
    }
}
