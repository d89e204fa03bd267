/*
 * Handles a set of form events: checking a mailing or property address against a remote USPS
 * verification call, keeping coverage B, C and D amounts in step with their percent combo boxes,
 * marking the lead as changed while it is edited, saving it, opening carrier sites, and running
 * the predictor search. The predictor validates its inputs, widens year built, square feet and
 * Coverage A into low/high ranges, queries quote history, drops rows by carrier rules, and binds
 * the rest to a grid sorted by premium. Shared state lives in QRGlobals (user, agency, LeadChanged
 * flag, options and defaults files) and in the form field dtData, which each search replaces.
 */
using RestSharp;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region VerifyAddress

        /// <summary>
        /// Builds the verification request from the mailing fields or the property fields, chosen
        /// by an exact, case-sensitive match on the argument. Any other argument leaves Address
        /// null, which the Line1 check below treats like an empty address.
        /// </summary>
        private void VerifyAddress2(string mailingOrProperty)
        {
            // The request always carries the signed-in user and agency IDs, whichever address is
            // sent.
            var req = new VerifyAddressRequest
            {
                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id
            };

            // The '#' is stripped from the second line before sending, so "#4B" goes out as "4B";
            // the preview below puts "Unit #: " back for display only.
            if (mailingOrProperty == "Mailing")
                req.Address = new QRFrontDoor.Address
                {
                    Line1 = txtMailingAddress.Text,
                    Line2 = txtMailingAddress2.Text.Replace("#", ""),
                    City = txtMailingCity.Text,
                    State = cboMailingState.Text,
                    Zip = txtMailingZip.Text
                };
            else if (mailingOrProperty == "Property")
                req.Address = new QRFrontDoor.Address
                {
                    Line1 = txtPropertyAddress.Text,
                    Line2 = txtPropertyAddress2.Text.Replace("#", ""),
                    City = txtPropertyCity.Text,
                    State = cboPropertyState.Text,
                    Zip = txtPropertyZip.Text
                };

            // The null-conditional chain covers both an empty first line and the unknown-argument
            // case, where Address was never set; either way nothing is sent.
            if (string.IsNullOrEmpty(req?.Address?.Line1))
            {
                MessageBox.Show(this,
                    "You must add an address before Clicking Verify Address",
                    "Address Missing",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // The call is made directly in the click handler, so its result is known before any
            // dialog below is shown.
            var resp = CyviRix.EllaNia.QRFrontDoorClient.GetUspsVerifiedAddress(req);

            // On failure the service's Messages text is shown as is and the text boxes are left
            // untouched.
            if (!resp.Success)
            {
                MessageBox.Show(this,
                    resp.Messages,
                    "Address Verification ",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else
            {
                // Preview text: the unit line appears only when Line2 is not blank, e.g. "12 Main
                // St", "Unit #: 4B", "Tampa, FL 33601" on three lines, otherwise just two lines.
                var temp = string.IsNullOrWhiteSpace(resp.Address.Line2)
                    ? resp.Address.Line1 + Environment.NewLine +
                      $"{resp.Address.City}, {resp.Address.State} {resp.Address.Zip}"
                    : resp.Address.Line1 + Environment.NewLine +
                      "Unit #: " + resp.Address.Line2 + Environment.NewLine +
                      $"{resp.Address.City}, {resp.Address.State} {resp.Address.Zip}";

                if (mailingOrProperty == "Mailing")
                {
                    // Only a Yes answer copies the result back, and then all five fields are
                    // overwritten; an empty returned Line2 clears any unit the user had typed.
                    if (MessageBox.Show(this,
                        temp,
                        "Use as Mailing Address?",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        txtMailingAddress.Text = resp.Address.Line1;
                        txtMailingAddress2.Text = resp.Address.Line2;
                        txtMailingCity.Text = resp.Address.City;
                        cboMailingState.Text = resp.Address.State;
                        txtMailingZip.Text = resp.Address.Zip;
                    }
                }
                else if (mailingOrProperty == "Property")
                {
                    // Same as the mailing branch, but writes into the property fields.
                    if (MessageBox.Show(this,
                        temp,
                        "Use as Property Address?",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        txtPropertyAddress.Text = resp.Address.Line1;
                        txtPropertyAddress2.Text = resp.Address.Line2;
                        txtPropertyCity.Text = resp.Address.City;
                        cboPropertyState.Text = resp.Address.State;
                        txtPropertyZip.Text = resp.Address.Zip;
                    }
                }
            }
        }

        #endregion

        #region cboPrimaryHeatSource_SelectedIndexChanged
        /// <summary>
        /// For agencies in MA the heat source goes through CheckControl; elsewhere it is just
        /// painted Azure and no check runs.
        /// </summary>
        private void cboPrimaryHeatSource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (QRGlobals.agency.State == "MA")
                this.CheckControl(this.cboPrimaryHeatSource);
            else
                this.cboPrimaryHeatSource.BackColor = System.Drawing.Color.Azure;
        }
        #endregion
        #region txtHeatingUpdateYear_TextChanged
        private void txtHeatingUpdateYear_TextChanged(object sender, System.EventArgs e)
        {
            // The lead is flagged as changed on every keystroke, before and regardless of the year
            // check.
            QRGlobals.LeadChanged = true;
            this.CheckUpdateYear_TextChanged(this.txtHeatingUpdateYear);
        }
        #endregion

        #region txtHeatingUpdateYear_Leave
        private void txtHeatingUpdateYear_Leave(object sender, System.EventArgs e)
        {
            // The label is passed so the check on leaving the box can name the field it is
            // reporting on.
            this.CheckUpdateYear_Leave(this.txtHeatingUpdateYear, "Heating Year");
        }
        #endregion

        #region txtWaterHeaterYear_TextChanged
        private void txtWaterHeaterYear_TextChanged(object sender, System.EventArgs e)
        {
            // Same pattern as the heating year: flag the lead, then run the per-keystroke year
            // check.
            QRGlobals.LeadChanged = true;
            this.CheckUpdateYear_TextChanged(this.txtWaterHeaterYear);
        }
        #endregion

        #region txtWaterHeaterYear_Leave
        private void txtWaterHeaterYear_Leave(object sender, System.EventArgs e)
        {
            // Leave check for the water heater year, labelled for its messages.
            this.CheckUpdateYear_Leave(this.txtWaterHeaterYear, "Water Heater Year"); 
        }
        #endregion
        #region btnSaveLead_Click
        /// <summary>
        /// The button is disabled and the wait cursor set first, and DoEvents lets that state paint
        /// before the save blocks the UI thread.
        /// </summary>
        private void btnSaveLead_Click(object sender, System.EventArgs e)
        {
            this.UseWaitCursor = true;
            this.btnSaveLead.Enabled = false;
            Application.DoEvents();
            try
            {
                // The web leads list is disabled during the save so no other lead can be picked
                // mid-save.
                this.lstWebLeads.Enabled = false;
                this.SaveClientMain();
            }
            finally
            {
                // The finally block restores the button caption, button, cursor and list even when
                // SaveClientMain throws.
                this.btnSaveLead.Text = "Save / Update";
                this.btnSaveLead.Enabled = true;
                this.UseWaitCursor = false;
                this.lstWebLeads.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Lead types are reloaded only when a user with an email address is present; otherwise the
        /// click does nothing.
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            if (QRGlobals.User != null && !string.IsNullOrEmpty(QRGlobals.User.EmailAddress))
                GetLeadTypes();
        }

        private void chkNoZeroPremiumsPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle writes "True" or "False" to the defaults file right away, so the choice
            // persists without a save.
            XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/NoZeroPremiumsOnPrint", chkNoZeroPremiumsPrint.Checked.ToString());
        }
        #region Coverage

        #region cboCoverageBPercent_SelectedIndexChanged
        /// <summary>
        /// Coverage B is skipped for any form type whose text contains "HO-6" or "HO-4", and an
        /// empty percent also does nothing.
        /// </summary>
        private void cboCoverageBPercent_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (!cboFormType.Text.Contains("HO-6") && !cboFormType.Text.Contains("HO-4"))
            {
                if (!string.IsNullOrEmpty(cboCoverageBPercent.Text))
                {
                    // "0% - Excluded" forces 0, any other preset is computed from Coverage A, and
                    // "Custom" keeps the user's amount but clears a 0 left over from an earlier
                    // exclusion.
                    if (cboCoverageBPercent.Text == "0% - Excluded")
                    {
                        txtCoverageB.Text = "0";
                    }
                    else if (cboCoverageBPercent.Text != "Custom")
                    {
                        txtCoverageB.Text = CF.GetCoverageBFromPercent(this.txtCoverageA.Text, this.cboCoverageBPercent.Text);
                    }
                    else if (txtCoverageB.Text == "0")
                    {
                        txtCoverageB.Text = "";
                    }

                    // When the percent box is disabled or set to Custom, txtCoverageB gets the
                    // plain CheckControl call; otherwise it is checked with "Optional".
                    if (cboCoverageBPercent.Enabled == false || cboCoverageBPercent.Text == "Custom")
                        CheckControl(txtCoverageB);
                    else
                        CheckControl(txtCoverageB, "Optional");
                }
            }
        }
        #endregion
        #region CboCoverageBPercent_TextChanged

        /// <summary>
        /// Typing into the percent box marks the lead changed and runs the shared text-changed
        /// check for that control.
        /// </summary>
        private void CboCoverageBPercent_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl_TextChanged(sender, e);
        }
        #endregion

        #region cboCoverageCPercent_SelectedIndexChanged
        /// <summary>
        /// For HO-4 and HO-6 (exact full-text match, unlike the Contains test used for B), a change
        /// here recomputes Coverage D from Coverage C, but only when D's percent is enabled, set
        /// and not Custom. Coverage C itself is not recomputed for those forms.
        /// </summary>
        private void cboCoverageCPercent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFormType.Text == "HO-4: Renters Policy. (Renting property and just insuring contents.)" || cboFormType.Text == "HO-6: Condo Owners Policy")
            {
                if (cboCoverageDPercent.Enabled && !string.IsNullOrEmpty(cboCoverageDPercent.Text) && cboCoverageDPercent.Text != "Custom")
                    txtCoverageD.Text = CF.GetCoverageDFromPercent(this.txtCoverageC.Text, this.cboCoverageDPercent.Text);
            }
            else
            {
                if (!string.IsNullOrEmpty(cboCoverageCPercent.Text))
                {
                    // Otherwise C follows the same rules as B, computed from Coverage A.
                    if (cboCoverageCPercent.Text == "0% - Excluded")
                    {
                        txtCoverageC.Text = "0";
                        // Excluding Coverage C also unchecks personal property replacement cost.
                        if (chkPersonalPropertyReplacementCost.Checked)
                            chkPersonalPropertyReplacementCost.Checked = false;
                    }
                    else if (cboCoverageCPercent.Text != "Custom")
                    {
                        txtCoverageC.Text = CF.GetCoverageCByPercent(this.txtCoverageA.Text, this.cboCoverageCPercent.Text);
                    }
                    else if (txtCoverageC.Text == "0")
                    {
                        txtCoverageC.Text = "";
                    }

                    // Same required versus "Optional" check choice as for Coverage B.
                    if (cboCoverageCPercent.Enabled == false || cboCoverageCPercent.Text == "Custom")
                        CheckControl(txtCoverageC);
                    else
                        CheckControl(txtCoverageC, "Optional");
                }
            }
        }
        #endregion

        #region CboCoverageCPercent_TextChanged

        /// <summary>
        /// Marks the lead changed and runs the shared text-changed check.
        /// </summary>
        private void CboCoverageCPercent_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl_TextChanged(sender, e);
        }
        #endregion

        #region cboCoverageDPercent_SelectedIndexChanged
        /// <summary>
        /// Coverage D, unlike B and C, is handled for every form type; only the base amount
        /// changes.
        /// </summary>
        private void cboCoverageDPercent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cboCoverageDPercent.Text))
            {
                if (cboCoverageDPercent.Text == "0% - Excluded")
                {
                    txtCoverageD.Text = "0";
                }
                else if (cboCoverageDPercent.Text != "Custom")
                {
                    // For HO-4 and HO-6 the percent is applied to Coverage C, for all other form
                    // types to Coverage A.
                    if (this.cboFormType.Text == "HO-4: Renters Policy. (Renting property and just insuring contents.)" || this.cboFormType.Text == "HO-6: Condo Owners Policy")
                        txtCoverageD.Text = CF.GetCoverageDFromPercent(this.txtCoverageC.Text, this.cboCoverageDPercent.Text);
                    else
                        txtCoverageD.Text = CF.GetCoverageDFromPercent(this.txtCoverageA.Text, this.cboCoverageDPercent.Text);
                }
                else if (txtCoverageD.Text == "0")
                {
                    txtCoverageD.Text = "";
                }

                // Same required versus "Optional" check choice as for B and C.
                if (cboCoverageDPercent.Enabled == false || cboCoverageDPercent.Text == "Custom")
                    CheckControl(txtCoverageD);
                else
                    CheckControl(txtCoverageD, "Optional");
            }
        }
        #endregion

        #region CboCoverageDPercent_TextChanged

        /// <summary>
        /// Marks the lead changed and runs the shared text-changed check.
        /// </summary>
        private void CboCoverageDPercent_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl_TextChanged(sender, e);
        }

        #endregion

        #endregion

        #region Carrier Starts
        /// <summary>
        /// Each carrier menu item passes its display name to OpenCarrierSite.Start.
        /// </summary>
        private void mnuSouthernOak_Click(object sender, EventArgs e) => OpenCarrierSite.Start("Southern Oak");
        private void mnuSouthernOakOakLeaf_Click(object sender, EventArgs e) => OpenCarrierSite.Start("Southern Oak (Oak Leaf)");
        private void mnuSpinnaker_Click(object sender, EventArgs e) => OpenCarrierSite.Start("Spinnaker");
        #endregion

        #region Predictor

        /// <summary>
        /// The search button only delegates to GetPredictorQuotes.
        /// </summary>
        private void btnPredictorSearch_Click(object sender, EventArgs e)
        {
            GetPredictorQuotes();
        }

        /// <summary>
        /// The label and grid are cleared and repainted before validation, so an earlier result
        /// never stays on screen. A failed check returns with the label still reading "Working. .
        /// .".
        /// </summary>
        private void GetPredictorQuotes()
        {
            lblPredictorResultsFound.Text = "Working. . .";
            lblPredictorResultsFound.Refresh();
            dgvPredictor.DataSource = null;
            dgvPredictor.Refresh();

            if (string.IsNullOrWhiteSpace(txtPredictorYearBuilt.Text) || !CF.IsNumeric(txtPredictorYearBuilt.Text))
            {
                MessageBox.Show(this, "Please enter a valid year built before using the predictor.", "Missing Year Built", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtPredictorCoverage.Text) || !CF.IsNumeric(txtPredictorCoverage.Text))
            {
                MessageBox.Show(this, "Please enter a Coverage A before using the predictor.", "Missing Coverage A", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtPredictorSqft.Text))
            {
                MessageBox.Show(this, "Please enter Square Feet before using the predictor.", "Missing Square Feet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtPredictorZipCode.Text) || !CF.IsNumeric(txtPredictorZipCode.Text))
            {
                MessageBox.Show(this, "Please enter a zip code before using the predictor.", "Missing Zip Code", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (string.IsNullOrWhiteSpace(cboPredictorFormType.Text))
            {
                MessageBox.Show(this, "Please select a form type before using the predictor.", "Missing Form Type", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Keeps the first N characters of the zip, N from numPredictorZipCode: "33601" with
            // N=3 gives "336", with N=5 gives "33601". A zip shorter than N is sent whole.
            string zip3 = ((decimal)txtPredictorZipCode.Text.Length >= numPredictorZipCode.Value) ? txtPredictorZipCode.Text.Substring(0, decimal.ToInt32(numPredictorZipCode.Value)) : txtPredictorZipCode.Text;
            
            int year = Convert.ToInt32(txtPredictorYearBuilt.Text);
            // The year range is the entered year plus or minus the spinner value: 1998 with 5
            // gives 1993 to 2003.
            int lowYear = year - decimal.ToInt32(numPredictorYearBuilt.Value);
            int highYear = year + decimal.ToInt32(numPredictorYearBuilt.Value);

            // The notice appears only for FL (from the main property state box, not a predictor
            // field) when the base year is before 2002 and the range reaches 2002: 1998 with range
            // 5 triggers it, 1990 with range 5 does not.
            if(year < 2002 && highYear >= 2002 && cboPropertyState.Text.ToUpper() == "FL")
            {
                var displayMessage = false;
                // With no options file the flag stays false, so the notice is shown.
                if (File.Exists(QRGlobals.OptionsFile))
                    displayMessage = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/ToolKitYearMessage");

                if (!displayMessage)
                {
                    using (FormDialog frm = new FormDialog(0, 0, "Hide", "OK", "Don't display this message again"))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.Text = "Risk Year prior to FBC change";
                        frm.txtmessage.Text = "Results returned may include quotes for Risks that were built after 2002 that meet FBC, resulting in a lower rate.  Verify Quoting Activity year built for accuracy of estimate.";
                        frm.TopMost = true;
                        // Only a Yes result stores the ToolKitYearMessage flag, which makes later
                        // searches skip this dialog.
                        if (frm.ShowDialog(this) == DialogResult.Yes)
                            XMLClass.AppendXML(QRGlobals.OptionsFile, "Options", "ToolKitYearMessage", "True");
                    }
                }
            }

            int squareFeet = Convert.ToInt32(txtPredictorSqft.Text);
            // Square feet widen by an absolute amount: 2000 with 200 gives 1800 to 2200.
            int lowSqFt = squareFeet - decimal.ToInt32(numPredictorSqft.Value);
            int highSqFt = squareFeet + decimal.ToInt32(numPredictorSqft.Value);

            decimal coverageA = Convert.ToDecimal(txtPredictorCoverage.Text);
            // Coverage A widens by a percentage in decimal arithmetic: 300000 with 10 gives 270000
            // to 330000, later sent as doubles.
            decimal lowCovA = coverageA - (coverageA * (numPredictorCoverage.Value / 100));
            decimal highCovA = coverageA + (coverageA * (numPredictorCoverage.Value / 100));

            // Carrier agencies must pick a carrier before the query is sent; without one the
            // method stops here.
            if (QRGlobals.agency.IsCarrier && string.IsNullOrWhiteSpace(cboPredictorSpecificCarrier.Text))
            {
                MessageBox.Show(this, "You can only see results for your carrier.  Please select carrier before clicking Quoting Activity.", "Carrier Query", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // Trackbar position to days: 0 is 7, 1 is 30, 2 is 60, and any other value is 90.
                int timeframe = trbPredictorRange.Value == 0 ? 7 :
                                 trbPredictorRange.Value == 1 ? 30 :
                                 trbPredictorRange.Value == 2 ? 60 : 90;

                try
                {
                    this.UseWaitCursor = true;

                    // Form type, construction, carrier and premium go to the service as the raw
                    // text of their controls.
                    var req = new QuoteHistoryPkg
                    {
                        LowYear = lowYear
                       ,HighYear = highYear
                       ,Zip3 = zip3
                       ,SqFtLow = lowSqFt
                       ,SqFtHigh = highSqFt
                       ,LowCovA = (double)lowCovA
                       ,HighCovA = (double)highCovA
                       ,FormType = cboPredictorFormType.Text
                       ,Construction = cboPredictorConstruction.Text
                       ,NoZeroPremium = chkPredictorNoZeroPremiums.Checked
                       ,Carrier = cboPredictorSpecificCarrier.Text
                       ,MyCarriersOnly = chkPredictorOnlyMyCarriers.Checked
                       ,Premium = txtPredictorPremium.Text
                       ,Timeframe = timeframe
                    };
                    // The result replaces the form-level dtData on each search, and the grid binds
                    // to that same table.
                    dtData = CyviRix.EllaNia.QRFrontDoorClient.GetPropertyQuotes(req);
                    var abbr = HO.GetFormTypeAbbreviation(cboPredictorFormType.Text);
                    // The agency's carrier list for this form type, across all states, drives the
                    // "only my carriers" filter below.
                    var carrierList = CyviRix.EllaNia.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), abbr, "ALL", false);

                    if (dtData != null)
                    {
                        // Walks the rows from the end so that any row that Delete removes at once
                        // does not shift the indices still to be visited.
                        for (int i = dtData.Rows.Count - 1; i >= 0; i--)
                        {
                            DataRow row = dtData.Rows[i];
                            // Rows without a carrier name are always dropped.
                            if (string.IsNullOrWhiteSpace(row["Carrier"].ToString()))
                            {
                                row.Delete();
                                continue;
                            }
                            else if (req.MyCarriersOnly && !carrierList.Contains(row["Carrier"].ToString()))
                            {
                                if (carrierList.Contains("Cabrillo") && row["Carrier"].ToString().Contains("Cabrillo"))
                                    continue;
                                if (carrierList.Contains("GeoVera") && (row["Carrier"].ToString().Contains("GeoVera") || row["Carrier"].ToString().Contains("Coastal")))
                                    continue;
                                row.Delete();
                            }
                        }

                        // The grid is bound only when rows remain; columns are set up after
                        // binding because they exist only then, and results are sorted by Premium
                        // ascending.
                        if (dtData.Rows.Count > 0)
                        {
                            dgvPredictor.Visible = true;
                            dgvPredictor.DataSource = dtData;
                            if (dgvPredictor.Visible)
                                UpdatePredictorColumns();
                            dgvPredictor.Sort(dgvPredictor.Columns["Premium"], ListSortDirection.Ascending);
                        }
                        // The match label shows dtData's row count after filtering.
                        lblPredictorMatchCount.Text = dtData.Rows.Count.ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Error");
                }
                finally
                {
                    // The wait cursor is cleared before the counts are read, even after an error.
                    this.UseWaitCursor = false;
                }
                // One grid row is not counted as a result unless the grid is empty, so 1001 grid
                // rows is reported as 1000 and labelled as the maximum.
                if (dgvPredictor.Rows.Count == 1001)
                    lblPredictorResultsFound.Text = (dgvPredictor.Rows.Count - 1) + " Possibilities Retrieved (Maximum allowed)";
                else
                    lblPredictorResultsFound.Text = ((dgvPredictor.Rows.Count == 0) ? dgvPredictor.Rows.Count : dgvPredictor.Rows.Count - 1) + " Possibilities Found";

                // Same options file pattern as the year notice, under ToolKitZipCodeMessage.
                bool displayMessage = false;
                if (File.Exists(QRGlobals.OptionsFile))
                    displayMessage = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/ToolKitZipCodeMessage");

                // The zip tip appears only when nothing was found and all five zip digits had to
                // match, suggesting fewer digits.
                if (!displayMessage && dgvPredictor.Rows.Count == 0 && zip3.Length == 5)
                {
                    using (FormDialog frm = new FormDialog(0, 0, "Hide", "OK", "Don't display this message again"))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.Text = "No matches found for exact zip code";
                        frm.txtmessage.Text = "No results matching the dwelling's criteria were found for that zip code. \rRecommend lowering the number of digits that have to match for the zip code and searching again.";
                        frm.TopMost = true;
                        // A Yes result stores the flag so this tip is not shown again.
                        if (frm.ShowDialog(this) == DialogResult.Yes)
                            XMLClass.AppendXML(QRGlobals.OptionsFile, "Options", "ToolKitZipCodeMessage", "True");
                    }
                }
            }
        }

        /// <summary>
        /// When the column's format provider implements ICustomFormatter, the cell text comes from
        /// that formatter, and FormattingApplied stops the grid from formatting the value again.
        /// </summary>
        private void dgvPredictor_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.CellStyle.FormatProvider is ICustomFormatter)
            {
                var formatter = e.CellStyle.FormatProvider.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
                e.Value = formatter.Format(e.CellStyle.Format, e.Value, e.CellStyle.FormatProvider);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// When the panel's visibility changes and the grid is visible, the predictor columns are
        /// set up again.
        /// </summary>
        private void panel1_VisibleChanged(object sender, EventArgs e)
        {
            if(dgvPredictor.Visible)
            {
                UpdatePredictorColumns();
            }
        }


        #endregion
    }
}
