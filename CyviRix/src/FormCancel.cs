using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Tells the user that the running operation was cancelled.
    /// </summary>
    public partial class FormCancel : Form
    {
        public FormCancel()
        {
            InitializeComponent();
        }
    }
}
