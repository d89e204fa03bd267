using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Looks leads up in the agency's database by last name, by lead id or among the web leads
    /// (by last name) and lists what the front door returns, so the lead's id can be read off.
    /// </summary>
    public partial class FormLeadFinder : Form
    {
        public FormLeadFinder()
        {
            InitializeComponent();
            cboSearchBy.SelectedIndex = 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtSearch.Text))
                return;

            Cursor = Cursors.WaitCursor;
            try
            {
                string dbName = QRGlobals.agency.DatabaseName;
                string searchText = txtSearch.Text.Trim();
                switch (cboSearchBy.Text)
                {
                    case "Lead Id":
                        dgvLeads.DataSource = QRFrontDoorClient.GetLeadById(dbName, CF.GetNumbersOnly(searchText));
                        break;
                    case "Web Lead":
                        dgvLeads.DataSource = QRFrontDoorClient.GetLeadsByWebLead(dbName, searchText);
                        break;
                    default:
                        dgvLeads.DataSource = QRFrontDoorClient.GetLeadsByLastName(dbName, searchText);
                        break;
                }
                if (dgvLeads.Rows.Count == 0)
                    MessageBox.Show(this, "No leads were found.", "No Leads Found");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error Searching Database");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
