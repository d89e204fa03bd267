using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// A Yes/No question with a picture, sized by the caller. Yes and No close it with
    /// DialogResult.Yes and DialogResult.No; closing it through the control box (when the caller
    /// turns ControlBox on) gives DialogResult.Cancel. X and Y place its top-left corner; with both
    /// 0 it is centred over the window WindowHandle.
    /// </summary>
    public partial class FormMessageBox : Form
    {
        /// <summary>The kind of question asked (e.g. "RCE").</summary>
        public string MessageType;

        public FormMessageBox(string Title, string Message, Image Icon, string MessageType, int Width, int Height, IntPtr WindowHandle, int X, int Y)
        {
            InitializeComponent();
            this.Text = Title;
            this.MessageType = MessageType;
            txtMessage.Text = Message;
            pbIcon.Image = Icon;
            ClientSize = new Size(Width, Height);

            int x = X;
            int y = Y;
            if (X == 0 && Y == 0)
            {
                CF.GetCenterCoordinates(WindowHandle, out x, out y);
                x -= this.Width / 2;
                y -= this.Height / 2;
            }
            StartPosition = FormStartPosition.Manual;
            Location = new Point(x, y);
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
