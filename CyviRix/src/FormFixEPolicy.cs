using System;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// E-Policy needs an email address: the user enters one or clears the E-Policy box. The
    /// caller copies chkEPolicy.Checked and txtEmailAddress.Text back.
    /// </summary>
    public partial class FormFixEPolicy : Form
    {
        public FormFixEPolicy(string EmailAddress)
        {
            InitializeComponent();
            txtEmailAddress.Text = EmailAddress;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (chkEPolicy.Checked && string.IsNullOrWhiteSpace(txtEmailAddress.Text))
            {
                MessageBox.Show(this, "Please enter an Email Address or clear E-Policy.", "Email Address Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            txtEmailAddress.Text = txtEmailAddress.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
