using System;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Confirms cloning the open lead and takes the name for the copy. Clone gives
    /// QRGlobals.client the new name and Id 0, which tells the caller to save it as a new lead;
    /// Cancel leaves the client as it was.
    /// </summary>
    public partial class FormCloneLead : Form
    {
        public FormCloneLead()
        {
            InitializeComponent();
            txtNameFirst.Text = QRGlobals.client.NameFirst;
            txtNameMiddle.Text = QRGlobals.client.NameMiddle;
            txtNameLast.Text = QRGlobals.client.NameLast;
        }

        private void btnClone_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNameFirst.Text) || string.IsNullOrWhiteSpace(txtNameLast.Text))
            {
                MessageBox.Show(this, "First and Last Name are required.", "Name Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            QRGlobals.client.NameFirst = txtNameFirst.Text.Trim();
            QRGlobals.client.NameMiddle = txtNameMiddle.Text.Trim();
            QRGlobals.client.NameLast = txtNameLast.Text.Trim();
            QRGlobals.client.Id = 0;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
