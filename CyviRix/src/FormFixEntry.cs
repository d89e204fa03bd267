using System;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Asks the user to type one value for a field that a quote needs. The caller fills txtMessage
    /// and lblEntry, may preset txtEntry, shows the dialog and reads txtEntry.Text back. The entry
    /// types given to the constructor are checked when OK is pressed: "Required", "Numeric",
    /// "Integer", "Positive" and "PhoneNumber"; an empty entry passes every check but "Required".
    /// </summary>
    public partial class FormFixEntry : Form
    {
        private readonly string[] EntryTypes;

        public FormFixEntry(params string[] EntryTypes)
        {
            InitializeComponent();
            this.EntryTypes = EntryTypes ?? new string[0];
        }

        private bool IsEntryType(string EntryType)
        {
            return EntryTypes.Any(x => string.Equals(x, EntryType, StringComparison.OrdinalIgnoreCase));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string entry = txtEntry.Text.Trim();

            if (string.IsNullOrEmpty(entry))
            {
                if (IsEntryType("Required"))
                {
                    MessageBox.Show(this, "A value is required.", "Entry Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                if (IsEntryType("Integer") && !CF.IsInteger(entry.Replace(",", "")))
                {
                    MessageBox.Show(this, "Please enter a whole number.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (IsEntryType("Numeric") && !CF.IsNumeric(entry.Replace(",", "")))
                {
                    MessageBox.Show(this, "Please enter a number.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (IsEntryType("Positive") && (!decimal.TryParse(entry.Replace(",", ""), out decimal value) || value <= 0))
                {
                    MessageBox.Show(this, "Please enter a number greater than zero.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (IsEntryType("PhoneNumber"))
                {
                    if (!CF.IsValidPhone(entry))
                    {
                        MessageBox.Show(this, "Please enter a valid 10 digit phone number.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    txtEntry.Text = CF.FormatPhoneNumber(entry);
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
