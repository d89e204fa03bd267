using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Edits the open client's previous address and saves it through the service; callers read
    /// it back from the service after the dialog closes.
    /// </summary>
    public partial class FormPreviousAddress : Form
    {
        private PreviousAddress previousAddress;

        public FormPreviousAddress()
        {
            InitializeComponent();
        }

        private void FormPreviousAddress_Load(object sender, EventArgs e)
        {
            cboState.DataSource = Address.GetStates(true);
            // A client with no saved previous address gets an empty one, so Save always has an
            // object to fill.
            previousAddress = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), "") ?? new PreviousAddress();
            txtAddress.Text = previousAddress.Address;
            txtAddress2.Text = previousAddress.Address2;
            txtCity.Text = previousAddress.City;
            cboState.Text = previousAddress.State;
            txtZip.Text = previousAddress.Zip;
            txtCounty.Text = previousAddress.County;
            txtLastMonth.Text = previousAddress.LastMonth;
            txtLastYear.Text = previousAddress.LastYear;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The lead id is set from the open client on every save, so a newly created address is
            // tied to that client.
            previousAddress.Lead_Id = QRGlobals.client.Id;
            previousAddress.Address = txtAddress.Text.Trim();
            previousAddress.Address2 = txtAddress2.Text.Trim();
            previousAddress.City = txtCity.Text.Trim();
            previousAddress.State = cboState.Text;
            previousAddress.Zip = txtZip.Text.Trim();
            previousAddress.County = txtCounty.Text.Trim();
            previousAddress.LastMonth = txtLastMonth.Text.Trim();
            previousAddress.LastYear = txtLastYear.Text.Trim();
            QRFrontDoorClient.UpdatePreviousAddress(previousAddress, "");
            // DialogResult becomes OK only after the update call has returned.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
