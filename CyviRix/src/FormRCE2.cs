/*
 * Collects an RCE amount for a site in a small top-most dialog and hands it back through QRGlobals
 * instead of a dialog result: Submit or Enter stores the text in QRGlobals.RCEValue and hides the
 * form rather than closing it. The key filter limits the box to digits and one decimal point. When
 * "Use This RCE For All Quotes" is ticked, Submit also saves the rounded value as Coverage A on
 * the server and copies it into the main form and QRGlobals.ho. Two pairs of check boxes are kept
 * mutually exclusive by their handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormRCE2 : Form
    {
        /// <summary>
        /// Items for cboSites. Load binds this list as the DataSource, so the constructor must fill
        /// it first.
        /// </summary>
        List<string> sites = new List<string>();
        FormQuoteRush mainForm = null;
        private Label label1;
        public ComboBox cboSites;
        public TextBox txtRCE;
        private Button btnSubmit;
        private Panel panel1;
        private CheckBox chkUseAllRCE;
        private CheckBox chkUseRelatedRCE;
        public CheckBox chkSetAsCoverageA;
        public CheckBox chkRCEType;
        /// <summary>
        /// Guard for the two hidden "use all" boxes. It is cleared while one handler unticks the
        /// other, so the CheckedChanged that this raises does not act a second time.
        /// </summary>
        public bool isChecked = true;
        public bool useAllRCE = false;
        public bool useAllRelatedRCE = false;
        private IContainer components = null;

        public FormRCE2(List<string> SitesList, FormQuoteRush MainForm)
        {
            InitializeComponent();
            mainForm = MainForm;
            // A single site is used as it is. Otherwise an empty first entry is put before the
            // sites, so the combo opens with no site chosen. An empty input list gives just that
            // one empty entry.
            if (SitesList.Count == 1)
            {
                sites = SitesList;
            }
            else
            {
                sites = new List<string>() { "" };
                foreach (string s in SitesList)
                    sites.Add(s);
            }
        }
        private void FormRCE2_Load(object sender, EventArgs e)
        {
            // Places the dialog 200 pixels right of and below the browser position kept in
            // QRGlobals. Focus goes to the amount box so typing starts there.
            this.Top = QRGlobals.BrowserTop + 200;
            this.Left = QRGlobals.BrowserLeft + 200;

            cboSites.DataSource = sites;

            this.ActiveControl = txtRCE;
        }

        private void btnSubmit_Click(object sender, CancelEventArgs e)
        {
        }

        private void txtRCE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter with text stores the value and hides the form, the same hand-back Submit uses,
            // but without rounding, saving Coverage A or setting CloseRCE. Because '\r' is a
            // control character, it then passes the filter below unhandled.
            if (e.KeyChar == '\r')
            {
                if (!string.IsNullOrEmpty(txtRCE.Text))
                {
                    QRGlobals.RCEValue = txtRCE.Text;
                    this.Visible = false;
                }
            }

            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
                return;

            // A '.' is accepted only while the box has no '.' yet, so "12.5" can be typed but a
            // second point is dropped. Every other key that is not a digit or control character is
            // swallowed by setting Handled.
            if ((e.KeyChar == '.') && (String.IsNullOrWhiteSpace(txtRCE.Text) || !txtRCE.Text.Contains(".")))
                return;

            e.Handled = true;
        }

        private void chkUseAllRCE_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseRelatedRCE.Checked && isChecked)
            {
                isChecked = false;
                chkUseRelatedRCE.Checked = false;
                isChecked = true;
            }
        }

        private void chkUseRelatedRCE_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseAllRCE.Checked && isChecked)
            {
                isChecked = false;
                chkUseAllRCE.Checked = false;
                isChecked = true;
            }
        }

        private void chkSetAsCoverageA_Click(object sender, EventArgs e)
        {
            // Click is raised after the box toggles, so Checked already holds the new state.
            // Setting Checked from code raises no Click, so these two handlers never trigger each
            // other.
            if (chkSetAsCoverageA.Checked) 
                chkRCEType.Checked = false;
        }

        private void chkRCEType_Click(object sender, EventArgs e)
        {
            if (chkRCEType.Checked)
                chkSetAsCoverageA.Checked = false;
        }

        private void FormRCE2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (string.IsNullOrEmpty(txtRCE.Text))
            {
                DialogResult result = MessageBox.Show("Enter the RCE Value to Continue", @"A Value Must be Entered for the RCE Value", MessageBoxButtons.OK);

                if (result == DialogResult.No)
                    e.Cancel = true;
                else
                    e.Cancel = false;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            string s = CF.RoundUpToNextWholeNumber(txtRCE.Text);
            txtRCE.Text = s;

            // Coverage A is updated only when the rounded text parses as a whole number above
            // zero. A parse failure or a failed save ends in the outer empty catch, which leaves
            // the main form and QRGlobals.ho unchanged; the RCE value is still handed back below.
            if (chkSetAsCoverageA.Checked)
            {
                try
                {
                    int cov = Convert.ToInt32(s);
                    if (cov > 0)
                    {
                        // Coverage A is saved to the server first, then applied to the main form
                        // and the in-memory policy. The RCE flag is cleared in both local places.
                        try
                        {
                            QRFrontDoor.QRFrontDoorClient.SaveCoverageA(QRGlobals.ho.Id, cov);
                        }
                        catch
                        {
                            MessageBox.Show(new Form() { TopMost = true }, "Coverage A could not be saved.", "Coverage A Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Rethrown so that the lines copying the value into the main form and
                            // the policy are skipped.
                            throw;
                        }
                        mainForm.txtCoverageA.Text = txtRCE.Text;
                        mainForm.chkRCE.Checked = false;

                        QRGlobals.ho.CoverageA = txtRCE.Text;
                        QRGlobals.ho.RCE = false;
                    }
                }
                catch
                { }
            }
            // The rounded text is what reaches QRGlobals. CloseRCE is set only on this path.
            if (!string.IsNullOrEmpty(txtRCE.Text))
            {
                QRGlobals.RCEValue = txtRCE.Text;
                QRGlobals.CloseRCE = true;
                this.Visible = false;
            }
            else
            {
                MessageBox.Show(new Form() { TopMost = true }, "Please enter RCE Amount and Click Submit ", "Missing RCE Amount", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboSites = new ComboBox();
            this.txtRCE = new TextBox();
            this.label1 = new Label();
            this.btnSubmit = new Button();
            this.panel1 = new Panel();
            this.chkRCEType = new CheckBox();
            this.chkSetAsCoverageA = new CheckBox();
            this.chkUseRelatedRCE = new CheckBox();
            this.chkUseAllRCE = new CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboSites
            // 
            this.cboSites.FormattingEnabled = true;
            this.cboSites.Location = new Point(5, 19);
            this.cboSites.Name = "cboSites";
            this.cboSites.Size = new Size(206, 21);
            this.cboSites.TabIndex = 0;
            // 
            // txtRCE
            // 
            this.txtRCE.Location = new Point(217, 20);
            this.txtRCE.Name = "txtRCE";
            this.txtRCE.Size = new Size(100, 20);
            this.txtRCE.TabIndex = 1;
            this.txtRCE.KeyPress += new KeyPressEventHandler(this.txtRCE_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select Site Name";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new Point(242, 46);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(75, 23);
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.LightSkyBlue;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkRCEType);
            this.panel1.Controls.Add(this.chkSetAsCoverageA);
            this.panel1.Controls.Add(this.chkUseRelatedRCE);
            this.panel1.Controls.Add(this.chkUseAllRCE);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Controls.Add(this.cboSites);
            this.panel1.Controls.Add(this.txtRCE);
            this.panel1.Location = new Point(20, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(333, 94);
            this.panel1.TabIndex = 4;
            // 
            // chkRCEType
            // 
            this.chkRCEType.AutoSize = true;
            this.chkRCEType.BackColor = Color.LightCyan;
            this.chkRCEType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkRCEType.ForeColor = Color.Black;
            this.chkRCEType.Location = new Point(8, 72);
            this.chkRCEType.Name = "chkRCEType";
            this.chkRCEType.Size = new Size(241, 17);
            this.chkRCEType.TabIndex = 7;
            this.chkRCEType.Text = "Use This RCE For All Same Type RCE";
            this.chkRCEType.UseVisualStyleBackColor = false;
            this.chkRCEType.Click += new EventHandler(this.chkRCEType_Click);
            // 
            // chkSetAsCoverageA
            // 
            this.chkSetAsCoverageA.AutoSize = true;
            this.chkSetAsCoverageA.BackColor = Color.LightCyan;
            this.chkSetAsCoverageA.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkSetAsCoverageA.ForeColor = Color.Black;
            this.chkSetAsCoverageA.Location = new Point(8, 51);
            this.chkSetAsCoverageA.Name = "chkSetAsCoverageA";
            this.chkSetAsCoverageA.Size = new Size(189, 17);
            this.chkSetAsCoverageA.TabIndex = 6;
            this.chkSetAsCoverageA.Text = "Use This RCE For All Quotes";
            this.chkSetAsCoverageA.UseVisualStyleBackColor = false;
            this.chkSetAsCoverageA.Click += new EventHandler(this.chkSetAsCoverageA_Click);
            // 
            // chkUseRelatedRCE
            // 
            this.chkUseRelatedRCE.AutoSize = true;
            this.chkUseRelatedRCE.Location = new Point(335, 49);
            this.chkUseRelatedRCE.Name = "chkUseRelatedRCE";
            this.chkUseRelatedRCE.Size = new Size(147, 17);
            this.chkUseRelatedRCE.TabIndex = 5;
            this.chkUseRelatedRCE.Text = "Use for ALL related RCEs";
            this.chkUseRelatedRCE.UseVisualStyleBackColor = true;
            this.chkUseRelatedRCE.Visible = false;
            this.chkUseRelatedRCE.CheckedChanged += new EventHandler(this.chkUseRelatedRCE_CheckedChanged);
            // 
            // chkUseAllRCE
            // 
            this.chkUseAllRCE.AutoSize = true;
            this.chkUseAllRCE.Location = new Point(335, 26);
            this.chkUseAllRCE.Name = "chkUseAllRCE";
            this.chkUseAllRCE.Size = new Size(112, 17);
            this.chkUseAllRCE.TabIndex = 4;
            this.chkUseAllRCE.Text = "Use for ALL RCEs";
            this.chkUseAllRCE.UseVisualStyleBackColor = true;
            this.chkUseAllRCE.Visible = false;
            this.chkUseAllRCE.CheckedChanged += new EventHandler(this.chkUseAllRCE_CheckedChanged);
            // 
            // FormRCE2
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.DeepSkyBlue;
            this.ClientSize = new Size(373, 124);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRCE2";
            this.Text = "Enter RCE";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.FormRCE2_FormClosing);
            this.Load += new EventHandler(this.FormRCE2_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
