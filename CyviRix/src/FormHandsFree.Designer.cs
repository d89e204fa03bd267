using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormHandsFree : Form
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcHandsFree = new System.Windows.Forms.TabControl();
            this.tabHandsFreeQueue = new System.Windows.Forms.TabPage();
            this.tabHandsFreeDefaults = new System.Windows.Forms.TabPage();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cboFormType = new System.Windows.Forms.ComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboLeadStatus = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboLeadSource = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.chkOnlyMineSearch = new System.Windows.Forms.CheckBox();
            this.lblLeads = new System.Windows.Forms.Label();
            this.lblLeadCountDesc = new System.Windows.Forms.Label();
            this.lblLeadCount = new System.Windows.Forms.Label();
            this.clbLeads = new System.Windows.Forms.CheckedListBox();
            this.cboChecker = new System.Windows.Forms.ComboBox();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.btnUncheck = new System.Windows.Forms.Button();
            this.chkShowZero = new System.Windows.Forms.CheckBox();
            this.lblSetStatus = new System.Windows.Forms.Label();
            this.cboSetStatus = new System.Windows.Forms.ComboBox();
            this.picEditStatus = new System.Windows.Forms.PictureBox();
            this.chkDisplayMissingInfoMessages = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.clbCarriers = new System.Windows.Forms.CheckedListBox();
            this.btnCheckCarriers = new System.Windows.Forms.Button();
            this.btnUncheckCarriers = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tvQueuedLeads = new System.Windows.Forms.TreeView();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnStartQuoting = new System.Windows.Forms.Button();
            this.btnHandsFreePause = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSeriesName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboResultTypes = new System.Windows.Forms.ComboBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.chkOnlyMineResults = new System.Windows.Forms.CheckBox();
            this.tvCurrentResults = new System.Windows.Forms.TreeView();
            this.btnExcelExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkCovBOverride = new System.Windows.Forms.CheckBox();
            this.cboCoverageBPercent = new System.Windows.Forms.ComboBox();
            this.chkCovCOverride = new System.Windows.Forms.CheckBox();
            this.cboCoverageCPercent = new System.Windows.Forms.ComboBox();
            this.chkCovDOverride = new System.Windows.Forms.CheckBox();
            this.cboCoverageDPercent = new System.Windows.Forms.ComboBox();
            this.chkCovEOverride = new System.Windows.Forms.CheckBox();
            this.cboCoverageE = new System.Windows.Forms.ComboBox();
            this.chkCovFOverride = new System.Windows.Forms.CheckBox();
            this.cboCoverageF = new System.Windows.Forms.ComboBox();
            this.chkHurrOverride = new System.Windows.Forms.CheckBox();
            this.cboHurricaneDeductible = new System.Windows.Forms.ComboBox();
            this.chkWindHailOverride = new System.Windows.Forms.CheckBox();
            this.cboWindHailDeductible = new System.Windows.Forms.ComboBox();
            this.chkAOPOverride = new System.Windows.Forms.CheckBox();
            this.cboAllOtherPerils = new System.Windows.Forms.ComboBox();
            this.chkCreditScoreOverride = new System.Windows.Forms.CheckBox();
            this.cboCreditScore = new System.Windows.Forms.ComboBox();
            this.chkForceAddDays = new System.Windows.Forms.CheckBox();
            this.cboAddDays = new System.Windows.Forms.ComboBox();
            this.chkForceFungusMold = new System.Windows.Forms.CheckBox();
            this.cboFungusMold = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.cboFoundation = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboRoofUpdateType = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cboKitchenType = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.cboKitchenCount = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.cboBathType1 = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.cboBathCount1 = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cboBathType2 = new System.Windows.Forms.ComboBox();
            this.label113 = new System.Windows.Forms.Label();
            this.cboBathCount2 = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.cboGarageType1 = new System.Windows.Forms.ComboBox();
            this.lblGarageCapacity = new System.Windows.Forms.Label();
            this.cboGarage1Capacity = new System.Windows.Forms.ComboBox();
            this.lblFireAlarm = new System.Windows.Forms.Label();
            this.cboFireAlarm = new System.Windows.Forms.ComboBox();
            this.chkWindMit = new System.Windows.Forms.CheckBox();
            this.txtWindMitYearBuiltLessThan = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cboRoofCovering = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cboRoofDeckAttachment = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cboRoofWallConnection = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cboSecondaryWaterResistance = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cboOpeningProtection = new System.Windows.Forms.ComboBox();
            this.label289 = new System.Windows.Forms.Label();
            this.cboTerrain = new System.Windows.Forms.ComboBox();
            this.label290 = new System.Windows.Forms.Label();
            this.cboWindSpeedDesign = new System.Windows.Forms.ComboBox();
            this.label125 = new System.Windows.Forms.Label();
            this.cboBuildingCode = new System.Windows.Forms.ComboBox();
            this.label123 = new System.Windows.Forms.Label();
            this.txtWindMitInspectionCompany = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.txtWindMitigationInspectionDate = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtWindMitInspectorName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWindMitInspectorNumber = new System.Windows.Forms.TextBox();
            this.chkFireStationWithin5 = new System.Windows.Forms.CheckBox();
            this.chkHydrantWithin1000 = new System.Windows.Forms.CheckBox();
            this.chkFireExtinguisher = new System.Windows.Forms.CheckBox();
            this.chkDeadbolts = new System.Windows.Forms.CheckBox();
            this.chkPersonalPropertyReplacementCost = new System.Windows.Forms.CheckBox();
            this.chkWaterBackup = new System.Windows.Forms.CheckBox();
            this.chkSinkholeCoverage = new System.Windows.Forms.CheckBox();
            this.chkNoSinkholeCoverage = new System.Windows.Forms.CheckBox();
            this.chkIEKiller = new System.Windows.Forms.CheckBox();
            this.chkCalcCovABySqFt = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCalcCovABySqFtAmount = new System.Windows.Forms.TextBox();
            this.chkCalcSqFtByCovA = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCalcSqFtByCovAAmount = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.ttpLeadId = new System.Windows.Forms.ToolTip(this.components);
            this.tcHandsFree.SuspendLayout();
            this.tabHandsFreeQueue.SuspendLayout();
            this.tabHandsFreeDefaults.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcHandsFree
            // 
            this.tcHandsFree.Controls.Add(this.tabHandsFreeQueue);
            this.tcHandsFree.Controls.Add(this.tabHandsFreeDefaults);
            this.tcHandsFree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcHandsFree.Location = new System.Drawing.Point(0, 0);
            this.tcHandsFree.Name = "tcHandsFree";
            this.tcHandsFree.SelectedIndex = 0;
            this.tcHandsFree.Size = new System.Drawing.Size(1424, 661);
            this.tcHandsFree.TabIndex = 0;
            // 
            // tabHandsFreeQueue
            // 
            this.tabHandsFreeQueue.Controls.Add(this.pnlLoading);
            this.tabHandsFreeQueue.Controls.Add(this.label7);
            this.tabHandsFreeQueue.Controls.Add(this.cboFormType);
            this.tabHandsFreeQueue.Controls.Add(this.lblState);
            this.tabHandsFreeQueue.Controls.Add(this.cboState);
            this.tabHandsFreeQueue.Controls.Add(this.label1);
            this.tabHandsFreeQueue.Controls.Add(this.cboLeadStatus);
            this.tabHandsFreeQueue.Controls.Add(this.label6);
            this.tabHandsFreeQueue.Controls.Add(this.cboLeadSource);
            this.tabHandsFreeQueue.Controls.Add(this.label8);
            this.tabHandsFreeQueue.Controls.Add(this.txtLastName);
            this.tabHandsFreeQueue.Controls.Add(this.btnFind);
            this.tabHandsFreeQueue.Controls.Add(this.chkOnlyMineSearch);
            this.tabHandsFreeQueue.Controls.Add(this.lblLeads);
            this.tabHandsFreeQueue.Controls.Add(this.lblLeadCountDesc);
            this.tabHandsFreeQueue.Controls.Add(this.lblLeadCount);
            this.tabHandsFreeQueue.Controls.Add(this.clbLeads);
            this.tabHandsFreeQueue.Controls.Add(this.cboChecker);
            this.tabHandsFreeQueue.Controls.Add(this.btnCheckAll);
            this.tabHandsFreeQueue.Controls.Add(this.btnUncheck);
            this.tabHandsFreeQueue.Controls.Add(this.chkShowZero);
            this.tabHandsFreeQueue.Controls.Add(this.lblSetStatus);
            this.tabHandsFreeQueue.Controls.Add(this.cboSetStatus);
            this.tabHandsFreeQueue.Controls.Add(this.picEditStatus);
            this.tabHandsFreeQueue.Controls.Add(this.chkDisplayMissingInfoMessages);
            this.tabHandsFreeQueue.Controls.Add(this.label3);
            this.tabHandsFreeQueue.Controls.Add(this.clbCarriers);
            this.tabHandsFreeQueue.Controls.Add(this.btnCheckCarriers);
            this.tabHandsFreeQueue.Controls.Add(this.btnUncheckCarriers);
            this.tabHandsFreeQueue.Controls.Add(this.btnAdd);
            this.tabHandsFreeQueue.Controls.Add(this.label2);
            this.tabHandsFreeQueue.Controls.Add(this.tvQueuedLeads);
            this.tabHandsFreeQueue.Controls.Add(this.btnRemove);
            this.tabHandsFreeQueue.Controls.Add(this.btnClearAll);
            this.tabHandsFreeQueue.Controls.Add(this.btnStartQuoting);
            this.tabHandsFreeQueue.Controls.Add(this.btnHandsFreePause);
            this.tabHandsFreeQueue.Controls.Add(this.label5);
            this.tabHandsFreeQueue.Controls.Add(this.txtSeriesName);
            this.tabHandsFreeQueue.Controls.Add(this.label4);
            this.tabHandsFreeQueue.Controls.Add(this.cboResultTypes);
            this.tabHandsFreeQueue.Controls.Add(this.btnGo);
            this.tabHandsFreeQueue.Controls.Add(this.chkOnlyMineResults);
            this.tabHandsFreeQueue.Controls.Add(this.tvCurrentResults);
            this.tabHandsFreeQueue.Controls.Add(this.btnExcelExport);
            this.tabHandsFreeQueue.Controls.Add(this.btnClose);
            this.tabHandsFreeQueue.Location = new System.Drawing.Point(4, 29);
            this.tabHandsFreeQueue.Name = "tabHandsFreeQueue";
            this.tabHandsFreeQueue.Size = new System.Drawing.Size(1416, 628);
            this.tabHandsFreeQueue.Text = "Hands Free Queue";
            this.tabHandsFreeQueue.UseVisualStyleBackColor = true;
            // 
            // tabHandsFreeDefaults
            // 
            this.tabHandsFreeDefaults.Controls.Add(this.chkCovBOverride);
            this.tabHandsFreeDefaults.Controls.Add(this.cboCoverageBPercent);
            this.tabHandsFreeDefaults.Controls.Add(this.chkCovCOverride);
            this.tabHandsFreeDefaults.Controls.Add(this.cboCoverageCPercent);
            this.tabHandsFreeDefaults.Controls.Add(this.chkCovDOverride);
            this.tabHandsFreeDefaults.Controls.Add(this.cboCoverageDPercent);
            this.tabHandsFreeDefaults.Controls.Add(this.chkCovEOverride);
            this.tabHandsFreeDefaults.Controls.Add(this.cboCoverageE);
            this.tabHandsFreeDefaults.Controls.Add(this.chkCovFOverride);
            this.tabHandsFreeDefaults.Controls.Add(this.cboCoverageF);
            this.tabHandsFreeDefaults.Controls.Add(this.chkHurrOverride);
            this.tabHandsFreeDefaults.Controls.Add(this.cboHurricaneDeductible);
            this.tabHandsFreeDefaults.Controls.Add(this.chkWindHailOverride);
            this.tabHandsFreeDefaults.Controls.Add(this.cboWindHailDeductible);
            this.tabHandsFreeDefaults.Controls.Add(this.chkAOPOverride);
            this.tabHandsFreeDefaults.Controls.Add(this.cboAllOtherPerils);
            this.tabHandsFreeDefaults.Controls.Add(this.chkCreditScoreOverride);
            this.tabHandsFreeDefaults.Controls.Add(this.cboCreditScore);
            this.tabHandsFreeDefaults.Controls.Add(this.chkForceAddDays);
            this.tabHandsFreeDefaults.Controls.Add(this.cboAddDays);
            this.tabHandsFreeDefaults.Controls.Add(this.chkForceFungusMold);
            this.tabHandsFreeDefaults.Controls.Add(this.cboFungusMold);
            this.tabHandsFreeDefaults.Controls.Add(this.label64);
            this.tabHandsFreeDefaults.Controls.Add(this.cboFoundation);
            this.tabHandsFreeDefaults.Controls.Add(this.label15);
            this.tabHandsFreeDefaults.Controls.Add(this.cboRoofUpdateType);
            this.tabHandsFreeDefaults.Controls.Add(this.label49);
            this.tabHandsFreeDefaults.Controls.Add(this.cboKitchenType);
            this.tabHandsFreeDefaults.Controls.Add(this.label77);
            this.tabHandsFreeDefaults.Controls.Add(this.cboKitchenCount);
            this.tabHandsFreeDefaults.Controls.Add(this.label46);
            this.tabHandsFreeDefaults.Controls.Add(this.cboBathType1);
            this.tabHandsFreeDefaults.Controls.Add(this.label68);
            this.tabHandsFreeDefaults.Controls.Add(this.cboBathCount1);
            this.tabHandsFreeDefaults.Controls.Add(this.label48);
            this.tabHandsFreeDefaults.Controls.Add(this.cboBathType2);
            this.tabHandsFreeDefaults.Controls.Add(this.label113);
            this.tabHandsFreeDefaults.Controls.Add(this.cboBathCount2);
            this.tabHandsFreeDefaults.Controls.Add(this.label69);
            this.tabHandsFreeDefaults.Controls.Add(this.cboGarageType1);
            this.tabHandsFreeDefaults.Controls.Add(this.lblGarageCapacity);
            this.tabHandsFreeDefaults.Controls.Add(this.cboGarage1Capacity);
            this.tabHandsFreeDefaults.Controls.Add(this.lblFireAlarm);
            this.tabHandsFreeDefaults.Controls.Add(this.cboFireAlarm);
            this.tabHandsFreeDefaults.Controls.Add(this.chkWindMit);
            this.tabHandsFreeDefaults.Controls.Add(this.txtWindMitYearBuiltLessThan);
            this.tabHandsFreeDefaults.Controls.Add(this.label9);
            this.tabHandsFreeDefaults.Controls.Add(this.label34);
            this.tabHandsFreeDefaults.Controls.Add(this.cboRoofCovering);
            this.tabHandsFreeDefaults.Controls.Add(this.label35);
            this.tabHandsFreeDefaults.Controls.Add(this.cboRoofDeckAttachment);
            this.tabHandsFreeDefaults.Controls.Add(this.label36);
            this.tabHandsFreeDefaults.Controls.Add(this.cboRoofWallConnection);
            this.tabHandsFreeDefaults.Controls.Add(this.label33);
            this.tabHandsFreeDefaults.Controls.Add(this.cboSecondaryWaterResistance);
            this.tabHandsFreeDefaults.Controls.Add(this.label38);
            this.tabHandsFreeDefaults.Controls.Add(this.cboOpeningProtection);
            this.tabHandsFreeDefaults.Controls.Add(this.label289);
            this.tabHandsFreeDefaults.Controls.Add(this.cboTerrain);
            this.tabHandsFreeDefaults.Controls.Add(this.label290);
            this.tabHandsFreeDefaults.Controls.Add(this.cboWindSpeedDesign);
            this.tabHandsFreeDefaults.Controls.Add(this.label125);
            this.tabHandsFreeDefaults.Controls.Add(this.cboBuildingCode);
            this.tabHandsFreeDefaults.Controls.Add(this.label123);
            this.tabHandsFreeDefaults.Controls.Add(this.txtWindMitInspectionCompany);
            this.tabHandsFreeDefaults.Controls.Add(this.label124);
            this.tabHandsFreeDefaults.Controls.Add(this.txtWindMitigationInspectionDate);
            this.tabHandsFreeDefaults.Controls.Add(this.label12);
            this.tabHandsFreeDefaults.Controls.Add(this.txtWindMitInspectorName);
            this.tabHandsFreeDefaults.Controls.Add(this.label13);
            this.tabHandsFreeDefaults.Controls.Add(this.txtWindMitInspectorNumber);
            this.tabHandsFreeDefaults.Controls.Add(this.chkFireStationWithin5);
            this.tabHandsFreeDefaults.Controls.Add(this.chkHydrantWithin1000);
            this.tabHandsFreeDefaults.Controls.Add(this.chkFireExtinguisher);
            this.tabHandsFreeDefaults.Controls.Add(this.chkDeadbolts);
            this.tabHandsFreeDefaults.Controls.Add(this.chkPersonalPropertyReplacementCost);
            this.tabHandsFreeDefaults.Controls.Add(this.chkWaterBackup);
            this.tabHandsFreeDefaults.Controls.Add(this.chkSinkholeCoverage);
            this.tabHandsFreeDefaults.Controls.Add(this.chkNoSinkholeCoverage);
            this.tabHandsFreeDefaults.Controls.Add(this.chkIEKiller);
            this.tabHandsFreeDefaults.Controls.Add(this.chkCalcCovABySqFt);
            this.tabHandsFreeDefaults.Controls.Add(this.label10);
            this.tabHandsFreeDefaults.Controls.Add(this.txtCalcCovABySqFtAmount);
            this.tabHandsFreeDefaults.Controls.Add(this.chkCalcSqFtByCovA);
            this.tabHandsFreeDefaults.Controls.Add(this.label11);
            this.tabHandsFreeDefaults.Controls.Add(this.txtCalcSqFtByCovAAmount);
            this.tabHandsFreeDefaults.Controls.Add(this.btnSave);
            this.tabHandsFreeDefaults.Location = new System.Drawing.Point(4, 29);
            this.tabHandsFreeDefaults.Name = "tabHandsFreeDefaults";
            this.tabHandsFreeDefaults.Size = new System.Drawing.Size(1416, 628);
            this.tabHandsFreeDefaults.Text = "Hands Free Defaults";
            this.tabHandsFreeDefaults.UseVisualStyleBackColor = true;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(170, 250);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(300, 80);
            this.pnlLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "Lead Type:";
            // 
            // cboFormType
            // 
            this.cboFormType.FormattingEnabled = true;
            this.cboFormType.Items.AddRange(new object[] { "HO3", "HO4", "HO6", "HO8", "DP1", "DP3" });
            this.cboFormType.Location = new System.Drawing.Point(120, 10);
            this.cboFormType.Name = "cboFormType";
            this.cboFormType.Size = new System.Drawing.Size(200, 28);
            this.cboFormType.TabIndex = 1;
            this.cboFormType.TextChanged += new System.EventHandler(this.cboFormType_TextChanged);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(340, 13);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(60, 20);
            this.lblState.TabIndex = 2;
            this.lblState.Text = "State:";
            // 
            // cboState
            // 
            this.cboState.FormattingEnabled = true;
            this.cboState.Location = new System.Drawing.Point(400, 10);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(80, 28);
            this.cboState.TabIndex = 3;
            this.cboState.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Lead Status:";
            // 
            // cboLeadStatus
            // 
            this.cboLeadStatus.FormattingEnabled = true;
            this.cboLeadStatus.Location = new System.Drawing.Point(120, 45);
            this.cboLeadStatus.Name = "cboLeadStatus";
            this.cboLeadStatus.Size = new System.Drawing.Size(200, 28);
            this.cboLeadStatus.TabIndex = 5;
            this.cboLeadStatus.TextChanged += new System.EventHandler(this.cboLeadStatus_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(340, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Lead Source:";
            // 
            // cboLeadSource
            // 
            this.cboLeadSource.FormattingEnabled = true;
            this.cboLeadSource.Location = new System.Drawing.Point(440, 45);
            this.cboLeadSource.Name = "cboLeadSource";
            this.cboLeadSource.Size = new System.Drawing.Size(200, 28);
            this.cboLeadSource.TabIndex = 7;
            this.cboLeadSource.TextChanged += new System.EventHandler(this.cboLeadSource_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 20);
            this.label8.TabIndex = 8;
            this.label8.Text = "Last Name:";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(120, 80);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(200, 26);
            this.txtLastName.TabIndex = 9;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(330, 78);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(80, 30);
            this.btnFind.TabIndex = 10;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // chkOnlyMineSearch
            // 
            this.chkOnlyMineSearch.AutoSize = true;
            this.chkOnlyMineSearch.Location = new System.Drawing.Point(440, 81);
            this.chkOnlyMineSearch.Name = "chkOnlyMineSearch";
            this.chkOnlyMineSearch.Size = new System.Drawing.Size(200, 24);
            this.chkOnlyMineSearch.TabIndex = 11;
            this.chkOnlyMineSearch.Text = "Only My Leads";
            this.chkOnlyMineSearch.UseVisualStyleBackColor = true;
            this.chkOnlyMineSearch.CheckedChanged += new System.EventHandler(this.chkOnlyMineSearch_CheckedChanged);
            // 
            // lblLeads
            // 
            this.lblLeads.AutoSize = true;
            this.lblLeads.Location = new System.Drawing.Point(10, 118);
            this.lblLeads.Name = "lblLeads";
            this.lblLeads.Size = new System.Drawing.Size(100, 20);
            this.lblLeads.TabIndex = 12;
            this.lblLeads.Text = "Leads:";
            // 
            // lblLeadCountDesc
            // 
            this.lblLeadCountDesc.AutoSize = true;
            this.lblLeadCountDesc.Location = new System.Drawing.Point(340, 118);
            this.lblLeadCountDesc.Name = "lblLeadCountDesc";
            this.lblLeadCountDesc.Size = new System.Drawing.Size(100, 20);
            this.lblLeadCountDesc.TabIndex = 13;
            this.lblLeadCountDesc.Text = "Lead Count:";
            // 
            // lblLeadCount
            // 
            this.lblLeadCount.AutoSize = true;
            this.lblLeadCount.Location = new System.Drawing.Point(440, 118);
            this.lblLeadCount.Name = "lblLeadCount";
            this.lblLeadCount.Size = new System.Drawing.Size(80, 20);
            this.lblLeadCount.TabIndex = 14;
            this.lblLeadCount.Text = "0";
            // 
            // clbLeads
            // 
            this.clbLeads.CheckOnClick = true;
            this.clbLeads.Location = new System.Drawing.Point(10, 140);
            this.clbLeads.Name = "clbLeads";
            this.clbLeads.Size = new System.Drawing.Size(630, 300);
            this.clbLeads.TabIndex = 15;
            this.clbLeads.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbLeads_ItemCheck);
            this.clbLeads.MouseClick += new System.Windows.Forms.MouseEventHandler(this.clbLeads_MouseClick);
            this.clbLeads.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clbLeads_MouseDown);
            // 
            // cboChecker
            // 
            this.cboChecker.FormattingEnabled = true;
            this.cboChecker.Location = new System.Drawing.Point(10, 452);
            this.cboChecker.Name = "cboChecker";
            this.cboChecker.Size = new System.Drawing.Size(150, 28);
            this.cboChecker.TabIndex = 16;
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Location = new System.Drawing.Point(170, 450);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(90, 30);
            this.btnCheckAll.TabIndex = 17;
            this.btnCheckAll.Text = "Check";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // btnUncheck
            // 
            this.btnUncheck.Location = new System.Drawing.Point(270, 450);
            this.btnUncheck.Name = "btnUncheck";
            this.btnUncheck.Size = new System.Drawing.Size(90, 30);
            this.btnUncheck.TabIndex = 18;
            this.btnUncheck.Text = "Uncheck";
            this.btnUncheck.UseVisualStyleBackColor = true;
            this.btnUncheck.Click += new System.EventHandler(this.btnUncheck_Click);
            // 
            // chkShowZero
            // 
            this.chkShowZero.AutoSize = true;
            this.chkShowZero.Location = new System.Drawing.Point(380, 453);
            this.chkShowZero.Name = "chkShowZero";
            this.chkShowZero.Size = new System.Drawing.Size(200, 24);
            this.chkShowZero.TabIndex = 19;
            this.chkShowZero.Text = "Show Zero";
            this.chkShowZero.UseVisualStyleBackColor = true;
            // 
            // lblSetStatus
            // 
            this.lblSetStatus.AutoSize = true;
            this.lblSetStatus.Location = new System.Drawing.Point(10, 493);
            this.lblSetStatus.Name = "lblSetStatus";
            this.lblSetStatus.Size = new System.Drawing.Size(105, 20);
            this.lblSetStatus.TabIndex = 20;
            this.lblSetStatus.Text = "Set Status:";
            // 
            // cboSetStatus
            // 
            this.cboSetStatus.FormattingEnabled = true;
            this.cboSetStatus.Location = new System.Drawing.Point(120, 490);
            this.cboSetStatus.Name = "cboSetStatus";
            this.cboSetStatus.Size = new System.Drawing.Size(200, 28);
            this.cboSetStatus.TabIndex = 21;
            // 
            // picEditStatus
            // 
            this.picEditStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEditStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEditStatus.Location = new System.Drawing.Point(330, 492);
            this.picEditStatus.Name = "picEditStatus";
            this.picEditStatus.Size = new System.Drawing.Size(24, 24);
            this.picEditStatus.TabIndex = 22;
            this.picEditStatus.Click += new System.EventHandler(this.picEditStatus_Click);
            // 
            // chkDisplayMissingInfoMessages
            // 
            this.chkDisplayMissingInfoMessages.AutoSize = true;
            this.chkDisplayMissingInfoMessages.Location = new System.Drawing.Point(10, 528);
            this.chkDisplayMissingInfoMessages.Name = "chkDisplayMissingInfoMessages";
            this.chkDisplayMissingInfoMessages.Size = new System.Drawing.Size(350, 24);
            this.chkDisplayMissingInfoMessages.TabIndex = 23;
            this.chkDisplayMissingInfoMessages.Text = "Display Missing Info Messages";
            this.chkDisplayMissingInfoMessages.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(660, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 24;
            this.label3.Text = "Carriers:";
            // 
            // clbCarriers
            // 
            this.clbCarriers.CheckOnClick = true;
            this.clbCarriers.Location = new System.Drawing.Point(660, 38);
            this.clbCarriers.Name = "clbCarriers";
            this.clbCarriers.Size = new System.Drawing.Size(240, 300);
            this.clbCarriers.TabIndex = 25;
            // 
            // btnCheckCarriers
            // 
            this.btnCheckCarriers.Location = new System.Drawing.Point(910, 38);
            this.btnCheckCarriers.Name = "btnCheckCarriers";
            this.btnCheckCarriers.Size = new System.Drawing.Size(110, 30);
            this.btnCheckCarriers.TabIndex = 26;
            this.btnCheckCarriers.Text = "Check All";
            this.btnCheckCarriers.UseVisualStyleBackColor = true;
            this.btnCheckCarriers.Click += new System.EventHandler(this.btnCheckCarriers_Click);
            // 
            // btnUncheckCarriers
            // 
            this.btnUncheckCarriers.Location = new System.Drawing.Point(910, 78);
            this.btnUncheckCarriers.Name = "btnUncheckCarriers";
            this.btnUncheckCarriers.Size = new System.Drawing.Size(110, 30);
            this.btnUncheckCarriers.TabIndex = 27;
            this.btnUncheckCarriers.Text = "Uncheck All";
            this.btnUncheckCarriers.UseVisualStyleBackColor = true;
            this.btnUncheckCarriers.Click += new System.EventHandler(this.btnUncheckCarriers_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(660, 348);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(240, 32);
            this.btnAdd.TabIndex = 28;
            this.btnAdd.Text = "Add to Queue";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(660, 393);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 29;
            this.label2.Text = "Queued Leads:";
            // 
            // tvQueuedLeads
            // 
            this.tvQueuedLeads.Location = new System.Drawing.Point(660, 416);
            this.tvQueuedLeads.Name = "tvQueuedLeads";
            this.tvQueuedLeads.Size = new System.Drawing.Size(240, 180);
            this.tvQueuedLeads.TabIndex = 30;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(910, 416);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(110, 30);
            this.btnRemove.TabIndex = 31;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(910, 456);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(110, 30);
            this.btnClearAll.TabIndex = 32;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnStartQuoting
            // 
            this.btnStartQuoting.Location = new System.Drawing.Point(910, 496);
            this.btnStartQuoting.Name = "btnStartQuoting";
            this.btnStartQuoting.Size = new System.Drawing.Size(110, 30);
            this.btnStartQuoting.TabIndex = 33;
            this.btnStartQuoting.Text = "Start Quoting";
            this.btnStartQuoting.UseVisualStyleBackColor = true;
            this.btnStartQuoting.Click += new System.EventHandler(this.btnStartQuoting_Click);
            // 
            // btnHandsFreePause
            // 
            this.btnHandsFreePause.Location = new System.Drawing.Point(910, 536);
            this.btnHandsFreePause.Name = "btnHandsFreePause";
            this.btnHandsFreePause.Size = new System.Drawing.Size(110, 30);
            this.btnHandsFreePause.TabIndex = 34;
            this.btnHandsFreePause.Text = "Pause";
            this.btnHandsFreePause.UseVisualStyleBackColor = true;
            this.btnHandsFreePause.Click += new System.EventHandler(this.btnHandsFreePause_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1040, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.TabIndex = 35;
            this.label5.Text = "Series:";
            // 
            // txtSeriesName
            // 
            this.txtSeriesName.Location = new System.Drawing.Point(1140, 10);
            this.txtSeriesName.Name = "txtSeriesName";
            this.txtSeriesName.Size = new System.Drawing.Size(200, 26);
            this.txtSeriesName.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1040, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.TabIndex = 37;
            this.label4.Text = "Results:";
            // 
            // cboResultTypes
            // 
            this.cboResultTypes.FormattingEnabled = true;
            this.cboResultTypes.Location = new System.Drawing.Point(1140, 45);
            this.cboResultTypes.Name = "cboResultTypes";
            this.cboResultTypes.Size = new System.Drawing.Size(200, 28);
            this.cboResultTypes.TabIndex = 38;
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(1350, 43);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(50, 30);
            this.btnGo.TabIndex = 39;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // chkOnlyMineResults
            // 
            this.chkOnlyMineResults.AutoSize = true;
            this.chkOnlyMineResults.Location = new System.Drawing.Point(1140, 80);
            this.chkOnlyMineResults.Name = "chkOnlyMineResults";
            this.chkOnlyMineResults.Size = new System.Drawing.Size(200, 24);
            this.chkOnlyMineResults.TabIndex = 40;
            this.chkOnlyMineResults.Text = "Only My Results";
            this.chkOnlyMineResults.UseVisualStyleBackColor = true;
            this.chkOnlyMineResults.CheckedChanged += new System.EventHandler(this.chkOnlyMineResults_CheckedChanged);
            // 
            // tvCurrentResults
            // 
            this.tvCurrentResults.Location = new System.Drawing.Point(1040, 110);
            this.tvCurrentResults.Name = "tvCurrentResults";
            this.tvCurrentResults.Size = new System.Drawing.Size(360, 430);
            this.tvCurrentResults.TabIndex = 41;
            // 
            // btnExcelExport
            // 
            this.btnExcelExport.Location = new System.Drawing.Point(1040, 550);
            this.btnExcelExport.Name = "btnExcelExport";
            this.btnExcelExport.Size = new System.Drawing.Size(160, 32);
            this.btnExcelExport.TabIndex = 42;
            this.btnExcelExport.Text = "Export to Excel";
            this.btnExcelExport.UseVisualStyleBackColor = true;
            this.btnExcelExport.Click += new System.EventHandler(this.btnExcelExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1300, 550);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 43;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkCovBOverride
            // 
            this.chkCovBOverride.AutoSize = true;
            this.chkCovBOverride.Location = new System.Drawing.Point(10, 12);
            this.chkCovBOverride.Name = "chkCovBOverride";
            this.chkCovBOverride.Size = new System.Drawing.Size(230, 24);
            this.chkCovBOverride.TabIndex = 43;
            this.chkCovBOverride.Text = "Coverage B %";
            this.chkCovBOverride.UseVisualStyleBackColor = true;
            // 
            // cboCoverageBPercent
            // 
            this.cboCoverageBPercent.FormattingEnabled = true;
            this.cboCoverageBPercent.Location = new System.Drawing.Point(250, 10);
            this.cboCoverageBPercent.Name = "cboCoverageBPercent";
            this.cboCoverageBPercent.Size = new System.Drawing.Size(150, 28);
            this.cboCoverageBPercent.TabIndex = 44;
            // 
            // chkCovCOverride
            // 
            this.chkCovCOverride.AutoSize = true;
            this.chkCovCOverride.Location = new System.Drawing.Point(10, 46);
            this.chkCovCOverride.Name = "chkCovCOverride";
            this.chkCovCOverride.Size = new System.Drawing.Size(230, 24);
            this.chkCovCOverride.TabIndex = 45;
            this.chkCovCOverride.Text = "Coverage C %";
            this.chkCovCOverride.UseVisualStyleBackColor = true;
            // 
            // cboCoverageCPercent
            // 
            this.cboCoverageCPercent.FormattingEnabled = true;
            this.cboCoverageCPercent.Location = new System.Drawing.Point(250, 44);
            this.cboCoverageCPercent.Name = "cboCoverageCPercent";
            this.cboCoverageCPercent.Size = new System.Drawing.Size(150, 28);
            this.cboCoverageCPercent.TabIndex = 46;
            // 
            // chkCovDOverride
            // 
            this.chkCovDOverride.AutoSize = true;
            this.chkCovDOverride.Location = new System.Drawing.Point(10, 80);
            this.chkCovDOverride.Name = "chkCovDOverride";
            this.chkCovDOverride.Size = new System.Drawing.Size(230, 24);
            this.chkCovDOverride.TabIndex = 47;
            this.chkCovDOverride.Text = "Coverage D %";
            this.chkCovDOverride.UseVisualStyleBackColor = true;
            // 
            // cboCoverageDPercent
            // 
            this.cboCoverageDPercent.FormattingEnabled = true;
            this.cboCoverageDPercent.Location = new System.Drawing.Point(250, 78);
            this.cboCoverageDPercent.Name = "cboCoverageDPercent";
            this.cboCoverageDPercent.Size = new System.Drawing.Size(150, 28);
            this.cboCoverageDPercent.TabIndex = 48;
            // 
            // chkCovEOverride
            // 
            this.chkCovEOverride.AutoSize = true;
            this.chkCovEOverride.Location = new System.Drawing.Point(10, 114);
            this.chkCovEOverride.Name = "chkCovEOverride";
            this.chkCovEOverride.Size = new System.Drawing.Size(230, 24);
            this.chkCovEOverride.TabIndex = 49;
            this.chkCovEOverride.Text = "Coverage E";
            this.chkCovEOverride.UseVisualStyleBackColor = true;
            // 
            // cboCoverageE
            // 
            this.cboCoverageE.FormattingEnabled = true;
            this.cboCoverageE.Location = new System.Drawing.Point(250, 112);
            this.cboCoverageE.Name = "cboCoverageE";
            this.cboCoverageE.Size = new System.Drawing.Size(150, 28);
            this.cboCoverageE.TabIndex = 50;
            // 
            // chkCovFOverride
            // 
            this.chkCovFOverride.AutoSize = true;
            this.chkCovFOverride.Location = new System.Drawing.Point(10, 148);
            this.chkCovFOverride.Name = "chkCovFOverride";
            this.chkCovFOverride.Size = new System.Drawing.Size(230, 24);
            this.chkCovFOverride.TabIndex = 51;
            this.chkCovFOverride.Text = "Coverage F";
            this.chkCovFOverride.UseVisualStyleBackColor = true;
            // 
            // cboCoverageF
            // 
            this.cboCoverageF.FormattingEnabled = true;
            this.cboCoverageF.Location = new System.Drawing.Point(250, 146);
            this.cboCoverageF.Name = "cboCoverageF";
            this.cboCoverageF.Size = new System.Drawing.Size(150, 28);
            this.cboCoverageF.TabIndex = 52;
            // 
            // chkHurrOverride
            // 
            this.chkHurrOverride.AutoSize = true;
            this.chkHurrOverride.Location = new System.Drawing.Point(10, 182);
            this.chkHurrOverride.Name = "chkHurrOverride";
            this.chkHurrOverride.Size = new System.Drawing.Size(230, 24);
            this.chkHurrOverride.TabIndex = 53;
            this.chkHurrOverride.Text = "Hurricane Deductible";
            this.chkHurrOverride.UseVisualStyleBackColor = true;
            // 
            // cboHurricaneDeductible
            // 
            this.cboHurricaneDeductible.FormattingEnabled = true;
            this.cboHurricaneDeductible.Location = new System.Drawing.Point(250, 180);
            this.cboHurricaneDeductible.Name = "cboHurricaneDeductible";
            this.cboHurricaneDeductible.Size = new System.Drawing.Size(150, 28);
            this.cboHurricaneDeductible.TabIndex = 54;
            // 
            // chkWindHailOverride
            // 
            this.chkWindHailOverride.AutoSize = true;
            this.chkWindHailOverride.Location = new System.Drawing.Point(10, 216);
            this.chkWindHailOverride.Name = "chkWindHailOverride";
            this.chkWindHailOverride.Size = new System.Drawing.Size(230, 24);
            this.chkWindHailOverride.TabIndex = 55;
            this.chkWindHailOverride.Text = "Wind / Hail Deductible";
            this.chkWindHailOverride.UseVisualStyleBackColor = true;
            // 
            // cboWindHailDeductible
            // 
            this.cboWindHailDeductible.FormattingEnabled = true;
            this.cboWindHailDeductible.Location = new System.Drawing.Point(250, 214);
            this.cboWindHailDeductible.Name = "cboWindHailDeductible";
            this.cboWindHailDeductible.Size = new System.Drawing.Size(150, 28);
            this.cboWindHailDeductible.TabIndex = 56;
            // 
            // chkAOPOverride
            // 
            this.chkAOPOverride.AutoSize = true;
            this.chkAOPOverride.Location = new System.Drawing.Point(10, 250);
            this.chkAOPOverride.Name = "chkAOPOverride";
            this.chkAOPOverride.Size = new System.Drawing.Size(230, 24);
            this.chkAOPOverride.TabIndex = 57;
            this.chkAOPOverride.Text = "All Other Perils";
            this.chkAOPOverride.UseVisualStyleBackColor = true;
            // 
            // cboAllOtherPerils
            // 
            this.cboAllOtherPerils.FormattingEnabled = true;
            this.cboAllOtherPerils.Location = new System.Drawing.Point(250, 248);
            this.cboAllOtherPerils.Name = "cboAllOtherPerils";
            this.cboAllOtherPerils.Size = new System.Drawing.Size(150, 28);
            this.cboAllOtherPerils.TabIndex = 58;
            // 
            // chkCreditScoreOverride
            // 
            this.chkCreditScoreOverride.AutoSize = true;
            this.chkCreditScoreOverride.Location = new System.Drawing.Point(10, 284);
            this.chkCreditScoreOverride.Name = "chkCreditScoreOverride";
            this.chkCreditScoreOverride.Size = new System.Drawing.Size(230, 24);
            this.chkCreditScoreOverride.TabIndex = 59;
            this.chkCreditScoreOverride.Text = "Credit Score";
            this.chkCreditScoreOverride.UseVisualStyleBackColor = true;
            // 
            // cboCreditScore
            // 
            this.cboCreditScore.FormattingEnabled = true;
            this.cboCreditScore.Location = new System.Drawing.Point(250, 282);
            this.cboCreditScore.Name = "cboCreditScore";
            this.cboCreditScore.Size = new System.Drawing.Size(150, 28);
            this.cboCreditScore.TabIndex = 60;
            // 
            // chkForceAddDays
            // 
            this.chkForceAddDays.AutoSize = true;
            this.chkForceAddDays.Location = new System.Drawing.Point(10, 318);
            this.chkForceAddDays.Name = "chkForceAddDays";
            this.chkForceAddDays.Size = new System.Drawing.Size(230, 24);
            this.chkForceAddDays.TabIndex = 61;
            this.chkForceAddDays.Text = "Effective Date (add days)";
            this.chkForceAddDays.UseVisualStyleBackColor = true;
            // 
            // cboAddDays
            // 
            this.cboAddDays.FormattingEnabled = true;
            this.cboAddDays.Location = new System.Drawing.Point(250, 316);
            this.cboAddDays.Name = "cboAddDays";
            this.cboAddDays.Size = new System.Drawing.Size(150, 28);
            this.cboAddDays.TabIndex = 62;
            // 
            // chkForceFungusMold
            // 
            this.chkForceFungusMold.AutoSize = true;
            this.chkForceFungusMold.Location = new System.Drawing.Point(10, 352);
            this.chkForceFungusMold.Name = "chkForceFungusMold";
            this.chkForceFungusMold.Size = new System.Drawing.Size(230, 24);
            this.chkForceFungusMold.TabIndex = 63;
            this.chkForceFungusMold.Text = "Fungus / Mold";
            this.chkForceFungusMold.UseVisualStyleBackColor = true;
            // 
            // cboFungusMold
            // 
            this.cboFungusMold.FormattingEnabled = true;
            this.cboFungusMold.Location = new System.Drawing.Point(250, 350);
            this.cboFungusMold.Name = "cboFungusMold";
            this.cboFungusMold.Size = new System.Drawing.Size(150, 28);
            this.cboFungusMold.TabIndex = 64;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(10, 387);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(230, 20);
            this.label64.TabIndex = 65;
            this.label64.Text = "Foundation:";
            // 
            // cboFoundation
            // 
            this.cboFoundation.FormattingEnabled = true;
            this.cboFoundation.Location = new System.Drawing.Point(250, 384);
            this.cboFoundation.Name = "cboFoundation";
            this.cboFoundation.Size = new System.Drawing.Size(150, 28);
            this.cboFoundation.TabIndex = 66;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 421);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(230, 20);
            this.label15.TabIndex = 67;
            this.label15.Text = "Roof Update Type:";
            // 
            // cboRoofUpdateType
            // 
            this.cboRoofUpdateType.FormattingEnabled = true;
            this.cboRoofUpdateType.Location = new System.Drawing.Point(250, 418);
            this.cboRoofUpdateType.Name = "cboRoofUpdateType";
            this.cboRoofUpdateType.Size = new System.Drawing.Size(150, 28);
            this.cboRoofUpdateType.TabIndex = 68;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 455);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(230, 20);
            this.label49.TabIndex = 69;
            this.label49.Text = "Kitchen Type:";
            // 
            // cboKitchenType
            // 
            this.cboKitchenType.FormattingEnabled = true;
            this.cboKitchenType.Location = new System.Drawing.Point(250, 452);
            this.cboKitchenType.Name = "cboKitchenType";
            this.cboKitchenType.Size = new System.Drawing.Size(150, 28);
            this.cboKitchenType.TabIndex = 70;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(10, 489);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(230, 20);
            this.label77.TabIndex = 71;
            this.label77.Text = "Kitchen Count:";
            // 
            // cboKitchenCount
            // 
            this.cboKitchenCount.FormattingEnabled = true;
            this.cboKitchenCount.Location = new System.Drawing.Point(250, 486);
            this.cboKitchenCount.Name = "cboKitchenCount";
            this.cboKitchenCount.Size = new System.Drawing.Size(150, 28);
            this.cboKitchenCount.TabIndex = 72;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 523);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(230, 20);
            this.label46.TabIndex = 73;
            this.label46.Text = "Full Bath Type:";
            // 
            // cboBathType1
            // 
            this.cboBathType1.FormattingEnabled = true;
            this.cboBathType1.Location = new System.Drawing.Point(250, 520);
            this.cboBathType1.Name = "cboBathType1";
            this.cboBathType1.Size = new System.Drawing.Size(150, 28);
            this.cboBathType1.TabIndex = 74;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(10, 557);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(230, 20);
            this.label68.TabIndex = 75;
            this.label68.Text = "Full Bath Count:";
            // 
            // cboBathCount1
            // 
            this.cboBathCount1.FormattingEnabled = true;
            this.cboBathCount1.Location = new System.Drawing.Point(250, 554);
            this.cboBathCount1.Name = "cboBathCount1";
            this.cboBathCount1.Size = new System.Drawing.Size(150, 28);
            this.cboBathCount1.TabIndex = 76;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 591);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(230, 20);
            this.label48.TabIndex = 77;
            this.label48.Text = "Half Bath Type:";
            // 
            // cboBathType2
            // 
            this.cboBathType2.FormattingEnabled = true;
            this.cboBathType2.Location = new System.Drawing.Point(250, 588);
            this.cboBathType2.Name = "cboBathType2";
            this.cboBathType2.Size = new System.Drawing.Size(150, 28);
            this.cboBathType2.TabIndex = 78;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(10, 625);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(230, 20);
            this.label113.TabIndex = 79;
            this.label113.Text = "Half Bath Count:";
            // 
            // cboBathCount2
            // 
            this.cboBathCount2.FormattingEnabled = true;
            this.cboBathCount2.Location = new System.Drawing.Point(250, 622);
            this.cboBathCount2.Name = "cboBathCount2";
            this.cboBathCount2.Size = new System.Drawing.Size(150, 28);
            this.cboBathCount2.TabIndex = 80;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(10, 659);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(230, 20);
            this.label69.TabIndex = 81;
            this.label69.Text = "Garage Type:";
            // 
            // cboGarageType1
            // 
            this.cboGarageType1.FormattingEnabled = true;
            this.cboGarageType1.Location = new System.Drawing.Point(250, 656);
            this.cboGarageType1.Name = "cboGarageType1";
            this.cboGarageType1.Size = new System.Drawing.Size(150, 28);
            this.cboGarageType1.TabIndex = 82;
            // 
            // lblGarageCapacity
            // 
            this.lblGarageCapacity.AutoSize = true;
            this.lblGarageCapacity.Location = new System.Drawing.Point(10, 693);
            this.lblGarageCapacity.Name = "lblGarageCapacity";
            this.lblGarageCapacity.Size = new System.Drawing.Size(230, 20);
            this.lblGarageCapacity.TabIndex = 83;
            this.lblGarageCapacity.Text = "Garage Capacity:";
            // 
            // cboGarage1Capacity
            // 
            this.cboGarage1Capacity.FormattingEnabled = true;
            this.cboGarage1Capacity.Location = new System.Drawing.Point(250, 690);
            this.cboGarage1Capacity.Name = "cboGarage1Capacity";
            this.cboGarage1Capacity.Size = new System.Drawing.Size(150, 28);
            this.cboGarage1Capacity.TabIndex = 84;
            // 
            // lblFireAlarm
            // 
            this.lblFireAlarm.AutoSize = true;
            this.lblFireAlarm.Location = new System.Drawing.Point(10, 727);
            this.lblFireAlarm.Name = "lblFireAlarm";
            this.lblFireAlarm.Size = new System.Drawing.Size(230, 20);
            this.lblFireAlarm.TabIndex = 85;
            this.lblFireAlarm.Text = "Fire Alarm:";
            // 
            // cboFireAlarm
            // 
            this.cboFireAlarm.FormattingEnabled = true;
            this.cboFireAlarm.Location = new System.Drawing.Point(250, 724);
            this.cboFireAlarm.Name = "cboFireAlarm";
            this.cboFireAlarm.Size = new System.Drawing.Size(150, 28);
            this.cboFireAlarm.TabIndex = 86;
            // 
            // chkWindMit
            // 
            this.chkWindMit.AutoSize = true;
            this.chkWindMit.Location = new System.Drawing.Point(430, 12);
            this.chkWindMit.Name = "chkWindMit";
            this.chkWindMit.Size = new System.Drawing.Size(330, 24);
            this.chkWindMit.TabIndex = 87;
            this.chkWindMit.Text = "Wind Mitigation when Year Built is less than";
            this.chkWindMit.UseVisualStyleBackColor = true;
            // 
            // txtWindMitYearBuiltLessThan
            // 
            this.txtWindMitYearBuiltLessThan.Location = new System.Drawing.Point(770, 10);
            this.txtWindMitYearBuiltLessThan.Name = "txtWindMitYearBuiltLessThan";
            this.txtWindMitYearBuiltLessThan.Size = new System.Drawing.Size(80, 26);
            this.txtWindMitYearBuiltLessThan.TabIndex = 88;
            this.txtWindMitYearBuiltLessThan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(860, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 20);
            this.label9.TabIndex = 89;
            this.label9.Text = "(year)";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(430, 47);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(230, 20);
            this.label34.TabIndex = 90;
            this.label34.Text = "Roof Covering:";
            // 
            // cboRoofCovering
            // 
            this.cboRoofCovering.FormattingEnabled = true;
            this.cboRoofCovering.Location = new System.Drawing.Point(670, 44);
            this.cboRoofCovering.Name = "cboRoofCovering";
            this.cboRoofCovering.Size = new System.Drawing.Size(200, 28);
            this.cboRoofCovering.TabIndex = 91;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(430, 81);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(230, 20);
            this.label35.TabIndex = 92;
            this.label35.Text = "Roof Deck Attachment:";
            // 
            // cboRoofDeckAttachment
            // 
            this.cboRoofDeckAttachment.FormattingEnabled = true;
            this.cboRoofDeckAttachment.Location = new System.Drawing.Point(670, 78);
            this.cboRoofDeckAttachment.Name = "cboRoofDeckAttachment";
            this.cboRoofDeckAttachment.Size = new System.Drawing.Size(200, 28);
            this.cboRoofDeckAttachment.TabIndex = 93;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(430, 115);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(230, 20);
            this.label36.TabIndex = 94;
            this.label36.Text = "Roof Wall Connection:";
            // 
            // cboRoofWallConnection
            // 
            this.cboRoofWallConnection.FormattingEnabled = true;
            this.cboRoofWallConnection.Location = new System.Drawing.Point(670, 112);
            this.cboRoofWallConnection.Name = "cboRoofWallConnection";
            this.cboRoofWallConnection.Size = new System.Drawing.Size(200, 28);
            this.cboRoofWallConnection.TabIndex = 95;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(430, 149);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(230, 20);
            this.label33.TabIndex = 96;
            this.label33.Text = "Secondary Water Resistance:";
            // 
            // cboSecondaryWaterResistance
            // 
            this.cboSecondaryWaterResistance.FormattingEnabled = true;
            this.cboSecondaryWaterResistance.Location = new System.Drawing.Point(670, 146);
            this.cboSecondaryWaterResistance.Name = "cboSecondaryWaterResistance";
            this.cboSecondaryWaterResistance.Size = new System.Drawing.Size(200, 28);
            this.cboSecondaryWaterResistance.TabIndex = 97;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(430, 183);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(230, 20);
            this.label38.TabIndex = 98;
            this.label38.Text = "Opening Protection:";
            // 
            // cboOpeningProtection
            // 
            this.cboOpeningProtection.FormattingEnabled = true;
            this.cboOpeningProtection.Location = new System.Drawing.Point(670, 180);
            this.cboOpeningProtection.Name = "cboOpeningProtection";
            this.cboOpeningProtection.Size = new System.Drawing.Size(200, 28);
            this.cboOpeningProtection.TabIndex = 99;
            // 
            // label289
            // 
            this.label289.AutoSize = true;
            this.label289.Location = new System.Drawing.Point(430, 217);
            this.label289.Name = "label289";
            this.label289.Size = new System.Drawing.Size(230, 20);
            this.label289.TabIndex = 100;
            this.label289.Text = "Terrain:";
            // 
            // cboTerrain
            // 
            this.cboTerrain.FormattingEnabled = true;
            this.cboTerrain.Location = new System.Drawing.Point(670, 214);
            this.cboTerrain.Name = "cboTerrain";
            this.cboTerrain.Size = new System.Drawing.Size(200, 28);
            this.cboTerrain.TabIndex = 101;
            // 
            // label290
            // 
            this.label290.AutoSize = true;
            this.label290.Location = new System.Drawing.Point(430, 251);
            this.label290.Name = "label290";
            this.label290.Size = new System.Drawing.Size(230, 20);
            this.label290.TabIndex = 102;
            this.label290.Text = "Wind Speed Design:";
            // 
            // cboWindSpeedDesign
            // 
            this.cboWindSpeedDesign.FormattingEnabled = true;
            this.cboWindSpeedDesign.Location = new System.Drawing.Point(670, 248);
            this.cboWindSpeedDesign.Name = "cboWindSpeedDesign";
            this.cboWindSpeedDesign.Size = new System.Drawing.Size(200, 28);
            this.cboWindSpeedDesign.TabIndex = 103;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(430, 285);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(230, 20);
            this.label125.TabIndex = 104;
            this.label125.Text = "Building Code:";
            // 
            // cboBuildingCode
            // 
            this.cboBuildingCode.FormattingEnabled = true;
            this.cboBuildingCode.Location = new System.Drawing.Point(670, 282);
            this.cboBuildingCode.Name = "cboBuildingCode";
            this.cboBuildingCode.Size = new System.Drawing.Size(200, 28);
            this.cboBuildingCode.TabIndex = 105;
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(430, 319);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(230, 20);
            this.label123.TabIndex = 106;
            this.label123.Text = "Inspection Company:";
            // 
            // txtWindMitInspectionCompany
            // 
            this.txtWindMitInspectionCompany.Location = new System.Drawing.Point(670, 316);
            this.txtWindMitInspectionCompany.Name = "txtWindMitInspectionCompany";
            this.txtWindMitInspectionCompany.Size = new System.Drawing.Size(200, 26);
            this.txtWindMitInspectionCompany.TabIndex = 107;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(430, 353);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(230, 20);
            this.label124.TabIndex = 108;
            this.label124.Text = "Inspection Date:";
            // 
            // txtWindMitigationInspectionDate
            // 
            this.txtWindMitigationInspectionDate.Location = new System.Drawing.Point(670, 350);
            this.txtWindMitigationInspectionDate.Name = "txtWindMitigationInspectionDate";
            this.txtWindMitigationInspectionDate.Size = new System.Drawing.Size(200, 26);
            this.txtWindMitigationInspectionDate.TabIndex = 109;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(430, 387);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(230, 20);
            this.label12.TabIndex = 110;
            this.label12.Text = "Inspector Name:";
            // 
            // txtWindMitInspectorName
            // 
            this.txtWindMitInspectorName.Location = new System.Drawing.Point(670, 384);
            this.txtWindMitInspectorName.Name = "txtWindMitInspectorName";
            this.txtWindMitInspectorName.Size = new System.Drawing.Size(200, 26);
            this.txtWindMitInspectorName.TabIndex = 111;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(430, 421);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(230, 20);
            this.label13.TabIndex = 112;
            this.label13.Text = "Inspector Number:";
            // 
            // txtWindMitInspectorNumber
            // 
            this.txtWindMitInspectorNumber.Location = new System.Drawing.Point(670, 418);
            this.txtWindMitInspectorNumber.Name = "txtWindMitInspectorNumber";
            this.txtWindMitInspectorNumber.Size = new System.Drawing.Size(200, 26);
            this.txtWindMitInspectorNumber.TabIndex = 113;
            // 
            // chkFireStationWithin5
            // 
            this.chkFireStationWithin5.AutoSize = true;
            this.chkFireStationWithin5.Location = new System.Drawing.Point(430, 462);
            this.chkFireStationWithin5.Name = "chkFireStationWithin5";
            this.chkFireStationWithin5.Size = new System.Drawing.Size(400, 24);
            this.chkFireStationWithin5.TabIndex = 114;
            this.chkFireStationWithin5.Text = "Fire Station within 5 miles";
            this.chkFireStationWithin5.UseVisualStyleBackColor = true;
            // 
            // chkHydrantWithin1000
            // 
            this.chkHydrantWithin1000.AutoSize = true;
            this.chkHydrantWithin1000.Location = new System.Drawing.Point(430, 492);
            this.chkHydrantWithin1000.Name = "chkHydrantWithin1000";
            this.chkHydrantWithin1000.Size = new System.Drawing.Size(400, 24);
            this.chkHydrantWithin1000.TabIndex = 115;
            this.chkHydrantWithin1000.Text = "Hydrant within 1000 feet";
            this.chkHydrantWithin1000.UseVisualStyleBackColor = true;
            // 
            // chkFireExtinguisher
            // 
            this.chkFireExtinguisher.AutoSize = true;
            this.chkFireExtinguisher.Location = new System.Drawing.Point(430, 522);
            this.chkFireExtinguisher.Name = "chkFireExtinguisher";
            this.chkFireExtinguisher.Size = new System.Drawing.Size(400, 24);
            this.chkFireExtinguisher.TabIndex = 116;
            this.chkFireExtinguisher.Text = "Fire Extinguisher";
            this.chkFireExtinguisher.UseVisualStyleBackColor = true;
            // 
            // chkDeadbolts
            // 
            this.chkDeadbolts.AutoSize = true;
            this.chkDeadbolts.Location = new System.Drawing.Point(430, 552);
            this.chkDeadbolts.Name = "chkDeadbolts";
            this.chkDeadbolts.Size = new System.Drawing.Size(400, 24);
            this.chkDeadbolts.TabIndex = 117;
            this.chkDeadbolts.Text = "Deadbolts";
            this.chkDeadbolts.UseVisualStyleBackColor = true;
            // 
            // chkPersonalPropertyReplacementCost
            // 
            this.chkPersonalPropertyReplacementCost.AutoSize = true;
            this.chkPersonalPropertyReplacementCost.Location = new System.Drawing.Point(430, 582);
            this.chkPersonalPropertyReplacementCost.Name = "chkPersonalPropertyReplacementCost";
            this.chkPersonalPropertyReplacementCost.Size = new System.Drawing.Size(400, 24);
            this.chkPersonalPropertyReplacementCost.TabIndex = 118;
            this.chkPersonalPropertyReplacementCost.Text = "Personal Property Replacement Cost";
            this.chkPersonalPropertyReplacementCost.UseVisualStyleBackColor = true;
            // 
            // chkWaterBackup
            // 
            this.chkWaterBackup.AutoSize = true;
            this.chkWaterBackup.Location = new System.Drawing.Point(430, 612);
            this.chkWaterBackup.Name = "chkWaterBackup";
            this.chkWaterBackup.Size = new System.Drawing.Size(400, 24);
            this.chkWaterBackup.TabIndex = 119;
            this.chkWaterBackup.Text = "Water Backup";
            this.chkWaterBackup.UseVisualStyleBackColor = true;
            // 
            // chkSinkholeCoverage
            // 
            this.chkSinkholeCoverage.AutoSize = true;
            this.chkSinkholeCoverage.Location = new System.Drawing.Point(900, 10);
            this.chkSinkholeCoverage.Name = "chkSinkholeCoverage";
            this.chkSinkholeCoverage.Size = new System.Drawing.Size(300, 24);
            this.chkSinkholeCoverage.TabIndex = 120;
            this.chkSinkholeCoverage.Text = "Sinkhole Coverage";
            this.chkSinkholeCoverage.UseVisualStyleBackColor = true;
            this.chkSinkholeCoverage.CheckedChanged += new System.EventHandler(this.chkSinkholeCoverage_CheckedChanged);
            // 
            // chkNoSinkholeCoverage
            // 
            this.chkNoSinkholeCoverage.AutoSize = true;
            this.chkNoSinkholeCoverage.Location = new System.Drawing.Point(900, 40);
            this.chkNoSinkholeCoverage.Name = "chkNoSinkholeCoverage";
            this.chkNoSinkholeCoverage.Size = new System.Drawing.Size(300, 24);
            this.chkNoSinkholeCoverage.TabIndex = 121;
            this.chkNoSinkholeCoverage.Text = "No Sinkhole Coverage";
            this.chkNoSinkholeCoverage.UseVisualStyleBackColor = true;
            this.chkNoSinkholeCoverage.CheckedChanged += new System.EventHandler(this.chkNoSinkholeCoverage_CheckedChanged);
            // 
            // chkIEKiller
            // 
            this.chkIEKiller.AutoSize = true;
            this.chkIEKiller.Location = new System.Drawing.Point(900, 70);
            this.chkIEKiller.Name = "chkIEKiller";
            this.chkIEKiller.Size = new System.Drawing.Size(300, 24);
            this.chkIEKiller.TabIndex = 122;
            this.chkIEKiller.Text = "IE Killer";
            this.chkIEKiller.UseVisualStyleBackColor = true;
            // 
            // chkCalcCovABySqFt
            // 
            this.chkCalcCovABySqFt.AutoSize = true;
            this.chkCalcCovABySqFt.Location = new System.Drawing.Point(900, 110);
            this.chkCalcCovABySqFt.Name = "chkCalcCovABySqFt";
            this.chkCalcCovABySqFt.Size = new System.Drawing.Size(300, 24);
            this.chkCalcCovABySqFt.TabIndex = 123;
            this.chkCalcCovABySqFt.Text = "Calculate Coverage A by Sq Ft";
            this.chkCalcCovABySqFt.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(900, 143);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 20);
            this.label10.TabIndex = 124;
            this.label10.Text = "$ per Sq Ft:";
            // 
            // txtCalcCovABySqFtAmount
            // 
            this.txtCalcCovABySqFtAmount.Location = new System.Drawing.Point(1030, 140);
            this.txtCalcCovABySqFtAmount.Name = "txtCalcCovABySqFtAmount";
            this.txtCalcCovABySqFtAmount.Size = new System.Drawing.Size(100, 26);
            this.txtCalcCovABySqFtAmount.TabIndex = 125;
            this.txtCalcCovABySqFtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // chkCalcSqFtByCovA
            // 
            this.chkCalcSqFtByCovA.AutoSize = true;
            this.chkCalcSqFtByCovA.Location = new System.Drawing.Point(900, 180);
            this.chkCalcSqFtByCovA.Name = "chkCalcSqFtByCovA";
            this.chkCalcSqFtByCovA.Size = new System.Drawing.Size(300, 24);
            this.chkCalcSqFtByCovA.TabIndex = 126;
            this.chkCalcSqFtByCovA.Text = "Calculate Sq Ft by Coverage A";
            this.chkCalcSqFtByCovA.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(900, 213);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 20);
            this.label11.TabIndex = 127;
            this.label11.Text = "$ per Sq Ft:";
            // 
            // txtCalcSqFtByCovAAmount
            // 
            this.txtCalcSqFtByCovAAmount.Location = new System.Drawing.Point(1030, 210);
            this.txtCalcSqFtByCovAAmount.Name = "txtCalcSqFtByCovAAmount";
            this.txtCalcSqFtByCovAAmount.Size = new System.Drawing.Size(100, 26);
            this.txtCalcSqFtByCovAAmount.TabIndex = 128;
            this.txtCalcSqFtByCovAAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(900, 260);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(200, 36);
            this.btnSave.TabIndex = 129;
            this.btnSave.Text = "Save Defaults";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormHandsFree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1424, 661);
            this.Controls.Add(this.tcHandsFree);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormHandsFree";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hands Free Quoting";
            this.Load += new System.EventHandler(this.FormHandsFree_Load);
            this.tcHandsFree.ResumeLayout(false);
            this.tabHandsFreeQueue.ResumeLayout(false);
            this.tabHandsFreeQueue.PerformLayout();
            this.tabHandsFreeDefaults.ResumeLayout(false);
            this.tabHandsFreeDefaults.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
