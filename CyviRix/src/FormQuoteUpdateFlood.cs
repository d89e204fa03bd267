/*
 * A dialog for adding or editing one flood insurance quote by hand. It works either on a quote
 * passed in by the caller or on a new quote built from the current user, agency, client and
 * property. On load it fills the carrier picker, or shows a fixed carrier label, and copies the
 * quote's values into the text boxes. Saving copies the boxes back into the quote and then either
 * updates the stored quote or adds it and pushes it to the main form's grid and notification.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormQuoteUpdateFlood : Form
    {
        /// <summary>
        /// Main form that receives a newly added quote so its flood grid and notification can show
        /// it.
        /// </summary>
        FormBelmeRo mainForm;
        /// <summary>
        /// The quote being edited; the form writes into this same object, so a caller that passed
        /// it in sees the changes.
        /// </summary>
        FloodQuote fq;

        private Panel panel1;
        private Label lblCoverageMsg;
        private Panel pnlCoverages;
        public ComboBox cboFloodDeductible;
        private Label lblFloodDeductible;
        private Label lblContentsCoverage;
        public TextBox txtBuildingCoverage;
        private Label lblBuildingCoverage;
        public Label lblPolicyId;
        private Button btnAddEntry;
        private Button btnCancel;
        private Label label2;
        private Label label3;
        public TextBox txtDescription;
        private Label label4;
        public TextBox txtQuoteAmount;
        public TextBox txtContentsCoverage;
        public ComboBox cboCarrier;
        private Label lblCarrier;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Edit path: the caller's quote is used as is and is read into the controls on load.
        /// </summary>
        public FormQuoteUpdateFlood(FormBelmeRo MainForm, FloodQuote FQ)
        {
            InitializeComponent();

            mainForm = MainForm;
            fq = FQ;
        }

        public FormQuoteUpdateFlood(FormBelmeRo MainForm)
        {
            InitializeComponent();

            mainForm = MainForm;
            // Manual-entry path: the quote is prefilled from the global session data, and no Id is
            // set here, so saving it normally goes through the add branch.
            fq = new FloodQuote
            {
                User_Id = QRGlobals.User.Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                Lead_Id = QRGlobals.client.Id,
                PropertyId = QRGlobals.ho.Id,
                ExecutionType = ExecutionType.ManualEntry,
                Premium = 0.00
            };
        }

        private void BtnAddEntry_Click(object sender, EventArgs e)
        {
            // Save runs before Close, so the quote is written out before the form goes away.
            SetQuoteFlood();
            Close();
        }

        private void SetQuoteFlood()
        {
            fq.SiteName = cboCarrier.Text;
            fq.CoverageA = txtBuildingCoverage.Text;
            fq.CoverageC = txtContentsCoverage.Text;
            fq.FloodDeductible = cboFloodDeductible.Text;
            // Strips currency formatting so the text can parse; for example " $1,250.50 " becomes
            // "1250.50" after the "$" and "," removals and Trim.
            fq.PremiumText = txtQuoteAmount.Text.Replace("$", "").Replace(",", "").Trim().Replace(" ", "").Replace("\\", " ");
            // Doubles each apostrophe, so "O'Neil" is stored as "O''Neil".
            fq.Description = txtDescription.Text.Replace("'", "''").Replace("\\", " ");
            fq.PolicyId = lblPolicyId.Text;

            // The premium falls back to 0.00 when the cleaned text is empty or is not numeric
            // after filtering it to digits and decimal points.
            if (!string.IsNullOrEmpty(fq.PremiumText) && CF.IsNumeric(CF.GetNumbersAndDecimalOnly(fq.PremiumText)))
                fq.Premium = Convert.ToDouble(fq.PremiumText);
            else
                fq.Premium = 0.00;

            // The designer sets this button's text to "Save Entry", so in this form the choice
            // turns on whether the quote already has a positive Id.
            if (btnAddEntry.Text == "Save Entry" && fq.Id > 0)
            {
                QRFrontDoor.QRFrontDoorClient.UpdateFloodQuote(QRGlobals.agency.DatabaseName, fq);
            }
            else
            {
                // Only new quotes are stamped, with the current UTC time and an effective date
                // formatted as MM/dd/yyyy.
                fq.QuoteDateTime = DateTime.UtcNow;
                fq.EffectiveDate = DateTime.UtcNow.ToString("MM/dd/yyyy");

                int quoteId = QRFrontDoor.QRFrontDoorClient.AddFloodQuote(QRGlobals.agency.DatabaseName, fq);

                //Update the Flood column quote grid and drop down visual queue when entering flood quote manually
                mainForm.AddFloodQuoteToDataGridView(fq);
                mainForm.DisplayQuoteNotification(fq);
            }
        }


        /// <summary>
        /// Only allows numeric entry
        /// </summary>
        private void txtQuoteAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, '.', and control keys such as Backspace pass through; letters, whitespace,
            // symbols such as '$', and other punctuation such as ',' are rejected.
            if (!char.IsLetter(e.KeyChar) && !char.IsSymbol(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar) &&       //Letters and spaces          
              !(char.IsPunctuation(e.KeyChar) && e.KeyChar != '.'))                                             //Puntuation except fullstop
                e.Handled = false;     //Accepts valid chars
            else
                e.Handled = true;      //Rejects invalid chars
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel only hides the form; nothing is saved, and the quote object keeps whatever
            // values it had.
            this.Visible = false;
        }

        private void FormQuoteUpdateFlood_Load(object sender, EventArgs e)
        {
            //When launching flood quote manually, load in the flood carriers combo
            //When launching from notifications, we already have the name
            if (fq == null || string.IsNullOrEmpty(fq.SiteName))
            {
                cboCarrier.Visible = true;
                lblCarrier.Visible = false;

                // Uses the property's state when it has one, otherwise "ALL".
                var state = !string.IsNullOrWhiteSpace(QRGlobals.ho.State) ? QRGlobals.ho.State : "ALL";

                var flood_carriers = QRFrontDoor.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), "Flood", state, false);
                // The blank entry sorts ahead of every carrier name, so the list starts with an
                // empty choice.
                flood_carriers.Add("");
                flood_carriers.Sort();

                cboCarrier.DataSource = flood_carriers;
            }
            else
            {
                cboCarrier.Visible = false;
                lblCarrier.Text = fq.SiteName;
            }

            if (fq != null)
            {
                txtDescription.Text = fq.Description;
                // A new manual quote has Premium 0.00, so this box starts as "0".
                txtQuoteAmount.Text = fq.Premium.ToString();
                txtBuildingCoverage.Text = fq.CoverageA;
                txtContentsCoverage.Text = fq.CoverageC;
                cboFloodDeductible.Text = fq.FloodDeductible;
            }
        }

        #region Designer Generated
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on an explicit dispose, and not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboCarrier = new System.Windows.Forms.ComboBox();
            this.lblCoverageMsg = new System.Windows.Forms.Label();
            this.pnlCoverages = new System.Windows.Forms.Panel();
            this.cboFloodDeductible = new System.Windows.Forms.ComboBox();
            this.lblFloodDeductible = new System.Windows.Forms.Label();
            this.txtContentsCoverage = new System.Windows.Forms.TextBox();
            this.lblContentsCoverage = new System.Windows.Forms.Label();
            this.txtBuildingCoverage = new System.Windows.Forms.TextBox();
            this.lblBuildingCoverage = new System.Windows.Forms.Label();
            this.lblPolicyId = new System.Windows.Forms.Label();
            this.btnAddEntry = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQuoteAmount = new System.Windows.Forms.TextBox();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlCoverages.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel1.Controls.Add(this.lblCarrier);
            this.panel1.Controls.Add(this.cboCarrier);
            this.panel1.Controls.Add(this.lblCoverageMsg);
            this.panel1.Controls.Add(this.pnlCoverages);
            this.panel1.Controls.Add(this.lblPolicyId);
            this.panel1.Controls.Add(this.btnAddEntry);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtQuoteAmount);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(659, 127);
            this.panel1.TabIndex = 11;
            // 
            // cboCarrier
            // 
            this.cboCarrier.FormattingEnabled = true;
            this.cboCarrier.Items.AddRange(new object[] {
            "$500",
            "$1,000",
            "$1,250",
            "$1,500",
            "$2,000",
            "$2,500",
            "$3,000",
            "$3,500",
            "$4,000",
            "$4,500",
            "$5,000"});
            this.cboCarrier.Location = new System.Drawing.Point(11, 21);
            this.cboCarrier.Name = "cboCarrier";
            this.cboCarrier.Size = new System.Drawing.Size(150, 21);
            this.cboCarrier.TabIndex = 14;
            // 
            // lblCoverageMsg
            // 
            this.lblCoverageMsg.AutoSize = true;
            this.lblCoverageMsg.Location = new System.Drawing.Point(142, 103);
            this.lblCoverageMsg.Name = "lblCoverageMsg";
            this.lblCoverageMsg.Size = new System.Drawing.Size(358, 13);
            this.lblCoverageMsg.TabIndex = 10;
            this.lblCoverageMsg.Text = "Note:  Changes to Coverages / Deductibles will be used on print form only.";
            // 
            // pnlCoverages
            // 
            this.pnlCoverages.Controls.Add(this.cboFloodDeductible);
            this.pnlCoverages.Controls.Add(this.lblFloodDeductible);
            this.pnlCoverages.Controls.Add(this.txtContentsCoverage);
            this.pnlCoverages.Controls.Add(this.lblContentsCoverage);
            this.pnlCoverages.Controls.Add(this.txtBuildingCoverage);
            this.pnlCoverages.Controls.Add(this.lblBuildingCoverage);
            this.pnlCoverages.Location = new System.Drawing.Point(11, 50);
            this.pnlCoverages.Name = "pnlCoverages";
            this.pnlCoverages.Size = new System.Drawing.Size(638, 41);
            this.pnlCoverages.TabIndex = 7;
            // 
            // cboFloodDeductible
            // 
            this.cboFloodDeductible.FormattingEnabled = true;
            this.cboFloodDeductible.Items.AddRange(new object[] {
            "$500",
            "$1,000",
            "$1,250",
            "$1,500",
            "$2,000",
            "$2,500",
            "$3,000",
            "$3,500",
            "$4,000",
            "$4,500",
            "$5,000"});
            this.cboFloodDeductible.Location = new System.Drawing.Point(512, 4);
            this.cboFloodDeductible.Name = "cboFloodDeductible";
            this.cboFloodDeductible.Size = new System.Drawing.Size(96, 21);
            this.cboFloodDeductible.TabIndex = 13;
            // 
            // lblFloodDeductible
            // 
            this.lblFloodDeductible.AutoSize = true;
            this.lblFloodDeductible.Location = new System.Drawing.Point(420, 9);
            this.lblFloodDeductible.Name = "lblFloodDeductible";
            this.lblFloodDeductible.Size = new System.Drawing.Size(90, 13);
            this.lblFloodDeductible.TabIndex = 12;
            this.lblFloodDeductible.Text = "Flood Deductible:";
            // 
            // txtContentsCoverage
            // 
            this.txtContentsCoverage.Location = new System.Drawing.Point(314, 6);
            this.txtContentsCoverage.Name = "txtContentsCoverage";
            this.txtContentsCoverage.Size = new System.Drawing.Size(100, 20);
            this.txtContentsCoverage.TabIndex = 3;
            // 
            // lblContentsCoverage
            // 
            this.lblContentsCoverage.AutoSize = true;
            this.lblContentsCoverage.Location = new System.Drawing.Point(211, 9);
            this.lblContentsCoverage.Name = "lblContentsCoverage";
            this.lblContentsCoverage.Size = new System.Drawing.Size(101, 13);
            this.lblContentsCoverage.TabIndex = 2;
            this.lblContentsCoverage.Text = "Contents Coverage:";
            // 
            // txtBuildingCoverage
            // 
            this.txtBuildingCoverage.Location = new System.Drawing.Point(105, 6);
            this.txtBuildingCoverage.Name = "txtBuildingCoverage";
            this.txtBuildingCoverage.Size = new System.Drawing.Size(100, 20);
            this.txtBuildingCoverage.TabIndex = 1;
            // 
            // lblBuildingCoverage
            // 
            this.lblBuildingCoverage.AutoSize = true;
            this.lblBuildingCoverage.Location = new System.Drawing.Point(3, 9);
            this.lblBuildingCoverage.Name = "lblBuildingCoverage";
            this.lblBuildingCoverage.Size = new System.Drawing.Size(96, 13);
            this.lblBuildingCoverage.TabIndex = 0;
            this.lblBuildingCoverage.Text = "Building Coverage:";
            // 
            // lblPolicyId
            // 
            this.lblPolicyId.AutoSize = true;
            this.lblPolicyId.Location = new System.Drawing.Point(142, 54);
            this.lblPolicyId.Name = "lblPolicyId";
            this.lblPolicyId.Size = new System.Drawing.Size(0, 13);
            this.lblPolicyId.TabIndex = 8;
            this.lblPolicyId.Visible = false;
            // 
            // btnAddEntry
            // 
            this.btnAddEntry.Location = new System.Drawing.Point(574, 98);
            this.btnAddEntry.Name = "btnAddEntry";
            this.btnAddEntry.Size = new System.Drawing.Size(75, 23);
            this.btnAddEntry.TabIndex = 11;
            this.btnAddEntry.Text = "Save Entry";
            this.btnAddEntry.UseVisualStyleBackColor = true;
            this.btnAddEntry.Click += new System.EventHandler(this.BtnAddEntry_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(11, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel Entry";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Carrier";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(179, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Premium";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(251, 22);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtDescription.Size = new System.Drawing.Size(398, 20);
            this.txtDescription.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(263, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Description";
            // 
            // txtQuoteAmount
            // 
            this.txtQuoteAmount.Location = new System.Drawing.Point(173, 23);
            this.txtQuoteAmount.Name = "txtQuoteAmount";
            this.txtQuoteAmount.Size = new System.Drawing.Size(72, 20);
            this.txtQuoteAmount.TabIndex = 5;
            this.txtQuoteAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuoteAmount_KeyPress);
            // 
            // lblCarrier
            // 
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.Location = new System.Drawing.Point(14, 26);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(65, 13);
            this.lblCarrier.TabIndex = 15;
            this.lblCarrier.Text = "carrier name";
            // 
            // FormQuoteUpdateFlood
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(682, 151);
            this.Controls.Add(this.panel1);
            this.Name = "FormQuoteUpdateFlood";
            this.Text = "FormQuoteUpdateFlood";
            this.Load += new System.EventHandler(this.FormQuoteUpdateFlood_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlCoverages.ResumeLayout(false);
            this.pnlCoverages.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
