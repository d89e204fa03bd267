using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Asks for the address where a vehicle is garaged. The last saved address comes in as
    /// "Address : Address2 : City : State : Zip"; the caller reads the fields back.
    /// </summary>
    public partial class FormGarageLocation : Form
    {
        public FormGarageLocation(string GarageLocation, string State)
        {
            InitializeComponent();
            cboState.DataSource = Address.GetStates(true);
            cboState.Text = State;
            string[] parts = (GarageLocation ?? "").Split(new[] { " : " }, System.StringSplitOptions.None);
            if (parts.Length == 5)
            {
                txtAddress.Text = parts[0];
                txtAddress2.Text = parts[1];
                txtCity.Text = parts[2];
                cboState.Text = parts[3];
                txtZip.Text = parts[4];
            }
        }
    }
}
