using System;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class formDefaults : Form
    {
        void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDeadbolts = new System.Windows.Forms.CheckBox();
            this.chkFireExtinguisher = new System.Windows.Forms.CheckBox();
            this.cboSprinklers = new System.Windows.Forms.ComboBox();
            this.lblSprinklers = new System.Windows.Forms.Label();
            this.cboBusinessOrDaycare = new System.Windows.Forms.ComboBox();
            this.lblBusinessPremises = new System.Windows.Forms.Label();
            this.cboFireStationDistance = new System.Windows.Forms.ComboBox();
            this.cboHydrantDistance = new System.Windows.Forms.ComboBox();
            this.lblDistanceToStation = new System.Windows.Forms.Label();
            this.lblDistanceToHydrant = new System.Windows.Forms.Label();
            this.cboGatedCommunity = new System.Windows.Forms.ComboBox();
            this.lblSecuredCommunity = new System.Windows.Forms.Label();
            this.cboFireAlarm = new System.Windows.Forms.ComboBox();
            this.lblFireAlarm = new System.Windows.Forms.Label();
            this.cboBurglarAlarm = new System.Windows.Forms.ComboBox();
            this.lblBurglarAlarm = new System.Windows.Forms.Label();
            this.gbPropertyCoverage = new System.Windows.Forms.GroupBox();
            this.cboWindHailDeductible = new System.Windows.Forms.ComboBox();
            this.lblWindHailDeductible = new System.Windows.Forms.Label();
            this.cboBillTo = new System.Windows.Forms.ComboBox();
            this.lblBillTo = new System.Windows.Forms.Label();
            this.cboMortgage = new System.Windows.Forms.ComboBox();
            this.lblMortgage = new System.Windows.Forms.Label();
            this.cboCoverageD = new System.Windows.Forms.ComboBox();
            this.lblCoverageD = new System.Windows.Forms.Label();
            this.cboAllOtherPerilsHO6 = new System.Windows.Forms.ComboBox();
            this.lblAllOtherPerilsHO6 = new System.Windows.Forms.Label();
            this.cboCoverageB = new System.Windows.Forms.ComboBox();
            this.lblCoverageB = new System.Windows.Forms.Label();
            this.cboCoverageC = new System.Windows.Forms.ComboBox();
            this.lblCoverageC = new System.Windows.Forms.Label();
            this.cboPropertyCurrentlyInsured = new System.Windows.Forms.ComboBox();
            this.lblCurrentlyInsured = new System.Windows.Forms.Label();
            this.cboClaims = new System.Windows.Forms.ComboBox();
            this.lblClaims = new System.Windows.Forms.Label();
            this.cboAnyLapses = new System.Windows.Forms.ComboBox();
            this.lblAnyLapses = new System.Windows.Forms.Label();
            this.lblAdvanceEffectiveDate = new System.Windows.Forms.Label();
            this.numAdvanceHOPolicyEffectiveDate = new System.Windows.Forms.NumericUpDown();
            this.cboAllOtherPerils = new System.Windows.Forms.ComboBox();
            this.lblAOP = new System.Windows.Forms.Label();
            this.cboHurricaneDeductible = new System.Windows.Forms.ComboBox();
            this.lblHurricaneDeduct = new System.Windows.Forms.Label();
            this.cboCoverageF = new System.Windows.Forms.ComboBox();
            this.cboCoverageE = new System.Windows.Forms.ComboBox();
            this.lblCoverageF = new System.Windows.Forms.Label();
            this.lblCoverageE = new System.Windows.Forms.Label();
            this.gbDiscounts = new System.Windows.Forms.GroupBox();
            this.chkServiceLineCoverage = new System.Windows.Forms.CheckBox();
            this.chkRefridgeratedContentsCoverage = new System.Windows.Forms.CheckBox();
            this.chkIdentityTheftCoverage = new System.Windows.Forms.CheckBox();
            this.chkFloodEndorsement = new System.Windows.Forms.CheckBox();
            this.chkFoundWaterDmg = new System.Windows.Forms.CheckBox();
            this.cboRoofLossSettlement = new System.Windows.Forms.ComboBox();
            this.lblRoofLossSettlement = new System.Windows.Forms.Label();
            this.chkMediationArbitration = new System.Windows.Forms.CheckBox();
            this.chkEquipmentBreakdownIfPool = new System.Windows.Forms.CheckBox();
            this.lblLossAssessment = new System.Windows.Forms.Label();
            this.cboLossAssessment = new System.Windows.Forms.ComboBox();
            this.cboWaterBackupLimit = new System.Windows.Forms.ComboBox();
            this.lblWaterBackupLimit = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblSetTo = new System.Windows.Forms.Label();
            this.lblYearAfterLawAndOrd = new System.Windows.Forms.Label();
            this.txtOrdLawAfterYear = new System.Windows.Forms.TextBox();
            this.lblLawAndOrdAfterYear = new System.Windows.Forms.Label();
            this.cboOrdLawAfterYearAmount = new System.Windows.Forms.ComboBox();
            this.cboFungusMold = new System.Windows.Forms.ComboBox();
            this.lblFungusMold = new System.Windows.Forms.Label();
            this.lblLawAndOrd = new System.Windows.Forms.Label();
            this.cboIncreaseLawOrdinance = new System.Windows.Forms.ComboBox();
            this.chkAccreditedBuilder = new System.Windows.Forms.CheckBox();
            this.chkDogLiability = new System.Windows.Forms.CheckBox();
            this.chkWoodBurningStove = new System.Windows.Forms.CheckBox();
            this.chkSinkholeCoverage = new System.Windows.Forms.CheckBox();
            this.chkOptionalPersonalInjuryCoverage = new System.Windows.Forms.CheckBox();
            this.chkOpenWaterExposure = new System.Windows.Forms.CheckBox();
            this.chkSmokers = new System.Windows.Forms.CheckBox();
            this.chkWaterDamageExclusion = new System.Windows.Forms.CheckBox();
            this.chkIncreaseReplacementCostOnDwelling = new System.Windows.Forms.CheckBox();
            this.chkPersonalPropertyReplacementCost = new System.Windows.Forms.CheckBox();
            this.chkEPolicy = new System.Windows.Forms.CheckBox();
            this.btnDefaultsSave = new System.Windows.Forms.Button();
            this.btnDefaultsCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cboAssumedCredit = new System.Windows.Forms.ComboBox();
            this.lblAssumedCredit = new System.Windows.Forms.Label();
            this.cboIndustry = new System.Windows.Forms.ComboBox();
            this.lblIndustry = new System.Windows.Forms.Label();
            this.cboOccupation = new System.Windows.Forms.ComboBox();
            this.lblOccupation = new System.Windows.Forms.Label();
            this.txtDateOfBirth = new System.Windows.Forms.TextBox();
            this.lblDateOfBirth = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cboWindOnlyEligible = new System.Windows.Forms.ComboBox();
            this.cboProtectionClass = new System.Windows.Forms.ComboBox();
            this.lblInWindPool = new System.Windows.Forms.Label();
            this.cboPropertyMonthsOwnerOccupied = new System.Windows.Forms.ComboBox();
            this.lblProtectionClass = new System.Windows.Forms.Label();
            this.lblMonthsOccupied = new System.Windows.Forms.Label();
            this.cboUsageType = new System.Windows.Forms.ComboBox();
            this.lblUsageType = new System.Windows.Forms.Label();
            this.cboPropertyNewPurchase = new System.Windows.Forms.ComboBox();
            this.lblNewPurchase = new System.Windows.Forms.Label();
            this.chkMilesToCoast = new System.Windows.Forms.CheckBox();
            this.chkWithinCityLimits = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cboMasonryConstruction = new System.Windows.Forms.ComboBox();
            this.lblFrameConstruction = new System.Windows.Forms.Label();
            this.cboFrameConstruction = new System.Windows.Forms.ComboBox();
            this.lblMasonryConstruction = new System.Windows.Forms.Label();
            this.cboPoolType = new System.Windows.Forms.ComboBox();
            this.lblPoolType = new System.Windows.Forms.Label();
            this.cboRoofMaterial = new System.Windows.Forms.ComboBox();
            this.lblRoofMaterial = new System.Windows.Forms.Label();
            this.cboConstructionType = new System.Windows.Forms.ComboBox();
            this.cboUnitsInFirewall = new System.Windows.Forms.ComboBox();
            this.lblUnitsInFirewall = new System.Windows.Forms.Label();
            this.cboFamilies = new System.Windows.Forms.ComboBox();
            this.lblNumberOfFamilies = new System.Windows.Forms.Label();
            this.cboFoundation = new System.Windows.Forms.ComboBox();
            this.lblFoundation = new System.Windows.Forms.Label();
            this.lblWallConstruction = new System.Windows.Forms.Label();
            this.cboConstruction = new System.Windows.Forms.ComboBox();
            this.lblWallType = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cboPrimaryHeatSource = new System.Windows.Forms.ComboBox();
            this.lblPrimaryHeatSource = new System.Windows.Forms.Label();
            this.cboElectricalType = new System.Windows.Forms.ComboBox();
            this.lblElectrical = new System.Windows.Forms.Label();
            this.cboWaterHeaterLocation = new System.Windows.Forms.ComboBox();
            this.lblWaterHeaterLocation = new System.Windows.Forms.Label();
            this.cboPlumbingType = new System.Windows.Forms.ComboBox();
            this.lblPlumbing = new System.Windows.Forms.Label();
            this.cboUpdateRoofType = new System.Windows.Forms.ComboBox();
            this.lblRoofRenovationType = new System.Windows.Forms.Label();
            this.gbNewWindMitDefaults = new System.Windows.Forms.GroupBox();
            this.txtInspectorLicenseNumber = new System.Windows.Forms.TextBox();
            this.lblInspectorNumber = new System.Windows.Forms.Label();
            this.txtInspectorName = new System.Windows.Forms.TextBox();
            this.txtWindMitInspectionCompany = new System.Windows.Forms.TextBox();
            this.lblInspectorName = new System.Windows.Forms.Label();
            this.lblInspectionCompanyName = new System.Windows.Forms.Label();
            this.btnWindMitDefaults = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboFoundationShape = new System.Windows.Forms.ComboBox();
            this.lblFoundationShape = new System.Windows.Forms.Label();
            this.cboWallHeight = new System.Windows.Forms.ComboBox();
            this.lblWallHeight = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtFlooringTotal = new System.Windows.Forms.TextBox();
            this.lblTerrazzo = new System.Windows.Forms.Label();
            this.txtFlooringTerrazzo = new System.Windows.Forms.TextBox();
            this.lblLaminate = new System.Windows.Forms.Label();
            this.txtFlooringLaminate = new System.Windows.Forms.TextBox();
            this.lblMarble = new System.Windows.Forms.Label();
            this.txtFlooringMarble = new System.Windows.Forms.TextBox();
            this.lblVinyl = new System.Windows.Forms.Label();
            this.txtFlooringVinyl = new System.Windows.Forms.TextBox();
            this.lblTile = new System.Windows.Forms.Label();
            this.txtFlooringTile = new System.Windows.Forms.TextBox();
            this.lblHardwood = new System.Windows.Forms.Label();
            this.txtFlooringHardwood = new System.Windows.Forms.TextBox();
            this.lblCarpet = new System.Windows.Forms.Label();
            this.txtFlooringCarpet = new System.Windows.Forms.TextBox();
            this.chkSqFtGaragePool = new System.Windows.Forms.CheckBox();
            this.cboCentralHeatAir = new System.Windows.Forms.ComboBox();
            this.lblCentralHeatAndAir = new System.Windows.Forms.Label();
            this.cboFireplaces = new System.Windows.Forms.ComboBox();
            this.lblFireplaces = new System.Windows.Forms.Label();
            this.cboQualityGrade = new System.Windows.Forms.ComboBox();
            this.lblQualityGrade = new System.Windows.Forms.Label();
            this.cboKitchen1Type = new System.Windows.Forms.ComboBox();
            this.lblKitchenType = new System.Windows.Forms.Label();
            this.lblQuoteHistorySlider = new System.Windows.Forms.Label();
            this.tbQuoteHistory = new System.Windows.Forms.TrackBar();
            this.lblDefaultQuoteHistory = new System.Windows.Forms.Label();
            this.chkHaveWindMitCredits = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gbPropertyCoverage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAdvanceHOPolicyEffectiveDate)).BeginInit();
            this.gbDiscounts.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.gbNewWindMitDefaults.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuoteHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDeadbolts);
            this.groupBox1.Controls.Add(this.chkFireExtinguisher);
            this.groupBox1.Controls.Add(this.cboSprinklers);
            this.groupBox1.Controls.Add(this.lblSprinklers);
            this.groupBox1.Controls.Add(this.cboBusinessOrDaycare);
            this.groupBox1.Controls.Add(this.lblBusinessPremises);
            this.groupBox1.Controls.Add(this.cboFireStationDistance);
            this.groupBox1.Controls.Add(this.cboHydrantDistance);
            this.groupBox1.Controls.Add(this.lblDistanceToStation);
            this.groupBox1.Controls.Add(this.lblDistanceToHydrant);
            this.groupBox1.Controls.Add(this.cboGatedCommunity);
            this.groupBox1.Controls.Add(this.lblSecuredCommunity);
            this.groupBox1.Controls.Add(this.cboFireAlarm);
            this.groupBox1.Controls.Add(this.lblFireAlarm);
            this.groupBox1.Controls.Add(this.cboBurglarAlarm);
            this.groupBox1.Controls.Add(this.lblBurglarAlarm);
            this.groupBox1.Location = new System.Drawing.Point(3, 748);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(589, 122);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Security Information";
            // 
            // chkDeadbolts
            // 
            this.chkDeadbolts.AutoSize = true;
            this.chkDeadbolts.Location = new System.Drawing.Point(117, 19);
            this.chkDeadbolts.Name = "chkDeadbolts";
            this.chkDeadbolts.Size = new System.Drawing.Size(74, 17);
            this.chkDeadbolts.TabIndex = 100;
            this.chkDeadbolts.Text = "Deadbolts";
            this.chkDeadbolts.UseVisualStyleBackColor = true;
            // 
            // chkFireExtinguisher
            // 
            this.chkFireExtinguisher.AutoSize = true;
            this.chkFireExtinguisher.Location = new System.Drawing.Point(8, 19);
            this.chkFireExtinguisher.Name = "chkFireExtinguisher";
            this.chkFireExtinguisher.Size = new System.Drawing.Size(103, 17);
            this.chkFireExtinguisher.TabIndex = 95;
            this.chkFireExtinguisher.Text = "Fire Extinguisher";
            this.chkFireExtinguisher.UseVisualStyleBackColor = true;
            // 
            // cboSprinklers
            // 
            this.cboSprinklers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboSprinklers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSprinklers.BackColor = System.Drawing.Color.Azure;
            this.cboSprinklers.FormattingEnabled = true;
            this.cboSprinklers.Items.AddRange(new object[] {
            "",
            "None",
            "Partial",
            "Full"});
            this.cboSprinklers.Location = new System.Drawing.Point(8, 95);
            this.cboSprinklers.Name = "cboSprinklers";
            this.cboSprinklers.Size = new System.Drawing.Size(125, 21);
            this.cboSprinklers.TabIndex = 120;
            // 
            // lblSprinklers
            // 
            this.lblSprinklers.AutoSize = true;
            this.lblSprinklers.Location = new System.Drawing.Point(9, 79);
            this.lblSprinklers.Name = "lblSprinklers";
            this.lblSprinklers.Size = new System.Drawing.Size(85, 13);
            this.lblSprinklers.TabIndex = 0;
            this.lblSprinklers.Text = "Sprinkler System";
            this.lblSprinklers.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboBusinessOrDaycare
            // 
            this.cboBusinessOrDaycare.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboBusinessOrDaycare.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBusinessOrDaycare.BackColor = System.Drawing.Color.Azure;
            this.cboBusinessOrDaycare.FormattingEnabled = true;
            this.cboBusinessOrDaycare.Location = new System.Drawing.Point(270, 95);
            this.cboBusinessOrDaycare.Name = "cboBusinessOrDaycare";
            this.cboBusinessOrDaycare.Size = new System.Drawing.Size(125, 21);
            this.cboBusinessOrDaycare.TabIndex = 135;
            // 
            // lblBusinessPremises
            // 
            this.lblBusinessPremises.AutoSize = true;
            this.lblBusinessPremises.Location = new System.Drawing.Point(271, 79);
            this.lblBusinessPremises.Name = "lblBusinessPremises";
            this.lblBusinessPremises.Size = new System.Drawing.Size(94, 13);
            this.lblBusinessPremises.TabIndex = 0;
            this.lblBusinessPremises.Text = "Business Premises";
            this.lblBusinessPremises.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboFireStationDistance
            // 
            this.cboFireStationDistance.BackColor = System.Drawing.Color.Azure;
            this.cboFireStationDistance.FormattingEnabled = true;
            this.cboFireStationDistance.Location = new System.Drawing.Point(270, 55);
            this.cboFireStationDistance.Name = "cboFireStationDistance";
            this.cboFireStationDistance.Size = new System.Drawing.Size(125, 21);
            this.cboFireStationDistance.TabIndex = 130;
            // 
            // cboHydrantDistance
            // 
            this.cboHydrantDistance.BackColor = System.Drawing.Color.Azure;
            this.cboHydrantDistance.FormattingEnabled = true;
            this.cboHydrantDistance.Location = new System.Drawing.Point(401, 55);
            this.cboHydrantDistance.Name = "cboHydrantDistance";
            this.cboHydrantDistance.Size = new System.Drawing.Size(125, 21);
            this.cboHydrantDistance.TabIndex = 110;
            // 
            // lblDistanceToStation
            // 
            this.lblDistanceToStation.AutoSize = true;
            this.lblDistanceToStation.Location = new System.Drawing.Point(270, 39);
            this.lblDistanceToStation.Name = "lblDistanceToStation";
            this.lblDistanceToStation.Size = new System.Drawing.Size(97, 13);
            this.lblDistanceToStation.TabIndex = 0;
            this.lblDistanceToStation.Text = "Distance to Station";
            // 
            // lblDistanceToHydrant
            // 
            this.lblDistanceToHydrant.AutoSize = true;
            this.lblDistanceToHydrant.Location = new System.Drawing.Point(403, 39);
            this.lblDistanceToHydrant.Name = "lblDistanceToHydrant";
            this.lblDistanceToHydrant.Size = new System.Drawing.Size(101, 13);
            this.lblDistanceToHydrant.TabIndex = 0;
            this.lblDistanceToHydrant.Text = "Distance to Hydrant";
            // 
            // cboGatedCommunity
            // 
            this.cboGatedCommunity.BackColor = System.Drawing.Color.Azure;
            this.cboGatedCommunity.FormattingEnabled = true;
            this.cboGatedCommunity.Location = new System.Drawing.Point(139, 95);
            this.cboGatedCommunity.Name = "cboGatedCommunity";
            this.cboGatedCommunity.Size = new System.Drawing.Size(125, 21);
            this.cboGatedCommunity.TabIndex = 115;
            // 
            // lblSecuredCommunity
            // 
            this.lblSecuredCommunity.AutoSize = true;
            this.lblSecuredCommunity.Location = new System.Drawing.Point(140, 79);
            this.lblSecuredCommunity.Name = "lblSecuredCommunity";
            this.lblSecuredCommunity.Size = new System.Drawing.Size(101, 13);
            this.lblSecuredCommunity.TabIndex = 0;
            this.lblSecuredCommunity.Text = "Secured Community";
            this.lblSecuredCommunity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboFireAlarm
            // 
            this.cboFireAlarm.BackColor = System.Drawing.Color.Azure;
            this.cboFireAlarm.FormattingEnabled = true;
            this.cboFireAlarm.Location = new System.Drawing.Point(139, 55);
            this.cboFireAlarm.Name = "cboFireAlarm";
            this.cboFireAlarm.Size = new System.Drawing.Size(125, 21);
            this.cboFireAlarm.TabIndex = 125;
            // 
            // lblFireAlarm
            // 
            this.lblFireAlarm.AutoSize = true;
            this.lblFireAlarm.Location = new System.Drawing.Point(141, 39);
            this.lblFireAlarm.Name = "lblFireAlarm";
            this.lblFireAlarm.Size = new System.Drawing.Size(53, 13);
            this.lblFireAlarm.TabIndex = 0;
            this.lblFireAlarm.Text = "Fire Alarm";
            this.lblFireAlarm.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboBurglarAlarm
            // 
            this.cboBurglarAlarm.BackColor = System.Drawing.Color.Azure;
            this.cboBurglarAlarm.FormattingEnabled = true;
            this.cboBurglarAlarm.Location = new System.Drawing.Point(8, 55);
            this.cboBurglarAlarm.Name = "cboBurglarAlarm";
            this.cboBurglarAlarm.Size = new System.Drawing.Size(125, 21);
            this.cboBurglarAlarm.TabIndex = 105;
            // 
            // lblBurglarAlarm
            // 
            this.lblBurglarAlarm.AutoSize = true;
            this.lblBurglarAlarm.Location = new System.Drawing.Point(11, 39);
            this.lblBurglarAlarm.Name = "lblBurglarAlarm";
            this.lblBurglarAlarm.Size = new System.Drawing.Size(69, 13);
            this.lblBurglarAlarm.TabIndex = 0;
            this.lblBurglarAlarm.Text = "Burglar Alarm";
            this.lblBurglarAlarm.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbPropertyCoverage
            // 
            this.gbPropertyCoverage.Controls.Add(this.cboWindHailDeductible);
            this.gbPropertyCoverage.Controls.Add(this.lblWindHailDeductible);
            this.gbPropertyCoverage.Controls.Add(this.cboBillTo);
            this.gbPropertyCoverage.Controls.Add(this.lblBillTo);
            this.gbPropertyCoverage.Controls.Add(this.cboMortgage);
            this.gbPropertyCoverage.Controls.Add(this.lblMortgage);
            this.gbPropertyCoverage.Controls.Add(this.cboCoverageD);
            this.gbPropertyCoverage.Controls.Add(this.lblCoverageD);
            this.gbPropertyCoverage.Controls.Add(this.cboAllOtherPerilsHO6);
            this.gbPropertyCoverage.Controls.Add(this.lblAllOtherPerilsHO6);
            this.gbPropertyCoverage.Controls.Add(this.cboCoverageB);
            this.gbPropertyCoverage.Controls.Add(this.lblCoverageB);
            this.gbPropertyCoverage.Controls.Add(this.cboCoverageC);
            this.gbPropertyCoverage.Controls.Add(this.lblCoverageC);
            this.gbPropertyCoverage.Controls.Add(this.cboPropertyCurrentlyInsured);
            this.gbPropertyCoverage.Controls.Add(this.lblCurrentlyInsured);
            this.gbPropertyCoverage.Controls.Add(this.cboClaims);
            this.gbPropertyCoverage.Controls.Add(this.lblClaims);
            this.gbPropertyCoverage.Controls.Add(this.cboAnyLapses);
            this.gbPropertyCoverage.Controls.Add(this.lblAnyLapses);
            this.gbPropertyCoverage.Controls.Add(this.lblAdvanceEffectiveDate);
            this.gbPropertyCoverage.Controls.Add(this.numAdvanceHOPolicyEffectiveDate);
            this.gbPropertyCoverage.Controls.Add(this.cboAllOtherPerils);
            this.gbPropertyCoverage.Controls.Add(this.lblAOP);
            this.gbPropertyCoverage.Controls.Add(this.cboHurricaneDeductible);
            this.gbPropertyCoverage.Controls.Add(this.lblHurricaneDeduct);
            this.gbPropertyCoverage.Controls.Add(this.cboCoverageF);
            this.gbPropertyCoverage.Controls.Add(this.cboCoverageE);
            this.gbPropertyCoverage.Controls.Add(this.lblCoverageF);
            this.gbPropertyCoverage.Controls.Add(this.lblCoverageE);
            this.gbPropertyCoverage.Location = new System.Drawing.Point(3, 436);
            this.gbPropertyCoverage.Name = "gbPropertyCoverage";
            this.gbPropertyCoverage.Size = new System.Drawing.Size(589, 180);
            this.gbPropertyCoverage.TabIndex = 0;
            this.gbPropertyCoverage.TabStop = false;
            this.gbPropertyCoverage.Text = "Coverage Information";
            // 
            // cboWindHailDeductible
            // 
            this.cboWindHailDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboWindHailDeductible.FormattingEnabled = true;
            this.cboWindHailDeductible.Location = new System.Drawing.Point(114, 88);
            this.cboWindHailDeductible.Name = "cboWindHailDeductible";
            this.cboWindHailDeductible.Size = new System.Drawing.Size(100, 21);
            this.cboWindHailDeductible.TabIndex = 207;
            // 
            // lblWindHailDeductible
            // 
            this.lblWindHailDeductible.AutoSize = true;
            this.lblWindHailDeductible.Location = new System.Drawing.Point(114, 72);
            this.lblWindHailDeductible.Name = "lblWindHailDeductible";
            this.lblWindHailDeductible.Size = new System.Drawing.Size(76, 13);
            this.lblWindHailDeductible.TabIndex = 206;
            this.lblWindHailDeductible.Text = "Wind Hail Ded";
            // 
            // cboBillTo
            // 
            this.cboBillTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboBillTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBillTo.BackColor = System.Drawing.Color.Azure;
            this.cboBillTo.FormattingEnabled = true;
            this.cboBillTo.Location = new System.Drawing.Point(432, 154);
            this.cboBillTo.Name = "cboBillTo";
            this.cboBillTo.Size = new System.Drawing.Size(100, 21);
            this.cboBillTo.TabIndex = 205;
            // 
            // lblBillTo
            // 
            this.lblBillTo.AutoSize = true;
            this.lblBillTo.Location = new System.Drawing.Point(432, 138);
            this.lblBillTo.Name = "lblBillTo";
            this.lblBillTo.Size = new System.Drawing.Size(36, 13);
            this.lblBillTo.TabIndex = 26;
            this.lblBillTo.Text = "Bill To";
            // 
            // cboMortgage
            // 
            this.cboMortgage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboMortgage.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMortgage.BackColor = System.Drawing.Color.Azure;
            this.cboMortgage.FormattingEnabled = true;
            this.cboMortgage.Location = new System.Drawing.Point(326, 154);
            this.cboMortgage.Name = "cboMortgage";
            this.cboMortgage.Size = new System.Drawing.Size(100, 21);
            this.cboMortgage.TabIndex = 200;
            // 
            // lblMortgage
            // 
            this.lblMortgage.AutoSize = true;
            this.lblMortgage.Location = new System.Drawing.Point(327, 138);
            this.lblMortgage.Name = "lblMortgage";
            this.lblMortgage.Size = new System.Drawing.Size(52, 13);
            this.lblMortgage.TabIndex = 24;
            this.lblMortgage.Text = "Mortgage";
            // 
            // cboCoverageD
            // 
            this.cboCoverageD.BackColor = System.Drawing.Color.Azure;
            this.cboCoverageD.FormattingEnabled = true;
            this.cboCoverageD.Location = new System.Drawing.Point(220, 45);
            this.cboCoverageD.Name = "cboCoverageD";
            this.cboCoverageD.Size = new System.Drawing.Size(100, 21);
            this.cboCoverageD.TabIndex = 150;
            // 
            // lblCoverageD
            // 
            this.lblCoverageD.AutoSize = true;
            this.lblCoverageD.Location = new System.Drawing.Point(234, 16);
            this.lblCoverageD.Name = "lblCoverageD";
            this.lblCoverageD.Size = new System.Drawing.Size(71, 26);
            this.lblCoverageD.TabIndex = 0;
            this.lblCoverageD.Text = "Coverage D\r\n(Loss Of Use)";
            this.lblCoverageD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboAllOtherPerilsHO6
            // 
            this.cboAllOtherPerilsHO6.BackColor = System.Drawing.Color.Azure;
            this.cboAllOtherPerilsHO6.FormattingEnabled = true;
            this.cboAllOtherPerilsHO6.Location = new System.Drawing.Point(326, 88);
            this.cboAllOtherPerilsHO6.Name = "cboAllOtherPerilsHO6";
            this.cboAllOtherPerilsHO6.Size = new System.Drawing.Size(100, 21);
            this.cboAllOtherPerilsHO6.TabIndex = 175;
            // 
            // lblAllOtherPerilsHO6
            // 
            this.lblAllOtherPerilsHO6.AutoSize = true;
            this.lblAllOtherPerilsHO6.Location = new System.Drawing.Point(328, 72);
            this.lblAllOtherPerilsHO6.Name = "lblAllOtherPerilsHO6";
            this.lblAllOtherPerilsHO6.Size = new System.Drawing.Size(103, 13);
            this.lblAllOtherPerilsHO6.TabIndex = 0;
            this.lblAllOtherPerilsHO6.Text = "All Other Perils(HO6)";
            // 
            // cboCoverageB
            // 
            this.cboCoverageB.BackColor = System.Drawing.Color.Azure;
            this.cboCoverageB.FormattingEnabled = true;
            this.cboCoverageB.Location = new System.Drawing.Point(8, 45);
            this.cboCoverageB.Name = "cboCoverageB";
            this.cboCoverageB.Size = new System.Drawing.Size(100, 21);
            this.cboCoverageB.TabIndex = 140;
            // 
            // lblCoverageB
            // 
            this.lblCoverageB.AutoSize = true;
            this.lblCoverageB.Location = new System.Drawing.Point(10, 16);
            this.lblCoverageB.Name = "lblCoverageB";
            this.lblCoverageB.Size = new System.Drawing.Size(90, 26);
            this.lblCoverageB.TabIndex = 0;
            this.lblCoverageB.Text = "Coverage B\r\n(Other Structures)";
            this.lblCoverageB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboCoverageC
            // 
            this.cboCoverageC.BackColor = System.Drawing.Color.Azure;
            this.cboCoverageC.FormattingEnabled = true;
            this.cboCoverageC.Location = new System.Drawing.Point(114, 45);
            this.cboCoverageC.Name = "cboCoverageC";
            this.cboCoverageC.Size = new System.Drawing.Size(100, 21);
            this.cboCoverageC.TabIndex = 145;
            // 
            // lblCoverageC
            // 
            this.lblCoverageC.AutoSize = true;
            this.lblCoverageC.Location = new System.Drawing.Point(116, 16);
            this.lblCoverageC.Name = "lblCoverageC";
            this.lblCoverageC.Size = new System.Drawing.Size(96, 26);
            this.lblCoverageC.TabIndex = 0;
            this.lblCoverageC.Text = "Coverage C\r\n(Personal Property)";
            this.lblCoverageC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboPropertyCurrentlyInsured
            // 
            this.cboPropertyCurrentlyInsured.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPropertyCurrentlyInsured.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyCurrentlyInsured.FormattingEnabled = true;
            this.cboPropertyCurrentlyInsured.Location = new System.Drawing.Point(8, 154);
            this.cboPropertyCurrentlyInsured.Name = "cboPropertyCurrentlyInsured";
            this.cboPropertyCurrentlyInsured.Size = new System.Drawing.Size(100, 21);
            this.cboPropertyCurrentlyInsured.TabIndex = 185;
            // 
            // lblCurrentlyInsured
            // 
            this.lblCurrentlyInsured.AutoSize = true;
            this.lblCurrentlyInsured.Location = new System.Drawing.Point(9, 140);
            this.lblCurrentlyInsured.Name = "lblCurrentlyInsured";
            this.lblCurrentlyInsured.Size = new System.Drawing.Size(92, 13);
            this.lblCurrentlyInsured.TabIndex = 0;
            this.lblCurrentlyInsured.Text = "Currently Insured?";
            // 
            // cboClaims
            // 
            this.cboClaims.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboClaims.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClaims.BackColor = System.Drawing.Color.Azure;
            this.cboClaims.FormattingEnabled = true;
            this.cboClaims.Location = new System.Drawing.Point(220, 154);
            this.cboClaims.Name = "cboClaims";
            this.cboClaims.Size = new System.Drawing.Size(100, 21);
            this.cboClaims.TabIndex = 195;
            // 
            // lblClaims
            // 
            this.lblClaims.AutoSize = true;
            this.lblClaims.Location = new System.Drawing.Point(222, 138);
            this.lblClaims.Name = "lblClaims";
            this.lblClaims.Size = new System.Drawing.Size(81, 13);
            this.lblClaims.TabIndex = 0;
            this.lblClaims.Text = "Previous Claims";
            // 
            // cboAnyLapses
            // 
            this.cboAnyLapses.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboAnyLapses.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAnyLapses.BackColor = System.Drawing.Color.Azure;
            this.cboAnyLapses.FormattingEnabled = true;
            this.cboAnyLapses.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cboAnyLapses.Location = new System.Drawing.Point(114, 154);
            this.cboAnyLapses.Name = "cboAnyLapses";
            this.cboAnyLapses.Size = new System.Drawing.Size(100, 21);
            this.cboAnyLapses.TabIndex = 190;
            // 
            // lblAnyLapses
            // 
            this.lblAnyLapses.AutoSize = true;
            this.lblAnyLapses.Location = new System.Drawing.Point(116, 140);
            this.lblAnyLapses.Name = "lblAnyLapses";
            this.lblAnyLapses.Size = new System.Drawing.Size(62, 13);
            this.lblAnyLapses.TabIndex = 0;
            this.lblAnyLapses.Text = "Any Lapses";
            // 
            // lblAdvanceEffectiveDate
            // 
            this.lblAdvanceEffectiveDate.AutoSize = true;
            this.lblAdvanceEffectiveDate.Location = new System.Drawing.Point(46, 117);
            this.lblAdvanceEffectiveDate.Name = "lblAdvanceEffectiveDate";
            this.lblAdvanceEffectiveDate.Size = new System.Drawing.Size(194, 13);
            this.lblAdvanceEffectiveDate.TabIndex = 0;
            this.lblAdvanceEffectiveDate.Text = "Days to Advance Policy Effective Date ";
            // 
            // numAdvanceHOPolicyEffectiveDate
            // 
            this.numAdvanceHOPolicyEffectiveDate.Location = new System.Drawing.Point(9, 115);
            this.numAdvanceHOPolicyEffectiveDate.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numAdvanceHOPolicyEffectiveDate.Name = "numAdvanceHOPolicyEffectiveDate";
            this.numAdvanceHOPolicyEffectiveDate.Size = new System.Drawing.Size(33, 20);
            this.numAdvanceHOPolicyEffectiveDate.TabIndex = 180;
            // 
            // cboAllOtherPerils
            // 
            this.cboAllOtherPerils.BackColor = System.Drawing.Color.Azure;
            this.cboAllOtherPerils.FormattingEnabled = true;
            this.cboAllOtherPerils.Location = new System.Drawing.Point(220, 88);
            this.cboAllOtherPerils.Name = "cboAllOtherPerils";
            this.cboAllOtherPerils.Size = new System.Drawing.Size(100, 21);
            this.cboAllOtherPerils.TabIndex = 170;
            // 
            // lblAOP
            // 
            this.lblAOP.AutoSize = true;
            this.lblAOP.Location = new System.Drawing.Point(221, 72);
            this.lblAOP.Name = "lblAOP";
            this.lblAOP.Size = new System.Drawing.Size(75, 13);
            this.lblAOP.TabIndex = 0;
            this.lblAOP.Text = "All Other Perils";
            // 
            // cboHurricaneDeductible
            // 
            this.cboHurricaneDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboHurricaneDeductible.FormattingEnabled = true;
            this.cboHurricaneDeductible.Location = new System.Drawing.Point(8, 88);
            this.cboHurricaneDeductible.Name = "cboHurricaneDeductible";
            this.cboHurricaneDeductible.Size = new System.Drawing.Size(100, 21);
            this.cboHurricaneDeductible.TabIndex = 165;
            // 
            // lblHurricaneDeduct
            // 
            this.lblHurricaneDeduct.AutoSize = true;
            this.lblHurricaneDeduct.Location = new System.Drawing.Point(8, 72);
            this.lblHurricaneDeduct.Name = "lblHurricaneDeduct";
            this.lblHurricaneDeduct.Size = new System.Drawing.Size(76, 13);
            this.lblHurricaneDeduct.TabIndex = 0;
            this.lblHurricaneDeduct.Text = "Hurricane Ded";
            // 
            // cboCoverageF
            // 
            this.cboCoverageF.BackColor = System.Drawing.Color.Azure;
            this.cboCoverageF.FormattingEnabled = true;
            this.cboCoverageF.Location = new System.Drawing.Point(432, 45);
            this.cboCoverageF.Name = "cboCoverageF";
            this.cboCoverageF.Size = new System.Drawing.Size(100, 21);
            this.cboCoverageF.TabIndex = 160;
            // 
            // cboCoverageE
            // 
            this.cboCoverageE.BackColor = System.Drawing.Color.Azure;
            this.cboCoverageE.FormattingEnabled = true;
            this.cboCoverageE.Location = new System.Drawing.Point(326, 45);
            this.cboCoverageE.Name = "cboCoverageE";
            this.cboCoverageE.Size = new System.Drawing.Size(100, 21);
            this.cboCoverageE.TabIndex = 155;
            // 
            // lblCoverageF
            // 
            this.lblCoverageF.AutoSize = true;
            this.lblCoverageF.Location = new System.Drawing.Point(449, 16);
            this.lblCoverageF.Name = "lblCoverageF";
            this.lblCoverageF.Size = new System.Drawing.Size(62, 26);
            this.lblCoverageF.TabIndex = 0;
            this.lblCoverageF.Text = "Coverage F\r\n(Medical)";
            this.lblCoverageF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCoverageE
            // 
            this.lblCoverageE.AutoSize = true;
            this.lblCoverageE.Location = new System.Drawing.Point(332, 16);
            this.lblCoverageE.Name = "lblCoverageE";
            this.lblCoverageE.Size = new System.Drawing.Size(91, 26);
            this.lblCoverageE.TabIndex = 0;
            this.lblCoverageE.Text = "Coverage E\r\n(Personal Liability)";
            this.lblCoverageE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbDiscounts
            // 
            this.gbDiscounts.Controls.Add(this.chkServiceLineCoverage);
            this.gbDiscounts.Controls.Add(this.chkRefridgeratedContentsCoverage);
            this.gbDiscounts.Controls.Add(this.chkIdentityTheftCoverage);
            this.gbDiscounts.Controls.Add(this.chkFloodEndorsement);
            this.gbDiscounts.Controls.Add(this.chkFoundWaterDmg);
            this.gbDiscounts.Controls.Add(this.cboRoofLossSettlement);
            this.gbDiscounts.Controls.Add(this.lblRoofLossSettlement);
            this.gbDiscounts.Controls.Add(this.chkMediationArbitration);
            this.gbDiscounts.Controls.Add(this.chkEquipmentBreakdownIfPool);
            this.gbDiscounts.Controls.Add(this.lblLossAssessment);
            this.gbDiscounts.Controls.Add(this.cboLossAssessment);
            this.gbDiscounts.Controls.Add(this.cboWaterBackupLimit);
            this.gbDiscounts.Controls.Add(this.lblWaterBackupLimit);
            this.gbDiscounts.Controls.Add(this.groupBox6);
            this.gbDiscounts.Controls.Add(this.cboFungusMold);
            this.gbDiscounts.Controls.Add(this.lblFungusMold);
            this.gbDiscounts.Controls.Add(this.lblLawAndOrd);
            this.gbDiscounts.Controls.Add(this.cboIncreaseLawOrdinance);
            this.gbDiscounts.Controls.Add(this.chkAccreditedBuilder);
            this.gbDiscounts.Controls.Add(this.chkDogLiability);
            this.gbDiscounts.Controls.Add(this.chkWoodBurningStove);
            this.gbDiscounts.Controls.Add(this.chkSinkholeCoverage);
            this.gbDiscounts.Controls.Add(this.chkOptionalPersonalInjuryCoverage);
            this.gbDiscounts.Controls.Add(this.chkOpenWaterExposure);
            this.gbDiscounts.Controls.Add(this.chkSmokers);
            this.gbDiscounts.Controls.Add(this.chkWaterDamageExclusion);
            this.gbDiscounts.Controls.Add(this.chkIncreaseReplacementCostOnDwelling);
            this.gbDiscounts.Controls.Add(this.chkPersonalPropertyReplacementCost);
            this.gbDiscounts.Location = new System.Drawing.Point(3, 876);
            this.gbDiscounts.Name = "gbDiscounts";
            this.gbDiscounts.Size = new System.Drawing.Size(589, 316);
            this.gbDiscounts.TabIndex = 0;
            this.gbDiscounts.TabStop = false;
            this.gbDiscounts.Text = "Optional Coverages and Discounts";
            // 
            // chkServiceLineCoverage
            // 
            this.chkServiceLineCoverage.AutoSize = true;
            this.chkServiceLineCoverage.Location = new System.Drawing.Point(230, 157);
            this.chkServiceLineCoverage.Name = "chkServiceLineCoverage";
            this.chkServiceLineCoverage.Size = new System.Drawing.Size(134, 17);
            this.chkServiceLineCoverage.TabIndex = 329;
            this.chkServiceLineCoverage.Text = "Service Line Coverage";
            this.chkServiceLineCoverage.UseVisualStyleBackColor = true;
            // 
            // chkRefridgeratedContentsCoverage
            // 
            this.chkRefridgeratedContentsCoverage.AutoSize = true;
            this.chkRefridgeratedContentsCoverage.Location = new System.Drawing.Point(230, 111);
            this.chkRefridgeratedContentsCoverage.Name = "chkRefridgeratedContentsCoverage";
            this.chkRefridgeratedContentsCoverage.Size = new System.Drawing.Size(184, 17);
            this.chkRefridgeratedContentsCoverage.TabIndex = 328;
            this.chkRefridgeratedContentsCoverage.Text = "Refridgerated Contents Coverage";
            this.chkRefridgeratedContentsCoverage.UseVisualStyleBackColor = true;
            // 
            // chkIdentityTheftCoverage
            // 
            this.chkIdentityTheftCoverage.AutoSize = true;
            this.chkIdentityTheftCoverage.Location = new System.Drawing.Point(9, 134);
            this.chkIdentityTheftCoverage.Name = "chkIdentityTheftCoverage";
            this.chkIdentityTheftCoverage.Size = new System.Drawing.Size(137, 17);
            this.chkIdentityTheftCoverage.TabIndex = 327;
            this.chkIdentityTheftCoverage.Text = "Identity Theft Coverage";
            this.chkIdentityTheftCoverage.UseVisualStyleBackColor = true;
            // 
            // chkFloodEndorsement
            // 
            this.chkFloodEndorsement.AutoSize = true;
            this.chkFloodEndorsement.BackColor = System.Drawing.SystemColors.Control;
            this.chkFloodEndorsement.Location = new System.Drawing.Point(9, 88);
            this.chkFloodEndorsement.Name = "chkFloodEndorsement";
            this.chkFloodEndorsement.Size = new System.Drawing.Size(117, 17);
            this.chkFloodEndorsement.TabIndex = 326;
            this.chkFloodEndorsement.Text = "Flood Endorsement";
            this.chkFloodEndorsement.UseVisualStyleBackColor = false;
            // 
            // chkFoundWaterDmg
            // 
            this.chkFoundWaterDmg.AutoSize = true;
            this.chkFoundWaterDmg.Location = new System.Drawing.Point(9, 111);
            this.chkFoundWaterDmg.Name = "chkFoundWaterDmg";
            this.chkFoundWaterDmg.Size = new System.Drawing.Size(154, 17);
            this.chkFoundWaterDmg.TabIndex = 270;
            this.chkFoundWaterDmg.Text = "Foundation Water Damage";
            this.chkFoundWaterDmg.UseVisualStyleBackColor = true;
            // 
            // cboRoofLossSettlement
            // 
            this.cboRoofLossSettlement.BackColor = System.Drawing.Color.Azure;
            this.cboRoofLossSettlement.FormattingEnabled = true;
            this.cboRoofLossSettlement.Location = new System.Drawing.Point(8, 285);
            this.cboRoofLossSettlement.Name = "cboRoofLossSettlement";
            this.cboRoofLossSettlement.Size = new System.Drawing.Size(101, 21);
            this.cboRoofLossSettlement.TabIndex = 325;
            // 
            // lblRoofLossSettlement
            // 
            this.lblRoofLossSettlement.AutoSize = true;
            this.lblRoofLossSettlement.Location = new System.Drawing.Point(8, 269);
            this.lblRoofLossSettlement.Name = "lblRoofLossSettlement";
            this.lblRoofLossSettlement.Size = new System.Drawing.Size(108, 13);
            this.lblRoofLossSettlement.TabIndex = 0;
            this.lblRoofLossSettlement.Text = "Roof Loss Settlement";
            // 
            // chkMediationArbitration
            // 
            this.chkMediationArbitration.AutoSize = true;
            this.chkMediationArbitration.Location = new System.Drawing.Point(230, 19);
            this.chkMediationArbitration.Name = "chkMediationArbitration";
            this.chkMediationArbitration.Size = new System.Drawing.Size(175, 17);
            this.chkMediationArbitration.TabIndex = 275;
            this.chkMediationArbitration.Text = "Mandatory Mediation Arbitration";
            this.chkMediationArbitration.UseVisualStyleBackColor = true;
            // 
            // chkEquipmentBreakdownIfPool
            // 
            this.chkEquipmentBreakdownIfPool.AutoSize = true;
            this.chkEquipmentBreakdownIfPool.BackColor = System.Drawing.SystemColors.Control;
            this.chkEquipmentBreakdownIfPool.Location = new System.Drawing.Point(9, 65);
            this.chkEquipmentBreakdownIfPool.Name = "chkEquipmentBreakdownIfPool";
            this.chkEquipmentBreakdownIfPool.Size = new System.Drawing.Size(202, 17);
            this.chkEquipmentBreakdownIfPool.TabIndex = 290;
            this.chkEquipmentBreakdownIfPool.Text = "Equipment Breakdown (If Pool Exists)";
            this.chkEquipmentBreakdownIfPool.UseVisualStyleBackColor = false;
            // 
            // lblLossAssessment
            // 
            this.lblLossAssessment.AutoSize = true;
            this.lblLossAssessment.Location = new System.Drawing.Point(115, 188);
            this.lblLossAssessment.Name = "lblLossAssessment";
            this.lblLossAssessment.Size = new System.Drawing.Size(88, 13);
            this.lblLossAssessment.TabIndex = 0;
            this.lblLossAssessment.Text = "Loss Assessment";
            // 
            // cboLossAssessment
            // 
            this.cboLossAssessment.BackColor = System.Drawing.Color.Azure;
            this.cboLossAssessment.FormattingEnabled = true;
            this.cboLossAssessment.Location = new System.Drawing.Point(114, 204);
            this.cboLossAssessment.Name = "cboLossAssessment";
            this.cboLossAssessment.Size = new System.Drawing.Size(100, 21);
            this.cboLossAssessment.TabIndex = 300;
            // 
            // cboWaterBackupLimit
            // 
            this.cboWaterBackupLimit.BackColor = System.Drawing.Color.Azure;
            this.cboWaterBackupLimit.FormattingEnabled = true;
            this.cboWaterBackupLimit.Location = new System.Drawing.Point(8, 204);
            this.cboWaterBackupLimit.Name = "cboWaterBackupLimit";
            this.cboWaterBackupLimit.Size = new System.Drawing.Size(100, 21);
            this.cboWaterBackupLimit.TabIndex = 295;
            // 
            // lblWaterBackupLimit
            // 
            this.lblWaterBackupLimit.AutoSize = true;
            this.lblWaterBackupLimit.Location = new System.Drawing.Point(10, 188);
            this.lblWaterBackupLimit.Name = "lblWaterBackupLimit";
            this.lblWaterBackupLimit.Size = new System.Drawing.Size(100, 13);
            this.lblWaterBackupLimit.TabIndex = 0;
            this.lblWaterBackupLimit.Text = "Water Backup Limit";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblSetTo);
            this.groupBox6.Controls.Add(this.lblYearAfterLawAndOrd);
            this.groupBox6.Controls.Add(this.txtOrdLawAfterYear);
            this.groupBox6.Controls.Add(this.lblLawAndOrdAfterYear);
            this.groupBox6.Controls.Add(this.cboOrdLawAfterYearAmount);
            this.groupBox6.Location = new System.Drawing.Point(229, 188);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(262, 78);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Ord/Law for Newer Homes";
            // 
            // lblSetTo
            // 
            this.lblSetTo.AutoSize = true;
            this.lblSetTo.Location = new System.Drawing.Point(109, 39);
            this.lblSetTo.Name = "lblSetTo";
            this.lblSetTo.Size = new System.Drawing.Size(39, 13);
            this.lblSetTo.TabIndex = 2;
            this.lblSetTo.Text = "Set To";
            // 
            // lblYearAfterLawAndOrd
            // 
            this.lblYearAfterLawAndOrd.AutoSize = true;
            this.lblYearAfterLawAndOrd.Location = new System.Drawing.Point(9, 21);
            this.lblYearAfterLawAndOrd.Name = "lblYearAfterLawAndOrd";
            this.lblYearAfterLawAndOrd.Size = new System.Drawing.Size(77, 13);
            this.lblYearAfterLawAndOrd.TabIndex = 0;
            this.lblYearAfterLawAndOrd.Text = "Year Built After";
            // 
            // txtOrdLawAfterYear
            // 
            this.txtOrdLawAfterYear.BackColor = System.Drawing.Color.Azure;
            this.txtOrdLawAfterYear.Location = new System.Drawing.Point(12, 36);
            this.txtOrdLawAfterYear.MaxLength = 4;
            this.txtOrdLawAfterYear.Name = "txtOrdLawAfterYear";
            this.txtOrdLawAfterYear.Size = new System.Drawing.Size(95, 20);
            this.txtOrdLawAfterYear.TabIndex = 305;
            // 
            // lblLawAndOrdAfterYear
            // 
            this.lblLawAndOrdAfterYear.AutoSize = true;
            this.lblLawAndOrdAfterYear.Location = new System.Drawing.Point(150, 21);
            this.lblLawAndOrdAfterYear.Name = "lblLawAndOrdAfterYear";
            this.lblLawAndOrdAfterYear.Size = new System.Drawing.Size(102, 13);
            this.lblLawAndOrdAfterYear.TabIndex = 0;
            this.lblLawAndOrdAfterYear.Text = "Incr Law/Ordinance";
            // 
            // cboOrdLawAfterYearAmount
            // 
            this.cboOrdLawAfterYearAmount.BackColor = System.Drawing.Color.Azure;
            this.cboOrdLawAfterYearAmount.FormattingEnabled = true;
            this.cboOrdLawAfterYearAmount.Location = new System.Drawing.Point(152, 36);
            this.cboOrdLawAfterYearAmount.Name = "cboOrdLawAfterYearAmount";
            this.cboOrdLawAfterYearAmount.Size = new System.Drawing.Size(100, 21);
            this.cboOrdLawAfterYearAmount.TabIndex = 310;
            // 
            // cboFungusMold
            // 
            this.cboFungusMold.BackColor = System.Drawing.Color.Azure;
            this.cboFungusMold.FormattingEnabled = true;
            this.cboFungusMold.Location = new System.Drawing.Point(9, 245);
            this.cboFungusMold.Name = "cboFungusMold";
            this.cboFungusMold.Size = new System.Drawing.Size(100, 21);
            this.cboFungusMold.TabIndex = 315;
            // 
            // lblFungusMold
            // 
            this.lblFungusMold.AutoSize = true;
            this.lblFungusMold.Location = new System.Drawing.Point(11, 229);
            this.lblFungusMold.Name = "lblFungusMold";
            this.lblFungusMold.Size = new System.Drawing.Size(89, 13);
            this.lblFungusMold.TabIndex = 0;
            this.lblFungusMold.Text = "Fungi / Mold Cov";
            // 
            // lblLawAndOrd
            // 
            this.lblLawAndOrd.AutoSize = true;
            this.lblLawAndOrd.Location = new System.Drawing.Point(115, 229);
            this.lblLawAndOrd.Name = "lblLawAndOrd";
            this.lblLawAndOrd.Size = new System.Drawing.Size(102, 13);
            this.lblLawAndOrd.TabIndex = 0;
            this.lblLawAndOrd.Text = "Incr Law/Ordinance";
            // 
            // cboIncreaseLawOrdinance
            // 
            this.cboIncreaseLawOrdinance.BackColor = System.Drawing.Color.Azure;
            this.cboIncreaseLawOrdinance.FormattingEnabled = true;
            this.cboIncreaseLawOrdinance.Location = new System.Drawing.Point(115, 245);
            this.cboIncreaseLawOrdinance.Name = "cboIncreaseLawOrdinance";
            this.cboIncreaseLawOrdinance.Size = new System.Drawing.Size(100, 21);
            this.cboIncreaseLawOrdinance.TabIndex = 320;
            // 
            // chkAccreditedBuilder
            // 
            this.chkAccreditedBuilder.AutoSize = true;
            this.chkAccreditedBuilder.Location = new System.Drawing.Point(9, 19);
            this.chkAccreditedBuilder.Name = "chkAccreditedBuilder";
            this.chkAccreditedBuilder.Size = new System.Drawing.Size(112, 17);
            this.chkAccreditedBuilder.TabIndex = 230;
            this.chkAccreditedBuilder.Text = "Accredited Builder";
            this.chkAccreditedBuilder.UseVisualStyleBackColor = true;
            // 
            // chkDogLiability
            // 
            this.chkDogLiability.AutoSize = true;
            this.chkDogLiability.Location = new System.Drawing.Point(9, 42);
            this.chkDogLiability.Name = "chkDogLiability";
            this.chkDogLiability.Size = new System.Drawing.Size(94, 17);
            this.chkDogLiability.TabIndex = 245;
            this.chkDogLiability.Text = "Animal Liability";
            this.chkDogLiability.UseVisualStyleBackColor = true;
            // 
            // chkWoodBurningStove
            // 
            this.chkWoodBurningStove.AutoSize = true;
            this.chkWoodBurningStove.Location = new System.Drawing.Point(432, 65);
            this.chkWoodBurningStove.Name = "chkWoodBurningStove";
            this.chkWoodBurningStove.Size = new System.Drawing.Size(125, 17);
            this.chkWoodBurningStove.TabIndex = 255;
            this.chkWoodBurningStove.Text = "Wood Burning Stove";
            this.chkWoodBurningStove.UseVisualStyleBackColor = true;
            // 
            // chkSinkholeCoverage
            // 
            this.chkSinkholeCoverage.AutoSize = true;
            this.chkSinkholeCoverage.Location = new System.Drawing.Point(432, 19);
            this.chkSinkholeCoverage.Name = "chkSinkholeCoverage";
            this.chkSinkholeCoverage.Size = new System.Drawing.Size(116, 17);
            this.chkSinkholeCoverage.TabIndex = 280;
            this.chkSinkholeCoverage.Text = "Sinkhole Coverage";
            this.chkSinkholeCoverage.UseVisualStyleBackColor = true;
            // 
            // chkOptionalPersonalInjuryCoverage
            // 
            this.chkOptionalPersonalInjuryCoverage.AutoSize = true;
            this.chkOptionalPersonalInjuryCoverage.Location = new System.Drawing.Point(230, 65);
            this.chkOptionalPersonalInjuryCoverage.Name = "chkOptionalPersonalInjuryCoverage";
            this.chkOptionalPersonalInjuryCoverage.Size = new System.Drawing.Size(144, 17);
            this.chkOptionalPersonalInjuryCoverage.TabIndex = 250;
            this.chkOptionalPersonalInjuryCoverage.Text = "Personal Injury Coverage";
            this.chkOptionalPersonalInjuryCoverage.UseVisualStyleBackColor = true;
            // 
            // chkOpenWaterExposure
            // 
            this.chkOpenWaterExposure.AutoSize = true;
            this.chkOpenWaterExposure.Location = new System.Drawing.Point(230, 42);
            this.chkOpenWaterExposure.Name = "chkOpenWaterExposure";
            this.chkOpenWaterExposure.Size = new System.Drawing.Size(131, 17);
            this.chkOpenWaterExposure.TabIndex = 235;
            this.chkOpenWaterExposure.Text = "Open Water Exposure";
            this.chkOpenWaterExposure.UseVisualStyleBackColor = true;
            // 
            // chkSmokers
            // 
            this.chkSmokers.AutoSize = true;
            this.chkSmokers.Location = new System.Drawing.Point(230, 134);
            this.chkSmokers.Name = "chkSmokers";
            this.chkSmokers.Size = new System.Drawing.Size(135, 17);
            this.chkSmokers.TabIndex = 265;
            this.chkSmokers.Text = "Residents are Smokers";
            this.chkSmokers.UseVisualStyleBackColor = true;
            // 
            // chkWaterDamageExclusion
            // 
            this.chkWaterDamageExclusion.AutoSize = true;
            this.chkWaterDamageExclusion.Location = new System.Drawing.Point(432, 42);
            this.chkWaterDamageExclusion.Name = "chkWaterDamageExclusion";
            this.chkWaterDamageExclusion.Size = new System.Drawing.Size(146, 17);
            this.chkWaterDamageExclusion.TabIndex = 240;
            this.chkWaterDamageExclusion.Text = "Water Damage Exclusion";
            this.chkWaterDamageExclusion.UseVisualStyleBackColor = true;
            // 
            // chkIncreaseReplacementCostOnDwelling
            // 
            this.chkIncreaseReplacementCostOnDwelling.AutoSize = true;
            this.chkIncreaseReplacementCostOnDwelling.Location = new System.Drawing.Point(9, 157);
            this.chkIncreaseReplacementCostOnDwelling.Name = "chkIncreaseReplacementCostOnDwelling";
            this.chkIncreaseReplacementCostOnDwelling.Size = new System.Drawing.Size(215, 17);
            this.chkIncreaseReplacementCostOnDwelling.TabIndex = 260;
            this.chkIncreaseReplacementCostOnDwelling.Text = "Increase Replacement Cost on Dwelling";
            this.chkIncreaseReplacementCostOnDwelling.UseVisualStyleBackColor = true;
            // 
            // chkPersonalPropertyReplacementCost
            // 
            this.chkPersonalPropertyReplacementCost.AutoSize = true;
            this.chkPersonalPropertyReplacementCost.Location = new System.Drawing.Point(230, 88);
            this.chkPersonalPropertyReplacementCost.Name = "chkPersonalPropertyReplacementCost";
            this.chkPersonalPropertyReplacementCost.Size = new System.Drawing.Size(199, 17);
            this.chkPersonalPropertyReplacementCost.TabIndex = 285;
            this.chkPersonalPropertyReplacementCost.Text = "Personal Property Replacement Cost";
            this.chkPersonalPropertyReplacementCost.UseVisualStyleBackColor = true;
            // 
            // chkEPolicy
            // 
            this.chkEPolicy.AutoSize = true;
            this.chkEPolicy.Location = new System.Drawing.Point(9, 62);
            this.chkEPolicy.Name = "chkEPolicy";
            this.chkEPolicy.Size = new System.Drawing.Size(119, 17);
            this.chkEPolicy.TabIndex = 25;
            this.chkEPolicy.Text = "E-Policy (Paperless)";
            this.chkEPolicy.UseVisualStyleBackColor = true;
            // 
            // btnDefaultsSave
            // 
            this.btnDefaultsSave.Location = new System.Drawing.Point(381, 606);
            this.btnDefaultsSave.Name = "btnDefaultsSave";
            this.btnDefaultsSave.Size = new System.Drawing.Size(135, 24);
            this.btnDefaultsSave.TabIndex = 0;
            this.btnDefaultsSave.TabStop = false;
            this.btnDefaultsSave.Text = "Save Default Coverages";
            this.btnDefaultsSave.UseVisualStyleBackColor = true;
            this.btnDefaultsSave.Click += new System.EventHandler(this.btnDefaultsSave_Click);
            // 
            // btnDefaultsCancel
            // 
            this.btnDefaultsCancel.Location = new System.Drawing.Point(52, 606);
            this.btnDefaultsCancel.Name = "btnDefaultsCancel";
            this.btnDefaultsCancel.Size = new System.Drawing.Size(117, 24);
            this.btnDefaultsCancel.TabIndex = 0;
            this.btnDefaultsCancel.TabStop = false;
            this.btnDefaultsCancel.Text = "Cancel Changes";
            this.btnDefaultsCancel.UseVisualStyleBackColor = true;
            this.btnDefaultsCancel.Click += new System.EventHandler(this.btnDefaultsCancel_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.groupBox3);
            this.flowLayoutPanel1.Controls.Add(this.groupBox4);
            this.flowLayoutPanel1.Controls.Add(this.groupBox5);
            this.flowLayoutPanel1.Controls.Add(this.groupBox8);
            this.flowLayoutPanel1.Controls.Add(this.gbPropertyCoverage);
            this.flowLayoutPanel1.Controls.Add(this.gbNewWindMitDefaults);
            this.flowLayoutPanel1.Controls.Add(this.groupBox1);
            this.flowLayoutPanel1.Controls.Add(this.gbDiscounts);
            this.flowLayoutPanel1.Controls.Add(this.groupBox2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(620, 581);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cboAssumedCredit);
            this.groupBox3.Controls.Add(this.lblAssumedCredit);
            this.groupBox3.Controls.Add(this.cboIndustry);
            this.groupBox3.Controls.Add(this.lblIndustry);
            this.groupBox3.Controls.Add(this.cboOccupation);
            this.groupBox3.Controls.Add(this.lblOccupation);
            this.groupBox3.Controls.Add(this.txtDateOfBirth);
            this.groupBox3.Controls.Add(this.lblDateOfBirth);
            this.groupBox3.Controls.Add(this.chkEPolicy);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(589, 82);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Client Information";
            // 
            // cboAssumedCredit
            // 
            this.cboAssumedCredit.BackColor = System.Drawing.Color.Azure;
            this.cboAssumedCredit.FormattingEnabled = true;
            this.cboAssumedCredit.Location = new System.Drawing.Point(446, 36);
            this.cboAssumedCredit.Name = "cboAssumedCredit";
            this.cboAssumedCredit.Size = new System.Drawing.Size(105, 21);
            this.cboAssumedCredit.TabIndex = 20;
            // 
            // lblAssumedCredit
            // 
            this.lblAssumedCredit.AutoSize = true;
            this.lblAssumedCredit.Location = new System.Drawing.Point(446, 20);
            this.lblAssumedCredit.Name = "lblAssumedCredit";
            this.lblAssumedCredit.Size = new System.Drawing.Size(111, 13);
            this.lblAssumedCredit.TabIndex = 0;
            this.lblAssumedCredit.Text = "Assumed Credit Score";
            // 
            // cboIndustry
            // 
            this.cboIndustry.BackColor = System.Drawing.Color.Azure;
            this.cboIndustry.FormattingEnabled = true;
            this.cboIndustry.Location = new System.Drawing.Point(114, 36);
            this.cboIndustry.Name = "cboIndustry";
            this.cboIndustry.Size = new System.Drawing.Size(160, 21);
            this.cboIndustry.TabIndex = 10;
            this.cboIndustry.SelectedIndexChanged += new System.EventHandler(this.cboIndustry_SelectedIndexChanged);
            // 
            // lblIndustry
            // 
            this.lblIndustry.AutoSize = true;
            this.lblIndustry.Location = new System.Drawing.Point(115, 20);
            this.lblIndustry.Name = "lblIndustry";
            this.lblIndustry.Size = new System.Drawing.Size(44, 13);
            this.lblIndustry.TabIndex = 0;
            this.lblIndustry.Text = "Industry";
            this.lblIndustry.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboOccupation
            // 
            this.cboOccupation.BackColor = System.Drawing.Color.Azure;
            this.cboOccupation.FormattingEnabled = true;
            this.cboOccupation.Location = new System.Drawing.Point(280, 36);
            this.cboOccupation.Name = "cboOccupation";
            this.cboOccupation.Size = new System.Drawing.Size(160, 21);
            this.cboOccupation.TabIndex = 15;
            // 
            // lblOccupation
            // 
            this.lblOccupation.AutoSize = true;
            this.lblOccupation.Location = new System.Drawing.Point(280, 20);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(62, 13);
            this.lblOccupation.TabIndex = 0;
            this.lblOccupation.Text = "Occupation";
            this.lblOccupation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtDateOfBirth
            // 
            this.txtDateOfBirth.BackColor = System.Drawing.Color.Azure;
            this.txtDateOfBirth.Location = new System.Drawing.Point(8, 36);
            this.txtDateOfBirth.Name = "txtDateOfBirth";
            this.txtDateOfBirth.Size = new System.Drawing.Size(100, 20);
            this.txtDateOfBirth.TabIndex = 5;
            // 
            // lblDateOfBirth
            // 
            this.lblDateOfBirth.AutoSize = true;
            this.lblDateOfBirth.Location = new System.Drawing.Point(8, 20);
            this.lblDateOfBirth.Name = "lblDateOfBirth";
            this.lblDateOfBirth.Size = new System.Drawing.Size(66, 13);
            this.lblDateOfBirth.TabIndex = 0;
            this.lblDateOfBirth.Text = "Date of Birth";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cboWindOnlyEligible);
            this.groupBox4.Controls.Add(this.cboProtectionClass);
            this.groupBox4.Controls.Add(this.lblInWindPool);
            this.groupBox4.Controls.Add(this.cboPropertyMonthsOwnerOccupied);
            this.groupBox4.Controls.Add(this.lblProtectionClass);
            this.groupBox4.Controls.Add(this.lblMonthsOccupied);
            this.groupBox4.Controls.Add(this.cboUsageType);
            this.groupBox4.Controls.Add(this.lblUsageType);
            this.groupBox4.Controls.Add(this.cboPropertyNewPurchase);
            this.groupBox4.Controls.Add(this.lblNewPurchase);
            this.groupBox4.Controls.Add(this.chkMilesToCoast);
            this.groupBox4.Controls.Add(this.chkWithinCityLimits);
            this.groupBox4.Location = new System.Drawing.Point(3, 91);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(589, 82);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Property Info";
            // 
            // cboWindOnlyEligible
            // 
            this.cboWindOnlyEligible.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboWindOnlyEligible.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboWindOnlyEligible.BackColor = System.Drawing.Color.Azure;
            this.cboWindOnlyEligible.FormattingEnabled = true;
            this.cboWindOnlyEligible.Location = new System.Drawing.Point(432, 55);
            this.cboWindOnlyEligible.Name = "cboWindOnlyEligible";
            this.cboWindOnlyEligible.Size = new System.Drawing.Size(100, 21);
            this.cboWindOnlyEligible.TabIndex = 60;
            // 
            // cboProtectionClass
            // 
            this.cboProtectionClass.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboProtectionClass.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboProtectionClass.BackColor = System.Drawing.Color.Azure;
            this.cboProtectionClass.FormattingEnabled = true;
            this.cboProtectionClass.Location = new System.Drawing.Point(326, 55);
            this.cboProtectionClass.Name = "cboProtectionClass";
            this.cboProtectionClass.Size = new System.Drawing.Size(100, 21);
            this.cboProtectionClass.TabIndex = 55;
            // 
            // lblInWindPool
            // 
            this.lblInWindPool.AutoSize = true;
            this.lblInWindPool.BackColor = System.Drawing.SystemColors.Control;
            this.lblInWindPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblInWindPool.Location = new System.Drawing.Point(432, 39);
            this.lblInWindPool.Name = "lblInWindPool";
            this.lblInWindPool.Size = new System.Drawing.Size(68, 13);
            this.lblInWindPool.TabIndex = 0;
            this.lblInWindPool.Text = "In Wind Pool";
            this.lblInWindPool.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboPropertyMonthsOwnerOccupied
            // 
            this.cboPropertyMonthsOwnerOccupied.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPropertyMonthsOwnerOccupied.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPropertyMonthsOwnerOccupied.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyMonthsOwnerOccupied.FormattingEnabled = true;
            this.cboPropertyMonthsOwnerOccupied.Location = new System.Drawing.Point(220, 55);
            this.cboPropertyMonthsOwnerOccupied.Name = "cboPropertyMonthsOwnerOccupied";
            this.cboPropertyMonthsOwnerOccupied.Size = new System.Drawing.Size(100, 21);
            this.cboPropertyMonthsOwnerOccupied.TabIndex = 50;
            // 
            // lblProtectionClass
            // 
            this.lblProtectionClass.AutoSize = true;
            this.lblProtectionClass.BackColor = System.Drawing.SystemColors.Control;
            this.lblProtectionClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblProtectionClass.Location = new System.Drawing.Point(326, 39);
            this.lblProtectionClass.Name = "lblProtectionClass";
            this.lblProtectionClass.Size = new System.Drawing.Size(83, 13);
            this.lblProtectionClass.TabIndex = 0;
            this.lblProtectionClass.Text = "Protection Class";
            // 
            // lblMonthsOccupied
            // 
            this.lblMonthsOccupied.AutoSize = true;
            this.lblMonthsOccupied.BackColor = System.Drawing.SystemColors.Control;
            this.lblMonthsOccupied.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMonthsOccupied.Location = new System.Drawing.Point(221, 39);
            this.lblMonthsOccupied.Name = "lblMonthsOccupied";
            this.lblMonthsOccupied.Size = new System.Drawing.Size(91, 13);
            this.lblMonthsOccupied.TabIndex = 0;
            this.lblMonthsOccupied.Text = "Months Occupied";
            // 
            // cboUsageType
            // 
            this.cboUsageType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboUsageType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUsageType.BackColor = System.Drawing.Color.Azure;
            this.cboUsageType.FormattingEnabled = true;
            this.cboUsageType.Location = new System.Drawing.Point(114, 55);
            this.cboUsageType.Name = "cboUsageType";
            this.cboUsageType.Size = new System.Drawing.Size(100, 21);
            this.cboUsageType.TabIndex = 45;
            // 
            // lblUsageType
            // 
            this.lblUsageType.AutoSize = true;
            this.lblUsageType.BackColor = System.Drawing.SystemColors.Control;
            this.lblUsageType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblUsageType.Location = new System.Drawing.Point(113, 39);
            this.lblUsageType.Name = "lblUsageType";
            this.lblUsageType.Size = new System.Drawing.Size(65, 13);
            this.lblUsageType.TabIndex = 0;
            this.lblUsageType.Text = "Usage Type";
            this.lblUsageType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboPropertyNewPurchase
            // 
            this.cboPropertyNewPurchase.AllowDrop = true;
            this.cboPropertyNewPurchase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPropertyNewPurchase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPropertyNewPurchase.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyNewPurchase.FormattingEnabled = true;
            this.cboPropertyNewPurchase.Location = new System.Drawing.Point(8, 55);
            this.cboPropertyNewPurchase.Name = "cboPropertyNewPurchase";
            this.cboPropertyNewPurchase.Size = new System.Drawing.Size(100, 21);
            this.cboPropertyNewPurchase.TabIndex = 40;
            // 
            // lblNewPurchase
            // 
            this.lblNewPurchase.AutoSize = true;
            this.lblNewPurchase.BackColor = System.Drawing.SystemColors.Control;
            this.lblNewPurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblNewPurchase.Location = new System.Drawing.Point(9, 39);
            this.lblNewPurchase.Name = "lblNewPurchase";
            this.lblNewPurchase.Size = new System.Drawing.Size(77, 13);
            this.lblNewPurchase.TabIndex = 0;
            this.lblNewPurchase.Text = "New Purchase";
            // 
            // chkMilesToCoast
            // 
            this.chkMilesToCoast.AutoSize = true;
            this.chkMilesToCoast.Location = new System.Drawing.Point(119, 19);
            this.chkMilesToCoast.Name = "chkMilesToCoast";
            this.chkMilesToCoast.Size = new System.Drawing.Size(143, 17);
            this.chkMilesToCoast.TabIndex = 35;
            this.chkMilesToCoast.Text = "Auto Click Miles to Coast";
            this.chkMilesToCoast.UseVisualStyleBackColor = true;
            // 
            // chkWithinCityLimits
            // 
            this.chkWithinCityLimits.AutoSize = true;
            this.chkWithinCityLimits.Location = new System.Drawing.Point(8, 19);
            this.chkWithinCityLimits.Name = "chkWithinCityLimits";
            this.chkWithinCityLimits.Size = new System.Drawing.Size(105, 17);
            this.chkWithinCityLimits.TabIndex = 30;
            this.chkWithinCityLimits.Text = "Within City Limits";
            this.chkWithinCityLimits.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cboMasonryConstruction);
            this.groupBox5.Controls.Add(this.lblFrameConstruction);
            this.groupBox5.Controls.Add(this.cboFrameConstruction);
            this.groupBox5.Controls.Add(this.lblMasonryConstruction);
            this.groupBox5.Controls.Add(this.cboPoolType);
            this.groupBox5.Controls.Add(this.lblPoolType);
            this.groupBox5.Controls.Add(this.cboRoofMaterial);
            this.groupBox5.Controls.Add(this.lblRoofMaterial);
            this.groupBox5.Controls.Add(this.cboConstructionType);
            this.groupBox5.Controls.Add(this.cboUnitsInFirewall);
            this.groupBox5.Controls.Add(this.lblUnitsInFirewall);
            this.groupBox5.Controls.Add(this.cboFamilies);
            this.groupBox5.Controls.Add(this.lblNumberOfFamilies);
            this.groupBox5.Controls.Add(this.cboFoundation);
            this.groupBox5.Controls.Add(this.lblFoundation);
            this.groupBox5.Controls.Add(this.lblWallConstruction);
            this.groupBox5.Controls.Add(this.cboConstruction);
            this.groupBox5.Controls.Add(this.lblWallType);
            this.groupBox5.Location = new System.Drawing.Point(3, 179);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(589, 145);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Construction";
            // 
            // cboMasonryConstruction
            // 
            this.cboMasonryConstruction.BackColor = System.Drawing.Color.Azure;
            this.cboMasonryConstruction.FormattingEnabled = true;
            this.cboMasonryConstruction.Location = new System.Drawing.Point(270, 36);
            this.cboMasonryConstruction.Name = "cboMasonryConstruction";
            this.cboMasonryConstruction.Size = new System.Drawing.Size(125, 21);
            this.cboMasonryConstruction.TabIndex = 95;
            // 
            // lblFrameConstruction
            // 
            this.lblFrameConstruction.AutoSize = true;
            this.lblFrameConstruction.Location = new System.Drawing.Point(404, 19);
            this.lblFrameConstruction.Name = "lblFrameConstruction";
            this.lblFrameConstruction.Size = new System.Drawing.Size(98, 13);
            this.lblFrameConstruction.TabIndex = 93;
            this.lblFrameConstruction.Text = "Frame Construction";
            // 
            // cboFrameConstruction
            // 
            this.cboFrameConstruction.BackColor = System.Drawing.Color.Azure;
            this.cboFrameConstruction.FormattingEnabled = true;
            this.cboFrameConstruction.Location = new System.Drawing.Point(401, 36);
            this.cboFrameConstruction.Name = "cboFrameConstruction";
            this.cboFrameConstruction.Size = new System.Drawing.Size(125, 21);
            this.cboFrameConstruction.TabIndex = 96;
            // 
            // lblMasonryConstruction
            // 
            this.lblMasonryConstruction.AutoSize = true;
            this.lblMasonryConstruction.Location = new System.Drawing.Point(271, 19);
            this.lblMasonryConstruction.Name = "lblMasonryConstruction";
            this.lblMasonryConstruction.Size = new System.Drawing.Size(109, 13);
            this.lblMasonryConstruction.TabIndex = 94;
            this.lblMasonryConstruction.Text = "Masonry Construction";
            // 
            // cboPoolType
            // 
            this.cboPoolType.BackColor = System.Drawing.Color.Azure;
            this.cboPoolType.FormattingEnabled = true;
            this.cboPoolType.Location = new System.Drawing.Point(271, 116);
            this.cboPoolType.Name = "cboPoolType";
            this.cboPoolType.Size = new System.Drawing.Size(125, 21);
            this.cboPoolType.Sorted = true;
            this.cboPoolType.TabIndex = 92;
            // 
            // lblPoolType
            // 
            this.lblPoolType.AutoSize = true;
            this.lblPoolType.Location = new System.Drawing.Point(274, 100);
            this.lblPoolType.Name = "lblPoolType";
            this.lblPoolType.Size = new System.Drawing.Size(55, 13);
            this.lblPoolType.TabIndex = 91;
            this.lblPoolType.Text = "Pool Type";
            // 
            // cboRoofMaterial
            // 
            this.cboRoofMaterial.BackColor = System.Drawing.Color.Azure;
            this.cboRoofMaterial.FormattingEnabled = true;
            this.cboRoofMaterial.Location = new System.Drawing.Point(140, 117);
            this.cboRoofMaterial.Name = "cboRoofMaterial";
            this.cboRoofMaterial.Size = new System.Drawing.Size(125, 21);
            this.cboRoofMaterial.Sorted = true;
            this.cboRoofMaterial.TabIndex = 90;
            // 
            // lblRoofMaterial
            // 
            this.lblRoofMaterial.AutoSize = true;
            this.lblRoofMaterial.Location = new System.Drawing.Point(143, 101);
            this.lblRoofMaterial.Name = "lblRoofMaterial";
            this.lblRoofMaterial.Size = new System.Drawing.Size(70, 13);
            this.lblRoofMaterial.TabIndex = 0;
            this.lblRoofMaterial.Text = "Roof Material";
            // 
            // cboConstructionType
            // 
            this.cboConstructionType.BackColor = System.Drawing.Color.Azure;
            this.cboConstructionType.FormattingEnabled = true;
            this.cboConstructionType.Location = new System.Drawing.Point(8, 36);
            this.cboConstructionType.Name = "cboConstructionType";
            this.cboConstructionType.Size = new System.Drawing.Size(125, 21);
            this.cboConstructionType.TabIndex = 65;
            this.cboConstructionType.SelectedIndexChanged += new System.EventHandler(this.cboConstructionType_SelectedIndexChanged);
            // 
            // cboUnitsInFirewall
            // 
            this.cboUnitsInFirewall.BackColor = System.Drawing.Color.Azure;
            this.cboUnitsInFirewall.FormattingEnabled = true;
            this.cboUnitsInFirewall.Location = new System.Drawing.Point(9, 117);
            this.cboUnitsInFirewall.Name = "cboUnitsInFirewall";
            this.cboUnitsInFirewall.Size = new System.Drawing.Size(125, 21);
            this.cboUnitsInFirewall.TabIndex = 85;
            // 
            // lblUnitsInFirewall
            // 
            this.lblUnitsInFirewall.AutoSize = true;
            this.lblUnitsInFirewall.Location = new System.Drawing.Point(9, 101);
            this.lblUnitsInFirewall.Name = "lblUnitsInFirewall";
            this.lblUnitsInFirewall.Size = new System.Drawing.Size(81, 13);
            this.lblUnitsInFirewall.TabIndex = 0;
            this.lblUnitsInFirewall.Text = "Units In Firewall";
            // 
            // cboFamilies
            // 
            this.cboFamilies.BackColor = System.Drawing.Color.Azure;
            this.cboFamilies.FormattingEnabled = true;
            this.cboFamilies.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cboFamilies.Location = new System.Drawing.Point(139, 77);
            this.cboFamilies.Name = "cboFamilies";
            this.cboFamilies.Size = new System.Drawing.Size(125, 21);
            this.cboFamilies.TabIndex = 80;
            // 
            // lblNumberOfFamilies
            // 
            this.lblNumberOfFamilies.AutoSize = true;
            this.lblNumberOfFamilies.Location = new System.Drawing.Point(142, 60);
            this.lblNumberOfFamilies.Name = "lblNumberOfFamilies";
            this.lblNumberOfFamilies.Size = new System.Drawing.Size(66, 13);
            this.lblNumberOfFamilies.TabIndex = 0;
            this.lblNumberOfFamilies.Text = "# of Families";
            this.lblNumberOfFamilies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNumberOfFamilies.UseWaitCursor = true;
            // 
            // cboFoundation
            // 
            this.cboFoundation.BackColor = System.Drawing.Color.Azure;
            this.cboFoundation.FormattingEnabled = true;
            this.cboFoundation.Location = new System.Drawing.Point(8, 77);
            this.cboFoundation.Name = "cboFoundation";
            this.cboFoundation.Size = new System.Drawing.Size(125, 21);
            this.cboFoundation.TabIndex = 75;
            // 
            // lblFoundation
            // 
            this.lblFoundation.AutoSize = true;
            this.lblFoundation.Location = new System.Drawing.Point(9, 60);
            this.lblFoundation.Name = "lblFoundation";
            this.lblFoundation.Size = new System.Drawing.Size(60, 13);
            this.lblFoundation.TabIndex = 0;
            this.lblFoundation.Text = "Foundation";
            this.lblFoundation.UseWaitCursor = true;
            // 
            // lblWallConstruction
            // 
            this.lblWallConstruction.AutoSize = true;
            this.lblWallConstruction.Location = new System.Drawing.Point(142, 19);
            this.lblWallConstruction.Name = "lblWallConstruction";
            this.lblWallConstruction.Size = new System.Drawing.Size(90, 13);
            this.lblWallConstruction.TabIndex = 0;
            this.lblWallConstruction.Text = "Wall Construction";
            // 
            // cboConstruction
            // 
            this.cboConstruction.BackColor = System.Drawing.Color.Azure;
            this.cboConstruction.FormattingEnabled = true;
            this.cboConstruction.Location = new System.Drawing.Point(139, 36);
            this.cboConstruction.Name = "cboConstruction";
            this.cboConstruction.Size = new System.Drawing.Size(125, 21);
            this.cboConstruction.TabIndex = 70;
            // 
            // lblWallType
            // 
            this.lblWallType.AutoSize = true;
            this.lblWallType.Location = new System.Drawing.Point(9, 19);
            this.lblWallType.Name = "lblWallType";
            this.lblWallType.Size = new System.Drawing.Size(55, 13);
            this.lblWallType.TabIndex = 0;
            this.lblWallType.Text = "Wall Type";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cboPrimaryHeatSource);
            this.groupBox8.Controls.Add(this.lblPrimaryHeatSource);
            this.groupBox8.Controls.Add(this.cboElectricalType);
            this.groupBox8.Controls.Add(this.lblElectrical);
            this.groupBox8.Controls.Add(this.cboWaterHeaterLocation);
            this.groupBox8.Controls.Add(this.lblWaterHeaterLocation);
            this.groupBox8.Controls.Add(this.cboPlumbingType);
            this.groupBox8.Controls.Add(this.lblPlumbing);
            this.groupBox8.Controls.Add(this.cboUpdateRoofType);
            this.groupBox8.Controls.Add(this.lblRoofRenovationType);
            this.groupBox8.Location = new System.Drawing.Point(3, 330);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(589, 100);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "4 Point Inspection";
            // 
            // cboPrimaryHeatSource
            // 
            this.cboPrimaryHeatSource.BackColor = System.Drawing.Color.Azure;
            this.cboPrimaryHeatSource.FormattingEnabled = true;
            this.cboPrimaryHeatSource.Location = new System.Drawing.Point(356, 37);
            this.cboPrimaryHeatSource.Name = "cboPrimaryHeatSource";
            this.cboPrimaryHeatSource.Size = new System.Drawing.Size(198, 21);
            this.cboPrimaryHeatSource.TabIndex = 405;
            // 
            // lblPrimaryHeatSource
            // 
            this.lblPrimaryHeatSource.AutoSize = true;
            this.lblPrimaryHeatSource.Location = new System.Drawing.Point(357, 20);
            this.lblPrimaryHeatSource.Name = "lblPrimaryHeatSource";
            this.lblPrimaryHeatSource.Size = new System.Drawing.Size(104, 13);
            this.lblPrimaryHeatSource.TabIndex = 0;
            this.lblPrimaryHeatSource.Text = "Primary Heat Source";
            // 
            // cboElectricalType
            // 
            this.cboElectricalType.BackColor = System.Drawing.Color.Azure;
            this.cboElectricalType.FormattingEnabled = true;
            this.cboElectricalType.Location = new System.Drawing.Point(240, 37);
            this.cboElectricalType.Name = "cboElectricalType";
            this.cboElectricalType.Size = new System.Drawing.Size(110, 21);
            this.cboElectricalType.TabIndex = 400;
            // 
            // lblElectrical
            // 
            this.lblElectrical.AutoSize = true;
            this.lblElectrical.Location = new System.Drawing.Point(241, 20);
            this.lblElectrical.Name = "lblElectrical";
            this.lblElectrical.Size = new System.Drawing.Size(50, 13);
            this.lblElectrical.TabIndex = 0;
            this.lblElectrical.Text = "Electrical";
            // 
            // cboWaterHeaterLocation
            // 
            this.cboWaterHeaterLocation.BackColor = System.Drawing.Color.Azure;
            this.cboWaterHeaterLocation.FormattingEnabled = true;
            this.cboWaterHeaterLocation.Location = new System.Drawing.Point(8, 76);
            this.cboWaterHeaterLocation.Name = "cboWaterHeaterLocation";
            this.cboWaterHeaterLocation.Size = new System.Drawing.Size(160, 21);
            this.cboWaterHeaterLocation.TabIndex = 400;
            // 
            // lblWaterHeaterLocation
            // 
            this.lblWaterHeaterLocation.AutoSize = true;
            this.lblWaterHeaterLocation.Location = new System.Drawing.Point(8, 60);
            this.lblWaterHeaterLocation.Name = "lblWaterHeaterLocation";
            this.lblWaterHeaterLocation.Size = new System.Drawing.Size(152, 13);
            this.lblWaterHeaterLocation.TabIndex = 0;
            this.lblWaterHeaterLocation.Text = "Primary Water Heater Location";
            // 
            // cboPlumbingType
            // 
            this.cboPlumbingType.BackColor = System.Drawing.Color.Azure;
            this.cboPlumbingType.FormattingEnabled = true;
            this.cboPlumbingType.Location = new System.Drawing.Point(124, 37);
            this.cboPlumbingType.Name = "cboPlumbingType";
            this.cboPlumbingType.Size = new System.Drawing.Size(110, 21);
            this.cboPlumbingType.TabIndex = 395;
            // 
            // lblPlumbing
            // 
            this.lblPlumbing.AutoSize = true;
            this.lblPlumbing.Location = new System.Drawing.Point(125, 20);
            this.lblPlumbing.Name = "lblPlumbing";
            this.lblPlumbing.Size = new System.Drawing.Size(50, 13);
            this.lblPlumbing.TabIndex = 0;
            this.lblPlumbing.Text = "Plumbing";
            // 
            // cboUpdateRoofType
            // 
            this.cboUpdateRoofType.BackColor = System.Drawing.Color.Azure;
            this.cboUpdateRoofType.FormattingEnabled = true;
            this.cboUpdateRoofType.Location = new System.Drawing.Point(8, 37);
            this.cboUpdateRoofType.Name = "cboUpdateRoofType";
            this.cboUpdateRoofType.Size = new System.Drawing.Size(110, 21);
            this.cboUpdateRoofType.TabIndex = 390;
            // 
            // lblRoofRenovationType
            // 
            this.lblRoofRenovationType.AutoSize = true;
            this.lblRoofRenovationType.Location = new System.Drawing.Point(8, 20);
            this.lblRoofRenovationType.Name = "lblRoofRenovationType";
            this.lblRoofRenovationType.Size = new System.Drawing.Size(115, 13);
            this.lblRoofRenovationType.TabIndex = 0;
            this.lblRoofRenovationType.Text = "Roof Renovation Type";
            // 
            // gbNewWindMitDefaults
            // 
            this.gbNewWindMitDefaults.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbNewWindMitDefaults.Controls.Add(this.chkHaveWindMitCredits);
            this.gbNewWindMitDefaults.Controls.Add(this.txtInspectorLicenseNumber);
            this.gbNewWindMitDefaults.Controls.Add(this.lblInspectorNumber);
            this.gbNewWindMitDefaults.Controls.Add(this.txtInspectorName);
            this.gbNewWindMitDefaults.Controls.Add(this.txtWindMitInspectionCompany);
            this.gbNewWindMitDefaults.Controls.Add(this.lblInspectorName);
            this.gbNewWindMitDefaults.Controls.Add(this.lblInspectionCompanyName);
            this.gbNewWindMitDefaults.Controls.Add(this.btnWindMitDefaults);
            this.gbNewWindMitDefaults.Location = new System.Drawing.Point(3, 622);
            this.gbNewWindMitDefaults.Name = "gbNewWindMitDefaults";
            this.gbNewWindMitDefaults.Size = new System.Drawing.Size(589, 120);
            this.gbNewWindMitDefaults.TabIndex = 0;
            this.gbNewWindMitDefaults.TabStop = false;
            this.gbNewWindMitDefaults.Text = "Windstorm Loss Mitigation Credits";
            // 
            // txtInspectorLicenseNumber
            // 
            this.txtInspectorLicenseNumber.BackColor = System.Drawing.Color.Azure;
            this.txtInspectorLicenseNumber.Location = new System.Drawing.Point(367, 90);
            this.txtInspectorLicenseNumber.Name = "txtInspectorLicenseNumber";
            this.txtInspectorLicenseNumber.Size = new System.Drawing.Size(170, 20);
            this.txtInspectorLicenseNumber.TabIndex = 225;
            // 
            // lblInspectorNumber
            // 
            this.lblInspectorNumber.AutoSize = true;
            this.lblInspectorNumber.BackColor = System.Drawing.SystemColors.Control;
            this.lblInspectorNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblInspectorNumber.Location = new System.Drawing.Point(368, 74);
            this.lblInspectorNumber.Name = "lblInspectorNumber";
            this.lblInspectorNumber.Size = new System.Drawing.Size(91, 13);
            this.lblInspectorNumber.TabIndex = 0;
            this.lblInspectorNumber.Text = "Inspector Number";
            // 
            // txtInspectorName
            // 
            this.txtInspectorName.BackColor = System.Drawing.Color.Azure;
            this.txtInspectorName.Location = new System.Drawing.Point(191, 90);
            this.txtInspectorName.Name = "txtInspectorName";
            this.txtInspectorName.Size = new System.Drawing.Size(170, 20);
            this.txtInspectorName.TabIndex = 220;
            // 
            // txtWindMitInspectionCompany
            // 
            this.txtWindMitInspectionCompany.BackColor = System.Drawing.Color.Azure;
            this.txtWindMitInspectionCompany.Location = new System.Drawing.Point(10, 90);
            this.txtWindMitInspectionCompany.Name = "txtWindMitInspectionCompany";
            this.txtWindMitInspectionCompany.Size = new System.Drawing.Size(175, 20);
            this.txtWindMitInspectionCompany.TabIndex = 215;
            // 
            // lblInspectorName
            // 
            this.lblInspectorName.AutoSize = true;
            this.lblInspectorName.BackColor = System.Drawing.SystemColors.Control;
            this.lblInspectorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblInspectorName.Location = new System.Drawing.Point(193, 74);
            this.lblInspectorName.Name = "lblInspectorName";
            this.lblInspectorName.Size = new System.Drawing.Size(82, 13);
            this.lblInspectorName.TabIndex = 0;
            this.lblInspectorName.Text = "Inspector Name";
            // 
            // lblInspectionCompanyName
            // 
            this.lblInspectionCompanyName.AutoSize = true;
            this.lblInspectionCompanyName.BackColor = System.Drawing.SystemColors.Control;
            this.lblInspectionCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblInspectionCompanyName.Location = new System.Drawing.Point(11, 74);
            this.lblInspectionCompanyName.Name = "lblInspectionCompanyName";
            this.lblInspectionCompanyName.Size = new System.Drawing.Size(134, 13);
            this.lblInspectionCompanyName.TabIndex = 0;
            this.lblInspectionCompanyName.Text = "Inspection Company Name";
            // 
            // btnWindMitDefaults
            // 
            this.btnWindMitDefaults.Location = new System.Drawing.Point(9, 42);
            this.btnWindMitDefaults.Name = "btnWindMitDefaults";
            this.btnWindMitDefaults.Size = new System.Drawing.Size(190, 24);
            this.btnWindMitDefaults.TabIndex = 210;
            this.btnWindMitDefaults.Text = "Customize Wind Mitigation Defaults";
            this.btnWindMitDefaults.UseVisualStyleBackColor = true;
            this.btnWindMitDefaults.Click += new System.EventHandler(this.btnWindMitDefaults_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboFoundationShape);
            this.groupBox2.Controls.Add(this.lblFoundationShape);
            this.groupBox2.Controls.Add(this.cboWallHeight);
            this.groupBox2.Controls.Add(this.lblWallHeight);
            this.groupBox2.Controls.Add(this.lblTotal);
            this.groupBox2.Controls.Add(this.txtFlooringTotal);
            this.groupBox2.Controls.Add(this.lblTerrazzo);
            this.groupBox2.Controls.Add(this.txtFlooringTerrazzo);
            this.groupBox2.Controls.Add(this.lblLaminate);
            this.groupBox2.Controls.Add(this.txtFlooringLaminate);
            this.groupBox2.Controls.Add(this.lblMarble);
            this.groupBox2.Controls.Add(this.txtFlooringMarble);
            this.groupBox2.Controls.Add(this.lblVinyl);
            this.groupBox2.Controls.Add(this.txtFlooringVinyl);
            this.groupBox2.Controls.Add(this.lblTile);
            this.groupBox2.Controls.Add(this.txtFlooringTile);
            this.groupBox2.Controls.Add(this.lblHardwood);
            this.groupBox2.Controls.Add(this.txtFlooringHardwood);
            this.groupBox2.Controls.Add(this.lblCarpet);
            this.groupBox2.Controls.Add(this.txtFlooringCarpet);
            this.groupBox2.Controls.Add(this.chkSqFtGaragePool);
            this.groupBox2.Controls.Add(this.cboCentralHeatAir);
            this.groupBox2.Controls.Add(this.lblCentralHeatAndAir);
            this.groupBox2.Controls.Add(this.cboFireplaces);
            this.groupBox2.Controls.Add(this.lblFireplaces);
            this.groupBox2.Controls.Add(this.cboQualityGrade);
            this.groupBox2.Controls.Add(this.lblQualityGrade);
            this.groupBox2.Controls.Add(this.cboKitchen1Type);
            this.groupBox2.Controls.Add(this.lblKitchenType);
            this.groupBox2.Location = new System.Drawing.Point(3, 1198);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(589, 162);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "RCE Defaults";
            // 
            // cboFoundationShape
            // 
            this.cboFoundationShape.BackColor = System.Drawing.Color.Azure;
            this.cboFoundationShape.FormattingEnabled = true;
            this.cboFoundationShape.Location = new System.Drawing.Point(9, 72);
            this.cboFoundationShape.Name = "cboFoundationShape";
            this.cboFoundationShape.Size = new System.Drawing.Size(100, 21);
            this.cboFoundationShape.TabIndex = 387;
            // 
            // lblFoundationShape
            // 
            this.lblFoundationShape.AutoSize = true;
            this.lblFoundationShape.Location = new System.Drawing.Point(9, 56);
            this.lblFoundationShape.Name = "lblFoundationShape";
            this.lblFoundationShape.Size = new System.Drawing.Size(94, 13);
            this.lblFoundationShape.TabIndex = 386;
            this.lblFoundationShape.Text = "Foundation Shape";
            // 
            // cboWallHeight
            // 
            this.cboWallHeight.BackColor = System.Drawing.Color.Azure;
            this.cboWallHeight.FormattingEnabled = true;
            this.cboWallHeight.Location = new System.Drawing.Point(434, 32);
            this.cboWallHeight.Name = "cboWallHeight";
            this.cboWallHeight.Size = new System.Drawing.Size(100, 21);
            this.cboWallHeight.TabIndex = 345;
            // 
            // lblWallHeight
            // 
            this.lblWallHeight.AutoSize = true;
            this.lblWallHeight.Location = new System.Drawing.Point(434, 16);
            this.lblWallHeight.Name = "lblWallHeight";
            this.lblWallHeight.Size = new System.Drawing.Size(62, 13);
            this.lblWallHeight.TabIndex = 0;
            this.lblWallHeight.Text = "Wall Height";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(405, 138);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(31, 13);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "Total";
            // 
            // txtFlooringTotal
            // 
            this.txtFlooringTotal.BackColor = System.Drawing.Color.Azure;
            this.txtFlooringTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlooringTotal.Enabled = false;
            this.txtFlooringTotal.Location = new System.Drawing.Point(441, 135);
            this.txtFlooringTotal.MaxLength = 3;
            this.txtFlooringTotal.Name = "txtFlooringTotal";
            this.txtFlooringTotal.ReadOnly = true;
            this.txtFlooringTotal.Size = new System.Drawing.Size(50, 20);
            this.txtFlooringTotal.TabIndex = 0;
            this.txtFlooringTotal.TabStop = false;
            // 
            // lblTerrazzo
            // 
            this.lblTerrazzo.AutoSize = true;
            this.lblTerrazzo.Location = new System.Drawing.Point(346, 119);
            this.lblTerrazzo.Name = "lblTerrazzo";
            this.lblTerrazzo.Size = new System.Drawing.Size(48, 13);
            this.lblTerrazzo.TabIndex = 0;
            this.lblTerrazzo.Text = "Terrazzo";
            // 
            // txtFlooringTerrazzo
            // 
            this.txtFlooringTerrazzo.BackColor = System.Drawing.Color.Azure;
            this.txtFlooringTerrazzo.Location = new System.Drawing.Point(346, 135);
            this.txtFlooringTerrazzo.MaxLength = 3;
            this.txtFlooringTerrazzo.Name = "txtFlooringTerrazzo";
            this.txtFlooringTerrazzo.Size = new System.Drawing.Size(50, 20);
            this.txtFlooringTerrazzo.TabIndex = 385;
            this.txtFlooringTerrazzo.TextChanged += new System.EventHandler(this.txtFlooringTerrazzo_TextChanged);
            this.txtFlooringTerrazzo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(IntegerOnly);
            // 
            // lblLaminate
            // 
            this.lblLaminate.AutoSize = true;
            this.lblLaminate.Location = new System.Drawing.Point(290, 119);
            this.lblLaminate.Name = "lblLaminate";
            this.lblLaminate.Size = new System.Drawing.Size(50, 13);
            this.lblLaminate.TabIndex = 0;
            this.lblLaminate.Text = "Laminate";
            // 
            // txtFlooringLaminate
            // 
            this.txtFlooringLaminate.BackColor = System.Drawing.Color.Azure;
            this.txtFlooringLaminate.Location = new System.Drawing.Point(290, 135);
            this.txtFlooringLaminate.MaxLength = 3;
            this.txtFlooringLaminate.Name = "txtFlooringLaminate";
            this.txtFlooringLaminate.Size = new System.Drawing.Size(50, 20);
            this.txtFlooringLaminate.TabIndex = 380;
            this.txtFlooringLaminate.TextChanged += new System.EventHandler(this.txtFlooringLaminate_TextChanged);
            this.txtFlooringLaminate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblMarble
            // 
            this.lblMarble.AutoSize = true;
            this.lblMarble.Location = new System.Drawing.Point(234, 119);
            this.lblMarble.Name = "lblMarble";
            this.lblMarble.Size = new System.Drawing.Size(39, 13);
            this.lblMarble.TabIndex = 0;
            this.lblMarble.Text = "Marble";
            // 
            // txtFlooringMarble
            // 
            this.txtFlooringMarble.BackColor = System.Drawing.Color.Azure;
            this.txtFlooringMarble.Location = new System.Drawing.Point(234, 135);
            this.txtFlooringMarble.MaxLength = 3;
            this.txtFlooringMarble.Name = "txtFlooringMarble";
            this.txtFlooringMarble.Size = new System.Drawing.Size(50, 20);
            this.txtFlooringMarble.TabIndex = 375;
            this.txtFlooringMarble.TextChanged += new System.EventHandler(this.txtFlooringMarble_TextChanged);
            this.txtFlooringMarble.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblVinyl
            // 
            this.lblVinyl.AutoSize = true;
            this.lblVinyl.Location = new System.Drawing.Point(178, 119);
            this.lblVinyl.Name = "lblVinyl";
            this.lblVinyl.Size = new System.Drawing.Size(29, 13);
            this.lblVinyl.TabIndex = 0;
            this.lblVinyl.Text = "Vinyl";
            // 
            // txtFlooringVinyl
            // 
            this.txtFlooringVinyl.BackColor = System.Drawing.Color.Azure;
            this.txtFlooringVinyl.Location = new System.Drawing.Point(178, 135);
            this.txtFlooringVinyl.MaxLength = 3;
            this.txtFlooringVinyl.Name = "txtFlooringVinyl";
            this.txtFlooringVinyl.Size = new System.Drawing.Size(50, 20);
            this.txtFlooringVinyl.TabIndex = 370;
            this.txtFlooringVinyl.TextChanged += new System.EventHandler(this.txtFlooringVinyl_TextChanged);
            this.txtFlooringVinyl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Location = new System.Drawing.Point(122, 119);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(24, 13);
            this.lblTile.TabIndex = 0;
            this.lblTile.Text = "Tile";
            // 
            // txtFlooringTile
            // 
            this.txtFlooringTile.BackColor = System.Drawing.Color.Azure;
            this.txtFlooringTile.Location = new System.Drawing.Point(122, 135);
            this.txtFlooringTile.MaxLength = 3;
            this.txtFlooringTile.Name = "txtFlooringTile";
            this.txtFlooringTile.Size = new System.Drawing.Size(50, 20);
            this.txtFlooringTile.TabIndex = 365;
            this.txtFlooringTile.TextChanged += new System.EventHandler(this.txtFlooringTile_TextChanged);
            this.txtFlooringTile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblHardwood
            // 
            this.lblHardwood.AutoSize = true;
            this.lblHardwood.Location = new System.Drawing.Point(66, 119);
            this.lblHardwood.Name = "lblHardwood";
            this.lblHardwood.Size = new System.Drawing.Size(56, 13);
            this.lblHardwood.TabIndex = 0;
            this.lblHardwood.Text = "Hardwood";
            // 
            // txtFlooringHardwood
            // 
            this.txtFlooringHardwood.BackColor = System.Drawing.Color.Azure;
            this.txtFlooringHardwood.Location = new System.Drawing.Point(66, 135);
            this.txtFlooringHardwood.MaxLength = 3;
            this.txtFlooringHardwood.Name = "txtFlooringHardwood";
            this.txtFlooringHardwood.Size = new System.Drawing.Size(50, 20);
            this.txtFlooringHardwood.TabIndex = 360;
            this.txtFlooringHardwood.TextChanged += new System.EventHandler(this.txtFlooringHardwood_TextChanged);
            this.txtFlooringHardwood.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblCarpet
            // 
            this.lblCarpet.AutoSize = true;
            this.lblCarpet.Location = new System.Drawing.Point(9, 119);
            this.lblCarpet.Name = "lblCarpet";
            this.lblCarpet.Size = new System.Drawing.Size(38, 13);
            this.lblCarpet.TabIndex = 0;
            this.lblCarpet.Text = "Carpet";
            // 
            // txtFlooringCarpet
            // 
            this.txtFlooringCarpet.BackColor = System.Drawing.Color.Azure;
            this.txtFlooringCarpet.Location = new System.Drawing.Point(10, 135);
            this.txtFlooringCarpet.MaxLength = 3;
            this.txtFlooringCarpet.Name = "txtFlooringCarpet";
            this.txtFlooringCarpet.Size = new System.Drawing.Size(50, 20);
            this.txtFlooringCarpet.TabIndex = 355;
            this.txtFlooringCarpet.TextChanged += new System.EventHandler(this.txtFlooringCarpet_TextChanged);
            this.txtFlooringCarpet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // chkSqFtGaragePool
            // 
            this.chkSqFtGaragePool.AutoSize = true;
            this.chkSqFtGaragePool.Location = new System.Drawing.Point(9, 99);
            this.chkSqFtGaragePool.Name = "chkSqFtGaragePool";
            this.chkSqFtGaragePool.Size = new System.Drawing.Size(167, 17);
            this.chkSqFtGaragePool.TabIndex = 350;
            this.chkSqFtGaragePool.Text = "Use Square Feet for Garages ";
            this.chkSqFtGaragePool.UseVisualStyleBackColor = true;
            this.chkSqFtGaragePool.CheckedChanged += new System.EventHandler(this.chkSqFtGaragePool_CheckedChanged);
            // 
            // cboCentralHeatAir
            // 
            this.cboCentralHeatAir.BackColor = System.Drawing.Color.Azure;
            this.cboCentralHeatAir.FormattingEnabled = true;
            this.cboCentralHeatAir.Location = new System.Drawing.Point(116, 32);
            this.cboCentralHeatAir.Name = "cboCentralHeatAir";
            this.cboCentralHeatAir.Size = new System.Drawing.Size(100, 21);
            this.cboCentralHeatAir.TabIndex = 335;
            // 
            // lblCentralHeatAndAir
            // 
            this.lblCentralHeatAndAir.AutoSize = true;
            this.lblCentralHeatAndAir.Location = new System.Drawing.Point(116, 16);
            this.lblCentralHeatAndAir.Name = "lblCentralHeatAndAir";
            this.lblCentralHeatAndAir.Size = new System.Drawing.Size(102, 13);
            this.lblCentralHeatAndAir.TabIndex = 0;
            this.lblCentralHeatAndAir.Text = "Central Heat and Air";
            // 
            // cboFireplaces
            // 
            this.cboFireplaces.BackColor = System.Drawing.Color.Azure;
            this.cboFireplaces.FormattingEnabled = true;
            this.cboFireplaces.Location = new System.Drawing.Point(222, 32);
            this.cboFireplaces.Name = "cboFireplaces";
            this.cboFireplaces.Size = new System.Drawing.Size(100, 21);
            this.cboFireplaces.TabIndex = 340;
            // 
            // lblFireplaces
            // 
            this.lblFireplaces.AutoSize = true;
            this.lblFireplaces.Location = new System.Drawing.Point(222, 16);
            this.lblFireplaces.Name = "lblFireplaces";
            this.lblFireplaces.Size = new System.Drawing.Size(55, 13);
            this.lblFireplaces.TabIndex = 0;
            this.lblFireplaces.Text = "Fireplaces";
            // 
            // cboQualityGrade
            // 
            this.cboQualityGrade.BackColor = System.Drawing.Color.Azure;
            this.cboQualityGrade.FormattingEnabled = true;
            this.cboQualityGrade.Location = new System.Drawing.Point(328, 32);
            this.cboQualityGrade.Name = "cboQualityGrade";
            this.cboQualityGrade.Size = new System.Drawing.Size(100, 21);
            this.cboQualityGrade.TabIndex = 340;
            // 
            // lblQualityGrade
            // 
            this.lblQualityGrade.AutoSize = true;
            this.lblQualityGrade.Location = new System.Drawing.Point(328, 16);
            this.lblQualityGrade.Name = "lblQualityGrade";
            this.lblQualityGrade.Size = new System.Drawing.Size(71, 13);
            this.lblQualityGrade.TabIndex = 0;
            this.lblQualityGrade.Text = "Quality Grade";
            // 
            // cboKitchen1Type
            // 
            this.cboKitchen1Type.BackColor = System.Drawing.Color.Azure;
            this.cboKitchen1Type.FormattingEnabled = true;
            this.cboKitchen1Type.Location = new System.Drawing.Point(10, 32);
            this.cboKitchen1Type.Name = "cboKitchen1Type";
            this.cboKitchen1Type.Size = new System.Drawing.Size(100, 21);
            this.cboKitchen1Type.TabIndex = 330;
            // 
            // lblKitchenType
            // 
            this.lblKitchenType.AutoSize = true;
            this.lblKitchenType.Location = new System.Drawing.Point(10, 16);
            this.lblKitchenType.Name = "lblKitchenType";
            this.lblKitchenType.Size = new System.Drawing.Size(70, 13);
            this.lblKitchenType.TabIndex = 0;
            this.lblKitchenType.Text = "Kitchen Type";
            // 
            // lblQuoteHistorySlider
            // 
            this.lblQuoteHistorySlider.AutoSize = true;
            this.lblQuoteHistorySlider.Location = new System.Drawing.Point(221, 631);
            this.lblQuoteHistorySlider.Name = "lblQuoteHistorySlider";
            this.lblQuoteHistorySlider.Size = new System.Drawing.Size(109, 13);
            this.lblQuoteHistorySlider.TabIndex = 0;
            this.lblQuoteHistorySlider.Text = "Show Within 30 Days";
            // 
            // tbQuoteHistory
            // 
            this.tbQuoteHistory.LargeChange = 1;
            this.tbQuoteHistory.Location = new System.Drawing.Point(175, 606);
            this.tbQuoteHistory.Maximum = 5;
            this.tbQuoteHistory.Name = "tbQuoteHistory";
            this.tbQuoteHistory.Size = new System.Drawing.Size(200, 45);
            this.tbQuoteHistory.TabIndex = 410;
            this.tbQuoteHistory.Value = 2;
            this.tbQuoteHistory.Scroll += new System.EventHandler(this.tbQuoteHistory_Scroll);
            // 
            // lblDefaultQuoteHistory
            // 
            this.lblDefaultQuoteHistory.AutoSize = true;
            this.lblDefaultQuoteHistory.Location = new System.Drawing.Point(221, 588);
            this.lblDefaultQuoteHistory.Name = "lblDefaultQuoteHistory";
            this.lblDefaultQuoteHistory.Size = new System.Drawing.Size(108, 13);
            this.lblDefaultQuoteHistory.TabIndex = 0;
            this.lblDefaultQuoteHistory.Text = "Default Quote History";
            // 
            // chkHaveWindMitCredits
            // 
            this.chkHaveWindMitCredits.AutoSize = true;
            this.chkHaveWindMitCredits.Location = new System.Drawing.Point(9, 19);
            this.chkHaveWindMitCredits.Name = "chkHaveWindMitCredits";
            this.chkHaveWindMitCredits.Size = new System.Drawing.Size(148, 17);
            this.chkHaveWindMitCredits.TabIndex = 226;
            this.chkHaveWindMitCredits.Text = "Has Wind Mitigate Credits";
            this.chkHaveWindMitCredits.UseVisualStyleBackColor = true;
            // 
            // formDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 651);
            this.Controls.Add(this.lblDefaultQuoteHistory);
            this.Controls.Add(this.lblQuoteHistorySlider);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.tbQuoteHistory);
            this.Controls.Add(this.btnDefaultsCancel);
            this.Controls.Add(this.btnDefaultsSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formDefaults";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Agency User Defaults - Home";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbPropertyCoverage.ResumeLayout(false);
            this.gbPropertyCoverage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAdvanceHOPolicyEffectiveDate)).EndInit();
            this.gbDiscounts.ResumeLayout(false);
            this.gbDiscounts.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.gbNewWindMitDefaults.ResumeLayout(false);
            this.gbNewWindMitDefaults.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuoteHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
