using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Imports lead files through Semcat.GetLeadInfo. Every file but the last is saved as a lead
    /// of its own; the last one is put into QRGlobals (client, ho, autoPolicy, drivers and autos),
    /// from which the caller fills the main window.
    /// </summary>
    public partial class FormFileImport : Form
    {
        public FormFileImport()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog leadFiles = new OpenFileDialog() { Multiselect = true, Filter = "All Files|*.*" })
            {
                if (leadFiles.ShowDialog(this) == DialogResult.OK)
                {
                    lstFiles.Items.Clear();
                    lstFiles.Items.AddRange(leadFiles.FileNames);
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (lstFiles.Items.Count == 0)
            {
                MessageBox.Show(this, "Please choose the lead file(s) to import.", "No Files Chosen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Cursor = Cursors.WaitCursor;
            List<string> notImported = new List<string>();
            for (int i = 0; i < lstFiles.Items.Count; i++)
            {
                string file = lstFiles.Items[i].ToString();
                // GetLeadInfo shows its own error and leaves the record's members unassigned when
                // the file cannot be read.
                FullClient fc = Semcat.GetLeadInfo(file);
                if (fc.client == null)
                {
                    notImported.Add(Path.GetFileName(file));
                    continue;
                }

                if (i < lstFiles.Items.Count - 1)
                {
                    string result = QRFrontDoorClient.SaveLeadUsingFullClient(fc);
                    if (result.ToLower().Contains("error"))
                    {
                        Logging.writeLog("Lead file " + file + " not saved: " + result, "SEMCAT_RESULTS");
                        notImported.Add(Path.GetFileName(file));
                    }
                }
                else
                {
                    QRGlobals.client = fc.client;
                    QRGlobals.ho = fc.ho;
                    QRGlobals.autoPolicy = fc.autoPolicy;
                    QRGlobals.DriversList = fc.driverList;
                    QRGlobals.AutosList = fc.autoList;
                }
            }
            Cursor = Cursors.Default;

            if (notImported.Count > 0)
                MessageBox.Show(this, "These files were not imported:" + Environment.NewLine + string.Join(Environment.NewLine, notImported), "Import Lead Files", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
