using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Tells the user that the agency has no LexisNexis lookups.
    /// </summary>
    public partial class FormLexisNexisNotEnabled : Form
    {
        public FormLexisNexisNotEnabled()
        {
            InitializeComponent();
        }
    }
}
