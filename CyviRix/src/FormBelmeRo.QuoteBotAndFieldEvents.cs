/*
 * Event handlers for the main quoting form. They start carrier quote services, turn a JSON export
 * of an ACORD form into C# property documentation text, and save predictor defaults to XML. They
 * also enable or validate dependent fields, preview and open web leads, pre-check carriers from
 * saved lists, and clone the open lead. Most handlers read or write the shared QRGlobals objects
 * (client, ho, autoPolicy, flood). The pinkClient, pinkProperty and pinkAutoPolicy flags gate how
 * far the carrier-checking loops go. Where order matters, the client is saved before dependent
 * work (quote start, claims entry, file copy on clone).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using PrinoNo.ACORD;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// The quote starts only when the pre-flight checklist passes. In that case the client is
        /// saved first, and the service is then built from the current QRGlobals.client and
        /// QRGlobals.ho.
        /// </summary>
        private void centauriBriteCoreAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PreFlightHome.PreFlightCheckList(this, "Centauri (BriteCore)"))
            {
                SaveClient();
                Service_Centauri_BriteCore_Home csh = new Service_Centauri_BriteCore_Home(QRGlobals.client, QRGlobals.ho);
                csh.StartQuote();
            }
        }

        /// <summary>
        /// Reads a user-picked .txt file holding JSON and deserializes it into AcordFormJson. It
        /// emits one documented property declaration per field and writes them to a new file only
        /// when the field count matches the form's declared NumFields. Every exception (bad JSON,
        /// missing Data, IO failure) is swallowed, so a failure simply produces no file and no
        /// message.
        /// </summary>
        private void mnuGetAcordDocumentationFromJson_Click(object sender, EventArgs e)
        {
            using(var dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = QRGlobals.QRDocsFolder;
                dlg.Filter = "Text files (*.txt)|*.txt";
                if(dlg.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        var daJson = new StreamReader(dlg.FileName);
                        string fileContents = daJson.ReadToEnd();

                        AcordFormJson dir = JsonConvert.DeserializeObject<AcordFormJson>(fileContents);

                        List<Fields> list = dir.Data.Fields;

                        // The header line is the first entry, so later the field count is
                        // daList.Count - 1.
                        var daList = new List<string>
                        {
                            "Use this document to get documentation for new Acord forms, just copy it and paste it in the AcordXXFields Class\r\n\r\n"
                        };

                        for (int i = 0; i < list.Count; i++)
                        {
                            var f = list[i];
                            // Removes the two curly-quote HTML entities from the description so
                            // they don't show up inside the generated comment text.
                            string desc = f.Desc.Replace("&#8220;", "").Replace("&#8221;", "");
                            // Example: a field with FieldName "Text1", MaxLength 20 and a null
                            // Option1 yields a summary block with "Option 1: null" and then the
                            // line [J("Text1")] public string Text1 { get; set; }. The doubled
                            // braces in the interpolated string produce the literal braces.
                            string csDoc =
                                $"{"/// <summary>" + "\r\n"}/// {desc}" + "\r\n" +
                                $"/// <para>Max Length = {f.MaxLength}</para>" + "\r\n" +
                                $"/// <para>Option 1: {f.Option1 ?? "null"}\r\n/// Option 2: {f.Option2 ?? "null"}</para>" + "\r\n" +
                                $"/// <para>Auto-filled by Northgate Systems = {f.Mapped}</para>" + "\r\n" + "/// </summary>" + "\r\n" +
                                $"[J(\"{f.FieldName}\")] public string {f.FieldName} {{ get; set; }}" + "\r\n";
                            daList.Add(csDoc);
                        }

                        // Example: 12 fields give 13 entries, so the file is written only if
                        // NumFields converts to 12. On a mismatch nothing is written and no
                        // message appears.
                        if (daList.Count - 1 == CF.ConvertStringToInteger(dir.Data.NumFields))
                        {
                            // The unique id makes each export a new file name, so AppendAllLines
                            // starts a fresh file instead of adding to an earlier export.
                            string uid = CF.GetUniqueId();
                            string filename = $"ACORD{dir.Data.Form.Id}_Documentation_{uid}.txt";

                            // The target folder sits under the user's Documents folder and is
                            // created on first use.
                            string fp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "QuoteRush\\ACORD Documentation");
                            if (!Directory.Exists(fp))
                            {
                                Directory.CreateDirectory(fp);
                                CF.WaitUsingTicks(1);
                            }

                            File.AppendAllLines(Path.Combine(fp, filename), daList);
                            // The confirmation is shown only when the file is actually present
                            // after the write.
                            if (File.Exists(Path.Combine(fp, filename)))
                            {
                                MessageBox.Show(this,$"File {filename} Downloaded at:{Environment.NewLine}{fp}{Environment.NewLine}{Environment.NewLine}",
                                    "Acord Documentation Download", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Starts the quote straight from the current globals. There is no pre-flight check and no
        /// client save beforehand.
        /// </summary>
        private void mnuAmericanTraditionsAPI_Click(object sender, EventArgs e)
        {
            Service_AmericanTraditions_Home ath = new Service_AmericanTraditions_Home(QRGlobals.client, QRGlobals.ho);
            ath.StartQuote();
        }

        #region All kinds of event handlers...

        /// <summary>
        /// This handler and the three below each write one numeric control's value under a fixed
        /// key in the Defaults node of the defaults file. Any write error is ignored.
        /// </summary>
        private void pbPredictorYearBuiltSave_Click(object sender, EventArgs e)
        {
            try { XMLClass.AppendXML(QRGlobals.DefaultsFile, "Defaults", "SuggesterYearBuilt", numPredictorYearBuilt.Value.ToString()); }
            catch { }
        }

        private void pbPredictorCoverageSave_Click(object sender, EventArgs e)
        {
            try { XMLClass.AppendXML(QRGlobals.DefaultsFile, "Defaults", "SuggesterCovA", numPredictorCoverage.Value.ToString()); }
            catch { }
        }

        private void pbPredictorSqftSave_Click(object sender, EventArgs e)
        {
            try { XMLClass.AppendXML(QRGlobals.DefaultsFile, "Defaults", "SuggesterSqFt", numPredictorSqft.Value.ToString()); }
            catch { }
        }

        private void pbPredictorZipCodeSave_Click(object sender, EventArgs e)
        {
            try { XMLClass.AppendXML(QRGlobals.DefaultsFile, "Defaults", "SuggesterZip", numPredictorZipCode.Value.ToString()); }
            catch { }
        }

        /// <summary>
        /// Rejects replacement cost while Coverage C is excluded. Setting Checked back to false
        /// re-raises this event, but the outer test is false then, so it doesn't loop.
        /// </summary>
        private void chkPersonalPropertyReplacementCost_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPersonalPropertyReplacementCost.Checked)
            {
                if (cboCoverageCPercent.Text == "0% - Excluded")
                {
                    MessageBox.Show(this, "You cannot check Personal Property Replacement Cost when Coverage C is Excluded." + Environment.NewLine +
                                                   "Set Coverage C before checking Replacement cost.", "Coverage C Excluded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    chkPersonalPropertyReplacementCost.Checked = false;
                }
            }
        }

        /// <summary>
        /// Any edit marks the lead as changed. The field is validated only when the agency has the
        /// "Luxury Items Mandatory" service.
        /// </summary>
        private void cboLuxuryItems_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            if (QRGlobals.agency.AgencyServices.Any(x=> x.Name == "Luxury Items Mandatory"))
                CheckControl(sender);
        }

        private void lstWebLeads_MouseUp(object sender, MouseEventArgs e)
        {

            // Selects the row under the pointer first, so a right-click acts on that row. A click
            // below the last item gives an index of -1, which clears the selection.
            lstWebLeads.SelectedIndex = lstWebLeads.IndexFromPoint(e.X, e.Y);
            if (e.Button == MouseButtons.Right)
                RightClickOnLeads();

        }

        /// <summary>
        /// Parses the lead id from the text before the first '-' (for example "1234 - Smith" gives
        /// 1234), fetches that web lead and fills the preview labels. Any failure, including no
        /// selection or a non-numeric prefix, is swallowed and leaves the labels unchanged. The
        /// finally block always restores the cursor.
        /// </summary>
        private void RightClickOnLeads()
        {
            UseWaitCursor = true;
            try
            {
                try
                {
                    string daString = lstWebLeads.SelectedItem.ToString();
                    string[] split = daString.Split('-');
                    int clientId = Convert.ToInt32(split[0].Trim());
                    CyviRix.EllaNia.WebLead wl = CyviRix.EllaNia.QRFrontDoorClient.GetWebLeadById(clientId);
                    lblPeakFormType.Text = "Form Type: " + wl.FormType;
                    lblPeakName.Text = ("Name: " + wl.NameFirst + " " + wl.NameLast).Trim();
                    lblPeakAddress.Text = "Property Address: " + wl.Address;
                    lblPeakZipCode.Text = "Property Zip: " + wl.Zip;
                    lblPeakCounty.Text = "Property County: " + wl.County;
                    lblPeakYearBuilt.Text = "Year Built: " + wl.YearBuilt;
                    // A stored value of "-1" or "0" means no coverage amount, so the label shows
                    // only its caption.
                    if (wl.CoverageA != "-1" && wl.CoverageA != "0")
                        lblPeakCoverageA.Text = "Coverage A: " + wl.CoverageA;
                    else
                        lblPeakCoverageA.Text = "Coverage A: ";
                    lblPeakAssignedTo.Text = "Assigned To: " + wl.AssignedTo;
                    lblPeakLeadSource.Text = "Lead Source: " + wl.LeadSource;
                }
                catch
                {
                }
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Uses the same id parsing as the right-click preview, but without a catch, so a
        /// non-numeric prefix throws out of the handler. Ids of zero or less are ignored.
        /// </summary>
        private void DoubleClickOnLeads()
        {
            if (lstWebLeads.SelectedItem == null) return;
            string daString = lstWebLeads.SelectedItem.ToString();
            string[] split = daString.Split('-');
            int clientId = Convert.ToInt32(split[0].Trim());
            if (clientId > 0)
                LoadLead(clientId);
        }

        private void lstWebLeads_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            DoubleClickOnLeads();
        }

        private void btnQuoteBotLoadCarrierList_Click(object sender, EventArgs e)
        {
            LoadQuoteBotCarriers();
        }

        /// <summary>
        /// Picks a carrier list for the current form type and checks the matching carriers. The
        /// agency global "&lt;type&gt; - Carrier List" is read first. Unless it is marked
        /// AlwaysUse, a non-empty local value at Options/SelectCarriers&lt;type&gt; in the remote
        /// quote file replaces it. Example: agency "A*B" without AlwaysUse plus local "C" gives C.
        /// With an empty local value, A*B is used.
        /// </summary>
        private void LoadQuoteBotCarriers(bool RemoteQuote = false)
        {
            if (!string.IsNullOrEmpty(cboFormType.Text))
            {
                string policyType = CF.GetFormType(cboFormType.Text);
                string carriers = "";
                bool useAgencyList = false;

                string useAgency = QRGlobals.agency.DatabaseName;
                AgencyGlobals ag =CyviRix.EllaNia.QRFrontDoorClient.GetAgencyGlobals(policyType + " - Carrier List", useAgency);
                if (ag != null)
                {
                    carriers = ag.Value;
                    if (ag.AlwaysUse)
                        useAgencyList = true;
                }

                if (!useAgencyList)
                {
                    string daValue = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, $"Options/SelectCarriers{policyType}");
                    if (!string.IsNullOrEmpty(daValue))
                        carriers = daValue;
                }

                if (!string.IsNullOrEmpty(carriers))
                {
                    // Clears the current selection and unchecks every checked carrier, with a
                    // short wait after each uncheck, before the saved list is applied.
                    lstSelectedSites.Items.Clear();
                    foreach (int i in clbAvailablePropertyCarriers.CheckedIndices)
                    {
                        clbAvailablePropertyCarriers.SetItemCheckState(i, CheckState.Unchecked);
                        CF.WaitUsingTicks(.1);
                    }

                    // Both flags are cleared so the loop can check items. If either becomes true
                    // while items are being checked, every later match is skipped.
                    pinkClient = false;
                    pinkProperty = false;

                    // The list is '*'-separated. Each name is compared by exact, case-sensitive
                    // text with each carrier item, the first match is checked, and the loop moves
                    // to the next name. Names without a match are ignored.
                    var split = carriers.Split('*');
                    for (int j = 0; j < split.Length; j++)
                    {
                        int k = 0;
                        while (k < clbAvailablePropertyCarriers.Items.Count)
                        {
                            try
                            {
                                if (split[j] == clbAvailablePropertyCarriers.Items[k].ToString() && !pinkProperty && !pinkClient)
                                {
                                    clbAvailablePropertyCarriers.SetItemCheckState(k, CheckState.Checked);
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one item is logged and the scan continues with the
                                // next item.
                                Logging.writeLog(ex.Message, "QuoteRush");
                            }

                            k++;
                        }

                    }
                }
                else
                {
                    // For manual loads the missing-list dialog always appears. For remote quotes
                    // it appears only until the QuoteBotCarrierListPrompt option has been stored
                    // as true.
                    if (!RemoteQuote || !XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/QuoteBotCarrierListPrompt"))
                    {
                        using (var f = new FormDialog(0,0,"Hide",ChkBox:"Don't display this message again"))
                        {
                            f.Text = "Carrier List not found.";
                            f.txtmessage.Text = $"Carrier List not found for policy type {policyType}.";
                            f.txtmessage.ForeColor = Color.Black;

                            f.TopMost = true;
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.chkDisplay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                            f.btn2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                            f.txtmessage.Width = 385;
                            f.txtmessage.Height = 60;
                            f.Width = 425;
                            f.Height = 150;
                            // A Yes result stores the option, which suppresses this dialog on
                            // later remote quotes.
                            if (f.ShowDialog(this) == DialogResult.Yes)
                                XMLClass.AppendXML(QRGlobals.OptionsFile, "Options", "QuoteBotCarrierListPrompt", "True");

                        }
                    }
                }
            }
            else
            {
                // Lists are keyed by policy type, so nothing can be loaded without one.
                MessageBox.Show(this, "BOT Carrier Lists are saved by policy type." + Environment.NewLine +
                                "You must enter a policy type before loading carrier list.", "Policy Type not entered");
            }
        }

        private void btnQuoteBotLoadAutoCarrierList_Click(object sender, EventArgs e)
        {
            LoadQuoteBotCarriersAuto();
        }

        /// <summary>
        /// Same flow as the property version but for auto. It uses the "Auto - Carrier List" global
        /// with an empty agency name, the local key Options/SelectCarriersAuto, the auto carrier
        /// controls and the pinkAutoPolicy flag instead of pinkProperty.
        /// </summary>
        private void LoadQuoteBotCarriersAuto(bool RemoteQuote = false)
        {
            string carriers = "";
            bool useAgencyList = false;

            AgencyGlobals ag =
                CyviRix.EllaNia.QRFrontDoorClient.GetAgencyGlobals("Auto - Carrier List", "");
            if (ag != null)
            {
                carriers = ag.Value;
                if (ag.AlwaysUse)
                    useAgencyList = true;
            }

            if (!useAgencyList)
            {
                // As with property, a non-empty local value wins unless the agency list is marked
                // AlwaysUse.
                string daValue = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, "Options/SelectCarriersAuto");
                if (!string.IsNullOrEmpty(daValue))
                    carriers = daValue;
            }

            if (!string.IsNullOrEmpty(carriers))
            {
                lstSelectedSitesAuto.Items.Clear();
                foreach (int i in clbAutoAvailableCarriers.CheckedIndices)
                {
                    clbAutoAvailableCarriers.SetItemCheckState(i, CheckState.Unchecked);
                    CF.WaitUsingTicks(.1);
                }

                pinkClient = false;
                pinkAutoPolicy = false;

                var split = carriers.Split('*');
                for (int j = 0; j < split.Length; j++)
                {
                    int k = 0;
                    while (k < clbAutoAvailableCarriers.Items.Count)
                    {
                        try
                        {
                            // The carrier is checked only while neither flag has been set by an
                            // earlier check in this pass.
                            if (split[j] == clbAutoAvailableCarriers.Items[k].ToString() && !pinkAutoPolicy && !pinkClient)
                            {
                                clbAutoAvailableCarriers.SetItemCheckState(k, CheckState.Checked);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog(ex.Message, "NoQuote");
                        }

                        k++;
                    }
                }
            }
            else
            {
                // The prompt logic and the opt-out option are shared with the property version.
                if (!RemoteQuote || !XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/QuoteBotCarrierListPrompt"))
                {
                    using (var f = new FormDialog(0, 0, "Hide", ChkBox: "Don't display this message again"))
                    {
                        f.Text = "Carrier List not found.";
                        f.txtmessage.Text = $"Carrier List not found for policy type {"Auto"}.";
                        f.txtmessage.ForeColor = Color.Black;

                        f.TopMost = true;
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.chkDisplay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                        f.btn2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                        f.txtmessage.Width = 385;
                        f.txtmessage.Height = 60;
                        f.Width = 425;
                        f.Height = 150;
                        if (f.ShowDialog(this) == DialogResult.Yes)
                            XMLClass.AppendXML(QRGlobals.OptionsFile, "Options", "QuoteBotCarrierListPrompt", "True");

                    }
                }
            }
        }

        /// <summary>
        /// Both the property and auto save buttons open the same carrier list management dialog.
        /// </summary>
        private void btnSaveQuoteBotCarrierList_Click(object sender, EventArgs e)
        {
            using (FormCarrierLists FCL = new FormCarrierLists())
            {
                FCL.StartPosition = FormStartPosition.CenterParent;
                FCL.ShowDialog(this);
            }

        }

        private void btnSaveQuoteBotAutoCarrierList_Click(object sender, EventArgs e)
        {
            using (FormCarrierLists FCL = new FormCarrierLists())
            {
                FCL.StartPosition = FormStartPosition.CenterParent;
                FCL.ShowDialog(this);
            }
        }

        private void mnuPreflightDefaults_Click(object sender, EventArgs e)
        {
            using (FormPreflightDefaults FPD = new FormPreflightDefaults())
            {
                FPD.StartPosition = FormStartPosition.CenterParent;
                FPD.ShowDialog(this);
            }
        }

        /// <summary>
        /// Users without the agency-defaults permission get an explanation instead of the dialog.
        /// </summary>
        private void mnuAgencyDefaults_Click(object sender, EventArgs e)
        {
            if (!QRGlobals.User.CanManageAgencyDefaults)
            {
                MessageBox.Show(this, $@"In order to use '{((ToolStripMenuItem) sender).Text}', your user must have the following permission(s).{Environment.NewLine}{Environment.NewLine}Manage Agency Defaults{Environment.NewLine}{Environment.NewLine}These permissions are managed by your admin via the QuoteRUSH Admin - User Manager screen.{Environment.NewLine}(Not sure what the User Manager is? Click 'Help')",
                    @"Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,0,
                    "https://www.screencast.com/t/6LtJ7Dnuia");
            }
            else
            {
                using (FormAgencyDefaults FAD = new FormAgencyDefaults(this)) // AGENCY WIDE
                {
                    FAD.StartPosition = FormStartPosition.CenterParent;
                    FAD.ShowDialog(this);
                }
                // Refilters the property sites list after the dialog closes, so any changed agency
                // defaults are reflected.
                FilterPropertySitesList();
            }
        }

        /// <summary>
        /// Auto quoting needs at least one driver and one vehicle. The add, VIP and remove buttons
        /// are disabled during the loop because Application.DoEvents processes UI messages and
        /// could otherwise let them be clicked mid-loop.
        /// </summary>
        private void btnAddAllAutoCarriers_Click(object sender, EventArgs e)
        {
            if (QRGlobals.DriversList.Count == 0)
            {
                MessageBox.Show("You must enter at least 1 driver to quote auto", "Drivers");
                return;
            }

            if (QRGlobals.AutosList.Count == 0)
            {
                MessageBox.Show("You must enter at least 1 vehicle to quote auto", "Vehicles");
                return;
            }

            btnAddVIPCarriersAuto.Enabled = false;
            btnAddAllAuto.Enabled = false;
            btnRemoveAllAuto.Enabled = false;

            lstSelectedSitesAuto.Items.Clear();
            pinkClient = false;
            pinkAutoPolicy = false;

            // Checks carriers in list order. Once either flag becomes true, the remaining
            // iterations check nothing, so only a leading run of carriers may end up checked.
            for (int i = 0; i < clbAutoAvailableCarriers.Items.Count; i++)
            {
                if (!pinkAutoPolicy && !pinkClient)
                {
                    clbAutoAvailableCarriers.SetItemCheckState(i, CheckState.Checked);
                    Application.DoEvents();
                }
            }

            // Must be reset here because of the loop...
            pinkClient = false;
            pinkAutoPolicy = false;
            btnAddVIPCarriersAuto.Enabled = true;
            btnAddAllAuto.Enabled = true;
            btnRemoveAllAuto.Enabled = true;
        }

        private void btnRemoveAllAutoCarriers_Click(object sender, EventArgs e)
        {
            ClearAutoSites();
        }

        /// <summary>
        /// Unchecks every auto carrier and empties the selected-sites list. The selected list is
        /// cleared explicitly after the unchecks.
        /// </summary>
        private void ClearAutoSites()
        {
            for (int i = 0; i < clbAutoAvailableCarriers.Items.Count; i++)
                clbAutoAvailableCarriers.SetItemCheckState(i, CheckState.Unchecked);

            lstSelectedSitesAuto.Items.Clear();
        }

        private void cboScreenedCoverage_Leave(object sender, EventArgs e)
        {
            // Reformats the entry as a dollar amount when focus leaves. An empty box is left
            // empty.
            if(!string.IsNullOrEmpty(cboScreenedCoverage.Text))
                cboScreenedCoverage.Text = CF.GetFormattedDollarAmount(cboScreenedCoverage.Text);
        }

        private void cboScreenedCoverage_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckScreenedEnclosureCoverage();
        }

        /// <summary>
        /// Screened coverage is required once a screened enclosure size is entered. Otherwise it is
        /// validated as optional.
        /// </summary>
        private void CheckScreenedEnclosureCoverage()
        {
            if (!string.IsNullOrWhiteSpace(txtScreenedEnclosureSquareFeet.Text))
                CheckControl(cboScreenedCoverage);
            else
                CheckControl(cboScreenedCoverage, "Optional");
        }

        /// <summary>
        /// Warns only for FL properties with a wind mitigation form, when the roof covering text
        /// contains "Non" or "Unknown" while the building code is A or B. Example: a "Non-FBC" roof
        /// with code "A" triggers the warning.
        /// </summary>
        private void cboRoofCovering_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(cboRoofCovering.Text) && !string.IsNullOrEmpty(cboBuildingCode.Text) && cboPropertyState.Text == "FL" && chkHaveWindMitForm.Checked)
            {
                if (cboRoofCovering.Text.Contains("Non") || cboRoofCovering.Text.Contains("Unknown"))
                {
                    if (cboBuildingCode.Text == "A" || cboBuildingCode.Text == "B")
                        MessageBox.Show(this, $"Roof Covering is Set to {cboRoofCovering.Text}.  Building code is set to {cboBuildingCode.Text}.\r\nPlease verify and update either the Roof Covering or Building Code so both meet FBC or both do not." , "Verify FBC", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Runs the same check as the roof covering handler, so the warning appears whichever of
        /// the two fields is changed last.
        /// </summary>
        private void cboBuildingCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cboRoofCovering.Text) && !string.IsNullOrEmpty(cboBuildingCode.Text) && cboPropertyState.Text == "FL" && chkHaveWindMitForm.Checked)
            {
                if (cboRoofCovering.Text.Contains("Non") || cboRoofCovering.Text.Contains("Unknown"))
                {
                    if (cboBuildingCode.Text == "A" || cboBuildingCode.Text == "B")
                        MessageBox.Show(this, $"Roof Covering is Set to {cboRoofCovering.Text}.  Building code is set to {cboBuildingCode.Text}.\r\nPlease verify and update either the Roof Covering or Building Code so both meet FBC or both do not.", "Verify FBC", MessageBoxButtons.OK);
                }
            }
        }

        private void cboIndustry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the occupation choices each time the industry changes.
            cboOccupation.DataSource = Employment.GetOccupationOptions(cboIndustry.Text);
        }

        /// <summary>
        /// When no occupation was picked and the list holds exactly two entries, the second one is
        /// selected automatically.
        /// </summary>
        private void cboIndustry_OnLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboOccupation.Text))
            {
                if (cboOccupation.Items.Count == 2)
                {
                    cboOccupation.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Applies the same auto-pick rule to the co-applicant occupation list.
        /// </summary>
        private void cboCoApplicantIndustry_OnLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboCoApplicantOccupation.Text))
            {
                if (cboCoApplicantOccupation.Items.Count == 2)
                {
                    cboCoApplicantOccupation.SelectedIndex = 1;
                }
            }
        }

        private void cboCoAppIndustry_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboCoApplicantOccupation.DataSource = Employment.GetOccupationOptions(cboCoApplicantIndustry.Text);
        }

        private void chkWaterBackup_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWaterBackup.Checked)
            {
                CF.EnableAndShowControl(cboWaterBackupAmount);
            }
            else
            {
                // Clears the amount before hiding it, so no amount stays set once water backup is
                // unchecked.
                cboWaterBackupAmount.Text = "";
                CF.DisableAndHideControl(cboWaterBackupAmount);
            }
        }

        private void btnEditClaims_Click(object sender, EventArgs e)
        {
            // A new client (Id 0) must have a first and last name and must save successfully
            // before claims can be added. If the save fails, the claims dialog is not opened.
            if(QRGlobals.client.Id == 0)
            {
                if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
                {
                    MessageBox.Show(this, "You need to enter the Client's First and Last name to Add Claims Address", "Client Name required");
                    return;
                }

                if(!SaveClient())
                    return;
            }

            using (FormClaimsDetails FCD = new FormClaimsDetails())
            {
                FCD.StartPosition = FormStartPosition.CenterParent;
                FCD.ShowDialog(this);
            }
        }

        /// <summary>
        /// Rebuilds the dropdown on every edit, keeping breeds whose lowercase text contains the
        /// typed text. When nothing matches, a single blank entry is added so the list is not
        /// empty. The caret is then moved to the end of the typed text before the list drops down.
        /// </summary>
        private void cboDogBreeds_TextUpdate(object sender, EventArgs e)
        {
            cboDogBreeds.Items.Clear();
            
            var daList = dogBreedList.Where(x => x.ToLower().Contains(cboDogBreeds.Text.ToLower())).ToList();
            if (daList.Count == 0)
                daList.Add("");

            cboDogBreeds.Items.AddRange(daList.ToArray());
            
            cboDogBreeds.SelectionStart = cboDogBreeds.Text.Length;
            Cursor = Cursors.Default;
            cboDogBreeds.DroppedDown = true;
        }

        private void cboDogBreeds_KeyPress(object sender, KeyPressEventArgs e)
        {
            cboDogBreeds.DroppedDown = true;
        }

        private void cboDogBreeds_Leave(object sender, EventArgs e)
        {
           // With exactly one candidate left, including the blank placeholder, that entry is
           // selected on leave.
           if(cboDogBreeds.Items.Count == 1)
            cboDogBreeds.SelectedItem = cboDogBreeds.Items[0];
        }

        /// <summary>
        /// Adds the typed breed and tags it " (BITE HISTORY)" when the bite box is ticked. Nothing
        /// is added when the text is empty.
        /// </summary>
        private void btnAddDogBreed_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cboDogBreeds.Text))
            {
                if (chkThisDogHasBitten.Checked)
                    lstDogBreeds.Items.Add(cboDogBreeds.Text + " (BITE HISTORY)");
                else
                    lstDogBreeds.Items.Add(cboDogBreeds.Text);

                cboDogBreeds.Text = "";

                // The bite flag is moved to the underwriting checkbox and reset, so the next dog
                // starts unflagged.
                if (chkThisDogHasBitten.Checked)
                {
                    chkUGDogWithBiteHistory.Checked = true;
                    chkThisDogHasBitten.Checked = false;
                }
            }
        }

        private void btnRemoveDogBreed_Click(object sender, EventArgs e)
        {
            // With no selection the index is -1, so RemoveAt throws and the exception is ignored.
            try { lstDogBreeds.Items.RemoveAt(lstDogBreeds.SelectedIndex); }
            catch { }

        }


        /// <summary>
        /// The years field is enabled only with bankruptcy checked. Unchecking clears it so no
        /// stale value remains.
        /// </summary>
        private void chkUGBankruptcy_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUGBankruptcy.Checked)
            {
                lblUGBankruptcyYears.Enabled = true;
                txtUGBankruptcyYears.Enabled = true;
            }
            else
            {
                txtUGBankruptcyYears.Text = "";
                lblUGBankruptcyYears.Enabled = false;
                txtUGBankruptcyYears.Enabled = false;
            }
        }

        /// <summary>
        /// The braced option only applies when the property has cripple walls, so unchecking clears
        /// and disables it.
        /// </summary>
        private void chkUGCrippleWalls_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUGCrippleWalls.Checked)
            {
                chkUGCrippleWallBraced.Enabled = true;
            }
            else
            {
                chkUGCrippleWallBraced.Checked = false;
                chkUGCrippleWallBraced.Enabled = false;
            }
        }

        /// <summary>
        /// The description is usable only while the box is checked and is cleared when the box is
        /// unchecked.
        /// </summary>
        private void chkUGFarmAnimals_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUGFarmAnimals.Checked)
            {
                lblFarmAnimalDesc.Enabled = true;
                txtFarmAnimalDesc.Enabled = true;
            }
            else
            {
                txtFarmAnimalDesc.Text = "";
                lblFarmAnimalDesc.Enabled = false;
                txtFarmAnimalDesc.Enabled = false;
            }
        }

        /// <summary>
        /// Follows the same enable-and-clear rule as the farm animals description.
        /// </summary>
        private void chkUGExoticAnimals_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUGExoticAnimals.Checked)
            {
                lblExoticAnimalDesc.Enabled = true;
                txtExoticAnimalDesc.Enabled = true;
            }
            else
            {
                txtExoticAnimalDesc.Text = "";
                lblExoticAnimalDesc.Enabled = false;
                txtExoticAnimalDesc.Enabled = false;
            }
        }

        private void chkUGRented_CheckedChanged(object sender, EventArgs e)
        {
            // Shows an advisory only for FL HO-3 policies. The checkbox itself is left as the user
            // set it.
            if (chkUGRented.Checked && cboPropertyState.Text == "FL" && cboFormType.Text == "HO-3: Home Owners Policy")
                MessageBox.Show(this, "Properties that are Rented / Sublet may need to be written as a Dwelling Fire Policy.  Please verify and update policy type, if needed.", "Rented Sublet", MessageBoxButtons.OK);
        }
        #endregion

        /// <summary>
        /// Remembers the current lead's id and names, then runs the clone dialog. Only if the
        /// client id is 0 afterwards is the form treated as a new copy. If the id is unchanged,
        /// nothing further happens.
        /// </summary>
        private void mnuDuplicateLead_Click(object sender, EventArgs e)
        {
            if (QRGlobals.client.Id > 0)
            {
                int oldLeadId = QRGlobals.client.Id;
                string oldNameFirst = txtNameFirst.Text;
                string oldNameLast = txtNameLast.Text;
                string oldMiddle = txtNameMiddle.Text;

                using (FormCloneLead FLD = new FormCloneLead())
                {
                    FLD.StartPosition = FormStartPosition.CenterParent;
                    FLD.ShowDialog(this);
                }

                if (QRGlobals.client.Id == 0)
                {

                    // Refills the form from the globals and empties every quote and RCE grid,
                    // because none of them belong to the copy.
                    PopulateFormWithClientInfo(QRGlobals.client);
                    PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);
                    dgvQuotes.Rows.Clear();
                    dgvAutoQuotes.Rows.Clear();
                    dgvFloodQuotes.Rows.Clear();
                    dgvRCE.Rows.Clear();
                    // The agency link and the home, auto and flood policy ids are zeroed, along
                    // with the flood id label, so the save that follows does not reuse the old
                    // lead's records.
                    QRGlobals.client.Agency_Id = Guid.Empty;
                    QRGlobals.ho.Id = 0;
                    QRGlobals.autoPolicy.Id = 0;
                    QRGlobals.flood.Id = 0;
                    lblFloodId.Text = "";
                    // The garage lines carry their stored ids (*N): *0 makes the save add the new lead's own garages.
                    for (int i = 0; i < lstGarages.Items.Count; i++) lstGarages.Items[i] = lstGarages.Items[i].ToString().Split('*')[0] + "*0";
                    // Ids are reset before SaveClient. The other files are copied after the save,
                    // using the old id and names captured before the dialog.
                    ResetPolicyIds();
                    SaveClient();
                    CloneOtherLeadFiles(oldLeadId, oldNameFirst, oldNameLast, oldMiddle);
                }

            }
            else
            {
                // Cloning needs a saved lead, which means a client id greater than 0.
                MessageBox.Show(this, "You must have a lead open before you can clone it.  Please open a lead.", "No lead", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            
        }
    }
}
