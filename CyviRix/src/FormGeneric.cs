/*
 * Collects one line of text in a dialog and reports through SaveIt whether the user confirmed it.
 * Save, or Return in the entry box, sets SaveIt and closes, unless the re-entry panel is shown
 * with Access Password checked and the two boxes differ.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormGeneric : Form
    {
        /// <summary>
        /// Stays false unless Save passes validation, so closing by any other route reads as
        /// cancel.
        /// </summary>
        public bool SaveIt = false;
        public FormGeneric()
        {
            InitializeComponent();
        }

        private void FormGeneric_Load(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (pnlReEnter.Visible)
            {
                // A mismatch blocks saving only while Access Password is checked; otherwise the
                // re-entry text is ignored.
                if (chkAccessPassword.Checked && txtEntry.Text != txtReEnter.Text)
                {
                    MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true, StartPosition = FormStartPosition.CenterParent }, "Passwords Do Not Match!", "Validation Error");
                }
                else
                {
                    SaveIt = true;
                    Close();
                }
            }
            else
            {
                SaveIt = true;
                Close();
            }
        }

        private void chkShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' shows plain text and '*' masks it; both boxes follow the same toggle.
            txtEntry.PasswordChar = (chkShowPassword.Checked) ? '\0' : '*';
            txtReEnter.PasswordChar = (chkShowPassword.Checked) ? '\0' : '*';
        }

        private void AccessPassword_CheckedChanged(object sender, EventArgs e)
        {
            pnlReEnter.Visible = chkAccessPassword.Checked;
            lblReEnter.Text = "Enter Access Password";
        }


        private void txtEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sends Return through the same validation as clicking Save.
                btnClose_Click(this, new EventArgs());
            }
        }
    }
}
