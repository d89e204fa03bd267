using System;
using System.Linq;
using CyviRix.EllaNia;

namespace CyviRix
{
    partial class FormBelmeRo
    {
        private void lnkLabelFloodCompletedQuotes_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The outer Overview tab is selected first, so the inner quotes tab is on the visible
            // page when it is switched. Update repaints each step at once.
            tabControlMain.SelectedTab = tabPageOverview;
            tabControlMain.Update();

            tabQuotes.SelectedTab = tabQuotesFlood;
            tabQuotes.Update();
        }

        private void mnuOpenWebsiteAllstateTorrent_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Allstate (Torrent)");
        }

        private void mnuOpenWebSiteAAA_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("AAA");
        }

        private void mnuOpenWebSiteQuabeTo_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("QuabeTo");
        }

        private void mnuOpenWebSiteAllstateAuto_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Allstate");
        }

        private void mnuEnableLegacyScopedDirectory_Click(object sender, EventArgs e)
        {
            // Stores "True" or "False" as the Defaults setting.
            XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory", mnuEnableLegacyScopedDirectory.Checked.ToString());
        }

        public string GetAgencyDatabaseName()
        {
            // Null and empty both come back as "".
            if (!string.IsNullOrEmpty(QRGlobals.agency.DatabaseName))
            {
                return QRGlobals.agency.DatabaseName;
            }
            else
                return "";
        }
        public string GetPropertyHistorySliderValue()
        {
            if (!string.IsNullOrEmpty(lblQuoteHistorySlider.Text))
            {
                return lblQuoteHistorySlider.Text;
            }
            else
                return "";
        }
        private void mnuOpenWebsiteLeadVendorsFMAP_Click(object sender, EventArgs e)
        {
            OpenWebsite.Start("FMAP");
        }

        private void cboRoofDeckAttachment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var cbo = sender as System.Windows.Forms.ComboBox;
            // Letter shortcuts apply only while the combo is blank. Any other key, or any key when
            // text is present, falls through to normal handling.
            if (cbo != null && string.IsNullOrWhiteSpace(cbo.Text))
            {
                switch (char.ToUpper(e.KeyChar))
                {
                    case 'A':
                        cbo.SelectedItem = "Level A";
                        break;
                    case 'B':
                        cbo.SelectedItem = "Level B";
                        break;
                    case 'C':
                        cbo.SelectedItem = "Level C";
                        break;
                    default:
                        return;
                }
                // Marking the key handled stops the letter from also being typed or used for the
                // combo's own item search.
                e.Handled = true;
            }
        }

        private void cboOpeningProtection_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var cbo = sender as System.Windows.Forms.ComboBox;
            if (cbo != null && string.IsNullOrWhiteSpace(cbo.Text))
            {
                switch (char.ToUpper(e.KeyChar))
                {
                    case 'N':
                        cbo.SelectedItem = "Unknown or None";
                        break;
                    default:
                        return;
                }
                e.Handled = true;
            }
        }

        private void ToggleSwapApplicantButton()
        {
            // The swap button is shown only for an Individual entity with a first or last name.
            // Visibility is checked first so show/hide runs only on a change.
            if (cboEntityType.Text == "Individual" && (!string.IsNullOrWhiteSpace(txtNameFirst.Text) || !string.IsNullOrWhiteSpace(txtNameLast.Text)))
            {
                if (!btnSwapApplicants.Visible)
                    CF.EnableAndShowControl(btnSwapApplicants);
            }
            else if (btnSwapApplicants.Visible) CF.DisableAndHideControl(btnSwapApplicants);
        }

        private void btnSwapApplicants_Click(object sender, EventArgs e)
        {
            // The Tags of the two credit controls serve as their display names in the warning.
            var result = System.Windows.Forms.MessageBox.Show(this, $"Before proceeding with swapping the applicant and co-applicant information, please be aware of the following...{Environment.NewLine}{Environment.NewLine}1. This will change how the lead is saved. Please keep in mind any changes to names, phone numbers, and email when reopening the lead in the future.{Environment.NewLine}2. {cboCreditPermission.Tag} and {cboAssumedCreditScore.Tag} will need to be reanswered.", "Swap Applicant Confirmation", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // The snapshot is keyed by each control's Tag text. Two controls with the same Tag
                // would throw ArgumentException here, and a Tag change must keep the keys
                // distinct.
                var temps = new System.Collections.Generic.Dictionary<string, string>()
                {
                    {$"{cboNamePrefix.Tag}", cboNamePrefix.Text},
                    {$"{txtNameFirst.Tag}", txtNameFirst.Text},
                    {$"{txtNameMiddle.Tag}", txtNameMiddle.Text},
                    {$"{txtNameLast.Tag}", txtNameLast.Text},
                    {$"{cboNameSuffix.Tag}", cboNameSuffix.Text},
                    {$"{txtDateOfBirth.Tag}", txtDateOfBirth.Text},
                    {$"{cboGender.Tag}", cboGender.Text},
                    {$"{cboMaritalStatus.Tag}", cboMaritalStatus.Text},
                    {$"{cboIndustry.Tag}", cboIndustry.Text},
                    {$"{cboOccupation.Tag}", cboOccupation.Text},
                    {$"{chkMilitaryDiscount.Tag}", chkMilitaryDiscount.Checked.ToString()},
                    {$"{txtPhoneNumber.Tag}", txtPhoneNumber.Text},
                    {$"{txtEmailAddress.Tag}", txtEmailAddress.Text}
                };

                // Order matters: applicant values are captured first, then overwritten from the
                // co-applicant, and then the snapshot is written back to the co-applicant.
                cboNamePrefix.Text = cboCoApplicantNamePrefix.Text;
                txtNameFirst.Text = txtCoApplicantNameFirst.Text;
                txtNameMiddle.Text = txtCoApplicantNameMiddle.Text;
                txtNameLast.Text = txtCoApplicantNameLast.Text;
                cboNameSuffix.Text = cboCoApplicantNameSuffix.Text;
                txtDateOfBirth.Text = txtCoApplicantDateOfBirth.Text;
                cboGender.Text = cboCoApplicantGender.Text;
                cboMaritalStatus.Text = cboCoApplicantMaritalStatus.Text;
                cboIndustry.Text = cboCoApplicantIndustry.Text;
                cboOccupation.Text = cboCoApplicantOccupation.Text;
                chkMilitaryDiscount.Checked = chkCoApplicantMilitaryDiscount.Checked;
                txtPhoneNumber.Text = txtCoApplicantPhoneNumber.Text;
                txtEmailAddress.Text = txtCoApplicantEmailAddress.Text;


                cboCoApplicantNamePrefix.Text = temps[$"{cboNamePrefix.Tag}"];
                txtCoApplicantNameFirst.Text = temps[$"{txtNameFirst.Tag}"];
                txtCoApplicantNameMiddle.Text = temps[$"{txtNameMiddle.Tag}"];
                txtCoApplicantNameLast.Text = temps[$"{txtNameLast.Tag}"];
                cboCoApplicantNameSuffix.Text = temps[$"{cboNameSuffix.Tag}"];
                txtCoApplicantDateOfBirth.Text = temps[$"{txtDateOfBirth.Tag}"];
                cboCoApplicantGender.Text = temps[$"{cboGender.Tag}"];
                cboCoApplicantMaritalStatus.Text = temps[$"{cboMaritalStatus.Tag}"];
                cboCoApplicantIndustry.Text = temps[$"{cboIndustry.Tag}"];
                cboCoApplicantOccupation.Text = temps[$"{cboOccupation.Tag}"];
                // The checkbox was stored as "True"/"False" by ToString and is parsed back here.
                chkCoApplicantMilitaryDiscount.Checked = Convert.ToBoolean(temps[$"{chkMilitaryDiscount.Tag}"]);
                txtCoApplicantPhoneNumber.Text = temps[$"{txtPhoneNumber.Tag}"];
                txtCoApplicantEmailAddress.Text = temps[$"{txtEmailAddress.Tag}"];

                // The relationship is seen from the co-applicant's side, so directional values are
                // inverted. Symmetric values, and any value not listed, stay as they are.
                switch (cboCoApplicantRelationship.Text)
                {
                    case "Child":
                        cboCoApplicantRelationship.Text = "Parent";
                        break;
                    case "Parent":
                        cboCoApplicantRelationship.Text = "Child";
                        break;
                    case "Grandchild":
                        cboCoApplicantRelationship.Text = "Grandparent";
                        break;
                    case "Grandparent":
                        cboCoApplicantRelationship.Text = "Grandchild";
                        break;
                    case "Spouse":
                    case "Domestic Partner":
                    case "Other Relative":
                    case "Roommate":
                        break;
                }

                // Credit answers belonged to the previous applicant and are blanked so they must
                // be answered again, as the warning says.
                cboCreditPermission.Text = string.Empty;
                cboAssumedCreditScore.Text = string.Empty;

            }
        }

        private void testAreaBillsMenuItemsClearinghouseViaHandsfree_Click(object sender, EventArgs e)
        {
            if (PreFlightHome.PreFlightCheckList(this, "Clearinghouse"))
            {
                SaveClient();
                // The site object is disposed as soon as StartQuote returns. Preflight has to pass
                // and the client is saved first.
                using (var science = new Site_Clearinghouse_Home(this, QRGlobals.client, QRGlobals.ho, true))
                {
                    science.StartQuote();
                }
            }
        }

        private void mnuBillsTestPatriotSelectHandsFree_Click(object sender, EventArgs e)
        {
            if (PreFlightHome.PreFlightCheckList(this, "Patriot Select"))
            {
                SaveClient();
                using (var science = new Site_PatriotSelect_Home(this, QRGlobals.client, QRGlobals.ho, true))
                {
                    science.StartQuote();
                }
            }
        }

        private void importExcelFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fileDialogOpen = new System.Windows.Forms.OpenFileDialog();
            var strFilename = string.Empty;
            if (fileDialogOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                strFilename = fileDialogOpen.FileName;
            }
        }

        private void mnuCarrierTestNatGenBeyondFloodAPI_Click(object sender, EventArgs e)
        {
            SaveClient();
            var ng = new Service_NationalGeneral_Flood();
            ng.Start(this, QRGlobals.client, QRGlobals.ho, QRGlobals.flood);
        }

        private void dgvQuotes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on dirty makes an edit, such as a checkbox toggle, take effect at once
            // instead of when the cell loses focus.
            if (dgvQuotes.IsCurrentCellDirty)
                dgvQuotes.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
        }

        private void dgvAutoQuotes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvAutoQuotes.IsCurrentCellDirty)
                dgvAutoQuotes.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
        }

        private void dgvFloodQuotes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvFloodQuotes.IsCurrentCellDirty)
                dgvFloodQuotes.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
        }

        private void btnAddVIPCarriersFlood_Click(object sender, System.EventArgs e)
        {
            // The three buttons stay disabled for the pass because DoEvents can dispatch clicks,
            // and a second pass could otherwise start inside this one.
            btnAddVIPCarriersFlood.Enabled = false;
            btnAddAllFlood.Enabled = false;
            btnRemoveAllFlood.Enabled = false;

            ClearFloodSites();

            // VIP carriers are looked up by the "Flood" form type and the property state text.
            // Items are matched by exact name.
            var vipCarriers = QRFrontDoor.QRFrontDoorClient.GetAPISitesByFormTypeAndState("Flood", cboPropertyState.Text);
            if (vipCarriers.Count > 0)
            {
                // The lead is saved only when there are VIP carriers to check and it has unsaved
                // changes.
                if (QRGlobals.LeadChanged)
                    SaveClient();

                pinkClient = false;
                pinkProperty = false;
                pinkFlood = false;
                for (int i = 0; i < clbFloodAvailableCarriers.Items.Count; i++)
                {
                    // Once any pink flag turns true during the pass, no later items are checked.
                    // The loop still runs to the end but does nothing more.
                    if (!pinkProperty && !pinkClient && !pinkFlood)
                    {
                        if (vipCarriers.Contains(clbFloodAvailableCarriers.Items[i].ToString()))
                        {
                            clbFloodAvailableCarriers.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                            // Pending UI messages run between items, so a flag set while the
                            // previous item was processed is seen before the next one is checked.
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, $"No VIP Carriers are available for Flood in {cboPropertyState.Text}.", "No VIP Carriers", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
            btnAddVIPCarriersFlood.Enabled = true;
            btnAddAllFlood.Enabled = true;
            btnRemoveAllFlood.Enabled = true;
        }

        private void btnAddAllFlood_Click(object sender, System.EventArgs e)
        {
            btnAddVIPCarriersFlood.Enabled = false;
            btnAddAllFlood.Enabled = false;
            btnRemoveAllFlood.Enabled = false;

            ClearFloodSites();

            pinkClient = false;
            pinkProperty = false;
            pinkFlood = false;
            for (int i = 0; i < clbFloodAvailableCarriers.Items.Count; i++)
            {
                if (!pinkProperty && !pinkClient && !pinkFlood)
                {
                    clbFloodAvailableCarriers.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // Add All clears the pink flags afterwards. The VIP path leaves them as the pass set
            // them.
            pinkClient = false;
            pinkProperty = false;
            pinkFlood = false;
            btnAddVIPCarriersFlood.Enabled = true;
            btnAddAllFlood.Enabled = true;
            btnRemoveAllFlood.Enabled = true;
        }

        private void btnRemoveAllFlood_Click(object sender, System.EventArgs e)
        {
            ClearFloodSites();
        }

        private void ClearFloodSites()
        {
            for (int i = 0; i < clbFloodAvailableCarriers.Items.Count; i++)
                clbFloodAvailableCarriers.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);

            // The selected-sites list is also cleared directly, in addition to unchecking every
            // item.
            lstSelectedSitesFlood.Items.Clear();
        }

        private void btnSaveQuoteBotFloodCarrierList_Click(object sender, System.EventArgs e)
        {
            using (var frmSaveQuoteRUSH = new FormCarrierLists { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent })
            {
                frmSaveQuoteRUSH.ShowDialog(this);
            }
        }

        private void btnQuoteBotLoadFloodCarrierList_Click(object sender, EventArgs e)
        {
            LoadQuoteBotCarriersFlood();
        }

        private void LoadQuoteBotCarriersFlood(bool RemoteQuote = false)
        {
            var xml = "";
            var force = false;
            // Source precedence: an agency global marked AlwaysUse wins outright. Otherwise a
            // non-empty SelectCarriersFlood value in the remote quote file replaces the global
            // list. If neither yields text, the not-found branch runs.
            var global = QRFrontDoor.QRFrontDoorClient.GetAgencyGlobals("Flood - Carrier List", "");
            if (global != null)
            {
                xml = global.Value;
                if (global.AlwaysUse) force = true;
            }

            if (!force)
            {
                var s = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, $"Options/SelectCarriersFlood");
                if (!string.IsNullOrEmpty(s))
                    xml = s;
            }

            if (!string.IsNullOrEmpty(xml))
            {
                lstSelectedSitesFlood.Items.Clear();
                foreach (int index in clbFloodAvailableCarriers.CheckedIndices)
                {
                    clbFloodAvailableCarriers.SetItemCheckState(index, System.Windows.Forms.CheckState.Unchecked);
                    CF.WaitUsingTicks(0.1);
                }
                pinkClient = false;
                pinkProperty = false;
                pinkFlood = false;

                // The list is '*'-separated carrier names, matched exactly and case-sensitively
                // against item text. Only the first matching item is checked, and names with no
                // matching item are skipped.
                foreach (var site in xml.Split('*'))
                {
                    var i = 0;
                    while (i < clbFloodAvailableCarriers.Items.Count)
                    {
                        try
                        {
                            if (site == clbFloodAvailableCarriers.Items[i].ToString() && !pinkProperty && !pinkClient && !pinkFlood)
                            {
                                clbFloodAvailableCarriers.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one item is logged, and matching continues with the
                            // next index.
                            Logging.writeLog(ex.Message, "NoQuote");
                        }
                        i++;
                    }
                }
            }
            else
            {
                // A manual load always shows this message. With RemoteQuote the message is skipped
                // once QuoteBotCarrierListPrompt is True.
                if (!RemoteQuote || !XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, $"Options/QuoteBotCarrierListPrompt"))
                {
                    using (var dlgDialog = new FormDialog(0, 0, "Hide", "OK", "Don't display this message again"))
                    {
                        dlgDialog.Text = "Carrier List not found.";
                        dlgDialog.txtmessage.Text = $"Carrier List not found for policy type Flood.";
                        dlgDialog.txtmessage.ForeColor = System.Drawing.Color.Black;
                        dlgDialog.TopMost = true;
                        dlgDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        dlgDialog.chkDisplay.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
                        dlgDialog.btn2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        dlgDialog.txtmessage.Width = 385;
                        dlgDialog.txtmessage.Height = 60;
                        dlgDialog.Width = 425;
                        dlgDialog.Height = 150;
                        // A Yes result stores QuoteBotCarrierListPrompt=True, which silences later
                        // prompts on the RemoteQuote path only.
                        if (dlgDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.Yes)
                            XMLClass.AppendXML(QRGlobals.OptionsFile, "Options", $"QuoteBotCarrierListPrompt", "True");
                    }
                }
            }
        }

        private void btnFloodHandsFreeRemove_Click(object sender, EventArgs e)
        {
            if (lstFloodQueuedLeads.SelectedItems.Count == 0)
                return;

            var selectedSubmission = lstFloodQueuedLeads.SelectedItem as QRFrontDoor.HandsFreeSubmission;

            if (!QRFrontDoor.QRFrontDoorClient.DeleteHandsFreeSubmission(selectedSubmission.Id.ToString()))
            {
                System.Windows.Forms.MessageBox.Show("There was an error trying to remove the lead from the HandsFREE queue. Please try again.");
            }
            else
            {
                // The local entry is removed only after the server delete succeeds, so the list
                // keeps mirroring the server queue.
                handsFreeFloodQueue.RemoveAll(x => x.Id == selectedSubmission.Id);
                handsFreeFloodQueueBindingSource.DataSource = new System.Collections.Generic.List<QRFrontDoor.HandsFreeSubmission>(handsFreeFloodQueue);
            }
        }

        private void btnFloodHandsFreeAdd_Click(object sender, EventArgs e)
        {
            if (!AreCriticalFloodQuoteItemsComplete(true)) return;
            // When nothing is checked, the saved carrier list is loaded in RemoteQuote mode, so a
            // stored "don't display" choice suppresses the not-found message here.
            if (clbFloodAvailableCarriers.CheckedItems.Count == 0) LoadQuoteBotCarriersFlood(true);

            var filHandsFree = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "HandsFree.xml");

            AddToFloodQueue();
        }

        private void AddToFloodQueue()
        {
            var selectedCarriers = new System.Collections.Generic.List<string>();
            for (var index = 0; index < lstSelectedSitesFlood.Items.Count; index++)
            {
                var item = lstSelectedSitesFlood.Items[index].ToString();
                selectedCarriers.Add(item);
            }

            // The MFA prompt is advisory. Whatever the user answers, the submission still proceeds
            // with the same carriers.
            if (selectedCarriers.Any(x => QRGlobals.MFAFloodCarrierList.Contains(x)))
            {
                if (!QRGlobals.User.IsMfaReady())
                {
                    if (System.Windows.Forms.MessageBox.Show("One or more of the carriers you've selected requires MFA." + Environment.NewLine + Environment.NewLine +
                        $"The QuoteRUSH account, {QRGlobals.User.EmailAddress}, is missing information to quote MFA carriers. A QuoteRUSH MFA preference (this is different from carrier preference) and either a text ready phone or email are needed." +
                        Environment.NewLine + Environment.NewLine + "Would you like to complete this information now?", "Complete Account Information for MFA Quoting",
                        System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        using (var frm = new CyviRix.FormAgencyUserManager())
                        {
                            frm.ShowDialog(this);
                        }
                    }
                }
            }

            var qrcarriers = QRFrontDoor.QRFrontDoorClient.GetQuotableSitesForLead(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.client.Id, CyviRix.EllaNia.LineOfBusiness.Flood, true);
            // Only carriers the server reports as quotable for this lead are kept, matched by
            // exact name, in the order they were selected.
            selectedCarriers = selectedCarriers.Where(x => qrcarriers.Any(y => y == x)).ToList();

            if (selectedCarriers.Count > 0)
            {
                // The lead must save before queuing, because the submission refers to it only by
                // client Id.
                if (SaveClient())
                {
                    var submission = new QRFrontDoor.HandsFreeSubmission()
                    {
                        Agency_Id = QRGlobals.agency.Agency_Id,
                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                        LeadId = QRGlobals.client.Id,
                        LineOfBusiness = QRFrontDoor.LineOfBusiness.Flood,
                        Carriers = selectedCarriers
                    };
                    var result = QRFrontDoor.QRFrontDoorClient.AddToHandsFreeQueue(submission);
                    if (result.Success)
                    {
                        // The server-assigned Id is what later delete and complete calls use.
                        submission.Id = result.HandsFreeSubmission_Id;
                        // Locally the queue holds at most one entry per lead. A new submission for
                        // a lead replaces any older one.
                        if (handsFreeFloodQueue.Any(x => x.LeadId == result.LeadId))
                            handsFreeFloodQueue.RemoveAll(x => x.LeadId == result.LeadId);
                        handsFreeFloodQueue.Add(submission);
                        handsFreeFloodQueueBindingSource.DataSource = new System.Collections.Generic.List<QRFrontDoor.HandsFreeSubmission>(handsFreeFloodQueue);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, $"Add to HandsFREE Queue - Flood", "Error");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, $"None of the carriers selected are available to run in HandsFREE.", "Carrier Selection", System.Windows.Forms.MessageBoxButtons.OK);
            }
            // The selection is cleared whether or not anything was queued.
            lstSelectedSitesFlood.ClearSelected();
        }

        private void FillFloodQueueList()
        {
            if (QRGlobals.agency != null && QRGlobals.User != null)
            {
                var queueList = QRFrontDoor.QRFrontDoorClient.GetHandsFreeQueueByAgencyUser(QRGlobals.User.AgencyUser_Id.ToString());
                handsFreeFloodQueue = queueList.Where(x => x.LineOfBusiness == QRFrontDoor.LineOfBusiness.Flood).ToList();
                handsFreeFloodQueueBindingSource.DataSource = handsFreeFloodQueue;

                // The binding source ends up holding a copy, not handsFreeFloodQueue itself. Later
                // edits must rebind, as the add, remove and run paths do.
                handsFreeFloodQueueBindingSource.DataSource = new System.Collections.Generic.List<QRFrontDoor.HandsFreeSubmission>(handsFreeFloodQueue);
            }
        }

        private void HandsFreeFloodQueueBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // The button state follows the list's item count. The button caption is reset only
            // when the queue is empty.
            if (lstFloodQueuedLeads.Items.Count > 0)
            {
                btnStartFloodHandsFree.Enabled = true;
                btnStartFloodHandsFree.BackColor = System.Drawing.Color.DodgerBlue;
                btnStartFloodHandsFree.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                btnStartFloodHandsFree.Text = "Start HF Quoting";
                btnStartFloodHandsFree.Enabled = false;
                btnStartFloodHandsFree.BackColor = System.Drawing.Color.Gainsboro;
                btnStartFloodHandsFree.ForeColor = System.Drawing.Color.DimGray;
            }
        }

        private void btnStartFloodHandsFree_Click(object sender, EventArgs e)
        {
            // Terms must be accepted on every run before anything is changed.
            if (!AgreeToTermsAndCondition("Start HF Quoting")) return;

            var filHandsFree = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "HandsFree.xml");
            string TmpHFIEKiller = XMLClass.GetNodeValue(filHandsFree, "Options/HandsFreeIEKiller");
            // The browser-closing question is asked only when no answer is saved (or the setting
            // reads "NoFile") and chkStopBrowserFlood is unchecked.
            if ((string.IsNullOrEmpty(TmpHFIEKiller) || TmpHFIEKiller == "NoFile") && !chkStopBrowserFlood.Checked)
            {
                using (var frmAnswer = new FormAnswerQuestion(true) { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent })
                {
                    frmAnswer.txtMessage.Text = @"When running a HandsFREE quote, quoting may be interrupted due to carrier site issues or undetected messages. In the event that quoting is interrupted, ALL open browser instances will be closed." + Environment.NewLine + Environment.NewLine + $"Do you want QuoteRUSH to close all open browser windows after {QRGlobals.TimeoutLimit.TotalMinutes} Minutes?";
                    frmAnswer.selAnswer.SelectedItem = "Yes";
                    frmAnswer.TopMost = true;
                    frmAnswer.ShowDialog(this);
                    // The combo is preset to "Yes", so closing without changing it counts as Yes.
                    // Only "Yes" checks chkIEKiller, and the answer is saved only when cbDefault
                    // is checked.
                    TmpHFIEKiller = frmAnswer.selAnswer.Text;

                    if (!string.IsNullOrEmpty(TmpHFIEKiller))
                    {
                        if (TmpHFIEKiller == "Yes") chkIEKiller.Checked = true;
                        if (frmAnswer.cbDefault.Checked)
                            XMLClass.SetNodeValue(filHandsFree, "Options/HandsFreeIEKiller", TmpHFIEKiller);
                    }
                }
            }

            try
            {
                // The handler is detached while the queue runs, so a second click (for example one
                // processed during a message pump inside quoting) cannot start a second run over
                // the same queue. The finally block always reattaches it, even after an exception.
                btnStartFloodHandsFree.Click -= btnStartFloodHandsFree_Click;
                btnExecuteFlood.Enabled = false;
                QRGlobals.CancelQuoting = false;
                QRGlobals.HandsFreeRunning = true;
                QRGlobals.SelectedAgent = null;

                // Iterate over a copy because the loop removes finished submissions from
                // handsFreeFloodQueue; changing a List<T> while a foreach runs over it throws
                // InvalidOperationException.
                foreach (var submission in new System.Collections.Generic.List<QRFrontDoor.HandsFreeSubmission>(handsFreeFloodQueue))
                {
                    if (QRGlobals.CancelQuoting) break;

                    RunHandsFreeSubmission(submission);

                    // A submission is completed on the server and dropped locally only when
                    // quoting was not cancelled. A cancelled submission, and any after it, stay
                    // queued for the next run.
                    if (!QRGlobals.CancelQuoting)
                    {
                        QRFrontDoor.QRFrontDoorClient.CompleteHandsFreeSubmission(submission.Id.ToString());
                        handsFreeFloodQueue.RemoveAll(x => x.Id == submission.Id);
                        // The binding source is given a fresh copy each time. Changes to
                        // handsFreeFloodQueue reach lstFloodQueuedLeads only through a
                        // reassignment like this.
                        handsFreeFloodQueueBindingSource.DataSource = new System.Collections.Generic.List<QRFrontDoor.HandsFreeSubmission>(handsFreeFloodQueue);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(ex.Message, "HandsFree");
            }
            finally
            {
                btnStartFloodHandsFree.Click += btnStartFloodHandsFree_Click;
                btnExecuteFlood.Enabled = true;
                // Both flags are reset whatever happened, so a cancel or failure does not leave
                // the next run pre-cancelled or marked as running.
                QRGlobals.HandsFreeRunning = false;
                QRGlobals.CancelQuoting = false;
                // All three quote grids are refreshed after every run, including failed or
                // cancelled ones.
                PopulatePropertyQuotes("");
                PopulateAutoQuotes("");
                PopulateFloodQuotes("");
            }
        }
    }
}
