using System;
using System.IO;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Shows and saves the values the pre-flight checks fill in, instead of asking, when a
    /// required field is empty (PreFlightHome's def* fields). They are kept in the preflight
    /// defaults file, one node per value; a blank value means the check asks as usual.
    /// </summary>
    public partial class FormPreflightDefaults : Form
    {
        /// <summary>
        /// Built once, from QRGlobals.BelmeRoFolder, when the class is first used. A later change
        /// to that folder does not move this path.
        /// </summary>
        internal static string PreflightDefaultsFile = Path.Combine(QRGlobals.BelmeRoFolder, "PreflightDefaults.xml");

        public FormPreflightDefaults()
        {
            InitializeComponent();
        }

        private void FormPreflightDefaults_Load(object sender, EventArgs e)
        {
            // The options are bound before the saved value is set, so setting Text below can
            // select a matching entry.
            cboMaritalStatus.DataSource = Client.GetMaritalStatusOptions();

            // These node paths must match the ones btnSave_Click writes, or a saved value would
            // not show here.
            txtDateOfBirth.Text = XMLClass.GetNodeValue(PreflightDefaultsFile, "PreflightDefaults/DateOfBirth");
            txtEmailAddress.Text = XMLClass.GetNodeValue(PreflightDefaultsFile, "PreflightDefaults/EmailAddress");
            cboMaritalStatus.Text = XMLClass.GetNodeValue(PreflightDefaultsFile, "PreflightDefaults/MaritalStatus");
            txtPriorCarrier.Text = XMLClass.GetNodeValue(PreflightDefaultsFile, "PreflightDefaults/PriorCarrier");
            txtPriorPolicyNumber.Text = XMLClass.GetNodeValue(PreflightDefaultsFile, "PreflightDefaults/PriorPolicyNumber");
            txtProtectionClass.Text = XMLClass.GetNodeValue(PreflightDefaultsFile, "PreflightDefaults/ProtectionClass");
            txtInspectionCompany.Text = XMLClass.GetNodeValue(PreflightDefaultsFile, "PreflightDefaults/InspectionCompany");
            txtInspectionDate.Text = XMLClass.GetNodeValue(PreflightDefaultsFile, "PreflightDefaults/InspectionDate");
            txtLicenseNumber.Text = XMLClass.GetNodeValue(PreflightDefaultsFile, "PreflightDefaults/LicenseNumber");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Text fields are trimmed so that a value of only spaces is saved blank, which
                // means the check asks. Marital status is saved as shown, untrimmed.
                XMLClass.SetNodeValue(PreflightDefaultsFile, "PreflightDefaults/DateOfBirth", txtDateOfBirth.Text.Trim());
                XMLClass.SetNodeValue(PreflightDefaultsFile, "PreflightDefaults/EmailAddress", txtEmailAddress.Text.Trim());
                XMLClass.SetNodeValue(PreflightDefaultsFile, "PreflightDefaults/MaritalStatus", cboMaritalStatus.Text);
                XMLClass.SetNodeValue(PreflightDefaultsFile, "PreflightDefaults/PriorCarrier", txtPriorCarrier.Text.Trim());
                XMLClass.SetNodeValue(PreflightDefaultsFile, "PreflightDefaults/PriorPolicyNumber", txtPriorPolicyNumber.Text.Trim());
                XMLClass.SetNodeValue(PreflightDefaultsFile, "PreflightDefaults/ProtectionClass", txtProtectionClass.Text.Trim());
                XMLClass.SetNodeValue(PreflightDefaultsFile, "PreflightDefaults/InspectionCompany", txtInspectionCompany.Text.Trim());
                XMLClass.SetNodeValue(PreflightDefaultsFile, "PreflightDefaults/InspectionDate", txtInspectionDate.Text.Trim());
                XMLClass.SetNodeValue(PreflightDefaultsFile, "PreflightDefaults/LicenseNumber", txtLicenseNumber.Text.Trim());
            }
            catch (Exception ex)
            {
                // On any failure the dialog stays open and DialogResult is not set to OK, so the
                // caller does not treat it as saved.
                MessageBox.Show(this, ex.Message, "Error Saving Default Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
