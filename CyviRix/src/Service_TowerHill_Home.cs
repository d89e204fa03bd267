// Stand-in: the tree holds no request format, address or reply format of this carrier's
// quoting service, so StartQuote records a zero quote that sends the agent to the carrier's web site.
// GetIncreasedCoverageA, which the web site carrier calls, is not a stand-in.
using System;
using System.Collections.Generic;
using CyviRix.Automation;
using RestSharp;

namespace CyviRix
{
    class Service_TowerHill_Home : ServicePropertyCarrier
    {
        public override string CarrierName => "Tower Hill";
        public override Guid Carrier_Id => new Guid("a0fec7eb-33b1-11ea-b9f6-000d3a7ae61a");
        public override Guid Endpoint_Id => new Guid("e2a7f4c1-6b95-4d3e-8f0a-91c5b3d7e628"); // id not in the tree: a new constant

        public Service_TowerHill_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool secondRequest = false) : base(C, H, HandsFree, TreeNode)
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
        /// Raises Coverage A to a floor the way Site_PeoplesTrust_Home.GetIncreasedCoverageA does
        /// (no Tower Hill floor stands in the tree): 200000 in Palm Beach, Broward and Miami-dade,
        /// 100000 elsewhere; formType and windOnly do not change the floor.
        /// </summary>
        internal static string GetIncreasedCoverageA(string coverageA, string county, string formType, bool windOnly)
        {
            var iCovA = CF.ConvertStringToInteger(coverageA);
            switch (county)
            {
                case "Palm Beach":
                case "Broward":
                case "Miami-dade":
                    if (iCovA < 200000) return "200000";
                    break;
                default:
                    if (iCovA < 100000) return "100000";
                    break;
            }
            return coverageA;
        }
    }
}
