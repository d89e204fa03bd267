using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Lets the user pick one agency or location ("Name *QRId"); the caller reads
    /// cboAgencyName.Text after the dialog closes.
    /// </summary>
    public partial class FormChooseAgency : Form
    {
        public FormChooseAgency(List<string> AgencyNames)
        {
            InitializeComponent();
            cboAgencyName.DataSource = AgencyNames;
        }
    }
}
