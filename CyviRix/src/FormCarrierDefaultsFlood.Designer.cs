namespace CyviRix
{
    partial class FormCarrierDefaultsFlood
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
            this.lblMirabexZoneDeliveryMethod = new System.Windows.Forms.Label();
            this.cboMirabexZoneDeliveryMethod = new System.Windows.Forms.ComboBox();
            this.lblMirabexConstructionDateBasedOn = new System.Windows.Forms.Label();
            this.cboMirabexConstructionDateBasedOn = new System.Windows.Forms.ComboBox();
            this.chkMirabexFloodChoiceFloodAgent = new System.Windows.Forms.CheckBox();
            this.lblTypTapFloodAgent = new System.Windows.Forms.Label();
            this.txtTypTapFloodAgent = new System.Windows.Forms.TextBox();
            this.chkOptionsTypTapFloodAgent = new System.Windows.Forms.CheckBox();
            this.lblTorrentAreAppliancesAboveFirstFloor = new System.Windows.Forms.Label();
            this.cboTorrentAreAppliancesAboveFirstFloor = new System.Windows.Forms.ComboBox();
            this.lblTorrentDoYouWantPrivateFloodQuote = new System.Windows.Forms.Label();
            this.cboTorrentDoYouWantPrivateFloodQuote = new System.Windows.Forms.ComboBox();
            this.lblTorrentPolicyHolderANonProfit = new System.Windows.Forms.Label();
            this.cboTorrentPolicyHolderANonProfit = new System.Windows.Forms.ComboBox();
            this.lblTorrentPolicyHolderSmallBusinessOver100Employees = new System.Windows.Forms.Label();
            this.cboTorrentPolicyHolderSmallBusinessOver100Employees = new System.Windows.Forms.ComboBox();
            this.lblTorrentBuildingContainMachinery = new System.Windows.Forms.Label();
            this.cboTorrentBuildingContainMachinery = new System.Windows.Forms.ComboBox();
            this.lblTorrentMachineryAboveFirstFloor = new System.Windows.Forms.Label();
            this.cboTorrentMachineryAboveFirstFloor = new System.Windows.Forms.ComboBox();
            this.lblTorrentWhoItsBilledTo = new System.Windows.Forms.Label();
            this.cboTorrentWhoItsBilledTo = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveDefaults = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMirabexZoneDeliveryMethod
            // 
            this.lblMirabexZoneDeliveryMethod.AutoSize = true;
            this.lblMirabexZoneDeliveryMethod.Location = new System.Drawing.Point(12, 15);
            this.lblMirabexZoneDeliveryMethod.Name = "lblMirabexZoneDeliveryMethod";
            this.lblMirabexZoneDeliveryMethod.Size = new System.Drawing.Size(400, 20);
            this.lblMirabexZoneDeliveryMethod.TabIndex = 0;
            this.lblMirabexZoneDeliveryMethod.Text = "Mirabex - Flood Zone Determination Delivery Method:";
            // 
            // cboMirabexZoneDeliveryMethod
            // 
            this.cboMirabexZoneDeliveryMethod.Items.AddRange(new object[] { "", "Email", "Fax", "Both" });
            this.cboMirabexZoneDeliveryMethod.Location = new System.Drawing.Point(420, 12);
            this.cboMirabexZoneDeliveryMethod.Name = "cboMirabexZoneDeliveryMethod";
            this.cboMirabexZoneDeliveryMethod.Size = new System.Drawing.Size(200, 28);
            this.cboMirabexZoneDeliveryMethod.TabIndex = 1;
            this.cboMirabexZoneDeliveryMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblMirabexConstructionDateBasedOn
            // 
            this.lblMirabexConstructionDateBasedOn.AutoSize = true;
            this.lblMirabexConstructionDateBasedOn.Location = new System.Drawing.Point(12, 51);
            this.lblMirabexConstructionDateBasedOn.Name = "lblMirabexConstructionDateBasedOn";
            this.lblMirabexConstructionDateBasedOn.Size = new System.Drawing.Size(400, 20);
            this.lblMirabexConstructionDateBasedOn.TabIndex = 2;
            this.lblMirabexConstructionDateBasedOn.Text = "Mirabex - Construction Date Based On:";
            // 
            // cboMirabexConstructionDateBasedOn
            // 
            this.cboMirabexConstructionDateBasedOn.Items.AddRange(new object[] { "", "Date of Construction" });
            this.cboMirabexConstructionDateBasedOn.Location = new System.Drawing.Point(420, 48);
            this.cboMirabexConstructionDateBasedOn.Name = "cboMirabexConstructionDateBasedOn";
            this.cboMirabexConstructionDateBasedOn.Size = new System.Drawing.Size(200, 28);
            this.cboMirabexConstructionDateBasedOn.TabIndex = 3;
            this.cboMirabexConstructionDateBasedOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chkMirabexFloodChoiceFloodAgent
            // 
            this.chkMirabexFloodChoiceFloodAgent.AutoSize = true;
            this.chkMirabexFloodChoiceFloodAgent.Location = new System.Drawing.Point(12, 84);
            this.chkMirabexFloodChoiceFloodAgent.Name = "chkMirabexFloodChoiceFloodAgent";
            this.chkMirabexFloodChoiceFloodAgent.Size = new System.Drawing.Size(560, 24);
            this.chkMirabexFloodChoiceFloodAgent.TabIndex = 4;
            this.chkMirabexFloodChoiceFloodAgent.Text = "Mirabex - Flood Choice Flood Agent";
            this.chkMirabexFloodChoiceFloodAgent.UseVisualStyleBackColor = true;
            // 
            // lblTypTapFloodAgent
            // 
            this.lblTypTapFloodAgent.AutoSize = true;
            this.lblTypTapFloodAgent.Location = new System.Drawing.Point(12, 123);
            this.lblTypTapFloodAgent.Name = "lblTypTapFloodAgent";
            this.lblTypTapFloodAgent.Size = new System.Drawing.Size(400, 20);
            this.lblTypTapFloodAgent.TabIndex = 5;
            this.lblTypTapFloodAgent.Text = "TypTap - Flood Agent:";
            // 
            // txtTypTapFloodAgent
            // 
            this.txtTypTapFloodAgent.Location = new System.Drawing.Point(420, 120);
            this.txtTypTapFloodAgent.Name = "txtTypTapFloodAgent";
            this.txtTypTapFloodAgent.Size = new System.Drawing.Size(200, 26);
            this.txtTypTapFloodAgent.TabIndex = 6;
            // 
            // chkOptionsTypTapFloodAgent
            // 
            this.chkOptionsTypTapFloodAgent.AutoSize = true;
            this.chkOptionsTypTapFloodAgent.Location = new System.Drawing.Point(12, 156);
            this.chkOptionsTypTapFloodAgent.Name = "chkOptionsTypTapFloodAgent";
            this.chkOptionsTypTapFloodAgent.Size = new System.Drawing.Size(560, 24);
            this.chkOptionsTypTapFloodAgent.TabIndex = 7;
            this.chkOptionsTypTapFloodAgent.Text = "TypTap - Use the agent's email address";
            this.chkOptionsTypTapFloodAgent.UseVisualStyleBackColor = true;
            // 
            // lblTorrentAreAppliancesAboveFirstFloor
            // 
            this.lblTorrentAreAppliancesAboveFirstFloor.AutoSize = true;
            this.lblTorrentAreAppliancesAboveFirstFloor.Location = new System.Drawing.Point(12, 195);
            this.lblTorrentAreAppliancesAboveFirstFloor.Name = "lblTorrentAreAppliancesAboveFirstFloor";
            this.lblTorrentAreAppliancesAboveFirstFloor.Size = new System.Drawing.Size(400, 20);
            this.lblTorrentAreAppliancesAboveFirstFloor.TabIndex = 8;
            this.lblTorrentAreAppliancesAboveFirstFloor.Text = "Torrent - Are appliances above the first floor?";
            // 
            // cboTorrentAreAppliancesAboveFirstFloor
            // 
            this.cboTorrentAreAppliancesAboveFirstFloor.Items.AddRange(new object[] { "", "Yes", "No" });
            this.cboTorrentAreAppliancesAboveFirstFloor.Location = new System.Drawing.Point(420, 192);
            this.cboTorrentAreAppliancesAboveFirstFloor.Name = "cboTorrentAreAppliancesAboveFirstFloor";
            this.cboTorrentAreAppliancesAboveFirstFloor.Size = new System.Drawing.Size(200, 28);
            this.cboTorrentAreAppliancesAboveFirstFloor.TabIndex = 9;
            this.cboTorrentAreAppliancesAboveFirstFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTorrentDoYouWantPrivateFloodQuote
            // 
            this.lblTorrentDoYouWantPrivateFloodQuote.AutoSize = true;
            this.lblTorrentDoYouWantPrivateFloodQuote.Location = new System.Drawing.Point(12, 231);
            this.lblTorrentDoYouWantPrivateFloodQuote.Name = "lblTorrentDoYouWantPrivateFloodQuote";
            this.lblTorrentDoYouWantPrivateFloodQuote.Size = new System.Drawing.Size(400, 20);
            this.lblTorrentDoYouWantPrivateFloodQuote.TabIndex = 10;
            this.lblTorrentDoYouWantPrivateFloodQuote.Text = "Torrent - Do you want a private flood quote?";
            // 
            // cboTorrentDoYouWantPrivateFloodQuote
            // 
            this.cboTorrentDoYouWantPrivateFloodQuote.Items.AddRange(new object[] { "", "Yes", "No" });
            this.cboTorrentDoYouWantPrivateFloodQuote.Location = new System.Drawing.Point(420, 228);
            this.cboTorrentDoYouWantPrivateFloodQuote.Name = "cboTorrentDoYouWantPrivateFloodQuote";
            this.cboTorrentDoYouWantPrivateFloodQuote.Size = new System.Drawing.Size(200, 28);
            this.cboTorrentDoYouWantPrivateFloodQuote.TabIndex = 11;
            this.cboTorrentDoYouWantPrivateFloodQuote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTorrentPolicyHolderANonProfit
            // 
            this.lblTorrentPolicyHolderANonProfit.AutoSize = true;
            this.lblTorrentPolicyHolderANonProfit.Location = new System.Drawing.Point(12, 267);
            this.lblTorrentPolicyHolderANonProfit.Name = "lblTorrentPolicyHolderANonProfit";
            this.lblTorrentPolicyHolderANonProfit.Size = new System.Drawing.Size(400, 20);
            this.lblTorrentPolicyHolderANonProfit.TabIndex = 12;
            this.lblTorrentPolicyHolderANonProfit.Text = "Torrent - Is the policy holder a non-profit?";
            // 
            // cboTorrentPolicyHolderANonProfit
            // 
            this.cboTorrentPolicyHolderANonProfit.Items.AddRange(new object[] { "", "Yes", "No" });
            this.cboTorrentPolicyHolderANonProfit.Location = new System.Drawing.Point(420, 264);
            this.cboTorrentPolicyHolderANonProfit.Name = "cboTorrentPolicyHolderANonProfit";
            this.cboTorrentPolicyHolderANonProfit.Size = new System.Drawing.Size(200, 28);
            this.cboTorrentPolicyHolderANonProfit.TabIndex = 13;
            this.cboTorrentPolicyHolderANonProfit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTorrentPolicyHolderSmallBusinessOver100Employees
            // 
            this.lblTorrentPolicyHolderSmallBusinessOver100Employees.AutoSize = true;
            this.lblTorrentPolicyHolderSmallBusinessOver100Employees.Location = new System.Drawing.Point(12, 303);
            this.lblTorrentPolicyHolderSmallBusinessOver100Employees.Name = "lblTorrentPolicyHolderSmallBusinessOver100Employees";
            this.lblTorrentPolicyHolderSmallBusinessOver100Employees.Size = new System.Drawing.Size(400, 20);
            this.lblTorrentPolicyHolderSmallBusinessOver100Employees.TabIndex = 14;
            this.lblTorrentPolicyHolderSmallBusinessOver100Employees.Text = "Torrent - Small business with over 100 employees?";
            // 
            // cboTorrentPolicyHolderSmallBusinessOver100Employees
            // 
            this.cboTorrentPolicyHolderSmallBusinessOver100Employees.Items.AddRange(new object[] { "", "Yes", "No" });
            this.cboTorrentPolicyHolderSmallBusinessOver100Employees.Location = new System.Drawing.Point(420, 300);
            this.cboTorrentPolicyHolderSmallBusinessOver100Employees.Name = "cboTorrentPolicyHolderSmallBusinessOver100Employees";
            this.cboTorrentPolicyHolderSmallBusinessOver100Employees.Size = new System.Drawing.Size(200, 28);
            this.cboTorrentPolicyHolderSmallBusinessOver100Employees.TabIndex = 15;
            this.cboTorrentPolicyHolderSmallBusinessOver100Employees.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTorrentBuildingContainMachinery
            // 
            this.lblTorrentBuildingContainMachinery.AutoSize = true;
            this.lblTorrentBuildingContainMachinery.Location = new System.Drawing.Point(12, 339);
            this.lblTorrentBuildingContainMachinery.Name = "lblTorrentBuildingContainMachinery";
            this.lblTorrentBuildingContainMachinery.Size = new System.Drawing.Size(400, 20);
            this.lblTorrentBuildingContainMachinery.TabIndex = 16;
            this.lblTorrentBuildingContainMachinery.Text = "Torrent - Does the building contain machinery?";
            // 
            // cboTorrentBuildingContainMachinery
            // 
            this.cboTorrentBuildingContainMachinery.Items.AddRange(new object[] { "", "Yes", "No" });
            this.cboTorrentBuildingContainMachinery.Location = new System.Drawing.Point(420, 336);
            this.cboTorrentBuildingContainMachinery.Name = "cboTorrentBuildingContainMachinery";
            this.cboTorrentBuildingContainMachinery.Size = new System.Drawing.Size(200, 28);
            this.cboTorrentBuildingContainMachinery.TabIndex = 17;
            this.cboTorrentBuildingContainMachinery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTorrentMachineryAboveFirstFloor
            // 
            this.lblTorrentMachineryAboveFirstFloor.AutoSize = true;
            this.lblTorrentMachineryAboveFirstFloor.Location = new System.Drawing.Point(12, 375);
            this.lblTorrentMachineryAboveFirstFloor.Name = "lblTorrentMachineryAboveFirstFloor";
            this.lblTorrentMachineryAboveFirstFloor.Size = new System.Drawing.Size(400, 20);
            this.lblTorrentMachineryAboveFirstFloor.TabIndex = 18;
            this.lblTorrentMachineryAboveFirstFloor.Text = "Torrent - Is the machinery above the first floor?";
            // 
            // cboTorrentMachineryAboveFirstFloor
            // 
            this.cboTorrentMachineryAboveFirstFloor.Items.AddRange(new object[] { "", "Yes", "No" });
            this.cboTorrentMachineryAboveFirstFloor.Location = new System.Drawing.Point(420, 372);
            this.cboTorrentMachineryAboveFirstFloor.Name = "cboTorrentMachineryAboveFirstFloor";
            this.cboTorrentMachineryAboveFirstFloor.Size = new System.Drawing.Size(200, 28);
            this.cboTorrentMachineryAboveFirstFloor.TabIndex = 19;
            this.cboTorrentMachineryAboveFirstFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTorrentWhoItsBilledTo
            // 
            this.lblTorrentWhoItsBilledTo.AutoSize = true;
            this.lblTorrentWhoItsBilledTo.Location = new System.Drawing.Point(12, 411);
            this.lblTorrentWhoItsBilledTo.Name = "lblTorrentWhoItsBilledTo";
            this.lblTorrentWhoItsBilledTo.Size = new System.Drawing.Size(400, 20);
            this.lblTorrentWhoItsBilledTo.TabIndex = 20;
            this.lblTorrentWhoItsBilledTo.Text = "Torrent - Who is it billed to?";
            // 
            // cboTorrentWhoItsBilledTo
            // 
            this.cboTorrentWhoItsBilledTo.Items.AddRange(new object[] { "", "Insured", "Other" });
            this.cboTorrentWhoItsBilledTo.Location = new System.Drawing.Point(420, 408);
            this.cboTorrentWhoItsBilledTo.Name = "cboTorrentWhoItsBilledTo";
            this.cboTorrentWhoItsBilledTo.Size = new System.Drawing.Size(200, 28);
            this.cboTorrentWhoItsBilledTo.TabIndex = 21;
            this.cboTorrentWhoItsBilledTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(412, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSaveDefaults
            // 
            this.btnSaveDefaults.Location = new System.Drawing.Point(518, 452);
            this.btnSaveDefaults.Name = "btnSaveDefaults";
            this.btnSaveDefaults.Size = new System.Drawing.Size(100, 32);
            this.btnSaveDefaults.TabIndex = 23;
            this.btnSaveDefaults.Text = "Save";
            this.btnSaveDefaults.Click += new System.EventHandler(this.btnSaveDefaults_Click);
            this.btnSaveDefaults.UseVisualStyleBackColor = true;
            // 
            // FormCarrierDefaultsFlood
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 496);
            this.Controls.Add(this.lblMirabexZoneDeliveryMethod);
            this.Controls.Add(this.cboMirabexZoneDeliveryMethod);
            this.Controls.Add(this.lblMirabexConstructionDateBasedOn);
            this.Controls.Add(this.cboMirabexConstructionDateBasedOn);
            this.Controls.Add(this.chkMirabexFloodChoiceFloodAgent);
            this.Controls.Add(this.lblTypTapFloodAgent);
            this.Controls.Add(this.txtTypTapFloodAgent);
            this.Controls.Add(this.chkOptionsTypTapFloodAgent);
            this.Controls.Add(this.lblTorrentAreAppliancesAboveFirstFloor);
            this.Controls.Add(this.cboTorrentAreAppliancesAboveFirstFloor);
            this.Controls.Add(this.lblTorrentDoYouWantPrivateFloodQuote);
            this.Controls.Add(this.cboTorrentDoYouWantPrivateFloodQuote);
            this.Controls.Add(this.lblTorrentPolicyHolderANonProfit);
            this.Controls.Add(this.cboTorrentPolicyHolderANonProfit);
            this.Controls.Add(this.lblTorrentPolicyHolderSmallBusinessOver100Employees);
            this.Controls.Add(this.cboTorrentPolicyHolderSmallBusinessOver100Employees);
            this.Controls.Add(this.lblTorrentBuildingContainMachinery);
            this.Controls.Add(this.cboTorrentBuildingContainMachinery);
            this.Controls.Add(this.lblTorrentMachineryAboveFirstFloor);
            this.Controls.Add(this.cboTorrentMachineryAboveFirstFloor);
            this.Controls.Add(this.lblTorrentWhoItsBilledTo);
            this.Controls.Add(this.cboTorrentWhoItsBilledTo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveDefaults);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Load += new System.EventHandler(this.FormCarrierDefaultsFlood_Load);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCarrierDefaultsFlood";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Flood Carrier Defaults";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblMirabexZoneDeliveryMethod;
        private System.Windows.Forms.ComboBox cboMirabexZoneDeliveryMethod;
        private System.Windows.Forms.Label lblMirabexConstructionDateBasedOn;
        private System.Windows.Forms.ComboBox cboMirabexConstructionDateBasedOn;
        private System.Windows.Forms.CheckBox chkMirabexFloodChoiceFloodAgent;
        private System.Windows.Forms.Label lblTypTapFloodAgent;
        private System.Windows.Forms.TextBox txtTypTapFloodAgent;
        private System.Windows.Forms.CheckBox chkOptionsTypTapFloodAgent;
        private System.Windows.Forms.Label lblTorrentAreAppliancesAboveFirstFloor;
        private System.Windows.Forms.ComboBox cboTorrentAreAppliancesAboveFirstFloor;
        private System.Windows.Forms.Label lblTorrentDoYouWantPrivateFloodQuote;
        private System.Windows.Forms.ComboBox cboTorrentDoYouWantPrivateFloodQuote;
        private System.Windows.Forms.Label lblTorrentPolicyHolderANonProfit;
        private System.Windows.Forms.ComboBox cboTorrentPolicyHolderANonProfit;
        private System.Windows.Forms.Label lblTorrentPolicyHolderSmallBusinessOver100Employees;
        private System.Windows.Forms.ComboBox cboTorrentPolicyHolderSmallBusinessOver100Employees;
        private System.Windows.Forms.Label lblTorrentBuildingContainMachinery;
        private System.Windows.Forms.ComboBox cboTorrentBuildingContainMachinery;
        private System.Windows.Forms.Label lblTorrentMachineryAboveFirstFloor;
        private System.Windows.Forms.ComboBox cboTorrentMachineryAboveFirstFloor;
        private System.Windows.Forms.Label lblTorrentWhoItsBilledTo;
        private System.Windows.Forms.ComboBox cboTorrentWhoItsBilledTo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveDefaults;
    }
}
