using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Shows a message and waits for OK, which closes it with DialogResult.OK; a carrier uses it
    /// to wait until the user says a page has finished loading.
    /// </summary>
    public partial class formDisplayMessage : Form
    {
        public formDisplayMessage(string Message, string Title)
        {
            InitializeComponent();
            lblMessage.Text = Message;
            Text = Title;
        }
    }
}
