namespace CyviRix
{
    partial class FormDefaultsAuto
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
            this.cboAAAMember = new System.Windows.Forms.ComboBox();
            this.cboWageLoss = new System.Windows.Forms.ComboBox();
            this.cboPIPDeductible = new System.Windows.Forms.ComboBox();
            this.lblAAAMember = new System.Windows.Forms.Label();
            this.lblWageLoss = new System.Windows.Forms.Label();
            this.lblPIPDeductible = new System.Windows.Forms.Label();
            this.cboAPMedicalPayments = new System.Windows.Forms.ComboBox();
            this.lblAPMedicalPayments = new System.Windows.Forms.Label();
            this.cboAPPropertyDamage = new System.Windows.Forms.ComboBox();
            this.lblAPPropertyDamage = new System.Windows.Forms.Label();
            this.cboAPUninsuredMotorist = new System.Windows.Forms.ComboBox();
            this.lblAPUninsuredMotorist = new System.Windows.Forms.Label();
            this.cboAPBodilyInjury = new System.Windows.Forms.ComboBox();
            this.lblAPBodilyInjury = new System.Windows.Forms.Label();
            this.btnAutoCancel = new System.Windows.Forms.Button();
            this.btnAutoSave = new System.Windows.Forms.Button();
            this.chkVehicleOEMPartsEndorsement = new System.Windows.Forms.CheckBox();
            this.chkVehicleTelematics = new System.Windows.Forms.CheckBox();
            this.cboVehicleAnnualMileage = new System.Windows.Forms.ComboBox();
            this.lblVehicleAnnualMileage = new System.Windows.Forms.Label();
            this.cboAntiLockBrakes = new System.Windows.Forms.ComboBox();
            this.lblAntiLockBrakes = new System.Windows.Forms.Label();
            this.cboAntiTheft = new System.Windows.Forms.ComboBox();
            this.lblAntiTheft = new System.Windows.Forms.Label();
            this.cboVehicleGarageLocation = new System.Windows.Forms.ComboBox();
            this.lblVehicleGarageLocation = new System.Windows.Forms.Label();
            this.chkVehicleRideShare = new System.Windows.Forms.CheckBox();
            this.chkVehicleEAP = new System.Windows.Forms.CheckBox();
            this.cboVehicleRental = new System.Windows.Forms.ComboBox();
            this.cboVehicleTowing = new System.Windows.Forms.ComboBox();
            this.cboVehicleUse = new System.Windows.Forms.ComboBox();
            this.lblVehicleRental = new System.Windows.Forms.Label();
            this.lblVehicleTowing = new System.Windows.Forms.Label();
            this.lblVehicleUse = new System.Windows.Forms.Label();
            this.cboVehicleUMPDDeductible = new System.Windows.Forms.ComboBox();
            this.lblVehicleUMPDDeductible = new System.Windows.Forms.Label();
            this.cboVehicleUMPDLimit = new System.Windows.Forms.ComboBox();
            this.lblVehicleUMPDLimit = new System.Windows.Forms.Label();
            this.cboVehicleComprehensive = new System.Windows.Forms.ComboBox();
            this.lblVehicleComprehensive = new System.Windows.Forms.Label();
            this.cboVehicleCollision = new System.Windows.Forms.ComboBox();
            this.lblVehicleCollision = new System.Windows.Forms.Label();
            this.cboDriverEducation = new System.Windows.Forms.ComboBox();
            this.lblDriverEducation = new System.Windows.Forms.Label();
            this.txtAgeFirstLicense = new System.Windows.Forms.TextBox();
            this.chkDriverTraining = new System.Windows.Forms.CheckBox();
            this.cboDriverSr22Fr44 = new System.Windows.Forms.ComboBox();
            this.cboDriverSusRev = new System.Windows.Forms.ComboBox();
            this.cboDriverPoints = new System.Windows.Forms.ComboBox();
            this.cboRatedDriver = new System.Windows.Forms.ComboBox();
            this.cboDriverLicenseStatus = new System.Windows.Forms.ComboBox();
            this.chkDriverGoodStudent = new System.Windows.Forms.CheckBox();
            this.lblPoints = new System.Windows.Forms.Label();
            this.lblRatedDriver = new System.Windows.Forms.Label();
            this.lblSr22Fr44Req = new System.Windows.Forms.Label();
            this.lblAgeFirstLicense = new System.Windows.Forms.Label();
            this.lblSusRev = new System.Windows.Forms.Label();
            this.lblDriverLicenseStatus = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboAAAMember
            // 
            this.cboAAAMember.BackColor = System.Drawing.Color.Azure;
            this.cboAAAMember.FormattingEnabled = true;
            this.cboAAAMember.Items.AddRange(new object[] {
            "",
            "None",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10+"});
            this.cboAAAMember.Location = new System.Drawing.Point(363, 101);
            this.cboAAAMember.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboAAAMember.Name = "cboAAAMember";
            this.cboAAAMember.Size = new System.Drawing.Size(160, 27);
            this.cboAAAMember.TabIndex = 40;
            // 
            // cboWageLoss
            // 
            this.cboWageLoss.BackColor = System.Drawing.Color.Azure;
            this.cboWageLoss.FormattingEnabled = true;
            this.cboWageLoss.Items.AddRange(new object[] {
            "",
            "Included",
            "Excluded",
            "Exclude Driver Only"});
            this.cboWageLoss.Location = new System.Drawing.Point(180, 101);
            this.cboWageLoss.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboWageLoss.Name = "cboWageLoss";
            this.cboWageLoss.Size = new System.Drawing.Size(175, 27);
            this.cboWageLoss.TabIndex = 35;
            // 
            // cboPIPDeductible
            // 
            this.cboPIPDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboPIPDeductible.FormattingEnabled = true;
            this.cboPIPDeductible.Items.AddRange(new object[] {
            "",
            "0",
            "250",
            "500",
            "1000",
            "250 + Rel",
            "500 + Rel",
            "1000 + Rel"});
            this.cboPIPDeductible.Location = new System.Drawing.Point(12, 101);
            this.cboPIPDeductible.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboPIPDeductible.Name = "cboPIPDeductible";
            this.cboPIPDeductible.Size = new System.Drawing.Size(160, 27);
            this.cboPIPDeductible.TabIndex = 30;
            // 
            // lblAAAMember
            // 
            this.lblAAAMember.AutoSize = true;
            this.lblAAAMember.Location = new System.Drawing.Point(359, 78);
            this.lblAAAMember.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAAAMember.Name = "lblAAAMember";
            this.lblAAAMember.Size = new System.Drawing.Size(94, 19);
            this.lblAAAMember.TabIndex = 0;
            this.lblAAAMember.Text = "AAA Member";
            // 
            // lblWageLoss
            // 
            this.lblWageLoss.AutoSize = true;
            this.lblWageLoss.Location = new System.Drawing.Point(176, 78);
            this.lblWageLoss.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWageLoss.Name = "lblWageLoss";
            this.lblWageLoss.Size = new System.Drawing.Size(79, 19);
            this.lblWageLoss.TabIndex = 0;
            this.lblWageLoss.Text = "Wage Loss";
            // 
            // lblPIPDeductible
            // 
            this.lblPIPDeductible.AutoSize = true;
            this.lblPIPDeductible.Location = new System.Drawing.Point(8, 78);
            this.lblPIPDeductible.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPIPDeductible.Name = "lblPIPDeductible";
            this.lblPIPDeductible.Size = new System.Drawing.Size(103, 19);
            this.lblPIPDeductible.TabIndex = 0;
            this.lblPIPDeductible.Text = "PIP Deductible";
            // 
            // cboAPMedicalPayments
            // 
            this.cboAPMedicalPayments.BackColor = System.Drawing.Color.Azure;
            this.cboAPMedicalPayments.FormattingEnabled = true;
            this.cboAPMedicalPayments.Items.AddRange(new object[] {
            "",
            "None",
            "500",
            "1000",
            "2000",
            "2500",
            "5000",
            "10000",
            "15000",
            "25000",
            "50000",
            "100000"});
            this.cboAPMedicalPayments.Location = new System.Drawing.Point(531, 47);
            this.cboAPMedicalPayments.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboAPMedicalPayments.Name = "cboAPMedicalPayments";
            this.cboAPMedicalPayments.Size = new System.Drawing.Size(160, 27);
            this.cboAPMedicalPayments.TabIndex = 25;
            // 
            // lblAPMedicalPayments
            // 
            this.lblAPMedicalPayments.AutoSize = true;
            this.lblAPMedicalPayments.Location = new System.Drawing.Point(527, 24);
            this.lblAPMedicalPayments.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAPMedicalPayments.Name = "lblAPMedicalPayments";
            this.lblAPMedicalPayments.Size = new System.Drawing.Size(128, 19);
            this.lblAPMedicalPayments.TabIndex = 0;
            this.lblAPMedicalPayments.Text = "Medical Payments";
            // 
            // cboAPPropertyDamage
            // 
            this.cboAPPropertyDamage.BackColor = System.Drawing.Color.Azure;
            this.cboAPPropertyDamage.FormattingEnabled = true;
            this.cboAPPropertyDamage.Items.AddRange(new object[] {
            "",
            "State Minimum",
            "10000",
            "15000",
            "25000",
            "50000",
            "100000",
            "250000",
            "500000"});
            this.cboAPPropertyDamage.Location = new System.Drawing.Point(363, 47);
            this.cboAPPropertyDamage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboAPPropertyDamage.Name = "cboAPPropertyDamage";
            this.cboAPPropertyDamage.Size = new System.Drawing.Size(160, 27);
            this.cboAPPropertyDamage.TabIndex = 20;
            // 
            // lblAPPropertyDamage
            // 
            this.lblAPPropertyDamage.AutoSize = true;
            this.lblAPPropertyDamage.Location = new System.Drawing.Point(359, 24);
            this.lblAPPropertyDamage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAPPropertyDamage.Name = "lblAPPropertyDamage";
            this.lblAPPropertyDamage.Size = new System.Drawing.Size(121, 19);
            this.lblAPPropertyDamage.TabIndex = 0;
            this.lblAPPropertyDamage.Text = "Property Damage";
            // 
            // cboAPUninsuredMotorist
            // 
            this.cboAPUninsuredMotorist.BackColor = System.Drawing.Color.Azure;
            this.cboAPUninsuredMotorist.FormattingEnabled = true;
            this.cboAPUninsuredMotorist.Location = new System.Drawing.Point(180, 47);
            this.cboAPUninsuredMotorist.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboAPUninsuredMotorist.Name = "cboAPUninsuredMotorist";
            this.cboAPUninsuredMotorist.Size = new System.Drawing.Size(175, 27);
            this.cboAPUninsuredMotorist.TabIndex = 15;
            // 
            // lblAPUninsuredMotorist
            // 
            this.lblAPUninsuredMotorist.AutoSize = true;
            this.lblAPUninsuredMotorist.Location = new System.Drawing.Point(176, 24);
            this.lblAPUninsuredMotorist.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAPUninsuredMotorist.Name = "lblAPUninsuredMotorist";
            this.lblAPUninsuredMotorist.Size = new System.Drawing.Size(134, 19);
            this.lblAPUninsuredMotorist.TabIndex = 0;
            this.lblAPUninsuredMotorist.Text = "Uninsured Motorist";
            // 
            // cboAPBodilyInjury
            // 
            this.cboAPBodilyInjury.BackColor = System.Drawing.Color.Azure;
            this.cboAPBodilyInjury.FormattingEnabled = true;
            this.cboAPBodilyInjury.Location = new System.Drawing.Point(12, 47);
            this.cboAPBodilyInjury.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboAPBodilyInjury.Name = "cboAPBodilyInjury";
            this.cboAPBodilyInjury.Size = new System.Drawing.Size(160, 27);
            this.cboAPBodilyInjury.TabIndex = 10;
            // 
            // lblAPBodilyInjury
            // 
            this.lblAPBodilyInjury.AutoSize = true;
            this.lblAPBodilyInjury.Location = new System.Drawing.Point(8, 24);
            this.lblAPBodilyInjury.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAPBodilyInjury.Name = "lblAPBodilyInjury";
            this.lblAPBodilyInjury.Size = new System.Drawing.Size(89, 19);
            this.lblAPBodilyInjury.TabIndex = 0;
            this.lblAPBodilyInjury.Text = "Bodily Injury";
            // 
            // btnAutoCancel
            // 
            this.btnAutoCancel.AutoSize = true;
            this.btnAutoCancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAutoCancel.Location = new System.Drawing.Point(13, 556);
            this.btnAutoCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAutoCancel.Name = "btnAutoCancel";
            this.btnAutoCancel.Size = new System.Drawing.Size(81, 29);
            this.btnAutoCancel.TabIndex = 0;
            this.btnAutoCancel.TabStop = false;
            this.btnAutoCancel.Text = "Cancel";
            this.btnAutoCancel.UseVisualStyleBackColor = true;
            this.btnAutoCancel.Click += new System.EventHandler(this.btnAutoCancel_Click);
            // 
            // btnAutoSave
            // 
            this.btnAutoSave.AutoSize = true;
            this.btnAutoSave.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAutoSave.Location = new System.Drawing.Point(604, 556);
            this.btnAutoSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAutoSave.Name = "btnAutoSave";
            this.btnAutoSave.Size = new System.Drawing.Size(142, 29);
            this.btnAutoSave.TabIndex = 160;
            this.btnAutoSave.Text = "Save Auto Defaults";
            this.btnAutoSave.UseVisualStyleBackColor = true;
            this.btnAutoSave.Click += new System.EventHandler(this.btnAutoSave_Click);
            // 
            // chkVehicleOEMPartsEndorsement
            // 
            this.chkVehicleOEMPartsEndorsement.AutoSize = true;
            this.chkVehicleOEMPartsEndorsement.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkVehicleOEMPartsEndorsement.Location = new System.Drawing.Point(8, 190);
            this.chkVehicleOEMPartsEndorsement.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkVehicleOEMPartsEndorsement.Name = "chkVehicleOEMPartsEndorsement";
            this.chkVehicleOEMPartsEndorsement.Size = new System.Drawing.Size(186, 23);
            this.chkVehicleOEMPartsEndorsement.TabIndex = 140;
            this.chkVehicleOEMPartsEndorsement.Text = "OEM Parts Endorsement";
            this.chkVehicleOEMPartsEndorsement.UseVisualStyleBackColor = true;
            // 
            // chkVehicleTelematics
            // 
            this.chkVehicleTelematics.AutoSize = true;
            this.chkVehicleTelematics.Location = new System.Drawing.Point(536, 190);
            this.chkVehicleTelematics.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkVehicleTelematics.Name = "chkVehicleTelematics";
            this.chkVehicleTelematics.Size = new System.Drawing.Size(155, 23);
            this.chkVehicleTelematics.TabIndex = 150;
            this.chkVehicleTelematics.Text = "Enroll in Telematics";
            this.chkVehicleTelematics.UseVisualStyleBackColor = true;
            // 
            // cboVehicleAnnualMileage
            // 
            this.cboVehicleAnnualMileage.BackColor = System.Drawing.Color.Azure;
            this.cboVehicleAnnualMileage.FormattingEnabled = true;
            this.cboVehicleAnnualMileage.Location = new System.Drawing.Point(180, 155);
            this.cboVehicleAnnualMileage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVehicleAnnualMileage.Name = "cboVehicleAnnualMileage";
            this.cboVehicleAnnualMileage.Size = new System.Drawing.Size(160, 27);
            this.cboVehicleAnnualMileage.TabIndex = 125;
            this.cboVehicleAnnualMileage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblVehicleAnnualMileage
            // 
            this.lblVehicleAnnualMileage.AutoSize = true;
            this.lblVehicleAnnualMileage.Location = new System.Drawing.Point(176, 132);
            this.lblVehicleAnnualMileage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVehicleAnnualMileage.Name = "lblVehicleAnnualMileage";
            this.lblVehicleAnnualMileage.Size = new System.Drawing.Size(111, 19);
            this.lblVehicleAnnualMileage.TabIndex = 0;
            this.lblVehicleAnnualMileage.Text = "Annual Mileage";
            // 
            // cboAntiLockBrakes
            // 
            this.cboAntiLockBrakes.BackColor = System.Drawing.Color.Azure;
            this.cboAntiLockBrakes.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboAntiLockBrakes.FormattingEnabled = true;
            this.cboAntiLockBrakes.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cboAntiLockBrakes.Location = new System.Drawing.Point(312, 47);
            this.cboAntiLockBrakes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboAntiLockBrakes.Name = "cboAntiLockBrakes";
            this.cboAntiLockBrakes.Size = new System.Drawing.Size(151, 27);
            this.cboAntiLockBrakes.TabIndex = 80;
            // 
            // lblAntiLockBrakes
            // 
            this.lblAntiLockBrakes.AutoSize = true;
            this.lblAntiLockBrakes.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAntiLockBrakes.Location = new System.Drawing.Point(308, 24);
            this.lblAntiLockBrakes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAntiLockBrakes.Name = "lblAntiLockBrakes";
            this.lblAntiLockBrakes.Size = new System.Drawing.Size(116, 19);
            this.lblAntiLockBrakes.TabIndex = 0;
            this.lblAntiLockBrakes.Text = "Anti-Lock Brakes";
            // 
            // cboAntiTheft
            // 
            this.cboAntiTheft.BackColor = System.Drawing.Color.Azure;
            this.cboAntiTheft.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboAntiTheft.FormattingEnabled = true;
            this.cboAntiTheft.Items.AddRange(new object[] {
            "",
            "None",
            "Active",
            "Alarm Only",
            "Passive",
            "Vehicle Recovery System",
            "Both Active and Passive",
            "VIN# Etching"});
            this.cboAntiTheft.Location = new System.Drawing.Point(471, 47);
            this.cboAntiTheft.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboAntiTheft.Name = "cboAntiTheft";
            this.cboAntiTheft.Size = new System.Drawing.Size(252, 27);
            this.cboAntiTheft.TabIndex = 85;
            // 
            // lblAntiTheft
            // 
            this.lblAntiTheft.AutoSize = true;
            this.lblAntiTheft.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAntiTheft.Location = new System.Drawing.Point(467, 24);
            this.lblAntiTheft.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAntiTheft.Name = "lblAntiTheft";
            this.lblAntiTheft.Size = new System.Drawing.Size(74, 19);
            this.lblAntiTheft.TabIndex = 0;
            this.lblAntiTheft.Text = "Anti-Theft";
            // 
            // cboVehicleGarageLocation
            // 
            this.cboVehicleGarageLocation.BackColor = System.Drawing.Color.Azure;
            this.cboVehicleGarageLocation.FormattingEnabled = true;
            this.cboVehicleGarageLocation.Items.AddRange(new object[] {
            "",
            "State Minimum",
            "10000",
            "15000",
            "25000",
            "50000",
            "100000",
            "250000",
            "500000"});
            this.cboVehicleGarageLocation.Location = new System.Drawing.Point(12, 47);
            this.cboVehicleGarageLocation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVehicleGarageLocation.Name = "cboVehicleGarageLocation";
            this.cboVehicleGarageLocation.Size = new System.Drawing.Size(292, 27);
            this.cboVehicleGarageLocation.TabIndex = 95;
            // 
            // lblVehicleGarageLocation
            // 
            this.lblVehicleGarageLocation.AutoSize = true;
            this.lblVehicleGarageLocation.Location = new System.Drawing.Point(8, 24);
            this.lblVehicleGarageLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVehicleGarageLocation.Name = "lblVehicleGarageLocation";
            this.lblVehicleGarageLocation.Size = new System.Drawing.Size(115, 19);
            this.lblVehicleGarageLocation.TabIndex = 0;
            this.lblVehicleGarageLocation.Text = "Garage Location";
            // 
            // chkVehicleRideShare
            // 
            this.chkVehicleRideShare.AutoSize = true;
            this.chkVehicleRideShare.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkVehicleRideShare.Location = new System.Drawing.Point(202, 190);
            this.chkVehicleRideShare.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkVehicleRideShare.Name = "chkVehicleRideShare";
            this.chkVehicleRideShare.Size = new System.Drawing.Size(200, 23);
            this.chkVehicleRideShare.TabIndex = 145;
            this.chkVehicleRideShare.Text = "Ride Share (Lyft, Uber, etc)";
            this.chkVehicleRideShare.UseVisualStyleBackColor = true;
            // 
            // chkVehicleEAP
            // 
            this.chkVehicleEAP.AutoSize = true;
            this.chkVehicleEAP.Location = new System.Drawing.Point(410, 190);
            this.chkVehicleEAP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkVehicleEAP.Name = "chkVehicleEAP";
            this.chkVehicleEAP.Size = new System.Drawing.Size(118, 23);
            this.chkVehicleEAP.TabIndex = 155;
            this.chkVehicleEAP.Text = "EAP Coverage";
            this.chkVehicleEAP.UseVisualStyleBackColor = true;
            // 
            // cboVehicleRental
            // 
            this.cboVehicleRental.BackColor = System.Drawing.Color.Azure;
            this.cboVehicleRental.FormattingEnabled = true;
            this.cboVehicleRental.Items.AddRange(new object[] {
            "",
            "None",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10+"});
            this.cboVehicleRental.Location = new System.Drawing.Point(516, 155);
            this.cboVehicleRental.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVehicleRental.Name = "cboVehicleRental";
            this.cboVehicleRental.Size = new System.Drawing.Size(160, 27);
            this.cboVehicleRental.TabIndex = 135;
            // 
            // cboVehicleTowing
            // 
            this.cboVehicleTowing.BackColor = System.Drawing.Color.Azure;
            this.cboVehicleTowing.FormattingEnabled = true;
            this.cboVehicleTowing.Items.AddRange(new object[] {
            "",
            "Included",
            "Excluded",
            "Exclude Driver Only"});
            this.cboVehicleTowing.Location = new System.Drawing.Point(348, 155);
            this.cboVehicleTowing.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVehicleTowing.Name = "cboVehicleTowing";
            this.cboVehicleTowing.Size = new System.Drawing.Size(160, 27);
            this.cboVehicleTowing.TabIndex = 130;
            // 
            // cboVehicleUse
            // 
            this.cboVehicleUse.BackColor = System.Drawing.Color.Azure;
            this.cboVehicleUse.FormattingEnabled = true;
            this.cboVehicleUse.Items.AddRange(new object[] {
            "",
            "0",
            "250",
            "500",
            "1000",
            "250 + Rel",
            "500 + Rel",
            "1000 + Rel"});
            this.cboVehicleUse.Location = new System.Drawing.Point(12, 155);
            this.cboVehicleUse.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVehicleUse.Name = "cboVehicleUse";
            this.cboVehicleUse.Size = new System.Drawing.Size(160, 27);
            this.cboVehicleUse.TabIndex = 120;
            // 
            // lblVehicleRental
            // 
            this.lblVehicleRental.AutoSize = true;
            this.lblVehicleRental.Location = new System.Drawing.Point(512, 132);
            this.lblVehicleRental.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVehicleRental.Name = "lblVehicleRental";
            this.lblVehicleRental.Size = new System.Drawing.Size(51, 19);
            this.lblVehicleRental.TabIndex = 0;
            this.lblVehicleRental.Text = "Rental";
            // 
            // lblVehicleTowing
            // 
            this.lblVehicleTowing.AutoSize = true;
            this.lblVehicleTowing.Location = new System.Drawing.Point(344, 132);
            this.lblVehicleTowing.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVehicleTowing.Name = "lblVehicleTowing";
            this.lblVehicleTowing.Size = new System.Drawing.Size(55, 19);
            this.lblVehicleTowing.TabIndex = 0;
            this.lblVehicleTowing.Text = "Towing";
            // 
            // lblVehicleUse
            // 
            this.lblVehicleUse.AutoSize = true;
            this.lblVehicleUse.Location = new System.Drawing.Point(8, 132);
            this.lblVehicleUse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVehicleUse.Name = "lblVehicleUse";
            this.lblVehicleUse.Size = new System.Drawing.Size(85, 19);
            this.lblVehicleUse.TabIndex = 0;
            this.lblVehicleUse.Text = "Vehicle Use";
            // 
            // cboVehicleUMPDDeductible
            // 
            this.cboVehicleUMPDDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboVehicleUMPDDeductible.FormattingEnabled = true;
            this.cboVehicleUMPDDeductible.Items.AddRange(new object[] {
            "",
            "None",
            "500",
            "1000",
            "2000",
            "2500",
            "5000",
            "10000",
            "15000",
            "25000",
            "50000",
            "100000"});
            this.cboVehicleUMPDDeductible.Location = new System.Drawing.Point(514, 101);
            this.cboVehicleUMPDDeductible.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVehicleUMPDDeductible.Name = "cboVehicleUMPDDeductible";
            this.cboVehicleUMPDDeductible.Size = new System.Drawing.Size(160, 27);
            this.cboVehicleUMPDDeductible.TabIndex = 115;
            // 
            // lblVehicleUMPDDeductible
            // 
            this.lblVehicleUMPDDeductible.AutoSize = true;
            this.lblVehicleUMPDDeductible.Location = new System.Drawing.Point(510, 78);
            this.lblVehicleUMPDDeductible.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVehicleUMPDDeductible.Name = "lblVehicleUMPDDeductible";
            this.lblVehicleUMPDDeductible.Size = new System.Drawing.Size(124, 19);
            this.lblVehicleUMPDDeductible.TabIndex = 0;
            this.lblVehicleUMPDDeductible.Text = "UMPD Deductible";
            // 
            // cboVehicleUMPDLimit
            // 
            this.cboVehicleUMPDLimit.BackColor = System.Drawing.Color.Azure;
            this.cboVehicleUMPDLimit.FormattingEnabled = true;
            this.cboVehicleUMPDLimit.Items.AddRange(new object[] {
            "",
            "State Minimum",
            "10000",
            "15000",
            "25000",
            "50000",
            "100000",
            "250000",
            "500000"});
            this.cboVehicleUMPDLimit.Location = new System.Drawing.Point(348, 101);
            this.cboVehicleUMPDLimit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVehicleUMPDLimit.Name = "cboVehicleUMPDLimit";
            this.cboVehicleUMPDLimit.Size = new System.Drawing.Size(160, 27);
            this.cboVehicleUMPDLimit.TabIndex = 110;
            // 
            // lblVehicleUMPDLimit
            // 
            this.lblVehicleUMPDLimit.AutoSize = true;
            this.lblVehicleUMPDLimit.Location = new System.Drawing.Point(344, 78);
            this.lblVehicleUMPDLimit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVehicleUMPDLimit.Name = "lblVehicleUMPDLimit";
            this.lblVehicleUMPDLimit.Size = new System.Drawing.Size(86, 19);
            this.lblVehicleUMPDLimit.TabIndex = 0;
            this.lblVehicleUMPDLimit.Text = "UMPD Limit";
            // 
            // cboVehicleComprehensive
            // 
            this.cboVehicleComprehensive.BackColor = System.Drawing.Color.Azure;
            this.cboVehicleComprehensive.FormattingEnabled = true;
            this.cboVehicleComprehensive.Items.AddRange(new object[] {
            "",
            "No Coverage",
            "10/20",
            "15/30",
            "25/25",
            "25/50",
            "50/50",
            "50/100",
            "100/100",
            "100/300",
            "250/500",
            "300/300",
            "500/500",
            "1000/1000"});
            this.cboVehicleComprehensive.Location = new System.Drawing.Point(180, 101);
            this.cboVehicleComprehensive.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVehicleComprehensive.Name = "cboVehicleComprehensive";
            this.cboVehicleComprehensive.Size = new System.Drawing.Size(160, 27);
            this.cboVehicleComprehensive.TabIndex = 105;
            // 
            // lblVehicleComprehensive
            // 
            this.lblVehicleComprehensive.AutoSize = true;
            this.lblVehicleComprehensive.Location = new System.Drawing.Point(176, 78);
            this.lblVehicleComprehensive.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVehicleComprehensive.Name = "lblVehicleComprehensive";
            this.lblVehicleComprehensive.Size = new System.Drawing.Size(109, 19);
            this.lblVehicleComprehensive.TabIndex = 0;
            this.lblVehicleComprehensive.Text = "Comprehensive";
            // 
            // cboVehicleCollision
            // 
            this.cboVehicleCollision.BackColor = System.Drawing.Color.Azure;
            this.cboVehicleCollision.FormattingEnabled = true;
            this.cboVehicleCollision.Items.AddRange(new object[] {
            "",
            "No Coverage",
            "10/20",
            "15/30",
            "25/25",
            "25/50",
            "50/50",
            "50/100",
            "100/100",
            "100/300",
            "250/500",
            "300/300",
            "500/500",
            "1000/1000"});
            this.cboVehicleCollision.Location = new System.Drawing.Point(12, 101);
            this.cboVehicleCollision.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVehicleCollision.Name = "cboVehicleCollision";
            this.cboVehicleCollision.Size = new System.Drawing.Size(160, 27);
            this.cboVehicleCollision.TabIndex = 100;
            // 
            // lblVehicleCollision
            // 
            this.lblVehicleCollision.AutoSize = true;
            this.lblVehicleCollision.Location = new System.Drawing.Point(8, 78);
            this.lblVehicleCollision.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVehicleCollision.Name = "lblVehicleCollision";
            this.lblVehicleCollision.Size = new System.Drawing.Size(65, 19);
            this.lblVehicleCollision.TabIndex = 0;
            this.lblVehicleCollision.Text = "Collision";
            // 
            // cboDriverEducation
            // 
            this.cboDriverEducation.BackColor = System.Drawing.Color.Azure;
            this.cboDriverEducation.FormattingEnabled = true;
            this.cboDriverEducation.Location = new System.Drawing.Point(12, 48);
            this.cboDriverEducation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboDriverEducation.Name = "cboDriverEducation";
            this.cboDriverEducation.Size = new System.Drawing.Size(160, 27);
            this.cboDriverEducation.TabIndex = 45;
            this.cboDriverEducation.Tag = "Driver Education";
            // 
            // lblDriverEducation
            // 
            this.lblDriverEducation.AutoSize = true;
            this.lblDriverEducation.Location = new System.Drawing.Point(8, 25);
            this.lblDriverEducation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDriverEducation.Name = "lblDriverEducation";
            this.lblDriverEducation.Size = new System.Drawing.Size(73, 19);
            this.lblDriverEducation.TabIndex = 0;
            this.lblDriverEducation.Text = "Education";
            // 
            // txtAgeFirstLicense
            // 
            this.txtAgeFirstLicense.BackColor = System.Drawing.Color.Azure;
            this.txtAgeFirstLicense.Location = new System.Drawing.Point(347, 48);
            this.txtAgeFirstLicense.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtAgeFirstLicense.Name = "txtAgeFirstLicense";
            this.txtAgeFirstLicense.Size = new System.Drawing.Size(168, 27);
            this.txtAgeFirstLicense.TabIndex = 55;
            // 
            // chkDriverTraining
            // 
            this.chkDriverTraining.AutoSize = true;
            this.chkDriverTraining.Location = new System.Drawing.Point(383, 104);
            this.chkDriverTraining.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkDriverTraining.Name = "chkDriverTraining";
            this.chkDriverTraining.Size = new System.Drawing.Size(123, 23);
            this.chkDriverTraining.TabIndex = 85;
            this.chkDriverTraining.Text = "Driver Training";
            this.chkDriverTraining.UseVisualStyleBackColor = true;
            // 
            // cboDriverSr22Fr44
            // 
            this.cboDriverSr22Fr44.BackColor = System.Drawing.Color.Azure;
            this.cboDriverSr22Fr44.FormattingEnabled = true;
            this.cboDriverSr22Fr44.Items.AddRange(new object[] {
            "",
            "No",
            "SR-22 Required",
            "FR-44 Required"});
            this.cboDriverSr22Fr44.Location = new System.Drawing.Point(12, 102);
            this.cboDriverSr22Fr44.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboDriverSr22Fr44.Name = "cboDriverSr22Fr44";
            this.cboDriverSr22Fr44.Size = new System.Drawing.Size(195, 27);
            this.cboDriverSr22Fr44.TabIndex = 75;
            // 
            // cboDriverSusRev
            // 
            this.cboDriverSusRev.BackColor = System.Drawing.Color.Azure;
            this.cboDriverSusRev.FormattingEnabled = true;
            this.cboDriverSusRev.Location = new System.Drawing.Point(215, 102);
            this.cboDriverSusRev.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboDriverSusRev.Name = "cboDriverSusRev";
            this.cboDriverSusRev.Size = new System.Drawing.Size(160, 27);
            this.cboDriverSusRev.TabIndex = 70;
            // 
            // cboDriverPoints
            // 
            this.cboDriverPoints.BackColor = System.Drawing.Color.Azure;
            this.cboDriverPoints.FormattingEnabled = true;
            this.cboDriverPoints.Location = new System.Drawing.Point(650, 48);
            this.cboDriverPoints.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboDriverPoints.Name = "cboDriverPoints";
            this.cboDriverPoints.Size = new System.Drawing.Size(73, 27);
            this.cboDriverPoints.TabIndex = 65;
            // 
            // cboRatedDriver
            // 
            this.cboRatedDriver.BackColor = System.Drawing.Color.Azure;
            this.cboRatedDriver.FormattingEnabled = true;
            this.cboRatedDriver.Location = new System.Drawing.Point(523, 48);
            this.cboRatedDriver.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboRatedDriver.Name = "cboRatedDriver";
            this.cboRatedDriver.Size = new System.Drawing.Size(119, 27);
            this.cboRatedDriver.TabIndex = 60;
            // 
            // cboDriverLicenseStatus
            // 
            this.cboDriverLicenseStatus.BackColor = System.Drawing.Color.Azure;
            this.cboDriverLicenseStatus.FormattingEnabled = true;
            this.cboDriverLicenseStatus.Location = new System.Drawing.Point(180, 48);
            this.cboDriverLicenseStatus.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboDriverLicenseStatus.Name = "cboDriverLicenseStatus";
            this.cboDriverLicenseStatus.Size = new System.Drawing.Size(159, 27);
            this.cboDriverLicenseStatus.TabIndex = 50;
            // 
            // chkDriverGoodStudent
            // 
            this.chkDriverGoodStudent.AutoSize = true;
            this.chkDriverGoodStudent.Location = new System.Drawing.Point(514, 104);
            this.chkDriverGoodStudent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkDriverGoodStudent.Name = "chkDriverGoodStudent";
            this.chkDriverGoodStudent.Size = new System.Drawing.Size(115, 23);
            this.chkDriverGoodStudent.TabIndex = 80;
            this.chkDriverGoodStudent.Text = "Good Student";
            this.chkDriverGoodStudent.UseVisualStyleBackColor = true;
            // 
            // lblPoints
            // 
            this.lblPoints.AutoSize = true;
            this.lblPoints.Location = new System.Drawing.Point(646, 25);
            this.lblPoints.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.Size = new System.Drawing.Size(49, 19);
            this.lblPoints.TabIndex = 0;
            this.lblPoints.Text = "Points";
            // 
            // lblRatedDriver
            // 
            this.lblRatedDriver.AutoSize = true;
            this.lblRatedDriver.Location = new System.Drawing.Point(519, 25);
            this.lblRatedDriver.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRatedDriver.Name = "lblRatedDriver";
            this.lblRatedDriver.Size = new System.Drawing.Size(90, 19);
            this.lblRatedDriver.TabIndex = 0;
            this.lblRatedDriver.Text = "Rated Driver";
            // 
            // lblSr22Fr44Req
            // 
            this.lblSr22Fr44Req.AutoSize = true;
            this.lblSr22Fr44Req.Location = new System.Drawing.Point(8, 79);
            this.lblSr22Fr44Req.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSr22Fr44Req.Name = "lblSr22Fr44Req";
            this.lblSr22Fr44Req.Size = new System.Drawing.Size(151, 19);
            this.lblSr22Fr44Req.TabIndex = 0;
            this.lblSr22Fr44Req.Text = "SR-22/FR-44 Required";
            // 
            // lblAgeFirstLicense
            // 
            this.lblAgeFirstLicense.AutoSize = true;
            this.lblAgeFirstLicense.Location = new System.Drawing.Point(343, 25);
            this.lblAgeFirstLicense.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgeFirstLicense.Name = "lblAgeFirstLicense";
            this.lblAgeFirstLicense.Size = new System.Drawing.Size(127, 19);
            this.lblAgeFirstLicense.TabIndex = 0;
            this.lblAgeFirstLicense.Text = "Age First Licensed";
            // 
            // lblSusRev
            // 
            this.lblSusRev.AutoSize = true;
            this.lblSusRev.Location = new System.Drawing.Point(211, 79);
            this.lblSusRev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSusRev.Name = "lblSusRev";
            this.lblSusRev.Size = new System.Drawing.Size(106, 19);
            this.lblSusRev.TabIndex = 0;
            this.lblSusRev.Text = "Sus/Rev (5 yrs)";
            // 
            // lblDriverLicenseStatus
            // 
            this.lblDriverLicenseStatus.AutoSize = true;
            this.lblDriverLicenseStatus.Location = new System.Drawing.Point(176, 25);
            this.lblDriverLicenseStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDriverLicenseStatus.Name = "lblDriverLicenseStatus";
            this.lblDriverLicenseStatus.Size = new System.Drawing.Size(102, 19);
            this.lblDriverLicenseStatus.TabIndex = 0;
            this.lblDriverLicenseStatus.Text = "License Status";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboAAAMember);
            this.groupBox1.Controls.Add(this.lblAPBodilyInjury);
            this.groupBox1.Controls.Add(this.cboWageLoss);
            this.groupBox1.Controls.Add(this.cboAPBodilyInjury);
            this.groupBox1.Controls.Add(this.cboPIPDeductible);
            this.groupBox1.Controls.Add(this.lblAPUninsuredMotorist);
            this.groupBox1.Controls.Add(this.lblAAAMember);
            this.groupBox1.Controls.Add(this.cboAPUninsuredMotorist);
            this.groupBox1.Controls.Add(this.lblWageLoss);
            this.groupBox1.Controls.Add(this.lblAPPropertyDamage);
            this.groupBox1.Controls.Add(this.lblPIPDeductible);
            this.groupBox1.Controls.Add(this.cboAPPropertyDamage);
            this.groupBox1.Controls.Add(this.cboAPMedicalPayments);
            this.groupBox1.Controls.Add(this.lblAPMedicalPayments);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(733, 142);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auto Policy Defaults";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboDriverEducation);
            this.groupBox2.Controls.Add(this.lblDriverEducation);
            this.groupBox2.Controls.Add(this.lblDriverLicenseStatus);
            this.groupBox2.Controls.Add(this.txtAgeFirstLicense);
            this.groupBox2.Controls.Add(this.lblSusRev);
            this.groupBox2.Controls.Add(this.chkDriverTraining);
            this.groupBox2.Controls.Add(this.lblAgeFirstLicense);
            this.groupBox2.Controls.Add(this.cboDriverSr22Fr44);
            this.groupBox2.Controls.Add(this.lblSr22Fr44Req);
            this.groupBox2.Controls.Add(this.cboDriverSusRev);
            this.groupBox2.Controls.Add(this.lblRatedDriver);
            this.groupBox2.Controls.Add(this.cboDriverPoints);
            this.groupBox2.Controls.Add(this.lblPoints);
            this.groupBox2.Controls.Add(this.cboRatedDriver);
            this.groupBox2.Controls.Add(this.chkDriverGoodStudent);
            this.groupBox2.Controls.Add(this.cboDriverLicenseStatus);
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox2.Location = new System.Drawing.Point(13, 163);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Size = new System.Drawing.Size(733, 147);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Driver Defaults";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblAntiLockBrakes);
            this.groupBox3.Controls.Add(this.cboAntiLockBrakes);
            this.groupBox3.Controls.Add(this.lblAntiTheft);
            this.groupBox3.Controls.Add(this.cboAntiTheft);
            this.groupBox3.Controls.Add(this.lblVehicleGarageLocation);
            this.groupBox3.Controls.Add(this.chkVehicleOEMPartsEndorsement);
            this.groupBox3.Controls.Add(this.cboVehicleCollision);
            this.groupBox3.Controls.Add(this.chkVehicleTelematics);
            this.groupBox3.Controls.Add(this.lblVehicleCollision);
            this.groupBox3.Controls.Add(this.cboVehicleAnnualMileage);
            this.groupBox3.Controls.Add(this.lblVehicleComprehensive);
            this.groupBox3.Controls.Add(this.lblVehicleAnnualMileage);
            this.groupBox3.Controls.Add(this.cboVehicleComprehensive);
            this.groupBox3.Controls.Add(this.cboVehicleGarageLocation);
            this.groupBox3.Controls.Add(this.lblVehicleUMPDLimit);
            this.groupBox3.Controls.Add(this.cboVehicleUMPDLimit);
            this.groupBox3.Controls.Add(this.chkVehicleRideShare);
            this.groupBox3.Controls.Add(this.lblVehicleUMPDDeductible);
            this.groupBox3.Controls.Add(this.chkVehicleEAP);
            this.groupBox3.Controls.Add(this.cboVehicleUMPDDeductible);
            this.groupBox3.Controls.Add(this.cboVehicleRental);
            this.groupBox3.Controls.Add(this.lblVehicleUse);
            this.groupBox3.Controls.Add(this.cboVehicleTowing);
            this.groupBox3.Controls.Add(this.lblVehicleTowing);
            this.groupBox3.Controls.Add(this.cboVehicleUse);
            this.groupBox3.Controls.Add(this.lblVehicleRental);
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox3.Location = new System.Drawing.Point(13, 318);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Size = new System.Drawing.Size(733, 230);
            this.groupBox3.TabIndex = 90;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Vehicle Defaults";
            // 
            // FormDefaultsAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(759, 593);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAutoSave);
            this.Controls.Add(this.btnAutoCancel);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDefaultsAuto";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto Defaults";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cboAPBodilyInjury;
        private System.Windows.Forms.Label lblAPBodilyInjury;
        private System.Windows.Forms.ComboBox cboAPPropertyDamage;
        private System.Windows.Forms.Label lblAPPropertyDamage;
        private System.Windows.Forms.ComboBox cboAPUninsuredMotorist;
        private System.Windows.Forms.Label lblAPUninsuredMotorist;
        private System.Windows.Forms.ComboBox cboAPMedicalPayments;
        private System.Windows.Forms.Label lblAPMedicalPayments;
        private System.Windows.Forms.Button btnAutoCancel;
        private System.Windows.Forms.Button btnAutoSave;
        private System.Windows.Forms.ComboBox cboAAAMember;
        private System.Windows.Forms.ComboBox cboWageLoss;
        private System.Windows.Forms.ComboBox cboPIPDeductible;
        private System.Windows.Forms.Label lblAAAMember;
        private System.Windows.Forms.Label lblWageLoss;
        private System.Windows.Forms.Label lblPIPDeductible;
        private System.Windows.Forms.ComboBox cboVehicleRental;
        private System.Windows.Forms.ComboBox cboVehicleTowing;
        private System.Windows.Forms.ComboBox cboVehicleUse;
        private System.Windows.Forms.Label lblVehicleRental;
        private System.Windows.Forms.Label lblVehicleTowing;
        private System.Windows.Forms.Label lblVehicleUse;
        private System.Windows.Forms.ComboBox cboVehicleUMPDDeductible;
        private System.Windows.Forms.Label lblVehicleUMPDDeductible;
        private System.Windows.Forms.ComboBox cboVehicleUMPDLimit;
        private System.Windows.Forms.Label lblVehicleUMPDLimit;
        private System.Windows.Forms.ComboBox cboVehicleComprehensive;
        private System.Windows.Forms.Label lblVehicleComprehensive;
        private System.Windows.Forms.ComboBox cboVehicleCollision;
        private System.Windows.Forms.Label lblVehicleCollision;
        private System.Windows.Forms.CheckBox chkVehicleEAP;
        private System.Windows.Forms.CheckBox chkVehicleRideShare;
        private System.Windows.Forms.ComboBox cboVehicleGarageLocation;
        private System.Windows.Forms.Label lblVehicleGarageLocation;
        private System.Windows.Forms.ComboBox cboAntiLockBrakes;
        private System.Windows.Forms.Label lblAntiLockBrakes;
        private System.Windows.Forms.ComboBox cboAntiTheft;
        private System.Windows.Forms.Label lblAntiTheft;
        private System.Windows.Forms.ComboBox cboVehicleAnnualMileage;
        private System.Windows.Forms.Label lblVehicleAnnualMileage;
        private System.Windows.Forms.CheckBox chkVehicleTelematics;
        private System.Windows.Forms.CheckBox chkDriverGoodStudent;
        private System.Windows.Forms.Label lblPoints;
        private System.Windows.Forms.Label lblRatedDriver;
        private System.Windows.Forms.Label lblSr22Fr44Req;
        private System.Windows.Forms.Label lblAgeFirstLicense;
        private System.Windows.Forms.Label lblSusRev;
        private System.Windows.Forms.Label lblDriverLicenseStatus;
        private System.Windows.Forms.CheckBox chkDriverTraining;
        private System.Windows.Forms.ComboBox cboDriverSr22Fr44;
        private System.Windows.Forms.ComboBox cboDriverSusRev;
        private System.Windows.Forms.ComboBox cboDriverPoints;
        private System.Windows.Forms.ComboBox cboRatedDriver;
        private System.Windows.Forms.ComboBox cboDriverLicenseStatus;
        private System.Windows.Forms.TextBox txtAgeFirstLicense;
        private System.Windows.Forms.CheckBox chkVehicleOEMPartsEndorsement;
        private System.Windows.Forms.ComboBox cboDriverEducation;
        private System.Windows.Forms.Label lblDriverEducation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
