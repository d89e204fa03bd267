/*
 * Web-service base for flood quotes. Translator seeds a fresh FloodQuote with agency, user, lead
 * and property ids. It stops with a zero quote when logins are missing on a hands-free run;
 * otherwise it loads carrier defaults before the carrier's own translation. Zero quotes and the
 * final quote are both built from FQ and saved through FloodQuote.SetQuote.
 */
using System;
using Newtonsoft.Json;
using RestSharp;

namespace CyviRix.Automation
{
    public abstract class ServiceFloodCarrier : ServiceCarrier
    {
        protected HO ho;
        protected Flood flood;

        /// <summary>
        /// FQ creates an empty quote on first use, so derived code can read it before Translator
        /// runs; Translator then replaces it.
        /// </summary>
        private FloodQuote _floodQuote;
        protected FloodQuote FQ
        {
            get
            {
                return _floodQuote ?? (_floodQuote = new FloodQuote());
            }
        }
        
        protected override QRFrontDoor.LineOfBusiness LOB
        {
            get { return CyviRix.EllaNia.LineOfBusiness.Flood; }
        }

        public override string LogFileName
        {
            get { return GetLogFileName(); }
        }

        protected override string QuotingState
        {
            get { return ho?.State; }
        }

        public ServiceFloodCarrier(Client C, HO H, Flood F, bool HandsFree = false) : base(C)
        {
            ho = H;
            flood = F;
            handsFree = HandsFree;
        }

        protected string fqMessages = "VIP Carrier Quote." + Environment.NewLine + Environment.NewLine;

        /// <summary>
        /// Strips dots from the carrier name and turns its spaces into underscores. For NameLast
        /// "Van Ro" and carrier "A.B. Ins" this gives HF_Van-Ro_AB_Ins_VIP_{logDateTime}. Trim
        /// drops underscores only at the ends.
        /// </summary>
        protected virtual string GetLogFileName()
        {
            return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(".", "").Replace(" ", "_") + "_VIP_" + logDateTime).Trim('_');
        }
        protected override bool Translator()
        {
            GetQuotingLogins();
            CyviRix.EllaNia.AgencyUser agencyUser = CF.GetQuotingAgencyUser();
            _floodQuote = new FloodQuote
            {
                User_Id = agencyUser.Id,
                AgencyUser_Id = agencyUser.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                SiteName = CarrierName,
                LogFileName = LogFileName,
                Lead_Id = client.Id,
                PropertyId = ho.Id,
                BotSubmission_Id = (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty) ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
                FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
                Vip = true,
                VirtualBot = QRGlobals.IsVirtualBot,
                ExecutionType = QRGlobals.SendToBotPressed ? ExecutionType.Bot : CF.GetExecutionType(),
                Premium = 0U,
                PremiumText = string.Format("{0:C}", 0)
            };

            // Missing logins stop only hands-free runs; interactive runs go on to the carrier
            // translator.
            if (LoginsAreEmpty() && handsFree)
            {
                CreateZeroQuote("Missing Login Credentials. Unable to quote at this time.", "", "", "");
                result = "Missing Login";
                return false;
            }
            else
            {
                CarrierDefaults = CyviRix.EllaNia.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
                GetDefaults();

                return CarrierSpecificTranslator();
            }
        }

        /// <summary>
        /// The shorter overloads forward to the four-argument version, passing empty strings for
        /// the parts not given.
        /// </summary>
        protected override void CreateZeroQuote(string ReasonForZeroQuote)
        {
            CreateZeroQuote(ReasonForZeroQuote, "", "", "");
        }

        protected override void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "")
        {
            CreateZeroQuote(ReasonForZeroQuote, PolicyID, Messages, "");
        }

        /// <summary>
        /// Built from FQ so it keeps the ids set in Translator, with premium, policy id, messages
        /// and URL replaced.
        /// </summary>
        protected void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "", string QuoteURL = "")
        {
            FloodQuote zeroQuote = new FloodQuote(FQ)
            {
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0),
                PolicyId = PolicyID,
                Messages = Messages,
                urlQuote = QuoteURL
            };
            FloodQuote.SetQuote(zeroQuote, ReasonForZeroQuote);
        }

        /// <summary>
        /// Messages is reset to fqMessages before saving. result keeps the lower of a numeric
        /// earlier result and FQ.Premium: "850" with a premium of 900 stays "850", "950" becomes
        /// "900", and non-numeric text becomes "900".
        /// </summary>
        protected override void CreateQuote()
        {
            FQ.Messages = fqMessages;
            FloodQuote.SetQuote(FQ, addDesc);
            if (CF.IsNumeric(result))
                result = CF.ConvertStringToDouble(result) < FQ.Premium
                    ? result
                    : string.Format("{0}", FQ.Premium);
            else
                result = string.Format("{0}", FQ.Premium);
        }
    }
}
