/*
 * Runs the auto and flood quoting passes for the carriers the user selected. Each pass walks the
 * selected-sites list in order and dispatches each carrier name to a helper. The helper builds
 * either a browser-driven Site_ controller or an API Service_ controller from the shared QRGlobals
 * client, home, policy, driver and vehicle data. After each carrier the pass logs, resets
 * QRGlobals.CLIId and unchecks that carrier in the available-carriers list. The browserType field
 * must be set for the carrier before its helper runs, because the Site_ constructors read it. Both
 * passes check QRGlobals.CancelQuoting before each carrier, and a pass that reaches the end
 * reloads saved quotes from QRFrontDoorClient and repopulates the quote display.
 */
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using CyviRix.EllaNia;
using RestSharp;
using RestSharp.Deserializers;
using SeleniumExtras.WaitHelpers;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using App = System.Windows.Forms.Application;
using ListBox = System.Windows.Forms.ListBox;
using MessageBox = System.Windows.Forms.MessageBox;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Threading.Timer;
using OpenQA.Selenium.Chrome;
using System.Diagnostics;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region Run Sites Auto
        /// <summary>
        /// Quotes every carrier in lstSelectedSitesAuto one after another on the calling thread.
        /// Auto helpers return their quoted minimum as text, which this method folds into a running
        /// smallest whole-number price. Returning early for cancel or pause skips the final quote
        /// reload, so the auto quote list is only refreshed when the loop runs to the end.
        /// </summary>
        private void RunSitesAuto()
        {
            Logging.writeLog("Entering Run Sites Auto", "QuoteRush");
            // Keeps the pause dialog from appearing before the first carrier; it only shows
            // between carriers.
            bool firstSite = true;
            QRGlobals.NextSite = false;
            QRGlobals.CancelQuoting = false;
            // Reset to an empty string at the top of every iteration, so this starting value is
            // never parsed.
            string minimum = "0";
            // Sentinel above any expected premium, so the first positive parsed minimum always
            // replaces it.
            int minNum = 99999;
            int newMinNum = 0;
            // Built once before the loop; every carrier helper receives this same list instance.
            List<Driver> driversList = GetDriversList();
            // Copied with ToList, so the loop walks a fixed snapshot even if the ListBox items
            // change during the run.
            List<string> carrierList = lstSelectedSitesAuto.Items.Cast<string>().ToList();

            foreach (string site in carrierList)
            { 
                // Checked only between carriers, so a carrier already running is not interrupted;
                // the cancel also skips the final reload of auto quotes.
                if (QRGlobals.CancelQuoting)
                {
                    txtQRStatusAuto.Text = "Quoting Cancelled";
                    return;
                }

                if (firstSite == false)
                {
                    // Without the checkbox, carriers run back to back with no prompt.
                    if (chkPauseBetweenAutoQuotes.Checked == true)
                    {
                        //Show the Pause/Cancel form
                        FormPauseQuoting formPauseQuoting = new FormPauseQuoting()
                        {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        using FormPauseQuoting form = formPauseQuoting;
                        var dr = form.ShowDialog(this);
                        // The choice is read from the dialog's radio button, not from its
                        // DialogResult, so closing the dialog any other way continues the run.
                        if (form.rbCancel.Checked == true)
                        {
                            // Returning here stops the remaining carriers and skips the quote
                            // reload at the end of the method.
                            txtQRStatusAuto.Text = "Quoting Stopped";
                            Logging.writeLog("Quoting Cancelled", "QuoteRush");
                            return;
                        }
                    }
                }

                // Cleared only after the pause check, so the check is skipped for the first
                // carrier alone.
                firstSite = false;
                string site2 = site;
                QRGlobals.NextSite = false;
                // Refills the driver list from QRGlobals.DriversList only when it is empty; each
                // entry reads "Id - First Last", for example "12 - Ann Lee".
                if (lstDrivers.Items.Count == 0)
                {
                    lstDrivers.Items.Clear();
                    for (int x = 0; x < QRGlobals.DriversList.Count; x++)
                        lstDrivers.Items.Add(QRGlobals.DriversList[x].Id.ToString() + " - " + QRGlobals.DriversList[x].NameFirst + " " + QRGlobals.DriversList[x].NameLast);
                }
                // Reset before and after each carrier so one carrier's value never reaches the
                // next.
                QRGlobals.CLIId = -1;
                // Cleared so a carrier that throws, or a name with no case below, does not reuse
                // the previous carrier's price.
                minimum = "";
                try
                {
                    // Get browser type for this carrier
                    browserType = CF.GetBrowserTypeForAuto(site2);
                    Logging.writeLog("Starting " + site2, "QuoteRush");
                    txtQRStatusAuto.Text = "Starting " + site2;

                    //if each site HAS an Auto Execute method
                    switch (site2)
                    {
                        case "AAA":
                            minimum = executeAutoAAA(driversList);
                            break;
                        case "Allstate":
                            minimum = executeAutoAllstate(driversList);
                            break;
                        case "AssuranceAmerica":
                            minimum = executeAssuranceAmerica(driversList);
                            break;
                        case "Auto Owners":
                            minimum = executeAutoOwners(driversList);
                            break;
                        case "Bristol West":
                            minimum = executeBristolWest(driversList);
                            break;
                        case "Clearcover":
                            minimum = executeClearcover(driversList);
                            break;
                        case "Dairyland":
                            minimum = executeDairyland(driversList);
                            break;
                        case "Fenix General":
                            minimum = executeFenixGeneral(driversList);
                            break;
                        case "Gainsco":
                            minimum = executeGainsco(driversList);
                            break;
                        case "Kemper":
                            minimum = executeKemper(driversList);
                            break;
                        case "Mercury":
                            minimum = executeMercury(driversList);
                            break;
                        case "National General":
                            minimum = executeAutoNationalGeneral(driversList);
                            break;
                        case "MideRix Group":
                            minimum = executeMideRix(driversList);
                            break;
                        case "Progressive":
                            minimum = executeProgressive(driversList);
                            break;
                        case "Root":
                            minimum = executeRoot(driversList);
                            break;
                        case "Safeco":
                            minimum = executeAutoSafeco(driversList);
                            break;
                        case "QuabeTo":
                            minimum = executeQuabeTo(driversList);
                            break;
                        case "The General":
                            minimum = executeTheGeneral(driversList);
                            break;
                        case "Travelers":
                            minimum = executeTravelers(driversList);
                            break;
                    }

                    // Reached whenever no exception escaped, including when the switch matched
                    // nothing.
                    txtQRStatusAuto.Text = "Quote Complete";

                }
                catch (Exception ex)
                {
                    // Catches exceptions from helpers that have no try/catch of their own (the
                    // Service_ helpers without one and the Safeco service path) and from
                    // GetBrowserTypeForAuto; the loop then moves on to the next carrier.
                    txtQRStatusAuto.Text = "Error Quoting";
                    Logging.writeLog("ERROR: " + site2 + Environment.NewLine + ex.Message, "QuoteRush");
                }

                #region Set Min Price
                // Null or empty results, including Allstate's null on failure, skip the price
                // update entirely.
                if (!string.IsNullOrEmpty(minimum))
                {
                    try
                    {
                        // Any failure in the parse chain is swallowed by the empty catch, leaving
                        // minNum as it was. Example: with minNum 99999, a result of 1235 lowers it
                        // to 1235; a later 1400 or 0 leaves it at 1235.
                        newMinNum = CF.ConvertStringToInteger(CF.RoundUpToNextWholeNumber(CF.GetNumbersAndDecimalOnly(minimum)));
                        if ((newMinNum > 0) && (newMinNum < minNum))
                            minNum = newMinNum;
                    }
                    catch { }
                }
                #endregion

                QRGlobals.CLIId = -1;
                Logging.writeLog("Finished " + site2, "QuoteRush");

                // Promotes the lead only from "New Lead" or "Verified"; any other status is left
                // alone. After the first carrier the status is already "Quoted", so later carriers
                // skip this block.
                if (cboStatus.Text == "New Lead" || cboStatus.Text == "Verified")
                {
                    //If completion of the quote only
                    cboStatus.Text = "Quoted";
                    cboStatus.Refresh();
                    // Keeps the in-memory client, the combo box and the server status (via
                    // UpdateStatus) in step.
                    QRGlobals.client.LeadStatus = cboStatus.Text;
                    CyviRix.EllaNia.QRFrontDoorClient.UpdateStatus("Quoted", QRGlobals.client.Id.ToString());
                }

                //Uncheck carrier so we will not run it again.
                foreach (int i in clbAutoAvailableCarriers.CheckedIndices)
                {
                    // Matched by display text against the dispatched name; break leaves the
                    // CheckedIndices loop right after the check state changes, so enumeration does
                    // not continue over the altered collection.
                    if (clbAutoAvailableCarriers.Items[i].ToString() == site2)
                    {
                        Logging.writeLog("Unchecking " + clbAutoAvailableCarriers.Items[i].ToString());
                        clbAutoAvailableCarriers.SetItemCheckState(i, CheckState.Unchecked);
                        // Lets the form process pending messages, such as a repaint or a cancel
                        // click, before the half-second wait.
                        Application.DoEvents();
                        CF.WaitUsingTicks(0.5);
                        Logging.writeLog("Unchecked " + clbAutoAvailableCarriers.Items[i].ToString());
                        break;
                    }
                }
            }

            // Auto quotes are fetched by the auto policy id, while the flood pass fetches by
            // client id.
            QRGlobals.AutoQuoteList = CyviRix.EllaNia.QRFrontDoorClient.GetAutoQuotes(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id);
            PopulateAutoQuotes();
            txtQRStatusAuto.Text = "All Tasks Complete";
            Logging.writeLog("Leaving runSites");
        }

        /// <summary>
        /// Builds the AssuranceAmerica API controller and picks production or non-production for
        /// it. There is no try/catch, so a failure propagates to RunSitesAuto's catch and the tray
        /// notification is skipped.
        /// </summary>
        private string executeAssuranceAmerica(List<Driver> driversList)
        {
            //These agencies use the prod site only when a production quote is requested..all others use the prod site
            bool isProduction = false;
            // Only these two agency ids depend on the testing menu item; for every other agency
            // isProduction ends up true.
            if (QRGlobals.agency.QRId.Equals("QR335356264448") || QRGlobals.agency.QRId.Equals("QR6243778160"))
            {
                if (mnuCarrierTestingAssuranceAmericaProductionQuote.Checked == true)
                    isProduction = true;
            } else
                isProduction = true;

            // Service_ controllers get no form reference; results reach the user through the tray
            // notification below.
            Service_AssuranceAmerica_Auto cntrl = new(QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, null, isProduction);
            string minimum = cntrl.StartQuote();
            DisplayVipQuoteTrayNotification("AssuranceAmerica", minimum);
            return minimum;
        }
        /// <summary>
        /// API helper with the same shape as AssuranceAmerica but with a fixed final false
        /// argument; exceptions propagate to RunSitesAuto.
        /// </summary>
        private string executeAutoAAA(List<Driver> driversList)
        {
            Service_AAA_Auto cntrl = new(QRGlobals.client, QRGlobals.ho, 
                                        QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, null, false);
            string minimum = cntrl.StartQuote();
            DisplayVipQuoteTrayNotification("AAA", minimum);
            return minimum;
        }

        /// <summary>
        /// Browser-driven helper; the using declaration disposes the controller after either the
        /// return or the catch. A failure writes a one-line pointer to the QuoteRush log and the
        /// message and stack trace to the controller's own log. This helper alone returns null on
        /// failure, which RunSitesAuto treats the same as an empty string.
        /// </summary>
        private string executeAutoAllstate(List<Driver> driversList)
        {
            using Site_Allstate_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho, 
                                                QRGlobals.autoPolicy, driversList, QRGlobals.AutosList,false, browserType);

            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return null;
        }

        /// <summary>
        /// Same browser pattern, with an extra trailing false argument; returns an empty string on
        /// failure.
        /// </summary>
        private string executeAutoOwners(List<Driver> driversList)
        {
            using Site_AutoOwners_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy, 
                                        driversList, QRGlobals.AutosList, false, browserType, false);

            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }
        /// <summary>
        /// Browser-driven Bristol West quote; a failure is logged to the controller's log and
        /// yields an empty string.
        /// </summary>
        private string executeBristolWest(List<Driver> driversList)
        {
            using Site_BristolWest_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho, 
                                    QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, browserType);

            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }
        
        /// <summary>
        /// Browser-driven Dairyland quote with the standard catch-and-log handling and an
        /// empty-string fallback.
        /// </summary>
        private string executeDairyland(List<Driver> driversList)
        {
            using Site_Dairyland_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho,
                QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, browserType);

            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }

        /// <summary>
        /// API helper with no catch, so errors surface in RunSitesAuto and no notification is
        /// shown.
        /// </summary>
        private string executeFenixGeneral(List<Driver> driversList)
        {
            Service_Fenix_General_Auto cntrl = new(QRGlobals.client, QRGlobals.ho, 
                                        QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, null, false);
            string minimum = cntrl.StartQuote();
            DisplayVipQuoteTrayNotification("Fenix General", minimum);
            return minimum;
        }
        /// <summary>
        /// Browser-driven Gainsco quote; on failure it logs and returns an empty string.
        /// </summary>
        private string executeGainsco(List<Driver> driversList)
        {
            using Site_Gainsco_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho, 
                                    QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, browserType);

            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }
        /// <summary>
        /// Browser-driven Kemper quote; on failure it logs and returns an empty string.
        /// </summary>
        private string executeKemper(List<Driver> driversList)
        {
            using Site_Kemper_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy,
                                        driversList, QRGlobals.AutosList, false, browserType);

            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }
        
        
        /// <summary>
        /// Unlike the other Service_ helpers, this one catches and logs its own errors and shows no
        /// tray notification. The controller is not in a using statement.
        /// </summary>
        private string executeMercury(List<Driver> driversList)
        {
            Service_Mercury_Auto cntrl = new(QRGlobals.client, QRGlobals.ho, 
                                        QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, null);

            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Browser-driven National General quote with the standard catch-and-log handling.
        /// </summary>
        private string executeAutoNationalGeneral(List<Driver> driversList)
        {
            using Site_NationalGeneral_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy, 
                                    driversList, QRGlobals.AutosList, false, browserType);

            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }
        /// <summary>
        /// API controller with local catch-and-log and no tray notification, the same as Mercury.
        /// </summary>
        private string executeMideRix(List<Driver> driversList)
        {
            Service_MideRix_Auto cntrl = new(QRGlobals.client, QRGlobals.ho, 
                                        QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, null);
            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }
        /// <summary>
        /// Its constructor takes two false flags before browserType, unlike the other Site_
        /// helpers.
        /// </summary>
        private string executeProgressive(List<Driver> driversList)
        {

            using Site_Progressive_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho, 
                                        QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, false, browserType);
            try
            {
                return cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }
        /// <summary>
        /// API helper with no local catch; the notification only shows when StartQuote returns.
        /// </summary>
        private string executeRoot(List<Driver> driversList)
        {
            Service_Root_Auto cntrl = new(QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy, 
                                    driversList, QRGlobals.AutosList, false, false);
            string minimum = cntrl.StartQuote();
            DisplayVipQuoteTrayNotification("Root", minimum);
            return minimum;
        }
        /// <summary>
        /// Chooses between the Safeco browser portal and the Safeco API for this quote. Errors on
        /// the portal path are caught and fall through to the final empty-string return. The API
        /// path has no catch, so its errors reach RunSitesAuto.
        /// </summary>
        private string executeAutoSafeco(List<Driver> driversList)
        {
            // "FL" is used only when the garage-state combo box is blank.
            string stateAbbr = "FL";
            if (!string.IsNullOrEmpty(cboAutoPolicyGarageState.Text))
            {
                stateAbbr = cboAutoPolicyGarageState.Text; 
            }
            bool useSite = RunSafecoAutoUsingSite(stateAbbr);
            
            // Asks the user only when RunSafecoAutoUsingSite returns false; answering No keeps the
            // API path.
            if (!useSite)
            {
                // Ask whether to use the app or the site
                DialogResult result = MessageBox.Show(this, "Run the quote using the SafeCoNow Portal?", "Portal or VIP", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    useSite = true;
                }
            }
            
            // A Yes answer, or a true result from RunSafecoAutoUsingSite, leads here.
            if (useSite)
            {
                using Site_Safeco_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy,
                                            driversList, QRGlobals.AutosList, false, browserType);

                try
                {
                    return cntrl.StartQuote();

                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
                }
            }
            else
            {
                // Runs after the user declined the portal, or after a state check that returned
                // false with a No answer.
                Service_Safeco_Auto cntrl = new(QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false);
                string minimum = cntrl.StartQuote();
                DisplayVipQuoteTrayNotification("Safeco", minimum);
                return minimum;
            }
            return "";
        }

        /// <summary>
        /// API helper with two false flags and no local catch.
        /// </summary>
        private string executeQuabeTo(List<Driver> driversList)
        {
            Service_QuabeTo_Auto cntrl = new(QRGlobals.client, QRGlobals.ho, 
                                        QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, false);
            string minimum = cntrl.StartQuote();
            DisplayVipQuoteTrayNotification("QuabeTo", minimum);
            return minimum;
        }
        /// <summary>
        /// Reports through DisplayWindowsTrayNotification instead of
        /// DisplayVipQuoteTrayNotification, which every other API helper here uses.
        /// </summary>
        private string executeTheGeneral(List<Driver> driversList)
        {
            Service_TheGeneral_Auto cntrl = new(QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, null, false);
            string minimum = cntrl.StartQuote();
            DisplayWindowsTrayNotification("The General", minimum);
            return minimum;
        }
        /// <summary>
        /// Browser-driven Travelers quote with the standard catch-and-log handling.
        /// </summary>
        private string executeTravelers(List<Driver> driversList)
        {
            using Site_Travelers_Auto cntrl = new(this, QRGlobals.client, QRGlobals.ho,
                QRGlobals.autoPolicy, driversList, QRGlobals.AutosList, false, browserType);

            try
            {
                return cntrl.StartQuote();

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
            return "";
        }
        #endregion

        #region Run Sites Flood
        /// <summary>
        /// Event handler that checks a series of gates before starting the flood pass. The gates,
        /// in order, are: the agency's NoQuoting service, client-tab validation, first and last
        /// name, the info prompt, terms acceptance, SaveClient and, for multi-user setups, agent
        /// selection. Any failed gate returns before a carrier is run.
        /// </summary>
        private void ExecuteFlood(object sender, EventArgs e)
        {
            // An agency holding a service named "NoQuoting" is stopped here before any validation
            // runs.
            if (QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting"))
            {
                // This agency is not authorized to use the QuoteRush Dynamic option.
                MessageBox.Show(this, noQuotingText, "Unauthorized Quoting");
                return;
            }

            // Validate the data entry
            List<string> invalidFields = GetInvalidFields(tabPageClient);
            if (invalidFields.Count > 0)
            {
                // Switches to the client tab so the user lands on the fields listed in the
                // message.
                tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                tabControlMain.TabPages["tabPageClient"].Parent.Select();
                MessageBox.Show(this, string.Format("{0} invalid field(s) in the Client Section.{1}", invalidFields.Count, Environment.NewLine) +
                        "Please fill and/or correct the following field(s) from the Client Section." + Environment.NewLine + Environment.NewLine +
                        string.Join(Environment.NewLine, invalidFields), "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Checked after field validation, so both name boxes must hold text even for
            // non-individual entities.
            if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
            {
                MessageBox.Show(this, "A Client First and Last Name is Required. If Entity is not an individual add First and Last Name for future lookup.", "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            PromptInfoBoxExplanationIfNeeded();

            bool isAccepted = AgreeToTermsAndCondition("Execute to Quote Flood");
            if (!isAccepted) return;

            // Cleared before saving so a cancel from an earlier run does not stop this one at its
            // first carrier.
            QRGlobals.CancelQuoting = false;
            if (!SaveClient()) return;
            // Cleared so an agent chosen for an earlier run is not carried over when no selection
            // dialog appears.
            QRGlobals.SelectedAgent = null;

            // Check to see if we should prompt of the Agent
            if (QRGlobals.MultiUser)
            {
                FormSelectUser formSelectUser = new()
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                using FormSelectUser form = formSelectUser;
                var dr = form.ShowDialog(this);
            }

            //Call function to run all the checked sites

            RunSitesFlood();
        }
        /// <summary>
        /// Flood counterpart of RunSitesAuto. It has no pause prompt, no minimum tracking and no
        /// lead-status update, and its helpers return nothing. A cancel returns without reloading
        /// flood quotes, while the execution guard breaks out and still reloads them.
        /// </summary>
        private void RunSitesFlood()
        {
            Logging.writeLog("Entering Run Sites Flood", "QuoteRush");
            QRGlobals.NextSite = false;
            QRGlobals.CancelQuoting = false;

            // Count the total number of carriers to ensure we don't loop infinitely
            int totalCarriers = lstSelectedSitesFlood.Items.Count;
            // Counts carriers started, checked against the selected count before each new carrier.
            int executions = 0;

            // A snapshot taken after totalCarriers, so both describe the same list; with three
            // carriers the guard sees 0, 1 and 2 and the counter ends at 3.
            List<string> carrierList = lstSelectedSitesFlood.Items.Cast<string>().ToList();

            foreach (string site in carrierList)
            {
                // Checked before each carrier only; a cancel returns at once and skips the quote
                // reload below.
                if (QRGlobals.CancelQuoting)
                {
                    txtStatusFlood.Text = "Quoting Cancelled";
                    return;
                }

                // Uses break rather than return, so the flood quotes are still reloaded after this
                // exit.
                if (executions >= totalCarriers)
                {
                    Logging.writeLog($"Error: Exceeded total expected executions. Aborting loop.", "QuoteRush");
                    txtStatusFlood.Text = "Error: Infinite loop prevented";
                    break;
                }
                executions++;

                string site2 = site;
                QRGlobals.NextSite = false;
                // Reset here and again after the carrier, the same as the auto loop.
                QRGlobals.CLIId = -1;

                try
                {
                    // Get browser type for this carrier
                    browserType = CF.GetBrowserTypeForFlood(site2);

                    Logging.writeLog("Starting " + site2, "QuoteRush");
                    txtStatusFlood.Text = "Starting " + site2;

                    // Unlike the auto switch, the default branch still handles some names: any
                    // name containing "(Torrent)" goes to the Torrent helper with its full name.
                    switch (site2)
                    {
                        case "Annex":
                            executeAnnexFlood();
                            break;
                        // These two names reach the same ASI helper.
                        case "American Strategic":
                        case "ASI Flood":
                            executeASIFlood();
                            break;
                        case "Flood Risk Solutions":
                            executeFloodRiskSolutions();
                            break;
                        case "FloodPro":
                            executeFloodPro();
                            break;
                        case "Neptune":
                            executeNeptune();
                            break;
                        case "Rocket MGA":
                            executeRocketMGAFlood();
                            break;
                        case "Torrent Flood":
                            // The plain Torrent entry passes the fixed carrier name "Torrent"; the
                            // variant names reach the default branch instead.
                            executeTorrentFlood("Torrent");
                            break;
                        case "Tower Hill":
                            executeTowerHillFlood();
                            break;
                        case "TypTap":
                            executeTypTapFlood();
                            break;
                        case "Mirabex Flood":
                        // Each Mirabex entry passes its own name, so the NFIP and Hiscox variants
                        // reach the Mirabex methods as separate carriers.
                        case "Mirabex Flood (NFIP)":
                        case "Mirabex Flood (Hiscox)":
                            if (!string.IsNullOrEmpty(site2))
                                executeMirabexFlood(site2);
                            else
                                executeMirabexFlood("Mirabex Flood");
                            break;
                        // Names that match no case and do not contain "(Torrent)" run nothing, but
                        // are still reported complete and unchecked.
                        default:
                            if (!string.IsNullOrEmpty(site2))
                            {
                                if (site2.Contains("(Torrent)"))
                                {
                                    executeTorrentFlood(site2);
                                }
                            }
                            break;
                    }

                    // Set whenever no exception escaped, even when the default branch ran nothing.
                    txtStatusFlood.Text = "Quote Complete";
                }
                catch (Exception ex)
                {
                    // Catches failures from flood helpers without their own catch (Neptune and the
                    // API paths of Flood Risk Solutions, Torrent and Mirabex) and from
                    // GetBrowserTypeForFlood.
                    txtStatusFlood.Text = "Error Quoting";
                    Logging.writeLog("ERROR: " + site2 + Environment.NewLine + ex.Message, "QuoteRush");
                }

                QRGlobals.CLIId = -1;
                Logging.writeLog("Finished " + site2, "QuoteRush");

                //Uncheck carrier so we will not run it again.
                foreach (int i in clbFloodAvailableCarriers.CheckedIndices)
                {
                    // Same uncheck step as the auto loop but with a one-second wait and no
                    // DoEvents call.
                    if (clbFloodAvailableCarriers.Items[i].ToString() == site2)
                    {
                        Logging.writeLog("Unchecking " + clbFloodAvailableCarriers.Items[i].ToString());
                        clbFloodAvailableCarriers.SetItemCheckState(i, CheckState.Unchecked);
                        CF.WaitUsingTicks(1);
                        Logging.writeLog("Unchecked " + clbFloodAvailableCarriers.Items[i].ToString());
                        break;
                    }
                }
            }
            // Get the Flood API results for the Client.
            QRGlobals.FloodQuoteList = CyviRix.EllaNia.QRFrontDoorClient.GetFloodQuotesOnly(QRGlobals.agency.DatabaseName, QRGlobals.client.Id);
            // Refreshes the flood display from the list just fetched by client id.
            PopulateFloodQuotes();
            txtStatusFlood.Text = "All Tasks Complete";
            Logging.writeLog("Leaving runFloodSites");
        }

        /// <summary>
        /// Browser-driven ASI flood quote; errors go to the "HandsFree" log with an "HF" tag rather
        /// than to "QuoteRush".
        /// </summary>
        private void executeASIFlood()
        {
            using Site_ASI_Flood cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, browserType);

            try
            {
                cntrl.StartQuote();

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " HF and recorded to the " + cntrl.LogFileName + " Log File", "HandsFree");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }

        }
        /// <summary>
        /// RunFloodRiskSolutionsUsingSite picks between the browser controller and the API class.
        /// The API class is built with no arguments and gets the form and data through Start. The
        /// API path has no catch, so its errors reach RunSitesFlood.
        /// </summary>
        private void executeFloodRiskSolutions()
        {
            bool useSite = RunFloodRiskSolutionsUsingSite();

            if (useSite)
            {
                using Site_FloodRiskSolutions_Flood cntrl = new(this,QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, browserType);
                try
                {
                    cntrl.StartQuote();

                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
                }
            }
            else
            {
                FloodRiskSolutions.Service_FloodRiskSolutions_Flood cntrl = new();
                string minimum = cntrl.Start(this, QRGlobals.client, QRGlobals.ho, QRGlobals.flood);
                DisplayVipQuoteTrayNotification("Flood Risk Solutions", minimum);
            }
        }

        /// <summary>
        /// Browser-driven FloodPro quote; errors are logged to QuoteRush and the controller's own
        /// log.
        /// </summary>
        private void executeFloodPro()
        {
            using Site_FloodPro_Flood cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, browserType);

            try
            {
                cntrl.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
        }

        /// <summary>
        /// API helper with no catch; an exception skips the notification and is logged by
        /// RunSitesFlood.
        /// </summary>
        private void executeNeptune()
        {
            Service_Neptune_Flood cntrl = new(QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false);
            string minimum = cntrl.StartQuote();
            DisplayVipQuoteTrayNotification("Neptune", minimum);
        }

        /// <summary>
        /// The notification sits inside the try, so a failed quote shows no notification. The error
        /// summary goes to the "HandsFree" log.
        /// </summary>
        private void executeRocketMGAFlood()
        {
            Service_RocketMGA_Flood cntrl = new(QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false);
            try
            {
                string minimum = cntrl.StartQuote();
                DisplayVipQuoteTrayNotification("Rocket MGA", minimum);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " API and recorded to the " + cntrl.LogFileName + " Log File", "HandsFree");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }
        }
        /// <summary>
        /// Carrier is the carrier's full name or "Torrent". It is passed to the site-or-API
        /// decision and to both controllers. The tray notification is always labeled "Torrent"
        /// whatever the name.
        /// </summary>
        private void executeTorrentFlood(string Carrier)
        {
            bool useSite = RunTorrentFloodUsingSite(QRGlobals.ho, QRGlobals.client, Carrier);
            if (useSite)
            {
                using Site_Torrent_Flood cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, browserType, Carrier);
                try
                {
                    cntrl.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + cntrl.CarrierName + " HF and recorded to the " + cntrl.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
                }
            }
            else
            {
                // API path with no catch; exceptions propagate to RunSitesFlood.
                Service_Torrent_Flood cntrl = new(QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, Carrier, false, null);
                string minimum = cntrl.StartQuote();
                DisplayVipQuoteTrayNotification("Torrent", minimum);
            }
        }

        /// <summary>
        /// Uses the Site_TowerHill_Home controller, fed the flood data and a null argument before
        /// browserType.
        /// </summary>
        private void executeTowerHillFlood()
        {
            using Site_TowerHill_Home cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, null, browserType, false);
            try
            {
                cntrl.StartQuote();

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }

        }
        /// <summary>
        /// Browser-driven TypTap flood quote with the usual two-log error handling.
        /// </summary>
        private void executeTypTapFlood()
        {
            using Site_TypTap_Flood cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, browserType);
            try
            {
                cntrl.StartQuote();

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + cntrl.CarrierName + " and recorded to the " + cntrl.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
            }

        }
        /// <summary>
        /// Carrier defaults to "Mirabex Flood" and goes to the site-or-API decision and to the API
        /// controller. The browser controller is not given it. The notification is always labeled
        /// "Mirabex Flood".
        /// </summary>
        private void executeMirabexFlood(string Carrier = "Mirabex Flood")
        {
            bool useSite = RunMirabexFloodUsingSite(QRGlobals.ho, QRGlobals.client, Carrier);
            if (useSite)
            {
                using Site_Mirabex_Flood cntrl = new(this, QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, browserType);
                try
                {
                    cntrl.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + cntrl.CarrierName + " HF and recorded to the " + cntrl.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cntrl.LogFileName);
                }
            }
            else
            {
                // API path with no catch; its exceptions are handled by RunSitesFlood.
                Service_Mirabex_Flood cntrl = new(QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, false, false, Carrier);
                string minimum = cntrl.StartQuote();
                DisplayVipQuoteTrayNotification("Mirabex Flood", minimum);
            }
        }
        #endregion

        /// <summary>
        /// Sets the shared flag that both the auto and flood loops read before each carrier. A
        /// carrier already in progress is not stopped by this handler.
        /// </summary>
        private void btnCancelFlood_Click(object sender, EventArgs e)
        {
            QRGlobals.CancelQuoting = true;
        }
    }

}
