/*
 * Lets a user describe one custom web form field and build an ordered list of option names for it.
 * Add copies the describing text, control type and linked field from the text box and two combo
 * boxes into the public CWF field. The "+" label appends options, and the "^" and "v" labels move
 * the selected option one place, wrapping around at either end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormWebFormCustomSection : Form
    {
        /// <summary>
        /// Null until Add is first clicked, then replaced by a new object on each click, so a
        /// caller sees only the latest entry.
        /// </summary>
        public CustomWebFields CWF;
        public FormWebFormCustomSection()
        {
            InitializeComponent();   
        }

        private void FormWebFormCustomSection_Load(object sender, EventArgs e)
        {
        }

        private void btnAddControl_Click(object sender, EventArgs e)
        {            
            List<CustomWebFields> CWFList = new List<CustomWebFields>();
            CWF = new CustomWebFields();
            CWF.Title = txtWebsiteText.Text;
            // Combo Text is taken as is, so text typed into the box that is not among its items is
            // stored unchanged.
            CWF.Control = cboControlToAdd.Text;
            CWF.AssociatedQRField = cboAssociatedQRField.Text;           
        }

        private void lblAddOption_Click(object sender, EventArgs e)
        {
            // Appends the text even when it is empty or already listed, then clears the box for
            // the next entry.
            this.lstOptions.Items.Add(txtOption.Text);
            txtOption.Text = "";
        }

        /// <summary>
        /// Moves the selected option up one place, and the top item wraps to the bottom. For
        /// example, with A,B,C and A selected, removing A leaves B,C and inserting at total-1=2
        /// gives B,C,A.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {
            if (this.lstOptions.SelectedItems.Count > 0)
            {
                object item = this.lstOptions.SelectedItem;
                int index = this.lstOptions.Items.IndexOf(item);
                int total = this.lstOptions.Items.Count;
                if (index == 0)
                {
                    this.lstOptions.Items.Remove(item);
                    this.lstOptions.Items.Insert(total - 1, item);
                    this.lstOptions.SetSelected(total - 1, true);
                }
                else
                {
                    this.lstOptions.Items.Remove(item);
                    this.lstOptions.Items.Insert(index - 1, item);
                    this.lstOptions.SetSelected(index - 1, true);
                }
            }
        }

        /// <summary>
        /// Moves the selected option down one place, and the bottom item wraps to the top. For
        /// example, with A,B,C and C selected, the result is C,A,B.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
            if (this.lstOptions.SelectedItems.Count > 0)
            {
                object item = this.lstOptions.SelectedItem;
                int index = this.lstOptions.Items.IndexOf(item);
                int total = this.lstOptions.Items.Count;
                if (index == total - 1)
                {
                    this.lstOptions.Items.Remove(item);
                    this.lstOptions.Items.Insert(0, item);
                    this.lstOptions.SetSelected(0, true);
                }
                else
                {
                    this.lstOptions.Items.Remove(item);
                    // The insert index is computed before removal. With A,B,C and A at index 0,
                    // removing A leaves B,C and inserting at 1 gives B,A,C.
                    this.lstOptions.Items.Insert(index + 1, item);
                    this.lstOptions.SetSelected(index + 1, true);
                }
            }
        }

    }
}
