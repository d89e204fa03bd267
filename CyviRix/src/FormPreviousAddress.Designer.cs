namespace CyviRix
{
    partial class FormPreviousAddress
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
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblLastLived = new System.Windows.Forms.Label();
            this.txtLastMonth = new System.Windows.Forms.TextBox();
            this.txtLastYear = new System.Windows.Forms.TextBox();
            this.lblLastFormat = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 15);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(120, 20);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(140, 12);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(282, 26);
            this.txtAddress.TabIndex = 1;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(12, 50);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(120, 20);
            this.lblAddress2.TabIndex = 2;
            this.lblAddress2.Text = "Address 2:";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(140, 47);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(282, 26);
            this.txtAddress2.TabIndex = 3;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(12, 85);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(120, 20);
            this.lblCity.TabIndex = 4;
            this.lblCity.Text = "City:";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(140, 82);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(282, 26);
            this.txtCity.TabIndex = 5;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 120);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(120, 20);
            this.lblState.TabIndex = 6;
            this.lblState.Text = "State:";
            // 
            // cboState
            // 
            this.cboState.Location = new System.Drawing.Point(140, 117);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(80, 28);
            this.cboState.TabIndex = 7;
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.Location = new System.Drawing.Point(12, 155);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(120, 20);
            this.lblZip.TabIndex = 8;
            this.lblZip.Text = "Zip:";
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(140, 152);
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(120, 26);
            this.txtZip.TabIndex = 9;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 190);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(120, 20);
            this.lblCounty.TabIndex = 10;
            this.lblCounty.Text = "County:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(140, 187);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(200, 26);
            this.txtCounty.TabIndex = 11;
            // 
            // lblLastLived
            // 
            this.lblLastLived.AutoSize = true;
            this.lblLastLived.Location = new System.Drawing.Point(12, 225);
            this.lblLastLived.Name = "lblLastLived";
            this.lblLastLived.Size = new System.Drawing.Size(120, 20);
            this.lblLastLived.TabIndex = 12;
            this.lblLastLived.Text = "Lived until:";
            // 
            // txtLastMonth
            // 
            this.txtLastMonth.Location = new System.Drawing.Point(140, 222);
            this.txtLastMonth.Name = "txtLastMonth";
            this.txtLastMonth.Size = new System.Drawing.Size(50, 26);
            this.txtLastMonth.TabIndex = 13;
            // 
            // txtLastYear
            // 
            this.txtLastYear.Location = new System.Drawing.Point(200, 222);
            this.txtLastYear.Name = "txtLastYear";
            this.txtLastYear.Size = new System.Drawing.Size(70, 26);
            this.txtLastYear.TabIndex = 14;
            // 
            // lblLastFormat
            // 
            this.lblLastFormat.AutoSize = true;
            this.lblLastFormat.Location = new System.Drawing.Point(280, 225);
            this.lblLastFormat.Name = "lblLastFormat";
            this.lblLastFormat.Size = new System.Drawing.Size(120, 20);
            this.lblLastFormat.TabIndex = 15;
            this.lblLastFormat.Text = "(MM YYYY)";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(322, 282);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // FormPreviousAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 330);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress2);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.cboState);
            this.Controls.Add(this.lblZip);
            this.Controls.Add(this.txtZip);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblLastLived);
            this.Controls.Add(this.txtLastMonth);
            this.Controls.Add(this.txtLastYear);
            this.Controls.Add(this.lblLastFormat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Load += new System.EventHandler(this.FormPreviousAddress_Load);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPreviousAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Previous Address";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cboState;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.Label lblCounty;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.Label lblLastLived;
        private System.Windows.Forms.TextBox txtLastMonth;
        private System.Windows.Forms.TextBox txtLastYear;
        private System.Windows.Forms.Label lblLastFormat;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
    }
}
