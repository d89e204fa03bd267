namespace CyviRix
{
    partial class FormGeoVeraDefaults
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
            this.btnSaveGeoVera = new System.Windows.Forms.Button();
            this.chkCoastalSelect = new System.Windows.Forms.CheckBox();
            this.lblGeoVeraHeader3 = new System.Windows.Forms.Label();
            this.lblGeoVeraHeader2 = new System.Windows.Forms.Label();
            this.lblGeoVeraHeader1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSaveGeoVera
            // 
            this.btnSaveGeoVera.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveGeoVera.Location = new System.Drawing.Point(544, 183);
            this.btnSaveGeoVera.Name = "btnSaveGeoVera";
            this.btnSaveGeoVera.Size = new System.Drawing.Size(75, 28);
            this.btnSaveGeoVera.TabIndex = 11;
            this.btnSaveGeoVera.Text = "Save";
            this.btnSaveGeoVera.UseVisualStyleBackColor = true;
            this.btnSaveGeoVera.Click += new System.EventHandler(this.BtnSaveGeoVera_Click);
            // 
            // chkCoastalSelect
            // 
            this.chkCoastalSelect.AutoSize = true;
            this.chkCoastalSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCoastalSelect.Location = new System.Drawing.Point(208, 86);
            this.chkCoastalSelect.Name = "chkCoastalSelect";
            this.chkCoastalSelect.Size = new System.Drawing.Size(131, 24);
            this.chkCoastalSelect.TabIndex = 10;
            this.chkCoastalSelect.Text = "Coastal Select";
            this.chkCoastalSelect.UseVisualStyleBackColor = true;
            // 
            // lblGeoVeraHeader3
            // 
            this.lblGeoVeraHeader3.AutoSize = true;
            this.lblGeoVeraHeader3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeoVeraHeader3.Location = new System.Drawing.Point(204, 63);
            this.lblGeoVeraHeader3.Name = "lblGeoVeraHeader3";
            this.lblGeoVeraHeader3.Size = new System.Drawing.Size(439, 20);
            this.lblGeoVeraHeader3.TabIndex = 9;
            this.lblGeoVeraHeader3.Text = "Select the Coastal Select checkbox if you would like to quote.";
            // 
            // lblGeoVeraHeader2
            // 
            this.lblGeoVeraHeader2.AutoSize = true;
            this.lblGeoVeraHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeoVeraHeader2.Location = new System.Drawing.Point(204, 43);
            this.lblGeoVeraHeader2.Name = "lblGeoVeraHeader2";
            this.lblGeoVeraHeader2.Size = new System.Drawing.Size(387, 20);
            this.lblGeoVeraHeader2.TabIndex = 8;
            this.lblGeoVeraHeader2.Text = "Not all agencies have access to quote Coastal Select.";
            // 
            // lblGeoVeraHeader1
            // 
            this.lblGeoVeraHeader1.AutoSize = true;
            this.lblGeoVeraHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeoVeraHeader1.Location = new System.Drawing.Point(204, 23);
            this.lblGeoVeraHeader1.Name = "lblGeoVeraHeader1";
            this.lblGeoVeraHeader1.Size = new System.Drawing.Size(474, 20);
            this.lblGeoVeraHeader1.TabIndex = 7;
            this.lblGeoVeraHeader1.Text = "GeoVera Login Credentials are also used to quote Coastal Select.";
            // 
            // FormGeoVeraDefaults
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(850, 430);
            this.Controls.Add(this.btnSaveGeoVera);
            this.Controls.Add(this.chkCoastalSelect);
            this.Controls.Add(this.lblGeoVeraHeader3);
            this.Controls.Add(this.lblGeoVeraHeader2);
            this.Controls.Add(this.lblGeoVeraHeader1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormGeoVeraDefaults";
            this.Text = "FormCabrilloDefaults";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSaveGeoVera;
        private System.Windows.Forms.CheckBox chkCoastalSelect;
        private System.Windows.Forms.Label lblGeoVeraHeader3;
        private System.Windows.Forms.Label lblGeoVeraHeader2;
        private System.Windows.Forms.Label lblGeoVeraHeader1;
    }
}
