using System;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Asks for an effective date; the caller reads dtpEffectiveDate.Value and stops when cancel
    /// is true (Cancel or the window closed without OK).
    /// </summary>
    public partial class formDatePicker : Form
    {
        public bool cancel = true;

        public formDatePicker()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            cancel = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            cancel = true;
            Close();
        }
    }
}
