/*
 * Lets a user add or edit a manual auto-insurance quote, with a carrier, a premium and a
 * description, and save it through QRFrontDoorClient. The form is built with or without an
 * existing AutoQuote. On load, that choice decides whether the carrier is picked from a combo box
 * or shown fixed in a label. The Add button sends one of the two SetQuote overloads into edit or
 * add mode, depending on the button text and the current policy id, then closes the form. Added
 * quotes are handed back to the owning FormBelmeRo, which puts them in its grid and shows a
 * notification.
 */
using CyviRix.EllaNia;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;



namespace CyviRix
{
    public class FormQuoteAuto : Form
    {
        #region Public Members

        /// <summary>
        /// Set only by the Cancel button, which hides the form rather than closing it, so a caller
        /// can still read this flag afterwards.
        /// </summary>
        public bool Cancel { get; set; }

        #endregion

        #region Private Members

        /// <summary>
        /// Owning window that receives each newly added quote, for its data grid and its
        /// notification.
        /// </summary>
        private FormBelmeRo mainForm;
        /// <summary>
        /// Quote to edit or pre-fill. When null, the Add button builds a fresh AutoQuote instead.
        /// </summary>
        private AutoQuote aq;
        /// <summary>
        /// Extra text appended, after a space, to the loaded quote's description in the Load
        /// handler.
        /// </summary>
        private string addDesc;
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblPolicyId;
        public System.Windows.Forms.ComboBox cboCarriers;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtQuoteAmount;
        internal System.Windows.Forms.Button btnAddEntry;
        internal System.Windows.Forms.Label lblCarrier;

        #endregion

        #region Constructors

        /// <summary>
        /// With no quote supplied, Load always shows the carrier combo and the Add button always
        /// goes through the parameterless SetQuote.
        /// </summary>
        public FormQuoteAuto(FormBelmeRo MainForm)
        {
            InitializeComponent();

            this.mainForm = MainForm;
        }

        /// <summary>
        /// With a quote that already has a SiteName, the carrier is fixed in lblCarrier. Otherwise
        /// the combo is still offered.
        /// </summary>
        public FormQuoteAuto(FormBelmeRo MainForm, AutoQuote AQ, string addDesc = "")
        {
            InitializeComponent();

            this.mainForm = MainForm;

            this.aq = AQ;
            this.addDesc = addDesc;
        }

        #endregion

        #region Event Handlers

        #region Button Events

        /// <summary>
        /// Picks the overload by whether a quote was passed to the constructor. The form closes
        /// after saving in either case.
        /// </summary>
        private void btnAddEntry_Click(object sender, EventArgs e)
        {
            if (this.aq == null)
            {
                SetQuote();
            }
            else
            {
                SetQuote(this.aq);
            }

            Close();
        }

        /// <summary>
        /// Edit mode needs btnAddEntry.Text changed from its designer value "Add Entry" to "Save"
        /// and a loaded policy (Id &gt; 0). In edit mode it updates the shared QRGlobals.AutoQuote.
        /// In every other case it creates a ManualEntry quote stamped with the current user, agency
        /// and UTC time.
        /// </summary>
        private void SetQuote()
        {
            if (btnAddEntry.Text == "Save" && QRGlobals.autoPolicy.Id > 0)
            {
                QRGlobals.AutoQuote.SiteName = cboCarriers.Text;
                // lblCarrier wins unless it still holds its designer placeholder "..." or is
                // empty. In that case the combo text is used.
                if (!string.IsNullOrEmpty(lblCarrier.Text) && lblCarrier.Text != "...")
                    QRGlobals.AutoQuote.SiteName = lblCarrier.Text;
                else
                    QRGlobals.AutoQuote.SiteName = cboCarriers.Text;
                // Strips currency formatting: "$1, 234.50" becomes "1 234.50" after the "$" and
                // "," removals, then "1234.50" once spaces are removed.
                QRGlobals.AutoQuote.PremiumText = txtQuoteAmount.Text.Replace("$", "").Replace(",", "").Trim().Replace(" ", "").Replace(@"\", " ");
                // Doubles each apostrophe, so "O'Neil" is stored as "O''Neil", and turns
                // backslashes into spaces.
                QRGlobals.AutoQuote.Description = txtDescription.Text.Replace("'", "''").Replace(@"\", " ");

                // Premium falls back to 0 whenever the cleaned text is empty or CF.IsNumeric
                // rejects its digits.
                if (!string.IsNullOrEmpty(QRGlobals.AutoQuote.PremiumText) && CF.IsNumeric(CF.GetNumbersOnly(QRGlobals.AutoQuote.PremiumText)))
                    QRGlobals.AutoQuote.Premium = Convert.ToDouble(QRGlobals.AutoQuote.PremiumText);
                else
                    QRGlobals.AutoQuote.Premium = 0;

                QRFrontDoorClient.EditAutoQuote(QRGlobals.agency.DatabaseName, QRGlobals.AutoQuote);
            }
            else
            {
                AutoQuote AQ = new AutoQuote
                {
                    AutoPolicy_Id = QRGlobals.autoPolicy.Id,
                    QuoteDateTime = DateTime.UtcNow,
                    ExecutionType = ExecutionType.ManualEntry,
                    User_Id = QRGlobals.User.Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    PremiumText = txtQuoteAmount.Text.Replace("$", "").Replace(",", "").Trim().Replace(" ", "").Replace(@"\", " "),
                    Description = txtDescription.Text.Replace("'", "''").Replace(@"\", " ")
                };
                if (!string.IsNullOrEmpty(lblCarrier.Text) && lblCarrier.Text != "...")
                    AQ.SiteName = lblCarrier.Text;
                else
                    AQ.SiteName = cboCarriers.Text;

                if (!string.IsNullOrEmpty(AQ.PremiumText) && CF.IsNumeric(CF.GetNumbersOnly(AQ.PremiumText)))
                    AQ.Premium = Convert.ToDouble(AQ.PremiumText);
                else
                    AQ.Premium = 0;

                QRFrontDoorClient.AddAutoQuote(QRGlobals.agency.DatabaseName, AQ);

                mainForm.AddAutoQuoteToDataGridView(AQ);

                mainForm.DisplayQuoteNotification(AQ);
            }
        }

        /// <summary>
        /// Same edit/add split as the parameterless overload, but it writes into the supplied quote
        /// and returns its Id. In add mode, that Id is the value AddAutoQuote returns.
        /// </summary>
        private int SetQuote(AutoQuote AQ)
        {
            if (btnAddEntry.Text == "Save" && QRGlobals.autoPolicy.Id > 0)
            {
                if (!string.IsNullOrEmpty(lblCarrier.Text) && lblCarrier.Text != "...")
                    AQ.SiteName = lblCarrier.Text;
                else
                    AQ.SiteName = cboCarriers.Text;
                AQ.PremiumText = txtQuoteAmount.Text.Replace("$", "").Replace(",", "").Trim().Replace(" ", "").Replace(@"\", " ");
                AQ.Description = txtDescription.Text.Replace("'", "''").Replace(@"\", " ");

                if (!string.IsNullOrEmpty(AQ.PremiumText) && CF.IsNumeric(CF.GetNumbersOnly(AQ.PremiumText)))
                    AQ.Premium = Convert.ToDouble(AQ.PremiumText);
                else
                    AQ.Premium = 0;

                QRFrontDoorClient.EditAutoQuote(QRGlobals.agency.DatabaseName, AQ);
            }
            else
            {
                if (!string.IsNullOrEmpty(lblCarrier.Text) && lblCarrier.Text != "...")
                    AQ.SiteName = lblCarrier.Text;
                else
                    AQ.SiteName = cboCarriers.Text;
                AQ.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                AQ.User_Id = QRGlobals.User.Id;
                AQ.Agency_Id = QRGlobals.agency.Agency_Id;
                AQ.AgencyUser_Id = QRGlobals.User.AgencyUser_Id;
                AQ.QuoteDateTime = DateTime.UtcNow;
                AQ.ExecutionType = ExecutionType.ManualEntry;

                AQ.PremiumText = txtQuoteAmount.Text.Replace("$", "").Replace(",", "").Trim().Replace(" ", "").Replace(@"\", " ");
                // This path also rewrites "/" as " or " and drops ";", which the parameterless
                // overload does not.
                AQ.Description = txtDescription.Text.Replace("'", "''").Replace(@"\", " ").Replace("/", " or ").Replace(";", "");

                // Unlike the other paths there is no empty-text check. The premium is parsed from
                // only the digits and decimal point that CF extracts.
                if (CF.IsNumeric(CF.GetNumbersAndDecimalOnly(AQ.PremiumText)))
                    AQ.Premium = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(AQ.PremiumText));
                else
                    AQ.Premium = 0;

                AQ.Id = QRFrontDoorClient.AddAutoQuote(QRGlobals.agency.DatabaseName, AQ);

                mainForm.AddAutoQuoteToDataGridView(AQ);

                mainForm.DisplayQuoteNotification(AQ);
            }

            return AQ.Id;
        }

        /// <summary>
        /// Hides instead of closing, and leaves the form to the caller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel = true;
            Visible = false;
        }

        #endregion

        /// <summary>
        /// Both visibility states are set here, because the designer starts the combo hidden.
        /// </summary>
        private void FormQuoteAuto_Load(object sender, EventArgs e)
        {
            if (this.aq == null || string.IsNullOrEmpty(this.aq.SiteName))
            {
                cboCarriers.Visible = true;
                // Falls back to "ALL" when the current state in QRGlobals.ho is blank.
                var workingState = !string.IsNullOrWhiteSpace(QRGlobals.ho.State) ? QRGlobals.ho.State : "ALL";
                var carriers = QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), "Auto", workingState, false);
                // The added empty entry sorts ahead of every carrier name, so the combo starts on
                // a blank choice.
                carriers.Add("");
                carriers.Sort();
                cboCarriers.DataSource = carriers;
            }
            else
            {
                cboCarriers.Visible = false;
                lblCarrier.Text = this.aq.SiteName;
            }

            // Pre-fills the amount and description only when a quote was supplied.
            if (this.aq != null)
            {
                txtQuoteAmount.Text = this.aq.Premium.ToString();
                txtDescription.Text = this.aq.Description + " " + this.addDesc;
            }
        }

        #endregion
    
    
        #region Overrides

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then defers to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this wires the Add and Cancel Click handlers and the Load handler that
        /// the flow above relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.lblPolicyId = new System.Windows.Forms.Label();
            this.cboCarriers = new System.Windows.Forms.ComboBox();
            this.btnAddEntry = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQuoteAmount = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightBlue;
            this.panel1.Controls.Add(this.lblCarrier);
            this.panel1.Controls.Add(this.lblPolicyId);
            this.panel1.Controls.Add(this.cboCarriers);
            this.panel1.Controls.Add(this.btnAddEntry);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtQuoteAmount);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(659, 86);
            this.panel1.TabIndex = 11;
            // 
            // lblCarrier
            // 
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.Location = new System.Drawing.Point(13, 30);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(16, 13);
            this.lblCarrier.TabIndex = 12;
            this.lblCarrier.Text = "...";
            // 
            // lblPolicyId
            // 
            this.lblPolicyId.AutoSize = true;
            this.lblPolicyId.Location = new System.Drawing.Point(142, 54);
            this.lblPolicyId.Name = "lblPolicyId";
            this.lblPolicyId.Size = new System.Drawing.Size(0, 13);
            this.lblPolicyId.TabIndex = 11;
            // 
            // cboCarriers
            // 
            this.cboCarriers.FormattingEnabled = true;
            this.cboCarriers.Location = new System.Drawing.Point(11, 23);
            this.cboCarriers.Name = "cboCarriers";
            this.cboCarriers.Size = new System.Drawing.Size(182, 21);
            this.cboCarriers.TabIndex = 3;
            this.cboCarriers.Visible = false;
            // 
            // btnAddEntry
            // 
            this.btnAddEntry.Location = new System.Drawing.Point(569, 49);
            this.btnAddEntry.Name = "btnAddEntry";
            this.btnAddEntry.Size = new System.Drawing.Size(75, 23);
            this.btnAddEntry.TabIndex = 8;
            this.btnAddEntry.Text = "Add Entry";
            this.btnAddEntry.UseVisualStyleBackColor = true;
            this.btnAddEntry.Click += new System.EventHandler(this.btnAddEntry_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(13, 49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel Entry";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Carrier";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(198, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Premium";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(277, 23);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(372, 20);
            this.txtDescription.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(277, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Description";
            // 
            // txtQuoteAmount
            // 
            this.txtQuoteAmount.Location = new System.Drawing.Point(199, 23);
            this.txtQuoteAmount.Name = "txtQuoteAmount";
            this.txtQuoteAmount.Size = new System.Drawing.Size(72, 20);
            this.txtQuoteAmount.TabIndex = 6;
            // 
            // FormQuoteAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(686, 109);
            this.Controls.Add(this.panel1);
            this.Name = "FormQuoteAuto";
            this.Text = "Auto Quote";
            this.Load += new System.EventHandler(this.FormQuoteAuto_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
