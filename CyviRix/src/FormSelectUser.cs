using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// In a multi-user agency, asks which agent the quotes are run for and stores the agent's
    /// email address in QRGlobals.SelectedAgent (left as it was when the dialog is closed without
    /// OK).
    /// </summary>
    public partial class FormSelectUser : Form
    {
        public FormSelectUser()
        {
            InitializeComponent();
        }

        private void FormSelectUser_Load(object sender, EventArgs e)
        {
            cboUser.DataSource = QRFrontDoorClient.GetAgencyUsersEmails(QRGlobals.agency.QRId);
            if (!string.IsNullOrEmpty(QRGlobals.User?.EmailAddress))
                cboUser.SelectedItem = QRGlobals.User.EmailAddress;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            QRGlobals.SelectedAgent = cboUser.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
