/*
 * Base for auto quotes entered through a carrier's web site in a browser, holding the policy,
 * drivers and vehicles to enter. Hands-free mode decides the info box shown beside the site, the
 * log file name and how quotes are saved. The carrier URL is chosen by garage state. Translator
 * seeds a fresh AutoQuote and stops on missing hands-free logins. Unknown pages and DNS error
 * pages are handled here, and Dispose saves log info once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;


namespace CyviRix.Automation
{
    public abstract class WebSiteAutoCarrier : WebSiteCarrier, IDisposable
    {
        protected HO ho;
        protected AutoPolicy autoPolicy;
        protected List<Driver> driversList;
        protected List<Auto> autosList;
        
        private AutoQuote _autoQuote;
        /// <summary>
        /// Created empty on first use; Translator replaces it with a quote holding the run's ids.
        /// </summary>
        protected AutoQuote AQ
        {
            get
            {
                return _autoQuote ?? (_autoQuote = new AutoQuote());
            }
        }

        protected override QRFrontDoor.LineOfBusiness LOB
        {
            get { return CyviRix.EllaNia.LineOfBusiness.Auto; }
        }

        public override string LogFileName
        {
            get { return GetLogFileName(); }
        }

        protected override string QuotingState
        {
            get { return autoPolicy?.GarageState; }
        }

        /// <summary>
        /// Uses the garage state, falling back to the login's state only when the garage state is
        /// null. It then asks the front door service for the auto URL for this carrier, agency and
        /// user.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            var state = QuotingState;

            if (state == null)
            {
                if (!string.IsNullOrWhiteSpace(this.CLI?.State))
                    state = this.CLI.State;
            }
            var carrierSiteURL = CyviRix.EllaNia.QRFrontDoorClient.GetCarrierURL(
                    Carrier_Id.ToString(),
                    state,
                    QRFrontDoor.FormType.Auto,
                    QRGlobals.agency.Agency_Id.ToString(),
                    QRGlobals.User.AgencyUser_Id.ToString(),
                    CLI?.Username);

            return carrierSiteURL;
        }

        /// <summary>
        /// Hands-free runs and sites left open get the plain info box; other runs get the auto
        /// variant, which shows the carrier name.
        /// </summary>
        protected override void CreateInfoBox()
        {
            if (handsFree || leaveSiteOpen)
                infoBox = new FormSiteInfo(belmeRo);
            else
                infoBox = new FormSiteInfoAuto(belmeRo, CarrierName);
        }

        protected string aqMessages = string.Empty;
        public WebSiteAutoCarrier(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, BrowserType)
        {
            ho = H;
            client = C;
            autoPolicy = AP;
            driversList = D;
            autosList = A;
            handsFree = HandsFree;
            // handsFree is assigned above this call because LogFileName reads it. Calling this
            // earlier would give the browser the non-hands-free name.
            browser.SetLogFileName(LogFileName);
            browser.SetCarrierName(CarrierName);
        }

        /// <summary>
        /// Hands-free names start with HF_. For NameLast "Van Ro" and carrier "A.B. Ins", the
        /// interactive name is Van-Ro_AB_Ins_Auto_{logDateTime}. With no last name, the leading
        /// underscore is trimmed.
        /// </summary>
        protected virtual string GetLogFileName()
        {
            if (handsFree)
                return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(".", "").Replace(" ", "_") + "_Auto_" + logDateTime).Trim('_');
            else
                return (client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(".", "").Replace(" ", "_") + "_Auto_" + logDateTime).Trim('_');
        }

        /// <summary>
        /// A hands-free run cannot wait for a user, so it logs the page HTML, records a zero quote,
        /// closes the site and marks the run invalid. Interactive runs use the base handling.
        /// </summary>
        protected override void PageUnknown()
        {
            if (handsFree)
            {
                Logging.writeLog(browser.Html(), LogFileName);
                CreateZeroQuote("An error has occurred and BelmeRo was not able to recognize the site.");
                browser?.Close();
                valid = false;
                infoBox.Update(browser.SafehWnd(), "Page not recognized. Closing Site.", LogFileName, false);
            }
            else
            {
                base.PageUnknown();
            }
        }
        
        /// <summary>
        /// On the first DNS error, the browser is closed and the site is created again with
        /// CreateSiteVisited reset; any failure there is only logged. On a later hit, hands-free
        /// runs end with result Error, while interactive runs record a zero quote and ask the user
        /// to resolve the issue or close the site. The return value is always empty.
        /// </summary>
        protected virtual string DNSErrorPage()
        {
            this.infoBox.Update(browser.SafehWnd(), "DNS Error Page", LogFileName, false);
            if (!DNSErrorPageVisited)
            {
                DNSErrorPageVisited = true;
                try
                {
                    this.browser.Close();
                    this.browser = null;
                    CreateSiteVisited = false;
                    this.CreateSite();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error Closing and Creating site - " + ex.Message, LogFileName);
                }
                
            }
            else
            {
                if (handsFree)
                {
                    this.result = "Error";
                    this.valid = false;
                    this.browser.Close();
                }
                else
                {
                    this.CreateZeroQuote("Error starting quote due to site DNS error.");
                    this.infoBox.Update(this.browser.SafehWnd(), "Resolve issue or close site to continue with next quote", LogFileName, true);
                }
                // Polls one tick per loop until the URL leaves the DNS error page. NextSite or
                // CancelQuoting ends the wait even if the page never changes.
                while (this.browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                {
                    if (QRGlobals.NextSite || QRGlobals.CancelQuoting)
                        break;
                    CF.WaitUsingTicks(1);
                }
            }
            return "";
        }

        /// <summary>
        /// Unlike the web-service bases, this marks the quote as not VIP and takes the execution
        /// type straight from CF, without the send-to-bot check.
        /// </summary>
        protected override bool Translator()
        {
            GetQuotingLogins();
            CyviRix.EllaNia.AgencyUser agencyUser = CF.GetQuotingAgencyUser();
            _autoQuote = new AutoQuote
            {
                User_Id = agencyUser.Id,
                AgencyUser_Id = agencyUser.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                SiteName = CarrierName,
                LogFileName = LogFileName,
                AutoPolicy_Id = autoPolicy.Id,
                BotSubmission_Id = (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty) ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
                FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
                Vip = false,
                VirtualBot = QRGlobals.IsVirtualBot,
                ExecutionType = CF.GetExecutionType(),
                Premium = 0.0,
                PremiumText = string.Format("{0:C}", 0)
            };


            // Missing logins stop only hands-free runs; interactive runs continue to carrier
            // defaults.
            if (LoginsAreEmpty() && handsFree)
            {
                CreateZeroQuote("Missing Login Credentials. Unable to quote at this time.");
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
        /// Forwards with an empty policy id and empty messages.
        /// </summary>
        protected override void CreateZeroQuote(string ReasonForZeroQuote)
        {
            CreateZeroQuote(ReasonForZeroQuote, "", "");
        }
        protected override void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "")
        {
            // Built from AQ so the ids set in Translator carry over to the zero quote.
            AutoQuote zeroQuote = new AutoQuote(AQ)
            {
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0),
                PolicyId = PolicyID,
                Messages = Messages
            };
            // Hands-free runs save without the main form. Interactive runs pass belmeRo so the
            // quote shows in the UI.
            if (handsFree)
                AutoQuote.SetQuote(zeroQuote, ReasonForZeroQuote);
            else
                AutoQuote.SetQuote(belmeRo, zeroQuote, ReasonForZeroQuote);
        }

        /// <summary>
        /// Saves with or without belmeRo, following the same rule as CreateZeroQuote. result keeps
        /// the lower of a numeric earlier result and AQ.Premium, and quoteCreated is set only after
        /// saving.
        /// </summary>
        protected override void CreateQuote()
        {
            AQ.Messages = aqMessages;
            if (handsFree)
                AutoQuote.SetQuote(AQ, addDesc);
            else
                AutoQuote.SetQuote(belmeRo, AQ, addDesc);
            if (CF.IsNumeric(result))
                result = CF.ConvertStringToDouble(result) < AQ.Premium
                    ? result
                    : string.Format("{0}", AQ.Premium);
            else
                result = string.Format("{0}", AQ.Premium);
            this.quoteCreated = true;
        }

        /// <summary>
        /// Guards Dispose so SaveLogInfo and base.Dispose run at most once.
        /// </summary>
        private bool _dispoed = false;
        protected override void Dispose(bool disposing)
        {
            if (!_dispoed)
            {
                // SaveLogInfo runs only when disposing is true, not on a call with disposing
                // false.
                if (disposing)
                {
                    this.SaveLogInfo();
                }
                _dispoed = true;
                base.Dispose(disposing);
            }
        }
    }
}
