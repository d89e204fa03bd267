using System;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// The checks run before an auto carrier is chosen or quoted.
    /// </summary>
    internal static class PreFlightAuto
    {
        /// <summary>
        /// False stops the carrier. Every auto carrier needs the client name, a complete mailing
        /// address, the garaging state, at least one driver with a date of birth and at least one
        /// vehicle with a VIN or a year, make and model.
        /// </summary>
        public static bool PreFlightCheckList(FormBelmeRo QRForm, string SiteName)
        {
            FormBelmeRo QR = QRForm;
            if (string.IsNullOrWhiteSpace(QR.txtNameFirst.Text) || string.IsNullOrWhiteSpace(QR.txtNameLast.Text))
            {
                MessageBox.Show(QR, "You must enter a Client Name to quote " + SiteName + ". Please update the Client Information", "Client Name");
                return false;
            }
            if (string.IsNullOrEmpty(QR.txtMailingAddress.Text) || string.IsNullOrEmpty(QR.txtMailingCity.Text) ||
                string.IsNullOrEmpty(QR.txtMailingZip.Text) || string.IsNullOrEmpty(QR.cboMailingState.Text))
            {
                QR.tabControlMain.SelectedIndex = QR.tabControlMain.TabPages.IndexOf(QR.tabPageClient);
                MessageBox.Show(QR, "For " + SiteName + ", Mailing Address is required and must be complete, make sure Address, City, State and Zip Code were entered.",
                    "Mailing Address Requires Verification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                QR.txtMailingAddress.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(QR.cboAutoPolicyGarageState.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + SiteName + ", the Garaging State is required.";
                    fcb.cboComboBox.DataSource = QR.cboMailingState.Items.Cast<object>().Select(x => x.ToString()).ToList();
                    fcb.cboComboBox.Text = QR.cboMailingState.Text;
                    fcb.lblEntry.Text = "Garaging State";
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboAutoPolicyGarageState.Text = fcb.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboAutoPolicyGarageState.Text)) return false;
            }
            if (QRGlobals.DriversList == null || QRGlobals.DriversList.Count == 0)
            {
                MessageBox.Show(QR, "For " + SiteName + ", at least one driver is required. Please add the drivers on the Auto tab.", "Drivers Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            Driver noBirthDate = QRGlobals.DriversList.FirstOrDefault(x => string.IsNullOrWhiteSpace(x.DateOfBirth) || !CF.IsDate(x.DateOfBirth));
            if (noBirthDate != null)
            {
                MessageBox.Show(QR, "For " + SiteName + ", the Date of Birth is required for the driver " + noBirthDate.NameFirst + ". Please update the driver on the Auto tab.", "Driver Date of Birth", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (QRGlobals.AutosList == null || QRGlobals.AutosList.Count == 0)
            {
                MessageBox.Show(QR, "For " + SiteName + ", at least one vehicle is required. Please add the vehicles on the Auto tab.", "Vehicles Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            Auto incomplete = QRGlobals.AutosList.FirstOrDefault(x => string.IsNullOrWhiteSpace(x.VIN) && (x.Year == 0 || string.IsNullOrWhiteSpace(x.Make) || string.IsNullOrWhiteSpace(x.Model)));
            if (incomplete != null)
            {
                MessageBox.Show(QR, "For " + SiteName + ", every vehicle needs a VIN or a Year, Make and Model. Please update the vehicles on the Auto tab.", "Vehicle Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
