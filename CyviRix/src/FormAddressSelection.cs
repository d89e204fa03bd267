/*
 * Shows one radio button per address passed in, grows the dialog to fit them, and on Submit stores
 * the checked address in SelectedAddress before closing. Load builds the buttons in list order,
 * and each button's name ends with its position in the addresses list, which Submit uses to find
 * the matching address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormAddressSelection : Form
    {
        public Address SelectedAddress { get; set; }
        /// <summary>
        /// CreateRadioButton fills this in the same order as addresses, so index i here matches
        /// addresses[i].
        /// </summary>
        private List<RadioButton> radioButtons = new List<RadioButton>();
        private readonly List<Address> addresses;

        public FormAddressSelection(List<Address> addresses)
        {
            InitializeComponent();
            this.addresses = addresses;
        }

        private void FormAddressSelection_Load(object sender, EventArgs e)
        {
            foreach (Address address in addresses)
            {
                CreateRadioButton(address);
            }

            PopulateFormWithRadioButtons();
        }

        private void PopulateFormWithRadioButtons()
        {
            for (int i = 0; i < radioButtons.Count; i++)
            {
                flpAddressOptions.Controls.Add(radioButtons[i]);
            }
        }

        private void CreateRadioButton(Address address)
        {
            RadioButton rdo = new RadioButton();
            // Each address adds 51 pixels of height and a second line adds 20 more, so two
            // addresses, one with Line2, add 122.
            Height += 51;

            // Count is read before the Add below, so the first button is rdoAddress_0 and the
            // second is rdoAddress_1.
            rdo.Name = $"rdoAddress_{radioButtons.Count()}";
            rdo.Text = $"{address.Line1 ?? ""}";
            if (!string.IsNullOrWhiteSpace(address.Line2))
            {
                rdo.Text += $"{Environment.NewLine}{address.Line2}";
                Height += 20;
            }
            rdo.Text += $"{Environment.NewLine}{address.City}, {address.State} {address.Zip}";
            rdo.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
            rdo.AutoSize = true;
            rdo.Padding = new Padding(20, 4, 0, 4);

            radioButtons.Add(rdo);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            foreach (Control c in flpAddressOptions.Controls)
            {
                if (c is RadioButton rdo && rdo.Checked)
                {
                    // The index in the button's name is turned back into a position in addresses,
                    // so rdoAddress_1 picks addresses[1].
                    int radioId = CF.ConvertStringToInteger(CF.GetNumbersOnly(rdo.Name));
                    SelectedAddress = addresses[radioId];
                    break; // once found there should be no need looking at the remaining controls
                }
            }
            // With nothing checked, SelectedAddress keeps whatever it held before.
            Close();
        }
    }
}
