namespace CyviRix
{
    partial class FormImportExcelDefaults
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
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblNewPurchase = new System.Windows.Forms.Label();
            this.txtNewPurchase = new System.Windows.Forms.TextBox();
            this.lblUsageType = new System.Windows.Forms.Label();
            this.txtUsageType = new System.Windows.Forms.TextBox();
            this.lblMonthsOccupied = new System.Windows.Forms.Label();
            this.txtMonthsOccupied = new System.Windows.Forms.TextBox();
            this.lblFoundation = new System.Windows.Forms.Label();
            this.txtFoundation = new System.Windows.Forms.TextBox();
            this.lblRoofShape = new System.Windows.Forms.Label();
            this.txtRoofShape = new System.Windows.Forms.TextBox();
            this.lblRoofMaterial = new System.Windows.Forms.Label();
            this.txtRoofMaterial = new System.Windows.Forms.TextBox();
            this.lblPoolType = new System.Windows.Forms.Label();
            this.txtPoolType = new System.Windows.Forms.TextBox();
            this.lblCoverageB = new System.Windows.Forms.Label();
            this.txtCoverageB = new System.Windows.Forms.TextBox();
            this.lblCoverageC = new System.Windows.Forms.Label();
            this.txtCoverageC = new System.Windows.Forms.TextBox();
            this.lblCoverageD = new System.Windows.Forms.Label();
            this.txtCoverageD = new System.Windows.Forms.TextBox();
            this.lblCoverageE = new System.Windows.Forms.Label();
            this.txtCoverageE = new System.Windows.Forms.TextBox();
            this.lblCoverageF = new System.Windows.Forms.Label();
            this.txtCoverageF = new System.Windows.Forms.TextBox();
            this.lblHurricaneDeductible = new System.Windows.Forms.Label();
            this.txtHurricaneDeductible = new System.Windows.Forms.TextBox();
            this.lblAllOtherPerils = new System.Windows.Forms.Label();
            this.txtAllOtherPerils = new System.Windows.Forms.TextBox();
            this.lblCurrentlyInsured = new System.Windows.Forms.Label();
            this.txtCurrentlyInsured = new System.Windows.Forms.TextBox();
            this.lblLapses = new System.Windows.Forms.Label();
            this.txtLapses = new System.Windows.Forms.TextBox();
            this.lblPreviousClaims = new System.Windows.Forms.Label();
            this.txtPreviousClaims = new System.Windows.Forms.TextBox();
            this.lblDistanceToStation = new System.Windows.Forms.Label();
            this.txtDistanceToStation = new System.Windows.Forms.TextBox();
            this.lblDistanceToHydrant = new System.Windows.Forms.Label();
            this.txtDistanceToHydrant = new System.Windows.Forms.TextBox();
            this.lblSecuredCommunity = new System.Windows.Forms.Label();
            this.txtSecuredCommunity = new System.Windows.Forms.TextBox();
            this.chkPersPropReplCost = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDateOfBirth
            // 
            this.lblDateOfBirth.AutoSize = true;
            this.lblDateOfBirth.Location = new System.Drawing.Point(12, 15);
            this.lblDateOfBirth.Name = "lblDateOfBirth";
            this.lblDateOfBirth.Size = new System.Drawing.Size(180, 20);
            this.lblDateOfBirth.TabIndex = 0;
            this.lblDateOfBirth.Text = "Date Of Birth:";
            // 
            // txtDateOfBirth
            // 
            this.txtDateOfBirth.Location = new System.Drawing.Point(202, 12);
            this.txtDateOfBirth.Name = "txtDateOfBirth";
            this.txtDateOfBirth.Size = new System.Drawing.Size(220, 26);
            this.txtDateOfBirth.TabIndex = 1;
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.Location = new System.Drawing.Point(12, 49);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(180, 20);
            this.lblPhoneNumber.TabIndex = 2;
            this.lblPhoneNumber.Text = "Phone Number:";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(202, 46);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(220, 26);
            this.txtPhoneNumber.TabIndex = 3;
            // 
            // lblNewPurchase
            // 
            this.lblNewPurchase.AutoSize = true;
            this.lblNewPurchase.Location = new System.Drawing.Point(12, 83);
            this.lblNewPurchase.Name = "lblNewPurchase";
            this.lblNewPurchase.Size = new System.Drawing.Size(180, 20);
            this.lblNewPurchase.TabIndex = 4;
            this.lblNewPurchase.Text = "New Purchase:";
            // 
            // txtNewPurchase
            // 
            this.txtNewPurchase.Location = new System.Drawing.Point(202, 80);
            this.txtNewPurchase.Name = "txtNewPurchase";
            this.txtNewPurchase.Size = new System.Drawing.Size(220, 26);
            this.txtNewPurchase.TabIndex = 5;
            // 
            // lblUsageType
            // 
            this.lblUsageType.AutoSize = true;
            this.lblUsageType.Location = new System.Drawing.Point(12, 117);
            this.lblUsageType.Name = "lblUsageType";
            this.lblUsageType.Size = new System.Drawing.Size(180, 20);
            this.lblUsageType.TabIndex = 6;
            this.lblUsageType.Text = "Usage Type:";
            // 
            // txtUsageType
            // 
            this.txtUsageType.Location = new System.Drawing.Point(202, 114);
            this.txtUsageType.Name = "txtUsageType";
            this.txtUsageType.Size = new System.Drawing.Size(220, 26);
            this.txtUsageType.TabIndex = 7;
            // 
            // lblMonthsOccupied
            // 
            this.lblMonthsOccupied.AutoSize = true;
            this.lblMonthsOccupied.Location = new System.Drawing.Point(12, 151);
            this.lblMonthsOccupied.Name = "lblMonthsOccupied";
            this.lblMonthsOccupied.Size = new System.Drawing.Size(180, 20);
            this.lblMonthsOccupied.TabIndex = 8;
            this.lblMonthsOccupied.Text = "Months Occupied:";
            // 
            // txtMonthsOccupied
            // 
            this.txtMonthsOccupied.Location = new System.Drawing.Point(202, 148);
            this.txtMonthsOccupied.Name = "txtMonthsOccupied";
            this.txtMonthsOccupied.Size = new System.Drawing.Size(220, 26);
            this.txtMonthsOccupied.TabIndex = 9;
            // 
            // lblFoundation
            // 
            this.lblFoundation.AutoSize = true;
            this.lblFoundation.Location = new System.Drawing.Point(12, 185);
            this.lblFoundation.Name = "lblFoundation";
            this.lblFoundation.Size = new System.Drawing.Size(180, 20);
            this.lblFoundation.TabIndex = 10;
            this.lblFoundation.Text = "Foundation:";
            // 
            // txtFoundation
            // 
            this.txtFoundation.Location = new System.Drawing.Point(202, 182);
            this.txtFoundation.Name = "txtFoundation";
            this.txtFoundation.Size = new System.Drawing.Size(220, 26);
            this.txtFoundation.TabIndex = 11;
            // 
            // lblRoofShape
            // 
            this.lblRoofShape.AutoSize = true;
            this.lblRoofShape.Location = new System.Drawing.Point(12, 219);
            this.lblRoofShape.Name = "lblRoofShape";
            this.lblRoofShape.Size = new System.Drawing.Size(180, 20);
            this.lblRoofShape.TabIndex = 12;
            this.lblRoofShape.Text = "Roof Shape:";
            // 
            // txtRoofShape
            // 
            this.txtRoofShape.Location = new System.Drawing.Point(202, 216);
            this.txtRoofShape.Name = "txtRoofShape";
            this.txtRoofShape.Size = new System.Drawing.Size(220, 26);
            this.txtRoofShape.TabIndex = 13;
            // 
            // lblRoofMaterial
            // 
            this.lblRoofMaterial.AutoSize = true;
            this.lblRoofMaterial.Location = new System.Drawing.Point(12, 253);
            this.lblRoofMaterial.Name = "lblRoofMaterial";
            this.lblRoofMaterial.Size = new System.Drawing.Size(180, 20);
            this.lblRoofMaterial.TabIndex = 14;
            this.lblRoofMaterial.Text = "Roof Material:";
            // 
            // txtRoofMaterial
            // 
            this.txtRoofMaterial.Location = new System.Drawing.Point(202, 250);
            this.txtRoofMaterial.Name = "txtRoofMaterial";
            this.txtRoofMaterial.Size = new System.Drawing.Size(220, 26);
            this.txtRoofMaterial.TabIndex = 15;
            // 
            // lblPoolType
            // 
            this.lblPoolType.AutoSize = true;
            this.lblPoolType.Location = new System.Drawing.Point(12, 287);
            this.lblPoolType.Name = "lblPoolType";
            this.lblPoolType.Size = new System.Drawing.Size(180, 20);
            this.lblPoolType.TabIndex = 16;
            this.lblPoolType.Text = "Pool Type:";
            // 
            // txtPoolType
            // 
            this.txtPoolType.Location = new System.Drawing.Point(202, 284);
            this.txtPoolType.Name = "txtPoolType";
            this.txtPoolType.Size = new System.Drawing.Size(220, 26);
            this.txtPoolType.TabIndex = 17;
            // 
            // lblCoverageB
            // 
            this.lblCoverageB.AutoSize = true;
            this.lblCoverageB.Location = new System.Drawing.Point(12, 321);
            this.lblCoverageB.Name = "lblCoverageB";
            this.lblCoverageB.Size = new System.Drawing.Size(180, 20);
            this.lblCoverageB.TabIndex = 18;
            this.lblCoverageB.Text = "Coverage B:";
            // 
            // txtCoverageB
            // 
            this.txtCoverageB.Location = new System.Drawing.Point(202, 318);
            this.txtCoverageB.Name = "txtCoverageB";
            this.txtCoverageB.Size = new System.Drawing.Size(220, 26);
            this.txtCoverageB.TabIndex = 19;
            // 
            // lblCoverageC
            // 
            this.lblCoverageC.AutoSize = true;
            this.lblCoverageC.Location = new System.Drawing.Point(12, 355);
            this.lblCoverageC.Name = "lblCoverageC";
            this.lblCoverageC.Size = new System.Drawing.Size(180, 20);
            this.lblCoverageC.TabIndex = 20;
            this.lblCoverageC.Text = "Coverage C:";
            // 
            // txtCoverageC
            // 
            this.txtCoverageC.Location = new System.Drawing.Point(202, 352);
            this.txtCoverageC.Name = "txtCoverageC";
            this.txtCoverageC.Size = new System.Drawing.Size(220, 26);
            this.txtCoverageC.TabIndex = 21;
            // 
            // lblCoverageD
            // 
            this.lblCoverageD.AutoSize = true;
            this.lblCoverageD.Location = new System.Drawing.Point(432, 15);
            this.lblCoverageD.Name = "lblCoverageD";
            this.lblCoverageD.Size = new System.Drawing.Size(180, 20);
            this.lblCoverageD.TabIndex = 22;
            this.lblCoverageD.Text = "Coverage D:";
            // 
            // txtCoverageD
            // 
            this.txtCoverageD.Location = new System.Drawing.Point(622, 12);
            this.txtCoverageD.Name = "txtCoverageD";
            this.txtCoverageD.Size = new System.Drawing.Size(220, 26);
            this.txtCoverageD.TabIndex = 23;
            // 
            // lblCoverageE
            // 
            this.lblCoverageE.AutoSize = true;
            this.lblCoverageE.Location = new System.Drawing.Point(432, 49);
            this.lblCoverageE.Name = "lblCoverageE";
            this.lblCoverageE.Size = new System.Drawing.Size(180, 20);
            this.lblCoverageE.TabIndex = 24;
            this.lblCoverageE.Text = "Coverage E:";
            // 
            // txtCoverageE
            // 
            this.txtCoverageE.Location = new System.Drawing.Point(622, 46);
            this.txtCoverageE.Name = "txtCoverageE";
            this.txtCoverageE.Size = new System.Drawing.Size(220, 26);
            this.txtCoverageE.TabIndex = 25;
            // 
            // lblCoverageF
            // 
            this.lblCoverageF.AutoSize = true;
            this.lblCoverageF.Location = new System.Drawing.Point(432, 83);
            this.lblCoverageF.Name = "lblCoverageF";
            this.lblCoverageF.Size = new System.Drawing.Size(180, 20);
            this.lblCoverageF.TabIndex = 26;
            this.lblCoverageF.Text = "Coverage F:";
            // 
            // txtCoverageF
            // 
            this.txtCoverageF.Location = new System.Drawing.Point(622, 80);
            this.txtCoverageF.Name = "txtCoverageF";
            this.txtCoverageF.Size = new System.Drawing.Size(220, 26);
            this.txtCoverageF.TabIndex = 27;
            // 
            // lblHurricaneDeductible
            // 
            this.lblHurricaneDeductible.AutoSize = true;
            this.lblHurricaneDeductible.Location = new System.Drawing.Point(432, 117);
            this.lblHurricaneDeductible.Name = "lblHurricaneDeductible";
            this.lblHurricaneDeductible.Size = new System.Drawing.Size(180, 20);
            this.lblHurricaneDeductible.TabIndex = 28;
            this.lblHurricaneDeductible.Text = "Hurricane Deductible:";
            // 
            // txtHurricaneDeductible
            // 
            this.txtHurricaneDeductible.Location = new System.Drawing.Point(622, 114);
            this.txtHurricaneDeductible.Name = "txtHurricaneDeductible";
            this.txtHurricaneDeductible.Size = new System.Drawing.Size(220, 26);
            this.txtHurricaneDeductible.TabIndex = 29;
            // 
            // lblAllOtherPerils
            // 
            this.lblAllOtherPerils.AutoSize = true;
            this.lblAllOtherPerils.Location = new System.Drawing.Point(432, 151);
            this.lblAllOtherPerils.Name = "lblAllOtherPerils";
            this.lblAllOtherPerils.Size = new System.Drawing.Size(180, 20);
            this.lblAllOtherPerils.TabIndex = 30;
            this.lblAllOtherPerils.Text = "All Other Perils:";
            // 
            // txtAllOtherPerils
            // 
            this.txtAllOtherPerils.Location = new System.Drawing.Point(622, 148);
            this.txtAllOtherPerils.Name = "txtAllOtherPerils";
            this.txtAllOtherPerils.Size = new System.Drawing.Size(220, 26);
            this.txtAllOtherPerils.TabIndex = 31;
            // 
            // lblCurrentlyInsured
            // 
            this.lblCurrentlyInsured.AutoSize = true;
            this.lblCurrentlyInsured.Location = new System.Drawing.Point(432, 185);
            this.lblCurrentlyInsured.Name = "lblCurrentlyInsured";
            this.lblCurrentlyInsured.Size = new System.Drawing.Size(180, 20);
            this.lblCurrentlyInsured.TabIndex = 32;
            this.lblCurrentlyInsured.Text = "Currently Insured:";
            // 
            // txtCurrentlyInsured
            // 
            this.txtCurrentlyInsured.Location = new System.Drawing.Point(622, 182);
            this.txtCurrentlyInsured.Name = "txtCurrentlyInsured";
            this.txtCurrentlyInsured.Size = new System.Drawing.Size(220, 26);
            this.txtCurrentlyInsured.TabIndex = 33;
            // 
            // lblLapses
            // 
            this.lblLapses.AutoSize = true;
            this.lblLapses.Location = new System.Drawing.Point(432, 219);
            this.lblLapses.Name = "lblLapses";
            this.lblLapses.Size = new System.Drawing.Size(180, 20);
            this.lblLapses.TabIndex = 34;
            this.lblLapses.Text = "Lapses:";
            // 
            // txtLapses
            // 
            this.txtLapses.Location = new System.Drawing.Point(622, 216);
            this.txtLapses.Name = "txtLapses";
            this.txtLapses.Size = new System.Drawing.Size(220, 26);
            this.txtLapses.TabIndex = 35;
            // 
            // lblPreviousClaims
            // 
            this.lblPreviousClaims.AutoSize = true;
            this.lblPreviousClaims.Location = new System.Drawing.Point(432, 253);
            this.lblPreviousClaims.Name = "lblPreviousClaims";
            this.lblPreviousClaims.Size = new System.Drawing.Size(180, 20);
            this.lblPreviousClaims.TabIndex = 36;
            this.lblPreviousClaims.Text = "Previous Claims:";
            // 
            // txtPreviousClaims
            // 
            this.txtPreviousClaims.Location = new System.Drawing.Point(622, 250);
            this.txtPreviousClaims.Name = "txtPreviousClaims";
            this.txtPreviousClaims.Size = new System.Drawing.Size(220, 26);
            this.txtPreviousClaims.TabIndex = 37;
            // 
            // lblDistanceToStation
            // 
            this.lblDistanceToStation.AutoSize = true;
            this.lblDistanceToStation.Location = new System.Drawing.Point(432, 287);
            this.lblDistanceToStation.Name = "lblDistanceToStation";
            this.lblDistanceToStation.Size = new System.Drawing.Size(180, 20);
            this.lblDistanceToStation.TabIndex = 38;
            this.lblDistanceToStation.Text = "Distance To Station:";
            // 
            // txtDistanceToStation
            // 
            this.txtDistanceToStation.Location = new System.Drawing.Point(622, 284);
            this.txtDistanceToStation.Name = "txtDistanceToStation";
            this.txtDistanceToStation.Size = new System.Drawing.Size(220, 26);
            this.txtDistanceToStation.TabIndex = 39;
            // 
            // lblDistanceToHydrant
            // 
            this.lblDistanceToHydrant.AutoSize = true;
            this.lblDistanceToHydrant.Location = new System.Drawing.Point(432, 321);
            this.lblDistanceToHydrant.Name = "lblDistanceToHydrant";
            this.lblDistanceToHydrant.Size = new System.Drawing.Size(180, 20);
            this.lblDistanceToHydrant.TabIndex = 40;
            this.lblDistanceToHydrant.Text = "Distance To Hydrant:";
            // 
            // txtDistanceToHydrant
            // 
            this.txtDistanceToHydrant.Location = new System.Drawing.Point(622, 318);
            this.txtDistanceToHydrant.Name = "txtDistanceToHydrant";
            this.txtDistanceToHydrant.Size = new System.Drawing.Size(220, 26);
            this.txtDistanceToHydrant.TabIndex = 41;
            // 
            // lblSecuredCommunity
            // 
            this.lblSecuredCommunity.AutoSize = true;
            this.lblSecuredCommunity.Location = new System.Drawing.Point(432, 355);
            this.lblSecuredCommunity.Name = "lblSecuredCommunity";
            this.lblSecuredCommunity.Size = new System.Drawing.Size(180, 20);
            this.lblSecuredCommunity.TabIndex = 42;
            this.lblSecuredCommunity.Text = "Secured Community:";
            // 
            // txtSecuredCommunity
            // 
            this.txtSecuredCommunity.Location = new System.Drawing.Point(622, 352);
            this.txtSecuredCommunity.Name = "txtSecuredCommunity";
            this.txtSecuredCommunity.Size = new System.Drawing.Size(220, 26);
            this.txtSecuredCommunity.TabIndex = 43;
            // 
            // chkPersPropReplCost
            // 
            this.chkPersPropReplCost.AutoSize = true;
            this.chkPersPropReplCost.Location = new System.Drawing.Point(12, 386);
            this.chkPersPropReplCost.Name = "chkPersPropReplCost";
            this.chkPersPropReplCost.Size = new System.Drawing.Size(400, 24);
            this.chkPersPropReplCost.TabIndex = 44;
            this.chkPersPropReplCost.Text = "Personal Property Replacement Cost";
            this.chkPersPropReplCost.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(728, 386);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 45;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // FormImportExcelDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 434);
            this.Controls.Add(this.lblDateOfBirth);
            this.Controls.Add(this.txtDateOfBirth);
            this.Controls.Add(this.lblPhoneNumber);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.lblNewPurchase);
            this.Controls.Add(this.txtNewPurchase);
            this.Controls.Add(this.lblUsageType);
            this.Controls.Add(this.txtUsageType);
            this.Controls.Add(this.lblMonthsOccupied);
            this.Controls.Add(this.txtMonthsOccupied);
            this.Controls.Add(this.lblFoundation);
            this.Controls.Add(this.txtFoundation);
            this.Controls.Add(this.lblRoofShape);
            this.Controls.Add(this.txtRoofShape);
            this.Controls.Add(this.lblRoofMaterial);
            this.Controls.Add(this.txtRoofMaterial);
            this.Controls.Add(this.lblPoolType);
            this.Controls.Add(this.txtPoolType);
            this.Controls.Add(this.lblCoverageB);
            this.Controls.Add(this.txtCoverageB);
            this.Controls.Add(this.lblCoverageC);
            this.Controls.Add(this.txtCoverageC);
            this.Controls.Add(this.lblCoverageD);
            this.Controls.Add(this.txtCoverageD);
            this.Controls.Add(this.lblCoverageE);
            this.Controls.Add(this.txtCoverageE);
            this.Controls.Add(this.lblCoverageF);
            this.Controls.Add(this.txtCoverageF);
            this.Controls.Add(this.lblHurricaneDeductible);
            this.Controls.Add(this.txtHurricaneDeductible);
            this.Controls.Add(this.lblAllOtherPerils);
            this.Controls.Add(this.txtAllOtherPerils);
            this.Controls.Add(this.lblCurrentlyInsured);
            this.Controls.Add(this.txtCurrentlyInsured);
            this.Controls.Add(this.lblLapses);
            this.Controls.Add(this.txtLapses);
            this.Controls.Add(this.lblPreviousClaims);
            this.Controls.Add(this.txtPreviousClaims);
            this.Controls.Add(this.lblDistanceToStation);
            this.Controls.Add(this.txtDistanceToStation);
            this.Controls.Add(this.lblDistanceToHydrant);
            this.Controls.Add(this.txtDistanceToHydrant);
            this.Controls.Add(this.lblSecuredCommunity);
            this.Controls.Add(this.txtSecuredCommunity);
            this.Controls.Add(this.chkPersPropReplCost);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AcceptButton = this.btnSave;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Load += new System.EventHandler(this.FormImportExcelDefaults_Load);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportExcelDefaults";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Defaults";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblDateOfBirth;
        public System.Windows.Forms.TextBox txtDateOfBirth;
        private System.Windows.Forms.Label lblPhoneNumber;
        public System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.Label lblNewPurchase;
        public System.Windows.Forms.TextBox txtNewPurchase;
        private System.Windows.Forms.Label lblUsageType;
        public System.Windows.Forms.TextBox txtUsageType;
        private System.Windows.Forms.Label lblMonthsOccupied;
        public System.Windows.Forms.TextBox txtMonthsOccupied;
        private System.Windows.Forms.Label lblFoundation;
        public System.Windows.Forms.TextBox txtFoundation;
        private System.Windows.Forms.Label lblRoofShape;
        public System.Windows.Forms.TextBox txtRoofShape;
        private System.Windows.Forms.Label lblRoofMaterial;
        public System.Windows.Forms.TextBox txtRoofMaterial;
        private System.Windows.Forms.Label lblPoolType;
        public System.Windows.Forms.TextBox txtPoolType;
        private System.Windows.Forms.Label lblCoverageB;
        public System.Windows.Forms.TextBox txtCoverageB;
        private System.Windows.Forms.Label lblCoverageC;
        public System.Windows.Forms.TextBox txtCoverageC;
        private System.Windows.Forms.Label lblCoverageD;
        public System.Windows.Forms.TextBox txtCoverageD;
        private System.Windows.Forms.Label lblCoverageE;
        public System.Windows.Forms.TextBox txtCoverageE;
        private System.Windows.Forms.Label lblCoverageF;
        public System.Windows.Forms.TextBox txtCoverageF;
        private System.Windows.Forms.Label lblHurricaneDeductible;
        public System.Windows.Forms.TextBox txtHurricaneDeductible;
        private System.Windows.Forms.Label lblAllOtherPerils;
        public System.Windows.Forms.TextBox txtAllOtherPerils;
        private System.Windows.Forms.Label lblCurrentlyInsured;
        public System.Windows.Forms.TextBox txtCurrentlyInsured;
        private System.Windows.Forms.Label lblLapses;
        public System.Windows.Forms.TextBox txtLapses;
        private System.Windows.Forms.Label lblPreviousClaims;
        public System.Windows.Forms.TextBox txtPreviousClaims;
        private System.Windows.Forms.Label lblDistanceToStation;
        public System.Windows.Forms.TextBox txtDistanceToStation;
        private System.Windows.Forms.Label lblDistanceToHydrant;
        public System.Windows.Forms.TextBox txtDistanceToHydrant;
        private System.Windows.Forms.Label lblSecuredCommunity;
        public System.Windows.Forms.TextBox txtSecuredCommunity;
        public System.Windows.Forms.CheckBox chkPersPropReplCost;
        private System.Windows.Forms.Button btnSave;
    }
}
