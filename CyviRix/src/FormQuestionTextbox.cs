/*
 * Collects free text in a dialog and leaves it in txtEntry as the result. Submit closes with the
 * text kept, Cancel clears it and closes, and any other close with non-blank text asks Yes/No,
 * where No clears the entry.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormQuestionTextbox : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both flags tell FormClosing that the close came from Submit or Cancel, so the
        /// confirmation prompt is skipped.
        /// </summary>
        bool submitClicked;
        bool cancelClicked;

        public FormQuestionTextbox()
        {
            InitializeComponent();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            submitClicked = true;
            this.Close();
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            cancelClicked = true;
            // Clearing before Close means a cancelled dialog leaves nothing behind in txtEntry for
            // the caller to read.
            txtEntry.Text = "";
            this.Close();
        }

        private void FormQuestionTextbox_FormClosed(object sender, FormClosedEventArgs e)
        {
            CF.WaitUsingTicks(1);
        }

        private void FormQuestionTextbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by other means, such as the title-bar button, with non-blank unsent
            // text reaches the prompt. Yes keeps the text, and the close is never cancelled either
            // way.
            if (!submitClicked && !cancelClicked && !string.IsNullOrWhiteSpace(txtEntry.Text))
            {
                var r = MessageBox.Show(this, "You are trying to close the window without submitting your issue.\r\n\r\nDo you want a ticket submitted?", "Window Closed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.No)
                {
                    txtEntry.Text = "";
                }
            }

        }
    }
}
