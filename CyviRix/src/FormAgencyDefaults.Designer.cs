namespace CyviRix
{
    partial class FormAgencyDefaults
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCarrierLabel;
        private System.Windows.Forms.ComboBox cboCarrierSelection;
        private System.Windows.Forms.Panel pnlSelectedCarrier;
        private System.Windows.Forms.Label lblNoCarrierSelected;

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
            this.lblCarrierLabel = new System.Windows.Forms.Label();
            this.cboCarrierSelection = new System.Windows.Forms.ComboBox();
            this.pnlSelectedCarrier = new System.Windows.Forms.Panel();
            this.lblNoCarrierSelected = new System.Windows.Forms.Label();
            this.pnlSelectedCarrier.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCarrierLabel
            // 
            this.lblCarrierLabel.AutoSize = true;
            this.lblCarrierLabel.Location = new System.Drawing.Point(235, 28);
            this.lblCarrierLabel.Name = "lblCarrierLabel";
            this.lblCarrierLabel.Size = new System.Drawing.Size(60, 20);
            this.lblCarrierLabel.TabIndex = 2;
            this.lblCarrierLabel.Text = "Carrier:";
            // 
            // cboCarrierSelection
            // 
            this.cboCarrierSelection.BackColor = System.Drawing.Color.Azure;
            this.cboCarrierSelection.FormattingEnabled = true;
            this.cboCarrierSelection.Location = new System.Drawing.Point(306, 20);
            this.cboCarrierSelection.Name = "cboCarrierSelection";
            this.cboCarrierSelection.Size = new System.Drawing.Size(249, 28);
            this.cboCarrierSelection.TabIndex = 3;
            this.cboCarrierSelection.SelectedIndexChanged += new System.EventHandler(this.cboCarrierSelection_SelectedIndexChanged);
            // 
            // pnlSelectedCarrier
            // 
            this.pnlSelectedCarrier.Controls.Add(this.lblNoCarrierSelected);
            this.pnlSelectedCarrier.Location = new System.Drawing.Point(3, 51);
            this.pnlSelectedCarrier.Name = "pnlSelectedCarrier";
            this.pnlSelectedCarrier.Size = new System.Drawing.Size(862, 442);
            this.pnlSelectedCarrier.TabIndex = 4;
            // 
            // lblNoCarrierSelected
            // 
            this.lblNoCarrierSelected.AutoSize = true;
            this.lblNoCarrierSelected.Location = new System.Drawing.Point(299, 47);
            this.lblNoCarrierSelected.Name = "lblNoCarrierSelected";
            this.lblNoCarrierSelected.Size = new System.Drawing.Size(259, 20);
            this.lblNoCarrierSelected.TabIndex = 0;
            this.lblNoCarrierSelected.Text = "Select a Carrier from the dropdown.";
            this.lblNoCarrierSelected.Visible = false;
            // 
            // FormAgencyDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 497);
            this.Controls.Add(this.pnlSelectedCarrier);
            this.Controls.Add(this.cboCarrierSelection);
            this.Controls.Add(this.lblCarrierLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormAgencyDefaults";
            this.Text = "Agency Defaults";
            this.Load += new System.EventHandler(this.FormAgencyDefaults_Load);
            this.pnlSelectedCarrier.ResumeLayout(false);
            this.pnlSelectedCarrier.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
