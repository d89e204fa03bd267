/*
 * Fills empty home-quote controls from the agency's saved defaults, keeps dependent controls in
 * step with the options that govern them, and handles the new-client, driver, vehicle and
 * auto-quote actions. Each default is looked up in QRGlobals.AgencyUserDefaults by field name, and
 * a missing entry yields null through the ?. operator. The driver and vehicle grids are rebuilt
 * from QRGlobals.DriversList and QRGlobals.AutosList, and the driver grid is rebuilt again after
 * each add or edit dialog closes. An auto run goes through carrier loading, the intro prompt and
 * the terms check before ExecuteAuto runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Mail;
using System.Windows.Automation;

using System.Management;
using System.Text.Json;
using CyviRix.EllaNia;

namespace CyviRix
{
    using global::CyviRix;

    public partial class FormBelmeRo : Form
    {
        #region Home Page
        /// <summary>
        /// Only combo boxes whose text is empty or whitespace are filled, so values the user
        /// already typed are kept; when no default has the field name, null is assigned.
        /// </summary>
        private void ApplyDefaults4PointInspection()
        {
            if (string.IsNullOrWhiteSpace(cboElectricalType.Text)) cboElectricalType.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "ElectricalType")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboPrimaryHeatSource.Text)) cboPrimaryHeatSource.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "PrimaryHeatSource")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboPlumbingType.Text)) cboPlumbingType.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "PlumbingType")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboUpdateRoofType.Text)) cboUpdateRoofType.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UpdateRoofType")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboWaterHeaterLocation.Text)) cboWaterHeaterLocation.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "WaterHeaterLocation")?.DefaultValue;
        }
        /// <summary>
        /// Uses the same fill-only-if-blank rule as the 4-point defaults, with one exception for
        /// units in firewall.
        /// </summary>
        private void ApplyConstructionDefaults()
        {
            if (string.IsNullOrWhiteSpace(cboConstructionType.Text)) cboConstructionType.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "ConstructionType")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboConstruction.Text)) cboConstruction.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Construction")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboMasonryConstruction.Text)) cboMasonryConstruction.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "MasonryConstruction")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboFrameConstruction.Text)) cboFrameConstruction.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "FrameConstruction")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboFoundation.Text)) cboFoundation.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "FoundationType")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboFamilies.Text)) cboFamilies.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Families")?.DefaultValue;
            // The default is read once because the condition below tests it and also assigns it.
            var unitsInFirewallDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UnitsInFirewall")?.DefaultValue;
            // A current value of "1" counts as replaceable when a real default exists. For
            // example, text "1" with default "2" becomes "2", but text "1" with default "1" or no
            // default stays "1".
            if (string.IsNullOrWhiteSpace(cboUnitsInFirewall.Text) || (cboUnitsInFirewall.Text == "1" && !string.IsNullOrEmpty(unitsInFirewallDefault) && unitsInFirewallDefault != "1")) cboUnitsInFirewall.Text = unitsInFirewallDefault;
            if (string.IsNullOrWhiteSpace(cboRoofMaterial.Text)) cboRoofMaterial.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "RoofMaterial")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboPoolType.Text)) cboPoolType.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Pool")?.DefaultValue;
        }
        /// <summary>
        /// Unlike the combo defaults, the check boxes here are set unconditionally and overwrite
        /// their current state. Convert.ToBoolean returns false for a null default, accepts "True"
        /// or "False" in any case, and throws FormatException for any other text.
        /// </summary>
        private void ApplyOptionalDefaults()
        {
            chkAccreditedBuilder.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AccreditedBuilder")?.DefaultValue);
            chkDogLiability.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "DogLiability")?.DefaultValue);
            // Equipment breakdown is only touched when a pool type other than "None" is shown, so
            // this reads cboPoolType; running ApplyConstructionDefaults first lets a default pool
            // type count here.
            if (!string.IsNullOrWhiteSpace(cboPoolType.Text) && cboPoolType.Text != "None") chkEquipmentBreakdown.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "EquipmentBreakdownIfPoolExists")?.DefaultValue);
            chkFloodEndorsement.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "FloodEndorsement")?.DefaultValue);
            chkWaterDamageFoundation.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "WaterDamageFoundation")?.DefaultValue);
            chkIdentityTheft.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "IdentityTheft")?.DefaultValue);
            chkIncreaseReplacementCostOnDwelling.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "IncreaseReplacementCostOnDwelling")?.DefaultValue);
            chkMediationArbitration.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "MediationArbitration")?.DefaultValue);
            chkOpenWaterExposure.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "OpenWaterExposure")?.DefaultValue);
            chkPersonalPropertyReplacementCost.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "OptionalPersonalPropertyReplacementCost")?.DefaultValue);
            chkOptionalPersonalInjuryCoverage.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "PersonalInjuryCoverage")?.DefaultValue);
            chkRefrigeratedContets.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "RefrigeratedContents")?.DefaultValue);
            chkSmokers.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Smokers")?.DefaultValue);
            chkServiceLine.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "ServiceLine")?.DefaultValue);
            chkSinkholeCoverage.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "SinkholeCoverage")?.DefaultValue);
            chkWaterDamageExclusion.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "WaterDamageExclusion")?.DefaultValue);
            chkWoodBurningStove.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "WoodBurningStove")?.DefaultValue);
            var waterBackupAmount = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "WaterBackupAmount")?.DefaultValue;
            // A non-blank amount both checks water backup and sets the amount; a blank default
            // leaves the box and amount as they were rather than unchecking them.
            if (!string.IsNullOrWhiteSpace(waterBackupAmount)) { chkWaterBackup.Checked = true; cboWaterBackupAmount.Text = waterBackupAmount; }
            if (string.IsNullOrWhiteSpace(cboFungusMold.Text)) cboFungusMold.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "FungusMold")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboRoofLossSettlement.Text)) cboRoofLossSettlement.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "RoofLossSettlement")?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboLossAssessment.Text)) cboLossAssessment.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "LossAssessment")?.DefaultValue;
            // Additional law is only defaulted when empty, and the year-based amount takes
            // priority over the general default.
            if (string.IsNullOrWhiteSpace(cboAdditionalLaw.Text))
            {
                var additionalLaw = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AdditionalLawOrdinance")?.DefaultValue;
                var builtAfterYear = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "OrdinanceAndLawBuiltAfterYear")?.DefaultValue;
                var builtAfterAmount = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "OrdinanceAndLawBuiltAfterAmount")?.DefaultValue;
                // The year rule applies only when the amount is non-blank and the year is numeric,
                // exactly four characters long, and strictly less than the year built. For
                // example, with year 2001, a house built in 2005 gets the amount, but one built in
                // 2001 does not.
                if (!string.IsNullOrWhiteSpace(builtAfterAmount)) { if (!string.IsNullOrWhiteSpace(builtAfterYear) && (CF.IsNumeric(builtAfterYear) && builtAfterYear.Length == 4 && CF.ConvertStringToDouble(txtYearBuilt.Text) > CF.ConvertStringToDouble(builtAfterYear))) { cboAdditionalLaw.Text = builtAfterAmount; } }
                // The general default is used only if the year rule left the field empty.
                if (string.IsNullOrWhiteSpace(cboAdditionalLaw.Text) && !string.IsNullOrWhiteSpace(additionalLaw)) cboAdditionalLaw.Text = additionalLaw;
            }
        }
        /// <summary>
        /// Any edit marks the lead as changed. The hip percent control is shown only for the exact
        /// text "Gable" and is disabled and hidden for every other shape.
        /// </summary>
        private void cboRoofShape_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboRoofShape);
            if (cboRoofShape.Text == "Gable") { lblHipPercent.Visible = true; CF.EnableAndShowControl(cboRoofHipPercent); }
            else { lblHipPercent.Visible = false; CF.DisableAndHideControl(cboRoofHipPercent); }
        }
        /// <summary>
        /// Runs on leaving the field and checks only Condo or Apartment entries that have both
        /// units and stories filled in.
        /// </summary>
        private void txtUnitsInBuilding_Leave(object sender, EventArgs e)
        {
            if ((cboStructureType.Text == "Condo" || cboStructureType.Text == "Apartment") && !string.IsNullOrEmpty(txtUnitsInBuilding.Text) && !string.IsNullOrEmpty(cboStories.Text))
            {
                // The empty catch means a value that fails to convert skips the warning and never
                // raises an error when focus leaves the field.
                try
                {
                    int unitsInBuilding = CF.ConvertStringToInteger(txtUnitsInBuilding.Text);
                    // The stories text goes through CF.GetNumbersOnly before conversion, because
                    // the combo text may contain more than the number.
                    int stories = CF.ConvertStringToInteger(CF.GetNumbersOnly(cboStories.Text));
                    // This is only a warning and nothing is changed. For example, 2 units with 3
                    // stories shows it, and 3 units with 3 stories does not.
                    if (unitsInBuilding < stories) MessageBox.Show(this, "The number of units in the building is less than the number of stories and may be incorrect.\r\nPlease verify stories and number of units in building for accuracy.", "Verify Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch { }
            }
        }
        private void chkAccreditedBuilder_CheckedChanged(object sender, EventArgs e)
        {
            cboAccreditedBuilder.Visible = chkAccreditedBuilder.Checked;
        }
        private void chkWoodBurningStove_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears the stove value before hiding the control, so no hidden value is
            // kept.
            if (chkWoodBurningStove.Checked) CF.EnableAndShowControl(cboStoves);
            else { cboStoves.Text = ""; CF.DisableAndHideControl(cboStoves); }
        }
        /// <summary>
        /// The stored credentials are checked with QRFrontDoorClient before anything is reset; on
        /// failure the form is left untouched.
        /// </summary>
        private void mnuFileNewClient_Click(object sender, EventArgs e)
        {
            if (QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password))
            {
                // LoadingLead stays true while the form is reset and the status is set, and it is
                // cleared before UpdateQuickView runs.
                LoadingLead = true;
                ResetAll(true, false);
                tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                // Selects the control that holds the client tab so focus moves to the newly shown
                // page.
                tabControlMain.TabPages["tabPageClient"].Parent.Select();
                cboStatus.Text = "New Lead";
                LoadingLead = false;
                UpdateQuickView();
            }
            else MessageBox.Show(this, "Username or Password Invalid. Please Logout of BelmeRo and then back in.");
        }
        #region Driver
        /// <summary>
        /// Clears the grid and adds one row per driver in list order. The Id is stored as text in
        /// the first cell, which dgvDrivers_CellClick reads back from the "DriverId" cell.
        /// </summary>
        public void PopulateDriverDataGridView()
        {
            dgvDrivers.Rows.Clear();
            foreach (Driver d in QRGlobals.DriversList)
            {
                string[] row = { d.Id.ToString(), d.NameFirst, d.NameMiddle, d.NameLast, d.DateOfBirth };
                dgvDrivers.Rows.Add(row);
            }
        }
        #endregion Driver
        #region Vehicle
        /// <summary>
        /// Rebuilds the vehicle grid the same way, one row per auto in QRGlobals.AutosList.
        /// </summary>
        public void PopulateAutosDataGridView()
        {
            dgvAutos.Rows.Clear();
            foreach (global::CyviRix.Auto a in QRGlobals.AutosList)
            {
                string[] row = { a.Id.ToString(), a.Year.ToString(), a.Make, a.Model };
                dgvAutos.Rows.Add(row);
            }
        }
        #endregion Vehicle
        /// <summary>
        /// Sets the global NextSite flag and disables the button, which is not re-enabled here.
        /// Refresh repaints at once so the disabled state shows even if the UI thread stays busy.
        /// </summary>
        private void btnNextSite_Click(object sender, EventArgs e)
        {
            QRGlobals.NextSite = true;
            btnNextSite.Enabled = false;
            btnNextSite.Refresh();
        }
        /// <summary>
        /// A driver needs a saved client, so an unsaved client (Id 0) is saved first; if the Id is
        /// still 0 afterwards, no driver dialog opens.
        /// </summary>
        private void btnDriverAdd_Click(object sender, EventArgs e)
        {
            if (QRGlobals.client.Id == 0) SaveClientMain();
            if (QRGlobals.client.Id == 0) return;
            global::CyviRix.Driver newDriver = new global::CyviRix.Driver();
            using (formDriver addDriver = new formDriver(this, newDriver, "Add Driver"))
            {
                addDriver.ShowDialog(this);
                // The grid is rebuilt after the dialog closes, whether or not anything was added.
                PopulateDriverDataGridView();
            }

            if (QRGlobals.DriversList.Count > 0)
            {
                // Check to see that we don't already have the date of birth entered on the first page.
                if (QRGlobals.DriversList[0].Relationship == "Insured")
                {
                    // An empty driver birth date never overwrites the client's; only a different,
                    // non-empty one is copied and saved.
                    if (!string.IsNullOrEmpty(QRGlobals.DriversList[0].DateOfBirth) && QRGlobals.DriversList[0].DateOfBirth != txtDateOfBirth.Text)
                    {
                        this.txtDateOfBirth.Text = QRGlobals.DriversList[0].DateOfBirth;
                        SaveClient();
                    }
                }
            }
        }
        private void dgvDrivers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            global::CyviRix.Driver selectedDriver = null;
            // Header clicks (row -1) are ignored, and only the column at index 5 opens the editor.
            if (e.RowIndex != -1 && e.ColumnIndex == 5)
            {
                // Convert.ToInt32 turns a null cell value into 0.
                int driverId = Convert.ToInt32(dgvDrivers.Rows[e.RowIndex].Cells["DriverId"].Value);
                // Linear search that stops at the first driver with a matching Id.
                for (int i = 0; i < QRGlobals.DriversList.Count; i++)
                {
                    if (driverId == QRGlobals.DriversList[i].Id)
                    {
                        selectedDriver = QRGlobals.DriversList[i];
                        break;
                    }
                }
                // When no driver matches, no dialog opens and the grid is left as it is.
                if (selectedDriver != null)
                {
                    using (formDriver addDriver = new formDriver(this, selectedDriver, "Edit Driver"))
                    {
                        addDriver.ShowDialog(this);
                    }
                    PopulateDriverDataGridView();
                }
            }
        }
        /// <summary>
        /// When no carriers are checked, LoadQuoteBotCarriersAuto(true) is called first. Declining
        /// the terms returns before the status text changes.
        /// </summary>
        private void btnExecuteAuto_Click(object sender, EventArgs e)
        {
            if (clbAutoAvailableCarriers.CheckedItems.Count == 0) LoadQuoteBotCarriersAuto(true);
            PromptInfoBoxExplanationIfNeeded();
            if (!AgreeToTermsAndConditionsAuto("Execute to quote Auto")) return;
            txtQRStatusAuto.Text = "Running Auto Quotes";
            ExecuteAuto();
            // The completion status is set only after ExecuteAuto returns, because it is called
            // directly on the UI thread here.
            txtQRStatusAuto.Text = "All Tasks Complete";
        }
        /// <summary>
        /// Shows the intro unless the defaults file exists and its HideYellowIntroduction node is
        /// true.
        /// </summary>
        private void PromptInfoBoxExplanationIfNeeded()
        {
            bool hideIntro = false;
            if (File.Exists(QRGlobals.DefaultsFile))
                hideIntro = XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "/Defaults/HideYellowIntroduction");

            if (!hideIntro)
            {
                using (FormAnswerQuestion d = new FormAnswerQuestion(false) { StartPosition = FormStartPosition.CenterParent })
                {
                    d.TopMost = true;
                    d.txtMessage.Text = "The InfoBox At the Top Center of the Screen Is your Action Guide!" + Environment.NewLine +
                                        "Yellow Means That You Need to Do Something,"                       + Environment.NewLine +
                                        "Blue Means BelmeRo is Working.";
                    d.ShowDialog(this);
                    // The setting is written only when the box is checked, so leaving it unchecked
                    // never stores false.
                    if (d.cbDefault.Checked) XMLClass.AppendXML(QRGlobals.DefaultsFile, "Defaults", "HideYellowIntroduction", d.cbDefault.Checked.ToString());
                }
            }
        }
        #endregion Auto
    }
}
