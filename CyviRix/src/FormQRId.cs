/*
 * Asks for the agency QR id and checks it in two stages: first the format ("QR" followed by a
 * numeric part), then a server lookup. A valid id is stored uppercased in QRGlobals.agency.QRId
 * and as Login/QRId in the login settings file, and the form closes. Each failed lookup raises a
 * counter saved as Login/lockOutCount. Once that counter is above 3, the field and button are
 * disabled, both right away and on every later load. Grey placeholder text is handled by tracking
 * the text box's colour.
 */
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormQRId : Form
    {
        private Button btnQRIdSubmit;
        private Label label1;
        public TextBox txtQRId;       
        private IContainer components = null;

        public FormQRId()
        {
            InitializeComponent();                   
        }     
        
        /// <summary>
        /// Loaded from the settings file on load and written back after each failed lookup. A
        /// successful submit leaves it unchanged.
        /// </summary>
        private int badIdCount { get; set; }

        private void btnQRIdSubmit_Click(object sender, EventArgs e)
        {
            bool validId = false;
            
            // Needs more than two characters, "QR" in any case at the start, and a rest that
            // IsNumeric accepts. For example, "qr123" passes and is stored as "QR123", while "QR"
            // alone fails the length test. Format errors do not count toward the lockout.
            if (txtQRId.Text.Length > 2 && txtQRId.Text.ToUpper().Substring(0, 2) == "QR"
                && CyviRix.CommonFunctions.IsNumeric(txtQRId.Text.Remove(0,2)))
            {
                try
                {
                    // An exception or a null AgencyName both count as an invalid id.
                    Agency agency = QRFrontDoorClient.GetAgencyByQRId(txtQRId.Text.ToUpper());
                    if (agency.AgencyName != null)
                        validId = true;
                }
                catch
                {

                }

                if (validId)
                {
                    QRGlobals.agency.QRId = txtQRId.Text.ToUpper();
                    XMLClass.SetNodeValue(QRGlobals.LoginSettingsFile, "Login/QRId", QRGlobals.agency.QRId);
                    this.Close();
                }
                else
                {
                    // With three earlier failures saved, this failure makes the count 4, which
                    // skips the warning and locks the form.
                    badIdCount++;
                    XMLClass.SetNodeValue(QRGlobals.LoginSettingsFile, "Login/lockOutCount", badIdCount.ToString());

                    if (badIdCount <= 3)
                    {
                        MessageBox.Show(this, "The QRID entered was invalid." + Environment.NewLine +"Please double check your ID and try again.", "Invalid ID!",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }

                    if (badIdCount > 3)
                    {
                        string lockedMessage = "Due to multiple failed attempts to set your QRID and security safegaurds, you have been locked out of BelmeRo on this device." + Environment.NewLine + "Please contact BelmeRo Support at " + QRGlobals.SupportNumber + " to verify your identity and receive assistance with setting your QRID.";
                        label1.Text = lockedMessage;
                        txtQRId.Enabled = false;
                        btnQRIdSubmit.Enabled = false;
                        MessageBox.Show(this, lockedMessage, "Invalid ID!",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "The QRID entered was not in a valid format." + Environment.NewLine + "Your QRID will be a string of numbers preceeds by 'QR'." + Environment.NewLine + Environment.NewLine + "Example: QR0123456789" + Environment.NewLine + Environment.NewLine + "Please check the format of your QRID and try again.", "Invalid ID Format!",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);                
            }
        }       

        private void FormQRId_Load(object sender, EventArgs e)
        {
            // Reading the saved count makes the lockout carry over to later openings of the form.
            badIdCount = CyviRix.CommonFunctions.ConvertStringToInteger(XMLClass.GetNodeValue(QRGlobals.LoginSettingsFile, "Login", "lockOutCount"));
            if (badIdCount <= 3)
            {
                label1.Text = "Enter your registered BelmeRo Agency Id below." + Environment.NewLine + "Call BelmeRo Support at " + QRGlobals.SupportNumber + " for assistance.";
                // Pre-fills the current id so it can be confirmed or edited.
                if (!string.IsNullOrWhiteSpace(QRGlobals.agency.QRId))
                    txtQRId.Text = QRGlobals.agency.QRId;
            }
            
            if (badIdCount > 3)
            {
                label1.Text = "Due to multiple failed attempts to set your QRID and security safegaurds, you have been locked out of BelmeRo on this device." + Environment.NewLine + "Please contact BelmeRo Support at " + QRGlobals.SupportNumber +  " to verify your identity and receive assistance with setting your QRID.";
                txtQRId.Enabled = false;
                btnQRIdSubmit.Enabled = false;
            }

            //Placeholder Text
            if (string.IsNullOrWhiteSpace(txtQRId.Text))
            {
                // The grey colour is what marks the placeholder. txtQRId_Enter relies on it to
                // decide whether to clear the text.
                txtQRId.ForeColor = System.Drawing.Color.DimGray;
                txtQRId.Text = "QR##########";
            }
        }

        private void txtQRId_Enter(object sender, EventArgs e)
        {
            // The first time the box gets focus it clears the placeholder and turns the text
            // black. After that, text the user typed is kept on later visits.
            if (txtQRId.ForeColor != System.Drawing.Color.Black)
            {
                txtQRId.ForeColor = System.Drawing.Color.Black;
                txtQRId.Text = "";
            }
        }

        private void txtQRId_Leave(object sender, EventArgs e)
        {
            // A box left blank gets the grey placeholder back.
            if (string.IsNullOrWhiteSpace(txtQRId.Text))
            {
                txtQRId.ForeColor = System.Drawing.Color.DimGray;
                txtQRId.Text = "QR##########";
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

        /// <summary>
        /// The text box starts grey with the same placeholder text that Load and Leave use. label1
        /// gets its real text in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnQRIdSubmit = new Button();
            this.txtQRId = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // btnQRIdSubmit
            // 
            this.btnQRIdSubmit.Location = new System.Drawing.Point(232, 109);
            this.btnQRIdSubmit.Name = "btnQRIdSubmit";
            this.btnQRIdSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnQRIdSubmit.TabIndex = 0;
            this.btnQRIdSubmit.Text = "Submit";
            this.btnQRIdSubmit.UseVisualStyleBackColor = true;
            this.btnQRIdSubmit.Click += new EventHandler(this.btnQRIdSubmit_Click);
            // 
            // txtQRId
            // 
            this.txtQRId.BackColor = System.Drawing.Color.White;
            this.txtQRId.ForeColor = System.Drawing.Color.DimGray;
            this.txtQRId.Location = new System.Drawing.Point(15, 83);
            this.txtQRId.Name = "txtQRId";
            this.txtQRId.Size = new System.Drawing.Size(292, 20);
            this.txtQRId.TabIndex = 1;
            this.txtQRId.Text = "QR##########";
            this.txtQRId.Enter += new EventHandler(this.txtQRId_Enter);
            this.txtQRId.Leave += new EventHandler(this.txtQRId_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 55);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            // 
            // FormQRId
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(319, 144);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtQRId);
            this.Controls.Add(this.btnQRIdSubmit);
            this.Name = "FormQRId";
            this.Text = "Agency BelmeRo Id";
            this.TopMost = true;
            this.Load += new EventHandler(this.FormQRId_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
