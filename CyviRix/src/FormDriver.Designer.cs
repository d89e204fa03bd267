namespace CyviRix
{
    partial class formDriver
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formDriver));
            this.cboIndustry = new System.Windows.Forms.ComboBox();
            this.lblOccupation = new System.Windows.Forms.Label();
            this.txtDateOfBirth = new System.Windows.Forms.TextBox();
            this.cboMaritalStatus = new System.Windows.Forms.ComboBox();
            this.cboEducationLevel = new System.Windows.Forms.ComboBox();
            this.lblMaritalStatus = new System.Windows.Forms.Label();
            this.lblNameFirst = new System.Windows.Forms.Label();
            this.txtNameFirst = new System.Windows.Forms.TextBox();
            this.lblEducation = new System.Windows.Forms.Label();
            this.txtNameLast = new System.Windows.Forms.TextBox();
            this.lblDateOfBirth = new System.Windows.Forms.Label();
            this.lblNameLast = new System.Windows.Forms.Label();
            this.txtOccupationYears = new System.Windows.Forms.TextBox();
            this.lblOccupationYears = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnShowSSN = new System.Windows.Forms.Button();
            this.pnlAMSDriverId = new System.Windows.Forms.Panel();
            this.txtAMSDriverId = new System.Windows.Forms.TextBox();
            this.lblAMSDriverId = new System.Windows.Forms.Label();
            this.btnApplyDefaultsDriver = new System.Windows.Forms.Button();
            this.cboNameSuffix = new System.Windows.Forms.ComboBox();
            this.txtNameMiddle = new System.Windows.Forms.TextBox();
            this.cboNamePrefix = new System.Windows.Forms.ComboBox();
            this.lblNamePrefix = new System.Windows.Forms.Label();
            this.lblNameSuffix = new System.Windows.Forms.Label();
            this.lblNameMiddle = new System.Windows.Forms.Label();
            this.lblDriverId = new System.Windows.Forms.Label();
            this.cboOccupation = new System.Windows.Forms.ComboBox();
            this.lblOccupationTitle = new System.Windows.Forms.Label();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.lblRatedDriver = new System.Windows.Forms.Label();
            this.cboRelationship = new System.Windows.Forms.ComboBox();
            this.cboRatedDriver = new System.Windows.Forms.ComboBox();
            this.lblRelationship = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.cboGender = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddViolations = new System.Windows.Forms.Button();
            this.btnShowDriversLicense = new System.Windows.Forms.Button();
            this.txtAgeFirstLicensed = new System.Windows.Forms.TextBox();
            this.lblAgeFirstLicensed = new System.Windows.Forms.Label();
            this.cboDriverSR22FR44 = new System.Windows.Forms.ComboBox();
            this.lblSR22FR44 = new System.Windows.Forms.Label();
            this.cboDriverPoints = new System.Windows.Forms.ComboBox();
            this.chkDriversEducation = new System.Windows.Forms.CheckBox();
            this.chkStudentGreaterThan100 = new System.Windows.Forms.CheckBox();
            this.chkGoodStudent = new System.Windows.Forms.CheckBox();
            this.lblDriversLicenseNumber = new System.Windows.Forms.Label();
            this.txtLicenseNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDefensiveDrivingCourse = new System.Windows.Forms.Label();
            this.txtDefensiveDriverCourseDate = new System.Windows.Forms.TextBox();
            this.cboSuspendedRevokedIn5Years = new System.Windows.Forms.ComboBox();
            this.lblSuspendedRevoked = new System.Windows.Forms.Label();
            this.cboLicenseState = new System.Windows.Forms.ComboBox();
            this.lblLicenseState = new System.Windows.Forms.Label();
            this.cboLicenseStatus = new System.Windows.Forms.ComboBox();
            this.lblLicenseStatus = new System.Windows.Forms.Label();
            this.ttpDriverTrainingTypes = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClearForm = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.pnlAMSDriverId.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboIndustry
            // 
            this.cboIndustry.BackColor = System.Drawing.Color.Azure;
            this.cboIndustry.FormattingEnabled = true;
            this.cboIndustry.Location = new System.Drawing.Point(8, 155);
            this.cboIndustry.Name = "cboIndustry";
            this.cboIndustry.Size = new System.Drawing.Size(261, 27);
            this.cboIndustry.TabIndex = 55;
            this.cboIndustry.SelectedIndexChanged += new System.EventHandler(this.cboOccupation_SelectedIndexChanged);
            // 
            // lblOccupation
            // 
            this.lblOccupation.AutoSize = true;
            this.lblOccupation.Location = new System.Drawing.Point(5, 133);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(61, 19);
            this.lblOccupation.TabIndex = 0;
            this.lblOccupation.Text = "Industry";
            // 
            // txtDateOfBirth
            // 
            this.txtDateOfBirth.BackColor = System.Drawing.Color.Azure;
            this.txtDateOfBirth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDateOfBirth.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDateOfBirth.Location = new System.Drawing.Point(442, 99);
            this.txtDateOfBirth.MinimumSize = new System.Drawing.Size(105, 28);
            this.txtDateOfBirth.Name = "txtDateOfBirth";
            this.txtDateOfBirth.Size = new System.Drawing.Size(105, 27);
            this.txtDateOfBirth.TabIndex = 45;
            this.txtDateOfBirth.TextChanged += new System.EventHandler(this.txtDateOfBirth_TextChanged);
            this.txtDateOfBirth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateCharsOnly);
            this.txtDateOfBirth.Leave += new System.EventHandler(this.txtDateOfBirth_Leave);
            // 
            // cboMaritalStatus
            // 
            this.cboMaritalStatus.BackColor = System.Drawing.Color.Azure;
            this.cboMaritalStatus.FormattingEnabled = true;
            this.cboMaritalStatus.Location = new System.Drawing.Point(75, 99);
            this.cboMaritalStatus.Name = "cboMaritalStatus";
            this.cboMaritalStatus.Size = new System.Drawing.Size(123, 27);
            this.cboMaritalStatus.TabIndex = 35;
            this.cboMaritalStatus.TextChanged += new System.EventHandler(this.cboMaritalStatus_TextChanged);
            // 
            // cboEducationLevel
            // 
            this.cboEducationLevel.BackColor = System.Drawing.Color.Azure;
            this.cboEducationLevel.FormattingEnabled = true;
            this.cboEducationLevel.Location = new System.Drawing.Point(204, 99);
            this.cboEducationLevel.Name = "cboEducationLevel";
            this.cboEducationLevel.Size = new System.Drawing.Size(232, 27);
            this.cboEducationLevel.TabIndex = 40;
            this.cboEducationLevel.TextChanged += new System.EventHandler(this.cboEducationLevel_TextChanged);
            // 
            // lblMaritalStatus
            // 
            this.lblMaritalStatus.AutoSize = true;
            this.lblMaritalStatus.Location = new System.Drawing.Point(76, 77);
            this.lblMaritalStatus.Name = "lblMaritalStatus";
            this.lblMaritalStatus.Size = new System.Drawing.Size(100, 19);
            this.lblMaritalStatus.TabIndex = 0;
            this.lblMaritalStatus.Text = "Marital Status";
            // 
            // lblNameFirst
            // 
            this.lblNameFirst.AutoSize = true;
            this.lblNameFirst.Location = new System.Drawing.Point(223, 23);
            this.lblNameFirst.Name = "lblNameFirst";
            this.lblNameFirst.Size = new System.Drawing.Size(79, 19);
            this.lblNameFirst.TabIndex = 0;
            this.lblNameFirst.Text = "First Name";
            // 
            // txtNameFirst
            // 
            this.txtNameFirst.BackColor = System.Drawing.Color.Azure;
            this.txtNameFirst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameFirst.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNameFirst.Location = new System.Drawing.Point(224, 45);
            this.txtNameFirst.Name = "txtNameFirst";
            this.txtNameFirst.Size = new System.Drawing.Size(120, 27);
            this.txtNameFirst.TabIndex = 15;
            this.txtNameFirst.TextChanged += new System.EventHandler(this.txtNameFirst_TextChanged);
            // 
            // lblEducation
            // 
            this.lblEducation.AutoSize = true;
            this.lblEducation.Location = new System.Drawing.Point(204, 77);
            this.lblEducation.Name = "lblEducation";
            this.lblEducation.Size = new System.Drawing.Size(73, 19);
            this.lblEducation.TabIndex = 0;
            this.lblEducation.Text = "Education";
            // 
            // txtNameLast
            // 
            this.txtNameLast.BackColor = System.Drawing.Color.Azure;
            this.txtNameLast.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameLast.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNameLast.Location = new System.Drawing.Point(451, 45);
            this.txtNameLast.Name = "txtNameLast";
            this.txtNameLast.Size = new System.Drawing.Size(178, 27);
            this.txtNameLast.TabIndex = 25;
            this.txtNameLast.TextChanged += new System.EventHandler(this.txtNameLast_TextChanged);
            // 
            // lblDateOfBirth
            // 
            this.lblDateOfBirth.AutoSize = true;
            this.lblDateOfBirth.Location = new System.Drawing.Point(443, 77);
            this.lblDateOfBirth.Name = "lblDateOfBirth";
            this.lblDateOfBirth.Size = new System.Drawing.Size(92, 19);
            this.lblDateOfBirth.TabIndex = 0;
            this.lblDateOfBirth.Text = "Date of Birth";
            // 
            // lblNameLast
            // 
            this.lblNameLast.AutoSize = true;
            this.lblNameLast.Location = new System.Drawing.Point(451, 23);
            this.lblNameLast.Name = "lblNameLast";
            this.lblNameLast.Size = new System.Drawing.Size(78, 19);
            this.lblNameLast.TabIndex = 0;
            this.lblNameLast.Text = "Last Name";
            // 
            // txtOccupationYears
            // 
            this.txtOccupationYears.BackColor = System.Drawing.Color.Azure;
            this.txtOccupationYears.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOccupationYears.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOccupationYears.Location = new System.Drawing.Point(513, 155);
            this.txtOccupationYears.Name = "txtOccupationYears";
            this.txtOccupationYears.Size = new System.Drawing.Size(105, 27);
            this.txtOccupationYears.TabIndex = 65;
            // 
            // lblOccupationYears
            // 
            this.lblOccupationYears.AutoSize = true;
            this.lblOccupationYears.Location = new System.Drawing.Point(513, 135);
            this.lblOccupationYears.Name = "lblOccupationYears";
            this.lblOccupationYears.Size = new System.Drawing.Size(106, 19);
            this.lblOccupationYears.TabIndex = 0;
            this.lblOccupationYears.Text = "Occupation Yrs";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.AntiqueWhite;
            this.groupBox1.Controls.Add(this.btnShowSSN);
            this.groupBox1.Controls.Add(this.pnlAMSDriverId);
            this.groupBox1.Controls.Add(this.btnApplyDefaultsDriver);
            this.groupBox1.Controls.Add(this.cboNameSuffix);
            this.groupBox1.Controls.Add(this.txtNameMiddle);
            this.groupBox1.Controls.Add(this.cboNamePrefix);
            this.groupBox1.Controls.Add(this.lblNamePrefix);
            this.groupBox1.Controls.Add(this.lblNameSuffix);
            this.groupBox1.Controls.Add(this.lblNameMiddle);
            this.groupBox1.Controls.Add(this.lblDriverId);
            this.groupBox1.Controls.Add(this.cboOccupation);
            this.groupBox1.Controls.Add(this.lblOccupationTitle);
            this.groupBox1.Controls.Add(this.lblSSN);
            this.groupBox1.Controls.Add(this.txtSSN);
            this.groupBox1.Controls.Add(this.lblRatedDriver);
            this.groupBox1.Controls.Add(this.cboRelationship);
            this.groupBox1.Controls.Add(this.cboRatedDriver);
            this.groupBox1.Controls.Add(this.lblRelationship);
            this.groupBox1.Controls.Add(this.lblGender);
            this.groupBox1.Controls.Add(this.cboGender);
            this.groupBox1.Controls.Add(this.txtOccupationYears);
            this.groupBox1.Controls.Add(this.lblNameLast);
            this.groupBox1.Controls.Add(this.lblDateOfBirth);
            this.groupBox1.Controls.Add(this.lblOccupationYears);
            this.groupBox1.Controls.Add(this.txtNameLast);
            this.groupBox1.Controls.Add(this.lblEducation);
            this.groupBox1.Controls.Add(this.txtNameFirst);
            this.groupBox1.Controls.Add(this.cboIndustry);
            this.groupBox1.Controls.Add(this.lblNameFirst);
            this.groupBox1.Controls.Add(this.lblOccupation);
            this.groupBox1.Controls.Add(this.lblMaritalStatus);
            this.groupBox1.Controls.Add(this.cboEducationLevel);
            this.groupBox1.Controls.Add(this.cboMaritalStatus);
            this.groupBox1.Controls.Add(this.txtDateOfBirth);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(1, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(741, 246);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Driver Information";
            // 
            // btnShowSSN
            // 
            this.btnShowSSN.BackColor = System.Drawing.Color.LightBlue;
            this.btnShowSSN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowSSN.BackgroundImage")));
            this.btnShowSSN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowSSN.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowSSN.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnShowSSN.Location = new System.Drawing.Point(337, 207);
            this.btnShowSSN.Name = "btnShowSSN";
            this.btnShowSSN.Size = new System.Drawing.Size(100, 32);
            this.btnShowSSN.TabIndex = 0;
            this.btnShowSSN.TabStop = false;
            this.btnShowSSN.Text = "Show SSN";
            this.btnShowSSN.UseVisualStyleBackColor = false;
            this.btnShowSSN.Click += new System.EventHandler(this.btnShowSSN_Click);
            // 
            // pnlAMSDriverId
            // 
            this.pnlAMSDriverId.BackColor = System.Drawing.Color.AntiqueWhite;
            this.pnlAMSDriverId.Controls.Add(this.txtAMSDriverId);
            this.pnlAMSDriverId.Controls.Add(this.lblAMSDriverId);
            this.pnlAMSDriverId.Location = new System.Drawing.Point(142, 190);
            this.pnlAMSDriverId.Name = "pnlAMSDriverId";
            this.pnlAMSDriverId.Size = new System.Drawing.Size(195, 50);
            this.pnlAMSDriverId.TabIndex = 0;
            this.pnlAMSDriverId.Visible = false;
            // 
            // txtAMSDriverId
            // 
            this.txtAMSDriverId.BackColor = System.Drawing.Color.LightGray;
            this.txtAMSDriverId.Enabled = false;
            this.txtAMSDriverId.Location = new System.Drawing.Point(0, 20);
            this.txtAMSDriverId.Name = "txtAMSDriverId";
            this.txtAMSDriverId.Size = new System.Drawing.Size(190, 27);
            this.txtAMSDriverId.TabIndex = 75;
            // 
            // lblAMSDriverId
            // 
            this.lblAMSDriverId.BackColor = System.Drawing.Color.Transparent;
            this.lblAMSDriverId.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAMSDriverId.Enabled = false;
            this.lblAMSDriverId.Location = new System.Drawing.Point(0, 0);
            this.lblAMSDriverId.Name = "lblAMSDriverId";
            this.lblAMSDriverId.Size = new System.Drawing.Size(195, 19);
            this.lblAMSDriverId.TabIndex = 75;
            this.lblAMSDriverId.Text = "AMS Driver ID";
            // 
            // btnApplyDefaultsDriver
            // 
            this.btnApplyDefaultsDriver.BackColor = System.Drawing.Color.LightBlue;
            this.btnApplyDefaultsDriver.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApplyDefaultsDriver.BackgroundImage")));
            this.btnApplyDefaultsDriver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApplyDefaultsDriver.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyDefaultsDriver.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnApplyDefaultsDriver.Location = new System.Drawing.Point(635, 25);
            this.btnApplyDefaultsDriver.Name = "btnApplyDefaultsDriver";
            this.btnApplyDefaultsDriver.Size = new System.Drawing.Size(100, 49);
            this.btnApplyDefaultsDriver.TabIndex = 0;
            this.btnApplyDefaultsDriver.TabStop = false;
            this.btnApplyDefaultsDriver.Text = "Apply Defaults";
            this.btnApplyDefaultsDriver.UseVisualStyleBackColor = false;
            this.btnApplyDefaultsDriver.Click += new System.EventHandler(this.btnApplyDefaultsDriver_Click);
            // 
            // cboNameSuffix
            // 
            this.cboNameSuffix.BackColor = System.Drawing.Color.Azure;
            this.cboNameSuffix.FormattingEnabled = true;
            this.cboNameSuffix.Location = new System.Drawing.Point(9, 99);
            this.cboNameSuffix.Name = "cboNameSuffix";
            this.cboNameSuffix.Size = new System.Drawing.Size(60, 27);
            this.cboNameSuffix.TabIndex = 30;
            this.cboNameSuffix.TextChanged += new System.EventHandler(this.cboNameSuffix_TextChanged);
            // 
            // txtNameMiddle
            // 
            this.txtNameMiddle.BackColor = System.Drawing.Color.Azure;
            this.txtNameMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameMiddle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNameMiddle.Location = new System.Drawing.Point(350, 45);
            this.txtNameMiddle.Name = "txtNameMiddle";
            this.txtNameMiddle.Size = new System.Drawing.Size(95, 27);
            this.txtNameMiddle.TabIndex = 20;
            // 
            // cboNamePrefix
            // 
            this.cboNamePrefix.BackColor = System.Drawing.Color.Azure;
            this.cboNamePrefix.FormattingEnabled = true;
            this.cboNamePrefix.Location = new System.Drawing.Point(167, 45);
            this.cboNamePrefix.Name = "cboNamePrefix";
            this.cboNamePrefix.Size = new System.Drawing.Size(51, 27);
            this.cboNamePrefix.TabIndex = 10;
            this.cboNamePrefix.TextChanged += new System.EventHandler(this.cboNamePrefix_TextChanged);
            // 
            // lblNamePrefix
            // 
            this.lblNamePrefix.AutoSize = true;
            this.lblNamePrefix.Location = new System.Drawing.Point(167, 23);
            this.lblNamePrefix.Name = "lblNamePrefix";
            this.lblNamePrefix.Size = new System.Drawing.Size(45, 19);
            this.lblNamePrefix.TabIndex = 0;
            this.lblNamePrefix.Text = "Prefix";
            // 
            // lblNameSuffix
            // 
            this.lblNameSuffix.AutoSize = true;
            this.lblNameSuffix.Location = new System.Drawing.Point(9, 77);
            this.lblNameSuffix.Name = "lblNameSuffix";
            this.lblNameSuffix.Size = new System.Drawing.Size(44, 19);
            this.lblNameSuffix.TabIndex = 0;
            this.lblNameSuffix.Text = "Suffix";
            // 
            // lblNameMiddle
            // 
            this.lblNameMiddle.AutoSize = true;
            this.lblNameMiddle.Location = new System.Drawing.Point(349, 23);
            this.lblNameMiddle.Name = "lblNameMiddle";
            this.lblNameMiddle.Size = new System.Drawing.Size(96, 19);
            this.lblNameMiddle.TabIndex = 0;
            this.lblNameMiddle.Text = "Middle Name";
            // 
            // lblDriverId
            // 
            this.lblDriverId.AutoSize = true;
            this.lblDriverId.Location = new System.Drawing.Point(567, 19);
            this.lblDriverId.Name = "lblDriverId";
            this.lblDriverId.Size = new System.Drawing.Size(62, 19);
            this.lblDriverId.TabIndex = 0;
            this.lblDriverId.Text = "DriverID";
            this.lblDriverId.Visible = false;
            // 
            // cboOccupation
            // 
            this.cboOccupation.BackColor = System.Drawing.Color.Azure;
            this.cboOccupation.FormattingEnabled = true;
            this.cboOccupation.Location = new System.Drawing.Point(275, 155);
            this.cboOccupation.Name = "cboOccupation";
            this.cboOccupation.Size = new System.Drawing.Size(232, 27);
            this.cboOccupation.TabIndex = 60;
            // 
            // lblOccupationTitle
            // 
            this.lblOccupationTitle.AutoSize = true;
            this.lblOccupationTitle.Location = new System.Drawing.Point(276, 133);
            this.lblOccupationTitle.Name = "lblOccupationTitle";
            this.lblOccupationTitle.Size = new System.Drawing.Size(83, 19);
            this.lblOccupationTitle.TabIndex = 0;
            this.lblOccupationTitle.Text = "Occupation";
            // 
            // lblSSN
            // 
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new System.Drawing.Point(8, 189);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(33, 19);
            this.lblSSN.TabIndex = 0;
            this.lblSSN.Text = "SSN";
            // 
            // txtSSN
            // 
            this.txtSSN.BackColor = System.Drawing.Color.Azure;
            this.txtSSN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSSN.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSSN.Location = new System.Drawing.Point(8, 210);
            this.txtSSN.MaxLength = 11;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(127, 27);
            this.txtSSN.TabIndex = 76;
            // 
            // lblRatedDriver
            // 
            this.lblRatedDriver.AutoSize = true;
            this.lblRatedDriver.Location = new System.Drawing.Point(625, 134);
            this.lblRatedDriver.Name = "lblRatedDriver";
            this.lblRatedDriver.Size = new System.Drawing.Size(90, 19);
            this.lblRatedDriver.TabIndex = 0;
            this.lblRatedDriver.Text = "Rated Driver";
            // 
            // cboRelationship
            // 
            this.cboRelationship.BackColor = System.Drawing.Color.Azure;
            this.cboRelationship.FormattingEnabled = true;
            this.cboRelationship.Items.AddRange(new object[] {
            "",
            "Insured",
            "Spouse",
            "Child",
            "Parent",
            "Relative",
            "Domestic Partner",
            "Employee",
            "Other"});
            this.cboRelationship.Location = new System.Drawing.Point(8, 45);
            this.cboRelationship.Name = "cboRelationship";
            this.cboRelationship.Size = new System.Drawing.Size(153, 27);
            this.cboRelationship.TabIndex = 5;
            this.cboRelationship.TextChanged += new System.EventHandler(this.cboRelationship_TextChanged);
            // 
            // cboRatedDriver
            // 
            this.cboRatedDriver.BackColor = System.Drawing.Color.Azure;
            this.cboRatedDriver.FormattingEnabled = true;
            this.cboRatedDriver.Items.AddRange(new object[] {
            "",
            "Rated",
            "Excluded"});
            this.cboRatedDriver.Location = new System.Drawing.Point(624, 155);
            this.cboRatedDriver.Name = "cboRatedDriver";
            this.cboRatedDriver.Size = new System.Drawing.Size(111, 27);
            this.cboRatedDriver.TabIndex = 70;
            this.cboRatedDriver.TextChanged += new System.EventHandler(this.cboRatedDriver_TextChanged);
            // 
            // lblRelationship
            // 
            this.lblRelationship.AutoSize = true;
            this.lblRelationship.Location = new System.Drawing.Point(7, 23);
            this.lblRelationship.Name = "lblRelationship";
            this.lblRelationship.Size = new System.Drawing.Size(90, 19);
            this.lblRelationship.TabIndex = 0;
            this.lblRelationship.Text = "Relationship";
            // 
            // lblGender
            // 
            this.lblGender.AutoSize = true;
            this.lblGender.Location = new System.Drawing.Point(553, 77);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(56, 19);
            this.lblGender.TabIndex = 0;
            this.lblGender.Text = "Gender";
            // 
            // cboGender
            // 
            this.cboGender.BackColor = System.Drawing.Color.Azure;
            this.cboGender.FormattingEnabled = true;
            this.cboGender.Location = new System.Drawing.Point(553, 99);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(111, 27);
            this.cboGender.TabIndex = 50;
            this.cboGender.TextChanged += new System.EventHandler(this.cboGender_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.AntiqueWhite;
            this.groupBox2.Controls.Add(this.btnAddViolations);
            this.groupBox2.Controls.Add(this.btnShowDriversLicense);
            this.groupBox2.Controls.Add(this.txtAgeFirstLicensed);
            this.groupBox2.Controls.Add(this.lblAgeFirstLicensed);
            this.groupBox2.Controls.Add(this.cboDriverSR22FR44);
            this.groupBox2.Controls.Add(this.lblSR22FR44);
            this.groupBox2.Controls.Add(this.cboDriverPoints);
            this.groupBox2.Controls.Add(this.chkDriversEducation);
            this.groupBox2.Controls.Add(this.chkStudentGreaterThan100);
            this.groupBox2.Controls.Add(this.chkGoodStudent);
            this.groupBox2.Controls.Add(this.lblDriversLicenseNumber);
            this.groupBox2.Controls.Add(this.txtLicenseNumber);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblDefensiveDrivingCourse);
            this.groupBox2.Controls.Add(this.txtDefensiveDriverCourseDate);
            this.groupBox2.Controls.Add(this.cboSuspendedRevokedIn5Years);
            this.groupBox2.Controls.Add(this.lblSuspendedRevoked);
            this.groupBox2.Controls.Add(this.cboLicenseState);
            this.groupBox2.Controls.Add(this.lblLicenseState);
            this.groupBox2.Controls.Add(this.cboLicenseStatus);
            this.groupBox2.Controls.Add(this.lblLicenseStatus);
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(1, 253);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(741, 173);
            this.groupBox2.TabIndex = 77;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "License Information";
            // 
            // btnAddViolations
            // 
            this.btnAddViolations.BackColor = System.Drawing.Color.LightBlue;
            this.btnAddViolations.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddViolations.BackgroundImage")));
            this.btnAddViolations.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddViolations.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddViolations.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAddViolations.Location = new System.Drawing.Point(308, 96);
            this.btnAddViolations.Name = "btnAddViolations";
            this.btnAddViolations.Size = new System.Drawing.Size(191, 32);
            this.btnAddViolations.TabIndex = 0;
            this.btnAddViolations.TabStop = false;
            this.btnAddViolations.Text = "Add Violations/Claims";
            this.btnAddViolations.UseVisualStyleBackColor = false;
            this.btnAddViolations.Click += new System.EventHandler(this.btnAddViolations_Click);
            // 
            // btnShowDriversLicense
            // 
            this.btnShowDriversLicense.BackColor = System.Drawing.Color.LightBlue;
            this.btnShowDriversLicense.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowDriversLicense.BackgroundImage")));
            this.btnShowDriversLicense.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowDriversLicense.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowDriversLicense.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnShowDriversLicense.Location = new System.Drawing.Point(579, 38);
            this.btnShowDriversLicense.Name = "btnShowDriversLicense";
            this.btnShowDriversLicense.Size = new System.Drawing.Size(156, 32);
            this.btnShowDriversLicense.TabIndex = 0;
            this.btnShowDriversLicense.TabStop = false;
            this.btnShowDriversLicense.Text = "Show License Nbr";
            this.btnShowDriversLicense.UseVisualStyleBackColor = false;
            this.btnShowDriversLicense.Click += new System.EventHandler(this.btnShowDriversLicense_Click);
            // 
            // txtAgeFirstLicensed
            // 
            this.txtAgeFirstLicensed.BackColor = System.Drawing.Color.Azure;
            this.txtAgeFirstLicensed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAgeFirstLicensed.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAgeFirstLicensed.Location = new System.Drawing.Point(149, 41);
            this.txtAgeFirstLicensed.Name = "txtAgeFirstLicensed";
            this.txtAgeFirstLicensed.Size = new System.Drawing.Size(132, 27);
            this.txtAgeFirstLicensed.TabIndex = 85;
            this.txtAgeFirstLicensed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            this.txtAgeFirstLicensed.Leave += new System.EventHandler(this.txtAgeFirstLicensed_Leave);
            // 
            // lblAgeFirstLicensed
            // 
            this.lblAgeFirstLicensed.AutoSize = true;
            this.lblAgeFirstLicensed.Location = new System.Drawing.Point(150, 20);
            this.lblAgeFirstLicensed.Name = "lblAgeFirstLicensed";
            this.lblAgeFirstLicensed.Size = new System.Drawing.Size(127, 19);
            this.lblAgeFirstLicensed.TabIndex = 0;
            this.lblAgeFirstLicensed.Text = "Age First Licensed";
            // 
            // cboDriverSR22FR44
            // 
            this.cboDriverSR22FR44.BackColor = System.Drawing.Color.Azure;
            this.cboDriverSR22FR44.FormattingEnabled = true;
            this.cboDriverSR22FR44.Items.AddRange(new object[] {
            "",
            "No",
            "SR-22 Required",
            "FR-44 Required"});
            this.cboDriverSR22FR44.Location = new System.Drawing.Point(149, 99);
            this.cboDriverSR22FR44.Name = "cboDriverSR22FR44";
            this.cboDriverSR22FR44.Size = new System.Drawing.Size(153, 27);
            this.cboDriverSR22FR44.TabIndex = 110;
            this.cboDriverSR22FR44.TextChanged += new System.EventHandler(this.cboDriverSR22FR44_TextChanged);
            // 
            // lblSR22FR44
            // 
            this.lblSR22FR44.AutoSize = true;
            this.lblSR22FR44.Location = new System.Drawing.Point(151, 77);
            this.lblSR22FR44.Name = "lblSR22FR44";
            this.lblSR22FR44.Size = new System.Drawing.Size(151, 19);
            this.lblSR22FR44.TabIndex = 0;
            this.lblSR22FR44.Text = "SR-22/FR-44 Required";
            // 
            // cboDriverPoints
            // 
            this.cboDriverPoints.BackColor = System.Drawing.Color.Azure;
            this.cboDriverPoints.FormattingEnabled = true;
            this.cboDriverPoints.Location = new System.Drawing.Point(287, 41);
            this.cboDriverPoints.Name = "cboDriverPoints";
            this.cboDriverPoints.Size = new System.Drawing.Size(67, 27);
            this.cboDriverPoints.TabIndex = 90;
            this.cboDriverPoints.TextChanged += new System.EventHandler(this.cboDriverPoints_TextChanged);
            // 
            // chkDriversEducation
            // 
            this.chkDriversEducation.AutoSize = true;
            this.chkDriversEducation.Location = new System.Drawing.Point(11, 135);
            this.chkDriversEducation.Name = "chkDriversEducation";
            this.chkDriversEducation.Size = new System.Drawing.Size(123, 23);
            this.chkDriversEducation.TabIndex = 115;
            this.chkDriversEducation.Text = "Driver Training";
            this.chkDriversEducation.UseVisualStyleBackColor = true;
            this.chkDriversEducation.CheckedChanged += new System.EventHandler(this.chkDriversEducation_CheckedChanged);
            // 
            // chkStudentGreaterThan100
            // 
            this.chkStudentGreaterThan100.AutoSize = true;
            this.chkStudentGreaterThan100.Location = new System.Drawing.Point(474, 138);
            this.chkStudentGreaterThan100.Name = "chkStudentGreaterThan100";
            this.chkStudentGreaterThan100.Size = new System.Drawing.Size(195, 23);
            this.chkStudentGreaterThan100.TabIndex = 130;
            this.chkStudentGreaterThan100.Text = "Student > 100 Miles away";
            this.chkStudentGreaterThan100.UseVisualStyleBackColor = true;
            // 
            // chkGoodStudent
            // 
            this.chkGoodStudent.AutoSize = true;
            this.chkGoodStudent.Location = new System.Drawing.Point(353, 138);
            this.chkGoodStudent.Name = "chkGoodStudent";
            this.chkGoodStudent.Size = new System.Drawing.Size(115, 23);
            this.chkGoodStudent.TabIndex = 125;
            this.chkGoodStudent.Text = "Good Student";
            this.chkGoodStudent.UseVisualStyleBackColor = true;
            // 
            // lblDriversLicenseNumber
            // 
            this.lblDriversLicenseNumber.AutoSize = true;
            this.lblDriversLicenseNumber.Location = new System.Drawing.Point(439, 20);
            this.lblDriversLicenseNumber.Name = "lblDriversLicenseNumber";
            this.lblDriversLicenseNumber.Size = new System.Drawing.Size(113, 19);
            this.lblDriversLicenseNumber.TabIndex = 0;
            this.lblDriversLicenseNumber.Text = "License Number";
            // 
            // txtLicenseNumber
            // 
            this.txtLicenseNumber.BackColor = System.Drawing.Color.Azure;
            this.txtLicenseNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLicenseNumber.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtLicenseNumber.Location = new System.Drawing.Point(438, 41);
            this.txtLicenseNumber.Name = "txtLicenseNumber";
            this.txtLicenseNumber.Size = new System.Drawing.Size(135, 27);
            this.txtLicenseNumber.TabIndex = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(287, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Points";
            // 
            // lblDefensiveDrivingCourse
            // 
            this.lblDefensiveDrivingCourse.AutoSize = true;
            this.lblDefensiveDrivingCourse.Enabled = false;
            this.lblDefensiveDrivingCourse.Location = new System.Drawing.Point(145, 136);
            this.lblDefensiveDrivingCourse.Name = "lblDefensiveDrivingCourse";
            this.lblDefensiveDrivingCourse.Size = new System.Drawing.Size(96, 19);
            this.lblDefensiveDrivingCourse.TabIndex = 0;
            this.lblDefensiveDrivingCourse.Text = "Training Date";
            // 
            // txtDefensiveDriverCourseDate
            // 
            this.txtDefensiveDriverCourseDate.BackColor = System.Drawing.Color.LightGray;
            this.txtDefensiveDriverCourseDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDefensiveDriverCourseDate.Enabled = false;
            this.txtDefensiveDriverCourseDate.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtDefensiveDriverCourseDate.Location = new System.Drawing.Point(242, 134);
            this.txtDefensiveDriverCourseDate.Name = "txtDefensiveDriverCourseDate";
            this.txtDefensiveDriverCourseDate.Size = new System.Drawing.Size(105, 27);
            this.txtDefensiveDriverCourseDate.TabIndex = 120;
            this.txtDefensiveDriverCourseDate.EnabledChanged += new System.EventHandler(this.txtDefensiveDriverCourseDate_EnabledChanged);
            this.txtDefensiveDriverCourseDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateCharsOnly);
            // 
            // cboSuspendedRevokedIn5Years
            // 
            this.cboSuspendedRevokedIn5Years.BackColor = System.Drawing.Color.Azure;
            this.cboSuspendedRevokedIn5Years.FormattingEnabled = true;
            this.cboSuspendedRevokedIn5Years.Items.AddRange(new object[] {
            ""});
            this.cboSuspendedRevokedIn5Years.Location = new System.Drawing.Point(7, 99);
            this.cboSuspendedRevokedIn5Years.Name = "cboSuspendedRevokedIn5Years";
            this.cboSuspendedRevokedIn5Years.Size = new System.Drawing.Size(136, 27);
            this.cboSuspendedRevokedIn5Years.TabIndex = 105;
            this.cboSuspendedRevokedIn5Years.TextChanged += new System.EventHandler(this.cboSuspendedRevokedIn5Years_TextChanged);
            // 
            // lblSuspendedRevoked
            // 
            this.lblSuspendedRevoked.AutoSize = true;
            this.lblSuspendedRevoked.Location = new System.Drawing.Point(7, 77);
            this.lblSuspendedRevoked.Name = "lblSuspendedRevoked";
            this.lblSuspendedRevoked.Size = new System.Drawing.Size(106, 19);
            this.lblSuspendedRevoked.TabIndex = 0;
            this.lblSuspendedRevoked.Text = "Sus/Rev (5 yrs)";
            // 
            // cboLicenseState
            // 
            this.cboLicenseState.BackColor = System.Drawing.Color.Azure;
            this.cboLicenseState.FormattingEnabled = true;
            this.cboLicenseState.Location = new System.Drawing.Point(360, 41);
            this.cboLicenseState.Name = "cboLicenseState";
            this.cboLicenseState.Size = new System.Drawing.Size(72, 27);
            this.cboLicenseState.TabIndex = 95;
            this.cboLicenseState.TextChanged += new System.EventHandler(this.cboLicenseState_TextChanged);
            // 
            // lblLicenseState
            // 
            this.lblLicenseState.AutoSize = true;
            this.lblLicenseState.Location = new System.Drawing.Point(361, 20);
            this.lblLicenseState.Name = "lblLicenseState";
            this.lblLicenseState.Size = new System.Drawing.Size(68, 19);
            this.lblLicenseState.TabIndex = 0;
            this.lblLicenseState.Text = "Lic. State";
            // 
            // cboLicenseStatus
            // 
            this.cboLicenseStatus.BackColor = System.Drawing.Color.Azure;
            this.cboLicenseStatus.FormattingEnabled = true;
            this.cboLicenseStatus.Items.AddRange(new object[] {
            ""});
            this.cboLicenseStatus.Location = new System.Drawing.Point(9, 41);
            this.cboLicenseStatus.Name = "cboLicenseStatus";
            this.cboLicenseStatus.Size = new System.Drawing.Size(134, 27);
            this.cboLicenseStatus.TabIndex = 80;
            this.cboLicenseStatus.TextChanged += new System.EventHandler(this.cboLicenseStatus_TextChanged);
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.AutoSize = true;
            this.lblLicenseStatus.Location = new System.Drawing.Point(9, 20);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            this.lblLicenseStatus.Size = new System.Drawing.Size(102, 19);
            this.lblLicenseStatus.TabIndex = 0;
            this.lblLicenseStatus.Text = "License Status";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.LightBlue;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.Location = new System.Drawing.Point(168, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClearForm
            // 
            this.btnClearForm.BackColor = System.Drawing.Color.LightBlue;
            this.btnClearForm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearForm.BackgroundImage")));
            this.btnClearForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearForm.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearForm.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClearForm.Location = new System.Drawing.Point(274, 432);
            this.btnClearForm.Name = "btnClearForm";
            this.btnClearForm.Size = new System.Drawing.Size(100, 32);
            this.btnClearForm.TabIndex = 0;
            this.btnClearForm.TabStop = false;
            this.btnClearForm.Text = "Clear Form";
            this.btnClearForm.UseVisualStyleBackColor = false;
            this.btnClearForm.Click += new System.EventHandler(this.btnClearForm_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.LightBlue;
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelete.Location = new System.Drawing.Point(380, 432);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.LightBlue;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSave.Location = new System.Drawing.Point(486, 432);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 135;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // formDriver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Linen;
            this.ClientSize = new System.Drawing.Size(747, 469);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClearForm);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formDriver";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Driver Information";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formDriver_FormClosing);
            this.Load += new System.EventHandler(this.formDriver_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlAMSDriverId.ResumeLayout(false);
            this.pnlAMSDriverId.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox cboIndustry;
        private System.Windows.Forms.Label lblOccupation;
        public System.Windows.Forms.TextBox txtDateOfBirth;
        public System.Windows.Forms.ComboBox cboMaritalStatus;
        public System.Windows.Forms.ComboBox cboEducationLevel;
        private System.Windows.Forms.Label lblMaritalStatus;
        private System.Windows.Forms.Label lblNameFirst;
        public System.Windows.Forms.TextBox txtNameFirst;
        private System.Windows.Forms.Label lblEducation;
        public System.Windows.Forms.TextBox txtNameLast;
        private System.Windows.Forms.Label lblDateOfBirth;
        private System.Windows.Forms.Label lblNameLast;
        public System.Windows.Forms.TextBox txtOccupationYears;
        private System.Windows.Forms.Label lblOccupationYears;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ComboBox cboRelationship;
        private System.Windows.Forms.Label lblRelationship;
        private System.Windows.Forms.Label lblGender;
        public System.Windows.Forms.ComboBox cboGender;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblRatedDriver;
        public System.Windows.Forms.ComboBox cboRatedDriver;
        private System.Windows.Forms.Label lblSSN;
        public System.Windows.Forms.TextBox txtSSN;
        public System.Windows.Forms.ComboBox cboSuspendedRevokedIn5Years;
        private System.Windows.Forms.Label lblSuspendedRevoked;
        public System.Windows.Forms.ComboBox cboLicenseState;
        private System.Windows.Forms.Label lblLicenseState;
        private System.Windows.Forms.Label lblDriversLicenseNumber;
        public System.Windows.Forms.TextBox txtLicenseNumber;
        public System.Windows.Forms.ComboBox cboLicenseStatus;
        private System.Windows.Forms.Label lblLicenseStatus;
        public System.Windows.Forms.CheckBox chkDriversEducation;
        public System.Windows.Forms.CheckBox chkStudentGreaterThan100;
        public System.Windows.Forms.CheckBox chkGoodStudent;
        private System.Windows.Forms.Label lblDefensiveDrivingCourse;
        public System.Windows.Forms.TextBox txtDefensiveDriverCourseDate;
        public System.Windows.Forms.ComboBox cboDriverPoints;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cboOccupation;
        private System.Windows.Forms.Label lblOccupationTitle;
        private System.Windows.Forms.ComboBox cboDriverSR22FR44;
        private System.Windows.Forms.Label lblSR22FR44;
        private System.Windows.Forms.Label lblNameSuffix;
        public System.Windows.Forms.TextBox txtNameMiddle;
        private System.Windows.Forms.Label lblNameMiddle;
        private System.Windows.Forms.TextBox txtAgeFirstLicensed;
        private System.Windows.Forms.Label lblAgeFirstLicensed;
        private System.Windows.Forms.TextBox txtAMSDriverId;
        private System.Windows.Forms.Panel pnlAMSDriverId;
        private System.Windows.Forms.ToolTip ttpDriverTrainingTypes;
        private System.Windows.Forms.Label lblNamePrefix;
        public System.Windows.Forms.ComboBox cboNamePrefix;
        public System.Windows.Forms.ComboBox cboNameSuffix;
        private System.Windows.Forms.Button btnApplyDefaultsDriver;
        private System.Windows.Forms.Button btnShowSSN;
        private System.Windows.Forms.Button btnShowDriversLicense;
        private System.Windows.Forms.Button btnAddViolations;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClearForm;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblDriverId;
        private System.Windows.Forms.Label lblAMSDriverId;
    }
}
