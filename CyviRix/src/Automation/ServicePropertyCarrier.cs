/*
 * Web-service base for home quotes, optionally tied to a tree node from an alternate hands-free
 * form. Translator logs how the run was started and seeds a fresh PropertyQuote. It stops on
 * missing hands-free logins or on underwriting violations; otherwise it loads carrier defaults and
 * runs the carrier's own translation. UnderwritingHardStopHit can ask an interactive user whether
 * to quote anyway. Quotes are saved through Quote.SetQuote against the HO record, and CreateQuote
 * adds a construction note for some condos and passes the premium to the tree node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using RestSharp;
using System.Windows.Forms;

namespace CyviRix.Automation
{
    public abstract class ServicePropertyCarrier : ServiceCarrier
    {
        protected HO ho;

        /// <summary>
        /// PQ creates an empty quote on first use; Translator replaces it with one holding the
        /// run's ids.
        /// </summary>
        private PropertyQuote _propertyQuote;
        /// <summary>
        /// May be null. When set, Translator logs that the run came from the alternate form, and
        /// CreateQuote passes it with the premium to SaveTreeNode.
        /// </summary>
        protected TreeNodeClass TN;

        protected abstract void GetCurrentCoverages();

        protected PropertyQuote PQ
        {
            get
            {
                return _propertyQuote ?? (_propertyQuote = new PropertyQuote());
            }
        }

        protected override QRFrontDoor.LineOfBusiness LOB
        {
            get { return CyviRix.EllaNia.LineOfBusiness.Home; }
        }

        public override string LogFileName
        {
            get { return GetLogFileName(); }
        }

        protected override string QuotingState
        {
            get { return ho?.State; }
        }

        public ServicePropertyCarrier(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C)
        {
            ho = H;
            handsFree = HandsFree;
            TN = TreeNode;
        }
        
        /// <summary>
        /// Starting text for PQ.Messages. CreateQuote assigns it and then may append the Superior
        /// construction note.
        /// </summary>
        protected string pqMessages = "VIP Carrier Quote." + Environment.NewLine + Environment.NewLine;

        protected virtual string GetLogFileName()
        {
            return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(".", "").Replace(" ", "_") + "_VIP_" + logDateTime).Trim('_');
        }
        protected override bool Translator()
        {
            if (TN != null)
                Logging.writeLog("Quote is running from Alt-HandsFree Form", LogFileName);

            if (ho.RCE)
                Logging.writeLog("User selected the option to Run Carrier's RCE.", LogFileName);
            
            GetQuotingLogins();
            CyviRix.EllaNia.AgencyUser agencyUser = CF.GetQuotingAgencyUser();
            _propertyQuote = new PropertyQuote
            {
                User_Id = agencyUser.Id,
                AgencyUser_Id = agencyUser.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                DatabaseName = QRGlobals.agency.DatabaseName,
                SiteName = CarrierName,
                LogFileName = LogFileName,
                Property_Id = ho.Id,
                FormType = CyviRix.EllaNia.QRFrontDoorExtensions.ToFormType(ho.FormType),
                BotSubmission_Id = (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty) ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
                FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
                Vip = true,
                VirtualBot = QRGlobals.IsVirtualBot,
                ExecutionType = QRGlobals.SendToBotPressed ? ExecutionType.Bot : CF.GetExecutionType(),
                Premium = 0U,
                PremiumText = string.Format("{0:C}", 0)
            };

            // The checks run in order: missing logins on a hands-free run, then underwriting
            // violations. Either one stops the run before carrier defaults are loaded.
            if (LoginsAreEmpty() && handsFree)
            {
                CreateZeroQuote("Missing Login Credentials. Unable to quote at this time.", "", "", "");
                result = "Missing Login";
                return false;
            }
            else if (UnderwritingHardStopHit())
            {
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
        /// Returns true only when the quote must stop; no violations gives false. With violations,
        /// an interactive user who answers Yes also gets false and the quote continues. Hands-free
        /// runs, or a No answer, record a zero quote listing the violations, set result to Risk
        /// Ineligible and clear valid.
        /// </summary>
        protected virtual bool UnderwritingHardStopHit()
        {
            List<string> ugViolations = CyviRix.EllaNia.QRFrontDoorClient.GetUGViolationsForLeadAndCarrier(
                QRGlobals.agency.Agency_Id.ToString(),
                client.Id,
                this.Carrier_Id.ToString());

            if (ugViolations.Count == 0)
                return false;

            Logging.writeLog("Risk does not meet underwriting guidelines.", LogFileName);
            string listViolations = string.Join(Environment.NewLine, ugViolations);
            Logging.writeLog($"List of Violations:{Environment.NewLine}" + listViolations, LogFileName);

            if (!handsFree)
            {
                // A top-most owner form keeps the prompt in front of other windows.
                var f = new Form() { TopMost = true };

                var messageResult = MessageBox.Show(f,
                    CarrierName + ": The following Underwriting Guidelines were not met." + Environment.NewLine
                    + Environment.NewLine
                    + listViolations + Environment.NewLine + Environment.NewLine
                    + @"Would you still like to run the quote?",

                    @"Underwriting Guideline Violations",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (messageResult == DialogResult.Yes)
                {
                    return false;
                }
            }

            // Built from PQ so it keeps the ids set earlier in Translator. Messages lists every
            // violation on its own line.
            PropertyQuote zeroQuote = new PropertyQuote(PQ)
            {
                Premium = 0,
                PremiumText = "0.00",
                Messages = listViolations + Environment.NewLine + Environment.NewLine + "No Quote created on carrier site."
            };

            // With one violation, the reason names it directly; with more, the reason points to
            // Messages. For ["Roof age"] the reason ends with "Roof age", while two violations
            // leave it generic.
            string ReasonForZeroQuote = "Risk does not meet underwriting guidelines. See Messages for full list of underwriting violations";

            if (ugViolations.Count == 1)
                ReasonForZeroQuote = "Risk does not meet underwriting guidelines. " + listViolations;

            Quote.SetQuote(ho, zeroQuote, "", ReasonForZeroQuote);

            result = "Risk Ineligible";
            valid = false;

            return true;
        }

        protected override void CreateZeroQuote(string ReasonForZeroQuote)
        {
            CreateZeroQuote(ReasonForZeroQuote, "", "", "");
        }

        protected override void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "")
        {
            CreateZeroQuote(ReasonForZeroQuote, PolicyID, Messages, "");
        }

        /// <summary>
        /// Same zero-quote shape as the flood base, but saved against ho with an empty description.
        /// </summary>
        protected void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "", string QuoteURL = "")
        {
            PropertyQuote zeroQuote = new PropertyQuote(PQ)
            {
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0),
                PolicyId = PolicyID,
                Messages = Messages,
                urlQuote = QuoteURL
            };
            Quote.SetQuote(ho, zeroQuote, "", ReasonForZeroQuote);
        }

        protected override void CreateQuote()
        {
            PQ.Messages = pqMessages;
            
            // A Superior condo needs at least 4 stories, or 5 for the three carrier names below;
            // fewer stories adds the proof note. With Stories "4", a listed carrier gets the note
            // and any other carrier does not.
            if (ho.Construction == "Superior" && ho.StructureType == "Condo")
            {
                int StoriesRequiredForSuperior = 4;

                if (CarrierName == "American Integrity" ||
                    CarrierName == "Universal PC" ||
                    CarrierName == "Citizens Policy Center")
                {
                    StoriesRequiredForSuperior = 5;
                }

                if (CF.ConvertStringToInteger(ho.Stories) < StoriesRequiredForSuperior)
                    PQ.Messages += "Carrier may require proof of Superior construction." + Environment.NewLine;
            }
            
            Quote.SetQuote(ho, PQ, addDesc, "");
            // result keeps the lower of a numeric earlier result and PQ.Premium; non-numeric text
            // is replaced by the premium.
            if (CF.IsNumeric(result))
                result = CF.ConvertStringToDouble(result) < PQ.Premium
                    ? result
                    : string.Format("{0}", PQ.Premium);
            else
                result = string.Format("{0}", PQ.Premium);

            // Runs after the quote is saved and receives the same premium that was stored.
            SaveTreeNode(TN, PQ.Premium);
        }
    }
}
