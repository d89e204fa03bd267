/*
 * Shows a small always-on-top dialog where the user confirms a carrier quote, edits its
 * description, and saves it. The caller supplies one of three things: coverage strings for a new
 * property quote, an existing PropertyQuote, or a FloodQuote. The caller fills the public labels
 * before the dialog is shown. Add Entry cleans the text, parses the premium, stores the quote
 * through QRFrontDoorClient, and adds it to the main form's grid. Cancel closes without saving.
 */
using CyviRix.EllaNia;

using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public class formQuote : Form
    {
        /// <summary>
        /// Receives the saved quote so its grid and notifications stay in sync with this dialog.
        /// </summary>
        private FormBelmeRo mainForm;
        private PropertyQuote pq;
        private FloodQuote fq;

        private string coverageA;
        private string coverageC;

        private Label lblCarrier;
        private System.Windows.Forms.Label lblPremium;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Button btnAddEntry;
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblCarrierName;
        public System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlQuoteInfo;

        public Label lblPolicyId;
        public Label lblPremiumText;
        private Label label1;

        /// <summary>
        /// Every public constructor chains here, so controls exist before any field is set.
        /// </summary>
        private formQuote(FormBelmeRo MainForm)
        {
            this.InitializeComponent();
            mainForm = MainForm;
        }

        /// <summary>
        /// Leaves pq and fq null, so Add Entry builds a new PropertyQuote from these two coverage
        /// values.
        /// </summary>
        public formQuote(FormBelmeRo MainForm, string CoverageA, string CoverageC) : this(MainForm)
        {
            coverageA = CoverageA;
            coverageC = CoverageC;
        }

        public formQuote(FormBelmeRo MainForm, PropertyQuote PQ) : this(MainForm)
        {
            pq = PQ;
        }

        public formQuote(FormBelmeRo MainForm, FloodQuote FQ) : this(MainForm)
        {
            fq = FQ;
        }


        /// <summary>
        /// A flood quote takes priority over a property quote. Close runs only after the save
        /// returns, so an exception leaves the dialog open.
        /// </summary>
        private void btnAddEntry_Click(object sender, EventArgs e)
        {
            if (fq != null)
                SetQuoteFlood(fq);
            else
            {
                if (pq == null)
                    SetQuote();
                else
                    SetQuote(pq);
            }

            Close();
        }

        private int SetQuote()
        {
            // With multi-user or submitter credentials and a selected agent, the quote is
            // attributed to that agent's agency user, looked up by email; otherwise it goes to the
            // signed-in user.
            int userId;

            if ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !String.IsNullOrWhiteSpace(QRGlobals.SelectedAgent))
                userId = QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent).Id;
            else
                userId = QRGlobals.User.Id;

            // The description is cleaned before storage: O'Neil becomes O''Neil, A/B becomes "A or
            // B", a backslash becomes a space, and semicolons are dropped.
            PropertyQuote pq = new PropertyQuote
            {
                Property_Id = QRGlobals.ho.Id,
                SiteName = lblCarrierName.Text,
                User_Id = userId,
                CoverageA = coverageA,
                CoverageC = coverageC,
                PremiumText = CF.GetNumbersAndDecimalOnly(lblPremiumText.Text),
                Description = txtDescription.Text.Replace("'", "''").Replace("\\", " ").Replace("/", " or ").Replace(";", ""),
                PolicyId = lblPolicyId.Text,
                QuoteDateTime = DateTime.UtcNow,
                HaveWindMit = QRGlobals.ho.HaveWindMitForm
            };

            // Non-numeric premium text falls back to 0, which also keeps the quote out of the
            // global list below.
            if (CF.IsNumeric(CF.GetNumbersAndDecimalOnly(pq.PremiumText)))
                pq.Premium = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(pq.PremiumText));
            else
                pq.Premium = 0;

            // The id returned by the store is written back before the quote reaches the grid, so
            // the grid row carries it.
            pq.Id = QRFrontDoorClient.AddPropertyQuote(QRGlobals.agency.DatabaseName, pq);

            if (pq.Premium > 0)
                QRFrontDoorClient.AddToGlobalPropertyQuotes(QRGlobals.ho, pq);

            mainForm.AddPropertyQuoteToDataGridView(pq);

            return pq.Id;
        }

        /// <summary>
        /// Works like SetQuote() but updates the caller's object in place, keeping its carrier and
        /// coverage fields and adding non-ASCII removal on the description.
        /// </summary>
        private int SetQuote(PropertyQuote PQ)
        {
            PQ.Property_Id = QRGlobals.ho.Id;

            int userId;

            if ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !String.IsNullOrWhiteSpace(QRGlobals.SelectedAgent))
                userId = QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent).Id;
            else
                userId = QRGlobals.User.Id;

            PQ.User_Id = userId;

            PQ.QuoteDateTime = DateTime.UtcNow;
            PQ.PremiumText = CF.GetNumbersAndDecimalOnly(lblPremiumText.Text);
            PQ.Description = CF.RemoveNonASCIICharacters(txtDescription.Text.Replace("'", "''").Replace("\\", " ").Replace("/", " or ").Replace(";", ""));

            if (CF.IsNumeric(CF.GetNumbersAndDecimalOnly(PQ.PremiumText)))
                PQ.Premium = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(PQ.PremiumText));
            else
                PQ.Premium = 0;

            PQ.Id = QRFrontDoorClient.AddPropertyQuote(QRGlobals.agency.DatabaseName, PQ);

            if (PQ.Premium > 0)
                QRFrontDoorClient.AddToGlobalPropertyQuotes(QRGlobals.ho, PQ);

            mainForm.AddPropertyQuoteToDataGridView(PQ);

            return PQ.Id;
        }

        /// <summary>
        /// Stamps the flood quote with the current client, property, user, and agency, and marks it
        /// as a manual entry. Unlike property quotes, it is never added to the global list; a
        /// notification is shown instead.
        /// </summary>
        private int SetQuoteFlood(FloodQuote FQ)
        {
            FQ.Lead_Id = QRGlobals.client.Id;
            FQ.PropertyId = QRGlobals.ho.Id;
            FQ.User_Id = QRGlobals.User.Id;
            FQ.Agency_Id = QRGlobals.agency.Agency_Id;
            FQ.AgencyUser_Id = QRGlobals.User.AgencyUser_Id;
            FQ.ExecutionType = ExecutionType.ManualEntry;

            FQ.QuoteDateTime = DateTime.UtcNow;
            FQ.PremiumText = CF.GetNumbersAndDecimalOnly(lblPremiumText.Text);
            FQ.Description = CF.RemoveNonASCIICharacters(txtDescription.Text.Replace("'", "''").Replace("\\", " ").Replace("/", " or ").Replace(";", ""));

            if (CF.IsNumeric(CF.GetNumbersAndDecimalOnly(FQ.PremiumText)))
                FQ.Premium = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(FQ.PremiumText));
            else
                FQ.Premium = 0;

            FQ.Id = QRFrontDoorClient.AddFloodQuote(QRGlobals.agency.DatabaseName, FQ);

            mainForm.AddFloodQuoteToDataGridView(FQ);
            mainForm.DisplayQuoteNotification(FQ);

            return FQ.Id;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// For property quotes, the form-type abbreviation is prefixed once: text that already
        /// contains it, or DP3C, is left unchanged.
        /// </summary>
        private void formQuote_Load(object sender, EventArgs e)
        {
            if (fq == null)
            {
                var formPrefix = HO.GetFormTypeAbbreviation(QRGlobals.ho.FormType);
                if (!this.txtDescription.Text.Contains(formPrefix) && !this.txtDescription.Text.Contains("DP3C"))
                    this.txtDescription.Text = formPrefix + ": " + this.txtDescription.Text;
            }

            // An empty premium label is shown as 0 instead of blank.
            if (string.IsNullOrWhiteSpace(lblPremiumText.Text))
                lblPremiumText.Text = "0";

            // Puts the caret at the start with nothing selected, so typing does not overwrite the
            // prefilled text.
            txtDescription.Select(0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires both button clicks and the Load handler; TopMost keeps the
        /// dialog above the main window. lblPolicyId is hidden and sized zero, so it only carries
        /// data.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCarrier = new System.Windows.Forms.Label();
            this.lblPremium = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCarrierName = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnAddEntry = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlQuoteInfo = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPremiumText = new System.Windows.Forms.Label();
            this.lblPolicyId = new System.Windows.Forms.Label();
            this.pnlQuoteInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCarrier
            // 
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarrier.Location = new System.Drawing.Point(10, 7);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(44, 13);
            this.lblCarrier.TabIndex = 1;
            this.lblCarrier.Text = "Carrier";
            // 
            // lblPremium
            // 
            this.lblPremium.AutoSize = true;
            this.lblPremium.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPremium.Location = new System.Drawing.Point(132, 7);
            this.lblPremium.Name = "lblPremium";
            this.lblPremium.Size = new System.Drawing.Size(54, 13);
            this.lblPremium.TabIndex = 2;
            this.lblPremium.Text = "Premium";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(208, 7);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(71, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description";
            // 
            // lblCarrierName
            // 
            this.lblCarrierName.AutoSize = true;
            this.lblCarrierName.Location = new System.Drawing.Point(10, 26);
            this.lblCarrierName.Name = "lblCarrierName";
            this.lblCarrierName.Size = new System.Drawing.Size(68, 13);
            this.lblCarrierName.TabIndex = 5;
            this.lblCarrierName.Text = "Carrier Name";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(211, 23);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtDescription.Size = new System.Drawing.Size(372, 20);
            this.txtDescription.TabIndex = 7;
            // 
            // btnAddEntry
            // 
            this.btnAddEntry.Location = new System.Drawing.Point(508, 60);
            this.btnAddEntry.Name = "btnAddEntry";
            this.btnAddEntry.Size = new System.Drawing.Size(75, 23);
            this.btnAddEntry.TabIndex = 8;
            this.btnAddEntry.Text = "Add Entry";
            this.btnAddEntry.UseVisualStyleBackColor = true;
            this.btnAddEntry.Click += new System.EventHandler(this.btnAddEntry_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(10, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlQuoteInfo
            // 
            this.pnlQuoteInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlQuoteInfo.Controls.Add(this.label1);
            this.pnlQuoteInfo.Controls.Add(this.lblPremiumText);
            this.pnlQuoteInfo.Controls.Add(this.lblPolicyId);
            this.pnlQuoteInfo.Controls.Add(this.btnAddEntry);
            this.pnlQuoteInfo.Controls.Add(this.btnCancel);
            this.pnlQuoteInfo.Controls.Add(this.lblCarrier);
            this.pnlQuoteInfo.Controls.Add(this.lblPremium);
            this.pnlQuoteInfo.Controls.Add(this.txtDescription);
            this.pnlQuoteInfo.Controls.Add(this.lblDescription);
            this.pnlQuoteInfo.Controls.Add(this.lblCarrierName);
            this.pnlQuoteInfo.Location = new System.Drawing.Point(16, 15);
            this.pnlQuoteInfo.Name = "pnlQuoteInfo";
            this.pnlQuoteInfo.Size = new System.Drawing.Size(594, 90);
            this.pnlQuoteInfo.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(142, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(329, 26);
            this.label1.TabIndex = 13;
            this.label1.Text = "To adjust premium, either click \'Cancel\' and update premium on site, \r\nor click \'A" +
    "dd Entry\' and edit in BelmeRo.";
            // 
            // lblPremiumText
            // 
            this.lblPremiumText.AutoSize = true;
            this.lblPremiumText.Location = new System.Drawing.Point(132, 26);
            this.lblPremiumText.Name = "lblPremiumText";
            this.lblPremiumText.Size = new System.Drawing.Size(68, 13);
            this.lblPremiumText.TabIndex = 12;
            this.lblPremiumText.Text = "PremiumText";
            // 
            // lblPolicyId
            // 
            this.lblPolicyId.AutoSize = true;
            this.lblPolicyId.Location = new System.Drawing.Point(142, 54);
            this.lblPolicyId.Name = "lblPolicyId";
            this.lblPolicyId.Size = new System.Drawing.Size(0, 13);
            this.lblPolicyId.TabIndex = 11;
            this.lblPolicyId.Visible = false;
            // 
            // formQuote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(624, 117);
            this.Controls.Add(this.pnlQuoteInfo);
            this.Name = "formQuote";
            this.Text = "Quote Information";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.formQuote_Load);
            this.pnlQuoteInfo.ResumeLayout(false);
            this.pnlQuoteInfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
