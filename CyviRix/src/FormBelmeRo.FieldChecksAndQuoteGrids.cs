using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Set while the start-up wants the window closed (no agency, no login, a forced update).
        /// </summary>
        internal bool unloadMe = false;

        /// <summary>
        /// Keeps a second timer tick from starting a remote quote run while one is still running.
        /// </summary>
        private bool executing = false;

        /// <summary>
        /// The time of day the next automatic update check is due; set at start-up.
        /// </summary>
        private DateTime checkForUpdateTime;

        /// <summary>
        /// When the last Hawksoft / AMS360 file was picked up, so one file dropped in the folder
        /// triggers only one import even though the watcher raises several events.
        /// </summary>
        private DateTime hawksoftTime = DateTime.MinValue;
        private DateTime ams360Time = DateTime.MinValue;

        /// <summary>
        /// The rows last retrieved for the predictor grid.
        /// </summary>
        private DataTable dtData;

        /// <summary>
        /// States whose property forms carry a hurricane, wind/hail or named storm deductible.
        /// </summary>
        internal static List<string> statesHurricaneDeductible = new List<string> { "AL", "CT", "DE", "FL", "GA", "HI", "LA", "MA", "MD", "ME", "MS", "NC", "NH", "NJ", "NY", "RI", "SC", "TX", "VA" };
        internal static List<string> statesWindHailDeductible = new List<string> { "AL", "AR", "CO", "GA", "IA", "IL", "IN", "KS", "KY", "LA", "MI", "MN", "MO", "MS", "NC", "ND", "NE", "NM", "OH", "OK", "SC", "SD", "TN", "TX", "WI", "WY" };
        internal static List<string> statesNamedStormDeductible = new List<string> { "CT", "DE", "MA", "MD", "ME", "NC", "NH", "NJ", "NY", "RI", "SC", "VA" };

        #region Field checks shared by many controls
        /// <summary>
        /// TextChanged of a required field: marks the lead changed and colors the control.
        /// </summary>
        private void CheckControl_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(sender);
        }

        /// <summary>
        /// TextChanged of an optional field: a blank value passes.
        /// </summary>
        private void CheckControl_TextChanged_Optional(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(sender, "Optional");
        }

        /// <summary>
        /// TextChanged of an optional phone field: formats ten digits, a blank value passes.
        /// </summary>
        private void CheckControl_TextChanged_Phone_Optional(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(sender, "PhoneNumber", "Optional");
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace be typed.
        /// </summary>
        private void IntegerOnly(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Allow only numbers, dash and forward slash for entries in the DateBox fields.
        /// </summary>
        private void DateCharsOnly(object sender, KeyPressEventArgs e)
        {
            // Char 8 is backspace. It is let through so digits can still be deleted.
            if (!Char.IsDigit(e.KeyChar) && (!e.KeyChar.Equals('-')) && (!e.KeyChar.Equals('/')) && !e.KeyChar.Equals((char)8))
                e.Handled = true;
        }

        /// <summary>
        /// Colors an update-year box: four digits or blank pass, and a blank box is flagged Gold
        /// for an older home (HighlightUpdateBoxAccordingToYearBuilt).
        /// </summary>
        private void CheckUpdateYear_TextChanged(TextBox textBox)
        {
            CheckControl(textBox, "Year", "Optional");
            HighlightUpdateBoxAccordingToYearBuilt(textBox);
        }

        /// <summary>
        /// Checks a complete (four digit) update year: one after this year or before the year built
        /// is refused, the user is told and the box is cleared. Anything shorter is left to the
        /// TextChanged coloring, as the roof year also runs this while the user types.
        /// </summary>
        private void CheckUpdateYear_Leave(TextBox textBox, string fieldName)
        {
            if (!CF.IsNumeric(textBox.Text) || textBox.Text.Length != 4) return;
            int year = CF.ConvertStringToInteger(textBox.Text);
            if (year > DateTime.Now.Year)
            {
                MessageBox.Show(this, fieldName + " (" + textBox.Text + ") cannot be later than this year.", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Text = "";
            }
            else if (CF.IsNumeric(txtYearBuilt.Text) && txtYearBuilt.Text.Length == 4 && year < CF.ConvertStringToInteger(txtYearBuilt.Text))
            {
                MessageBox.Show(this, fieldName + " (" + textBox.Text + ") cannot be earlier than the year built (" + txtYearBuilt.Text + ").", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Text = "";
            }
        }

        /// <summary>
        /// Fixes a typed date on leaving the box and recolors it.
        /// </summary>
        private void FixDateOnLeave(TextBox textBox, params string[] args)
        {
            CF.FixDate(textBox);
            CheckControl(textBox, args);
        }
        #endregion

        #region Sort, grid and list helpers
        /// <summary>
        /// Sorts premium columns by their amount and date columns by date; anything else sorts as
        /// text.
        /// </summary>
        private void customSortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            string a = e.CellValue1?.ToString() ?? "";
            string b = e.CellValue2?.ToString() ?? "";
            if (e.Column.Name.Contains("Premium") || e.Column.Name.Contains("Amount"))
            {
                e.SortResult = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(a)).CompareTo(CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(b)));
                e.Handled = true;
            }
            else if (e.Column.Name.Contains("Date") && DateTime.TryParse(a, out DateTime d1) && DateTime.TryParse(b, out DateTime d2))
            {
                e.SortResult = d1.CompareTo(d2);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads a grid cell's id; a blank or non-numeric cell gives 0 and is logged.
        /// </summary>
        private int GetCellInteger(string columnName, object value)
        {
            string s = value?.ToString() ?? "";
            if (CF.IsInteger(s)) return CF.ConvertStringToInteger(s);
            Logging.writeLog($"Cell {columnName} does not hold an id: '{s}'", "BelmeRo");
            return 0;
        }

        /// <summary>
        /// Unchecks one item of a checked list box (the list's own ItemCheck handlers run).
        /// </summary>
        private void CheckedListUncheckIndex(CheckedListBox checkedListBox, int index)
        {
            if (checkedListBox.InvokeRequired)
                checkedListBox.Invoke(new Action(() => checkedListBox.SetItemChecked(index, false)));
            else
                checkedListBox.SetItemChecked(index, false);
        }

        /// <summary>
        /// Sets a control's text from any thread.
        /// </summary>
        private void SetControlText(string text, Control control)
        {
            if (control.InvokeRequired)
                control.Invoke(new Action(() => control.Text = text));
            else
                control.Text = text;
        }

        /// <summary>
        /// Converts a quote history slider text ("Today", "Up To 7 Days Ago", ..., "Show All") to
        /// the days to look back; -1 means all quotes.
        /// </summary>
        private static int QuoteHistoryDays(string sliderText)
        {
            switch (sliderText)
            {
                case "Today": return 0;
                case "Up To 7 Days Ago": return 7;
                case "Up To 30 Days Ago": return 30;
                case "Up To 60 Days Ago": return 60;
                case "Up To 90 Days Ago": return 90;
                default: return -1;
            }
        }
        #endregion

        #region Quote grids
        /// <summary>
        /// Fills the home quotes grid for the current property. "Use Existing Property Quotes"
        /// shows QRGlobals.PropertyQuoteList as it is; otherwise the quotes are fetched again, all
        /// of them or those of the slider's time frame.
        /// </summary>
        internal void PopulatePropertyQuotes(string timeFrame = "")
        {
            if (InvokeRequired) { Invoke(new Action(() => PopulatePropertyQuotes(timeFrame))); return; }
            if (timeFrame != "Use Existing Property Quotes" && QRGlobals.ho != null && QRGlobals.ho.Id > 0)
            {
                int days = QuoteHistoryDays(timeFrame);
                QRGlobals.PropertyQuoteList = days < 0
                    ? QRFrontDoorClient.GetPropertyQuotesOnly(QRGlobals.agency.DatabaseName, QRGlobals.ho.Id)
                    : QRFrontDoorClient.GetPropertyQuotesByDate(QRGlobals.agency.DatabaseName, QRGlobals.ho.Id, days);
            }
            dgvQuotes.Rows.Clear();
            if (QRGlobals.PropertyQuoteList == null) return;
            foreach (PropertyQuote pq in QRGlobals.PropertyQuoteList.Where(x => !x.Deleted))
                AddPropertyQuoteToDataGridView(pq);
        }

        /// <summary>
        /// Fills the auto quotes grid for the current auto policy.
        /// </summary>
        internal void PopulateAutoQuotes(string timeFrame = "")
        {
            if (InvokeRequired) { Invoke(new Action(() => PopulateAutoQuotes(timeFrame))); return; }
            if (QRGlobals.autoPolicy != null && QRGlobals.autoPolicy.Id > 0)
            {
                int days = QuoteHistoryDays(timeFrame);
                QRGlobals.AutoQuoteList = days < 0
                    ? QRFrontDoorClient.GetAutoQuotes(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id)
                    : QRFrontDoorClient.GetAutoQuotesByDate(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id, days);
            }
            dgvAutoQuotes.Rows.Clear();
            if (QRGlobals.AutoQuoteList == null) return;
            foreach (AutoQuote aq in QRGlobals.AutoQuoteList.Where(x => !x.Deleted))
                AddAutoQuoteToDataGridView(aq);
        }

        /// <summary>
        /// Fills the flood quotes grid for the current lead.
        /// </summary>
        internal void PopulateFloodQuotes(string timeFrame = "")
        {
            if (InvokeRequired) { Invoke(new Action(() => PopulateFloodQuotes(timeFrame))); return; }
            if (QRGlobals.client != null && QRGlobals.client.Id > 0)
            {
                int days = QuoteHistoryDays(timeFrame);
                QRGlobals.FloodQuoteList = days < 0
                    ? QRFrontDoorClient.GetFloodQuotesOnly(QRGlobals.agency.DatabaseName, QRGlobals.client.Id)
                    : QRFrontDoorClient.GetFloodQuotesByDate(QRGlobals.agency.DatabaseName, QRGlobals.client.Id, days);
            }
            dgvFloodQuotes.Rows.Clear();
            if (QRGlobals.FloodQuoteList == null) return;
            foreach (FloodQuote fq in QRGlobals.FloodQuoteList.Where(x => !x.Deleted))
                AddFloodQuoteToDataGridView(fq);
        }

        /// <summary>
        /// Adds one home quote as a row (carrier, description, premium, date, id, then the
        /// messages/doc/edit buttons and the delete and hide check boxes).
        /// </summary>
        internal void AddPropertyQuoteToDataGridView(PropertyQuote pq)
        {
            if (InvokeRequired) { Invoke(new Action(() => AddPropertyQuoteToDataGridView(pq))); return; }
            dgvQuotes.Rows.Add(pq.SiteName, pq.Description, string.Format("{0:c}", pq.Premium), pq.QuoteDateTime.ToLocalTime(), pq.Id, "Messages", "Doc", "Edit", false, false);
        }

        internal void AddAutoQuoteToDataGridView(AutoQuote aq)
        {
            if (InvokeRequired) { Invoke(new Action(() => AddAutoQuoteToDataGridView(aq))); return; }
            dgvAutoQuotes.Rows.Add(aq.SiteName, aq.Description, string.Format("{0:c}", aq.Premium), aq.QuoteDateTime.ToLocalTime(), aq.Id, "Messages", "Doc", "Edit", false, false);
        }

        internal void AddFloodQuoteToDataGridView(FloodQuote fq)
        {
            if (InvokeRequired) { Invoke(new Action(() => AddFloodQuoteToDataGridView(fq))); return; }
            dgvFloodQuotes.Rows.Add(fq.SiteName, fq.Description, string.Format("{0:c}", fq.Premium), fq.QuoteDateTime.ToLocalTime(), fq.EffectiveDate, fq.Id, "Messages", "Doc", "Edit", false);
        }

        /// <summary>
        /// Columns 5, 6, 7 and 0 of the home quotes grid show the messages, open the quote
        /// document, edit the quote and open the carrier site, as on the auto grid.
        /// </summary>
        private void dgvQuotes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int RowIndex = e.RowIndex;
            int ColIndex = e.ColumnIndex;
            if (RowIndex == -1 || ColIndex == -1) return;
            int id = GetCellInteger("txtPropertyQuoteId", dgvQuotes.Rows[RowIndex].Cells["txtPropertyQuoteId"].FormattedValue);
            PropertyQuote pq = QRFrontDoorClient.GetPropertyQuoteById(QRGlobals.agency.DatabaseName, id);
            string s = dgvQuotes.Rows[RowIndex].Cells["btnPropertyQuoteCarrier"].Value.ToString();
            if (pq == null) return;

            if (ColIndex == 5)
            {
                string messages;
                if (!string.IsNullOrEmpty(pq.Messages))
                    messages = pq.Messages.Contains("\r\n") ? pq.Messages.Replace("..", ".") : pq.Messages.Replace(@"*", ".\r\n").Replace("..", ".");
                else
                    messages = "No messages for this quote.";
                MessageBox.Show(this, "Messages from " + s + " Quote:" + Environment.NewLine + Environment.NewLine + messages, "Carrier Messages:", MessageBoxButtons.OK);
            }
            else if (ColIndex == 6)
            {
                if (!string.IsNullOrEmpty(pq.urlOther))
                    OpenCarrierSite.Start(s, null, "URL", pq.urlOther);
                else
                    MessageBox.Show(this, "No document available for this quote. ", "Quote Doc", MessageBoxButtons.OK);
            }
            else if (ColIndex == 7)
            {
                using (FormPropertyQuote frm = new FormPropertyQuote(pq, QRGlobals.ho.State, QRGlobals.ho.FormType) { StartPosition = FormStartPosition.CenterParent })
                    frm.ShowDialog(this);
                dgvQuotes.Rows[RowIndex].Cells["btnPropertyQuoteCarrier"].Value = pq.SiteName;
                dgvQuotes.Rows[RowIndex].Cells["txtPropertyQuoteDescription"].Value = pq.Description;
                dgvQuotes.Rows[RowIndex].Cells["txtPropertyQuotePremium"].Value = string.Format("{0:c}", pq.Premium);
            }
            else if (ColIndex == 0)
            {
                if (pq.FranchiseService_Id != Guid.Empty && !QRGlobals.agency.IsEnterprise)
                {
                    // Prevent users from switching to carrier tabs for franchise-completed quotes that do not have QR Enterprise
                    MessageBox.Show(this, "This quote was completed using franchise provided credentials which prohibit bridging. If you'd like to modify or begin the binding process for this quote, please contact the appropriate department of your franchise.", s, MessageBoxButtons.OK);
                    return;
                }
                if (!string.IsNullOrEmpty(pq.urlQuote))
                {
                    OpenCarrierSite.Start(s, null, "URL", pq.urlQuote);
                    return;
                }
                string sPolicyId = pq.PolicyId ?? "";
                if (string.IsNullOrWhiteSpace(sPolicyId))
                {
                    string description = pq.Description ?? "";
                    int iIndex = description.IndexOf("Policy ID:");
                    if (iIndex >= 0) sPolicyId = description.Substring(iIndex + 10).Trim();
                    iIndex = sPolicyId.IndexOf(' ');
                    if (iIndex >= 0) sPolicyId = sPolicyId.Substring(0, iIndex);
                    sPolicyId = sPolicyId.Trim();
                }
                if (string.IsNullOrWhiteSpace(sPolicyId) && MessageBox.Show(this, "This quote does not have a Policy ID. The site will open and log in but will not search for the quote.\r\nWould you still like to open the site?", s, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                OpenCarrierSite.Start(s, null, sPolicyId);
            }
        }

        /// <summary>
        /// Marks the checked quotes of the shown quote tab deleted and refills the grid.
        /// </summary>
        private void btnDeleteSelectedQuotes_Click(object sender, EventArgs e)
        {
            if (tabQuotes.SelectedTab == tabQuotes.TabPages["tabQuotesHome"])
            {
                foreach (DataGridViewRow row in dgvQuotes.Rows.Cast<DataGridViewRow>().Where(x => Convert.ToBoolean(x.Cells["chkPropertyQuoteDelete"].Value)))
                    QRFrontDoorClient.PropertyQuoteMarkAsDeleted(QRGlobals.agency.DatabaseName, GetCellInteger("txtPropertyQuoteId", row.Cells["txtPropertyQuoteId"].Value));
                PopulatePropertyQuotes(lblQuoteHistorySlider.Text);
            }
            else if (tabQuotes.SelectedTab == tabQuotes.TabPages["tabQuotesAuto"])
            {
                foreach (DataGridViewRow row in dgvAutoQuotes.Rows.Cast<DataGridViewRow>().Where(x => Convert.ToBoolean(x.Cells["chkAutoQuoteDelete"].Value)))
                    QRFrontDoorClient.AutoQuoteMarkAsDeleted(QRGlobals.agency.DatabaseName, row.Cells["txtAutoQuoteId"].Value.ToString());
                PopulateAutoQuotes(lblQuoteHistorySlider.Text);
            }
            else if (tabQuotes.SelectedTab == tabQuotes.TabPages["tabQuotesFlood"])
            {
                foreach (DataGridViewRow row in dgvFloodQuotes.Rows.Cast<DataGridViewRow>().Where(x => Convert.ToBoolean(x.Cells["chkFloodQuoteDelete"].Value)))
                    QRFrontDoorClient.FloodQuoteMarkAsDeleted(QRGlobals.agency.DatabaseName, GetCellInteger("txtFloodQuoteId", row.Cells["txtFloodQuoteId"].Value));
                PopulateFloodQuotes(lblQuoteHistorySlider.Text);
            }
        }

        /// <summary>
        /// Marks every quote of the shown quote tab deleted, after asking.
        /// </summary>
        private void btnDeleteAllQuotes_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "This will delete all of the quotes on this tab. Are you sure you want to do this?", "Just to be sure...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (tabQuotes.SelectedTab == tabQuotes.TabPages["tabQuotesHome"])
            {
                QRFrontDoorClient.PropertyQuoteMarkAllAsDeleted(QRGlobals.agency.DatabaseName, QRGlobals.ho.Id);
                PopulatePropertyQuotes(lblQuoteHistorySlider.Text);
            }
            else if (tabQuotes.SelectedTab == tabQuotes.TabPages["tabQuotesAuto"])
            {
                QRFrontDoorClient.AutoQuoteMarkAllAsDeleted(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id.ToString());
                PopulateAutoQuotes(lblQuoteHistorySlider.Text);
            }
            else if (tabQuotes.SelectedTab == tabQuotes.TabPages["tabQuotesFlood"])
            {
                QRFrontDoorClient.FloodQuoteMarkAllAsDeleted(QRGlobals.agency.DatabaseName, QRGlobals.client.Id);
                PopulateFloodQuotes(lblQuoteHistorySlider.Text);
            }
        }

        private void btnRefreshHomeQuotes_Click(object sender, EventArgs e)
        {
            PopulatePropertyQuotes(lblQuoteHistorySlider.Text);
        }

        /// <summary>
        /// Spreads the three quote tab headers over the width of the quotes box.
        /// </summary>
        private void ResizeQuoteTabs()
        {
            if (tabQuotes.TabCount == 0 || tabQuotes.Width < tabQuotes.TabCount * 10) return;
            tabQuotes.SizeMode = TabSizeMode.Fixed;
            tabQuotes.ItemSize = new Size(tabQuotes.Width / tabQuotes.TabCount - 2, tabQuotes.ItemSize.Height);
        }
        #endregion
    }
}
