using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Asks the user for a date that a quote needs. The caller fills txtMessage, may preset
    /// txtDate, shows the dialog and reads txtDate.Text back. Picking a day in dateTimePicker1
    /// writes it to txtDate. By default a date before today is refused; "AllowPast" lets it pass,
    /// and "DateOfBirth" asks for a day before today. An empty entry is let through for the caller
    /// to judge. With xCoordinate and yCoordinate set, the dialog is centred on that point.
    /// </summary>
    public partial class FormFixDate : Form
    {
        public int xCoordinate;
        public int yCoordinate;
        private readonly string[] DateTypes;

        public FormFixDate(params string[] DateTypes)
        {
            InitializeComponent();
            this.DateTypes = DateTypes ?? new string[0];
        }

        private bool IsDateType(string DateType)
        {
            return DateTypes.Any(x => string.Equals(x, DateType, StringComparison.OrdinalIgnoreCase));
        }

        private void FormFixDate_Load(object sender, EventArgs e)
        {
            if (xCoordinate != 0 || yCoordinate != 0)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(xCoordinate - Width / 2, yCoordinate - Height / 2);
            }
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            txtDate.Text = dateTimePicker1.Value.ToString("MM/dd/yyyy");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string entry = txtDate.Text.Trim();
            if (!string.IsNullOrEmpty(entry))
            {
                DateTime date;
                if (!DateTime.TryParse(entry, out date))
                {
                    MessageBox.Show(this, "Please enter a valid date (MM/DD/YYYY).", "Invalid Date", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (IsDateType("DateOfBirth"))
                {
                    if (date.Date >= DateTime.Today)
                    {
                        MessageBox.Show(this, "The Date of Birth has to be before today.", "Invalid Date", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else if (!IsDateType("AllowPast") && date.Date < DateTime.Today)
                {
                    MessageBox.Show(this, "The date cannot be in the past.", "Invalid Date", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                txtDate.Text = date.ToString("MM/dd/yyyy");
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
