/*
 * Handles events on the lead form. It copies combo-box choices into the shared QRGlobals.client
 * record, opens a property-sold dialog when the status becomes Sold, and registers or unregisters
 * the machine as a virtual bot while forcing related option-file settings. It also restores
 * deleted quotes for the selected quote tab, posts the lead to a CRM endpoint, and ticks
 * line-of-business checkboxes from grid and policy-type input. Most handlers write straight into
 * QRGlobals state rather than keeping values on the form. The helper functions turn a print
 * control's name into a line of business, print type, format and grid column, and turn a slider
 * position into a day count.
 */
using PrinoNo;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using CyviRix.EllaNia;
using CyviRix.StatusChange;
using CyviRix.Properties;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;

using System.Management;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region Functions

        /// <summary>
        /// Set to true while a lead is being put into the controls, so that status changes made by
        /// the load don't open the property-sold dialog; in this code only
        /// cboStatus_SelectedIndexChanged reads it.
        /// </summary>
        public bool LoadingLead { get; set; } = false;

        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The status is copied to the global client on every change, even during loading; only
            // the dialog below depends on LoadingLead.
            QRGlobals.client.LeadStatus = cboStatus.Text;
            if (!LoadingLead)
            {
                // The match is exact and case-sensitive, and the dialog opens only when the Home
                // line of business is also checked.
                if (cboStatus.Text == "Sold")
                {
                    // Any exception from building, showing or reading back the dialog is swallowed
                    // without a message, so the user gets no sign that something failed.
                    try
                    {
                        if (chkLob_Home.Checked)
                        {
                            // Collects the current property fields for FormPropSold, and the
                            // dialog's PSF is read back after ShowDialog returns.
                            PropertySoldFields PSF = new PropertySoldFields();
                            PSF.PropCurrentCarrier = cboCurrentCarrier.Text;
                            PSF.PropCurrentPolicyNumber = txtPropertyCurrentPolicyNumber.Text;
                            PSF.PropCurrentlyInsured = cboPropertyCurrentlyInsured.Text;
                            PSF.PropLapses = cboAnyLapses.Text;
                            PSF.PropAnnualPremium = txtCurrentAnnualPremium.Text;
                            PSF.PropEffectiveDate = txtPropertyEffectiveDate.Text;
                            PSF.PropExpDate = txtPropertyCurrentPolicyExpDate.Text;
                            PSF.PropState = cboPropertyState.Text;

                            FormPropSold FPS = new FormPropSold(PSF);
                            FPS.ShowDialog();
                            // Fields are written back only when the dialog sets Update. PropState
                            // goes to the dialog but is not read back. The write-back only changes
                            // the controls and does not save the lead, hence the reminder.
                            if (FPS.PSF.Update)
                            {
                                cboPropertyCurrentlyInsured.Text = FPS.PSF.PropCurrentlyInsured;
                                cboCurrentCarrier.Text = FPS.PSF.PropCurrentCarrier;
                                txtPropertyCurrentPolicyExpDate.Text = FPS.PSF.PropExpDate;
                                txtPropertyEffectiveDate.Text = FPS.PSF.PropEffectiveDate;
                                txtPropertyCurrentPolicyNumber.Text = FPS.PSF.PropCurrentPolicyNumber;
                                txtCurrentAnnualPremium.Text = FPS.PSF.PropAnnualPremium;
                                cboAnyLapses.Text = FPS.PSF.PropLapses;

                                MessageBox.Show("Make Sure That You Save Your Lead To Keep Any Changes", "Property Fields Updated");
                            }
                            PSF = null;
                            FPS = null;
                        }
                    }
                    catch { }
                }
            }
        }

        private void cboAssigned_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the selection into the global client; unlike the status handler, this has no
            // LoadingLead check.
            QRGlobals.client.Assigned = cboAssigned.Text;
        }

        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            QRGlobals.client.LeadSource = cboSource.Text;
        }

        private void mnuHelp_Support_Tools_IsAVirtualBot_Click(object sender, EventArgs e)
        {
            // The menu change takes effect only when CF.IsAdmin("qr") returns true; otherwise the
            // check mark is cleared at the end, so the menu never shows a state that was not
            // persisted.
            if (CF.IsAdmin("qr"))
            {
                // The menu's current Checked state is saved to the options file and the global
                // flag before registering or unregistering.
                XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/IsVirtualBot", mnuHelp_Support_Tools_IsAVirtualBot.Checked.ToString());
                QRGlobals.IsVirtualBot = mnuHelp_Support_Tools_IsAVirtualBot.Checked;

                if (mnuHelp_Support_Tools_IsAVirtualBot.Checked)
                {
                    // Checked means register: a bot record labelled "Registered" goes to the front
                    // door, and the id it returns is shown in the final message.
                    QuoteBot b = QRGlobals.CreateBot("VirtualBot", "Registered");

                    int id = QRFrontDoorClient.RegisterVirtualBot(b);

                    StringBuilder sb = new StringBuilder();
                    int i = 0;

                    // Each block below checks one setting and, if it is not at the wanted value,
                    // sets it and adds a numbered line, with i counting the changes. For example,
                    // if only AutoUpdate and AllowRCE are wrong, sb holds "1: Auto Update -
                    // Enabled" and "2: Allow RCE's…". AutoUpdate is rewritten when either the menu
                    // check or the stored value is off.
                    if (!mnuAutoUpdate.Checked || !XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/AutoUpdate"))
                    {
                        mnuAutoUpdate.Checked = true;
                        XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/AutoUpdate", mnuAutoUpdate.Checked.ToString());
                        sb.AppendLine($"{++i}: Auto Update - Enabled");
                    }

                    if (!mnuAutoLogin.Checked || !XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/AutoLogin"))
                    {
                        mnuAutoLogin.Checked = true;
                        XMLClass.SetNodeValue(QRGlobals.RemoteQuoteFile, "Options/AutoLogin", mnuAutoLogin.Checked.ToString());
                        sb.AppendLine($"{++i}: Auto Login - Enabled");
                    }

                    // These options have no menu item here, so only the stored value in
                    // RemoteQuoteFile is checked, and AddValueToNode writes the new one.
                    if (!XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/StartServer"))
                    {
                        XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/StartServer", "true");
                        sb.AppendLine($"{++i}: Start Remote Quote Server at Start Up - Enabled");
                    }

                    // This one works the other way round: NoUpdatePrompt should be false, so a
                    // stored true is switched off.
                    if (XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/NoUpdatePrompt"))
                    {
                        XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/NoUpdatePrompt", "false");
                        sb.AppendLine($"{++i}: No Update at Start Up - Disabled");
                    }

                    if (!XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/SubmittersCredentials"))
                    {
                        XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/SubmittersCredentials", "true");
                        sb.AppendLine($"{++i}: User Submitters Credentials - Enabled");
                    }

                    if (!XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/AllowRCE"))
                    {
                        XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/AllowRCE", "true");
                        sb.AppendLine($"{++i}: Allow RCE's to run when Requested - Enabled");
                    }

                    // The heading is put in front only after the list is built, because its
                    // wording depends on whether i ended above zero.
                    if (i != 0)
                        sb.Insert(0, (Environment.NewLine + "The following settings were detected to be incorrect and were automatically updated." + Environment.NewLine));
                    else
                        sb.Insert(0, (Environment.NewLine + "All settings are correct. No changes made." + Environment.NewLine));

                    // A second list restarts i at zero; these items are only reported and never
                    // changed by this handler.
                    StringBuilder crit = new StringBuilder();
                    i = 0;
                    if (!QRGlobals.agency.HasVirtualBot)
                        crit.AppendLine($"{++i}: VirtualBot Service is not turned on!");

                    // A non-blank Users or Carriers value means the bot is limited to a subset,
                    // which is flagged as critical.
                    if (!string.IsNullOrWhiteSpace(XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, "Options/Users")))
                        crit.AppendLine($"{++i}: VirtualBot is set to only run for some users!");

                    if (!string.IsNullOrWhiteSpace(XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, "Options/Carriers")))
                        crit.AppendLine($"{++i}: VirtualBot is set to only run some carriers!");

                    if (i != 0)
                        crit.Insert(0, (Environment.NewLine + "The following critical items were detected and need to be confirmed and/or corrected." + Environment.NewLine));
                    else
                        crit.Insert(0, (Environment.NewLine + "All critical items are clear." + Environment.NewLine));

                    // One message box combines the returned id, the list of settings and the list
                    // of critical items.
                    MessageBox.Show(this, $"Registered as Virtual Bot with an Id of {id}{Environment.NewLine}" +
                        $"{sb}" + $"{crit}",
                        "Registered");

                }
                else
                {
                    // Unchecked means unregister: a bot record labelled "UnRegister" is sent, and
                    // the id the front door returns is shown.
                    QuoteBot b = QRGlobals.CreateBot("VirtualBot", "UnRegister");

                    int ivid = QRFrontDoorClient.UnregisterVirtualBot(b);

                    MessageBox.Show(this, $"Virtual Bot with an Id of {ivid} has been removed.",
                        "Removed");
                }
            }
            else
            {
                mnuHelp_Support_Tools_IsAVirtualBot.Checked = false;
            }
        }

        private void btnRestoreDeletedQuotes_Click(object sender, EventArgs e)
        {
            // The restore is chosen by comparing the selected page with TabPages looked up by key;
            // any other tab does nothing, and each branch runs only after a Yes answer.
            if (tabQuotes.SelectedTab == tabQuotes.TabPages["tabQuotesHome"]) // if on the home tab
            {
                DialogResult d = MessageBox.Show(this, "This will restore all of your previously deleted home quotes. Are you sure you want to do this?", "Just to be sure...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    // The home restore only calls PopulatePropertyQuotes, while the auto and flood
                    // branches first reload the global quote list from the front door and then
                    // populate it.
                    QRFrontDoorClient.RestoreAllDeletedPropertyQuotesByPropertyId(QRGlobals.agency.DatabaseName, QRGlobals.ho.Id);
                    PopulatePropertyQuotes("");
                }
            }
            else if (tabQuotes.SelectedTab == tabQuotes.TabPages["tabQuotesAuto"]) // if on the auto tab
            {
                DialogResult d = MessageBox.Show(this, "This will restore all of your previously deleted auto quotes. Are you sure you want to do this?", "Just to be sure...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    QRFrontDoorClient.RestoreAllDeletedAutoQuotesByAutoPolicyId(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id.ToString());
                    QRGlobals.AutoQuoteList = QRFrontDoorClient.GetAutoQuotes(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id);
                    PopulateAutoQuotes("");
                }
            }
            else if (tabQuotes.SelectedTab == tabQuotes.TabPages["tabQuotesFlood"]) // if on the flood tab
            {
                DialogResult d = MessageBox.Show(this, "This will restore all of your previously deleted flood quotes. Are you sure you want to do this?", "Just to be sure...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    QRFrontDoorClient.RestoreAllDeletedFloodQuotesByClientId(QRGlobals.client.Id);
                    QRGlobals.FloodQuoteList = QRFrontDoorClient.GetFloodQuotesOnly(QRGlobals.agency.DatabaseName, QRGlobals.client.Id);
                    PopulateFloodQuotes("");
                }
            }
        }

        /// <summary>
        /// Walks the control tree recursively. An enabled ComboBox or TextBox counts as invalid
        /// when its BackColor equals QRGlobals.RequiredBackGroundColor, and its Tag text is
        /// collected, which gives an empty string when Tag is null. Other enabled controls are
        /// searched if they have children, and a disabled container skips its whole subtree.
        /// </summary>
        public List<string> GetInvalidFields(System.Windows.Forms.Control masterControl)
        {
            List<string> InvalidControls = new List<string>();

            foreach (System.Windows.Forms.Control ctrl in masterControl.Controls)
            {
                if (!ctrl.Enabled)
                    continue; // don't care about ones not enabled.

                if (ctrl is ComboBox || ctrl is System.Windows.Forms.TextBox)
                {
                    if (ctrl.BackColor == QRGlobals.RequiredBackGroundColor) // .BackColor gets you the background color. required fields get background colored yellow
                        InvalidControls.Add($"{ctrl.Tag}"); // adds the tag which should be the friendly text name of the control to the return list if invalid. text
                }
                else
                {
                    if (ctrl.Controls.Count > 0)
                        InvalidControls.AddRange(GetInvalidFields(ctrl));
                }
            }

            // Each level of the recursion reverses its own list, so nested results get reversed
            // again. For example, a child returning [a,b] gives [b,a]; the parent builds [x,b,a]
            // and returns [a,b,x].
            if (InvalidControls.Count > 1) InvalidControls.Reverse();
            return InvalidControls;
        }

        /// <summary>
        /// Editing the county marks the lead as changed and relabels the button: any text gives
        /// "Verify County", blank text gives "Get County". The property version also calls
        /// CheckControl_TextChanged; the mailing one does not.
        /// </summary>
        private void cboMailingCounty_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            if (!string.IsNullOrWhiteSpace(cboMailingCounty.Text)) btnGetMailingCounty.Text = "Verify County"; else btnGetMailingCounty.Text = "Get County";
        }

        private void cboPropertyCounty_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            if (!string.IsNullOrWhiteSpace(cboPropertyCounty.Text)) btnGetPropertyCounty.Text = "Verify County"; else btnGetPropertyCounty.Text = "Get County";
            CheckControl_TextChanged(sender, e);
        }

        private void tbQuoteHistory_MouseUp(object sender, MouseEventArgs e)
        {
            // Slider positions 0–5 set the label; any other value leaves it unchanged.
            switch (tbQuoteHistory.Value)
            {
                case 0:
                    {
                        lblQuoteHistorySlider.Text = "Today";
                        break;
                    }
                case 1:
                    {
                        lblQuoteHistorySlider.Text = "Up To 7 Days Ago";
                        break;
                    }
                case 2:
                    {
                        lblQuoteHistorySlider.Text = "Up To 30 Days Ago";
                        break;
                    }
                case 3:
                    {
                        lblQuoteHistorySlider.Text = "Up To 60 Days Ago";
                        break;
                    }
                case 4:
                    {
                        lblQuoteHistorySlider.Text = "Up To 90 Days Ago";
                        break;
                    }
                case 5:
                    {
                        lblQuoteHistorySlider.Text = "Show All";
                        break;
                    }
            }

            // The label text itself, such as "Up To 30 Days Ago", is passed to the populate method
            // for the selected tab.
            switch (tabQuotes.SelectedTab.Name)
            {
                case "tabQuotesAuto":
                    {
                        PopulateAutoQuotes(lblQuoteHistorySlider.Text);
                        break;
                    }
                case "tabQuotesHome":
                    {
                        PopulatePropertyQuotes(lblQuoteHistorySlider.Text);
                        break;
                    }
                case "tabQuotesFlood":
                    {
                        PopulateFloodQuotes(lblQuoteHistorySlider.Text);
                        break;
                    }
            }
        }

        private void mnuFileExportToZohoNew_Click(object sender, EventArgs e)
        {
            string email = QRGlobals.User.EmailAddress;
            string secret = "";
            string uri = "";
            // The secret, URI and deal flag are chosen by the agency's QRId. An agency that
            // matches neither branch keeps both strings empty, so the post below is skipped
            // without any message.
            bool createDeal = false;

            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId) || QRGlobals.ObsaBexQRIDs.Contains(QRGlobals.agency.QRId))
            {
                secret = "YOUR_CRM_SECRET_1";
                uri = "https://agency-one.example/zimp.php";
                createDeal = true;
            }
            else if (QRGlobals.agency.QRId == "QR162549159995")
            {
                secret = "YOUR_CRM_SECRET_2";
                uri = "https://agency-two.example/zimp.php";
                createDeal = false;
            }

            // For ObsaBex agencies with an email address, the sender is replaced by the address
            // the front door returns for the lowercased email.
            if (!string.IsNullOrWhiteSpace(QRGlobals.User.EmailAddress) && QRGlobals.ObsaBexQRIDs.Contains(QRGlobals.agency.QRId))
            {
                email = QRFrontDoorClient.GetZohoEmail(QRGlobals.User.EmailAddress.ToLower());
            }

            // A null or whitespace-only Zoho_Id is normalised to an empty string.
            if (string.IsNullOrWhiteSpace(QRGlobals.client.Zoho_Id)) QRGlobals.client.Zoho_Id = "";

            Zoho_PrinoNo post = new Zoho_PrinoNo();
            post.qrid = QRGlobals.agency.QRId;
            post.ldid = QRGlobals.client.Id;
            post.sender = email;
            post.create_lead = true;
            post.create_deal = createDeal;
            post.secret = secret;

            // The post is sent only when both the secret and the URI are set.
            if (!string.IsNullOrWhiteSpace(post.secret) && !string.IsNullOrWhiteSpace(uri))
            {
                // The raw response is logged and shown as-is. The audit row, with public IP and
                // machine name, is added once the message box closes, whatever the response says.
                string result = PostJson.PostToPrinoNo(post, uri);

                Logging.writeLog($"Lead {QRGlobals.client.Id} - {QRGlobals.client.NameFirst} {QRGlobals.client.NameLast} posted to Zoho (PrinoNo)", "ExportToZohoPrinoNo");
                Logging.writeLog($"Post to Zoho (PrinoNo) Response: " + result, "ExportToZohoPrinoNo");

                MessageBox.Show(this, result, "ZOHO Export", MessageBoxButtons.OK);

                // Audit Row for Export to ZOHO
                QRFrontDoorClient.AddAudit(new QRFrontDoor.Audit()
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

        /// <summary>
        /// The two inspection-date boxes mirror each other. Setting a TextBox to the text it
        /// already holds does not raise TextChanged, so the pair settles after one round.
        /// </summary>
        private void txtWindMitigationInspectionDateTX_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            txtWindMitigationInspectionDate.Text = txtWindMitigationInspectionDateTX.Text;
        }

        private void txtWindMitigationInspectionDate_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            txtWindMitigationInspectionDateTX.Text = txtWindMitigationInspectionDate.Text;
        }
        /// <summary>
        /// Auto is only ever set, never cleared: the body runs only while the box is unchecked.
        /// This handler counts driver rows only; the other three count both grids.
        /// </summary>
        private void dgvDrivers_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!chkLob_Auto.Checked)
            {
                chkLob_Auto.Checked = dgvDrivers.Rows.Count > 0 ? true : false;
            }
        }

        private void dgvDrivers_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!chkLob_Auto.Checked)
            {
                // Because the body runs only when the box is unchecked, removing every row leaves
                // a checked Auto box checked.
                chkLob_Auto.Checked = dgvDrivers.Rows.Count > 0 || dgvAutos.Rows.Count > 0 ? true : false;
            }
        }

        private void dgvAutos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!chkLob_Auto.Checked)
            {
                chkLob_Auto.Checked = dgvDrivers.Rows.Count > 0 || dgvAutos.Rows.Count > 0 ? true : false;
            }
        }

        private void dgvAutos_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!chkLob_Auto.Checked)
            {
                chkLob_Auto.Checked = dgvDrivers.Rows.Count > 0 || dgvAutos.Rows.Count > 0 ? true : false;
            }
        }

        private void cboFloodPolicyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Flood is checked as soon as a non-blank policy type is chosen and is never cleared
            // here.
            if (!chkLob_Flood.Checked)
            {
                chkLob_Flood.Checked = !string.IsNullOrWhiteSpace(cboFloodPolicyType.Text);
            }
        }

        #endregion

        #region Helper Functions

        private string GetControlName(object sender)
        {
            // ToolStripItem does not derive from Control, so menu items need their own arm; both
            // arms return the Name, and any other sender gives an empty string.
            return sender switch
            {
                ToolStripItem item => item.Name,
                System.Windows.Forms.Control ctrl => ctrl.Name,
                _ => string.Empty
            };
        }

        private string GetColumnNameFromControl(string controlSuffix)
        {
            // Turns a control suffix into a grid column; for example, "Carrier" gives "SiteName",
            // "Doc" gives "QuoteDate", and unknown suffixes pass through unchanged.
            return controlSuffix switch
            {
                "Carrier" => "SiteName",
                "Description" or "Messages" => "Description",
                "Premium" => "Premium",
                "Doc" or "QuoteDate" or "EffectiveDate" => "QuoteDate",
                "Id" => "Id",
                _ => controlSuffix
            };
        }

        private string GetControlSuffix(string fullControlName)
        {
            // The match is anchored to the end and is case-sensitive. For example,
            // "lblAutoPremium" gives "Premium", while a name ending in "EffectiveDate" matches
            // nothing and gives an empty string.
            Match match = Regex.Match(fullControlName, @"(Carrier|Description|Premium|Messages|Doc|QuoteDate|Id)$");
            return match.Success ? match.Value : string.Empty;
        }

        private string GetLineOfBusiness(string controlName)
        {
            // Names not listed give an empty string, and "btnPrintDetails" maps to "Shared" rather
            // than to one line of business.
            return controlName switch
            {
                "mnuPrintAutoQuotesPDF" or "mnuPrintAutoQuotesHTMLDetails" => "Auto",
                "mnuPrintFloodQuotesPDF" or "mnuPrintFloodQuotesHTMLDetails" => "Flood",
                "mnuPrintHomePDFSummary" or "mnuPrintHomePDFDetails" or "mnuPrintHomeWordDocSummary" or "mnuPrintHomeHTMLDetails" => "Home",
                "btnPrintDetails" => "Shared",
                _ => ""
            };
        }

        private string GetPrintType(string controlName)
        {
            // Only the three listed home items give "Details", including the Word item despite its
            // name; every other name, known or not, gives "Summary".
            return controlName switch
            {
                "mnuPrintHomePDFDetails" or "mnuPrintHomeWordDocSummary" or "mnuPrintHomeHTMLDetails" => "Details",
                _ => "Summary"
            };
        }

        private string GetFormat(string controlName)
        {
            // The Word item gives "docx", the three HTML items give "web", and everything else,
            // including unknown names, falls back to "pdf".
            return controlName switch
            {
                "mnuPrintHomeWordDocSummary" => "docx",
                "mnuPrintHomeHTMLDetails" or "mnuPrintFloodQuotesHTMLDetails" or "mnuPrintAutoQuotesHTMLDetails" => "web",
                _ => "pdf"
            };
        }

        private string GetNumDays(int value)
        {
            // Maps slider positions 0–4 to the day counts on the history labels; position 5 ("Show
            // All" on the label) gives "120", and out-of-range values give "30".
            return value switch
            {
                0 => "1",
                1 => "7",
                2 => "30",
                3 => "60",
                4 => "90",
                5 => "120",
                _ => "30", // default fallback
            };
        }
        #endregion
    }
}
