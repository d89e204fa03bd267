/*
 * Shows a read-only message with an optional Yes/No drop-down, exposes its controls as public
 * fields, and closes when Done is clicked.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormAnswerQuestion : Form
    {
        private readonly bool displayDDL;

        public FormAnswerQuestion(bool DisplayDDL = true)
        {
            InitializeComponent();
            displayDDL = DisplayDDL;
        }

        #region Done Click Event

        private void btnDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Resize Form

        private void FormAnswerQuestion_Load(object sender, EventArgs e)
        {
          this.btnDone.Focus();
          // The flag from the constructor takes effect only here, when the form loads.
          lblSelAnswer.Visible = displayDDL;
          selAnswer.Visible = displayDDL;

          // Without the drop-down, the message box grows by 35 pixels into the space it would use.
          if (!displayDDL) txtMessage.Height += 35; 
        }
        #endregion
    }
}
