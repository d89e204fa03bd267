namespace CyviRix
{
    partial class FormPreflightDefaults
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
            this.lblDateOfBirth = new System.Windows.Forms.Label();
            this.txtDateOfBirth = new System.Windows.Forms.TextBox();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.txtEmailAddress = new System.Windows.Forms.TextBox();
            this.lblMaritalStatus = new System.Windows.Forms.Label();
            this.cboMaritalStatus = new System.Windows.Forms.ComboBox();
            this.lblPriorCarrier = new System.Windows.Forms.Label();
            this.txtPriorCarrier = new System.Windows.Forms.TextBox();
            this.lblPriorPolicyNumber = new System.Windows.Forms.Label();
            this.txtPriorPolicyNumber = new System.Windows.Forms.TextBox();
            this.lblProtectionClass = new System.Windows.Forms.Label();
            this.txtProtectionClass = new System.Windows.Forms.TextBox();
            this.lblInspectionCompany = new System.Windows.Forms.Label();
            this.txtInspectionCompany = new System.Windows.Forms.TextBox();
            this.lblInspectionDate = new System.Windows.Forms.Label();
            this.txtInspectionDate = new System.Windows.Forms.TextBox();
            this.lblLicenseNumber = new System.Windows.Forms.Label();
            this.txtLicenseNumber = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDateOfBirth
            // 
            this.lblDateOfBirth.AutoSize = true;
            this.lblDateOfBirth.Location = new System.Drawing.Point(12, 18);
            this.lblDateOfBirth.Name = "lblDateOfBirth";
            this.lblDateOfBirth.Size = new System.Drawing.Size(170, 20);
            this.lblDateOfBirth.TabIndex = 0;
            this.lblDateOfBirth.Text = "Date Of Birth:";
            // 
            // txtDateOfBirth
            // 
            this.txtDateOfBirth.Location = new System.Drawing.Point(200, 15);
            this.txtDateOfBirth.Name = "txtDateOfBirth";
            this.txtDateOfBirth.Size = new System.Drawing.Size(222, 26);
            this.txtDateOfBirth.TabIndex = 1;
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.Location = new System.Drawing.Point(12, 53);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(170, 20);
            this.lblEmailAddress.TabIndex = 2;
            this.lblEmailAddress.Text = "Email Address:";
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(200, 50);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(222, 26);
            this.txtEmailAddress.TabIndex = 3;
            // 
            // lblMaritalStatus
            // 
            this.lblMaritalStatus.AutoSize = true;
            this.lblMaritalStatus.Location = new System.Drawing.Point(12, 88);
            this.lblMaritalStatus.Name = "lblMaritalStatus";
            this.lblMaritalStatus.Size = new System.Drawing.Size(170, 20);
            this.lblMaritalStatus.TabIndex = 4;
            this.lblMaritalStatus.Text = "Marital Status:";
            // 
            // cboMaritalStatus
            // 
            this.cboMaritalStatus.Location = new System.Drawing.Point(200, 85);
            this.cboMaritalStatus.Name = "cboMaritalStatus";
            this.cboMaritalStatus.Size = new System.Drawing.Size(222, 26);
            this.cboMaritalStatus.TabIndex = 5;
            // 
            // lblPriorCarrier
            // 
            this.lblPriorCarrier.AutoSize = true;
            this.lblPriorCarrier.Location = new System.Drawing.Point(12, 123);
            this.lblPriorCarrier.Name = "lblPriorCarrier";
            this.lblPriorCarrier.Size = new System.Drawing.Size(170, 20);
            this.lblPriorCarrier.TabIndex = 6;
            this.lblPriorCarrier.Text = "Prior Carrier:";
            // 
            // txtPriorCarrier
            // 
            this.txtPriorCarrier.Location = new System.Drawing.Point(200, 120);
            this.txtPriorCarrier.Name = "txtPriorCarrier";
            this.txtPriorCarrier.Size = new System.Drawing.Size(222, 26);
            this.txtPriorCarrier.TabIndex = 7;
            // 
            // lblPriorPolicyNumber
            // 
            this.lblPriorPolicyNumber.AutoSize = true;
            this.lblPriorPolicyNumber.Location = new System.Drawing.Point(12, 158);
            this.lblPriorPolicyNumber.Name = "lblPriorPolicyNumber";
            this.lblPriorPolicyNumber.Size = new System.Drawing.Size(170, 20);
            this.lblPriorPolicyNumber.TabIndex = 8;
            this.lblPriorPolicyNumber.Text = "Prior Policy Number:";
            // 
            // txtPriorPolicyNumber
            // 
            this.txtPriorPolicyNumber.Location = new System.Drawing.Point(200, 155);
            this.txtPriorPolicyNumber.Name = "txtPriorPolicyNumber";
            this.txtPriorPolicyNumber.Size = new System.Drawing.Size(222, 26);
            this.txtPriorPolicyNumber.TabIndex = 9;
            // 
            // lblProtectionClass
            // 
            this.lblProtectionClass.AutoSize = true;
            this.lblProtectionClass.Location = new System.Drawing.Point(12, 193);
            this.lblProtectionClass.Name = "lblProtectionClass";
            this.lblProtectionClass.Size = new System.Drawing.Size(170, 20);
            this.lblProtectionClass.TabIndex = 10;
            this.lblProtectionClass.Text = "Protection Class:";
            // 
            // txtProtectionClass
            // 
            this.txtProtectionClass.Location = new System.Drawing.Point(200, 190);
            this.txtProtectionClass.Name = "txtProtectionClass";
            this.txtProtectionClass.Size = new System.Drawing.Size(222, 26);
            this.txtProtectionClass.TabIndex = 11;
            // 
            // lblInspectionCompany
            // 
            this.lblInspectionCompany.AutoSize = true;
            this.lblInspectionCompany.Location = new System.Drawing.Point(12, 228);
            this.lblInspectionCompany.Name = "lblInspectionCompany";
            this.lblInspectionCompany.Size = new System.Drawing.Size(170, 20);
            this.lblInspectionCompany.TabIndex = 12;
            this.lblInspectionCompany.Text = "Inspection Company:";
            // 
            // txtInspectionCompany
            // 
            this.txtInspectionCompany.Location = new System.Drawing.Point(200, 225);
            this.txtInspectionCompany.Name = "txtInspectionCompany";
            this.txtInspectionCompany.Size = new System.Drawing.Size(222, 26);
            this.txtInspectionCompany.TabIndex = 13;
            // 
            // lblInspectionDate
            // 
            this.lblInspectionDate.AutoSize = true;
            this.lblInspectionDate.Location = new System.Drawing.Point(12, 263);
            this.lblInspectionDate.Name = "lblInspectionDate";
            this.lblInspectionDate.Size = new System.Drawing.Size(170, 20);
            this.lblInspectionDate.TabIndex = 14;
            this.lblInspectionDate.Text = "Inspection Date:";
            // 
            // txtInspectionDate
            // 
            this.txtInspectionDate.Location = new System.Drawing.Point(200, 260);
            this.txtInspectionDate.Name = "txtInspectionDate";
            this.txtInspectionDate.Size = new System.Drawing.Size(222, 26);
            this.txtInspectionDate.TabIndex = 15;
            // 
            // lblLicenseNumber
            // 
            this.lblLicenseNumber.AutoSize = true;
            this.lblLicenseNumber.Location = new System.Drawing.Point(12, 298);
            this.lblLicenseNumber.Name = "lblLicenseNumber";
            this.lblLicenseNumber.Size = new System.Drawing.Size(170, 20);
            this.lblLicenseNumber.TabIndex = 16;
            this.lblLicenseNumber.Text = "License Number:";
            // 
            // txtLicenseNumber
            // 
            this.txtLicenseNumber.Location = new System.Drawing.Point(200, 295);
            this.txtLicenseNumber.Name = "txtLicenseNumber";
            this.txtLicenseNumber.Size = new System.Drawing.Size(222, 26);
            this.txtLicenseNumber.TabIndex = 17;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(322, 340);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // FormPreflightDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 386);
            this.Controls.Add(this.lblDateOfBirth);
            this.Controls.Add(this.txtDateOfBirth);
            this.Controls.Add(this.lblEmailAddress);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.lblMaritalStatus);
            this.Controls.Add(this.cboMaritalStatus);
            this.Controls.Add(this.lblPriorCarrier);
            this.Controls.Add(this.txtPriorCarrier);
            this.Controls.Add(this.lblPriorPolicyNumber);
            this.Controls.Add(this.txtPriorPolicyNumber);
            this.Controls.Add(this.lblProtectionClass);
            this.Controls.Add(this.txtProtectionClass);
            this.Controls.Add(this.lblInspectionCompany);
            this.Controls.Add(this.txtInspectionCompany);
            this.Controls.Add(this.lblInspectionDate);
            this.Controls.Add(this.txtInspectionDate);
            this.Controls.Add(this.lblLicenseNumber);
            this.Controls.Add(this.txtLicenseNumber);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPreflightDefaults";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Carrier Preflight Defaults";
            this.Load += new System.EventHandler(this.FormPreflightDefaults_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblDateOfBirth;
        private System.Windows.Forms.TextBox txtDateOfBirth;
        private System.Windows.Forms.Label lblEmailAddress;
        private System.Windows.Forms.TextBox txtEmailAddress;
        private System.Windows.Forms.Label lblMaritalStatus;
        private System.Windows.Forms.ComboBox cboMaritalStatus;
        private System.Windows.Forms.Label lblPriorCarrier;
        private System.Windows.Forms.TextBox txtPriorCarrier;
        private System.Windows.Forms.Label lblPriorPolicyNumber;
        private System.Windows.Forms.TextBox txtPriorPolicyNumber;
        private System.Windows.Forms.Label lblProtectionClass;
        private System.Windows.Forms.TextBox txtProtectionClass;
        private System.Windows.Forms.Label lblInspectionCompany;
        private System.Windows.Forms.TextBox txtInspectionCompany;
        private System.Windows.Forms.Label lblInspectionDate;
        private System.Windows.Forms.TextBox txtInspectionDate;
        private System.Windows.Forms.Label lblLicenseNumber;
        private System.Windows.Forms.TextBox txtLicenseNumber;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
    }
}
