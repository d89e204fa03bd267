using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Exports the agency's home or auto leads of a date range, every field, to an Excel file the
    /// user places, and opens it.
    /// </summary>
    public partial class FormExportLeadComplete : Form
    {
        public FormExportLeadComplete()
        {
            InitializeComponent();
            // The range starts on the first of the current month and ends today. For example, on
            // the 15th it covers the 1st through the 15th.
            dtpStartDate.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpEndDate.Value = DateTime.Today;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string fileName;
            using (SaveFileDialog sfd = new SaveFileDialog() { Filter = "Excel Workbook (*.xlsx)|*.xlsx", FileName = "BelmeRo_LeadExport.xlsx" })
            {
                // The file is chosen before any leads are fetched, so cancelling costs no server
                // call.
                if (sfd.ShowDialog(this) != DialogResult.OK) return;
                fileName = sfd.FileName;
            }

            UseWaitCursor = true;
            lblStatus.Text = "Getting leads...";
            // The fetch below runs on the UI thread, so the label is repainted now or the new text
            // would not show until the export ends.
            lblStatus.Refresh();
            try
            {
                // An unchecked auto button means home leads, which are checked by default.
                DataTable dt = QRFrontDoorClient.GetLeadsAsDataTable2(rbAuto.Checked, dtpStartDate.Value.ToString("MM/dd/yyyy"), dtpEndDate.Value.ToString("MM/dd/yyyy"));
                if (dt == null || dt.Rows.Count == 0)
                {
                    lblStatus.Text = "No leads found.";
                    return;
                }
                dt.TableName = "BelmeRo Lead Export";
                lblStatus.Text = "Exporting " + dt.Rows.Count + " leads...";
                lblStatus.Refresh();
                Process.Start(new Excel.ExcelTool().ExportDataToXLSX(dt, fileName));
                lblStatus.Text = "Export complete.";
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Export failed.";
                Logging.writeLog($" * Lead Export Failed {ex.Message}", "ExportLeadComplete");
            }
            finally
            {
                // Also runs on the early return when no leads are found.
                UseWaitCursor = false;
            }
        }
    }
}
