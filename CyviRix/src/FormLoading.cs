using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// A small window that tells the user what a long job is doing; the caller writes lblInfo,
    /// calls Refresh, and closes it when the job is done.
    /// </summary>
    public partial class FormLoading : Form
    {
        public FormLoading()
        {
            InitializeComponent();
        }
    }
}
