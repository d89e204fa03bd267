using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Asks the user to pick one value for a field that a quote needs. The caller fills txtMessage,
    /// lblEntry and the list of cboComboBox, shows the dialog and reads cboComboBox.Text back.
    /// With the "always use" box shown, the caller saves the pick as a carrier default when the
    /// user ticks it.
    /// </summary>
    public partial class FormFixComboBox : Form
    {
        public FormFixComboBox() : this(0, 0, false)
        {
        }

        public FormFixComboBox(int XCoordinate, int YCoordinate) : this(XCoordinate, YCoordinate, false)
        {
        }

        /// <summary>
        /// XCoordinate and YCoordinate are the point to centre the dialog on (the centre of the
        /// carrier's browser window); with both 0 the dialog keeps its StartPosition.
        /// ForAddingEntry shows the "always use" check box, whose pick the caller saves as a
        /// carrier default.
        /// </summary>
        public FormFixComboBox(int XCoordinate, int YCoordinate, bool ForAddingEntry)
        {
            InitializeComponent();
            chkbxAlwaysUse.Visible = ForAddingEntry;
            if (XCoordinate != 0 || YCoordinate != 0)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(XCoordinate - Width / 2, YCoordinate - Height / 2);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
