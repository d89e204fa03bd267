namespace CyviRix
{
    partial class FormFloridaFamilyDefault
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFloridaFamilyDefault));
            this.lblFloridaFamilyHdr = new System.Windows.Forms.Label();
            this.chkFloridaFamilyUseAPI = new System.Windows.Forms.CheckBox();
            this.btnFloridaFamilySave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFloridaFamilyHdr
            // 
            this.lblFloridaFamilyHdr.AutoSize = true;
            this.lblFloridaFamilyHdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblFloridaFamilyHdr.Location = new System.Drawing.Point(117, 59);
            this.lblFloridaFamilyHdr.Name = "lblFloridaFamilyHdr";
            this.lblFloridaFamilyHdr.Size = new System.Drawing.Size(550, 60);
            this.lblFloridaFamilyHdr.TabIndex = 0;
            this.lblFloridaFamilyHdr.Text = resources.GetString("lblFloridaFamilyHdr.Text");
            // 
            // chkFloridaFamilyUseAPI
            // 
            this.chkFloridaFamilyUseAPI.AutoSize = true;
            this.chkFloridaFamilyUseAPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkFloridaFamilyUseAPI.Location = new System.Drawing.Point(294, 163);
            this.chkFloridaFamilyUseAPI.Name = "chkFloridaFamilyUseAPI";
            this.chkFloridaFamilyUseAPI.Size = new System.Drawing.Size(170, 24);
            this.chkFloridaFamilyUseAPI.TabIndex = 1;
            this.chkFloridaFamilyUseAPI.Text = "Use API for FL HO3";
            this.chkFloridaFamilyUseAPI.UseVisualStyleBackColor = true;
            // 
            // btnFloridaFamilySave
            // 
            this.btnFloridaFamilySave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnFloridaFamilySave.Location = new System.Drawing.Point(592, 274);
            this.btnFloridaFamilySave.Name = "btnFloridaFamilySave";
            this.btnFloridaFamilySave.Size = new System.Drawing.Size(75, 32);
            this.btnFloridaFamilySave.TabIndex = 2;
            this.btnFloridaFamilySave.Text = "Save";
            this.btnFloridaFamilySave.UseVisualStyleBackColor = true;
            this.btnFloridaFamilySave.Click += new System.EventHandler(this.btnFloridaFamilySave_Click);
            // 
            // FormFloridaFamilyDefault
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(834, 391);
            this.Controls.Add(this.btnFloridaFamilySave);
            this.Controls.Add(this.chkFloridaFamilyUseAPI);
            this.Controls.Add(this.lblFloridaFamilyHdr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFloridaFamilyDefault";
            this.Text = "FormFloridaFamilyDefault";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFloridaFamilyHdr;
        private System.Windows.Forms.CheckBox chkFloridaFamilyUseAPI;
        private System.Windows.Forms.Button btnFloridaFamilySave;
    }
}
