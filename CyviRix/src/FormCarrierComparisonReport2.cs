/*
 * Fetches carrier quotes for a date range, shows them in a grid and can export the grid to a CSV
 * file. On load the form sets the pickers to the first of the current month and tomorrow. The
 * initial report then queries that range, drops rows whose quote date falls outside it, and copies
 * each row into the grid in a fixed column order. Refresh queries with the picker dates instead
 * and fills the grid without that date filter. While the checkbox is ticked, both paths skip
 * zero-premium rows, and both share the static table and date fields plus the loading form created
 * on load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormCarrierComparisonReport2 : Form
    {
        /// <summary>
        /// Static, so every instance of this form shares it; each initial report or refresh
        /// replaces it with the latest query result.
        /// </summary>
        private static DataTable dtData;
        /// <summary>
        /// today, tommorrow and firstDayOfCurrentMonth are set on load and read by the date filter;
        /// fromDate and toDate are set only by Refresh.
        /// </summary>
        private static DateTime fromDate, toDate, tommorrow, firstDayOfCurrentMonth, today;
        /// <summary>
        /// Created in the Load handler and reused by Refresh, so Refresh relies on Load having run
        /// first.
        /// </summary>
        FormLoading frmLoading;

        public FormCarrierComparisonReport2()
        {
            InitializeComponent();
        }

        public void FormCarrierComparisonReport2_Load(object sender, EventArgs e)
        {
            // Placed 130 pixels below and 50 pixels right of this form's top-left corner.
            frmLoading = new FormLoading()
            {
                Visible = true,
                Top = this.Top + 130,
                Left = this.Left + 50
            };
            frmLoading.lblInfo.Text = "Getting Report Data...";
            frmLoading.Refresh();
            today = DateTime.Today;
            tommorrow = today.AddDays(1);
            // For example, if today is 15 March, this gives 1 March 00:00, and tommorrow is 16
            // March 00:00.
            firstDayOfCurrentMonth = new DateTime(today.Year, today.Month, 1);
            radDateTimePickerFrom.Value = firstDayOfCurrentMonth;
            radDateTimePickerTo.Value = tommorrow;
            radDateTimePickerFrom.Update();
            radDateTimePickerTo.Update();
            radCheckBoxDontShowDeclines.Checked = true;
            radCheckBoxDontShowDeclines.Update();

            RunCarrierQuoteDetailReport();
        }

        public void RunCarrierQuoteDetailReport()
        {
            // The range comes from the static today value, not from the pickers, so the initial
            // report always covers the current month to date.
            firstDayOfCurrentMonth = new DateTime(today.Year, today.Month, 1);
            tommorrow = today.AddDays(1);

            List<string> ColumnTitles = new List<string>() { "Lead Last Name", "Quoting Agent Email", "Property County", "Carrier Name", "Quote Premium", "Quote Date", "Form Type" };

            // With en-US set, ToShortDateString yields month/day/year text, both for the query
            // arguments and for the grid's date column.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            radGridView1.AutoGenerateColumns = false;
            // Seven unbound text columns; the rows below are added as string arrays in this order.
            radGridView1.ColumnCount = ColumnTitles.Count;

            dtData = EllaNia.QRFrontDoorClient.GetAllQuotesByDateRange(firstDayOfCurrentMonth.ToShortDateString(),
                tommorrow.ToShortDateString());

            // Headers are only named when the query returned rows; with an empty result the
            // columns keep their default headers.
            if (dtData.Rows.Count > 0)
            {
                for (int j = 0; j < ColumnTitles.Count; j++)
                {
                    this.radGridView1.Columns[j].HeaderText = ColumnTitles[j];
                    this.radGridView1.Columns[j].Name = ColumnTitles[j];
                }
            }
            // Replaces dtData with the same table after out-of-range rows are removed.
            dtData = RunCarrierQuoteDetailComparisonReport(dtData);
            Logging.writeLog("Setting Rows Started", "ReportTest");

            // Grid order is source column 2, 0, 3, 4, 5, the short quote date from column 6, then
            // 7.
            foreach (DataRow dr in dtData.Rows)
            {
                string quoteDate = Convert.ToDateTime(dr[6]).ToShortDateString();
                if (radCheckBoxDontShowDeclines.Checked)
                {
                    // The premium is compared as text: only exactly "0.00" or "0" is hidden, so a
                    // value such as "0.0" would still appear.
                    if (dr[5].ToString() != "0.00" && dr[5].ToString() != "0")
                    {
                        String[] newRow =
                        {
                            dr[2].ToString(), dr[0].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(),
                            quoteDate, dr[7].ToString()
                        };
                        this.radGridView1.Rows.Add(newRow);
                    }
                }
                else
                {
                    String[] newRow =
                    {
                        dr[2].ToString(), dr[0].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(),
                        quoteDate, dr[7].ToString()
                    };
                    this.radGridView1.Rows.Add(newRow);
                }
            }

            // Counts every row kept by the date filter, including rows hidden by the zero-premium
            // check.
            lblLeadCount.Text = "Lead Count:  " + dtData.Rows.Count.ToString();

            Logging.writeLog("Setting Rows Complete", "ReportTest");
            frmLoading.Visible = false;
        }

        /// <summary>
        /// Removes, in place, each row whose column 6 date is not strictly after
        /// firstDayOfCurrentMonth and strictly before tommorrow, then returns the same table; those
        /// static fields must be set before the call.
        /// </summary>
        public DataTable RunCarrierQuoteDetailComparisonReport(DataTable dtData)
        {
            // Walks backward so that deleting a row does not shift the indexes of rows still to be
            // visited.
            for (int i = dtData.Rows.Count - 1; i >= 0; i--)
            {
                DateTime dt;
                dt = default(DateTime);
                DataRow dr = dtData.Rows[i];
                try
                {
                    // If the text does not parse, dt stays at DateTime.MinValue, which is below
                    // the first day, so the row is deleted.
                    dt = Convert.ToDateTime(dr[6].ToString());
                }
                catch (Exception)
                {
                }

                // With range 1 March 00:00 to 16 March 00:00, a quote at 1 March 09:30 is kept,
                // while one at exactly 1 March 00:00 or 16 March 00:00 is removed.
                if (dt <= firstDayOfCurrentMonth || dt >= tommorrow)
                {
                    dtData.Rows[i].Delete();
                }

            }
            // Commits the deletions so Rows.Count and enumeration see only the kept rows.
            dtData.AcceptChanges();
            return dtData;
        }


        private void radButton2_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Comma Separated Value File (*.csv)|*.csv";
            dlg.FileName = "BelmeRo Carrier Quote Comparison Report.csv";
            dlg.RestoreDirectory = true;
            dlg.Title = "BelmeRo Carrier Quote Comparison Report";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string exePath = Environment.CurrentDirectory;
                dlg.InitialDirectory = exePath;
                dlg.RestoreDirectory = true;

                try
                {

                    string strHeader = "Lead Last Name, Quoting Agent Email, Property County, Carrier Name, Quote Premium, Quote Date, Form Type";
                    // The file opens in overwrite mode, so choosing an existing file replaces its
                    // old contents with this header.
                    using (StreamWriter clsWrite = new StreamWriter(dlg.FileName, false))
                    {
                        clsWrite.WriteLine(strHeader);
                        clsWrite.Flush();
                        clsWrite.Close();
                        clsWrite.Dispose();
                    }
                    // Writes one line per grid row, with cells joined by commas in grid column
                    // order; the file is reopened in append mode for each row.
                    for (int x = 0; x < radGridView1.RowCount; x++)
                    {
                        string strWrite = null;
                        strWrite = strWrite + radGridView1.Rows[x].Cells[0].Value + ",";
                        strWrite = strWrite + radGridView1.Rows[x].Cells[1].Value + ",";
                        strWrite = strWrite + radGridView1.Rows[x].Cells[2].Value + ",";
                        strWrite = strWrite + radGridView1.Rows[x].Cells[3].Value + ",";
                        strWrite = strWrite + radGridView1.Rows[x].Cells[4].Value + ",";
                        strWrite = strWrite + radGridView1.Rows[x].Cells[5].Value + ",";
                        strWrite = strWrite + radGridView1.Rows[x].Cells[6].Value + "";

                        using (StreamWriter sw = new StreamWriter(dlg.FileName, true))
                        {
                            sw.WriteLine(strWrite);
                        }
                    }
                    // Opens the saved file with the application associated with its extension.
                    ProcessStartInfo pri = new ProcessStartInfo();
                    pri.FileName = dlg.FileName;
                    Process.Start(pri);
                }
                catch (Exception ex)
                {
                    // An unshown TopMost form is used as the owner, so the message box appears
                    // above other windows.
                    Form f = new Form();
                    f.TopMost = true;
                    MessageBox.Show(f, ex.Message, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void radButton1Refresh_Click(object sender, EventArgs e)
        {
            frmLoading.Visible = true;
            frmLoading.lblInfo.Text = "Refreshing Report Data...";
            frmLoading.Refresh();

            // Returns only when both pickers' text is empty; otherwise the query runs.
            if (string.IsNullOrEmpty(radDateTimePickerFrom.Text) && string.IsNullOrEmpty(radDateTimePickerTo.Text))
            {
                return;
            }

            radGridView1.ClearSelection();
            fromDate = Convert.ToDateTime(radDateTimePickerFrom.Value);
            toDate = Convert.ToDateTime(radDateTimePickerTo.Value);
            // Removes rows from the front until a single row remains.
            while (radGridView1.Rows.Count > 1)
            {
                radGridView1.Rows.RemoveAt(0);
            }

            // Unlike the load path, no date filter is applied, so the grid shows every row
            // returned for the picker range, subject only to the zero-premium check.
            dtData = EllaNia.QRFrontDoorClient.GetAllQuotesByDateRange(fromDate.ToShortDateString(), toDate.ToShortDateString());
            foreach (DataRow dr in dtData.Rows)
            {
                string quoteDate = Convert.ToDateTime(dr[6]).ToShortDateString();
                if (radCheckBoxDontShowDeclines.Checked)
                {
                    if (dr[5].ToString() != "0.00" && dr[5].ToString() != "0")
                    {
                        String[] newRow = { dr[2].ToString(), dr[0].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), quoteDate, dr[7].ToString() };
                        this.radGridView1.Rows.Add(newRow);
                    }
                }
                else
                {
                    String[] newRow = { dr[2].ToString(), dr[0].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), quoteDate, dr[7].ToString() };
                    this.radGridView1.Rows.Add(newRow);
                }
            }


            // Counts all returned rows, including those hidden by the zero-premium check.
            lblLeadCount.Text = "Lead Count:  " + dtData.Rows.Count.ToString();
            frmLoading.Visible = false;
        }
    }
}
