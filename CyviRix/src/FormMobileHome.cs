using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Edits the length and width of the open lead's mobile home and saves them with the rest of
    /// its mobile home details. DatabaseName picks the agency database; empty means the current
    /// agency's.
    /// </summary>
    public partial class FormMobileHome : Form
    {
        private readonly string databaseName;
        private MobileHome mobileHome;

        public FormMobileHome(string DatabaseName)
        {
            InitializeComponent();
            databaseName = string.IsNullOrEmpty(DatabaseName) ? QRGlobals.agency.DatabaseName : DatabaseName;
        }

        private void FormMobileHome_Load(object sender, EventArgs e)
        {
            mobileHome = QRFrontDoorClient.GetMobileHomeDetails(databaseName, QRGlobals.client.Id.ToString()) ?? new MobileHome();
            txtLength.Text = mobileHome.Length;
            txtWidth.Text = mobileHome.Width;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mobileHome.Lead_Id = QRGlobals.client.Id;
            if (QRGlobals.ho != null) mobileHome.PropertyId = QRGlobals.ho.Id;
            mobileHome.Length = CF.GetNumbersOnly(txtLength.Text);
            mobileHome.Width = CF.GetNumbersOnly(txtWidth.Text);
            mobileHome.Id = QRFrontDoorClient.SaveMobileHomeDetails(databaseName, mobileHome);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
