using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Shows one picture (e.g. the roof shape examples), the window sized to the picture.
    /// </summary>
    public partial class FormPix : Form
    {
        public FormPix(Image Picture)
        {
            InitializeComponent();
            pbPicture.Image = Picture;
            if (Picture != null)
                ClientSize = Picture.Size;
        }
    }
}
