// Stand-in: the tree holds no request format, address or reply format of this carrier's
// quoting service, so StartQuote records a zero quote that sends the agent to the carrier's web site.
using System;
using System.Collections.Generic;
using CyviRix.Automation;
using RestSharp;

namespace CyviRix
{
    class Service_Torrent_Flood : ServiceFloodCarrier
    {
        private readonly string carrier;
        private readonly FloodQuote fq;

        public override string CarrierName => carrier;
        public override Guid Carrier_Id => new Guid("9363e73f-eee4-4af1-b256-564fa85e711b");
        public override Guid Endpoint_Id => new Guid("0b6d8e3f-5a27-4c19-9e84-f3a1c7d25b90"); // id not in the tree: a new constant

        public Service_Torrent_Flood(Client C, HO H, Flood F, bool handsfree = false, string carrier = "Torrent", bool staging = false, FloodQuote fq = null) : base(C, H, F, handsfree)
        {
            this.carrier = carrier;
            this.fq = fq;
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

        /// <summary>
        /// The sectoken of fq.urlQuote cannot be renewed without the quoting service, so the link
        /// is left as saved and opened as it stands.
        /// </summary>
        public void RefreshSSOURL()
        {
            Logging.writeLog(CarrierName + " SSO link kept as saved: " + fq?.urlQuote, LogFileName);
        }
    }
}
