using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormDialog : Form
    {
        /* This will pop up a quickie dialog window to let the user respond to a prompt. When they
         * click on yes/no, you can read the instance form variable, DialogResult, to check whether they clicked
         * yes or no. When a checkbox caption is passed in, the checkbox is shown and its state decides the result.
         */

        int x = 0;
        int y = 0;
        string chkBox = "";

        internal TextBox txtmessage;
        internal Button btn1;
        internal Button btn2;
        internal CheckBox chkDisplay;
        private System.ComponentModel.IContainer components = null;

        public FormDialog(int X = 0, int Y = 0, string btn1 = "Yes", string btn2 = "No", string ChkBox = "") //constructor
        {
            InitializeComponent();
            x = X;
            y = Y;
            // Kept so the click handlers know whether the checkbox decides the result.
            chkBox = ChkBox;

            /*
             * this is setting the instance form variables, x and y, to 0 if nothing is passed in.
             * To put the upper left hand corner of the popup box on a particular monitor,
             * pass in the top left corner of that monitor, screen.bounds.top, and screen.bounds.left 
             */
            TopMost = true;
            this.Focus();
            this.BringToFront();
            if (!string.IsNullOrEmpty(btn1))
            {
                // The exact text "Hide" hides the button instead of labelling it; null or empty
                // keeps the designer caption.
                if (btn1 == "Hide") this.btn1.Visible = false;
                else this.btn1.Text = btn1;
            }
            if (!string.IsNullOrEmpty(btn2))
            {
                if (btn2 == "Hide") this.btn2.Visible = false;
                else this.btn2.Text = btn2;
            }
            if (!string.IsNullOrEmpty(chkBox))
            {
                chkDisplay.Text = chkBox;
                chkDisplay.Visible = true;
            }
        }
        private void FormDialog_Load(object sender, EventArgs e)
        {
            // Both coordinates must be nonzero to move the form, so a position with either value
            // at 0, such as a monitor whose left edge is 0, keeps the designer's default
            // placement.
            if (x != 0 && y != 0) //if the top left hand corner has been defined
            {
                this.Left = x; //set the left position of the form
                this.Top = y;//set the top position of the form. We are just leaving the height and width default in the form designer but could certainly go vertical with the prompt and make it skinnier and taller if we wanted
            }
        }
        private void btn1_Click(object sender, EventArgs e) //user clicked yes
        {
            if (string.IsNullOrEmpty(chkBox))
            {
                // Setting DialogResult closes a form opened with ShowDialog and returns this value
                // to the caller.
                DialogResult = DialogResult.Yes;
            }
            else
            {
                if (chkDisplay.Checked) DialogResult = DialogResult.Yes;
                else DialogResult = DialogResult.No;
            }
        }

        private void btn2_Click(object sender, EventArgs e) //user clicked no
        {
            if (string.IsNullOrEmpty(chkBox))
            {
                DialogResult = DialogResult.No;
            }
            else
            {
                // While the checkbox is shown, both buttons give the same answer: Yes when it is
                // checked, No otherwise.
                if (chkDisplay.Checked) DialogResult = DialogResult.Yes;
                else DialogResult = DialogResult.No;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btn1 = new Button();
            btn2 = new Button();
            txtmessage = new TextBox();
            chkDisplay = new CheckBox();
            this.SuspendLayout();
            // 
            // btn1
            // 
            btn1.Location = new Point(334, 124);
            btn1.Name = "btn1";
            btn1.Size = new Size(75, 23);
            btn1.TabIndex = 0;
            btn1.Text = "Yes";
            btn1.UseVisualStyleBackColor = true;
            btn1.Click += new EventHandler(btn1_Click);
            // 
            // btn2
            // 
            btn2.Location = new Point(427, 124);
            btn2.Name = "btn2";
            btn2.Size = new Size(75, 23);
            btn2.TabIndex = 1;
            btn2.Text = "No";
            btn2.UseVisualStyleBackColor = true;
            btn2.Click += new EventHandler(btn2_Click);
            // 
            // txtmessage
            // 
            txtmessage.BackColor = SystemColors.Control;
            txtmessage.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            txtmessage.ForeColor = Color.Crimson;
            txtmessage.Location = new Point(12, 12);
            txtmessage.Multiline = true;
            txtmessage.Name = "txtmessage";
            txtmessage.Size = new Size(490, 106);
            txtmessage.TabIndex = 2;
            // 
            // chkDisplay
            // 
            chkDisplay.AutoSize = true;
            chkDisplay.Location = new Point(13, 129);
            chkDisplay.Name = "chkDisplay";
            chkDisplay.Size = new Size(15, 14);
            chkDisplay.TabIndex = 3;
            chkDisplay.UseVisualStyleBackColor = true;
            chkDisplay.Visible = false;
            // 
            // FormDialog
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(514, 157);
            this.Controls.Add(chkDisplay);
            this.Controls.Add(txtmessage);
            this.Controls.Add(btn2);
            this.Controls.Add(btn1);
            this.Name = "FormDialog";
            this.Load += new EventHandler(FormDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
