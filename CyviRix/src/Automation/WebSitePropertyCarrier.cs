/*
 * Base class for carrier sites that quote homeowner (Home line) risks through browser automation.
 * Translator runs first: it builds the shared PropertyQuote from agency, user and property data.
 * It then stops early on missing logins or underwriting violations, loads carrier defaults and
 * hands off to CarrierSpecificTranslator. CreateQuote saves PQ with its real premium, while the
 * zero-quote and hard-stop paths save a zero-premium copy of it with a reason. Hands-free runs
 * save and close without user interaction, and interactive runs go through the quote form and
 * message boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix.Automation
{
    public abstract class WebSitePropertyCarrier : WebSiteCarrier
    {
        #region Properties and Varibles
        /// <summary>
        /// Text that subclasses collect during a run; CreateQuote copies it into PQ.Messages before
        /// it appends its own notes.
        /// </summary>
        protected string pqMessages = string.Empty;
        protected bool IncreaseCoverageA = true;
        protected HO ho;
        private PropertyQuote _propertyQuote;
        /// <summary>
        /// Created lazily, so it is never null. Translator replaces it with a fully populated
        /// quote, and zero quotes are copied from it, so reads made before Translator see only
        /// default values.
        /// </summary>
        protected PropertyQuote PQ
        {
            get
            {
                if (_propertyQuote == null)
                {
                    _propertyQuote = new PropertyQuote();
                }
                return _propertyQuote;
            }
        }
        protected TreeNodeClass TN;

        private bool _dispoed = false;
        #endregion

        /// <summary>
        /// Runs after the base constructor, so browser must already exist by then; it is given this
        /// site's log file name and carrier name.
        /// </summary>
        public WebSitePropertyCarrier(FormQuoteRush quoteRush, Client C, HO H,  bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
                : base(quoteRush, C, BrowserType)
        {
            this.ho = H;
            handsFree = HandsFree;
            TN = TreeNode;

            this.browser.SetLogFileName(LogFileName);
            this.browser.SetCarrierName(CarrierName);
        }

        protected override LineOfBusiness LOB
        {
            get { return LineOfBusiness.Home; }
        }

        public override string LogFileName 
        { 
            get
            {
                return GetLogFileName();
            }
        }

        protected override string QuotingState
        {
            get { return ho?.State; }
        }

        protected override string GetCreateSiteURL()
        {
            // A blank FormType on the property becomes null instead of being converted. The state
            // falls back to the client's state only when the property has none.
            FormType? zFormType = string.IsNullOrWhiteSpace(ho?.FormType) ? (FormType?)null : ho.FormType.ToFormType();
            string zState = QuotingState;
            if (zState == null && !string.IsNullOrWhiteSpace(CLI?.State))
                zState = CLI.State;

            return QRFrontDoorClient.GetCarrierURL(Carrier_Id.ToString(), zState, zFormType, QRGlobals.agency.Agency_Id.ToString(),
                QRGlobals.User.AgencyUser_Id.ToString(), CLI?.Username);
        }

        /// <summary>
        /// Example: last name "Van Dyke" and carrier "X.Y Mutual" give "Van-Dyke_XY_Mutual_Home_"
        /// plus logDateTime, with an "HF_" prefix in hands-free mode. The outer Trim drops leading
        /// or trailing underscores, such as the one left when the last name is null.
        /// </summary>
        protected virtual string GetLogFileName()
        {
            if (handsFree)
                return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_" + CarrierName
                .Replace(".", "")
                .Replace(" ", "_") + "_Home_" + logDateTime).Trim(new char[] { '_' });
            else
                return (client?.NameLast?.Replace(" ", "-") + "_" + CarrierName
                .Replace(".", "")
                .Replace(" ", "_") + "_Home_" + logDateTime).Trim(new char[] { '_' });
        }

        #region Unique Property Error Pages
        protected override void PageUnknown()
        {
            // A hands-free run cannot wait for a user. So an unrecognized page is logged as raw
            // HTML, recorded as a zero quote, and the site is closed; interactive runs use the
            // base behavior.
            if (handsFree)
            {
                Logging.writeLog(browser.Html(), LogFileName);
                CreateZeroQuote("An error has occurred and QuoteRush was not able to recognize the site.");
                browser?.Close();
                valid = false;
                infoBox.Update(browser.SafehWnd(), "Page not recognized. Closing Site.", LogFileName, false);
            }
            else
            {
                base.PageUnknown();
            }
        } 
        #endregion

        #region Dns Error Page
        /// <summary>
        /// On the first visit the browser is closed and the site recreated once. On a second visit
        /// a zero quote is recorded, then the code polls every tick until the browser leaves the
        /// DNS error URL or quoting is cancelled or moved on to the next site.
        /// </summary>
        protected virtual string DNSErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "DNS Error Page", LogFileName, false);
            if (!DNSErrorPageVisited)
            {
                DNSErrorPageVisited = true;	// we only retry once after closing and restarting site
                try
                {
                    browser.Close();	// close browser on first error to attempt to fix the problem
                    browser = null;
                    CreateSiteVisited = false;
                    CreateSite();
                }
                catch (Exception Ex)
                {
                    Logging.writeLog("Error Closing and Creating site - " + Ex.Message, LogFileName);
                }
            }
            else
            {
                CreateZeroQuote("Error starting quote due to site DNS error.");
                if (handsFree)
                {
                    result = "Error";
                    valid = false;
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Resolve issue or close site to continue with next quote", LogFileName, true);
                }
                while (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }

            return "";
        }
        #endregion

        /// <summary>
        /// Order matters here: PQ is populated before any early exit, because CreateZeroQuote and
        /// the hard-stop path build their zero quotes by copying PQ.
        /// </summary>
        protected override bool Translator()
        {
            if (TN != null)
                Logging.writeLog("Quote is running from Alt-HandsFree Form", LogFileName);
            if (ho.RCE)
                Logging.writeLog("User selected the option to Run Carrier's RCE.", LogFileName);

            GetQuotingLogins();

            var zAgencyUser = CF.GetQuotingAgencyUser();

            this._propertyQuote = new PropertyQuote
            {
                User_Id = zAgencyUser.Id,
                AgencyUser_Id = zAgencyUser.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                DatabaseName = QRGlobals.agency.DatabaseName,
                SiteName = CarrierName,
                LogFileName = LogFileName,
                Property_Id = ho.Id,
                FormType = ho.FormType.ToFormType(),
                BotSubmission_Id = QRGlobals.CurrentBotSubmission == null ||
                    QRGlobals.CurrentBotSubmission.Id == Guid.Empty ? Guid.Empty : QRGlobals.CurrentBotSubmission.Id,
                FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
                Vip = false,
                VirtualBot = QRGlobals.IsVirtualBot,
                ExecutionType = CF.GetExecutionType(),
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0),
            };
            // Missing logins stop only hands-free runs; interactive runs continue past this check.
            if (LoginsAreEmpty() && handsFree)
            {
                CreateZeroQuote("Missing Login Credentials. Unable to quote at this time.");
                result = "Missing Login";
                return false;
            }

            // A true result means the risk has already been recorded as ineligible, so quoting
            // stops here.
            if (UnderwritingHardStopHit())
                return false;

            CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());

            GetDefaults();

            return CarrierSpecificTranslator();
        }

        /// <summary>
        /// Returns true only when quoting must stop. With no violations it returns false at once,
        /// and in interactive mode a Yes answer also returns false so the quote goes ahead anyway.
        /// Otherwise it saves a zero-premium copy of PQ that lists the violations in Messages, with
        /// result "Risk Ineligible".
        /// </summary>
        protected virtual bool UnderwritingHardStopHit()
        {
            var zViolations = QRFrontDoorClient.GetUGViolationsForLeadAndCarrier(QRGlobals.agency.Agency_Id.ToString(), client.Id, Carrier_Id.ToString());
            if (zViolations.Count == 0)
                return false;

            Logging.writeLog("Risk does not meet underwriting guidelines.", LogFileName);
            var violations = string.Join(Environment.NewLine, zViolations);
            Logging.writeLog("List of Violations:" + Environment.NewLine + violations, LogFileName);

            if (!handsFree)
            {
                var zResult = MessageBox.Show(new Form { TopMost = true },
                                           CarrierName + ": The following Underwriting Guidelines were not met."
                                           + Environment.NewLine + Environment.NewLine
                                           + violations + Environment.NewLine + Environment.NewLine
                                           + "Would you still like to run the quote?",
                                           "Underwriting Guideline Violations",
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Information);

                if (zResult == DialogResult.Yes)
                    return false;
            }

            var zPQ = new PropertyQuote(PQ)
            {
                Premium = 0,
                PremiumText = "0.00",
                Messages = violations + Environment.NewLine + Environment.NewLine + "No Quote created on carrier site.",
            };

            var za = "Risk does not meet underwriting guidelines. See Messages for full list of underwriting violations";
            // With a single violation, its text goes straight into the reason; with two or more,
            // the reason points to Messages for the full list.
            if (zViolations.Count == 1)
                za = "Risk does not meet underwriting guidelines. " + violations;

            Quote.SetQuote(ho, zPQ, "", za);

            result = "Risk Ineligible";
            valid = false;
            return true;
        }

        protected override void CreateZeroQuote(string ReasonForZeroQuote)
        {
            CreateZeroQuote(ReasonForZeroQuote, "", "");
        }

        protected override void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "")
        {
            // Works on a copy so the zero premium and the messages never overwrite the shared PQ.
            var zPQ = new PropertyQuote(PQ)
            {
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0),
                PolicyId = PolicyID,
                Messages = Messages,
            };
            if (handsFree)
                Quote.SetQuote(ho, zPQ, "", ReasonForZeroQuote);
            else
                Quote.SetQuote(quoteRush, ho, zPQ, "", ReasonForZeroQuote);
        }

        protected override void CreateQuote()
        {
            PQ.Messages = pqMessages;
            // Condos of Superior construction below a minimum story count get a proof warning. The
            // minimum is 4, or 5 for three named carriers. Example: Stories "3" against a minimum
            // of 4 appends the message; "6" does not.
            if (ho.Construction == "Superior" && ho.StructureType == "Condo")
            {
                int zMin = 4;
                if (CarrierName == "American Integrity" || CarrierName == "Universal PC" || 
                    CarrierName == "Citizens Policy Center") 
                    zMin = 5;

                if (CF.ConvertStringToInteger(ho.Stories) < zMin)
                    PQ.Messages += "Carrier may require proof of Superior construction." + Environment.NewLine;
            }

            if (handsFree)
                Quote.SetQuote(ho, this.PQ, addDesc, "");
            else
                Quote.SetQuote(quoteRush, ho, this.PQ, addDesc, "");

            // result keeps the lower of its current numeric value and the new premium. Example:
            // result "1200" with premium 1500 stays "1200", while premium 900 makes it "900". A
            // non-numeric result is replaced by the premium.
            if (CF.IsNumeric(result))
                result = CF.ConvertStringToDouble(result) < PQ.Premium ? result : string.Format("{0}", PQ.Premium);
            else
                result = string.Format("{0}", PQ.Premium);

            SaveTreeNode(TN, PQ.Premium);

            quoteCreated = true;
        }

        protected abstract void GetCurrentCoverages();
        #region IDisposable Support
        /// <summary>
        /// Guarded by its own flag, so SaveLogInfo runs at most once. Log saving happens only on an
        /// explicit Dispose, and that first call then chains to the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_dispoed)
            {
                if (disposing)
                {
                    SaveLogInfo();
                }

                _dispoed = true;
                base.Dispose(disposing);
            }
        }
        #endregion

        protected override void CreateInfoBox()
        {
            if (handsFree || leaveSiteOpen)
                infoBox = new FormSiteInfo(quoteRush, null);
            else
                infoBox = new FormSiteInfoHome(quoteRush, CarrierName);
        }
    }
}
