using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Asks which agency (by QR Id) and which of its leads to import. On Import the agency is
    /// looked up; the caller copies the lead when IdNumber is above zero and qrid is set, and
    /// reads the source agency from currentAgency.
    /// </summary>
    public partial class FormImportClientLead : Form
    {
        public string IdNumber = "0";
        public string qrid = "";
        public Agency currentAgency;

        public FormImportClientLead()
        {
            InitializeComponent();
        }

        private void txtLeadId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtQRId.Text) || CF.ConvertStringToInteger(txtLeadId.Text) <= 0)
            {
                MessageBox.Show(this, "Please enter the agency's QR Id and the Lead Id.", "More Info Needed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            currentAgency = QRFrontDoorClient.GetAgencyByQRId(txtQRId.Text.Trim());
            if (currentAgency == null || string.IsNullOrEmpty(currentAgency.QRId))
            {
                MessageBox.Show(this, "No agency was found for QR Id " + txtQRId.Text.Trim() + ".", "Agency Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            qrid = currentAgency.QRId;
            IdNumber = CF.ConvertStringToInteger(txtLeadId.Text).ToString();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
