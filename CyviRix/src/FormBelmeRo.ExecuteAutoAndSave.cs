/*
 * Runs the auto-quote flow as a chain of checks, any of which can stop it: an agency service gate,
 * duplicate VINs, client-tab and auto-tab field validation, client name presence, rated-driver age
 * checks and a count of insured drivers. Once every check passes, the client is saved, the
 * selected agent is cleared and optionally re-picked, and the auto sites are run while the execute
 * button is disabled. Saving on its own goes through SaveClientMain, which shows progress on the
 * save button, refreshes ids and grids on success, and always restores the button text and cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        private void ExecuteAuto()
        {
            // If any agency service is named "NoQuoting", quoting is refused with a message and no
            // other check or save runs.
            if (QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting"))
            {
                MessageBox.Show(this, noQuotingText, "Unauthorized Quoting");
            }
            else 
            { 
                // A true result from the duplicate VIN check ends the flow here.
                if (CheckForDuplicateVehicleVINs(QRGlobals.AutosList, true)) { return; }
                // The auto tab is only validated once the client tab has no invalid fields, so the
                // user sees one section's problems at a time.
                List<string> invalidFields = GetInvalidFields(tabPageClient);
                if (invalidFields.Count > 0)
                {
                    // Switches to the failing tab so the listed fields are visible behind the
                    // message.
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                    tabControlMain.TabPages["tabPageClient"].Parent.Select();
                    // For example, two invalid fields give "2 invalid field(s) in the Client
                    // Section." followed by each field name on its own line.
                    MessageBox.Show(this, $"{invalidFields.Count} invalid field(s) in the Client Section.{Environment.NewLine}" +
                        $"Please fill and/or correct the following field(s) from the Client Section." +
                        $"{Environment.NewLine}{Environment.NewLine}{string.Join(Environment.NewLine, invalidFields)}",
                        "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    List<string> invalidFields2 = GetInvalidFields(tabPageAuto);
                    if (invalidFields2.Count > 0)
                    {
                        tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageAuto);
                        tabControlMain.TabPages["tabPageAuto"].Parent.Select();
                        MessageBox.Show(this, $"{invalidFields2.Count} invalid field(s) in the Auto Policy Section.{Environment.NewLine}" +
                            $"Please fill and/or correct the following field(s) from the Auto Policy Section." +
                            $"{Environment.NewLine}{Environment.NewLine}{string.Join(Environment.NewLine, invalidFields2)}",
                            "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (String.IsNullOrEmpty(txtNameFirst.Text) || String.IsNullOrEmpty(txtNameLast.Text))
                    {
                        // Quoting is blocked when either name box is empty, even for
                        // non-individual entities; IsNullOrEmpty lets whitespace-only text
                        // through.
                        MessageBox.Show(this, "A Client First and Last Name is Required. If Entity is not an individual add First and Last Name for future lookup.",
                            "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Collects the names of drivers marked "Rated" whose age from
                        // CF.GetYearsDifferenceFromDate is under 15. Drivers with any other
                        // RatedDriver value are skipped.
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < QRGlobals.DriversList.Count; i++)
                        {
                            if (QRGlobals.DriversList[i].RatedDriver == "Rated")
                            {
                                if (CF.GetYearsDifferenceFromDate(QRGlobals.DriversList[i].DateOfBirth, false, false) < 15)
                                    sb.AppendLine(QRGlobals.DriversList[i].NameFirst + " " + QRGlobals.DriversList[i].NameLast);
                            }
                        }
                        if (sb.Length > 0)
                        {
                            // Answering No stops quoting so the date of birth can be corrected;
                            // Yes continues to the next check.
                            var result = MessageBox.Show(this, $"The following rated driver(s) is/are under 15 years old.{Environment.NewLine}{Environment.NewLine}{sb}{Environment.NewLine}Is this correct?",
                            "Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result == DialogResult.No) return;
                        }
                        // A new builder is needed so under-15 names are not listed again in the
                        // over-120 prompt.
                        sb = new StringBuilder();
                        for (int i = 0; i < QRGlobals.DriversList.Count; i++)
                        {
                            if (QRGlobals.DriversList[i].RatedDriver == "Rated")
                            {
                                if (CF.GetYearsDifferenceFromDate(QRGlobals.DriversList[i].DateOfBirth, false, false) > 120)
                                    sb.AppendLine(QRGlobals.DriversList[i].NameFirst + " " + QRGlobals.DriversList[i].NameLast);
                            }
                        }
                        if (sb.Length > 0)
                        {
                            var result = MessageBox.Show(this, $"The following rated driver(s) is/are over 120 years old.{Environment.NewLine}{Environment.NewLine}{sb}{Environment.NewLine}Is this correct?",
                            "Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result == DialogResult.No) return;
                        }
                        // Counts drivers whose Relationship is exactly "Insured"; zero or one
                        // passes silently, and two or more asks for confirmation.
                        int insuredCount = 0;
                        for (int i = 0; i < QRGlobals.DriversList.Count; i++)
                        {
                            if (QRGlobals.DriversList[i].Relationship == "Insured")
                                insuredCount++;
                        }
                        if (insuredCount > 1)
                        {
                            var result = MessageBox.Show("Multiple Drivers are set with the relationship of 'Insured'. We will use default values for the relationships when quoting. Please verify the drivers' relationships." +
                                $"{Environment.NewLine}Would you still like to quote?", "Drivers", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result == DialogResult.No) return;
                        }
                        // CancelQuoting is reset before the save and again after RunSitesAuto, so
                        // a cancel set during one run does not carry into the next.
                        QRGlobals.CancelQuoting = false;
                        // Quoting only continues if the client saves successfully.
                        if (!SaveClient(Array.Empty<string>())) return;
                        // The previous agent choice is cleared; in multi-user mode FormSelectUser
                        // is shown modally, otherwise SelectedAgent stays null for the run.
                        QRGlobals.SelectedAgent = null;
                        if (QRGlobals.MultiUser)
                        {
                            using (FormSelectUser formSelectUser = new FormSelectUser
                            { StartPosition = FormStartPosition.CenterParent })
                            {
                                formSelectUser.ShowDialog(this);
                            }
                        }
                        // The button is disabled so a second run cannot start during RunSitesAuto,
                        // and DoEvents lets the disabled state paint first.
                        btnExecuteAuto.Enabled = false;
                        Application.DoEvents();
                        RunSitesAuto();
                        QRGlobals.CancelQuoting = false;
                        btnExecuteAuto.Enabled = true;
                    }
                }
            }
        }

        #region Client Save

        /// <summary>
        /// Shows a wait cursor during the save and reports any exception with its full ToString
        /// text.
        /// </summary>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                SaveClientMain();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString(), "saveToolStripMenuItem Error");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The args are passed unchanged to SaveClient.
        /// </summary>
        internal void SaveClientMain(params string[] args)
        {
            try
            {
                UseWaitCursor = true;
                btnSaveLead.Text = "Saving Lead";
                // DoEvents lets the "Saving Lead" text paint before the save blocks the UI thread.
                Application.DoEvents();
                if (SaveClient(args))
                {
                    // On success the client, property and flood ids are shown, and LeadChanged is
                    // cleared so the lead no longer counts as changed.
                    lblQuickViewClientId.Text = QRGlobals.client.Id.ToString();
                    lblQuickViewPropertyId.Text = QRGlobals.ho.Id.ToString();
                    lblFloodId.Text = QRGlobals.flood.Id.ToString();
                    QRGlobals.LeadChanged = false;
                    btnSaveLead.Text = "Lead Saved";
                    PopulateDriverDataGridView();
                    PopulateAutosDataGridView();
                    DisplayWindowsTrayNotification("QuoteRush Lead Saved", " Success!");
                }
                else
                {
                    // When save grouping is checked in the menu, a failed save shows no message.
                    if (!mnuEnableSaveGrouping.Checked)
                    {
                        btnSaveLead.Text = "Lead Save FAILED";
                        MessageBox.Show(this, "Lead Did NOT save correctly. Contact QuoteRUSH support at " + QRGlobals.SupportNumber + ".", "IMPORTANT!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
            finally
            {
                // The finally block resets the button text whether the save succeeded, failed or
                // threw, so the success or failure text only shows until this point.
                btnSaveLead.Text = "Save / Update";
                UseWaitCursor = false;
            }
        }


        #endregion

    }
}
