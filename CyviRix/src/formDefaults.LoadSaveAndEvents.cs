/*
 * Shows saved home-line defaults in the defaults screen's controls and sends edits back to the
 * server. A control whose Tag is a positive number is tied to the default record with that Id. The
 * loader and the updater walk the control tree the same way, recursing only into controls that are
 * not text boxes, combo boxes, check boxes or the slider label. On save, tagged values overwrite
 * their records, and untagged non-blank values become new records built from defaultSections and
 * defaultFieldNames. The list is then sent, re-fetched and copied into QRGlobals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class formDefaults : Form
    {
        /// <summary>
        /// Walks the control tree and shows each saved default in its control. The quote history
        /// slider's default is kept on its label, lblQuoteHistorySlider.
        /// </summary>
        private void LoadDefaultFromTagId(Control control)
        {
            // Leaf types are tested before HasChildren, so a text box or combo box is never
            // descended into. The slider label is matched by reference, so other labels end up in
            // the container branch.
            if (control is TextBox)
                LoadDefault(control as TextBox);
            else if (control is ComboBox)
                LoadDefault(control as ComboBox);
            else if (control is CheckBox)
                LoadDefault(control as CheckBox);
            else if (control == lblQuoteHistorySlider)
                LoadDefault(control as Label);
            else if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                    LoadDefaultFromTagId(c);
            }
        }

        private void LoadDefault(TextBox textBox)
        {
            // Convert.ToInt32 turns a null Tag into 0, so untagged boxes are skipped. First throws
            // InvalidOperationException if no loaded default has the tagged Id.
            if (Convert.ToInt32(textBox.Tag) > 0)
                textBox.Text = defaults.First(x => x.Id == Convert.ToInt32(textBox.Tag)).DefaultValue;
        }

        private void LoadDefault(ComboBox comboBox)
        {
            if (Convert.ToInt32(comboBox.Tag) > 0)
                comboBox.Text = defaults.First(x => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue;
        }

        private void LoadDefault(CheckBox checkBox)
        {
            if (Convert.ToInt32(checkBox.Tag) > 0)
            {
                // A failed parse leaves result false, so the empty string stored for an unchecked
                // box loads as unchecked, while "True" loads as checked.
                bool.TryParse(defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue, out bool result);
                checkBox.Checked = result;
            }
        }

        private void LoadDefault(Label label)
        {
            if (Convert.ToInt32(label.Tag) > 0)
            {
                label.Text = defaults.First(x => x.Id == Convert.ToInt32(label.Tag)).DefaultValue;
                // For example, "Up To 30 Days Ago" moves the slider to position 2. A text not
                // found in the array leaves the slider where it was, even though the label still
                // shows that text.
                int position = Array.IndexOf(quoteHistoryTexts, label.Text);
                if (position >= 0) tbQuoteHistory.Value = position;
            }
        }

        /// <summary>
        /// Mirrors LoadDefaultFromTagId: same traversal, writing control values back into defaults.
        /// </summary>
        private void UpdateDefaultListsFromTagId(Control control)
        {
            // The ContainsKey check keeps UpdateDefaultList's dictionary lookups from throwing. It
            // also means a tagged control missing from defaultFieldNames never has its record
            // updated.
            if (control is TextBox || control is ComboBox || control is CheckBox || control == lblQuoteHistorySlider)
            {
                if (defaultFieldNames.ContainsKey(control.Name))
                    UpdateDefaultList(control);
            }
            else if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                    UpdateDefaultListsFromTagId(c);
            }
        }

        /// <summary>
        /// A positive Tag overwrites the saved record (an unchecked box stores an empty string);
        /// otherwise a record is added for a non-blank value.
        /// </summary>
        private void UpdateDefaultList(Control control)
        {
            // A check box stores "True" when checked and an empty string otherwise. Every other
            // control stores its Text.
            string value = control is CheckBox ? (((CheckBox)control).Checked ? bool.TrueString : string.Empty) : control.Text;
            // A tagged record is overwritten even with a blank value. A blank untagged value adds
            // nothing.
            if (Convert.ToInt32(control.Tag) > 0)
            {
                defaults.First(x => x.Id == Convert.ToInt32(control.Tag)).DefaultValue = value;
            }
            else if (!string.IsNullOrWhiteSpace(value))
            {
                // No Id is set here, so the new record has no server Id until SaveDefaults
                // re-reads the list.
                defaults.Add(new AgencyUserDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = value,
                    LineOfBusiness = LineOfBusiness.Home,
                    Field = new QRFormField
                    {
                        Section = defaultSections[control.Name],
                        LineOfBusiness = LineOfBusiness.Home,
                        Name = defaultFieldNames[control.Name]
                    }
                });
            }
        }

        private void SaveDefaults()
        {
            // If the traversal throws partway, the error is logged and the save still goes ahead
            // with whatever was updated before the failure.
            try
            {
                UpdateDefaultListsFromTagId(this);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Home Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Home_Defaults");
            }

            QRFrontDoorClient.SaveAgencyUserDefaults(defaults);
            // Re-read so that new records carry their server Ids.
            defaults = QRFrontDoorClient.GetAgencyUserDefaults(QRGlobals.User.AgencyUser_Id.ToString());
            // A new List is created, so adding to or removing from the form's list later does not
            // change the global list. The record objects themselves are still shared.
            QRGlobals.AgencyUserDefaults = new List<AgencyUserDefault>(defaults);
        }

        private void btnDefaultsSave_Click(object sender, EventArgs e)
        {
            SaveDefaults();
            Close();
        }

        private void btnDefaultsCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cboIndustry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the occupation list for the chosen industry.
            cboOccupation.DataSource = Employment.GetOccupationOptions(cboIndustry.Text);
        }

        private void cboConstructionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting DataSource resets the text, so the construction is kept and put back.
            string construction = cboConstruction.Text;
            cboConstruction.DataSource = HO.GetConstructionOptions(cboConstructionType.Text);
            cboConstruction.Text = construction;
        }

        private void btnWindMitDefaults_Click(object sender, EventArgs e)
        {
            using (FormWindMitDefaults fwmd = new FormWindMitDefaults())
            {
                fwmd.StartPosition = FormStartPosition.CenterParent;
                // Passing this as owner makes the window modal to this form and centres it over
                // it. The using block disposes it once it closes.
                fwmd.ShowDialog(this);
            }
        }

        private void chkSqFtGaragePool_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing changes on this form; the main form reads the garage unit (square feet or
            // cars) from the saved UseSqftForGarages default.
        }

        private void IntegerOnly(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace and paste shortcuts pass. Any other non-digit
            // is dropped.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// The flooring percentages add up in txtFlooringTotal; as on the main form only "100"
        /// counts as complete.
        /// </summary>
        private void SumFlooring()
        {
            // For example, carpet 60 and tile 40 give 100 and an Azure box, while 60 and 30 give
            // 90 and the required colour.
            int total = CF.ConvertStringToInteger(txtFlooringCarpet.Text) + CF.ConvertStringToInteger(txtFlooringHardwood.Text) + CF.ConvertStringToInteger(txtFlooringTile.Text)
                + CF.ConvertStringToInteger(txtFlooringVinyl.Text) + CF.ConvertStringToInteger(txtFlooringMarble.Text) + CF.ConvertStringToInteger(txtFlooringLaminate.Text)
                + CF.ConvertStringToInteger(txtFlooringTerrazzo.Text);
            txtFlooringTotal.Text = total.ToString();
            // The test compares the total's text, so only an exact sum of 100 clears the required
            // colour.
            txtFlooringTotal.BackColor = txtFlooringTotal.Text != "100" ? QRGlobals.RequiredBackGroundColor : System.Drawing.Color.Azure;
        }

        private void txtFlooringCarpet_TextChanged(object sender, EventArgs e) { SumFlooring(); }
        private void txtFlooringHardwood_TextChanged(object sender, EventArgs e) { SumFlooring(); }
        private void txtFlooringTile_TextChanged(object sender, EventArgs e) { SumFlooring(); }
        private void txtFlooringVinyl_TextChanged(object sender, EventArgs e) { SumFlooring(); }
        private void txtFlooringMarble_TextChanged(object sender, EventArgs e) { SumFlooring(); }
        private void txtFlooringLaminate_TextChanged(object sender, EventArgs e) { SumFlooring(); }
        private void txtFlooringTerrazzo_TextChanged(object sender, EventArgs e) { SumFlooring(); }

        // The slider positions 0 to 5, in the main form's wording.
        private static readonly string[] quoteHistoryTexts = { "Today", "Up To 7 Days Ago", "Up To 30 Days Ago", "Up To 60 Days Ago", "Up To 90 Days Ago", "Show All" };

        private void tbQuoteHistory_Scroll(object sender, EventArgs e)
        {
            // The range check keeps the index inside quoteHistoryTexts, so a trackbar maximum
            // above 5 leaves the label unchanged instead of throwing.
            if (tbQuoteHistory.Value >= 0 && tbQuoteHistory.Value < quoteHistoryTexts.Length)
                lblQuoteHistorySlider.Text = quoteHistoryTexts[tbQuoteHistory.Value];
        }
    }
}
