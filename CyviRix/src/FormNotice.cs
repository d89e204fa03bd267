using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Shows a notice (title and message) until the user clicks OK.
    /// </summary>
    public partial class FormNotice : Form
    {
        public FormNotice(string Title, string Message)
        {
            InitializeComponent();
            Text = Title;
            txtMessage.Text = Message;
        }
    }
}
