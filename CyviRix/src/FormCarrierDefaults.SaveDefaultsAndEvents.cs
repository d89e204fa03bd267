using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormCarrierDefaults : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormCarrierDefaults_Load(object sender, EventArgs e)
        {
            this.AddMouseWheelHandle<ComboBox>();
        }

        /// <summary>
        /// The Hawksoft folders are kept in SiteOptions\Hawksoft.xml (Options/HawksoftImport,
        /// HawksoftExport and HawksoftInstall), where the Hawksoft import and export read them.
        /// </summary>
        private void LoadXMLDefaults()
        {
            // sFile is set here even when the file is missing. SaveXMLDefaults writes to sFile, so
            // this must run before any save.
            sFile = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "Hawksoft.xml");
            // When there is no Hawksoft.xml, the three folder boxes keep whatever text they
            // already had.
            if (!System.IO.File.Exists(sFile)) return;
            txtHawksoftImport.Text = XMLClass.GetNodeValue(sFile, "Options", "HawksoftImport");
            txtHawksoftExport.Text = XMLClass.GetNodeValue(sFile, "Options", "HawksoftExport");
            txtHawksoftInstall.Text = XMLClass.GetNodeValue(sFile, "Options", "HawksoftInstall");
        }

        private void SaveXMLDefaults()
        {
            // Only the folder is created here. The file name comes from sFile.
            if (!System.IO.Directory.Exists(QRGlobals.SiteOptionsFolder))
                System.IO.Directory.CreateDirectory(QRGlobals.SiteOptionsFolder);
            // Values are trimmed when saved but not when loaded.
            XMLClass.SetNodeValue(sFile, "Options/HawksoftImport", txtHawksoftImport.Text.Trim());
            XMLClass.SetNodeValue(sFile, "Options/HawksoftExport", txtHawksoftExport.Text.Trim());
            XMLClass.SetNodeValue(sFile, "Options/HawksoftInstall", txtHawksoftInstall.Text.Trim());
        }

        /// <summary>
        /// Every control that SetDictionaries names goes into the default list; one that fails is
        /// logged and the rest are still sent. True when none failed.
        /// </summary>
        private bool SaveDefaults()
        {
            // Only a caught failure sets this to false, so an empty control list still returns
            // true.
            bool carrierDefaultsSaved = true;
            var controls = new List<Control>();
            CollectDefaultControls(this, controls);
            foreach (Control control in controls)
            {
                try
                {
                    // Only TextBox, ComboBox and CheckBox are handled. A matched control of any
                    // other type is skipped without being logged and does not count as a failure.
                    if (control is TextBox) UpdateDefaultList((TextBox)control);
                    else if (control is ComboBox) UpdateDefaultList((ComboBox)control);
                    else if (control is CheckBox) UpdateDefaultList((CheckBox)control);
                }
                catch (Exception ex)
                {
                    carrierDefaultsSaved = false;
                    // One failing control is logged and the loop goes on, so the others still
                    // reach the default list.
                    Logging.writeLog("Error saving default " + control.Name + ": " + ex.Message, "BelmeRo_Carrier_Defaults_Property");
                }
            }

            // This call sits outside any try, so if it throws, the exception leaves SaveDefaults.
            // The Hawksoft folders are then not written, and neither save message is shown. A
            // control that failed above is still left out of what gets sent here.
            QRFrontDoorClient.SaveCarrierDefaults(defaults);

            // The local XML is written after the server save. A failure here only marks the result
            // false.
            try { SaveXMLDefaults(); }
            catch (Exception ex)
            {
                carrierDefaultsSaved = false;
                Logging.writeLog("Error saving Hawksoft folders: " + ex.Message, "BelmeRo_Carrier_Defaults_Property");
            }

            // Fresh Ids for the rows just added, so the next save updates them.
            SetPreviousDefaultsTagId();
            // This reloads the form from the Ids set just above, and it runs even when some saves
            // failed.
            LoadDefaultFromTagId(this);

            return carrierDefaultsSaved;
        }

        private void CollectDefaultControls(Control control, List<Control> controls)
        {
            foreach (Control child in control.Controls)
            {
                // A control is collected only when its name is a key in both defaultFieldNames and
                // defaultCarrierIds. Once a control matches, its children are not searched, while
                // a container that does not match is searched recursively.
                if (defaultFieldNames.ContainsKey(child.Name) && defaultCarrierIds.ContainsKey(child.Name))
                    controls.Add(child);
                else if (child.HasChildren)
                    CollectDefaultControls(child, controls);
            }
        }

        private void btnSaveDefaults_Click(object sender, EventArgs e)
        {
            if (SaveDefaults()) MessageBox.Show(this, "Defaults Saved", "Defaults Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else MessageBox.Show(this, "Some defaults were not saved correctly", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Blanks every carrier's package choice; nothing is stored until Save.
        /// </summary>
        private void mnuSetCarriersToNotRunPackages_Click(object sender, EventArgs e)
        {
            var controls = new List<Control>();
            CollectDefaultControls(this, controls);
            // Only collected ComboBoxes whose names end in "Package" are blanked. Other package
            // controls are left unchanged.
            foreach (Control control in controls)
                if (control is ComboBox && control.Name.EndsWith("Package"))
                    control.Text = string.Empty;
            MessageBox.Show(this, "All carriers are set to not run packages. Click Save All Defaults to keep this.", "Packages", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        void PromptForWebServiceComment(string carrier)
        {
            // The dialog is modal and is disposed as soon as it closes.
            using (FormWebServiceFeedback fwsf = new FormWebServiceFeedback(carrier))
            {
                fwsf.StartPosition = FormStartPosition.CenterParent;
                fwsf.ShowDialog(this);
            }
        }

        // Choosing a carrier's web site over its web service asks why; loading saved values
        // does not.
        private void UseSiteChanged(object sender, string carrier)
        {
            CheckBox chk = sender as CheckBox;
            // Unchecking never prompts. During load, checking does not prompt either.
            if (!inLoad)
                if (chk.Checked) PromptForWebServiceComment(carrier);
        }

        private void chkAmericanIntegrityUseWebSite_CheckedChanged(object sender, EventArgs e) { UseSiteChanged(sender, "American Integrity"); }
        private void chkASIProgressiveUseSite_CheckedChanged(object sender, EventArgs e) { UseSiteChanged(sender, "ASI Progressive"); }
        private void chkHeritageUseSite_CheckedChanged(object sender, EventArgs e) { UseSiteChanged(sender, "Heritage"); }
        private void chkOlympusRunSite_CheckedChanged(object sender, EventArgs e) { UseSiteChanged(sender, "Olympus"); }
        private void chkPatriotSelectUseSite_CheckedChanged(object sender, EventArgs e) { UseSiteChanged(sender, "Patriot Select"); }
        private void chkSecurityFirstUseSite_CheckedChanged(object sender, EventArgs e) { UseSiteChanged(sender, "Security First"); }
        private void chkSlideUseWebSite_CheckedChanged(object sender, EventArgs e) { UseSiteChanged(sender, "Slide"); }
        private void chkTowerHillUseSite_CheckedChanged(object sender, EventArgs e) { UseSiteChanged(sender, "Tower Hill"); }
        private void chkUniversalPCUseWebSite_CheckedChanged(object sender, EventArgs e) { UseSiteChanged(sender, "Universal PC"); }

        // Travelers takes one of the two coverage packages, so ticking one clears the other.
        private void chkTravelersAdditionalCoverage_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other box fires its handler, which does nothing while unchecked, so
            // the two handlers do not loop.
            if (chkTravelersAdditionalCoverage.Checked) chkTravelersPremierAdditionalCoverage.Checked = false;
        }

        private void chkTravelersPremierAdditionalCoverage_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTravelersPremierAdditionalCoverage.Checked) chkTravelersAdditionalCoverage.Checked = false;
        }

        // The companion auto carrier and policy number are asked for only with a companion policy.
        private void cboAmericanRiskAutoCompanion_TextChanged(object sender, EventArgs e)
        {
            // Only the exact, case-sensitive text "Yes" shows the fields. Any other text,
            // including blank, hides them.
            bool companion = cboAmericanRiskAutoCompanion.Text == "Yes";
            txtAmericanRiskCarrierName.Visible = companion;
            lblAmericanRiskAutoCarrierName.Visible = companion;
            txtAmericanRiskPolicyNumber.Visible = companion;
            lblAmericanRiskPolicyNumber.Visible = companion;
        }

        private void txtAmericanRiskPolicyNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, digits and control characters (backspace, paste) only.
            if (!Char.IsLetterOrDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void btnAgentNumberClear_Click(object sender, EventArgs e) { txtAllstateAgentNumber.Text = ""; }
        private void btnTexasFairPlanClear_Click(object sender, EventArgs e) { txtTexasFairPlanProducerCode.Text = ""; }
        private void btnTwiaLocationClear_Click(object sender, EventArgs e) { txtTwiaAgencyLocation.Text = ""; }
        private void btnTypTapAgentClear_Click(object sender, EventArgs e) { txtTypTapAgent.Text = ""; }
        private void btnForemostStarClear_Click(object sender, EventArgs e) { txtForemostProducer.Text = ""; }
        private void btnGeoVeraClear_Click(object sender, EventArgs e) { txtGeoVeraAgency.Text = ""; }
        private void btnGuardCsrClear_Click(object sender, EventArgs e) { txtGuardCsrName.Text = ""; }
        private void btnGuardClear_Click(object sender, EventArgs e) { txtGuardProducerName.Text = ""; }

        private void SelectFolder(TextBox textBox)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // A saved path is preselected only when that folder still exists. Otherwise the
                // dialog opens at its own default.
                if (!string.IsNullOrWhiteSpace(textBox.Text) && System.IO.Directory.Exists(textBox.Text))
                    fbd.SelectedPath = textBox.Text;
                // Cancelling leaves the text box unchanged.
                if (fbd.ShowDialog(this) == DialogResult.OK)
                    textBox.Text = fbd.SelectedPath;
            }
        }

        // A blank folder means the default one.
        private void btnHawksoftSelectImportFolder_Click(object sender, EventArgs e) { SelectFolder(txtHawksoftImport); }
        private void btnHawksoftResetImportFolder_Click(object sender, EventArgs e) { txtHawksoftImport.Text = ""; }
        private void btnHawksoftSelectExportFolder_Click(object sender, EventArgs e) { SelectFolder(txtHawksoftExport); }
        private void btnHawksoftResetExportFolder_Click(object sender, EventArgs e) { txtHawksoftExport.Text = ""; }
        private void btnHawksoftSelectInstallFolder_Click(object sender, EventArgs e) { SelectFolder(txtHawksoftInstall); }
        private void btnHawksoftResetInstallFolder_Click(object sender, EventArgs e) { txtHawksoftInstall.Text = ""; }
    }
}
