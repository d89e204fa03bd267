using System;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Shows the overlay message page (overlayUrl) over the main window; the main form closes it
    /// by its Name, "FormOverlay", and can open the same page in the browser.
    /// </summary>
    public partial class FormOverlay : Form
    {
        public static string overlayUrl;

        public FormOverlay()
        {
            InitializeComponent();
        }

        private void FormOverlay_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(overlayUrl))
                wbOverlay.Navigate(overlayUrl);
        }
    }
}
