/*
 * Event handlers and helpers for the main form's lead screen. Changing the property state rebuilds
 * the state-specific panels, deductible choices, counties and carrier lists. Other handlers check
 * and clear carrier sites, load a queued lead, switch the mailing address between domestic and
 * international, filter keystrokes, and persist menu settings to XML files. The largest handler
 * copies a lead from another agency's data: it switches the global agency, fetches the lead,
 * restores the agency, clears identifiers, saves, then re-attaches child records to the new ids.
 * The handlers share state through QRGlobals and the form's controls, so their order of calls
 * matters.
 */
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Exception = System.Exception;

namespace CyviRix
{
	public partial class FormBelmeRo : Form
	{
        /// <summary>
        /// Rebuilds every state-dependent control from cboPropertyState.Text. It first hides all
        /// optional wind-mitigation, earthquake and prior-liability panels and clears both wind-mit
        /// checkboxes. It then turns on only what the chosen state needs, so nothing left over from
        /// the previous state stays visible.
        /// </summary>
        private void cboPropertyState_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Restores the default label because the mine-subsidence branch below relabels it, and
            // without this the relabel would outlast a change to another state.
            chkSinkholeCoverage.Text = "Sinkhole Coverage";
            btnCheckWindpool.Visible = false;

            // Resets the deductible combos to the neutral colour before the CheckControl calls
            // below recolour whichever one becomes required.
            cboNamedStormDeductible.BackColor = Color.Azure;
            cboWindHailDeductible.BackColor = Color.Azure;
            cboHurricaneDeductible.BackColor = Color.Azure;

            CF.DisableAndHideControl(pnlWindMitFL);
            CF.DisableAndHideControl(flpWindMitFL);

            CF.DisableAndHideControl(flpWindMitOtherStates);
            CF.DisableAndHideControl(pnlWindMitOtherStates);
            chkHaveWindMitFormFL.Checked = false;
            chkHaveWindMitForm.Checked = false;

            CF.DisableAndHideControl(pnlEarthquake);
            CF.DisableAndHideControl(pnlPriorLiability);

            // The three state lists are checked one after another. Each match clears the text of
            // the other two deductible combos, so a state in more than one list keeps only the
            // last matching combo's text.
            if (statesHurricaneDeductible.Contains(cboPropertyState.Text))
            {
                CF.ResetComboBoxText(cboWindHailDeductible);
                CF.ResetComboBoxText(cboNamedStormDeductible);
                CF.EnableAndShowControl(pnlHurricaneDeductible);
                CheckControl(cboHurricaneDeductible);
            }
            else
            {
                CF.DisableAndHideControl(pnlHurricaneDeductible);
            }

            if (statesWindHailDeductible.Contains(cboPropertyState.Text))
            {
                CF.ResetComboBoxText(cboHurricaneDeductible);
                CF.ResetComboBoxText(cboNamedStormDeductible);
                CF.EnableAndShowControl(pnlWindHailDeductible);
                CheckControl(cboWindHailDeductible);
            }
            else
            {
                CF.DisableAndHideControl(pnlWindHailDeductible);
            }

            if (statesNamedStormDeductible.Contains(cboPropertyState.Text))
            {
                CF.ResetComboBoxText(cboHurricaneDeductible);
                CF.ResetComboBoxText(cboWindHailDeductible);
                CF.EnableAndShowControl(pnlNamedStormDeductible);
                // Named storm is the only deductible validated with "AllowBlank", so an empty
                // value is not flagged here.
                CheckControl(cboNamedStormDeductible, "AllowBlank");
            }
            else
            {
                CF.DisableAndHideControl(pnlNamedStormDeductible);
            }

            // The foundation water-damage option applies only to TX and is hidden for every other
            // state.
            if (cboPropertyState.Text == "TX")
                chkWaterDamageFoundation.Visible = true;
            else
                chkWaterDamageFoundation.Visible = false;

            cboAllOtherPerils.DataSource = HO.GetAllOtherPerilsDeductibleOptions(cboPropertyState.Text);

            switch (cboPropertyState.Text)
            {
                // An empty state falls through to the FL case, so a blank selection shows the FL
                // wind-mitigation layout.
                case "":
                case "FL":
                    CF.EnableAndShowControl(pnlWindMitFL);
                    CF.EnableAndShowControl(flpWindMitFL);
                    // The windpool check button shows for FL and SC unless the agency status
                    // equals that one excluded value. It was hidden at the top of the method, so
                    // other states never show it.
                    if (QRGlobals.agency.Status != "QR Take-Out") btnCheckWindpool.Visible = true;
                    break;
                case "SC":
                    CF.EnableAndShowControl(pnlWindMitFL);
                    CF.EnableAndShowControl(flpWindMitFL);
                    if (QRGlobals.agency.Status != "QR Take-Out") btnCheckWindpool.Visible = true;
                    CF.EnableAndShowControl(pnlEarthquake);
                    CF.EnableAndShowControl(pnlPriorLiability);
                    // SC uses the FL wind-mitigation panels but fills its own IBHS combo,
                    // cboIBHSSC, rather than cboIBHS.
                    cboIBHSSC.DataSource = WindMit.GetIBHSOptions(cboPropertyState.Text);
                    break;

                case "GA":
                    CF.EnableAndShowControl(flpWindMitOtherStates);
                    CF.EnableAndShowControl(pnlWindMitOtherStates);
                    cboIBHS.DataSource = WindMit.GetIBHSOptions(cboPropertyState.Text);
                    break;

                case "AL":
                case "LA":
                case "MS":
                case "NC":
                    CF.EnableAndShowControl(flpWindMitOtherStates);
                    CF.EnableAndShowControl(pnlWindMitOtherStates);
                    cboIBHS.DataSource = WindMit.GetIBHSOptions(cboPropertyState.Text);
                    // Only these four states also reload the opening-protection options. TX and GA
                    // refresh IBHS alone.
                    cboOpeningProtectionTX.DataSource = WindMit.GetOpeningProtectionOptions(cboPropertyState.Text);
                    CF.EnableAndShowControl(pnlEarthquake);
                    CF.EnableAndShowControl(pnlPriorLiability);
                    break;

                case "AR":
                case "CA":
                case "CT":
                case "KS":
                case "MI":
                case "MO":
                case "MT":
                case "NJ":
                case "NV":
                case "NY":
                case "OK":
                case "TN":
                case "UT":
                case "VA":
                case "WY":
                    CF.EnableAndShowControl(pnlEarthquake);
                    break;

                //sinkhole is referred to as mine subsidence
                case "IL":
                case "IN":
                case "KY":
                case "OH":
                    // For these states the sinkhole checkbox is relabelled. The label is reset at
                    // the top of the method whenever the state changes.
                    chkSinkholeCoverage.Text = "Mine Subsidence";
                    CF.EnableAndShowControl(pnlEarthquake);
                    break;

                // These states need no optional panels. They are listed explicitly, so they stay
                // with the defaults set at the top.
                case "AZ":
                case "CO":
                case "IA":
                case "MD":
                case "MN":
                case "ND":
                case "NE":
                case "NM":
                case "OR":
                case "PA":
                case "SD":
                case "WA":
                case "WI":
                case "WV":
                    break;

                case "MA":
                case "NH":
                    CF.EnableAndShowControl(pnlEarthquake);
                    CF.EnableAndShowControl(pnlPriorLiability);
                    break;

                case "TX":
                    CF.EnableAndShowControl(flpWindMitOtherStates);
                    CF.EnableAndShowControl(pnlWindMitOtherStates);
                    cboIBHS.DataSource = WindMit.GetIBHSOptions(cboPropertyState.Text);

                    CF.EnableAndShowControl(pnlEarthquake);
                    CF.EnableAndShowControl(pnlPriorLiability);
                    break;

            }

            //Save the deductible choices for the State
            cboAllOtherPerils.DataSource = HO.GetAllOtherPerilsDeductibleOptions(cboPropertyState.Text);

            // The county list depends on the state and is reloaded on every change.
            cboPropertyCounty.DataSource = GetStateCounties(cboPropertyState.Text);
                      
            // Property sites are filtered only once a form type is chosen. Flood sites are
            // filtered regardless.
            if (!string.IsNullOrEmpty(cboFormType.Text))
                FilterPropertySitesList();

            FilterFloodSitesList();
        }

        /// <summary>
        /// Reads the Windows product name from the registry and caches it in QRGlobals.OSVersion.
        /// When the key or value is absent, Environment.OSVersion.VersionString is used instead, so
        /// the result is never null.
        /// </summary>
        private string getOSInfo()
        {
            //Get Operating system information. 
            Microsoft.Win32.RegistryKey os = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion");
            //Get the Operating System-name by reading the values of the key just opened. 
            //Mono on Linux has no such key: the runtime's own OS description stands in.
            QRGlobals.OSVersion = os?.GetValue("ProductName")?.ToString() ?? Environment.OSVersion.VersionString;

            // Returns the same value just stored globally, so callers may use either one.
            return QRGlobals.OSVersion;
        }

        /// <summary>
        /// Exporting takes two checks: the local permission flag, then a live credential check
        /// against the server with the stored email and password. The export dialog opens only if
        /// both pass.
        /// </summary>
        private void mnuExportAllLeads_Click(object sender, EventArgs e)
        {
            
            // Without the permission, the message names the clicked menu item's text and returns
            // before any server call.
            if (!QRGlobals.User.CanExportLeadsToExcel)
            {
                MessageBox.Show(this, "In order to use '" + ((ToolStripMenuItem)sender).Text + "', your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine + "Export Leads to Excel" + Environment.NewLine + Environment.NewLine + "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')", "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0, "https://www.screencast.com/t/6LtJ7Dnuia");
                return;
            }

            // A failed server check does not open the dialog. It asks the user to log out and back
            // in, because the stored credentials are what failed.
            if (QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password))
            {
                using (FormExportLeadComplete form = new FormExportLeadComplete() { StartPosition = FormStartPosition.CenterParent })
                    form.ShowDialog(this);
            }
            else
                MessageBox.Show(this, "Username or Password Invalid. Please Logout of BelmeRo and then back in.");


        }

        /// <summary>
        /// Holding Ctrl while opening this menu makes mnuExport visible. Nothing here hides it
        /// again, so it stays visible for the session.
        /// </summary>
        private void fileToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
                mnuExport.Visible = true;
        }

        /// <summary>
        /// Saves the client first only when an address and county are typed on the form but not yet
        /// stored on QRGlobals.ho, so the lookup runs against a stored property.
        /// </summary>
        private void btnGetPropertyDetails_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPropertyAddress.Text) && string.IsNullOrEmpty(QRGlobals.ho.Address) && !string.IsNullOrEmpty(cboPropertyCounty.Text) && string.IsNullOrEmpty(QRGlobals.ho.County))
            {
                SaveClient();
            }

            GetPropertyDetails();
        }

        /// <summary>
        /// Checks every available property carrier one by one. The three buttons are disabled
        /// meanwhile, so a second click cannot start an overlapping run.
        /// </summary>
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            btnAddVIPCarriers.Enabled = false;
            btnAddAll.Enabled = false;
            btnRemoveAll.Enabled = false;

            // The selected-sites list is cleared before re-checking, so it is rebuilt from the
            // checks made below.
            lstSelectedSites.Items.Clear();

            // Both flags are cleared before the loop and read on each pass. If either turns true
            // while items are being checked, every remaining item is skipped.
            pinkClient = false;
            pinkProperty = false;

            for (int i = 0; i < clbAvailablePropertyCarriers.Items.Count; i++)
            {
                if (!pinkProperty && !pinkClient)
                {
                    clbAvailablePropertyCarriers.SetItemCheckState(i, CheckState.Checked);
                    // Lets the form process pending events after each check, so work triggered by
                    // the check can run and may set the pink flags before the next item.
                    Application.DoEvents();
                }
            }

            btnAddVIPCarriers.Enabled = true;
            btnAddAll.Enabled = true;
            btnRemoveAll.Enabled = true;
        }

        /// <summary>
        /// Checks only the carriers the server lists for this form type and state, after clearing
        /// any existing selection.
        /// </summary>
        private void btnAddVIPCarriers_Click(object sender, EventArgs e)
        {
            btnAddVIPCarriers.Enabled = false;
            btnAddAll.Enabled = false;
            btnRemoveAll.Enabled = false;

            lstSelectedSites.Items.Clear();
            ClearSites();

            // The form type is passed as its abbreviation, so an empty or unknown form type
            // depends on what that helper returns.
            List<string> ssl = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(cboFormType.Text), cboPropertyState.Text);

            if (ssl.Count > 0)
            {
                // The lead is saved only if it changed, or if the flood-endorsement or RCE
                // checkbox differs from the stored property. Otherwise the save is skipped.
                if (!QRGlobals.LeadChanged && QRGlobals.ho.FloodEndorsement == chkFloodEndorsement.Checked && QRGlobals.ho.RCE == chkRCE.Checked)
                {
                    //do nothing
                }
                else
                {
                    SaveClient();
                }

                // Replaces one server site name with another and re-sorts, so the Contains match
                // below compares against the replaced name.
                if (ssl.Contains("American Strategic"))
                {
                    ssl.Remove("American Strategic");
                    ssl.Add("Progressive");
                    ssl.Sort();
                }

                pinkClient = false;
                pinkProperty = false;

                for (int i = 0; i < clbAvailablePropertyCarriers.Items.Count; i++)
                {
                    // Same early-stop rule as Add All: once either pink flag is set, no further
                    // carriers are checked.
                    if (!pinkProperty && !pinkClient && ssl.Contains(clbAvailablePropertyCarriers.Items[i].ToString()))
                    {
                        
                        clbAvailablePropertyCarriers.SetItemCheckState(i, CheckState.Checked);
                        Application.DoEvents();
                    }
                }
            }
            else
            {
                // An empty server list checks nothing and reports the form type and state that had
                // no match.
                MessageBox.Show(this, "No VIP Carriers are available for " + cboFormType.Text + " in " + cboPropertyState.Text + ".", "No VIP Carriers", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The buttons are re-enabled on both paths, including when no carriers were found.
            btnAddVIPCarriers.Enabled = true;
            btnAddAll.Enabled = true;
            btnRemoveAll.Enabled = true;
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            ClearSites();
        }

        /// <summary>
        /// Unchecks every carrier by index and empties the selected-sites list. Add VIP Carriers
        /// and Remove All both use it.
        /// </summary>
        private void ClearSites()
        {
            //we can't use a FOR EACH LOOP because of the strange property of seton clbavailableproperty carriers
            for (int i = 0; i < clbAvailablePropertyCarriers.Items.Count; i++)

                clbAvailablePropertyCarriers.SetItemCheckState(i, CheckState.Unchecked);

            lstSelectedSites.Items.Clear();
        }

        /// <summary>
        /// Loads the lead selected in the queue list and re-checks the carrier sites saved with it.
        /// The lead id is the text before the first '-'; for example, "1234 - Smith" gives "1234".
        /// </summary>
        private void GetQLead()
        {
            //get the lead id and then call GetQsitesList and pass it the LeadId
            int i = lstQueueLeads.SelectedIndex;

            // SelectedIndex is -1 when nothing is selected, and then nothing happens.
            if (i > -1)
            {
                string qLead = lstQueueLeads.Items[i].ToString();
                string[] arrQLead = qLead.Split('-');

                string leadId = arrQLead[0].Trim();

                // Convert.ToInt32 throws if the text before '-' is not numeric. Selecting the lead
                // already loaded, or an id of 0 or less, does nothing.
                if (QRGlobals.client.Id != Convert.ToInt32(leadId) && Convert.ToInt32(leadId) > 0)
                {
                    
                    // The lead is replaced only after the user confirms with OK, because unsaved
                    // work on the current lead is lost.
                    if (MessageBox.Show(this, "HEY!" + Environment.NewLine + "THIS WILL LOAD THE LEAD YOU CLICKED ON!" + Environment.NewLine + "ANY UNSAVED WORK WILL BE LOST!" + Environment.NewLine + "Click Cancel to abort.", "HEY! You should read this.", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {

                        LoadLead(Convert.ToInt32(leadId));

                        // Lets the form finish processing the loaded lead before site names are
                        // fetched and checked.
                        Application.DoEvents();

                        //load the carrier sites if any are available
                        string sitesList;
                        sitesList = QRFrontDoorClient.GetQSitesList(leadId);

                        // The server returns the lead's site names joined by '*'. Each piece is
                        // compared exactly, case included, with the checklist item text, and each
                        // match is checked.
                        string[] sitesArray = sitesList.Split('*');

                        //iterate through all the items in the cboCarriers
                        foreach (string api_site_name in sitesArray)
                        {
                            //check to see if the lstCarriers item is in the lstSelectedSites, and if so clickit ON
                            for (int j = 0; j < clbAvailablePropertyCarriers.Items.Count; j++)
                            {
                                if (clbAvailablePropertyCarriers.Items[j].ToString() == api_site_name)
                                    clbAvailablePropertyCarriers.SetItemCheckState(j, CheckState.Checked);
                            }
                        }

                    }
                }
            }
        }

        private void chkMailingInternational_CheckedChanged(object sender, EventArgs e)
        {
            ProcessMailingAddress();
        }

        /// <summary>
        /// Switches the mailing section between domestic and international and recolours the
        /// required fields to match. International shows province and country and hides county,
        /// state and both address buttons; domestic is the reverse.
        /// </summary>
        private void ProcessMailingAddress()
        {
            pnlMailingProvince.Visible = chkMailingInternational.Checked;
            pnlMailingCountry.Visible = chkMailingInternational.Checked;
            pnlMailingCounty.Visible = !chkMailingInternational.Checked;
            pnlMailingState.Visible = !chkMailingInternational.Checked;
            btnVerifyMailingAddress.Visible = !chkMailingInternational.Checked;
            btnGetMailingCounty.Visible = !chkMailingInternational.Checked;

            // Maps each mailing control to whether it is required. Required controls go through
            // CheckControl, and the rest get the neutral Azure background.
            Dictionary<Control, bool> lblBackColorControls = new Dictionary<Control, bool>
                {
         
                  { txtNameFirst, true}
                , { txtNameLast, true}
                , { txtMailingAddress, true }
                , { txtMailingCity, true }
                , { cboMailingState, true }
                , { txtMailingZip, true }
                , { cboMailingCountry, false }

            };

            //cboMailingCountry is visibled among other things and can be hidden in value
            if (chkMailingInternational.Checked)
            {
                // International addresses drop the state and zip requirement and require the
                // country instead.
                lblBackColorControls[cboMailingState] = false;
                lblBackColorControls[txtMailingZip] = false;
                lblBackColorControls[cboMailingCountry] = true;

           }

            foreach (var item in lblBackColorControls)
            {
                // The zip field changes its label and length with the mode: up to 20 characters as
                // a postal code, or 5 as a US zip code.
                if (item.Key == txtMailingZip)
                {
                    if (chkMailingInternational.Checked)
                    {
                        lblMailingZip.Text = "Postal Code";
                        txtMailingZip.MaxLength = 20;
                        // In international mode the zip flag was set false just above, so this
                        // branch always takes the Azure path.
                        if (item.Value)
                            CheckControl(item.Key);
                        else
                            item.Key.BackColor = Color.Azure;
                    }
                    else
                    {
                        lblMailingZip.Text = "Zip Code";
                        txtMailingZip.MaxLength = 5;
                        if (item.Value)
                            CheckControl(item.Key, "Zip");
                        else
                            item.Key.BackColor = Color.Azure;
                    }
                }
                else
                {
                    if (item.Value)
                        CheckControl(item.Key);
                    else
                        item.Key.BackColor = Color.Azure;

                }
            }
        }


        /// <summary>
        /// Saves the checkbox state to the options file, then rebuilds the open-website menu from
        /// either the full state list or the agency's active sites fetched from the server.
        /// </summary>
        private void mnuShowAllCarriers_Click(object sender, EventArgs e)
        {
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/ShowAllCarriers", mnuShowAllCarriers.Checked.ToString());

            HideAllCarriers();
            // HideAllCarriers runs first, so carriers dropped from the new list do not stay
            // visible.
            SetOpenWebsiteCarriers(mnuShowAllCarriers.Checked ? QRGlobals.StateHomeSitesList : QRFrontDoorClient.GetActiveSitesList(QRGlobals.agency.ManagedSitesDatabaseName));
        }

        /// <summary>
        /// Same pattern as the property menu, using the auto options key and the auto state list.
        /// </summary>
        private void mnuShowAllAutoCarriers_Click(object sender, EventArgs e)
        {
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/ShowAllAutoCarriers", mnuShowAllAutoCarriers.Checked.ToString());

            HideAllAutoCarriers();
            SetOpenWebsiteAutoCarriers(mnuShowAllAutoCarriers.Checked ? QRGlobals.StateAutoSitesList : QRFrontDoorClient.GetActiveSitesList(QRGlobals.agency.ManagedSitesDatabaseName));
        }

        /// <summary>
        /// Same pattern for flood carriers, with its own options key and state list.
        /// </summary>
        private void mnuShowAllFloodCarriers_Click(object sender, EventArgs e)
        {
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/ShowAllFloodCarriers", mnuShowAllFloodCarriers.Checked.ToString());

            HideAllFloodCarriers();
            SetOpenWebsiteFloodCarriers(mnuShowAllFloodCarriers.Checked ? QRGlobals.StateFloodSitesList : QRFrontDoorClient.GetActiveSitesList(QRGlobals.agency.ManagedSitesDatabaseName));
        }

        private void lstQueueLeads_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GetQLead();
        }

        private void btnDeleteRCE_Click(object sender, EventArgs e)
        {
            DeleteRCE();
        }

        /// <summary>
        /// Maps the predictor trackbar positions 0 to 3 to time frames of 7, 30, 60 and 90 days.
        /// Any other value leaves the label unchanged.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            switch (trbPredictorRange.Value)
            {
                case 0:
                    lblPredictorTimeFrame.Text = "Within 7 Days";
                    break;
                case 1:
                    lblPredictorTimeFrame.Text = "Within 30 Days";
                    break;
                case 2:
                    lblPredictorTimeFrame.Text = "Within 60 Days";
                    break;
                case 3:
                    lblPredictorTimeFrame.Text = "Within 90 Days";
                    break;
            }
        }

        private void mnuDebug_Click(object sender, EventArgs e)
        {
            // Mirrors the menu check into the global debug flag. Nothing else is changed here.
            QRGlobals.Debug = mnuDebug.Checked;
        }

        /// <summary>
        /// Setting Handled drops the keystroke. Domestic zips accept only digits and control keys
        /// such as Backspace, and international postal codes accept any key.
        /// </summary>
        private void txtMailingZip_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (chkMailingInternational.Checked)
            {
                //do not restrict input to digits
            }
            else
            {
                //only allow numbers
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                    e.Handled = true;
            }
        }

        private void txtPropertyZip_KeyPress(object sender, KeyPressEventArgs e)
        {
            //only allow numbers
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Allows digits, control keys and a single decimal point. For example, "12" accepts '.',
        /// but "12.5" rejects another '.'.
        /// </summary>
        private void txtMilesToCoast_KeyPress(object sender, KeyPressEventArgs e)
        {
            //allow numbers and one decimal only
            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
            {

            }
            else
            {
                // The dot check looks only at the existing text, so a second '.' is refused even
                // if the first one is selected and about to be replaced.
                if (e.KeyChar == '.' && (string.IsNullOrWhiteSpace(txtMilesToCoast.Text) || txtMilesToCoast.Text.Contains(".") == false))
                {

                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void mnuHelpOpenLogsFolder_Click(object sender, EventArgs e)
        {
            // On .NET Framework, Process.Start with a folder path opens it in the shell's file
            // browser.
            Process.Start(QRGlobals.LoggingFolder);
        }

        private void mnuHelpOpenXMLFolder_Click(object sender, EventArgs e)
        {
            Process.Start(QRGlobals.XMLFileFolder);
        }

        private void mnuHelpOpenJsonFile_Click(object sender, EventArgs e)
        {
            Process.Start(QRGlobals.JSONFileFolder);
        }

        private void mnuOpenWebsiteBristolWest_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Bristol West");
        }

        private void muFileUsageReport_Click(object sender, EventArgs e)
        {
            //Make sure that the user is allowed to do this
            if (!QRGlobals.User.CanViewReports)
            {
                // Without the reports permission, the same style of message is shown and the
                // report form is not opened.
                MessageBox.Show(this, "In order to use '" + ((ToolStripMenuItem)sender).Text + "', your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine + "View User/Agency Reports" + Environment.NewLine + Environment.NewLine + "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')", "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0, "https://www.screencast.com/t/6LtJ7Dnuia");
                return;
            }

            // The report form is shown modeless with this form as owner, so the user can keep
            // working while it is open.
            FormReporting form = new FormReporting() { StartPosition = FormStartPosition.CenterParent };
            form.Show(this);
        }

        private void pbRoofShape_Click(object sender, EventArgs e)
        {
            // Shows the roof-shape example image in a modal window that is disposed when it
            // closes.
            using (FormPix form = new FormPix(Properties.Resources.roof_shape_types) { Text = "Roof Shape Examples" })
                form.ShowDialog(this);
        }

        /// <summary>
        /// Copies a lead from another agency into the current agency as a new lead. It switches the
        /// global agency to fetch the source, switches back, clears identifiers so saves insert
        /// rather than update, saves, then re-creates claims, mobile home details, previous
        /// address, drivers with violations, and autos under the new ids.
        /// </summary>
        private void mnuFileImportQRClientLead_Click(object sender, EventArgs e)
        {
            // Keeps a copy of the current agency so the finally block can restore it even if the
            // import throws partway through.
            Agency originalAgency = QRGlobals.agency.Copy();

            try
            {
                using (FormImportClientLead form = new FormImportClientLead() { StartPosition = FormStartPosition.CenterParent })
                {
                    form.ShowDialog(this);

                    // Convert.ToInt32 throws on a non-numeric IdNumber, which the catch reports.
                    // An id of 0 or an empty qrid, for example after Cancel, imports nothing.
                    if (Convert.ToInt32(form.IdNumber) > 0 && !string.IsNullOrEmpty(form.qrid))
                    {
                        int clientLeadId = Convert.ToInt32(form.IdNumber);
                        Agency newAgency = form.currentAgency;

                        // The global agency is pointed at the source agency before the fetch and
                        // back at the original right after, so the lead is read from the source
                        // but saved to the current agency.
                        GetAgencyInfoWithWebservices(newAgency.QRId, true);
                        QRFrontDoorClient.GetLeadFromClientDB(newAgency, clientLeadId);

                        //Back to the original agency
                        GetAgencyInfoWithWebservices(originalAgency.QRId, true);

                        //Need to set certain parts of the lead to our test object
                        if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId)) 
                        {
                            QRGlobals.client.PhoneNumber = "";
                            QRGlobals.client.PhoneNumberAlt = "";
                            QRGlobals.client.PhoneCell = "";
                            QRGlobals.client.EmailAddress = "";

                            QRGlobals.client.NameFirst += "TEST";
                            QRGlobals.client.NameLast = "IMPORTEDLEAD";
                            if (!string.IsNullOrEmpty(QRGlobals.client.DateOfBirth))
                                QRGlobals.client.DateOfBirth = "01/01/1970";
                            // The co-applicant is changed only when both first and last names are
                            // present.
                            if (!string.IsNullOrWhiteSpace(QRGlobals.client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(QRGlobals.client.CoApplicantNameLast))
                            {
                                QRGlobals.client.CoApplicantNameFirst += "TEST";
                                QRGlobals.client.CoApplicantNameLast = "IMPORTEDLEAD";
                                if (!string.IsNullOrEmpty(QRGlobals.client.CoApplicantDateOfBirth))
                                    QRGlobals.client.CoApplicantDateOfBirth = "01/01/1970";
                                QRGlobals.client.CoApplicantPhone = "";
                                QRGlobals.client.CoApplicantEmail = "";
                            }
                        }

                        //reset the id's and Agency_Id on the objects so that the stored procedures will insert instead of update
                        QRGlobals.client.Id = 0;

                        //Have to set the Agency_Id to an empty Guid so that the stored procedure will insert instead of update
                        QRGlobals.client.Agency_Id = Guid.Empty;

                        // Zeroing the property, underwriting and garage ids makes the save insert
                        // new rows. Underwriting is created if missing so the save has an object
                        // to write.
                        QRGlobals.ho.Id = 0;
                        if (QRGlobals.ho.underwriting != null)
                        {
                            QRGlobals.ho.underwriting.Id = 0;
                        }
                        else
                        {
                            QRGlobals.ho.underwriting = new CyviRix.Underwriting();
                            QRGlobals.ho.underwriting.Id = 0;

                        }

                        if (QRGlobals.ho.GarageList.Count > 0)
                        {
                            for (int i = 0; i < QRGlobals.ho.GarageList.Count; i++)
                            {
                                QRGlobals.ho.GarageList[i].Id = 0;
                                QRGlobals.ho.GarageList[i].Lead_Id = 0;
                                QRGlobals.ho.GarageList[i].PropertyId = 0;
                            }

                        }

                        // Carrier-specific quote and policy identifiers are also cleared, so the
                        // new lead keeps no links to the source lead's quotes.
                        ResetPolicyIds();

                        // The form is filled from the modified globals before SaveClient, because
                        // the save reads its values back from the form.
                        PopulateFormWithClientInfo(QRGlobals.client);

                        PopulateFormWithPropertyInfo(QRGlobals.ho);
                        PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);
                        PopulateFormWithFloodInfo(QRGlobals.flood);
                        PopulatePropertyQuotes("Use Existing Property Quotes");
                        PopulateFloodQuotes("");


                        if (QRGlobals.PropertyRCEList == null)
                            QRGlobals.PropertyRCEList = new List<PropertyRCE>();

                        // The auto policy id is zeroed too, so the save creates a new auto policy.
                        QRGlobals.autoPolicy.Id = 0;
                        PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);

                        //Calling SaveClient at this point creates the client, property and auto lead
                        SaveClient();

                        //now we need to get the claims datagirdview items and the mobilehome details
                        List<Claim> PropertyClaimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(newAgency.QRId, clientLeadId);

                        // Claims are re-created only after SaveClient, because each one needs the
                        // new client and property ids assigned by that save.
                        for (int i = 0; i < PropertyClaimsList.Count; i++)
                        {
                            PropertyClaimsList[i].Id = 0;
                            PropertyClaimsList[i].Lead_Id = QRGlobals.client.Id;
                            PropertyClaimsList[i].PropertyId = QRGlobals.ho.Id;

                            QRFrontDoorClient.AddPropertyClaim(QRGlobals.agency.QRId, PropertyClaimsList[i]);
                        }

                        // Mobile home and previous-address details are read from the source
                        // agency's database and written to the current one under the new lead id.
                        // A null result skips that step.
                        MobileHome mobileHome = QRFrontDoorClient.GetMobileHomeDetails(newAgency.DatabaseName, clientLeadId.ToString());
                        if (mobileHome != null)
                        {
                            mobileHome.Lead_Id = QRGlobals.client.Id;
                            mobileHome.PropertyId = QRGlobals.ho.Id;

                            QRFrontDoorClient.SaveMobileHomeDetails(QRGlobals.agency.DatabaseName, mobileHome);
                        }

                        //Have to handle the prior/previous address
                        PreviousAddress prev = QRFrontDoorClient.GetPreviousAddress(clientLeadId.ToString(), newAgency.DatabaseName);

                        if (prev != null)
                        {
                            prev.Lead_Id = QRGlobals.client.Id;
                            chkPreviousAddress.Checked = true;
                            QRFrontDoorClient.UpdatePreviousAddress(prev, QRGlobals.agency.DatabaseName);
                        }

                        // Looks up the auto policy created for the new client. If one is found,
                        // its id replaces the zero, and the drivers and autos below are attached
                        // to it.
                        int oldAutoPolicyId = QRFrontDoorClient.GetAutoPolicyIdForLead(QRGlobals.client.Id.ToString(), "");

                        //have to handle the driver and auto and drivervioliations
       
                        if (oldAutoPolicyId > 0)
                            QRGlobals.autoPolicy.Id = oldAutoPolicyId;

                        foreach (Driver driver in QRGlobals.DriversList)
                        {
                            // The source driver id is saved before the id is reset, because the
                            // driver's violations are fetched from the source database by that old
                            // id.
                            int oldDriverId = driver.Id;
                            driver.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                            driver.Id = 0;
                            driver.Id = QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, driver);

                            //get the violations that go with the driver now and then save them to the new driver
                            List<DriverViolation> driverViolations = new List<DriverViolation>();

                            driverViolations = QRFrontDoorClient.GetDriverViolations(newAgency.DatabaseName, oldDriverId);

                            for (int i = 0; i < driverViolations.Count; i++)
                            {
                                driverViolations[i].Id = 0;
                                // Each violation is attached to the id returned by AddDriver, so
                                // it follows the newly inserted driver.
                                driverViolations[i].Driver_Id = driver.Id;
                                QRFrontDoorClient.SaveDriverViolations(QRGlobals.agency.DatabaseName, driverViolations[i]);
                            }
                        }

                        //Get the "new" drivers with the "new" Driver_Id's
                        QRGlobals.DriversList = QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id);

                        foreach (Auto auto in QRGlobals.AutosList)
                        {
                            auto.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                            auto.Id = QRFrontDoorClient.AddAuto(auto);
                        }


                        PopulateDriverDataGridView();
                        PopulateAutosDataGridView();
                        PopulateAutoQuotes("");


                        // If no state is set after the import, it defaults to FL.
                        if (cboPropertyState.Text == "")
                            cboPropertyState.Text = "FL";

                        // The import leaves the lead marked as unchanged, so later save-on-change
                        // checks such as Add VIP Carriers skip saving until the user edits
                        // something.
                        QRGlobals.LeadChanged = false;

                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure in the import is shown with its message. Records inserted before the
                // failure are not removed here.
                MessageBox.Show(this, "The lead could not be imported." + Environment.NewLine + Environment.NewLine + ex.Message, "Import Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //reset the QRGlobals.Agnecy to what it was before so that everything works again
                QRGlobals.agency = originalAgency;
                // Re-filters the property sites after the original agency is restored, whether or
                // not the import succeeded.
                FilterPropertySitesList();
            }
            
        }
        /// <summary>
        /// Blanks every carrier quote and policy identifier on the property and auto policy
        /// objects. Without this, an imported or copied lead would still point at the source lead's
        /// quotes.
        /// </summary>
        private void ResetPolicyIds()
        {
            QRGlobals.autoPolicy.SafecoPolicyId = "";
            QRGlobals.autoPolicy.AAAQuoteId = "";

            QRGlobals.ho.SafecoPolicyId = "";
            QRGlobals.ho.SageSurePolicyId = "";
            QRGlobals.ho.EdisonPolicyId = "";
            QRGlobals.ho.FlPenWSPolicyId = "";
            QRGlobals.ho.TowerHillPolicyId = "";
            QRGlobals.ho.MonarchPolicyId = "";
            QRGlobals.ho.AllRisksCustomerId = "";
            QRGlobals.ho.AllRisksRiskId = "";
            QRGlobals.ho.AmericanStrategicPolicyId = "";
            QRGlobals.ho.LoggerheadQuoteId = "";
            QRGlobals.autoPolicy.TheGeneralQuoteId = "";

            //perfectpartners slide insurance
            QRGlobals.ho.SlideQuoteNumber = "";
            QRGlobals.ho.SlideRequestID = "";

            //wrightflood
            QRGlobals.ho.MirabexFloodQuoteNumber = "";
            QRGlobals.ho.MirabexFloodDrpId = "";
            QRGlobals.ho.MirabexFloodHiscoxPolicyState = "";
            QRGlobals.ho.MirabexFloodHiscoxPolicyCode = "";
            // This field is set to null rather than an empty string, unlike the others.
            QRGlobals.ho.MirabexFloodHiscoxPolicyOccur = null;


        }

        private void btnPropertyEffectiveDateNow_Click(object sender, EventArgs e)
        {
            // Sets the effective date to today as MM/dd/yyyy. If the client reports no lapses, is
            // currently insured and has no current expiry date, the expiry date is filled with
            // today as well.
            txtPropertyEffectiveDate.Text = DateTime.Now.ToString("MM/dd/yyyy");
            if (cboAnyLapses.Text == "No" && cboPropertyCurrentlyInsured.Text == "Yes" && string.IsNullOrEmpty(txtPropertyCurrentPolicyExpDate.Text))
                txtPropertyCurrentPolicyExpDate.Text = DateTime.Now.ToString("MM/dd/yyyy");
        }

        private void mnuFilePrintingPrintLead_Click(object sender, EventArgs e)
        {
            // Rebuilds the client, property and auto policy objects from the current form fields.
            createClientObjectFromForm();
            createPropertyObjectFromForm();
            createAutoPolicyObjectFromForm();


        }

        private void mnuSettingsSetColorsUseAlternateRequiredFieldColor_Click(object sender, EventArgs e)
        {
            // Saves the checkbox state to the defaults file. The required-field colour changes
            // only after a restart.
            XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/mnuSettingsSetColorsUseAlternateRequiredFieldColor", mnuSettingsSetColorsUseAlternateRequiredFieldColor.Checked.ToString());
            MessageBox.Show(this, "This setting requires a restart in order to take affect.", "Restart Required");
        }
     

        /// <summary>
        /// Resets the form to a new lead before the file import dialog opens, then fills the form
        /// from the globals after the dialog closes.
        /// </summary>
        private void mnuFileImportSemcatLeadFiles_Click(object sender, EventArgs e)
        {
            //First we need to reset all (which will create a new lead), and then 
            ResetAll(true);
            using (FormFileImport form = new FormFileImport() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);

            PopulateFormWithClientInfo(QRGlobals.client);
            PopulateFormWithPropertyInfo(QRGlobals.ho);
            // Underwriting is replaced with a new empty object, so the imported lead starts with
            // blank underwriting.
            QRGlobals.ho.underwriting = new CyviRix.Underwriting();
            PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);
                PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);

            // When the imported property has a zip but no county, the county is looked up from the
            // data already entered.
            if (string.IsNullOrEmpty(QRGlobals.ho.County) && !string.IsNullOrEmpty(QRGlobals.ho.Zip))
                GetPropertyCounty();
        }
    }    
}
