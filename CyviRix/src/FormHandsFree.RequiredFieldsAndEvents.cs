/*
 * Checks a homeowner record (HO) against the quoting form and returns the labels of missing
 * fields, one per line. An empty string means nothing is missing. The same form also handles
 * several events: it exports the lowest quote per lead to Excel, checks and unchecks leads and
 * carriers in bulk, reloads leads when search inputs change, and keeps the two sinkhole checkboxes
 * exclusive. It also refreshes the status list and shows a lead id on right-click. Bulk lead
 * checking sets the shared fields checkedMultiple, displayMessages and leadsSkipped, and resets
 * them in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel.Channels;
using System.Text;
using System.Windows.Forms;
using CyviRix.EllaNia;
using CyviRix.Excel;
using SS = System.Text.StringBuilder;
using AngleSharp.Common;

namespace CyviRix
{
    public partial class FormHandsFree : Form
    {
        /// <summary>
        /// Builds the missing-field list for a standard property quote. Several fields count as
        /// supplied when the matching combo box or checkbox on the form holds a value, even if the
        /// HO property is blank. A mobile home adds a blocking line even when every field is
        /// filled, so the result is never empty for one.
        /// </summary>
        private string CheckRequiredFieldsProperty(HO ho)
        {
            SS sb = new SS();

            if (string.IsNullOrWhiteSpace(ho.FormType)) sb.AppendLine("Form Type");
            if (string.IsNullOrWhiteSpace(ho.Address)) sb.AppendLine("Property Address");
            if (string.IsNullOrWhiteSpace(ho.City)) sb.AppendLine("Property City");
            if (string.IsNullOrWhiteSpace(ho.State)) sb.AppendLine("Property State");
            if (string.IsNullOrWhiteSpace(ho.Zip)) sb.AppendLine("Property Zip Code");
            if (string.IsNullOrWhiteSpace(ho.County)) sb.AppendLine("Property County");
            if (string.IsNullOrWhiteSpace(ho.UsageType)) sb.AppendLine("Usage Type");
            if (string.IsNullOrWhiteSpace(ho.MonthsOwnerOccupied)) sb.AppendLine("Months Occupied");
            if (string.IsNullOrWhiteSpace(ho.YearBuilt)) sb.AppendLine("Year Built");
            if (string.IsNullOrWhiteSpace(ho.StructureType)) sb.AppendLine("Structure Type");
            if (string.IsNullOrWhiteSpace(ho.Stories)) sb.AppendLine("Number of Stories");
            // Square feet may be skipped only when Coverage A is to be calculated from it. That
            // needs the checkbox checked, an amount that is not blank or "0", and a non-blank
            // Coverage A. A Coverage A of "0" always forces the check. Example: checked, amount
            // "150", Coverage A "250000" skips it, but the same values with Coverage A "0" require
            // Square Feet.
            if (!(chkCalcSqFtByCovA.Checked && !string.IsNullOrWhiteSpace(txtCalcSqFtByCovAAmount.Text) && txtCalcSqFtByCovAAmount.Text != "0" && !string.IsNullOrWhiteSpace(ho.CoverageA)) || ho.CoverageA == "0")
            {
                if (string.IsNullOrWhiteSpace(ho.SquareFeet) || ho.SquareFeet == "0") sb.AppendLine("Square Feet");
            }
            if (string.IsNullOrWhiteSpace(ho.ConstructionType)) sb.AppendLine("Wall Construction");
            // The mixed wall detail is only required for this exact construction string.
            if (ho.ConstructionType == "Mixed Masonry-Frame" && string.IsNullOrWhiteSpace(ho.Construction)) sb.AppendLine("Mixed Construction Wall");
            // A foundation typed or picked in the combo box stands in for a blank FoundationType.
            if (string.IsNullOrWhiteSpace(cboFoundation.Text))
            {
                if (string.IsNullOrWhiteSpace(ho.FoundationType)) sb.AppendLine("Foundation Type");
            }
            if (string.IsNullOrWhiteSpace(ho.RoofShape)) sb.AppendLine("Roof Shape");
            if (string.IsNullOrWhiteSpace(ho.RoofMaterial)) sb.AppendLine("Roof Material");
            // The null-coalesce keeps Contains from throwing when FormType is null. A form type
            // containing HO-4 or HO-6 requires Coverage C; every other form type requires Coverage
            // A.
            if (!(ho.FormType ?? "").Contains("HO-4") && !(ho.FormType ?? "").Contains("HO-6"))
            {

                // This mirrors the square-feet rule. Coverage A is not required when it will be
                // calculated from a non-blank square footage with a non-zero rate, unless
                // SquareFeet is "0".
                if (!(chkCalcCovABySqFt.Checked && !string.IsNullOrWhiteSpace(txtCalcCovABySqFtAmount.Text) && txtCalcCovABySqFtAmount.Text != "0" && !string.IsNullOrWhiteSpace(ho.SquareFeet)) || ho.SquareFeet == "0")
                {
                    if ((string.IsNullOrWhiteSpace(ho.CoverageA) || ho.CoverageA == "0")) sb.AppendLine("Coverage A");
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(ho.CoverageC) || ho.CoverageC == "0") sb.AppendLine("Coverage C");
            }

            if (string.IsNullOrWhiteSpace(cboCoverageE.Text))
            {
                if (string.IsNullOrWhiteSpace(ho.CoverageE)) sb.AppendLine("Coverage E");
            }

            if (string.IsNullOrWhiteSpace(cboCoverageF.Text))
            {
                if (string.IsNullOrWhiteSpace(ho.CoverageF)) sb.AppendLine("Coverage F");
            }

            if (string.IsNullOrWhiteSpace(cboHurricaneDeductible.Text))
            {
                // A hurricane deductible is only required for FL properties.
                if (ho.State == "FL" && string.IsNullOrWhiteSpace(ho.HurricaneDeductible)) sb.AppendLine("Hurricane Deductible");
            }
            if (string.IsNullOrWhiteSpace(cboWindHailDeductible.Text))
            {
                // The wind/hail deductible is only required in SC, TX, MS and LA here.
                if ((ho.State == "SC" || ho.State == "TX" || ho.State == "MS" || ho.State == "LA") && string.IsNullOrWhiteSpace(ho.WindHailDeductible)) sb.AppendLine("Wind Hail Deductible");
            }

            if (string.IsNullOrWhiteSpace(cboAllOtherPerils.Text))
            {
                if (string.IsNullOrWhiteSpace(ho.AllOtherPerilsDeductible)) sb.AppendLine("AOP Deductible");
            }
            if (string.IsNullOrWhiteSpace(ho.CurrentlyInsured)) sb.AppendLine("Currently Insured");
            // A checked "within 1000" box replaces the hydrant distance, so the field is only
            // required when the box is clear.
            if (!chkHydrantWithin1000.Checked)
            {
                if (string.IsNullOrWhiteSpace(ho.FireHydrant)) sb.AppendLine("Distance to Fire Hydrant");
            }
            if (!chkFireStationWithin5.Checked)
            {
                if (string.IsNullOrWhiteSpace(ho.FireStation)) sb.AppendLine("Distance to Fire Station");
            }

            // This line is appended after the field checks, so a mobile home fails validation on
            // its own.
            if (ho.StructureType == "Mobile Home") sb.AppendLine("Unable to Quote a Mobile Home using BelmeRo HandsFree");
            return sb.ToString();
        }



        /// <summary>
        /// This is the carrier variant of the property check. Unlike the method above, it requires
        /// New Purchase and Pool. It does not require County, Structure Type, Square Feet, Roof
        /// Shape or Roof Material. It requires the wind/hail deductible in every state.
        /// </summary>
        private string CheckRequiredFieldsPropertyForCarriers(HO ho)
        {
            SS sb = new SS();

            if (string.IsNullOrWhiteSpace(ho.FormType)) sb.AppendLine("Form Type");
            if (string.IsNullOrWhiteSpace(ho.Address)) sb.AppendLine("Property Address");
            if (string.IsNullOrWhiteSpace(ho.City)) sb.AppendLine("Property City");
            if (string.IsNullOrWhiteSpace(ho.State)) sb.AppendLine("Property State");
            if (string.IsNullOrWhiteSpace(ho.Zip)) sb.AppendLine("Property Zip Code");
            if (string.IsNullOrWhiteSpace(ho.NewPurchase)) sb.AppendLine("New Purchase");
            if (string.IsNullOrWhiteSpace(ho.UsageType)) sb.AppendLine("Usage Type");
            if (string.IsNullOrWhiteSpace(ho.MonthsOwnerOccupied)) sb.AppendLine("Months Occupied");
            if (string.IsNullOrWhiteSpace(ho.YearBuilt)) sb.AppendLine("Year Built");
            if (string.IsNullOrWhiteSpace(ho.Stories)) sb.AppendLine("Number of Stories");
            if (string.IsNullOrWhiteSpace(ho.ConstructionType)) sb.AppendLine("Wall Construction");
            if (ho.ConstructionType == "Mixed Masonry-Frame" && string.IsNullOrWhiteSpace(ho.Construction)) sb.AppendLine("Mixed Construction Wall");
            if (string.IsNullOrWhiteSpace(cboFoundation.Text))
            {
                if (string.IsNullOrWhiteSpace(ho.FoundationType)) sb.AppendLine("Foundation Type");
            }
            if (string.IsNullOrWhiteSpace(ho.Pool)) sb.AppendLine("Pool");
            if (!(ho.FormType ?? "").Contains("HO-4") && !(ho.FormType ?? "").Contains("HO-6"))
            {

                // SquareFeet only decides here whether Coverage A can be calculated; Square Feet
                // itself is never required in this variant.
                if (!(chkCalcCovABySqFt.Checked && !string.IsNullOrWhiteSpace(txtCalcCovABySqFtAmount.Text) && txtCalcCovABySqFtAmount.Text != "0" && !string.IsNullOrWhiteSpace(ho.SquareFeet)) || ho.SquareFeet == "0")
                {
                    if ((string.IsNullOrWhiteSpace(ho.CoverageA) || ho.CoverageA == "0")) sb.AppendLine("Coverage A");
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(ho.CoverageC) || ho.CoverageC == "0") sb.AppendLine("Coverage C");
            }


            if (string.IsNullOrWhiteSpace(cboCoverageE.Text))
            {
                if (string.IsNullOrWhiteSpace(ho.CoverageE)) sb.AppendLine("Coverage E");
            }

            if (string.IsNullOrWhiteSpace(cboCoverageF.Text))
            {
                if (string.IsNullOrWhiteSpace(ho.CoverageF)) sb.AppendLine("Coverage F");
            }

            if (string.IsNullOrWhiteSpace(cboHurricaneDeductible.Text))
            {
                if (ho.State == "FL" && string.IsNullOrWhiteSpace(ho.HurricaneDeductible)) sb.AppendLine("Hurricane Deductible");
            }
            if (string.IsNullOrWhiteSpace(cboWindHailDeductible.Text))
            {
                // Unlike the standard check, there is no state filter: every state needs a
                // wind/hail deductible unless the combo box holds one.
                if (string.IsNullOrWhiteSpace(ho.WindHailDeductible)) sb.AppendLine("Wind Hail Deductible");
            }

            if (string.IsNullOrWhiteSpace(cboAllOtherPerils.Text))
            {
                if (string.IsNullOrWhiteSpace(ho.AllOtherPerilsDeductible)) sb.AppendLine("AOP Deductible");
            }
            if (string.IsNullOrWhiteSpace(ho.CurrentlyInsured)) sb.AppendLine("Currently Insured");
            if (!chkHydrantWithin1000.Checked)
            {
                if (string.IsNullOrWhiteSpace(ho.FireHydrant)) sb.AppendLine("Distance to Fire Hydrant");
            }
            if (!chkFireStationWithin5.Checked)
            {
                if (string.IsNullOrWhiteSpace(ho.FireStation)) sb.AppendLine("Distance to Fire Station");
            }

            if (ho.StructureType == "Mobile Home") sb.AppendLine("Unable to Quote a Mobile Home using BelmeRo HandsFree");
            return sb.ToString();
        }


        /// <summary>
        /// Exports one row per lead, carrying that lead's lowest positive quote and its carrier, to
        /// an .xlsx file in a folder the user picks, then launches the export result.
        /// </summary>
        private void btnExcelExport_Click(object sender, EventArgs e)
        {
            var dialog = new FolderBrowserDialog();
            string folderName = string.Empty;

            dialog.Description = "Select a destination to export the new Excel File";
            dialog.RootFolder = Environment.SpecialFolder.Personal;
            dialog.ShowNewFolderButton = true;

            // Cancelling the folder dialog aborts the export before any server call is made.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                folderName = dialog.SelectedPath;
            }
            else
            {
                MessageBox.Show("You must select a folder to export to. Click the Export Button again and select a target folder");
                return;
            }


            QuoteInfo tmpQuoteClass = new QuoteInfo();
            List<QuoteInfo> lstClass = new List<QuoteInfo>();
            // Results are fetched for the chosen result type and the "only mine" filter. The
            // grouping below assumes all nodes of a lead arrive together: a lead id that reappears
            // after another lead starts a second entry.
            List<TreeNodeClass> listTree = QRFrontDoorClient.GetHandsFreeTreeResults(cboResultTypes.Text, chkOnlyMineResults.Checked);
            if (listTree.Count > 0)
            {
                foreach (TreeNodeClass node in listTree)
                {



                    // Keep the lowest quote of each lead. When the lead id changes, the finished
                    // lead is added to the list and a new entry is started for the next lead.

                    if (node.Lead_Id != tmpQuoteClass.Lead_Id)
                    {
                        // When the finished lead has no premium and zero quotes are hidden, the
                        // same object is reused and simply overwritten with the next lead.
                        if (tmpQuoteClass.Lead_Id > 0 && (tmpQuoteClass.QuoteAmount > 0 || chkShowZero.Checked))
                        {
                            lstClass.Add(tmpQuoteClass);
                            tmpQuoteClass = new QuoteInfo();
                        }
                        tmpQuoteClass.Lead_Id = node.Lead_Id;
                        tmpQuoteClass.QuoteAmount = node.QuoteAmount;
                        tmpQuoteClass.NewCarrier = node.Carrier;

                    }
                    else
                    {
                        // Only positive amounts can win, and a zero starting amount is replaced by
                        // the first positive one. Example: amounts 0, 1200, 950 for one lead give
                        // 1200 and then 950, together with the carrier of the 950 node.
                        if (node.QuoteAmount > 0 && (node.QuoteAmount < tmpQuoteClass.QuoteAmount || tmpQuoteClass.QuoteAmount == 0))
                        {
                            tmpQuoteClass.QuoteAmount = node.QuoteAmount;
                            tmpQuoteClass.NewCarrier = node.Carrier;


                        }

                    }


                }
                // The last lead is never followed by a lead change, so it is flushed here under
                // the same zero-quote rule.
                if (chkShowZero.Checked)
                {
                    if (tmpQuoteClass.Lead_Id > 0) lstClass.Add(tmpQuoteClass);
                }
                else
                {
                    if (tmpQuoteClass.Lead_Id > 0 && tmpQuoteClass.QuoteAmount > 0) lstClass.Add(tmpQuoteClass);
                }

            }
            else
            {
                // With no results, lstClass stays empty and the later "no premium" message is
                // skipped because listTree is empty.
                MessageBox.Show(this, "Nothing found to export.", "No Entries Found");


            }
            if (lstClass.Count > 0)
            {
                for (int i = 0; i < lstClass.Count; i++)
                {
                    // Each entry is replaced by the object returned from the server lookup. A
                    // current premium of "-1" is blanked so it does not appear in the sheet.
                    lstClass[i] = QRFrontDoorClient.GetLeadQuoteInfo(lstClass[i]);
                    if (lstClass[i].CurrentAnnualPremium == "-1") lstClass[i].CurrentAnnualPremium = "";
                }
                try
                {

                    System.Data.DataSet ds = (CyviRix.Excel.HelperClass.ToDataSet(lstClass));
                    // The file name is fixed, so every export to the same folder targets the same
                    // path.
                    string fileName = folderName + "\\HandsfreeExport.xlsx";



                    // The string returned by ExportDataToXLSX is passed to Process.Start.
                    Process.Start(new ExcelTool().ExportDataToXLSX(ds, fileName));
                }
                catch
                {
                    // Any failure in conversion, writing or launching ends up in this one message.
                    MessageBox.Show("An error occurred when attempted to export the results to excel. Try again, and if the problem persists contact BelmeRo support.", "Error on Export");
                }
            }
            else if (listTree.Count > 0)
            {
                MessageBox.Show(this, "No Leads with a Premium were Found to Export.", "No Entries Found");
            }


        }



        /// <summary>
        /// Every text change in the lead source reloads the lead list.
        /// </summary>
        private void cboLeadSource_TextChanged(object sender, EventArgs e)
        {
            GetLeads();


        }



        // Checks the chosen number of leads, starting at the selected lead.
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            // The flags set here are shared form state and are restored in finally, including on
            // the early return for a bad count.
            this.UseWaitCursor = true;
            checkedMultiple = true;
            displayMessages = chkDisplayMissingInfoMessages.Checked;
            leadsSkipped = 0;
            // The loading form is hosted as a child control of this form (TopLevel false), so it
            // shows inside this window rather than as a separate one.
            FormLoading frmLoad = new FormLoading();
            frmLoad.TopLevel = false;
            frmLoad.Parent = this;
            frmLoad.StartPosition = FormStartPosition.CenterParent;
            frmLoad.BringToFront();
            frmLoad.Visible = true;
            frmLoad.lblInfo.Text = "Selecting Leads...";
            frmLoad.Refresh();

            try
            {
                // Checking starts at the selected lead, or at the first lead when nothing is
                // selected (SelectedIndex -1).
                int startingLead = clbLeads.SelectedIndex >= 0 ? clbLeads.SelectedIndex : 0;
                int numberOfLeadsToCheck;

                // "All" ignores the selection and checks every lead from index 0.
                if (cboChecker.Text == "All")
                {
                    numberOfLeadsToCheck = clbLeads.Items.Count;
                    startingLead = 0;
                }
                else if (CF.IsInteger(cboChecker.Text))
                {
                    numberOfLeadsToCheck = CF.ConvertStringToInteger(cboChecker.Text);
                }
                else
                {
                    MessageBox.Show(this, "The number of leads entered to check, " + cboChecker.Text +
                     ", is not a recognized value." + Environment.NewLine + "Please enter a non-negative integer. You can also enter 'ALL', to select all of the leads shown.",
                      "Unaccepted value", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Example: a start of 3 and a count of 5 checks indices 3 to 7, stopping early
                // once the end of the list is reached.
                for (int i = startingLead; i < startingLead + numberOfLeadsToCheck; i++)
                {
                    if (i >= clbLeads.Items.Count)
                    {
                        break;
                    }

                    clbLeads.SetItemCheckState(
                    i, CheckState.Checked);
                    clbLeads.Refresh();
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR in CHECK ALL LEADS OFF - " + ex.Message + Environment.NewLine + ex.StackTrace, logeFileName);
            }
            finally
            {
                // leadsSkipped is reset to 0 above, so this only reports skips counted during this
                // run.
                if (leadsSkipped > 0)
                {
                    MessageBox.Show(this, leadsSkipped.ToString() + " Leads were not checked because they were missing important information.", "Leads Skipped");
                }

                // displayMessages goes back to true whatever the checkbox said.
                displayMessages = true;
                checkedMultiple = false;

                frmLoad.Visible = false;
                frmLoad = null;

                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Clears every lead check; any error is logged and the wait cursor is still restored.
        /// </summary>
        private void btnUncheck_Click(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            try
            {
                // uncheck all of the items in the list
                for (int i = 0; i < clbLeads.Items.Count; i++)
                {
                    clbLeads.SetItemCheckState(
                        i, CheckState.Unchecked);
                }



            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR in UNCHECK LEADS BUTTON - " + ex.Message + Environment.NewLine + ex.StackTrace, logeFileName);
            }
            this.UseWaitCursor = false;

        }

        /// <summary>
        /// A search needs both a last name and a form type. The list is cleared before GetLeads
        /// refills it.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtLastName.Text))
            {
                if (!string.IsNullOrWhiteSpace(cboFormType.Text))
                {
                    clbLeads.Items.Clear();
                    GetLeads();
                }
                else
                {
                    MessageBox.Show(this, "Select a Lead Type to Search", "More Info Needed");
                }
            }
            else
            {
                MessageBox.Show(this, "Select a Lead Last Name to Search", "More Info Needed");
            }

        }

        private void chkSinkholeCoverage_CheckedChanged(object sender, EventArgs e)
        {
            // The two sinkhole boxes are exclusive. Clearing the other box raises its handler, but
            // its condition is then false, so the two handlers do not loop.
            if (chkSinkholeCoverage.Checked && chkNoSinkholeCoverage.Checked) chkNoSinkholeCoverage.Checked = false;
        }

        private void chkNoSinkholeCoverage_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNoSinkholeCoverage.Checked && chkSinkholeCoverage.Checked) chkSinkholeCoverage.Checked = false;
        }

        /// <summary>
        /// Checks every carrier, refreshing after each so the change shows as it happens.
        /// </summary>
        private void btnCheckCarriers_Click(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            try
            {
                // check all of the items in the list
                for (int i = 0; i < clbCarriers.Items.Count; i++)
                {
                    clbCarriers.SetItemCheckState(
                        i, CheckState.Checked);
                    clbCarriers.Refresh();
                }

            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR in CHECK ALL CARRIERS - " + ex.Message + Environment.NewLine + ex.StackTrace, logeFileName);
            }
            this.UseWaitCursor = false;
        }

        private void btnUncheckCarriers_Click(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            try
            {
                // uncheck all of the items in the list
                for (int i = 0; i < clbCarriers.Items.Count; i++)
                {
                    clbCarriers.SetItemCheckState(
                        i, CheckState.Unchecked);
                    clbCarriers.Refresh();
                }
            }
            catch { }
            this.UseWaitCursor = false;
        }
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace always passes. Any other key that Char.IsNumber rejects is swallowed, so
            // the box only accepts numeric characters.
            if (!(e.KeyChar == (char)Keys.Back))

                e.Handled = !Char.IsNumber(e.KeyChar);
        }
        private void chkOnlyMineSearch_CheckedChanged(object sender, EventArgs e)
        {
            GetLeads();
        }

        private void picEditStatus_Click(object sender, EventArgs e)
        {
            // The current status text is saved so it can be restored after the list is rebuilt.
            string temp = cboSetStatus.Text;
            using (FormStatusEditor frm = new FormStatusEditor())
            {
                frm.ShowDialog();
            }
            // After the editor closes, the status list is reloaded from the server for the
            // agency's database. It is rebuilt with a blank first entry, then the saved text is
            // put back.
            QRGlobals.StatusList = QRFrontDoorClient.GetStatusList(QRGlobals.agency.DatabaseName);
            cboSetStatus.Items.Clear();
            cboSetStatus.Items.Add("");
            foreach (string s in QRGlobals.StatusList) cboSetStatus.Items.Add(s);
            cboSetStatus.Text = temp;
        }

        /// <summary>
        /// Changing the "only mine" filter for results reloads the result types.
        /// </summary>
        private void chkOnlyMineResults_CheckedChanged(object sender, EventArgs e)
        {
            PopulateResultTypes();
        }

        private void clbLeads_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void clbLeads_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button selects the item under the cursor. Clicking empty space gives
            // ListBox.NoMatches (-1), which clears the selection.
            clbLeads.SelectedIndex = clbLeads.IndexFromPoint(e.X, e.Y);

            if (e.Button == MouseButtons.Right)
            {
                try
                {

                    // The lead id is the second '*'-separated part of the item text. With no
                    // selection or no '*', the exception is swallowed and no tooltip appears.
                    String leadInfo = clbLeads.SelectedItem.ToString();
                    String lead_Id = leadInfo.Split(new char[] { '*' })[1];
                    ttpLeadId.Show(string.Format("Lead ID: {0}", lead_Id), clbLeads);
                }
                catch { }
            }
        }

        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Carriers are updated for the new state before the leads are reloaded.
            UpdateCarriers();
            GetLeads();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
