/*
 * Event handlers for the client, property, garage and porch, auto and tab areas of the main lead
 * form. Most text and selection handlers set the shared QRGlobals.LeadChanged flag and then call
 * CheckControl with an option string such as "Optional", "Zip" or "AllowBlank". Leave handlers
 * tidy what was typed: dates, zips, digit-only sizes and update years. Paired controls on
 * different tabs, such as the flood zone and CBRA boxes, are copied onto each other. Actions that
 * need a stored client, namely the previous address dialog and adding a vehicle, save the client
 * first and stop if no Id results. Drivers, autos and RCE values are read from and written to
 * lists kept in QRGlobals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region Client tab handlers
        private void txtNameFirst_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(txtNameFirst);
            // Refreshes the overview summary on each keystroke so it always shows the current
            // name.
            UpdateQuickView();
        }

        private void txtNameMiddle_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(txtNameMiddle, "Optional");
            UpdateQuickView();
        }

        private void txtNameLast_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(txtNameLast);
            UpdateQuickView();
        }

        private void txtPhoneDay_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            // Passes sender rather than the named box, so this handler validates whichever control
            // it is wired to.
            CheckControl(sender, "PhoneNumber", "AllowBlank");
            UpdateQuickView();
        }

        private void txtEmailAddress_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            txtEmailAddress.BackColor = Color.Azure;
            // Setting Text here raises TextChanged again. The second pass finds no spaces, so it
            // does not loop.
            if (txtEmailAddress.Text.Contains(" ")) txtEmailAddress.Text = txtEmailAddress.Text.Replace(" ", "");
            // The first argument is the inverse of the e-policy box, so the outcome of this check
            // depends on that box as well as on the text.
            txtEmailAddress.ValidateField(!chkEPolicy.Checked, "Email");
            UpdateQuickView();
        }

        private void txtEmailAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks typed whitespace; pasted spaces are stripped in TextChanged.
            if (Char.IsWhiteSpace(e.KeyChar)) e.Handled = true;
        }

        private void txtDateOfBirth_Leave(object sender, EventArgs e)
        {
            // FixDate runs before the age test, which reads the text FixDate leaves behind. For
            // example, a date 130 years back shows the warning and is then blanked.
            CF.FixDate(txtDateOfBirth);
            // Dates more than 120 years back are cleared and focus returns to the field. A blank
            // date is allowed.
            if (!string.IsNullOrWhiteSpace(txtDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtDateOfBirth.Text) > 120)
            {
                MessageBox.Show(this, "The Client is over 120 years old.\r\nThe date of birth entered in BelmeRo is " + txtDateOfBirth.Text + Environment.NewLine + "Verify entry and try again", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDateOfBirth.Text = "";
                txtDateOfBirth.Focus();
            }
            // This runs after a too-old date has been cleared, so it checks the blank value, which
            // "AllowBlank" accepts.
            CheckControl(txtDateOfBirth, "AllowBlank");
        }

        private void txtCoApplicantDateOfBirth_Leave(object sender, EventArgs e)
        {
            // Same 120-year rule as the applicant's date, but this handler makes no CheckControl
            // call afterwards.
            CF.FixDate(txtCoApplicantDateOfBirth);
            if (!string.IsNullOrWhiteSpace(txtCoApplicantDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtCoApplicantDateOfBirth.Text) > 120)
            {
                MessageBox.Show(this, "The Co-Applicant is over 120 years old.\r\nThe date of birth entered in BelmeRo is " + txtCoApplicantDateOfBirth.Text + Environment.NewLine + "Verify entry and try again", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCoApplicantDateOfBirth.Text = "";
                txtCoApplicantDateOfBirth.Focus();
            }
        }

        private void cboMaritalStatus_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboMaritalStatus);
        }

        private void txtMailingZip_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(txtMailingZip, "Zip");
        }

        /// <summary>
        /// A full mailing zip with no county yet looks the county up.
        /// </summary>
        private void txtMailingZip_Leave(object sender, EventArgs e)
        {
            // Only digits are counted. For example, "33101-1234" gives 9 digits and triggers the
            // lookup, while "3310" does not. A county that is already filled is never overwritten.
            if (CF.GetNumbersOnly(txtMailingZip.Text).Length >= 5 && string.IsNullOrWhiteSpace(cboMailingCounty.Text))
                GetMailingCounty();
        }

        /// <summary>
        /// A new mailing state reloads the mailing county list.
        /// </summary>
        private void cboMailingState_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboMailingState);
        }

        private void cboMailingState_Leave(object sender, EventArgs e)
        {
            // Assigning a new DataSource can change the combo's shown text, so the typed county is
            // saved here and put back once the list is reloaded.
            string county = cboMailingCounty.Text;
            cboMailingCounty.DataSource = GetStateCounties(cboMailingState.Text);
            cboMailingCounty.Text = county;
        }

        private void btnVerifyMailingAddress_Click(object sender, EventArgs e)
        {
            VerifyAddress2("Mailing");
        }

        /// <summary>
        /// The previous address dialog needs a saved client, so a new lead with a name is saved
        /// first. Afterwards the box shows whether a previous address is on file.
        /// </summary>
        private void EditPreviousAddress()
        {
            // An Id of 0 marks a client that has not been stored yet.
            if (QRGlobals.client.Id == 0)
            {
                if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
                {
                    MessageBox.Show(this, "You need to enter the Client's First and Last name to Add a Previous Address", "Client Name required");
                    // The mouse click has already toggled the box, so it is unchecked here to undo
                    // that toggle when no dialog can open.
                    chkPreviousAddress.Checked = false;
                    return;
                }
                if (!SaveClient())
                    return;
            }
            using (FormPreviousAddress frm = new FormPreviousAddress() { StartPosition = FormStartPosition.CenterParent })
                frm.ShowDialog(this);
            try
            {
                // After the dialog closes, the box is set from the stored record rather than from
                // the click. A failed lookup leaves it unchecked.
                PreviousAddress previousAddress = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), "");
                chkPreviousAddress.Checked = previousAddress != null && !String.IsNullOrEmpty(previousAddress.Address);
            }
            catch
            {
                chkPreviousAddress.Checked = false;
            }
        }

        private void lblAddPrevAddress_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => EditPreviousAddress();

        private void chkPreviousAddress_MouseClick(object sender, MouseEventArgs e) => EditPreviousAddress();

        private void txtNotes_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
        }

        private void txtOverviewNotes_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
        }

        /// <summary>
        /// Shows or hides the notes kept for printing.
        /// </summary>
        private void btnViewNotes_Click(object sender, EventArgs e)
        {
            gbxNotes.Visible = !gbxNotes.Visible;
            if (gbxNotes.Visible)
            {
                // Brings the notes group in front of any overlapping controls so it is not hidden
                // once shown.
                gbxNotes.BringToFront();
                txtNotes.Focus();
            }
        }
        #endregion

        #region Property tab handlers
        private void txtPropertyZip_TextChanged_1(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(txtPropertyZip, "Zip");
        }

        /// <summary>
        /// A full property zip with no county yet looks the county up.
        /// </summary>
        private void txtPropertyZip_Leave(object sender, EventArgs e)
        {
            if (CF.GetNumbersOnly(txtPropertyZip.Text).Length >= 5 && string.IsNullOrWhiteSpace(cboPropertyCounty.Text))
                GetPropertyCounty();
        }

        private void txtPropertyPurchaseDate_TextChanged_1(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(txtPropertyPurchaseDate, "Optional");
        }

        private void txtPropertyPurchaseDate_Leave(object sender, EventArgs e) => FixDateOnLeave(txtPropertyPurchaseDate, "Optional");

        private void txtPropertyEffectiveDate_Leave(object sender, EventArgs e) => FixDateOnLeave(txtPropertyEffectiveDate);

        private void txtPropertyCurrentPolicyExpDate_Leave(object sender, EventArgs e) => FixDateOnLeave(txtPropertyCurrentPolicyExpDate, "Optional");

        private void txtWindMitigationInspectionDate_Leave(object sender, EventArgs e) => FixDateOnLeave(txtWindMitigationInspectionDate, "Optional");

        private void txtWindMitigationInspectionDateTX_Leave(object sender, EventArgs e) => FixDateOnLeave(txtWindMitigationInspectionDateTX, "Optional");

        /// <summary>
        /// The handler's name says flood policy, but the control it fixes is
        /// txtFloodExpirationDate, which is the field createFloodObjectFromForm reads.
        /// </summary>
        private void txtFloodPolicyExpDate_Leave(object sender, EventArgs e) => FixDateOnLeave(txtFloodExpirationDate, "Optional");

        private void txtAutoPolicyCurrentExpirationDate_Leave(object sender, EventArgs e) => FixDateOnLeave(txtAutoPolicyCurrentExpirationDate, "Optional");

        private void txtPurchasePrice_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(txtPurchasePrice, "Optional");
        }

        /// <summary>
        /// The purchase date and price apply only to a new purchase.
        /// </summary>
        private void cboPropertyNewPurchase_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboPropertyNewPurchase, "Optional");
            // Only the exact text "Yes" shows the two panels. Any other answer leaves them in
            // whatever state they already have.
            if (cboPropertyNewPurchase.Text == "Yes")
            {
                CF.EnableAndShowControl(pnlPropertyPurchaseDate);
                CF.EnableAndShowControl(pnlPurchasePrice);
            }
        }

        private void cboUsageType_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboUsageType);
        }

        private void cboPlumbingType_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboPlumbingType, "Optional");
        }

        private void txtPlumbingUpdateYear_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            // The text and leave checks for update years are shared helpers, each given the box
            // and, on leave, a label for the field.
            CheckUpdateYear_TextChanged(txtPlumbingUpdateYear);
        }

        private void txtPlumbingUpdateYear_Leave(object sender, EventArgs e) => CheckUpdateYear_Leave(txtPlumbingUpdateYear, "Plumbing Year");

        private void txtElectricalYear_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckUpdateYear_TextChanged(txtElectricalYear);
        }

        private void txtElectricalYear_Leave(object sender, EventArgs e) => CheckUpdateYear_Leave(txtElectricalYear, "Electrical Year");

        private void txtRoofUpdateYear_Leave(object sender, EventArgs e) => CheckUpdateYear_Leave(txtRoofUpdateYear, "Roof Year");

        private void cboClaims_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboClaims);
        }

        /// <summary>
        /// The claims details button is offered only when the client has claims.
        /// </summary>
        private void cboClaims_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The match is exact and case-sensitive, so "yes" hides the button.
            btnEditClaims.Visible = cboClaims.Text == "Yes";
        }

        private void cboBillTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboBillTo, "Optional");
        }

        private void cboLossAssessment_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboLossAssessment, "Optional");
        }

        private void cboAllotherPerils_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboAllOtherPerils);
        }

        private void cboAllOtherPerils_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Validation only. The lead is marked changed by the TextChanged handler above.
            CheckControl(cboAllOtherPerils);
        }

        private void cboHurricaneDeductible_SelectedIndexChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboHurricaneDeductible);
        }

        private void cboPropertyPriorLiabilityLimits_SelectedIndexChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboPropertyPriorLiabilityLimits, "Optional");
        }

        /// <summary>
        /// The flood zone on the property tab and on the flood tab are one answer.
        /// </summary>
        private void cboFloodZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            // The inequality check avoids setting the flood tab's text when it already matches, so
            // that combo's own change events do not fire for nothing.
            if (cboFloodZoneFlood.Text != cboFloodZone.Text) cboFloodZoneFlood.Text = cboFloodZone.Text;
        }

        private void cboFloodZone_Leave(object sender, EventArgs e)
        {
            // The zone is trimmed and upper-cased, for example " ae " becomes "AE", before it is
            // validated and copied to the flood tab.
            cboFloodZone.Text = cboFloodZone.Text.Trim().ToUpper();
            CheckControl(cboFloodZone, "Optional");
            if (cboFloodZoneFlood.Text != cboFloodZone.Text) cboFloodZoneFlood.Text = cboFloodZone.Text;
        }

        private void chkHomeCBRAZone_CheckedChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            // Copies the CBRA flag to the flood tab only when the two differ, the same pattern
            // used for the flood zone.
            if (chkFloodCBRAZone.Checked != chkHomeCBRAZone.Checked) chkFloodCBRAZone.Checked = chkHomeCBRAZone.Checked;
        }

        /// <summary>
        /// The A3 opening protection check box applies only to a class A answer.
        /// </summary>
        private void cboOpeningProtection_SelectedIndexChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboOpeningProtection, "Optional");
            // StartsWith is case-sensitive, and an empty answer hides the box. Unchecking a hidden
            // box also fires its CheckedChanged, which marks the lead changed.
            chkOpeningProtectionA3.Visible = cboOpeningProtection.Text.StartsWith("A");
            if (!chkOpeningProtectionA3.Visible) chkOpeningProtectionA3.Checked = false;
        }

        private void chkOpeningProtectionA3_CheckedChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
        }

        private void chkHaveWindMitForm_CheckedChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            // The non-Florida wind mitigation fields follow this box, showing when it is checked
            // and hiding when it is not.
            if (chkHaveWindMitForm.Checked) ShowWindMitFieldsOtherStates();
            else HideWindMitFieldsOtherStates();
        }

        /// <summary>
        /// True while the user (mouse or keyboard) changes the Florida wind mitigation box, so the
        /// defaults are applied only for a user's change and not while a lead loads.
        /// </summary>
        private bool windMitFLChangedByUser = false;

        private void chkHaveWindMitFormFL_MouseDown(object sender, MouseEventArgs e) => windMitFLChangedByUser = true;

        private void chkHaveWindMitFormFL_KeyDown(object sender, KeyEventArgs e) => windMitFLChangedByUser = true;

        private void chkHaveWindMitFormFL_CheckedChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            if (chkHaveWindMitFormFL.Checked)
            {
                ShowFlWindMitFields();
                // Defaults are applied only when the user made the change and the property state
                // is exactly "FL". A lead that loads with the box checked shows the fields without
                // the defaults.
                if (windMitFLChangedByUser && cboPropertyState.Text == "FL") ApplyWindMidDefaults(false);
            }
            else
                HideFlWindMitFields();
            // The flag is reset after every change so that a later change made in code is not
            // taken for the user's.
            windMitFLChangedByUser = false;
        }

        private void txtFlooringMarble_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            // Any change to a flooring percentage recomputes the total through AddFloorPercents.
            AddFloorPercents();
        }

        private void txtFlooringLaminate_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            AddFloorPercents();
        }

        private void txtFlooringTotal_TextChanged(object sender, EventArgs e)
        {
            // Only the exact text "100" counts as complete. "100.0" or "99" keep the required
            // background colour.
            txtFlooringTotal.BackColor = txtFlooringTotal.Text == "100" ? Color.Azure : QRGlobals.RequiredBackGroundColor;
        }

        /// <summary>
        /// Coverage A from the RCE values on file: the highest, rounded up to the next thousand.
        /// With none, the RCE tab is shown.
        /// </summary>
        private void picCalcCovA_Click(object sender, EventArgs e)
        {
            // Stops when there is no list, when the list is empty, or when the largest RCE is zero
            // or negative, and sends the user to the RCE tab instead.
            if (QRGlobals.PropertyRCEList == null || QRGlobals.PropertyRCEList.Count == 0 || QRGlobals.PropertyRCEList.Max(x => x.RCE) <= 0)
            {
                MessageBox.Show(this, "There is no RCE for this property yet. Get an RCE first and Coverage A can be taken from it.", "Coverage A Calculator");
                tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPagePropertyRCE);
                return;
            }
            double rce = QRGlobals.PropertyRCEList.Max(x => x.RCE);
            // Rounds up to whole thousands. For example, an RCE of 245,300 gives 245.3, then 246,
            // then "246,000". An RCE of exactly 245,000 stays "245,000". "N0" adds group
            // separators in the current culture's format.
            txtCoverageA.Text = (Math.Ceiling(rce / 1000) * 1000).ToString("N0");
            QRGlobals.LeadChanged = true;
        }

        /// <summary>
        /// Opens the property details (maps, pictures, county appraiser data) of the property on
        /// the form.
        /// </summary>
        private void GetPropertyDetails()
        {
            // Takes the address from the property tab's controls as they stand now, saved or not.
            HomeDetails HD = new HomeDetails
            {
                Address = txtPropertyAddress.Text,
                Address2 = txtPropertyAddress2.Text,
                City = txtPropertyCity.Text,
                State = cboPropertyState.Text,
                Zip = txtPropertyZip.Text,
                County = cboPropertyCounty.Text
            };
            using (FormPropertyDetails frm = new FormPropertyDetails(this, HD) { StartPosition = FormStartPosition.CenterParent })
                frm.ShowDialog(this);
        }

        private void btnViewHome_Click(object sender, EventArgs e) => GetPropertyDetails();
        #endregion

        #region Garages and porches
        private void CboGarageType_TextChanged(object sender, EventArgs e)
        {
            // The add button is enabled only while a garage type is entered; btnAddGarage_Click
            // checks this again.
            btnAddGarage.Enabled = !string.IsNullOrWhiteSpace(cboGarageType.Text);
        }

        /// <summary>
        /// Adds the garage as "type, N sq ft" or "type, N car(s)", as SetGarageList shows them;
        /// a new garage has no id after the '*'.
        /// </summary>
        private void btnAddGarage_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboGarageType.Text)) return;
            QRGlobals.LeadChanged = true;
            // QRGlobals.SqFtGarage decides whether a garage is measured in square feet or car
            // capacity. Only the digits of the chosen field are kept.
            if (QRGlobals.SqFtGarage)
                lstGarages.Items.Add(cboGarageType.Text + ", " + CF.GetNumbersOnly(txtGarageSqFt.Text) + " sq ft                                                                   *0");
            else
                lstGarages.Items.Add(cboGarageType.Text + ", " + CF.GetNumbersOnly(cboGarageCapacity.Text) + " car(s)                                                                  *0");
            // The entry fields are cleared after each add so the next garage starts blank.
            cboGarageType.Text = "";
            txtGarageSqFt.Text = "";
            cboGarageCapacity.Text = "";
        }

        /// <summary>
        /// Removes the selected garage; a stored one goes to the delete list so the save marks it.
        /// </summary>
        private void btnRemoveGarage_Click(object sender, EventArgs e)
        {
            if (lstGarages.SelectedIndex < 0) return;
            QRGlobals.LeadChanged = true;
            string line = lstGarages.SelectedItem.ToString();
            if (line.Contains("*"))
            {
                // The id is everything after the last '*', trimmed. For example, a line ending
                // "*57" adds "57" to the delete list, while a new garage's "*0" converts to 0 and
                // is simply dropped.
                string id = line.Substring(line.LastIndexOf('*') + 1).Trim();
                if (CF.ConvertStringToInteger(id) > 0) lstGaragesDelete.Items.Add(id);
            }
            // The selected item is removed only after its id has been read from it.
            lstGarages.Items.RemoveAt(lstGarages.SelectedIndex);
        }

        private void CboPorchDeckPatio_TextChanged(object sender, EventArgs e)
        {
            btnAddPorchDeckPatio.Enabled = !string.IsNullOrWhiteSpace(cboPorchDeckPatio.Text);
        }

        private void txtPorchDeckPatioSquareFeet_Leave(object sender, EventArgs e)
        {
            // Strips the size down to digits on leave. For example, "250 sq" becomes "250".
            txtPorchDeckPatioSquareFeet.Text = CF.GetNumbersOnly(txtPorchDeckPatioSquareFeet.Text);
        }

        /// <summary>
        /// Adds the porch, deck or patio as "type ,Nsf", the form the imports and carriers read.
        /// </summary>
        private void btnAddPorchDeckPatio_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboPorchDeckPatio.Text)) return;
            QRGlobals.LeadChanged = true;
            // Only the digits of the size go into the entry, followed by "sf".
            lstPorchDeckPatio.Items.Add(cboPorchDeckPatio.Text + " ," + CF.GetNumbersOnly(txtPorchDeckPatioSquareFeet.Text) + "sf");
            cboPorchDeckPatio.Text = "";
            txtPorchDeckPatioSquareFeet.Text = "";
        }

        private void btnPorchDeckPatioRemove_Click(object sender, EventArgs e)
        {
            if (lstPorchDeckPatio.SelectedIndex < 0) return;
            QRGlobals.LeadChanged = true;
            lstPorchDeckPatio.Items.RemoveAt(lstPorchDeckPatio.SelectedIndex);
        }
        #endregion

        #region Auto tab handlers
        private void btnAddVehicle_Click(object sender, EventArgs e)
        {
            // The vehicle must hang off a saved client. If saving still leaves Id at 0, no vehicle
            // dialog opens.
            if (QRGlobals.client.Id == 0) SaveClientMain();
            // This second check is needed because SaveClientMain can fail and leave the Id at 0.
            if (QRGlobals.client.Id == 0) return;
            using (FormAuto addAuto = new FormAuto(new Auto(), "Add Vehicle", cboAutoPolicyGarageState.Text, this) { StartPosition = FormStartPosition.CenterParent })
                addAuto.ShowDialog(this);
            // The grid is rebuilt after the dialog closes so that the new vehicle appears.
            PopulateAutosDataGridView();
        }

        /// <summary>
        /// Column 4 (past the id, year, make and model) opens the vehicle for editing.
        /// </summary>
        private void dgvAutos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header row. Any column other than 4 is ignored.
            if (e.RowIndex == -1 || e.ColumnIndex != 4) return;
            int autoId = Convert.ToInt32(dgvAutos.Rows[e.RowIndex].Cells["AutoId"].Value);
            Auto selectedAuto = QRGlobals.AutosList.FirstOrDefault(x => x.Id == autoId);
            // An id found in the grid but missing from QRGlobals.AutosList opens nothing.
            if (selectedAuto == null) return;
            using (FormAuto editAuto = new FormAuto(selectedAuto, "Edit Vehicle", cboAutoPolicyGarageState.Text, this) { StartPosition = FormStartPosition.CenterParent })
                editAuto.ShowDialog(this);
            PopulateAutosDataGridView();
        }

        /// <summary>
        /// Moves the selected driver one place up or down the list (the order the carriers get).
        /// </summary>
        private void MoveDriver(int step)
        {
            if (dgvDrivers.CurrentRow == null) return;
            int index = dgvDrivers.CurrentRow.Index;
            int target = index + step;
            // Moves past either end are ignored. For example, step -1 on the first row gives
            // target -1 and returns. Step -1 on index 2 removes the driver there and inserts it at
            // index 1.
            if (target < 0 || target >= QRGlobals.DriversList.Count) return;
            Driver driver = QRGlobals.DriversList[index];
            QRGlobals.DriversList.RemoveAt(index);
            QRGlobals.DriversList.Insert(target, driver);
            QRGlobals.LeadChanged = true;
            PopulateDriverDataGridView();
            // Rebuilding the grid resets the current row, so the moved driver is selected again at
            // its new position.
            dgvDrivers.CurrentCell = dgvDrivers.Rows[target].Cells[1];
        }

        private void btnDriverMoveUp_Click(object sender, EventArgs e) => MoveDriver(-1);

        private void btnDriverMoveDown_Click(object sender, EventArgs e) => MoveDriver(1);

        /// <summary>
        /// The prior policy answers apply only to a currently insured client.
        /// </summary>
        private void cboAutoPolicyCurrentlyInsured_SelectedIndexChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboAutoPolicyCurrentlyInsured);
            // Every answer except the exact text "No", including a blank one, leaves the prior
            // policy group enabled.
            gbAutoPriorPolicy.Enabled = cboAutoPolicyCurrentlyInsured.Text != "No";
        }

        private void btnAutoCancel_Click(object sender, EventArgs e)
        {
            // Only sets the shared cancel flag. Nothing in this handler stops quoting directly.
            QRGlobals.CancelQuoting = true;
        }

        private void chkShowAllAutoCarriers_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the full state list in QRGlobals is shown. Otherwise the agency's auto
            // sites are fetched for the current garage state.
            List<string> sites = chkShowAllAutoCarriers.Checked ? QRGlobals.StateAutoSitesList : QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), "Auto", cboAutoPolicyGarageState.Text, false);
            clbAutoAvailableCarriers.DataSource = sites;
            // Earlier selections are cleared because they may not be in the new source list.
            lstSelectedSitesAuto.Items.Clear();
        }

        private void cboAutoPolicyGarageState_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterAutoSitesList();
        }
        #endregion

        #region Tabs
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // The summary is refreshed only when the overview tab is the one selected.
            if (tabControlMain.SelectedTab == tabPageOverview) UpdateQuickView();
        }

        private void tabPageRunQuotes_Click(object sender, EventArgs e)
        {
            // The property site list is filtered only once a form type has been chosen.
            if (!string.IsNullOrWhiteSpace(cboFormType.Text)) FilterPropertySitesList();
        }

        private void btnOverAddQuote_Click(object sender, EventArgs e)
        {
            // The null check comes first, so a lead with no home object gets the message instead
            // of an exception.
            if (QRGlobals.ho == null || QRGlobals.ho.Id == 0)
            {
                MessageBox.Show(this, "Please save the lead before adding a quote.", "Add Quote");
                return;
            }
            FormSiteInfoHome.AddManualQuote(this, null, CF.GetQuotingAgencyUser().Id);
        }
        #endregion
    }
}
