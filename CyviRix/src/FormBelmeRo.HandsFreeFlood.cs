/*
 * Runs hands-free flood quoting for one submission by loading the lead's client, property and
 * flood records, trimming their ZIP codes, then trying each listed carrier in order. Each carrier
 * waits for internet, may get a browser kill timer, and goes through RunHFFloodClients, which sets
 * the shared browserType field and picks a per-carrier helper. Helpers use either a browser Site_
 * class disposed by using, or an API Service_ class, and most of them catch and log their own
 * exceptions and return null. QRGlobals.CancelQuoting is checked before each carrier and again in
 * the dispatcher. Only the Flood line of business goes on to quote carriers.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        private void RunHandsFreeSubmission(QRFrontDoor.HandsFreeSubmission submission)
        {
            // The client ZIP is cut to its first five characters only for non-international
            // clients, so "123456789" becomes "12345" while a foreign postal code is left whole.
            Client client = QRFrontDoor.QRFrontDoorClient.GetClientById(submission.LeadId);
            if (!client.International)
            {
                if (!string.IsNullOrEmpty(client.Zip) && client.Zip.Length > 5)
                    client.Zip = client.Zip.Substring(0, 5);
            }
            bool tempVar = submission.LineOfBusiness == QRFrontDoor.LineOfBusiness.Flood;
            bool tempVar2 = submission.LineOfBusiness == QRFrontDoor.LineOfBusiness.Home;
            if (tempVar || tempVar2)
            {
                // The property ZIP is trimmed whatever the client's International flag, and for
                // Home as well as Flood.
                HO ho = QRFrontDoor.QRFrontDoorClient.GetPropertyById(submission.LeadId);
                if (!string.IsNullOrEmpty(ho.Zip) && ho.Zip.Length > 5)
                    ho.Zip = ho.Zip.Substring(0, 5);
                if (submission.LineOfBusiness == QRFrontDoor.LineOfBusiness.Flood)
                {
                    Flood flood = QRFrontDoor.QRFrontDoorClient.GetFloodById(submission.LeadId);
                    // Carriers run in the order the submission lists them, and null or empty names
                    // are skipped without touching the status label.
                    foreach (var carrier in submission.Carriers)
                    {
                        if (string.IsNullOrEmpty(carrier))
                            continue;
                        // Cancelling stops the remaining carriers, but a carrier already running
                        // is not interrupted from here.
                        if (QRGlobals.CancelQuoting == true)
                        {
                            break;
                        }

                        // Hold things here if there is no internet access
                        while (CF.IsConnectedToInternet() == false)
                        {
                            // Setting the label only when it differs avoids redrawing it on every
                            // pass. The loop has no delay, so it spins, pumping UI messages
                            // through DoEvents, until the connection check succeeds.
                            if (lblRemoteQuoteStatus.Text != "Waiting for Internet")
                                lblRemoteQuoteStatus.Text = "Waiting for Internet";
                            System.Windows.Forms.Application.DoEvents();
                        }

                        lblRemoteQuoteStatus.Text = "Running " + carrier;

                        // Carriers in the MFA flood list get six extra minutes, so a limit of 10
                        // minutes becomes 16.
                        TimeSpan criticalTimeout = QRGlobals.TimeoutLimit;
                        if (QRGlobals.MFAFloodCarrierList.Contains(carrier)) criticalTimeout += TimeSpan.FromMinutes(6);
                        // When the checkbox is off, the using statement receives null, which C#
                        // allows and disposes nothing. Otherwise the timer is disposed as soon as
                        // the carrier run returns or throws.
                        using (chkIEKiller.Checked ? Automation.BrowserKiller.CreateBrowserKillTimer(criticalTimeout, CF.GetBrowserTypeForFlood(carrier)) : null)
                        {
                            RunHFFloodClients(carrier, client, ho, flood);
                        }
                        // This runs after every carrier attempt, whether it produced a premium or
                        // failed. Because the in-memory status becomes "Quoted", UpdateStatus is
                        // sent at most once per submission, after the first carrier.
                        if (client.LeadStatus == "New Lead" || client.LeadStatus == "Verified")
                        {
                            client.LeadStatus = "Quoted";
                            QRFrontDoor.QRFrontDoorClient.UpdateStatus("Quoted", client.Id.ToString());
                        }
                    }

                }
            }
        }
        
        /// <summary>
        /// Results from the helpers are discarded here. browserType must be set before the switch
        /// because the Site_ constructors read it.
        /// </summary>
        internal void RunHFFloodClients(string Carrier, Client client, HO ho, Flood flood)
        {
            // This repeats the caller's cancel check so that a direct call also honours it.
            if (QRGlobals.CancelQuoting) return;

            browserType = CF.GetBrowserTypeForFlood(Carrier);

            // Several names can map to the same helper, for example the two ASI names and the
            // three Mirabex names.
            switch (Carrier)
            {
                case "Annex":
                    HandsFreeAnnexFlood(client, ho, flood);
                    break;
                case "American Strategic":
                case "ASI Flood":
                    HandsFreeASIFlood(client, ho, flood);
                    break;
                case "Flood Risk Solutions":
                    HandsFreeFloodRiskSolutions(client, ho, flood);
                    break;
                case "FloodPro":
                    HandsFreeFloodPro(client, ho, flood);
                    break;
                case "Neptune":
                    HandsFreeNeptune(client, ho, flood);
                    break;
                case "Rocket MGA":
                    HandsFreeRocketMGAFlood(client, ho, flood);
                    break;
                case "Torrent Flood":
                    // Plain "Torrent Flood" passes the literal "Torrent" as the carrier name,
                    // while the default branch passes the full name through.
                    HandsFreeTorrentFlood(client, ho, flood, "Torrent");
                    break;
                case "Tower Hill":
                    HandsFreeTowerHillFlood(client, ho, flood);
                    break;
                case "TypTap":
                    HandsFreeTypTapFlood(client, ho, flood);
                    break;
                case "Mirabex Flood":
                case "Mirabex Flood (NFIP)":
                case "Mirabex Flood (Hiscox)":
                    HandsFreeMirabexFlood(client, ho, flood, Carrier);
                    break;
                default:
                    // Any name containing "(Torrent)", for example "X (Torrent)", goes to the
                    // Torrent helper. Every other unknown name records a zero-premium quote
                    // carrying a message that the carrier runs as a Standard quote only.
                    if (!string.IsNullOrWhiteSpace(Carrier) && Carrier.Contains("(Torrent)"))
                    {
                        HandsFreeTorrentFlood(client, ho, flood, Carrier);
                    }
                    else
                    {
                        
                        QRFrontDoor.AgencyUser quotingAgencyUser = CF.GetQuotingAgencyUser();
                        // Logins are looked up by carrier name, the quoting user's email and the
                        // upper-cased property state, which stays null when the property or its
                        // state is null, for non-commercial Flood.
                        QRFrontDoor.CarrierLoginInfo carrierLoginInfo = QRFrontDoor.LoginToolBox.GetCarrierLogins(Carrier, quotingAgencyUser.EmailAddress, ho?.State?.ToUpper(), commercial:false, "Flood");
                        // BotSubmission_Id falls back to Guid.Empty when there is no current bot
                        // submission. FranchiseService_Id is filled only when the login's access
                        // list is "FRANCHISE". PremiumText formats zero as currency in the current
                        // culture.
                        FloodQuote.SetQuote(new FloodQuote()
                        {
                            User_Id = quotingAgencyUser.Id,
                            AgencyUser_Id = quotingAgencyUser.AgencyUser_Id,
                            Agency_Id = QRGlobals.agency.Agency_Id,
                            SiteName = Carrier,
                            Lead_Id = client.Id,
                            PropertyId = ho.Id,
                            BotSubmission_Id = QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != System.Guid.Empty ? QRGlobals.CurrentBotSubmission.Id : System.Guid.Empty,
                            FranchiseService_Id = carrierLoginInfo?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : System.Guid.Empty,
                            Vip = false,
                            VirtualBot = QRGlobals.IsVirtualBot,
                            ExecutionType = CF.GetExecutionType(),
                            Premium = 0,
                            PremiumText =  string.Format("{0:C}", 0)
                        }, $"Carrier {Carrier} is not set up to run in Hands Free. Carrier can be run as a Standard quote only.");
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Quotes through the Annex API service. The premium string is shown in a tray notification
        /// and returned. On error, a pointer line goes to the HandsFree log, the message and stack
        /// trace go to the carrier's own log, and the method returns null. The service is built
        /// outside the try, so constructor exceptions reach the caller.
        /// </summary>
        private string HandsFreeAnnexFlood(Client client, HO ho, Flood flood)
        {
            var service = new Service_Annex_Flood(client, ho, flood, true);
            try
            {
                string premium = service.StartQuote();
                DisplayVipQuoteTrayNotification("Annex", premium);
                return premium;
            }
            catch (System.Exception ex)
            {
                Logging.writeLog($"Error occurred in {service.CarrierName} API and recorded to the {service.LogFileName} Log File", "HandsFree");
                Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", service.LogFileName);
            }
            
            return null;
        }

        /// <summary>
        /// Quotes ASI through its browser site class, returning whatever StartQuote gives. Errors
        /// are logged to HandsFree and the site log, and null is returned after the site is
        /// disposed.
        /// </summary>
        private string HandsFreeASIFlood(Client client, HO ho, Flood flood)
        {
            using (Site_ASI_Flood site = new Site_ASI_Flood(this, client, ho, flood, HandsFree: true, BrowserType: browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (System.Exception ex)
                {
                    Logging.writeLog($"Error occurred in {site.CarrierName} HF and recorded to the {site.LogFileName} Log File", "HandsFree");
                    Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", site.LogFileName);
                }
                
            }

            return null;
        }

        private string HandsFreeFloodRiskSolutions(Client client, HO ho, Flood flood)
        {
            // When this returns false, NotImplementedException is thrown. It is not caught here,
            // so it leaves RunHFFloodClients and the carrier loop in RunHandsFreeSubmission.
            bool runVip = RunFloodRiskSolutionsUsingSite();
            if (runVip)
            {
                using (Site_FloodRiskSolutions_Flood site = new Site_FloodRiskSolutions_Flood(this, client, ho, flood, HandsFree: true, BrowserType: browserType))
                {
                    try
                    {
                        return site.StartQuote();
                    }
                    catch(System.Exception ex)
                    {
                        // Unlike the ASI and Mirabex site paths, the pointer line goes to the
                        // "BelmeRo" log rather than "HandsFree".
                        Logging.writeLog($"Error occurred in {site.CarrierName} and recorded to the {site.LogFileName} Log File", "BelmeRo");
                        Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", site.LogFileName);
                    }
                }
            }
            else
            {
                throw new System.NotImplementedException("Inheritance not implemented for VIP");
            }

            return null;
        }

      /// <summary>
      /// Quotes FloodPro through its browser site class with no tray notification, returning null
      /// after logging any exception.
      /// </summary>
      private string HandsFreeFloodPro(Client client, HO ho, Flood flood)
      {
          using (Site_FloodPro_Flood site = new Site_FloodPro_Flood(this, client, ho, flood, HandsFree: true, BrowserType: browserType))
          {
              try
              {
                  return site.StartQuote();
              }
              catch(System.Exception ex)
              {
                  Logging.writeLog($"Error occurred in {site.CarrierName} and recorded to the {site.LogFileName} Log File", "BelmeRo");
                  Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", site.LogFileName);
              }
          }

          return null;
      }

      /// <summary>
      /// Quotes Neptune through its API service, showing the returned premium in a tray
      /// notification before returning it. It logs and returns null on error.
      /// </summary>
      private string HandsFreeNeptune(Client client, HO ho, Flood flood)
      {
          var service = new Service_Neptune_Flood(client, ho, flood, true);
          try
          {
              string premium = service.StartQuote();
              DisplayVipQuoteTrayNotification( "Neptune", premium);
              return premium;
          }
          catch (System.Exception ex)
          {
              Logging.writeLog($"Error occurred in {service.CarrierName} API and recorded to the {service.LogFileName} Log File", "HandsFree");
              Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", service.LogFileName);
          }
          
          return null;
      }
      
        /// <summary>
        /// Quotes Rocket MGA through its API service, showing the premium in a tray notification
        /// under the name "Rocket MGA". It logs and returns null on error.
        /// </summary>
        private string HandsFreeRocketMGAFlood(Client client, HO ho, Flood flood)
        {
            var service = new Service_RocketMGA_Flood(client, ho, flood, true);
            try
            {
                string premium = service.StartQuote();
                DisplayVipQuoteTrayNotification("Rocket MGA", premium);
                return premium;
            }
            catch (System.Exception ex)
            {
                Logging.writeLog($"Error occurred in {service.CarrierName} API and recorded to the {service.LogFileName} Log File", "HandsFree");
                Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", service.LogFileName);
            }
            
            return null;
        }
        
        private string HandsFreeTowerHillFlood(Client client, HO ho, Flood flood)
        {
            // Tower Hill flood is quoted through the Tower Hill home site class, given the flood
            // record and a null TreeNode.
            using (Site_TowerHill_Home site = new Site_TowerHill_Home(this, client, ho, flood, HandsFree: true, TreeNode: null, BrowserType: browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (System.Exception ex)
                {
                    Logging.writeLog($"Error occurred in {site.CarrierName} and recorded to the {site.LogFileName} Log File", "BelmeRo");
                    Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", site.LogFileName);
                }
                
            }

            return null;
        }

        /// <summary>
        /// Quotes TypTap through its browser site class, returning StartQuote's result, or null
        /// after logging to the BelmeRo and site logs.
        /// </summary>
        private string HandsFreeTypTapFlood(Client client, HO ho, Flood flood)
        {
            using (Site_TypTap_Flood site = new Site_TypTap_Flood(this, client, ho, flood, HandsFree: true, BrowserType: browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (System.Exception ex)
                {
                    Logging.writeLog($"Error occurred in {site.CarrierName} and recorded to the {site.LogFileName} Log File", "BelmeRo");
                    Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", site.LogFileName);
                }
                
            }

            return null;
        }

        private string HandsFreeMirabexFlood(Client client, HO ho, Flood flood, string carrier)
        {
            // The site path or the API path is chosen per carrier name. The API path always
            // notifies as "Mirabex Flood", whichever of the three variants ran.
            bool runVip = RunMirabexFloodUsingSite(ho, client, carrier);

            if (runVip)
            {
                using (Site_Mirabex_Flood site = new Site_Mirabex_Flood(this, client, ho, flood, HandsFree: true, BrowserType: browserType))
                {
                    try
                    {
                        return site.StartQuote();
                    }
                    catch(System.Exception ex)
                    {
                        Logging.writeLog($"Error occurred in {site.CarrierName} HF and recorded to the {site.LogFileName} Log File", "HandsFree");
                        Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", site.LogFileName);
                    }
                }
            }
            else
            {
                // The API service receives the exact carrier variant name. The two false arguments
                // are passed positionally as the class defines them.
                var service = new Service_Mirabex_Flood(client, ho, flood, HandsFree: true, false, false, carrier);
                try
                {
                    string premium = service.StartQuote();
                    DisplayVipQuoteTrayNotification("Mirabex Flood", premium);
                    return premium;
                }
                catch (System.Exception ex)
                {
                    Logging.writeLog($"Error occurred in {service.CarrierName} API and recorded to the {service.LogFileName} Log File", "HandsFree");
                    Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", service.LogFileName);
                }
            }

            return null;
        }
        
        private string HandsFreeTorrentFlood(Client client, HO ho, Flood flood, string carrier)
        {
            // As with Mirabex, the site path or the API path is chosen per carrier name.
            bool runVip = RunTorrentFloodUsingSite(ho, client, carrier);

            if (runVip)
            {
                // The carrier name is passed so the site class can tell plain Torrent from the
                // "(Torrent)" variants.
                using (var site = new Site_Torrent_Flood(this, client, ho, flood, HandsFree: true, BrowserType: browserType, carrier))
                {
                    try
                    {
                        return site.StartQuote();
                    }
                    catch (System.Exception ex)
                    {
                        Logging.writeLog($"Error occurred in {site.CarrierName} HF and recorded to the {site.LogFileName} Log File", "HandsFree");
                        Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", site.LogFileName);
                    }
                }
            }
            else
            {
                // On the API path the tray notification always says "Torrent", whichever
                // Torrent-named carrier ran.
                var service = new Service_Torrent_Flood(client, ho, flood, handsfree: true, carrier, false, null);
                try
                {
                    string premium = service.StartQuote();
                    DisplayVipQuoteTrayNotification("Torrent", premium);
                    return premium;
                }
                catch (System.Exception ex)
                {
                    Logging.writeLog($"Error occurred in {service.CarrierName} API and recorded to the {service.LogFileName} Log File", "HandsFree");
                    Logging.writeLog($"ERROR - {ex.Message}{System.Environment.NewLine}{ex.StackTrace}", service.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Moves the selected entry in the flood site list one place up, which changes the order
        /// carriers are listed in.
        /// </summary>
        private void btnSiteUpFlood_Click(object sender, System.EventArgs e)
        {
            MoveSiteUpInListBox(lstSelectedSitesFlood);
        }

        /// <summary>
        /// Moves the selected entry in the flood site list one place down.
        /// </summary>
        private void btnSiteDownFlood_Click(object sender, System.EventArgs e)
        {
            MoveSiteDownInListBox(lstSelectedSitesFlood);
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose, and the base Form is
        /// always disposed afterward.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
