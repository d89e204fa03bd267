using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Lets the agent report property details that came back wrong from a lookup. The report goes
    /// to support by system email with the property's address and the open client id.
    /// </summary>
    public partial class FormReportPropertyDetailsError : Form
    {
        private readonly HomeDetails hd;
        private readonly int clientId;

        public FormReportPropertyDetailsError(HomeDetails HD, int ClientId)
        {
            InitializeComponent();
            hd = HD;
            clientId = ClientId;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text stops here with a prompt. No email is sent and the
            // dialog stays open.
            if (string.IsNullOrWhiteSpace(txtIssue.Text))
            {
                MessageBox.Show(this, "Please describe the incorrect data.", "Nothing to Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A null hd sends an empty Address rather than failing. Empty parts keep their
            // separators, so a blank Address2 leaves two spaces after Address.
            string address = hd == null ? "" : hd.Address + " " + hd.Address2 + ", " + hd.City + ", " + hd.State + " " + hd.Zip + " (" + hd.County + " County)";
            QRFrontDoorClient.SendSystemEmail(new SystemEmailRequest()
            {
                Agency_Id = QRGlobals.agency.Agency_Id,
                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                Assembly_Id = new Guid(Assembly.GetExecutingAssembly().GetCustomAttribute<GuidAttribute>().Value),
                SendTo = new List<string>() { "support@vendor.example" },
                Template = SystemEmailTemplateTemplate.Custom,
                AdditionalDetails = new List<SystemEmailAdditionalDetails>() {
                    new SystemEmailAdditionalDetails() { Key = "Subject", Value = "Incorrect Property Details" },
                    new SystemEmailAdditionalDetails() { Key = "Feedback", Value = txtIssue.Text },
                    new SystemEmailAdditionalDetails() { Key = "Address", Value = address },
                    new SystemEmailAdditionalDetails() { Key = "ClientId", Value = clientId.ToString() } }
            });
            MessageBox.Show(this, "Thank you, your report was sent.", "Report Sent", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // OK marks a sent report, so ShowDialog callers can tell it from the Cancel button's
            // result.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
