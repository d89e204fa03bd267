/*
 * Runs queued auto leads through carrier quoting with no user input. The start button handler
 * settles whether browsers get closed on timeout, then takes leads from the head of
 * lstAutoQueuedLeads one at a time. For each lead, RunAutoClient loads the client, property,
 * policy, autos and drivers, corrects the zip and effective date, and calls RunHFAutoClients once
 * for each carrier in the lead's site list, optionally inside a browser kill timer.
 * RunHFAutoClients stores the carrier's browser type in the shared browserType field and then
 * dispatches by carrier name to a wrapper that builds either a browser-driven Site_ object or a
 * Service_ object and calls StartQuote. QRGlobals.CancelQuoting is checked at the queue, carrier
 * and dispatch levels, and QRGlobals.HandsFreeRunning stays true for the whole run.
 */
using CyviRix;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Handles the start button: gates on terms agreement, settles the browser-kill option,
        /// drains the queue lead by lead, and in finally restores the buttons, resets the global
        /// run flags and refreshes the quote grids. Any exception thrown while quoting lands in the
        /// catch here, is logged to the HandsFree log, and stops the rest of the queue. That
        /// includes exceptions from the Service_ wrappers, which have no catch of their own.
        /// </summary>
        private void btnAutoStartHandsFree_Click(object sender, EventArgs e)
        {
            // Declining returns before any button is disabled or flag is set, so the form is left
            // exactly as it was.
            if (!AgreeToTermsAndConditionsAuto("Start Auto HF Quoting")) return;
            // The selected agent is cleared before a run.
            QRGlobals.SelectedAgent = null;
            // These three buttons are re-enabled in finally, so both a normal run and an exception
            // leave them usable again.
            btnExecuteAuto.Enabled = false;
            btnExecuteProperty.Enabled = false;
            btnStartHandsFree.Enabled = false;

            // HandsFree.xml in the site options folder holds the saved answer to the browser-kill
            // question under Options/HandsFreeIEKiller.
            string SiteOptions = Path.Combine(QRGlobals.SiteOptionsFolder, "HandsFree.xml");
            string handsFreeIEKiller = XMLClass.GetNodeValue(SiteOptions, "Options/HandsFreeIEKiller");
            // The prompt appears only when no answer is saved (empty or "NoFile") and the checkbox
            // is not already checked. A saved answer of any other value skips the prompt and
            // leaves chkAutoIEKiller as it is.
            if ((string.IsNullOrEmpty(handsFreeIEKiller) || handsFreeIEKiller == "NoFile") && !chkAutoIEKiller.Checked)
            {
                using (FormAnswerQuestion f = new FormAnswerQuestion(true)
                {
                    StartPosition = FormStartPosition.CenterParent
                })
                {
                    // The message shows QRGlobals.TimeoutLimit in minutes, the same limit
                    // RunAutoClient uses as the base for each kill timer.
                    f.txtMessage.Text = "When running a HandsFREE quote, quoting may be interrupted due to carrier site issues or undetected messages. In the event that quoting is interrupted, ALL open instances of browsers will be closed." +
                                        Environment.NewLine + Environment.NewLine +
                                        $"Do you want QuoteRUSH to close all Open browser windows after {QRGlobals.TimeoutLimit.TotalMinutes} Minutes?";

                    // "Yes" is preselected, so closing the dialog without changing the choice
                    // still yields "Yes".
                    f.selAnswer.SelectedItem = "Yes";
                    f.Height += 65;
                    f.TopMost = true;
                    f.ShowDialog(this);

                    // The answer is read back after the modal dialog closes. Only "Yes" checks
                    // chkAutoIEKiller, and RunAutoClient reads that box for each carrier to decide
                    // whether to start a browser kill timer.
                    handsFreeIEKiller = f.selAnswer.Text;
                    if (!string.IsNullOrEmpty(handsFreeIEKiller))
                    {
                        if (handsFreeIEKiller == "Yes") chkAutoIEKiller.Checked = true;
                        // When cbDefault is ticked, the answer is written to HandsFree.xml, and
                        // that saved value makes later runs skip this prompt.
                        if (f.cbDefault.Checked) XMLClass.SetNodeValue(SiteOptions, "Options/HandsFreeIEKiller", handsFreeIEKiller);
                    }
                }
            }

            try
            {
                btnAutoStartHandsFree.Text = "Working...";
                btnAutoStartHandsFree.Enabled = false;
                // CancelQuoting is cleared first so that a cancel left set from earlier does not
                // stop the new run immediately.
                QRGlobals.CancelQuoting = false;
                QRGlobals.HandsFreeRunning = true;

                // The loop always works on the head item and removes it only after a lead finishes
                // without cancellation. A lead cancelled mid-way therefore stays at the head of
                // the queue, unmarked on the server, for the next run.
                while (lstAutoQueuedLeads.Items.Count > 0 && !QRGlobals.CancelQuoting)
                {
                    //Run Hands Free here
                    string itemValue = lstAutoQueuedLeads.Items[0].ToString();
                    // Item text is expected as an id, a space, a dash and then other text, and the
                    // id is taken from everything before the character that precedes the dash. If
                    // there is no dash, IndexOf returns -1, Substring(0, -2) throws, and the catch
                    // below ends the run.
                    int indexOfDash = itemValue.IndexOf('-');
                    // For "12345 - Jane Doe" the dash is at index 6, so Substring(0, 5) gives
                    // "12345", and Trim drops any stray spaces.
                    string Id = itemValue.Substring(0, indexOfDash - 1).Trim();
                    // This call runs every carrier listed for the lead before it returns, so one
                    // queue entry may take several timeout periods.
                    RunAutoClient(Id);

                    if (!QRGlobals.CancelQuoting)
                    {
                        // The lead is reported done to the server, then moved from the queue to
                        // the completed list. All three steps are skipped if the cancel arrived
                        // while this lead was quoting.
                        QRFrontDoor.QRFrontDoorClient.SetAutoQueueStatus(Id);
                        lstAutoCompleted.Items.Add(itemValue);
                        lstAutoQueuedLeads.Items.RemoveAt(0);
                        // Lets the form process pending messages between leads, because this loop
                        // otherwise holds the UI thread for the whole run.
                        Application.DoEvents();
                    }
                }

                // This line is reached only after the queue drained without a cancel, so the list
                // is empty and gets refilled with whatever the server now reports as queued.
                if (!QRGlobals.CancelQuoting) FillAutoQueueList();
            }
            catch (Exception ex)
            {
                Logging.writeLog(ex.Message, "HandsFree");
            }
            finally
            {
                // Items remain after a cancel, after an exception, or after FillAutoQueueList
                // refilled the list. In any of those cases the button stays enabled and
                // highlighted so the run can be restarted, while an empty queue greys it out and
                // resets its label.
                if (lstAutoQueuedLeads.Items.Count > 0)
                {
                    btnAutoStartHandsFree.Enabled = true;
                    btnAutoStartHandsFree.BackColor = Color.DodgerBlue;
                    btnAutoStartHandsFree.ForeColor = Color.White;
                    btnAutoStartHandsFree.Font = new Font("Serif", 10, FontStyle.Bold);
                }
                else
                {
                    btnAutoStartHandsFree.Text = "Start HF Quoting";
                    btnAutoStartHandsFree.Enabled = false;
                    btnAutoStartHandsFree.BackColor = Color.Gainsboro;
                    btnAutoStartHandsFree.ForeColor = Color.DimGray;
                    btnAutoStartHandsFree.Font = new Font("Serif", 8, FontStyle.Regular);
                }

                btnExecuteAuto.Enabled = true;
                btnExecuteProperty.Enabled = true;
                btnStartHandsFree.Enabled = true;
                // Both globals are reset here so the next run and other quoting screens start with
                // cleared flags, even after an exception.
                QRGlobals.HandsFreeRunning = false;
                QRGlobals.CancelQuoting = false;
                // Refreshes both quote grids with an empty filter so the quotes saved during the
                // run become visible.
                PopulatePropertyQuotes("");
                PopulateAutoQuotes("");
                txtQRStatusAuto.Text = "All Tasks Complete";
            }
        }

        /// <summary>
        /// Reloads the queue from the server as plain string items, which the start handler then
        /// parses by the dash separator.
        /// </summary>
        private void FillAutoQueueList()
        {
            lstAutoQueuedLeads.DataSource = null;
            // Without an agency and a logged-in user, nothing is fetched or added.
            if (QRGlobals.agency != null && QRGlobals.User != null)
            {
                List<string> autoList = QRFrontDoor.QRFrontDoorClient.GetAutoQItems();
                foreach (string s in autoList)
                {
                    lstAutoQueuedLeads.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// Dispatches one carrier for one lead by an exact, case-sensitive name match. The
        /// browserType field is set first because the Site_ wrappers pass that field to their
        /// constructors. The wrappers' return values are discarded, and the method does nothing at
        /// all when CancelQuoting is already set.
        /// </summary>
        internal void RunHFAutoClients(string Carrier, Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            if (!QRGlobals.CancelQuoting)
            {
                browserType = CF.GetBrowserTypeForAuto(Carrier);

                switch (Carrier)
                {
                    case "AAA":
                        HandsFreeAutoAAA(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Allstate":
                        HandsFreeAutoAllstate(Client, H, AP, DriversList, AutosList);
                        break;
                    case "AssuranceAmerica":
                        HandsFreeAssuranceAmerica(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Auto Owners":
                        HandsFreeAutoOwners(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Bristol West":
                        HandsFreeAutoBristolWest(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Clearcover":
                        HandsFreeClearcover(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Dairyland":
                        HandsFreeAutoDairyland(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Fenix General":
                        HandsFreeFenixGeneral(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Gainsco":
                        HandsFreeAutoGainsco(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Kemper":
                        HandsFreeAutoKemper(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Mercury":
                        HandsFreeAutoMercury(Client, H, AP, DriversList, AutosList);
                        break;
                    case "National General":
                        HandsFreeAutoNationalGeneral(Client, H, AP, DriversList, AutosList);
                        break;
                    case "MideRix Group":
                        HandsFreeMideRix(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Progressive":
                        HandsFreeAutoProgressive(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Root":
                        HandsFreeRoot(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Safeco":
                        HandsFreeAutoSafeco(Client, H, AP, DriversList, AutosList);
                        break;
                    case "QuabeTo":
                        HandsFreeQuabeTo(Client, H, AP, DriversList, AutosList);
                        break;
                    case "The General":
                        HandsFreeTheGeneral(Client, H, AP, DriversList, AutosList);
                        break;
                    case "Travelers":
                        HandsFreeAutoTravelers(Client, H, AP, DriversList, AutosList);
                        break;
                    // A carrier with no hands-free wrapper does not throw. Instead, a zero-premium
                    // AutoQuote is recorded through AutoQuote.SetQuote with a message saying the
                    // carrier runs only as a standard quote.
                    default:
                        QRFrontDoor.AgencyUser CurrentAgencyUser = CF.GetQuotingAgencyUser();
                        // Logins are looked up by carrier, user email and upper-cased garage
                        // state. Here they only decide whether the agency's franchise service id
                        // goes on the quote, which happens when UserAccessList is "FRANCHISE".
                        QRFrontDoor.CarrierLoginInfo CarrierLogins = QRFrontDoor.LoginToolBox.GetCarrierLogins(Carrier, CurrentAgencyUser.EmailAddress, AP?.GarageState?.ToUpper(), false, "Auto");
                        // BotSubmission_Id is the current bot submission id when one exists with a
                        // non-empty id, otherwise Guid.Empty. PremiumText is zero formatted as
                        // currency in the current culture.
                        AutoQuote.SetQuote(new AutoQuote
                        {
                            User_Id = CurrentAgencyUser.Id,
                            AgencyUser_Id = CurrentAgencyUser.AgencyUser_Id,
                            Agency_Id = QRGlobals.agency.Agency_Id,
                            SiteName = Carrier,
                            AutoPolicy_Id = AP.Id,
                            BotSubmission_Id = QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
                            FranchiseService_Id = CarrierLogins?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
                            Vip = false,
                            VirtualBot = QRGlobals.IsVirtualBot,
                            ExecutionType = ExecutionType.Bot,
                            Premium = 0,
                            PremiumText = $"{0:C}"
                        },
                        $"Carrier {Carrier} is not set up to run in Hands Free. Carrier can be run as a Standard quote only.");
                        break;
                }
            }
        }

        /// <summary>
        /// Like every Service_ wrapper in this file except Mercury and MideRix, this one has no
        /// try/catch. A failure in StartQuote propagates through RunHFAutoClients and RunAutoClient
        /// to the start handler, which stops the whole queue.
        /// </summary>
        private string HandsFreeAssuranceAmerica(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            // Service_ objects take no form reference and no browserType, and they are not wrapped
            // in using.
            Service_AssuranceAmerica_Auto site = new Service_AssuranceAmerica_Auto(Client, H, AP, DriversList, AutosList, true, null, true);
            return site.StartQuote();
        }

        private string HandsFreeAutoAAA(Client client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            // Same shape as AssuranceAmerica, but with false as the last constructor argument.
            Service_AAA_Auto site = new Service_AAA_Auto(client, H, AP, DriversList, AutosList, true, null, false);
            string response = site.StartQuote();
            return response;

        }

        /// <summary>
        /// Site_ wrappers get this form and the shared browserType and run inside using, so the
        /// site is disposed even on error. On failure they return null, which ends only this
        /// carrier, and RunAutoClient then moves on to the next site.
        /// </summary>
        private string HandsFreeAutoAllstate(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            using (Site_Allstate_Auto site = new Site_Allstate_Auto(this, Client, H, AP, DriversList, AutosList, true, browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (Exception ex)
                {
                    // A pointer line goes to the HandsFree log, while the message and stack trace
                    // go to the site's own log file named by site.LogFileName.
                    Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                }
            }

            return null;

        }

        /// <summary>
        /// Same Site_ pattern as Allstate, with one extra trailing false argument to the
        /// constructor.
        /// </summary>
        private string HandsFreeAutoOwners(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            using (Site_AutoOwners_Auto site = new Site_AutoOwners_Auto(this, Client, H, AP, DriversList, AutosList, true, browserType, false))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                }
            }
            return null;
        }

        /// <summary>
        /// Same Site_ pattern: disposed by using, errors logged to both logs, null returned on
        /// failure.
        /// </summary>
        private string HandsFreeAutoBristolWest(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {

            using (Site_BristolWest_Auto site = new Site_BristolWest_Auto(this, Client, H, AP, DriversList, AutosList, true, browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                }
            }
            return null;
        }

        /// <summary>
        /// Service_ call with no local catch, so an error here ends the whole hands-free run.
        /// </summary>
        private string HandsFreeClearcover(Client client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            Service_Clearcover_Auto site = new Service_Clearcover_Auto(client, H, AP, DriversList, AutosList, true, null, false);
            return site.StartQuote();
        }

        /// <summary>
        /// Same Site_ pattern as the other browser-driven carriers.
        /// </summary>
        private string HandsFreeAutoDairyland(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            using (Site_Dairyland_Auto site = new Site_Dairyland_Auto(this, Client, H, AP, DriversList, AutosList, true, browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                }

            }

            return null;

        }

        /// <summary>
        /// Service_ call with no local catch, so an error propagates to the start handler.
        /// </summary>
        private string HandsFreeFenixGeneral(Client C, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            Service_Fenix_General_Auto site = new Service_Fenix_General_Auto(C, H, AP, DriversList, AutosList, true, null, false);
            string response = site.StartQuote();
            return response;
        }

        /// <summary>
        /// Same Site_ pattern; errors stay local to this carrier.
        /// </summary>
        private string HandsFreeAutoGainsco(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            using (Site_Gainsco_Auto site = new Site_Gainsco_Auto(this, Client, H, AP, DriversList, AutosList, true, browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                }

            }

            return null;
        }

        /// <summary>
        /// Same Site_ pattern; errors stay local to this carrier.
        /// </summary>
        private string HandsFreeAutoKemper(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            using (Site_Kemper_Auto site = new Site_Kemper_Auto(this, Client, H, AP, DriversList, AutosList, true, browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                }

            }

            return null;
        }

        private string HandsFreeAutoMercury(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            // Mercury and MideRix catch their own errors and return "" rather than null.
            // RunHFAutoClients ignores every return value, so the difference has no effect there.
            Service_Mercury_Auto site = new Service_Mercury_Auto(Client, H, AP, DriversList, AutosList, true, null);
            try
            {
                string response = site.StartQuote();
                return response;
            }
            catch (Exception ex)
            {
                // Errors go to the "QuoteRush" log rather than "HandsFree", and the message text
                // has no "HF" marker.
                Logging.writeLog("Error occurred in " + site.CarrierName + " and recorded to the " + site.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
            }

            return "";

        }

        /// <summary>
        /// Same Site_ pattern; errors stay local to this carrier.
        /// </summary>
        private string HandsFreeAutoNationalGeneral(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            using (Site_NationalGeneral_Auto site = new Site_NationalGeneral_Auto(this, Client, H, AP, DriversList, AutosList, true, browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                }

            }

            return null;
        }

        /// <summary>
        /// Same catch-and-return-"" shape as the Mercury wrapper, also logging to "QuoteRush".
        /// </summary>
        private string HandsFreeMideRix(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            Service_MideRix_Auto site = new Service_MideRix_Auto(Client, H, AP, DriversList, AutosList, true, null);
            try
            {
                string response = site.StartQuote();
                return response;

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + site.CarrierName + " and recorded to the " + site.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
            }

            return "";

        }

        /// <summary>
        /// Same Site_ pattern, with an extra false argument placed before browserType.
        /// </summary>
        private string HandsFreeAutoProgressive(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            using (Site_Progressive_Auto site = new Site_Progressive_Auto(this, Client, H, AP, DriversList, AutosList, true, false, browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                }

            }

            return null;

        }

        /// <summary>
        /// Service_ call with no local catch, so an error propagates to the start handler.
        /// </summary>
        private string HandsFreeRoot(Client C, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            Service_Root_Auto site = new Service_Root_Auto(C, H, AP, DriversList, AutosList, true, false);
            string response = site.StartQuote();
            return response;
        }

        /// <summary>
        /// Chooses between the browser-driven Safeco site and the Safeco service based on the
        /// garage state.
        /// </summary>
        private string HandsFreeAutoSafeco(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            // "FL" is used when the policy has no garage state. For example, an empty GarageState
            // passes "FL" to RunSafecoAutoUsingSite.
            string qrState = "FL";
            if (!string.IsNullOrEmpty(AP.GarageState))
            {
                qrState = AP.GarageState;
            }

            bool allowSiteRate = RunSafecoAutoUsingSite(qrState);
            if (allowSiteRate)
            {
                using (Site_Safeco_Auto site = new Site_Safeco_Auto(this, Client, H, AP, DriversList, AutosList, true, browserType))
                {
                    try
                    {
                        return site.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                    }

                }

                return null;

            }
            else
            {
                // The service path has no catch, so unlike the site path, a failure here stops the
                // whole queue.
                Service_Safeco_Auto serviceSite = new Service_Safeco_Auto(Client, H, AP, DriversList, AutosList, true);
                string response = serviceSite.StartQuote();
                return response;
            }

        }

        /// <summary>
        /// Service_ call with no local catch.
        /// </summary>
        private string HandsFreeQuabeTo(Client C, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            Service_QuabeTo_Auto site = new Service_QuabeTo_Auto(C, H, AP, DriversList, AutosList, true, false);
            string response = site.StartQuote();
            return response;
        }

        /// <summary>
        /// Service_ call with no local catch.
        /// </summary>
        private string HandsFreeTheGeneral(Client client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            Service_TheGeneral_Auto site = new Service_TheGeneral_Auto(client, H, AP, DriversList, AutosList, true, null, false);
            string response = site.StartQuote();
            return response;
        }

        /// <summary>
        /// Same Site_ pattern; errors stay local to this carrier.
        /// </summary>
        private string HandsFreeAutoTravelers(Client Client, HO H, AutoPolicy AP, List<Driver> DriversList, List<Auto> AutosList)
        {
            using (Site_Travelers_Auto site = new Site_Travelers_Auto(this, Client, H, AP, DriversList, AutosList, true, browserType))
            {
                try
                {
                    return site.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + site.CarrierName + " HF and recorded to the " + site.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Quotes one lead against each carrier in its server-side site list. The client data is
        /// loaded once, and the same Client, HO, AutoPolicy and lists objects are passed to every
        /// carrier, so any change one carrier makes to them is seen by the carriers that follow.
        /// </summary>
        private void RunAutoClient(string Id)
        {
            Client Client = QRFrontDoor.QRFrontDoorClient.GetClientById(CF.ConvertStringToInteger(Id));
            // The same numeric Id is used to look up both the client and the property.
            HO H = QRFrontDoor.QRFrontDoorClient.GetPropertyById(CF.ConvertStringToInteger(Id));
            // EPolicy is copied from the property to the client only when the property's flag is
            // set, and never in the other direction.
            if (H.EPolicy) Client.EPolicy = true;
            AutoPolicy AP = QRFrontDoor.QRFrontDoorClient.GetAutoPolicy(Client.Id);
            List<Auto> AutosList = QRFrontDoor.QRFrontDoorClient.GetAutosList(AP.Id);
            // The autos are fetched by policy id, while the drivers come from GetDriversList,
            // which takes no argument.
            List<Driver> DriversList = GetDriversList();

            // Domestic zips longer than five characters are cut to five, so "33101-1234" becomes
            // "33101", while international zips are left as they are.
            if (!Client.International && !string.IsNullOrEmpty(Client.Zip) && Client.Zip.Length > 5) Client.Zip = Client.Zip.Substring(0, 5);
            // An empty effective date also triggers the push to tomorrow.
            if (string.IsNullOrEmpty(AP.EffectiveDate) || CF.DateIsPastOrAfter5PM(AP.EffectiveDate))
            {
                //If effective date in the past or is today at or after 5pm, don't allow quote today, push date ahead 1 day.
                DateTime ActualEffdate = DateTime.Now.AddDays(1);

                //When the effective and expiration dates match, move both so renewals and new apps quote the same way.
                if (AP.EffectiveDate == AP.CurrentExpirationDate)
                {
                    AP.EffectiveDate = ActualEffdate.ToString("MM/dd/yyyy");
                    AP.CurrentExpirationDate = AP.EffectiveDate;
                }
                else AP.EffectiveDate = ActualEffdate.ToString("MM/dd/yyyy");
            }

            // The sites arrive as one '*'-separated string. "AAA*Root*" splits into "AAA", "Root"
            // and "", and empty pieces like the last one are skipped below.
            string sites = QRFrontDoor.QRFrontDoorClient.GetAutoQSitesList(Id);
            List<string> ListOfLeadToSites = sites.Split('*').ToList();

            foreach (string s in ListOfLeadToSites)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    // Cancel is checked before each carrier, so a cancel takes effect only after
                    // the current carrier returns.
                    if (QRGlobals.CancelQuoting) { break; }

                    // Blocks until CF.IsConnectedToInternet returns true, with no timeout, while
                    // pumping messages so the form keeps repainting. The label is written only
                    // when it differs, to avoid repeated redraws.
                    while (!CF.IsConnectedToInternet())
                    {
                        if (lblRemoteQuoteStatus.Text != "Waiting for Internet") lblRemoteQuoteStatus.Text = "Waiting for Internet";
                        Application.DoEvents();
                    }

                    lblRemoteQuoteStatus.Text = "Running " + s;
                    // Each carrier starts from the global timeout limit.
                    TimeSpan quotingTimeout = QRGlobals.TimeoutLimit;

                    // Carriers in MFAAutoCarrierList get six extra minutes, so a 10-minute limit
                    // becomes 16.
                    if (QRGlobals.MFAAutoCarrierList.Contains(s))
                        quotingTimeout += TimeSpan.FromMinutes(6);

                    // The kill timer exists only when chkAutoIEKiller is checked. A using
                    // statement accepts null and then disposes nothing, and when the timer does
                    // exist it is disposed once RunHFAutoClients returns or throws.
                    using (chkAutoIEKiller.Checked ? BrowserKiller.CreateBrowserKillTimer(quotingTimeout, CF.GetBrowserTypeForAuto(s)) : null)
                    {
                        RunHFAutoClients(s, Client, H, AP, DriversList, AutosList);
                    }

                    // The lead becomes "Quoted" after its first carrier attempt, whatever the
                    // outcome. Later carriers then see "Quoted", so the server update runs at most
                    // once per call.
                    if (Client.LeadStatus == "New Lead" || Client.LeadStatus == "Verified")
                    {
                        Client.LeadStatus = "Quoted";
                        QRFrontDoor.QRFrontDoorClient.UpdateStatus("Quoted", Client.Id.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Returns square footage times a per-grade multiplier, as a string. The multiplier is read
        /// from the Defaults file node named after the grade, with a built-in value used when that
        /// node is empty. For example, "2000" with Standard and no node gives 2000 × 115 = 230000,
        /// returned as "230000".
        /// </summary>
        private string GetCoverageBasedOnQualityGrade(string squareFeet, string qualityGrade)
        {
            string sqfMinusAlphachars = CF.GetNumbersOnly(squareFeet);
            string multiplier = "";

            switch (qualityGrade)
            {
                case "Economy":
                    multiplier = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults/Economy");
                    if (string.IsNullOrEmpty(multiplier)) multiplier = "105";
                    break;
                case "Standard":
                    multiplier = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults/Standard");
                    if (string.IsNullOrEmpty(multiplier)) multiplier = "115";
                    break;
                case "AboveAverage":
                    multiplier = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults/AboveAverage");
                    if (string.IsNullOrEmpty(multiplier)) multiplier = "130";
                    break;
                case "Custom":
                    multiplier = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults/Custom");
                    if (string.IsNullOrEmpty(multiplier)) multiplier = "175";
                    break;
                case "Premium":
                    multiplier = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults/Premium");
                    if (string.IsNullOrEmpty(multiplier)) multiplier = "215";
                    break;
            }

            // Both strings are parsed with the current culture, and the result is formatted back
            // with the current culture by ToString.
            double amount = Convert.ToDouble(sqfMinusAlphachars) * Convert.ToDouble(multiplier);
            return amount.ToString();
        }
    }
}
