namespace CyviRix
{
    partial class FormPropertyQuote
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblCarrier = new System.Windows.Forms.Label();
            this.cboCarriers = new System.Windows.Forms.ComboBox();
            this.lblQuoteAmount = new System.Windows.Forms.Label();
            this.txtQuoteAmount = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAddEntry = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCarrier
            // 
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.Location = new System.Drawing.Point(12, 15);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(120, 20);
            this.lblCarrier.TabIndex = 0;
            this.lblCarrier.Text = "Carrier:";
            // 
            // cboCarriers
            // 
            this.cboCarriers.Location = new System.Drawing.Point(140, 12);
            this.cboCarriers.Name = "cboCarriers";
            this.cboCarriers.Size = new System.Drawing.Size(282, 28);
            this.cboCarriers.TabIndex = 1;
            this.cboCarriers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblQuoteAmount
            // 
            this.lblQuoteAmount.AutoSize = true;
            this.lblQuoteAmount.Location = new System.Drawing.Point(12, 55);
            this.lblQuoteAmount.Name = "lblQuoteAmount";
            this.lblQuoteAmount.Size = new System.Drawing.Size(120, 20);
            this.lblQuoteAmount.TabIndex = 2;
            this.lblQuoteAmount.Text = "Premium:";
            // 
            // txtQuoteAmount
            // 
            this.txtQuoteAmount.Location = new System.Drawing.Point(140, 52);
            this.txtQuoteAmount.Name = "txtQuoteAmount";
            this.txtQuoteAmount.Size = new System.Drawing.Size(150, 26);
            this.txtQuoteAmount.TabIndex = 3;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 92);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(120, 20);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(140, 89);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(282, 70);
            this.txtDescription.TabIndex = 5;
            this.txtDescription.Multiline = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAddEntry
            // 
            this.btnAddEntry.Location = new System.Drawing.Point(322, 210);
            this.btnAddEntry.Name = "btnAddEntry";
            this.btnAddEntry.Size = new System.Drawing.Size(100, 32);
            this.btnAddEntry.TabIndex = 7;
            this.btnAddEntry.Text = "Add";
            this.btnAddEntry.Click += new System.EventHandler(this.btnAddEntry_Click);
            this.btnAddEntry.UseVisualStyleBackColor = true;
            // 
            // FormPropertyQuote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 260);
            this.Controls.Add(this.lblCarrier);
            this.Controls.Add(this.cboCarriers);
            this.Controls.Add(this.lblQuoteAmount);
            this.Controls.Add(this.txtQuoteAmount);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddEntry);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AcceptButton = this.btnAddEntry;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Load += new System.EventHandler(this.FormPropertyQuote_Load);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPropertyQuote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Property Quote";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblCarrier;
        public System.Windows.Forms.ComboBox cboCarriers;
        private System.Windows.Forms.Label lblQuoteAmount;
        public System.Windows.Forms.TextBox txtQuoteAmount;
        private System.Windows.Forms.Label lblDescription;
        public System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAddEntry;
    }
}
