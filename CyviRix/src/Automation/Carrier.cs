/*
 * Base class for one carrier's quoting run. `Translator` collects logins and server-side defaults
 * before handing off to the subclass's `CarrierSpecificTranslator`. Log text builds up in a local
 * file named from the client and carrier. `SaveLogInfo` uploads that file with agency, user,
 * carrier and lead ids, and `SaveTreeNode` stores a finished premium in the results tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyviRix.EllaNia;
namespace CyviRix.Automation
{
    public abstract class Carrier
    {

        protected Client client;
        private string LogFileLocation => Path.Combine(QRGlobals.LoggingFolder, LogFileName + ".log");
        protected List<CarrierDefault> CarrierDefaults;
        /// <summary>
        /// Stamp taken from the current time once, when the object is constructed.
        /// </summary>
        protected string logDateTime = CF.GetNumbersOnly(DateTime.Now.ToString());
        protected bool handsFree = false;
        protected bool valid = false;
        protected string addDesc;
        protected string errors;
        protected string result = "";
        protected string wo;
        public CarrierLoginInfo CLI { get; set; }
        /// <summary>
        /// For client last name "Doe" and carrier "Foo Bar", this gives "Doe_Foo_Bar". With no
        /// client, "_Foo_Bar" is trimmed to "Foo_Bar".
        /// </summary>
        public virtual string LogFileName => (client?.NameLast + "_" + CarrierName.Replace(" ", "_")).Trim('_');
        protected virtual QRFrontDoor.LineOfBusiness LOB { get; set; }
        public abstract string CarrierName { get; }
        public abstract Guid Carrier_Id { get; }
        protected abstract string QuotingState { get; }
        protected virtual void ClearLogFile()
        {
            try
            {
                if (File.Exists(LogFileLocation)) File.Delete(LogFileLocation);
            }
            catch
            {
                // ignored
            }
        }
        protected abstract bool CarrierSpecificTranslator();
        protected abstract void GetDefaults();
        /// <summary>
        /// Logins count as missing when there is no login record or its username is blank.
        /// </summary>
        protected virtual bool LoginsAreEmpty()
        {
            return CLI == null || string.IsNullOrWhiteSpace(CLI.Username);
        }
        protected abstract void CreateZeroQuote(string ReasonForZeroQuote);
        protected abstract void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "",
            string Messages = "");
        protected abstract void CreateQuote();
        protected void LogClientInfo()
        {
            Logging.writeLog($"LEAD: {client.Id} - {client.NameFirst} {client.NameLast}", LogFileName);
        }
        /// <summary>
        /// Does nothing when no log file exists. Any failure, including a user id that is not a
        /// GUID, is ignored, and the local file is kept because deletion comes after the upload.
        /// </summary>
        protected void SaveLogInfo()
        {
            try
            {
                if (!File.Exists(LogFileLocation)) return;

                var user = Guid.Parse(CF.GetQuotingAgencyUserId());
                var log = new CarrierLog
                {
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AgencyUser_Id = user,
                    Carrier_Id = Carrier_Id,
                    Lead_Id = client?.Id ?? 0,
                    LineOfBusiness = LOB,
                    MachineName = QRGlobals.PCName,
                    EntryText = File.ReadAllText(LogFileLocation)
                };
                QRFrontDoorClient.UploadCarrierLog(log);
                // Master machines keep their local logs; all others delete the file once it has
                // been uploaded.
                if (!QRGlobals.IsQRMaster)
                    File.Delete(LogFileLocation);
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// Order matters: `CarrierDefaults` must be filled before `GetDefaults` runs so that
        /// overrides can read it. The subclass translator runs last and decides the result.
        /// </summary>
        protected virtual bool Translator()
        {
            GetQuotingLogins();
            CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
            GetDefaults();
            return CarrierSpecificTranslator();
        }
        /// <summary>
        /// Looks up logins under the selected agent's address in multi-user mode, and otherwise
        /// under the signed-in user's address. The state is upper-cased, or null when the subclass
        /// gives none.
        /// </summary>
        protected virtual void GetQuotingLogins()
        {
            var e = QRGlobals.User.EmailAddress;
            if (QRGlobals.MultiUser && QRGlobals.SelectedAgent != null) e = QRGlobals.SelectedAgent;
            // One carrier is stored under a longer login name than its `CarrierName`, so the
            // lookup uses that name instead.
            if (CarrierName == "Universal NA")
                CLI = LoginToolBox.GetCarrierLogins("Universal North America", e, QuotingState?.ToUpper(), handsFree);
            else
                CLI = LoginToolBox.GetCarrierLogins(CarrierName, e, QuotingState?.ToUpper(), handsFree);
        }

        /// <summary>
        /// A null node is ignored. Otherwise the premium, status 2 and a sortable local timestamp
        /// are set before the node is saved.
        /// </summary>
        protected void SaveTreeNode(TreeNodeClass tn, double premium)
        {
            if (tn != null)
            {
                tn.QuoteAmount = premium;
                tn.QuoteStatus = 2;
                tn.QuoteDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                QRFrontDoorClient.SaveToHandsFreeResultsTree(tn);
            }
        }
    }
}
