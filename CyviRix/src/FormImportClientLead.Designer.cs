namespace CyviRix
{
    partial class FormImportClientLead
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
            this.lblQRId = new System.Windows.Forms.Label();
            this.txtQRId = new System.Windows.Forms.TextBox();
            this.lblLeadId = new System.Windows.Forms.Label();
            this.txtLeadId = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblQRId
            // 
            this.lblQRId.AutoSize = true;
            this.lblQRId.Location = new System.Drawing.Point(12, 15);
            this.lblQRId.Name = "lblQRId";
            this.lblQRId.Size = new System.Drawing.Size(120, 20);
            this.lblQRId.TabIndex = 0;
            this.lblQRId.Text = "Agency QR Id:";
            // 
            // txtQRId
            // 
            this.txtQRId.Location = new System.Drawing.Point(140, 12);
            this.txtQRId.Name = "txtQRId";
            this.txtQRId.Size = new System.Drawing.Size(282, 26);
            this.txtQRId.TabIndex = 1;
            // 
            // lblLeadId
            // 
            this.lblLeadId.AutoSize = true;
            this.lblLeadId.Location = new System.Drawing.Point(12, 50);
            this.lblLeadId.Name = "lblLeadId";
            this.lblLeadId.Size = new System.Drawing.Size(120, 20);
            this.lblLeadId.TabIndex = 2;
            this.lblLeadId.Text = "Lead Id:";
            // 
            // txtLeadId
            // 
            this.txtLeadId.Location = new System.Drawing.Point(140, 47);
            this.txtLeadId.Name = "txtLeadId";
            this.txtLeadId.Size = new System.Drawing.Size(120, 26);
            this.txtLeadId.TabIndex = 3;
            this.txtLeadId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLeadId_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(322, 122);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 32);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // FormImportClientLead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 170);
            this.Controls.Add(this.lblQRId);
            this.Controls.Add(this.txtQRId);
            this.Controls.Add(this.lblLeadId);
            this.Controls.Add(this.txtLeadId);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AcceptButton = this.btnImport;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportClientLead";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Client Lead";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblQRId;
        private System.Windows.Forms.TextBox txtQRId;
        private System.Windows.Forms.Label lblLeadId;
        private System.Windows.Forms.TextBox txtLeadId;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnImport;
    }
}
