/*
 * Menu-strip and button handlers for the main lead form, working on the current lead held in
 * QRGlobals (client, ho, autoPolicy, flood, agency, User). Every export handler saves the lead
 * through SaveClient first, runs its exporter only when that returns true, and then writes an
 * Exported audit entry for the client's Id. The send-to-bot flow asks for lines of business,
 * checks the data each one needs, drops or aborts lines that fail, and saves the lead with a
 * "RemoteQuote" marker at the front. The local bot toggle locks the UI and starts a 5-second
 * polling timer, and its stop path reverses this. Lead loading from the advanced search window
 * reaches this form through the LoadLead event.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

using RestSharp;

using Newtonsoft.Json;


using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Support.Extensions;
using System.Windows.Automation;
using OpenQA.Selenium.Support.UI;


using Application = System.Windows.Forms.Application;


using WebDriverManager.Helpers;

using SendKeys = System.Windows.Forms.SendKeys;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using CyviRix.EllaNia;
using SeleniumExtras.WaitHelpers;
using static SeleniumExtras.WaitHelpers.ExpectedConditions;
#pragma warning disable CS0168

namespace CyviRix
{
    // BelmeRo Main Form
    public partial class FormBelmeRo : Form
    {
        #region MENU STRIP

        // Website
        private void mnuOpenWebsiteAgencyMatrix_Click(object sender, EventArgs e) => OpenWebsite.Start("Agency Matrix");
        private void mnuOpenWebsiteAppliedEpic_Click(object sender, EventArgs e) => OpenWebsite.Start("Applied Epic");
        private void mnuOpenWebsiteVelocify_Click(object sender, EventArgs e) => OpenCarrierSite.Start("Velocify", null);

        private void btnOpenFormHandsFree_Click(object sender, EventArgs e) => OpenHandsFreeForm();

        // Settings
        private void mnuEnableSaveGrouping_Click(object sender, System.EventArgs e)
        {
            // Writes whatever Checked holds when Click fires, as bool.ToString text ("True" or
            // "False"), into the defaults file under Defaults/EnableSaveGrouping.
            XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableSaveGrouping", mnuEnableSaveGrouping.Checked.ToString());
        }

        // Lead status picture click
        private void picEditStatus_Click(object sender, EventArgs e)
        {
            // Keeps the current text so the selection can be put back after the item list is
            // cleared and rebuilt below.
            var previousStatus = cboStatus.Text;
            using (var formStatusEditor = new FormStatusEditor { StartPosition = FormStartPosition.CenterParent })
            {
                _ = formStatusEditor.ShowDialog(this);
            }
            // The status list is fetched again from the agency database after the editor closes,
            // so any additions or removals made in the dialog appear in the combo.
            QRGlobals.StatusList = QRFrontDoorClient.GetStatusList(QRGlobals.agency.DatabaseName);
            cboStatus.Items.Clear();
            // A blank first item lets the combo show no status at all.
            cboStatus.Items.Add("");
            foreach (String each in QRGlobals.StatusList)
            {
                cboStatus.Items.Add(each);
            }
            cboStatus.Text = previousStatus;
        }

        // Lead source picture click
        private void picEditSource_Click(object sender, EventArgs e)
        {
            // Kept so PopulateSource can put back the same source once the list is rebuilt from
            // the edits made in the manager dialog.
            var previousSource = cboSource.Text;

            using (var formLeadSourceManager = new FormLeadSourceManager { StartPosition = FormStartPosition.CenterParent })
            {
                _ = formLeadSourceManager.ShowDialog(this);
            }

            PopulateSource(previousSource);
            // Lead-type combo data is refreshed after the sources, in this order, once the dialog
            // has closed.
            SetComboLeadTypeData();
        }

        // Save & Export To QQ Solutions
        private void mnuFileExportQQSolutions_Click(object sender, EventArgs e)
        {
            // Export runs only if the save succeeds. The audit below then uses the client Id as it
            // stands after that save.
            if (SaveClient())
            {
                QQSolutions.Export();
                // Before and after values stay empty because an export changes no lead fields. The
                // public IP is looked up anew for each audit entry.
                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        // Load Leads On Startup
        private void mnuLoadLeadsOnStartup_Click(object sender, EventArgs e)
        {
            // Stored in the defaults file. The LoadLeadsOnStartup property below is not set by
            // this handler.
            XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/LoadLeadsOnStartup", mnuLoadLeadsOnStartup.Checked.ToString());
        }
        public bool LoadLeadsOnStartup { get; set; }

        // Save & Export To Hawksoft (Smart Fill)
        private void mnuExportToHawksoft_Click(object sender, EventArgs e)
        {
            if (SaveClient())
            {
                var hawksoft = new Hawksoft();
                // This smart-fill variant takes no arguments, unlike the auto-fill variant below,
                // which is handed this form.
                hawksoft.Export();
                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        // Save & Export To Hawksoft (Auto Fill)
        private void mnuExportToHawksoftAuto_Click(object sender, EventArgs e)
        {
            if (SaveClient())
            {
                var hawksoft = new HawksoftAuto();
                // The form instance is passed in, so the exporter can work against this window.
                hawksoft.Export(this);
                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        // Save & Export To NowCerts
        private void mnuFileExportToNowCerts_Click(object sender, EventArgs e)
        {
            // Shown before the save is tried, so the user sees it even when SaveClient then fails.
            _ = MessageBox.Show(this, "All Lead data for Home and Auto will be sent to NowCerts. NowCerts is working on the mapping and not all data will be imported at this time.", "NowCerts Export", MessageBoxButtons.OK);

            // Save Client
            if (SaveClient())
            {
                // Create Export Instance & Execute
                var serviceExport = new Service_NowCerts_Export();
                // The returned task is discarded. The audit below is written as soon as the export
                // starts, not when it finishes, and exceptions from the task are not observed
                // here.
                _ = serviceExport.StartAsync(this, QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy, QRGlobals.flood);
                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        // Disable Name Upper Case
        private void mnuDisableNameAllUppercase_Click(object sender, EventArgs e)
        {
            // Unlike the other settings, this option goes to the options file, not the defaults
            // file.
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/DisableNameAllUppercase", mnuDisableNameAllUppercase.Checked.ToString());

            // Set Upper Case
            if (mnuDisableNameAllUppercase.Checked)
            {
                // Checked means casing is left as typed. Unchecked forces upper case on the lead's
                // and co-applicant's name boxes.
                txtNameFirst.CharacterCasing = CharacterCasing.Normal;
                txtNameMiddle.CharacterCasing = CharacterCasing.Normal;
                txtNameLast.CharacterCasing = CharacterCasing.Normal;

                txtCoApplicantNameFirst.CharacterCasing = CharacterCasing.Normal;
                txtCoApplicantNameMiddle.CharacterCasing = CharacterCasing.Normal;
                txtCoApplicantNameLast.CharacterCasing = CharacterCasing.Normal;
            }
            else
            {
                txtNameFirst.CharacterCasing = CharacterCasing.Upper;
                txtNameMiddle.CharacterCasing = CharacterCasing.Upper;
                txtNameLast.CharacterCasing = CharacterCasing.Upper;

                txtCoApplicantNameFirst.CharacterCasing = CharacterCasing.Upper;
                txtCoApplicantNameMiddle.CharacterCasing = CharacterCasing.Upper;
                txtCoApplicantNameLast.CharacterCasing = CharacterCasing.Upper;
            }
        }

        /// <summary>
        /// Lets the user choose lines of business in FormSendToBOT and checks each chosen line's
        /// required data. It drops a failing line when another line remains, and otherwise aborts
        /// with an offer to save. It then checks terms acceptance and calls SaveClientMain with
        /// "RemoteQuote" followed by the remaining lines. Exceptions are only logged.
        /// </summary>
        private void btnSendToBot_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds the line-of-business names from the dialog. The checks below look for
                // "Home" and "Auto".
                List<string> availableLOB = [];
                // Disabled for the whole operation. The outer finally turns it back on, even on
                // the early returns.
                lstWebLeads.Enabled = false;

                // If neither Online or Virtual BOTs are available, do not Send to Bot
                if (!QRGlobals.agency.HasQuoteBot && !QRGlobals.agency.HasVirtualBot)
                {
                    // Shown when the agency has neither kind of bot, and the method returns before
                    // any dialog opens.
                    _ = MessageBox.Show(this, "Looks like your agency isn't setup for BOTs!" + Environment.NewLine +
                                    "BOTs allow you get quotes, while leaving you and your PC free to continue working on other tasks." + Environment.NewLine +
                                    "To learn more about how BOTs can optimize your quote workflow, call BelmeRo Sales @ " + QRGlobals.SupportNumber,
                                    "Calling all BOTs!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Open Select LOB Form
                var formSendToBOT = new FormSendToBOT(AreCriticalPropertyQuoteItemsCompleteGetList(false, true), AreCriticalAutoQuoteItemsCompleteGetList(false))
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                // Both lists passed to the dialog are worked out from the current form state
                // before it opens. Their meaning depends on the two check methods.
                using (FormSendToBOT sendToBOT = formSendToBOT)
                {
                    sendToBOT.TopMost = false;
                    _ = sendToBOT.ShowDialog();
                    // Read after ShowDialog returns and before the using block disposes the
                    // dialog.
                    availableLOB = sendToBOT.GetLOB();
                }

                // If there haven't been any items selected, offer to save lead
                if (availableLOB.Count == 0)
                {
                    // An empty selection counts as cancelling. The user may still save the lead
                    // without sending it.
                    if (MessageBox.Show(this, "Submission to BOT cancelled." + Environment.NewLine + "Would you like to save the lead instead?", "Select Line of Business", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        SaveClientMain();
                    }
                    return;
                }

                // Wait cursor and disabled button are undone in the inner finally on every path,
                // including the returns inside it.
                Cursor = Cursors.WaitCursor;

                try
                {
                    btnSendToBot.Enabled = false;
                    // Lets the disabled button and cursor repaint before the checks and the save
                    // run.
                    Application.DoEvents();

                    // If Home is included, verify all the necessary data was entered and finish checking
                    //  We take the opportunity to check & see if the QQ is the correct form type
                    if (availableLOB.Contains("Home"))
                    {
                        CheckForACV(); // This can modify the form type, so we want to do it before we check all the pages are complete
                        // When Home fails and Auto was also chosen, only Home is dropped. For
                        // example, {Home, Auto} becomes {Auto} and the flow goes on. When Home
                        // alone fails, the send is aborted.
                        if (!AreCriticalPropertyQuoteItemsComplete(false, true))
                        {
                            if (availableLOB.Contains("Auto"))
                            {
                                _ = availableLOB.Remove("Home");
                                _ = MessageBox.Show(this, "Lead not sent for Home quoting due to missing information.", "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // Lead First And Last Name Entered
                                if (!string.IsNullOrEmpty(txtNameFirst.Text) && !string.IsNullOrEmpty(txtNameLast.Text))
                                {
                                    // The save offer appears only when both first and last name
                                    // are filled. Otherwise the method returns with no message.
                                    if (MessageBox.Show(this, "Send to BOT canceled." + Environment.NewLine + "Would you like to save the lead instead?", "Missing Information", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        SaveClientMain();
                                    }
                                }
                                return;
                            }
                        }
                    }

                    // If Auto is included, verify all the necessary data was entered & finish checking
                    if (availableLOB.Contains("Auto"))
                    {
                        // Runs after Home may already have been removed. For example, if {Home,
                        // Auto} fails both checks, Home is removed first, Auto then finds no Home
                        // left, and the whole send is aborted.
                        if (!AreCriticalAutoQuoteItemsComplete(true))
                        {
                            if (availableLOB.Contains("Home"))
                            {
                                _ = availableLOB.Remove("Auto");
                                _ = MessageBox.Show(this, "Lead not sent for Auto quoting due to missing information.", "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // Lead First And Last Name Entered
                                if (!string.IsNullOrEmpty(txtNameFirst.Text) && !string.IsNullOrEmpty(txtNameLast.Text))
                                {
                                    // Same fallback as for Home: offer to save only when both
                                    // names are present, then stop.
                                    if (MessageBox.Show(this, "Send to BOT canceled." + Environment.NewLine + "Would you like to save the lead instead?", "Missing Information", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        SaveClientMain();
                                    }
                                }
                                return;
                            }
                        }
                    }

                    // Verify Terms & Conditions are signed
                    if (!AgreeToTermsAndCondition("Send to BOT")) return;

                    // The marker always comes first. {Auto} becomes ["RemoteQuote", "Auto"], and
                    // {Home, Auto} becomes ["RemoteQuote", "Home", "Auto"].
                    List<string> remoteQuoteLOB = [];
                    remoteQuoteLOB.Add("RemoteQuote");
                    remoteQuoteLOB.AddRange(availableLOB);

                    // Save the lead and send it to BOT
                    SaveClientMain(remoteQuoteLOB.ToArray());
                }
                finally
                {
                    // Reset on every exit from the inner block. Nothing in this method sets it to
                    // true.
                    QRGlobals.SendToBotPressed = false;
                    btnSendToBot.Enabled = true;
                    Application.DoEvents();
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. The user gets no notice of the failure.
                Logging.writeLog(ex.Message, "BelmeRo");
            }
            finally
            {
                // Runs on all paths, including the returns after the no-bot message and the empty
                // selection.
                lstWebLeads.Enabled = true;
            }
        }

        /// <summary>
        /// Raises the cancel flag and stops the polling timer before unchecking the menu.
        /// ToggleLocalBot then takes its stopped branch.
        /// </summary>
        private void btnStopLocalBot_Click(object sender, EventArgs e)
        {
            QRGlobals.CancelQuoting = true;
            timerRemoteQuote.Stop();
            mnuStartLocalBot.Checked = false;
            ToggleLocalBot();
        }

        /// <summary>
        /// Returns false only when all of these hold: the form type text contains "3", a carrier in
        /// play is in CarriersWithUpdatesRequired, CF.GetYearsDifferenceFromYear on the year built
        /// gives 20 or more, and any of the plumbing, electrical or heating years is blank. For
        /// example, with a matching carrier, a 25-year result and plumbing blank, it returns false.
        /// Every other case returns true.
        /// </summary>
        private bool CheckForAgeOfHomeUpdates()
        {
            // Contains matches any form type text that has the digit 3 anywhere in it.
            if (cboFormType.Text.Contains("3"))
            {
                var showUpdatesControl = false;
                // When no sites are selected, every available property carrier is checked instead
                // of the selection.
                if (lstSelectedSites.Items.Count == 0)
                {
                    for (var x = 0; x < clbAvailablePropertyCarriers.Items.Count; x++)
                    {
                        if (CarriersWithUpdatesRequired.Contains(clbAvailablePropertyCarriers.Items[x]))
                        {
                            showUpdatesControl = true;
                            break;
                        }
                    }
                }
                else
                {
                    for (var x = 0; x < lstSelectedSites.Items.Count; x++)
                    {
                        if (CarriersWithUpdatesRequired.Contains(lstSelectedSites.Items[x]))
                        {
                            showUpdatesControl = true;
                            break;
                        }
                    }
                }

                // One blank update year is enough to fail. All three must be filled for an older
                // home with an affected carrier.
                if (showUpdatesControl && CF.GetYearsDifferenceFromYear(txtYearBuilt.Text) >= 20 && (string.IsNullOrEmpty(txtPlumbingUpdateYear.Text) || string.IsNullOrEmpty(txtElectricalYear.Text) || string.IsNullOrEmpty(txtHeatingUpdateYear.Text)))
                {
                    return false;
                }
            }
            return true;
        }

        private void lnkAdvancedSearch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenUltraSearch();
        }
        /// <summary>
        /// Re-checks the stored credentials with the server before opening, and keeps only one
        /// advanced search window, found by form Name.
        /// </summary>
        private void OpenUltraSearch()
        {
            if (!QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password))
            {
                _ = MessageBox.Show(this, "Username or Password Invalid. Please Logout of BelmeRo and then back in.");
                return;
            }
            if (Application.OpenForms.OfType<Form>().Any(x => x.Name == "FormAdvancedSearch"))
            {
                // Yes brings the open window forward and stops. No closes it and falls through to
                // open a fresh one.
                if (MessageBox.Show("The Advanced Search window is open and only 1 can be open at a time." + Environment.NewLine + "Would you like to use the one already open instead of closing it and opening a new one?", "Advanced Search Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Application.OpenForms.OfType<Form>().First(x => x.Name == "FormAdvancedSearch").BringToFront();
                    return;
                }
                Application.OpenForms.OfType<Form>().First(x => x.Name == "FormAdvancedSearch").Close();
            }
            var formAdvancedSearch = new FormAdvancedSearch();
            // Picking a lead in the search window raises this event, which loads that lead into
            // this form.
            formAdvancedSearch.LoadLead += LoadLeadEventHandler;
            formAdvancedSearch.StartPosition = FormStartPosition.CenterScreen;
            formAdvancedSearch.Show();
        }
        private void mnuAdvancedSearch_Click(object sender, EventArgs e)
        {
            OpenUltraSearch();
        }
        private void LoadLeadEventHandler(object sender, LoadLeadArgs e)
        {
            // Ids of zero or less are ignored, so nothing is loaded and the form is not brought
            // forward.
            if (e.LeadId > 0)
            {
                BringToFront();
                LoadLead(e.LeadId);
            }
        }
        public void AddPropertyQuoteEventHandler(object sender, AddPropertyQuoteArgs e)
        {
            // A null quote or a quote with a blank site name is ignored and not added to the grid.
            if (e.PQ != null && !string.IsNullOrWhiteSpace(e.PQ.SiteName))
            {
                AddPropertyQuoteToDataGridView(e.PQ);
            }
        }
        public void RefreshPropertyQuotesEventHandler(object sender, EventArgs e)
        {
            // Called with an empty string argument.
            PopulatePropertyQuotes("");
        }
        private void CloseOverlayEventHandler(object sender, EventArgs e)
        {
            // Shows the main tabs again when the overlay closes.
            tabControlMain.Visible = true;
        }
        /// <summary>
        /// Locks the lead controls and sets LoadingLead, selects the overview tab, and resets the
        /// form. It then imports the lead by id and fills the quick-view id labels. Any failure
        /// goes to a message box, and the finally block always unlocks the controls.
        /// </summary>
        private void LoadLead(int leadId)
        {
            try
            {
                UseWaitCursor = true;
                btnSendToBot.Enabled = false;
                btnSaveLead.Enabled = false;
                lstWebLeads.Enabled = false;
                lblLoading.BringToFront();
                LoadingLead = true;

                // A missing user throws straight into the catch below, which shows this text.
                // Nothing is reset.
                if (string.IsNullOrWhiteSpace(QRGlobals.User?.EmailAddress)) { throw new Exception("Must be logged in as a user in order to load a lead."); }
                // Select Initial Tab
                tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageOverview);
                tabControlMain.TabPages["tabPageOverview"].Parent.Select();
                // Lets the tab switch paint before the reset and import.
                Application.DoEvents();
                // If the reset reports failure, the load stops. The finally still re-enables the
                // controls.
                if (!ResetAll(true, false)) return;
                ImportLeadFromAgencyDatabase(leadId);
                // Cleared after the import, so the freshly loaded lead starts out as unmodified.
                QRGlobals.LeadChanged = false;
                UpdateQuickView();
                lblQuickViewClientId.Text = QRGlobals.client.Id.ToString();
                lblQuickViewPropertyId.Text = QRGlobals.ho.Id.ToString();
                lblFloodId.Text = QRGlobals.flood.Id.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error Loading Lead");
            }
            finally
            {
                LoadingLead = false;
                lblLoading.SendToBack();
                lstWebLeads.Enabled = true;
                // Clears the list selection whether the load succeeded or failed.
                lstWebLeads.ClearSelected();
                btnSaveLead.Enabled = true;
                btnSendToBot.Enabled = true;
                UseWaitCursor = false;
            }
        }
        // Save & Export To Blitz
        private void mnuExportToBlitz_Click(object sender, EventArgs e)
        {
            if (SaveClient())
            {
                var leadExportBlitzHome = new LeadExportBlitzHome();
                // The form is passed to StartHistory.
                leadExportBlitzHome.StartHistory(this);

                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        // Save & Export To Applied
        private void mnuFileExportToApplied_Click(object sender, EventArgs e)
        {
            // Save Client
            if (SaveClient())
            {
                // Stays empty unless the form's args field has a first entry that contains
                // "AS_TEMP". For example, "X_AS_TEMP_1" is passed on whole, while "abc" leaves an
                // empty string.
                var mortgageNumber = "";
                if (args.Length > 0)
                {
                    if (!string.IsNullOrEmpty(args[0]) && args[0].Contains("AS_TEMP"))
                    {
                        mortgageNumber = args[0];
                    }
                }
                // Export
                var _10X = new Applied();
                _10X.Export(mortgageNumber);
                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        // Export Applied New Client
        private void mnuExportAppliedNewClient_Click(object sender, EventArgs e)
        {
            if (SaveClient())
            {
                // The three handlers pass the two flags as (true, false), (true, true) and (false,
                // true). Only the two with the second flag true mark the lead Sold. The exporter
                // is disposed when Start returns.
                using (var appliedEpic_Export = new Site_AppliedEpic_Export(QRGlobals.client, QRGlobals.ho, Automation.BrowserType.Chrome, true, false))
                {
                    appliedEpic_Export.Start();
                }
                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        // Export Applied New Client + Add Policy
        private void mnuExportAppliedNewClientAddPolicy_Click(object sender, EventArgs e)
        {
            if (SaveClient())
            {
                using (var appliedEpic_Export = new Site_AppliedEpic_Export(QRGlobals.client, QRGlobals.ho, Automation.BrowserType.Chrome, true, true))
                {
                    appliedEpic_Export.Start();
                    // Sold is set in the combo and on the server once Start returns without
                    // throwing. The result of the export is not checked.
                    cboStatus.Text = "Sold";
                    QRFrontDoorClient.UpdateStatus("Sold", QRGlobals.client.Id.ToString());
                }

                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        private void mnuExportAppliedExistingClientAddPolicy_Click(object sender, EventArgs e)
        {
            if (SaveClient())
            {
                using (var appliedEpic_Export = new Site_AppliedEpic_Export(QRGlobals.client, QRGlobals.ho, Automation.BrowserType.Chrome, false, true))
                {
                    appliedEpic_Export.Start();
                    cboStatus.Text = "Sold";
                    QRFrontDoorClient.UpdateStatus("Sold", QRGlobals.client.Id.ToString());
                }

                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        // Local BOT

        private void mnuStartLocalBot_Click(object sender, EventArgs e)
        {
            // Without the permission the menu item is unchecked again, because the click may
            // already have toggled it.
            if (!QRGlobals.User.CanManageLocalQuoteBots)
            {
                _ = MessageBox.Show(this, "In order to use '" + ((ToolStripMenuItem)sender).Text + "', your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine +
                                          "Manage Local BOTs" + Environment.NewLine +
                                          Environment.NewLine + "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')",
                                          "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "https://www.screencast.com/t/6LtJ7Dnuia");
                mnuStartLocalBot.Checked = false;
                return;
            }

            // Only when starting does the form need a successful ResetAll(false, true). If that
            // fails, the item is unchecked and the bot is not started.
            if (mnuStartLocalBot.Checked && !ResetAll(false, true))
            {
                mnuStartLocalBot.Checked = false;
                return;
            }

            ToggleLocalBot();
        }

        /// <summary>
        /// Everything is driven by mnuStartLocalBot.Checked. Running disables the menus, the lead
        /// list, the tabs and send-to-bot, and shows the stop button. Stopping reverses this and
        /// resets the form.
        /// </summary>
        private void ToggleLocalBot()
        {
            lblRemoteQuoteStatus.Visible = mnuStartLocalBot.Checked;
            mnuFile.Enabled = !mnuStartLocalBot.Checked;
            mnuSettings.Enabled = !mnuStartLocalBot.Checked;
            mnuOpenWebsite.Enabled = !mnuStartLocalBot.Checked;
            mnuView.Enabled = !mnuStartLocalBot.Checked;
            mnuHelp.Enabled = !mnuStartLocalBot.Checked;
            mnuLoggedInAs.Enabled = !mnuStartLocalBot.Checked;
            mnuBelmeRoAdmin.Enabled = !mnuStartLocalBot.Checked;
            mnuWebForms.Enabled = !mnuStartLocalBot.Checked;
            mnuQuickLinks.Enabled = !mnuStartLocalBot.Checked;
            mnuTestArea.Enabled = !mnuStartLocalBot.Checked;
            mnuCarrierTesting.Enabled = !mnuStartLocalBot.Checked;
            lstWebLeads.Enabled = !mnuStartLocalBot.Checked;
            tabControlMain.Enabled = !mnuStartLocalBot.Checked;
            // The overview tab is selected in both directions.
            tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageOverview);
            tabControlMain.TabPages["tabPageOverview"].Parent.Select();
            btnSendToBot.Enabled = !mnuStartLocalBot.Checked;
            chkRunCarriersRCEQuoteBot.Enabled = !mnuStartLocalBot.Checked;
            // The checkbox is cleared on both start and stop.
            chkRunCarriersRCEQuoteBot.Checked = false;

            btnStopLocalBot.Visible = mnuStartLocalBot.Checked;

            if (mnuStartLocalBot.Checked)
            {
                // Close All Open Forms
                if (Application.OpenForms.OfType<Form>().Any(x => x.Name == "FormOverlay"))
                    Application.OpenForms.OfType<Form>().First(x => x.Name == "FormOverlay").Close();

                lblRemoteQuoteStatus.Text = "Service is Running";
                lblLoading.BringToFront();
                lblLoading.Text = "QuoteBOT" + Environment.NewLine + "Running";
                // Clears any cancel request left from an earlier stop, so the new run is not
                // cancelled at once.
                QRGlobals.CancelQuoting = false;

                QRGlobals.QuoteBotRunning = true;
                // Polls every 5000 ms, that is every 5 seconds. Enabling starts the timer's Tick
                // events.
                timerRemoteQuote.Interval = 5000;
                timerRemoteQuote.Enabled = true;
            }
            else
            {
                lblLoading.SendToBack();
                lblLoading.Text = $"Loading. . .";
                // On stop, the selected agent is cleared and the form is reset with (false,
                // false). Lead types are then loaded again.
                QRGlobals.SelectedAgent = null;
                ResetAll(false, false);
                GetLeadTypes();
            }
        }

        // Local BOT Settings
        private void mnuLocalBotSettings_Click(object sender, EventArgs e)
        {
            // Same permission check as starting the bot. No checked state needs undoing here.
            if (!QRGlobals.User.CanManageLocalQuoteBots)
            {
                _ = MessageBox.Show(this, "In order to '" + ((ToolStripMenuItem)sender).Text + "', your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine +
                                          "Manage Local BOTs" + Environment.NewLine +
                                          Environment.NewLine + "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')",
                                          "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "https://www.screencast.com/t/6LtJ7Dnuia");
                return;
            }
            var formRemoteQuote = new FormRemoteQuote { StartPosition = FormStartPosition.CenterParent };
            using (FormRemoteQuote formRemoteQuoteSettings = formRemoteQuote)
            {
                _ = formRemoteQuoteSettings.ShowDialog(this);
            }
            // After the settings dialog closes, only the AutoLogin menu state is read back from
            // the remote-quote file.
            mnuAutoLogin.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/AutoLogin");
        }

        private void mnuBotMonitor_Click(object sender, EventArgs e)
        {
            // The target path is URL-encoded as a query value before anything else is appended.
            string SendToUrl = @"https://portal.example/qr-login.php?location=" + WebUtility.UrlEncode(@"/qr-bot-queue.php");
            // Because of the ?. operators, the IsNullOrWhiteSpace tests effectively check that
            // agency and user are not null. The token is added only when the server also verifies
            // the credentials. Otherwise the page opens without it.
            if (!string.IsNullOrWhiteSpace(QRGlobals.agency?.Agency_Id.ToString()) && !string.IsNullOrWhiteSpace(QRGlobals.User?.AgencyUser_Id.ToString()) && QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password))
                SendToUrl += "&ssoTicket=" + QRFrontDoorClient.GenerateQRWebSSOToken(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.User.AgencyUser_Id.ToString());

            _ = Process.Start(SendToUrl);
        }

        private void lblClientId_MouseEnter(object sender, System.EventArgs e)
        {
            // Hovering shows the property id label. Nothing in this file hides it again.
            lblQuickViewPropertyId.Visible = true;
        }

        #endregion
    }
}
