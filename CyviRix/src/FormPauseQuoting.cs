using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Shown between carriers when quoting is paused; the caller stops the run when rbCancel is
    /// checked after the dialog closes.
    /// </summary>
    public partial class FormPauseQuoting : Form
    {
        public FormPauseQuoting()
        {
            InitializeComponent();
        }
    }
}
