using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Asks for a carrier's login when none is saved or the saved one was rejected (Invalid), and
    /// saves it to the agency's managed sites: a login with Id 0 is added, any other is updated.
    /// The caller reads the login back from the server afterwards.
    /// </summary>
    public partial class FormLoginCredentials : Form
    {
        private readonly CarrierLoginInfo carrierLogin;
        private readonly string siteName;

        public FormLoginCredentials(CarrierLoginInfo CarrierLogin, string SiteName, bool Invalid)
        {
            InitializeComponent();
            // A null login becomes a fresh one with Id 0, which makes Save add it rather than
            // update.
            carrierLogin = CarrierLogin ?? new CarrierLoginInfo();
            siteName = SiteName;
            Text = SiteName + " Login";
            if (Invalid)
                lblMessage.Text = "The saved login for " + SiteName + " was not accepted. Please enter the correct login.";
            else
                lblMessage.Text = "No login is saved for " + SiteName + ". Please enter your login.";
            txtUsername.Text = carrierLogin.Username;
            txtPassword.Text = carrierLogin.Password;
            txtAgencyId.Text = carrierLogin.AgencyId;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only username keeps the dialog open and saves nothing.
            if (string.IsNullOrWhiteSpace(txtUsername.Text))
            {
                MessageBox.Show(this, "A Username is required.", "Missing Information!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            carrierLogin.Username = txtUsername.Text.Trim();
            // The password is stored as typed, untrimmed, unlike the username and agency id.
            carrierLogin.Password = txtPassword.Text;
            carrierLogin.AgencyId = txtAgencyId.Text.Trim();
            // Blank fields are filled in but existing values are kept; only ModifiedByUser is
            // always overwritten.
            if (string.IsNullOrEmpty(carrierLogin.SiteName)) carrierLogin.SiteName = siteName;
            if (string.IsNullOrEmpty(carrierLogin.SiteNameCustom)) carrierLogin.SiteNameCustom = carrierLogin.SiteName;
            if (string.IsNullOrEmpty(carrierLogin.UserAccessList)) carrierLogin.UserAccessList = QRGlobals.User.EmailAddress;
            if (string.IsNullOrEmpty(carrierLogin.EnteredByUser)) carrierLogin.EnteredByUser = QRGlobals.User.EmailAddress;
            carrierLogin.ModifiedByUser = QRGlobals.User.EmailAddress;
            if (carrierLogin.Options == null) carrierLogin.Options = "";

            // An Id of 0 marks a login not yet on the server, so it is added and the returned Id
            // kept; any other Id is updated in place.
            if (carrierLogin.Id == 0)
                carrierLogin.Id = QRFrontDoorClient.AddCarrierLogin(QRGlobals.agency.ManagedSitesDatabaseName, carrierLogin);
            else
                QRFrontDoorClient.UpdateCarrierLogin(QRGlobals.agency.ManagedSitesDatabaseName, carrierLogin);

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
