using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Edits the agency's own list of lead sources. Save sends the list to the server as one
    /// comma-joined string, as the status editor does; callers then rebuild their lists from
    /// QRGlobals.LeadSourceList.
    /// </summary>
    public partial class FormLeadSourceManager : Form
    {
        public FormLeadSourceManager()
        {
            InitializeComponent();
        }

        private void FormLeadSourceManager_Load(object sender, EventArgs e)
        {
            // Blank entries from the server are skipped and never shown.
            foreach (string s in QRFrontDoorClient.GetLeadSourceList(QRGlobals.agency.DatabaseName))
                if (!string.IsNullOrWhiteSpace(s))
                    lstLeadSource.Items.Add(s);
        }

        private void btnAddNewEntry_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNewEntry.Text)) return;
            // The trimmed text is what gets stored, and the duplicate check compares strings
            // exactly, so "Web" and "web" both stay.
            if (!lstLeadSource.Items.Contains(txtNewEntry.Text.Trim()))
                lstLeadSource.Items.Add(txtNewEntry.Text.Trim());
            txtNewEntry.Text = "";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstLeadSource.SelectedItem != null)
                lstLeadSource.Items.Remove(lstLeadSource.SelectedItem);
        }

        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            string l = "";
            for (int i = 0; i < lstLeadSource.Items.Count; i++)
            {
                // Entries are joined with a comma between each pair and none after the last, so
                // "A" and "B" become "A,B" and an empty list sends an empty string.
                if (i < (lstLeadSource.Items.Count - 1))
                    l = l + lstLeadSource.Items[i].ToString() + ",";
                else
                    l = l + lstLeadSource.Items[i].ToString();
            }
            QRFrontDoorClient.SaveLeadSourceList(QRGlobals.agency.DatabaseName, l);
            this.UseWaitCursor = false;
            this.Close();
        }
    }
}
