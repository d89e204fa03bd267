namespace CyviRix
{
    partial class FormCarrierDefaultsAuto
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCarrierDefaultsAuto));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbxCarrierDefaultsAuto = new System.Windows.Forms.GroupBox();
            this.tabControlSiteManager = new System.Windows.Forms.TabControl();
            this.tabPageAAA = new System.Windows.Forms.TabPage();
            this.chkAAATestEnvironment = new System.Windows.Forms.CheckBox();
            this.lblAAAMsg = new System.Windows.Forms.Label();
            this.tabPageAllstate = new System.Windows.Forms.TabPage();
            this.lblAllstateAutoMFADeliveryMethod = new System.Windows.Forms.Label();
            this.cboAllstateAutoMFADeliveryMethod = new System.Windows.Forms.ComboBox();
            this.chkAllStateSelectExistingCustomer = new System.Windows.Forms.CheckBox();
            this.tabPageAutoOwners = new System.Windows.Forms.TabPage();
            this.lblAutoOwnersCompanyName = new System.Windows.Forms.Label();
            this.cboAutoOwnersCompanyName = new System.Windows.Forms.ComboBox();
            this.cboAutoOwnersDiminishingDeductible = new System.Windows.Forms.ComboBox();
            this.lblAutoOwnersDiminishingDeductible = new System.Windows.Forms.Label();
            this.txtAgent = new System.Windows.Forms.TextBox();
            this.lblAgent = new System.Windows.Forms.Label();
            this.cboAutoOwnersPhysicalDamagePlus = new System.Windows.Forms.ComboBox();
            this.lblAutoOwnersPhysicalDamagePlus = new System.Windows.Forms.Label();
            this.tabPageBristolWest = new System.Windows.Forms.TabPage();
            this.lblBristolWestMFADeliveryMethod = new System.Windows.Forms.Label();
            this.cboBristolWestMFADeliveryMethod = new System.Windows.Forms.ComboBox();
            this.tabPageDairyland = new System.Windows.Forms.TabPage();
            this.btnDairylandProducerLicenseNumberClear = new System.Windows.Forms.Button();
            this.txtDairylandProducerLicenseNumber = new System.Windows.Forms.TextBox();
            this.txtDairylandProducer = new System.Windows.Forms.TextBox();
            this.lblDairylandProducerLicenseNumber = new System.Windows.Forms.Label();
            this.lblTypTapAgentInstructions = new System.Windows.Forms.Label();
            this.btnDairylandProducerClear = new System.Windows.Forms.Button();
            this.lblDairylandProducer = new System.Windows.Forms.Label();
            this.cboDairylandMFADeliveryMethod = new System.Windows.Forms.ComboBox();
            this.lblDairylandMFADeliveryMethod = new System.Windows.Forms.Label();
            this.tabPageFenixGeneral = new System.Windows.Forms.TabPage();
            this.lblFenixGeneralAdditionalQuotes = new System.Windows.Forms.Label();
            this.chkFenixGeneralAdditionalQuotes = new System.Windows.Forms.CheckBox();
            this.tabPageInfinity = new System.Windows.Forms.TabPage();
            this.cboKemperMFADeliveryMethod = new System.Windows.Forms.ComboBox();
            this.lblKemperMFADeliveryMethod = new System.Windows.Forms.Label();
            this.cboKemperRSVP = new System.Windows.Forms.ComboBox();
            this.cboKemperESignature = new System.Windows.Forms.ComboBox();
            this.lblKemperRSVP = new System.Windows.Forms.Label();
            this.lblKemperESignature = new System.Windows.Forms.Label();
            this.cboKemperQuoteRate = new System.Windows.Forms.ComboBox();
            this.lblKemperQuoteRate = new System.Windows.Forms.Label();
            this.txtKemperAgent = new System.Windows.Forms.TextBox();
            this.lblKemperAgent = new System.Windows.Forms.Label();
            this.tabPageMercury = new System.Windows.Forms.TabPage();
            this.lblAgencyMsg = new System.Windows.Forms.Label();
            this.txtMercuryAgency = new System.Windows.Forms.TextBox();
            this.lblMercuryAgency = new System.Windows.Forms.Label();
            this.cboMercuryPIPClaims = new System.Windows.Forms.ComboBox();
            this.cboMercuryLicenseType = new System.Windows.Forms.ComboBox();
            this.lblMercuryPIPClaims = new System.Windows.Forms.Label();
            this.lblMercuryLicenseType = new System.Windows.Forms.Label();
            this.tabPageNationalGeneral = new System.Windows.Forms.TabPage();
            this.cboAutoNationalGeneralProduct = new System.Windows.Forms.ComboBox();
            this.lblAutoNationalGeneralProduct = new System.Windows.Forms.Label();
            this.cboNationalGeneralMFADeliveryMethod = new System.Windows.Forms.ComboBox();
            this.lblNationalGeneralMFADeliveryMethod = new System.Windows.Forms.Label();
            this.cboAutoNationalGeneralDiminishingDed = new System.Windows.Forms.ComboBox();
            this.lblAutoNationalGeneralDiminishingDed = new System.Windows.Forms.Label();
            this.cboAutoNationalGeneralADD = new System.Windows.Forms.ComboBox();
            this.lblAutoNationalGeneralADD = new System.Windows.Forms.Label();
            this.txtAutoNationalGeneralProducer = new System.Windows.Forms.TextBox();
            this.lblAutoNationalGeneralProducer = new System.Windows.Forms.Label();
            this.tabPageProgressive = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAmericanStrategicAutoQuoteMsg = new System.Windows.Forms.Label();
            this.cboProgressiveAddRecreationalVehicles = new System.Windows.Forms.ComboBox();
            this.lblProgressiveAddRecreationalVehicles = new System.Windows.Forms.Label();
            this.cboProgressiveHomeQuote = new System.Windows.Forms.ComboBox();
            this.lblProgressiveHomeQuote = new System.Windows.Forms.Label();
            this.tabPageSafeco = new System.Windows.Forms.TabPage();
            this.cboSafecoMFADeliveryMethod = new System.Windows.Forms.ComboBox();
            this.lblSafecoMFADeliveryMethod = new System.Windows.Forms.Label();
            this.lblSafecoMFAMsg = new System.Windows.Forms.Label();
            this.lblSafecoPackageMsg = new System.Windows.Forms.Label();
            this.lblSafecoAgentMsg = new System.Windows.Forms.Label();
            this.cboSafecoEnvironment = new System.Windows.Forms.ComboBox();
            this.lblSafecoEnvironment = new System.Windows.Forms.Label();
            this.lblSafecoServiceMsgFL = new System.Windows.Forms.Label();
            this.cboSafecoPackage = new System.Windows.Forms.ComboBox();
            this.lblSafecoPackage = new System.Windows.Forms.Label();
            this.txtSafecoAgency = new System.Windows.Forms.TextBox();
            this.txtSafecoAgencyStat = new System.Windows.Forms.TextBox();
            this.lblSafecoAgency = new System.Windows.Forms.Label();
            this.chkSafecoUseWebSite = new System.Windows.Forms.CheckBox();
            this.lblSafecoWebServiceMsg = new System.Windows.Forms.Label();
            this.lblSafecoAgencyStat = new System.Windows.Forms.Label();
            this.tabPageTravelers = new System.Windows.Forms.TabPage();
            this.lblTravelsAgentMsg = new System.Windows.Forms.Label();
            this.txtTravelersAgentCode = new System.Windows.Forms.TextBox();
            this.lblTravelersAgentCode = new System.Windows.Forms.Label();
            this.cboTravelersPlan = new System.Windows.Forms.ComboBox();
            this.lblTravelersPlan = new System.Windows.Forms.Label();
            this.btnSaveDefaults = new System.Windows.Forms.Button();
            this.gbxCarrierDefaultsAuto.SuspendLayout();
            this.tabControlSiteManager.SuspendLayout();
            this.tabPageAAA.SuspendLayout();
            this.tabPageAllstate.SuspendLayout();
            this.tabPageAutoOwners.SuspendLayout();
            this.tabPageBristolWest.SuspendLayout();
            this.tabPageDairyland.SuspendLayout();
            this.tabPageFenixGeneral.SuspendLayout();
            this.tabPageInfinity.SuspendLayout();
            this.tabPageMercury.SuspendLayout();
            this.tabPageNationalGeneral.SuspendLayout();
            this.tabPageProgressive.SuspendLayout();
            this.tabPageSafeco.SuspendLayout();
            this.tabPageTravelers.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxCarrierDefaultsAuto
            // 
            this.gbxCarrierDefaultsAuto.Controls.Add(this.tabControlSiteManager);
            this.gbxCarrierDefaultsAuto.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxCarrierDefaultsAuto.Location = new System.Drawing.Point(0, 0);
            this.gbxCarrierDefaultsAuto.Name = "gbxCarrierDefaultsAuto";
            this.gbxCarrierDefaultsAuto.Size = new System.Drawing.Size(793, 428);
            this.gbxCarrierDefaultsAuto.TabIndex = 8;
            this.gbxCarrierDefaultsAuto.TabStop = false;
            // 
            // tabControlSiteManager
            // 
            this.tabControlSiteManager.Controls.Add(this.tabPageAAA);
            this.tabControlSiteManager.Controls.Add(this.tabPageAllstate);
            this.tabControlSiteManager.Controls.Add(this.tabPageAutoOwners);
            this.tabControlSiteManager.Controls.Add(this.tabPageBristolWest);
            this.tabControlSiteManager.Controls.Add(this.tabPageDairyland);
            this.tabControlSiteManager.Controls.Add(this.tabPageFenixGeneral);
            this.tabControlSiteManager.Controls.Add(this.tabPageInfinity);
            this.tabControlSiteManager.Controls.Add(this.tabPageMercury);
            this.tabControlSiteManager.Controls.Add(this.tabPageNationalGeneral);
            this.tabControlSiteManager.Controls.Add(this.tabPageProgressive);
            this.tabControlSiteManager.Controls.Add(this.tabPageSafeco);
            this.tabControlSiteManager.Controls.Add(this.tabPageTravelers);
            this.tabControlSiteManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSiteManager.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlSiteManager.HotTrack = true;
            this.tabControlSiteManager.Location = new System.Drawing.Point(3, 16);
            this.tabControlSiteManager.Multiline = true;
            this.tabControlSiteManager.Name = "tabControlSiteManager";
            this.tabControlSiteManager.SelectedIndex = 0;
            this.tabControlSiteManager.Size = new System.Drawing.Size(787, 409);
            this.tabControlSiteManager.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControlSiteManager.TabIndex = 7;
            // 
            // tabPageAAA
            // 
            this.tabPageAAA.Controls.Add(this.chkAAATestEnvironment);
            this.tabPageAAA.Controls.Add(this.lblAAAMsg);
            this.tabPageAAA.Location = new System.Drawing.Point(4, 52);
            this.tabPageAAA.Name = "tabPageAAA";
            this.tabPageAAA.Size = new System.Drawing.Size(779, 353);
            this.tabPageAAA.TabIndex = 41;
            this.tabPageAAA.Text = "AAA";
            this.tabPageAAA.UseVisualStyleBackColor = true;
            // 
            // chkAAATestEnvironment
            // 
            this.chkAAATestEnvironment.AutoSize = true;
            this.chkAAATestEnvironment.Location = new System.Drawing.Point(22, 15);
            this.chkAAATestEnvironment.Name = "chkAAATestEnvironment";
            this.chkAAATestEnvironment.Size = new System.Drawing.Size(189, 23);
            this.chkAAATestEnvironment.TabIndex = 0;
            this.chkAAATestEnvironment.Text = "Use Testing Environment";
            this.chkAAATestEnvironment.UseVisualStyleBackColor = true;
            // 
            // lblAAAMsg
            // 
            this.lblAAAMsg.AutoSize = true;
            this.lblAAAMsg.Location = new System.Drawing.Point(22, 15);
            this.lblAAAMsg.Name = "lblAAAMsg";
            this.lblAAAMsg.Size = new System.Drawing.Size(147, 19);
            this.lblAAAMsg.TabIndex = 26;
            this.lblAAAMsg.Text = "No defaults available";
            this.lblAAAMsg.Visible = false;
            // 
            // tabPageAllstate
            // 
            this.tabPageAllstate.Controls.Add(this.lblAllstateAutoMFADeliveryMethod);
            this.tabPageAllstate.Controls.Add(this.cboAllstateAutoMFADeliveryMethod);
            this.tabPageAllstate.Controls.Add(this.chkAllStateSelectExistingCustomer);
            this.tabPageAllstate.Location = new System.Drawing.Point(4, 52);
            this.tabPageAllstate.Name = "tabPageAllstate";
            this.tabPageAllstate.Size = new System.Drawing.Size(779, 353);
            this.tabPageAllstate.TabIndex = 41;
            this.tabPageAllstate.Text = "Allstate";
            this.tabPageAllstate.UseVisualStyleBackColor = true;
            // 
            // lblAllstateAutoMFADeliveryMethod
            // 
            this.lblAllstateAutoMFADeliveryMethod.AutoSize = true;
            this.lblAllstateAutoMFADeliveryMethod.Location = new System.Drawing.Point(20, 45);
            this.lblAllstateAutoMFADeliveryMethod.Name = "lblAllstateAutoMFADeliveryMethod";
            this.lblAllstateAutoMFADeliveryMethod.Size = new System.Drawing.Size(349, 19);
            this.lblAllstateAutoMFADeliveryMethod.TabIndex = 33;
            this.lblAllstateAutoMFADeliveryMethod.Text = "Preferred Delivery Method for Authentication Codes:";
            // 
            // cboAllstateAutoMFADeliveryMethod
            // 
            this.cboAllstateAutoMFADeliveryMethod.FormattingEnabled = true;
            this.cboAllstateAutoMFADeliveryMethod.Items.AddRange(new object[] {
            "",
            "Text Message",
            "Email"});
            this.cboAllstateAutoMFADeliveryMethod.Location = new System.Drawing.Point(410, 42);
            this.cboAllstateAutoMFADeliveryMethod.Name = "cboAllstateAutoMFADeliveryMethod";
            this.cboAllstateAutoMFADeliveryMethod.Size = new System.Drawing.Size(151, 27);
            this.cboAllstateAutoMFADeliveryMethod.TabIndex = 34;
            // 
            // chkAllStateSelectExistingCustomer
            // 
            this.chkAllStateSelectExistingCustomer.AutoSize = true;
            this.chkAllStateSelectExistingCustomer.Location = new System.Drawing.Point(22, 15);
            this.chkAllStateSelectExistingCustomer.Name = "chkAllStateSelectExistingCustomer";
            this.chkAllStateSelectExistingCustomer.Size = new System.Drawing.Size(528, 23);
            this.chkAllStateSelectExistingCustomer.TabIndex = 206;
            this.chkAllStateSelectExistingCustomer.Text = "Select Existing Customer if Available (May Override the Client's Contact Info)";
            this.chkAllStateSelectExistingCustomer.UseVisualStyleBackColor = true;
            // 
            // tabPageAutoOwners
            // 
            this.tabPageAutoOwners.Controls.Add(this.lblAutoOwnersCompanyName);
            this.tabPageAutoOwners.Controls.Add(this.cboAutoOwnersCompanyName);
            this.tabPageAutoOwners.Controls.Add(this.cboAutoOwnersDiminishingDeductible);
            this.tabPageAutoOwners.Controls.Add(this.lblAutoOwnersDiminishingDeductible);
            this.tabPageAutoOwners.Controls.Add(this.txtAgent);
            this.tabPageAutoOwners.Controls.Add(this.lblAgent);
            this.tabPageAutoOwners.Controls.Add(this.cboAutoOwnersPhysicalDamagePlus);
            this.tabPageAutoOwners.Controls.Add(this.lblAutoOwnersPhysicalDamagePlus);
            this.tabPageAutoOwners.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabPageAutoOwners.Location = new System.Drawing.Point(4, 52);
            this.tabPageAutoOwners.Name = "tabPageAutoOwners";
            this.tabPageAutoOwners.Size = new System.Drawing.Size(779, 353);
            this.tabPageAutoOwners.TabIndex = 27;
            this.tabPageAutoOwners.Text = "Auto Owners";
            this.tabPageAutoOwners.UseVisualStyleBackColor = true;
            // 
            // lblAutoOwnersCompanyName
            // 
            this.lblAutoOwnersCompanyName.AutoSize = true;
            this.lblAutoOwnersCompanyName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoOwnersCompanyName.Location = new System.Drawing.Point(110, 119);
            this.lblAutoOwnersCompanyName.Name = "lblAutoOwnersCompanyName";
            this.lblAutoOwnersCompanyName.Size = new System.Drawing.Size(111, 19);
            this.lblAutoOwnersCompanyName.TabIndex = 8;
            this.lblAutoOwnersCompanyName.Text = "Company Name";
            // 
            // cboAutoOwnersCompanyName
            // 
            this.cboAutoOwnersCompanyName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAutoOwnersCompanyName.FormattingEnabled = true;
            this.cboAutoOwnersCompanyName.Items.AddRange(new object[] {
            "",
            "Southern-Owners Insurance Company",
            "Owners Insurance Company",
            "Auto-Owners Insurance Company"});
            this.cboAutoOwnersCompanyName.Location = new System.Drawing.Point(227, 116);
            this.cboAutoOwnersCompanyName.Name = "cboAutoOwnersCompanyName";
            this.cboAutoOwnersCompanyName.Size = new System.Drawing.Size(294, 27);
            this.cboAutoOwnersCompanyName.TabIndex = 7;
            // 
            // cboAutoOwnersDiminishingDeductible
            // 
            this.cboAutoOwnersDiminishingDeductible.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAutoOwnersDiminishingDeductible.FormattingEnabled = true;
            this.cboAutoOwnersDiminishingDeductible.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAutoOwnersDiminishingDeductible.Location = new System.Drawing.Point(227, 82);
            this.cboAutoOwnersDiminishingDeductible.Name = "cboAutoOwnersDiminishingDeductible";
            this.cboAutoOwnersDiminishingDeductible.Size = new System.Drawing.Size(121, 27);
            this.cboAutoOwnersDiminishingDeductible.TabIndex = 6;
            // 
            // lblAutoOwnersDiminishingDeductible
            // 
            this.lblAutoOwnersDiminishingDeductible.AutoSize = true;
            this.lblAutoOwnersDiminishingDeductible.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoOwnersDiminishingDeductible.Location = new System.Drawing.Point(65, 85);
            this.lblAutoOwnersDiminishingDeductible.Name = "lblAutoOwnersDiminishingDeductible";
            this.lblAutoOwnersDiminishingDeductible.Size = new System.Drawing.Size(156, 19);
            this.lblAutoOwnersDiminishingDeductible.TabIndex = 5;
            this.lblAutoOwnersDiminishingDeductible.Text = "Diminshing Deductible";
            // 
            // txtAgent
            // 
            this.txtAgent.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAgent.Location = new System.Drawing.Point(227, 50);
            this.txtAgent.Name = "txtAgent";
            this.txtAgent.Size = new System.Drawing.Size(295, 27);
            this.txtAgent.TabIndex = 4;
            // 
            // lblAgent
            // 
            this.lblAgent.AutoSize = true;
            this.lblAgent.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgent.Location = new System.Drawing.Point(174, 53);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Size = new System.Drawing.Size(47, 19);
            this.lblAgent.TabIndex = 3;
            this.lblAgent.Text = "Agent";
            // 
            // cboAutoOwnersPhysicalDamagePlus
            // 
            this.cboAutoOwnersPhysicalDamagePlus.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAutoOwnersPhysicalDamagePlus.FormattingEnabled = true;
            this.cboAutoOwnersPhysicalDamagePlus.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAutoOwnersPhysicalDamagePlus.Location = new System.Drawing.Point(227, 16);
            this.cboAutoOwnersPhysicalDamagePlus.Name = "cboAutoOwnersPhysicalDamagePlus";
            this.cboAutoOwnersPhysicalDamagePlus.Size = new System.Drawing.Size(121, 27);
            this.cboAutoOwnersPhysicalDamagePlus.TabIndex = 1;
            // 
            // lblAutoOwnersPhysicalDamagePlus
            // 
            this.lblAutoOwnersPhysicalDamagePlus.AutoSize = true;
            this.lblAutoOwnersPhysicalDamagePlus.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoOwnersPhysicalDamagePlus.Location = new System.Drawing.Point(19, 19);
            this.lblAutoOwnersPhysicalDamagePlus.Name = "lblAutoOwnersPhysicalDamagePlus";
            this.lblAutoOwnersPhysicalDamagePlus.Size = new System.Drawing.Size(202, 19);
            this.lblAutoOwnersPhysicalDamagePlus.TabIndex = 0;
            this.lblAutoOwnersPhysicalDamagePlus.Text = "Include Physical Damage Plus";
            // 
            // tabPageBristolWest
            // 
            this.tabPageBristolWest.Controls.Add(this.lblBristolWestMFADeliveryMethod);
            this.tabPageBristolWest.Controls.Add(this.cboBristolWestMFADeliveryMethod);
            this.tabPageBristolWest.Location = new System.Drawing.Point(4, 52);
            this.tabPageBristolWest.Name = "tabPageBristolWest";
            this.tabPageBristolWest.Size = new System.Drawing.Size(779, 353);
            this.tabPageBristolWest.TabIndex = 27;
            this.tabPageBristolWest.Text = "Bristol West";
            this.tabPageBristolWest.UseVisualStyleBackColor = true;
            // 
            // lblBristolWestMFADeliveryMethod
            // 
            this.lblBristolWestMFADeliveryMethod.AutoSize = true;
            this.lblBristolWestMFADeliveryMethod.Location = new System.Drawing.Point(15, 19);
            this.lblBristolWestMFADeliveryMethod.Name = "lblBristolWestMFADeliveryMethod";
            this.lblBristolWestMFADeliveryMethod.Size = new System.Drawing.Size(349, 19);
            this.lblBristolWestMFADeliveryMethod.TabIndex = 25;
            this.lblBristolWestMFADeliveryMethod.Text = "Preferred Delivery Method for Authentication Codes:";
            // 
            // cboBristolWestMFADeliveryMethod
            // 
            this.cboBristolWestMFADeliveryMethod.FormattingEnabled = true;
            this.cboBristolWestMFADeliveryMethod.Items.AddRange(new object[] {
            "",
            "Text Message",
            "Email"});
            this.cboBristolWestMFADeliveryMethod.Location = new System.Drawing.Point(400, 15);
            this.cboBristolWestMFADeliveryMethod.Name = "cboBristolWestMFADeliveryMethod";
            this.cboBristolWestMFADeliveryMethod.Size = new System.Drawing.Size(151, 27);
            this.cboBristolWestMFADeliveryMethod.TabIndex = 26;
            // 
            // tabPageDairyland
            // 
            this.tabPageDairyland.Controls.Add(this.btnDairylandProducerLicenseNumberClear);
            this.tabPageDairyland.Controls.Add(this.txtDairylandProducerLicenseNumber);
            this.tabPageDairyland.Controls.Add(this.txtDairylandProducer);
            this.tabPageDairyland.Controls.Add(this.lblDairylandProducerLicenseNumber);
            this.tabPageDairyland.Controls.Add(this.lblTypTapAgentInstructions);
            this.tabPageDairyland.Controls.Add(this.btnDairylandProducerClear);
            this.tabPageDairyland.Controls.Add(this.lblDairylandProducer);
            this.tabPageDairyland.Controls.Add(this.cboDairylandMFADeliveryMethod);
            this.tabPageDairyland.Controls.Add(this.lblDairylandMFADeliveryMethod);
            this.tabPageDairyland.Location = new System.Drawing.Point(4, 52);
            this.tabPageDairyland.Name = "tabPageDairyland";
            this.tabPageDairyland.Size = new System.Drawing.Size(779, 353);
            this.tabPageDairyland.TabIndex = 39;
            this.tabPageDairyland.Text = "Dairyland";
            this.tabPageDairyland.UseVisualStyleBackColor = true;
            // 
            // btnDairylandProducerLicenseNumberClear
            // 
            this.btnDairylandProducerLicenseNumberClear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDairylandProducerLicenseNumberClear.Location = new System.Drawing.Point(554, 49);
            this.btnDairylandProducerLicenseNumberClear.Name = "btnDairylandProducerLicenseNumberClear";
            this.btnDairylandProducerLicenseNumberClear.Size = new System.Drawing.Size(104, 28);
            this.btnDairylandProducerLicenseNumberClear.TabIndex = 227;
            this.btnDairylandProducerLicenseNumberClear.Text = "Clear";
            this.btnDairylandProducerLicenseNumberClear.UseVisualStyleBackColor = true;
            this.btnDairylandProducerLicenseNumberClear.Click += new System.EventHandler(this.btnDairylandProducerLicenseNumberClear_Click);
            // 
            // txtDairylandProducerLicenseNumber
            // 
            this.txtDairylandProducerLicenseNumber.Enabled = false;
            this.txtDairylandProducerLicenseNumber.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDairylandProducerLicenseNumber.Location = new System.Drawing.Point(193, 49);
            this.txtDairylandProducerLicenseNumber.Name = "txtDairylandProducerLicenseNumber";
            this.txtDairylandProducerLicenseNumber.ReadOnly = true;
            this.txtDairylandProducerLicenseNumber.Size = new System.Drawing.Size(355, 27);
            this.txtDairylandProducerLicenseNumber.TabIndex = 226;
            // 
            // txtDairylandProducer
            // 
            this.txtDairylandProducer.Enabled = false;
            this.txtDairylandProducer.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDairylandProducer.Location = new System.Drawing.Point(193, 16);
            this.txtDairylandProducer.Name = "txtDairylandProducer";
            this.txtDairylandProducer.ReadOnly = true;
            this.txtDairylandProducer.Size = new System.Drawing.Size(355, 27);
            this.txtDairylandProducer.TabIndex = 222;
            // 
            // lblDairylandProducerLicenseNumber
            // 
            this.lblDairylandProducerLicenseNumber.AutoSize = true;
            this.lblDairylandProducerLicenseNumber.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDairylandProducerLicenseNumber.Location = new System.Drawing.Point(13, 54);
            this.lblDairylandProducerLicenseNumber.Name = "lblDairylandProducerLicenseNumber";
            this.lblDairylandProducerLicenseNumber.Size = new System.Drawing.Size(174, 19);
            this.lblDairylandProducerLicenseNumber.TabIndex = 225;
            this.lblDairylandProducerLicenseNumber.Text = "Producer License Number";
            // 
            // lblTypTapAgentInstructions
            // 
            this.lblTypTapAgentInstructions.AutoSize = true;
            this.lblTypTapAgentInstructions.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypTapAgentInstructions.Location = new System.Drawing.Point(13, 89);
            this.lblTypTapAgentInstructions.Name = "lblTypTapAgentInstructions";
            this.lblTypTapAgentInstructions.Size = new System.Drawing.Size(592, 114);
            this.lblTypTapAgentInstructions.TabIndex = 224;
            this.lblTypTapAgentInstructions.Text = resources.GetString("lblTypTapAgentInstructions.Text");
            // 
            // btnDairylandProducerClear
            // 
            this.btnDairylandProducerClear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDairylandProducerClear.Location = new System.Drawing.Point(554, 15);
            this.btnDairylandProducerClear.Name = "btnDairylandProducerClear";
            this.btnDairylandProducerClear.Size = new System.Drawing.Size(104, 28);
            this.btnDairylandProducerClear.TabIndex = 223;
            this.btnDairylandProducerClear.Text = "Clear";
            this.btnDairylandProducerClear.UseVisualStyleBackColor = true;
            this.btnDairylandProducerClear.Click += new System.EventHandler(this.btnDairylandProducerClear_Click);
            // 
            // lblDairylandProducer
            // 
            this.lblDairylandProducer.AutoSize = true;
            this.lblDairylandProducer.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDairylandProducer.Location = new System.Drawing.Point(79, 19);
            this.lblDairylandProducer.Name = "lblDairylandProducer";
            this.lblDairylandProducer.Size = new System.Drawing.Size(108, 19);
            this.lblDairylandProducer.TabIndex = 6;
            this.lblDairylandProducer.Text = "Producer Name";
            // 
            // cboDairylandMFADeliveryMethod
            // 
            this.cboDairylandMFADeliveryMethod.FormattingEnabled = true;
            this.cboDairylandMFADeliveryMethod.Items.AddRange(new object[] {
            "",
            "Text Message",
            "Email"});
            this.cboDairylandMFADeliveryMethod.Location = new System.Drawing.Point(370, 215);
            this.cboDairylandMFADeliveryMethod.Name = "cboDairylandMFADeliveryMethod";
            this.cboDairylandMFADeliveryMethod.Size = new System.Drawing.Size(151, 27);
            this.cboDairylandMFADeliveryMethod.TabIndex = 34;
            // 
            // lblDairylandMFADeliveryMethod
            // 
            this.lblDairylandMFADeliveryMethod.AutoSize = true;
            this.lblDairylandMFADeliveryMethod.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblDairylandMFADeliveryMethod.Location = new System.Drawing.Point(13, 217);
            this.lblDairylandMFADeliveryMethod.Name = "lblDairylandMFADeliveryMethod";
            this.lblDairylandMFADeliveryMethod.Size = new System.Drawing.Size(349, 19);
            this.lblDairylandMFADeliveryMethod.TabIndex = 33;
            this.lblDairylandMFADeliveryMethod.Text = "Preferred Delivery Method for Authentication Codes:";
            // 
            // tabPageFenixGeneral
            // 
            this.tabPageFenixGeneral.Controls.Add(this.lblFenixGeneralAdditionalQuotes);
            this.tabPageFenixGeneral.Controls.Add(this.chkFenixGeneralAdditionalQuotes);
            this.tabPageFenixGeneral.Location = new System.Drawing.Point(4, 52);
            this.tabPageFenixGeneral.Name = "tabPageFenixGeneral";
            this.tabPageFenixGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFenixGeneral.Size = new System.Drawing.Size(779, 353);
            this.tabPageFenixGeneral.TabIndex = 42;
            this.tabPageFenixGeneral.Text = "Fenix General";
            this.tabPageFenixGeneral.UseVisualStyleBackColor = true;
            // 
            // lblFenixGeneralAdditionalQuotes
            // 
            this.lblFenixGeneralAdditionalQuotes.AutoSize = true;
            this.lblFenixGeneralAdditionalQuotes.Location = new System.Drawing.Point(18, 14);
            this.lblFenixGeneralAdditionalQuotes.Name = "lblFenixGeneralAdditionalQuotes";
            this.lblFenixGeneralAdditionalQuotes.Size = new System.Drawing.Size(460, 19);
            this.lblFenixGeneralAdditionalQuotes.TabIndex = 1;
            this.lblFenixGeneralAdditionalQuotes.Text = "By default Fenix General returns quotes for additional payment plans.";
            // 
            // chkFenixGeneralAdditionalQuotes
            // 
            this.chkFenixGeneralAdditionalQuotes.AutoSize = true;
            this.chkFenixGeneralAdditionalQuotes.Location = new System.Drawing.Point(16, 36);
            this.chkFenixGeneralAdditionalQuotes.Name = "chkFenixGeneralAdditionalQuotes";
            this.chkFenixGeneralAdditionalQuotes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkFenixGeneralAdditionalQuotes.Size = new System.Drawing.Size(219, 23);
            this.chkFenixGeneralAdditionalQuotes.TabIndex = 0;
            this.chkFenixGeneralAdditionalQuotes.Text = "?Return requested quote only";
            this.chkFenixGeneralAdditionalQuotes.UseVisualStyleBackColor = true;
            // 
            // tabPageInfinity
            // 
            this.tabPageInfinity.Controls.Add(this.cboKemperMFADeliveryMethod);
            this.tabPageInfinity.Controls.Add(this.lblKemperMFADeliveryMethod);
            this.tabPageInfinity.Controls.Add(this.cboKemperRSVP);
            this.tabPageInfinity.Controls.Add(this.cboKemperESignature);
            this.tabPageInfinity.Controls.Add(this.lblKemperRSVP);
            this.tabPageInfinity.Controls.Add(this.lblKemperESignature);
            this.tabPageInfinity.Controls.Add(this.cboKemperQuoteRate);
            this.tabPageInfinity.Controls.Add(this.lblKemperQuoteRate);
            this.tabPageInfinity.Controls.Add(this.txtKemperAgent);
            this.tabPageInfinity.Controls.Add(this.lblKemperAgent);
            this.tabPageInfinity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabPageInfinity.Location = new System.Drawing.Point(4, 52);
            this.tabPageInfinity.Name = "tabPageInfinity";
            this.tabPageInfinity.Size = new System.Drawing.Size(779, 353);
            this.tabPageInfinity.TabIndex = 31;
            this.tabPageInfinity.Text = "Kemper";
            this.tabPageInfinity.UseVisualStyleBackColor = true;
            // 
            // cboKemperMFADeliveryMethod
            // 
            this.cboKemperMFADeliveryMethod.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboKemperMFADeliveryMethod.FormattingEnabled = true;
            this.cboKemperMFADeliveryMethod.Items.AddRange(new object[] {
            "",
            "Text Message",
            "Email"});
            this.cboKemperMFADeliveryMethod.Location = new System.Drawing.Point(370, 146);
            this.cboKemperMFADeliveryMethod.Name = "cboKemperMFADeliveryMethod";
            this.cboKemperMFADeliveryMethod.Size = new System.Drawing.Size(231, 27);
            this.cboKemperMFADeliveryMethod.TabIndex = 28;
            // 
            // lblKemperMFADeliveryMethod
            // 
            this.lblKemperMFADeliveryMethod.AutoSize = true;
            this.lblKemperMFADeliveryMethod.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemperMFADeliveryMethod.Location = new System.Drawing.Point(15, 150);
            this.lblKemperMFADeliveryMethod.Name = "lblKemperMFADeliveryMethod";
            this.lblKemperMFADeliveryMethod.Size = new System.Drawing.Size(349, 19);
            this.lblKemperMFADeliveryMethod.TabIndex = 27;
            this.lblKemperMFADeliveryMethod.Text = "Preferred Delivery Method for Authentication Codes:";
            // 
            // cboKemperRSVP
            // 
            this.cboKemperRSVP.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboKemperRSVP.FormattingEnabled = true;
            this.cboKemperRSVP.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cboKemperRSVP.Location = new System.Drawing.Point(228, 115);
            this.cboKemperRSVP.Name = "cboKemperRSVP";
            this.cboKemperRSVP.Size = new System.Drawing.Size(121, 27);
            this.cboKemperRSVP.TabIndex = 11;
            // 
            // cboKemperESignature
            // 
            this.cboKemperESignature.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboKemperESignature.FormattingEnabled = true;
            this.cboKemperESignature.Items.AddRange(new object[] {
            "",
            "Yes - In Office",
            "Yes - Via Email",
            "No"});
            this.cboKemperESignature.Location = new System.Drawing.Point(228, 82);
            this.cboKemperESignature.Name = "cboKemperESignature";
            this.cboKemperESignature.Size = new System.Drawing.Size(195, 27);
            this.cboKemperESignature.TabIndex = 9;
            // 
            // lblKemperRSVP
            // 
            this.lblKemperRSVP.AutoSize = true;
            this.lblKemperRSVP.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemperRSVP.Location = new System.Drawing.Point(119, 118);
            this.lblKemperRSVP.Name = "lblKemperRSVP";
            this.lblKemperRSVP.Size = new System.Drawing.Size(103, 19);
            this.lblKemperRSVP.TabIndex = 8;
            this.lblKemperRSVP.Text = "RSVP Discount";
            // 
            // lblKemperESignature
            // 
            this.lblKemperESignature.AutoSize = true;
            this.lblKemperESignature.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemperESignature.Location = new System.Drawing.Point(139, 85);
            this.lblKemperESignature.Name = "lblKemperESignature";
            this.lblKemperESignature.Size = new System.Drawing.Size(83, 19);
            this.lblKemperESignature.TabIndex = 6;
            this.lblKemperESignature.Text = "E-Signature";
            // 
            // cboKemperQuoteRate
            // 
            this.cboKemperQuoteRate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboKemperQuoteRate.FormattingEnabled = true;
            this.cboKemperQuoteRate.Items.AddRange(new object[] {
            "",
            "Economy",
            "Standard",
            "Deluxe"});
            this.cboKemperQuoteRate.Location = new System.Drawing.Point(228, 49);
            this.cboKemperQuoteRate.Name = "cboKemperQuoteRate";
            this.cboKemperQuoteRate.Size = new System.Drawing.Size(195, 27);
            this.cboKemperQuoteRate.TabIndex = 5;
            // 
            // lblKemperQuoteRate
            // 
            this.lblKemperQuoteRate.AutoSize = true;
            this.lblKemperQuoteRate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemperQuoteRate.Location = new System.Drawing.Point(101, 52);
            this.lblKemperQuoteRate.Name = "lblKemperQuoteRate";
            this.lblKemperQuoteRate.Size = new System.Drawing.Size(121, 19);
            this.lblKemperQuoteRate.TabIndex = 4;
            this.lblKemperQuoteRate.Text = "Quote Rate Level";
            // 
            // txtKemperAgent
            // 
            this.txtKemperAgent.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKemperAgent.Location = new System.Drawing.Point(228, 16);
            this.txtKemperAgent.Name = "txtKemperAgent";
            this.txtKemperAgent.Size = new System.Drawing.Size(241, 27);
            this.txtKemperAgent.TabIndex = 2;
            // 
            // lblKemperAgent
            // 
            this.lblKemperAgent.AutoSize = true;
            this.lblKemperAgent.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemperAgent.Location = new System.Drawing.Point(15, 19);
            this.lblKemperAgent.Name = "lblKemperAgent";
            this.lblKemperAgent.Size = new System.Drawing.Size(207, 19);
            this.lblKemperAgent.TabIndex = 1;
            this.lblKemperAgent.Text = "Easy Street Participant (Agent)";
            // 
            // tabPageMercury
            // 
            this.tabPageMercury.Controls.Add(this.lblAgencyMsg);
            this.tabPageMercury.Controls.Add(this.txtMercuryAgency);
            this.tabPageMercury.Controls.Add(this.lblMercuryAgency);
            this.tabPageMercury.Controls.Add(this.cboMercuryPIPClaims);
            this.tabPageMercury.Controls.Add(this.cboMercuryLicenseType);
            this.tabPageMercury.Controls.Add(this.lblMercuryPIPClaims);
            this.tabPageMercury.Controls.Add(this.lblMercuryLicenseType);
            this.tabPageMercury.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabPageMercury.Location = new System.Drawing.Point(4, 52);
            this.tabPageMercury.Name = "tabPageMercury";
            this.tabPageMercury.Size = new System.Drawing.Size(779, 353);
            this.tabPageMercury.TabIndex = 28;
            this.tabPageMercury.Text = "Mercury";
            this.tabPageMercury.UseVisualStyleBackColor = true;
            // 
            // lblAgencyMsg
            // 
            this.lblAgencyMsg.AutoSize = true;
            this.lblAgencyMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgencyMsg.Location = new System.Drawing.Point(14, 120);
            this.lblAgencyMsg.Name = "lblAgencyMsg";
            this.lblAgencyMsg.Size = new System.Drawing.Size(556, 19);
            this.lblAgencyMsg.TabIndex = 7;
            this.lblAgencyMsg.Text = "Agency must match the agency on Mercury's site and can be selected when quoting.";
            // 
            // txtMercuryAgency
            // 
            this.txtMercuryAgency.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMercuryAgency.Location = new System.Drawing.Point(289, 81);
            this.txtMercuryAgency.Name = "txtMercuryAgency";
            this.txtMercuryAgency.Size = new System.Drawing.Size(352, 27);
            this.txtMercuryAgency.TabIndex = 6;
            // 
            // lblMercuryAgency
            // 
            this.lblMercuryAgency.AutoSize = true;
            this.lblMercuryAgency.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMercuryAgency.Location = new System.Drawing.Point(227, 84);
            this.lblMercuryAgency.Name = "lblMercuryAgency";
            this.lblMercuryAgency.Size = new System.Drawing.Size(56, 19);
            this.lblMercuryAgency.TabIndex = 5;
            this.lblMercuryAgency.Text = "Agency";
            // 
            // cboMercuryPIPClaims
            // 
            this.cboMercuryPIPClaims.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMercuryPIPClaims.FormattingEnabled = true;
            this.cboMercuryPIPClaims.Items.AddRange(new object[] {
            "",
            "0",
            "1",
            "2",
            "3 or more"});
            this.cboMercuryPIPClaims.Location = new System.Drawing.Point(291, 48);
            this.cboMercuryPIPClaims.Name = "cboMercuryPIPClaims";
            this.cboMercuryPIPClaims.Size = new System.Drawing.Size(121, 27);
            this.cboMercuryPIPClaims.TabIndex = 3;
            // 
            // cboMercuryLicenseType
            // 
            this.cboMercuryLicenseType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMercuryLicenseType.FormattingEnabled = true;
            this.cboMercuryLicenseType.Items.AddRange(new object[] {
            "",
            "Foreign Driver",
            "Learner's Permit",
            "License"});
            this.cboMercuryLicenseType.Location = new System.Drawing.Point(291, 15);
            this.cboMercuryLicenseType.Name = "cboMercuryLicenseType";
            this.cboMercuryLicenseType.Size = new System.Drawing.Size(121, 27);
            this.cboMercuryLicenseType.TabIndex = 2;
            // 
            // lblMercuryPIPClaims
            // 
            this.lblMercuryPIPClaims.AutoSize = true;
            this.lblMercuryPIPClaims.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMercuryPIPClaims.Location = new System.Drawing.Point(14, 51);
            this.lblMercuryPIPClaims.Name = "lblMercuryPIPClaims";
            this.lblMercuryPIPClaims.Size = new System.Drawing.Size(271, 19);
            this.lblMercuryPIPClaims.TabIndex = 1;
            this.lblMercuryPIPClaims.Text = "Number of PIP claims in the past 3 years";
            // 
            // lblMercuryLicenseType
            // 
            this.lblMercuryLicenseType.AutoSize = true;
            this.lblMercuryLicenseType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMercuryLicenseType.Location = new System.Drawing.Point(193, 18);
            this.lblMercuryLicenseType.Name = "lblMercuryLicenseType";
            this.lblMercuryLicenseType.Size = new System.Drawing.Size(92, 19);
            this.lblMercuryLicenseType.TabIndex = 0;
            this.lblMercuryLicenseType.Text = "License Type";
            // 
            // tabPageNationalGeneral
            // 
            this.tabPageNationalGeneral.Controls.Add(this.cboAutoNationalGeneralProduct);
            this.tabPageNationalGeneral.Controls.Add(this.lblAutoNationalGeneralProduct);
            this.tabPageNationalGeneral.Controls.Add(this.cboNationalGeneralMFADeliveryMethod);
            this.tabPageNationalGeneral.Controls.Add(this.lblNationalGeneralMFADeliveryMethod);
            this.tabPageNationalGeneral.Controls.Add(this.cboAutoNationalGeneralDiminishingDed);
            this.tabPageNationalGeneral.Controls.Add(this.lblAutoNationalGeneralDiminishingDed);
            this.tabPageNationalGeneral.Controls.Add(this.cboAutoNationalGeneralADD);
            this.tabPageNationalGeneral.Controls.Add(this.lblAutoNationalGeneralADD);
            this.tabPageNationalGeneral.Controls.Add(this.txtAutoNationalGeneralProducer);
            this.tabPageNationalGeneral.Controls.Add(this.lblAutoNationalGeneralProducer);
            this.tabPageNationalGeneral.Location = new System.Drawing.Point(4, 52);
            this.tabPageNationalGeneral.Name = "tabPageNationalGeneral";
            this.tabPageNationalGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNationalGeneral.Size = new System.Drawing.Size(779, 353);
            this.tabPageNationalGeneral.TabIndex = 38;
            this.tabPageNationalGeneral.Text = "National General";
            this.tabPageNationalGeneral.UseVisualStyleBackColor = true;
            // 
            // cboAutoNationalGeneralProduct
            // 
            this.cboAutoNationalGeneralProduct.FormattingEnabled = true;
            this.cboAutoNationalGeneralProduct.Items.AddRange(new object[] {
            "",
            "Personal Auto Advantage",
            "Custom360 Auto 2.0"});
            this.cboAutoNationalGeneralProduct.Location = new System.Drawing.Point(370, 114);
            this.cboAutoNationalGeneralProduct.Name = "cboAutoNationalGeneralProduct";
            this.cboAutoNationalGeneralProduct.Size = new System.Drawing.Size(209, 27);
            this.cboAutoNationalGeneralProduct.TabIndex = 28;
            // 
            // lblAutoNationalGeneralProduct
            // 
            this.lblAutoNationalGeneralProduct.AutoSize = true;
            this.lblAutoNationalGeneralProduct.Location = new System.Drawing.Point(192, 117);
            this.lblAutoNationalGeneralProduct.Name = "lblAutoNationalGeneralProduct";
            this.lblAutoNationalGeneralProduct.Size = new System.Drawing.Size(172, 19);
            this.lblAutoNationalGeneralProduct.TabIndex = 27;
            this.lblAutoNationalGeneralProduct.Text = "Auto Product (In TX Only)";
            // 
            // cboNationalGeneralMFADeliveryMethod
            // 
            this.cboNationalGeneralMFADeliveryMethod.FormattingEnabled = true;
            this.cboNationalGeneralMFADeliveryMethod.Items.AddRange(new object[] {
            "",
            "Text Message",
            "Email"});
            this.cboNationalGeneralMFADeliveryMethod.Location = new System.Drawing.Point(370, 147);
            this.cboNationalGeneralMFADeliveryMethod.Name = "cboNationalGeneralMFADeliveryMethod";
            this.cboNationalGeneralMFADeliveryMethod.Size = new System.Drawing.Size(231, 27);
            this.cboNationalGeneralMFADeliveryMethod.TabIndex = 26;
            // 
            // lblNationalGeneralMFADeliveryMethod
            // 
            this.lblNationalGeneralMFADeliveryMethod.AutoSize = true;
            this.lblNationalGeneralMFADeliveryMethod.Location = new System.Drawing.Point(15, 150);
            this.lblNationalGeneralMFADeliveryMethod.Name = "lblNationalGeneralMFADeliveryMethod";
            this.lblNationalGeneralMFADeliveryMethod.Size = new System.Drawing.Size(349, 19);
            this.lblNationalGeneralMFADeliveryMethod.TabIndex = 25;
            this.lblNationalGeneralMFADeliveryMethod.Text = "Preferred Delivery Method for Authentication Codes:";
            // 
            // cboAutoNationalGeneralDiminishingDed
            // 
            this.cboAutoNationalGeneralDiminishingDed.FormattingEnabled = true;
            this.cboAutoNationalGeneralDiminishingDed.Items.AddRange(new object[] {
            "",
            "No Coverage",
            "Yes"});
            this.cboAutoNationalGeneralDiminishingDed.Location = new System.Drawing.Point(370, 81);
            this.cboAutoNationalGeneralDiminishingDed.Name = "cboAutoNationalGeneralDiminishingDed";
            this.cboAutoNationalGeneralDiminishingDed.Size = new System.Drawing.Size(231, 27);
            this.cboAutoNationalGeneralDiminishingDed.TabIndex = 18;
            // 
            // lblAutoNationalGeneralDiminishingDed
            // 
            this.lblAutoNationalGeneralDiminishingDed.AutoSize = true;
            this.lblAutoNationalGeneralDiminishingDed.Location = new System.Drawing.Point(204, 84);
            this.lblAutoNationalGeneralDiminishingDed.Name = "lblAutoNationalGeneralDiminishingDed";
            this.lblAutoNationalGeneralDiminishingDed.Size = new System.Drawing.Size(160, 19);
            this.lblAutoNationalGeneralDiminishingDed.TabIndex = 17;
            this.lblAutoNationalGeneralDiminishingDed.Text = "Diminishing Deductible";
            // 
            // cboAutoNationalGeneralADD
            // 
            this.cboAutoNationalGeneralADD.FormattingEnabled = true;
            this.cboAutoNationalGeneralADD.Items.AddRange(new object[] {
            "",
            "No Coverage",
            "5K Family Plan",
            "5K Individual"});
            this.cboAutoNationalGeneralADD.Location = new System.Drawing.Point(370, 48);
            this.cboAutoNationalGeneralADD.Name = "cboAutoNationalGeneralADD";
            this.cboAutoNationalGeneralADD.Size = new System.Drawing.Size(231, 27);
            this.cboAutoNationalGeneralADD.TabIndex = 16;
            // 
            // lblAutoNationalGeneralADD
            // 
            this.lblAutoNationalGeneralADD.AutoSize = true;
            this.lblAutoNationalGeneralADD.Location = new System.Drawing.Point(105, 51);
            this.lblAutoNationalGeneralADD.Name = "lblAutoNationalGeneralADD";
            this.lblAutoNationalGeneralADD.Size = new System.Drawing.Size(259, 19);
            this.lblAutoNationalGeneralADD.TabIndex = 14;
            this.lblAutoNationalGeneralADD.Text = "Accidental Death and Dismemberment";
            // 
            // txtAutoNationalGeneralProducer
            // 
            this.txtAutoNationalGeneralProducer.Location = new System.Drawing.Point(370, 15);
            this.txtAutoNationalGeneralProducer.Name = "txtAutoNationalGeneralProducer";
            this.txtAutoNationalGeneralProducer.Size = new System.Drawing.Size(295, 27);
            this.txtAutoNationalGeneralProducer.TabIndex = 12;
            // 
            // lblAutoNationalGeneralProducer
            // 
            this.lblAutoNationalGeneralProducer.AutoSize = true;
            this.lblAutoNationalGeneralProducer.Location = new System.Drawing.Point(236, 18);
            this.lblAutoNationalGeneralProducer.Name = "lblAutoNationalGeneralProducer";
            this.lblAutoNationalGeneralProducer.Size = new System.Drawing.Size(128, 19);
            this.lblAutoNationalGeneralProducer.TabIndex = 11;
            this.lblAutoNationalGeneralProducer.Text = "Producer on Policy";
            // 
            // tabPageProgressive
            // 
            this.tabPageProgressive.Controls.Add(this.label1);
            this.tabPageProgressive.Controls.Add(this.lblAmericanStrategicAutoQuoteMsg);
            this.tabPageProgressive.Controls.Add(this.cboProgressiveAddRecreationalVehicles);
            this.tabPageProgressive.Controls.Add(this.lblProgressiveAddRecreationalVehicles);
            this.tabPageProgressive.Controls.Add(this.cboProgressiveHomeQuote);
            this.tabPageProgressive.Controls.Add(this.lblProgressiveHomeQuote);
            this.tabPageProgressive.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabPageProgressive.Location = new System.Drawing.Point(4, 52);
            this.tabPageProgressive.Name = "tabPageProgressive";
            this.tabPageProgressive.Size = new System.Drawing.Size(779, 353);
            this.tabPageProgressive.TabIndex = 29;
            this.tabPageProgressive.Text = "Progressive";
            this.tabPageProgressive.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(311, 19);
            this.label1.TabIndex = 206;
            this.label1.Text = "Home Information must be filled in BelmeRo";
            // 
            // lblAmericanStrategicAutoQuoteMsg
            // 
            this.lblAmericanStrategicAutoQuoteMsg.AutoSize = true;
            this.lblAmericanStrategicAutoQuoteMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanStrategicAutoQuoteMsg.Location = new System.Drawing.Point(18, 45);
            this.lblAmericanStrategicAutoQuoteMsg.Name = "lblAmericanStrategicAutoQuoteMsg";
            this.lblAmericanStrategicAutoQuoteMsg.Size = new System.Drawing.Size(422, 19);
            this.lblAmericanStrategicAutoQuoteMsg.TabIndex = 205;
            this.lblAmericanStrategicAutoQuoteMsg.Text = "Some login credentials may not have the option to Quote Home";
            // 
            // cboProgressiveAddRecreationalVehicles
            // 
            this.cboProgressiveAddRecreationalVehicles.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProgressiveAddRecreationalVehicles.FormattingEnabled = true;
            this.cboProgressiveAddRecreationalVehicles.Items.AddRange(new object[] {
            "",
            "Yes",
            "Yes Don't Quote Today",
            "Does Not Own Toy"});
            this.cboProgressiveAddRecreationalVehicles.Location = new System.Drawing.Point(240, 92);
            this.cboProgressiveAddRecreationalVehicles.Name = "cboProgressiveAddRecreationalVehicles";
            this.cboProgressiveAddRecreationalVehicles.Size = new System.Drawing.Size(244, 27);
            this.cboProgressiveAddRecreationalVehicles.TabIndex = 10;
            // 
            // lblProgressiveAddRecreationalVehicles
            // 
            this.lblProgressiveAddRecreationalVehicles.AutoSize = true;
            this.lblProgressiveAddRecreationalVehicles.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressiveAddRecreationalVehicles.Location = new System.Drawing.Point(15, 95);
            this.lblProgressiveAddRecreationalVehicles.Name = "lblProgressiveAddRecreationalVehicles";
            this.lblProgressiveAddRecreationalVehicles.Size = new System.Drawing.Size(219, 19);
            this.lblProgressiveAddRecreationalVehicles.TabIndex = 9;
            this.lblProgressiveAddRecreationalVehicles.Text = "Additional Recreational Vehicles";
            // 
            // cboProgressiveHomeQuote
            // 
            this.cboProgressiveHomeQuote.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProgressiveHomeQuote.FormattingEnabled = true;
            this.cboProgressiveHomeQuote.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboProgressiveHomeQuote.Location = new System.Drawing.Point(240, 15);
            this.cboProgressiveHomeQuote.Name = "cboProgressiveHomeQuote";
            this.cboProgressiveHomeQuote.Size = new System.Drawing.Size(121, 27);
            this.cboProgressiveHomeQuote.TabIndex = 8;
            // 
            // lblProgressiveHomeQuote
            // 
            this.lblProgressiveHomeQuote.AutoSize = true;
            this.lblProgressiveHomeQuote.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressiveHomeQuote.Location = new System.Drawing.Point(18, 18);
            this.lblProgressiveHomeQuote.Name = "lblProgressiveHomeQuote";
            this.lblProgressiveHomeQuote.Size = new System.Drawing.Size(216, 19);
            this.lblProgressiveHomeQuote.TabIndex = 7;
            this.lblProgressiveHomeQuote.Text = "Quote Homeowners through ASI";
            // 
            // tabPageSafeco
            // 
            this.tabPageSafeco.Controls.Add(this.cboSafecoMFADeliveryMethod);
            this.tabPageSafeco.Controls.Add(this.lblSafecoMFADeliveryMethod);
            this.tabPageSafeco.Controls.Add(this.lblSafecoMFAMsg);
            this.tabPageSafeco.Controls.Add(this.lblSafecoPackageMsg);
            this.tabPageSafeco.Controls.Add(this.lblSafecoAgentMsg);
            this.tabPageSafeco.Controls.Add(this.cboSafecoEnvironment);
            this.tabPageSafeco.Controls.Add(this.lblSafecoEnvironment);
            this.tabPageSafeco.Controls.Add(this.lblSafecoServiceMsgFL);
            this.tabPageSafeco.Controls.Add(this.cboSafecoPackage);
            this.tabPageSafeco.Controls.Add(this.lblSafecoPackage);
            this.tabPageSafeco.Controls.Add(this.txtSafecoAgency);
            this.tabPageSafeco.Controls.Add(this.txtSafecoAgencyStat);
            this.tabPageSafeco.Controls.Add(this.lblSafecoAgency);
            this.tabPageSafeco.Controls.Add(this.chkSafecoUseWebSite);
            this.tabPageSafeco.Controls.Add(this.lblSafecoWebServiceMsg);
            this.tabPageSafeco.Controls.Add(this.lblSafecoAgencyStat);
            this.tabPageSafeco.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabPageSafeco.Location = new System.Drawing.Point(4, 52);
            this.tabPageSafeco.Name = "tabPageSafeco";
            this.tabPageSafeco.Size = new System.Drawing.Size(779, 353);
            this.tabPageSafeco.TabIndex = 32;
            this.tabPageSafeco.Text = "Safeco";
            this.tabPageSafeco.UseVisualStyleBackColor = true;
            // 
            // cboSafecoMFADeliveryMethod
            // 
            this.cboSafecoMFADeliveryMethod.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSafecoMFADeliveryMethod.FormattingEnabled = true;
            this.cboSafecoMFADeliveryMethod.Items.AddRange(new object[] {
            "",
            "Text Message",
            "Email"});
            this.cboSafecoMFADeliveryMethod.Location = new System.Drawing.Point(402, 291);
            this.cboSafecoMFADeliveryMethod.Name = "cboSafecoMFADeliveryMethod";
            this.cboSafecoMFADeliveryMethod.Size = new System.Drawing.Size(151, 27);
            this.cboSafecoMFADeliveryMethod.TabIndex = 31;
            // 
            // lblSafecoMFADeliveryMethod
            // 
            this.lblSafecoMFADeliveryMethod.AutoSize = true;
            this.lblSafecoMFADeliveryMethod.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblSafecoMFADeliveryMethod.Location = new System.Drawing.Point(20, 293);
            this.lblSafecoMFADeliveryMethod.Name = "lblSafecoMFADeliveryMethod";
            this.lblSafecoMFADeliveryMethod.Size = new System.Drawing.Size(349, 19);
            this.lblSafecoMFADeliveryMethod.TabIndex = 30;
            this.lblSafecoMFADeliveryMethod.Text = "Preferred Delivery Method for Authentication Codes:";
            // 
            // lblSafecoMFAMsg
            // 
            this.lblSafecoMFAMsg.AutoSize = true;
            this.lblSafecoMFAMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafecoMFAMsg.Location = new System.Drawing.Point(17, 189);
            this.lblSafecoMFAMsg.Name = "lblSafecoMFAMsg";
            this.lblSafecoMFAMsg.Size = new System.Drawing.Size(626, 38);
            this.lblSafecoMFAMsg.TabIndex = 17;
            this.lblSafecoMFAMsg.Text = "NOTE: Safeco added Multi-factor authentication and their site cannot be quoted in HandsFREE. \r\nSite will only be used with Execute (Non-HandsFREE)";
            // 
            // lblSafecoPackageMsg
            // 
            this.lblSafecoPackageMsg.AutoSize = true;
            this.lblSafecoPackageMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafecoPackageMsg.Location = new System.Drawing.Point(17, 132);
            this.lblSafecoPackageMsg.Name = "lblSafecoPackageMsg";
            this.lblSafecoPackageMsg.Size = new System.Drawing.Size(369, 19);
            this.lblSafecoPackageMsg.TabIndex = 16;
            this.lblSafecoPackageMsg.Text = "Note: Not all Coverage Levels are available in all states.";
            // 
            // lblSafecoAgentMsg
            // 
            this.lblSafecoAgentMsg.AutoSize = true;
            this.lblSafecoAgentMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafecoAgentMsg.Location = new System.Drawing.Point(144, 79);
            this.lblSafecoAgentMsg.Name = "lblSafecoAgentMsg";
            this.lblSafecoAgentMsg.Size = new System.Drawing.Size(373, 19);
            this.lblSafecoAgentMsg.TabIndex = 15;
            this.lblSafecoAgentMsg.Text = "Note: Agent number is maintained in Site Manager now.";
            // 
            // cboSafecoEnvironment
            // 
            this.cboSafecoEnvironment.Enabled = false;
            this.cboSafecoEnvironment.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSafecoEnvironment.FormattingEnabled = true;
            this.cboSafecoEnvironment.Items.AddRange(new object[] {
            "",
            "Test",
            "Production"});
            this.cboSafecoEnvironment.Location = new System.Drawing.Point(402, 258);
            this.cboSafecoEnvironment.Name = "cboSafecoEnvironment";
            this.cboSafecoEnvironment.Size = new System.Drawing.Size(100, 27);
            this.cboSafecoEnvironment.TabIndex = 13;
            this.cboSafecoEnvironment.Visible = false;
            // 
            // lblSafecoEnvironment
            // 
            this.lblSafecoEnvironment.AutoSize = true;
            this.lblSafecoEnvironment.Enabled = false;
            this.lblSafecoEnvironment.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafecoEnvironment.Location = new System.Drawing.Point(262, 261);
            this.lblSafecoEnvironment.Name = "lblSafecoEnvironment";
            this.lblSafecoEnvironment.Size = new System.Drawing.Size(134, 19);
            this.lblSafecoEnvironment.TabIndex = 14;
            this.lblSafecoEnvironment.Text = "Environment to use";
            this.lblSafecoEnvironment.Visible = false;
            // 
            // lblSafecoServiceMsgFL
            // 
            this.lblSafecoServiceMsgFL.AutoSize = true;
            this.lblSafecoServiceMsgFL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafecoServiceMsgFL.Location = new System.Drawing.Point(17, 170);
            this.lblSafecoServiceMsgFL.Name = "lblSafecoServiceMsgFL";
            this.lblSafecoServiceMsgFL.Size = new System.Drawing.Size(447, 19);
            this.lblSafecoServiceMsgFL.TabIndex = 12;
            this.lblSafecoServiceMsgFL.Text = "For FL and SC only, the Web site can be used instead of VIP Quoting.";
            // 
            // cboSafecoPackage
            // 
            this.cboSafecoPackage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSafecoPackage.FormattingEnabled = true;
            this.cboSafecoPackage.Items.AddRange(new object[] {
            "",
            "Essential",
            "Enhanced",
            "Superior",
            "Ultra",
            "Premier"});
            this.cboSafecoPackage.Location = new System.Drawing.Point(402, 105);
            this.cboSafecoPackage.Name = "cboSafecoPackage";
            this.cboSafecoPackage.Size = new System.Drawing.Size(100, 27);
            this.cboSafecoPackage.TabIndex = 3;
            // 
            // lblSafecoPackage
            // 
            this.lblSafecoPackage.AutoSize = true;
            this.lblSafecoPackage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafecoPackage.Location = new System.Drawing.Point(288, 108);
            this.lblSafecoPackage.Name = "lblSafecoPackage";
            this.lblSafecoPackage.Size = new System.Drawing.Size(108, 19);
            this.lblSafecoPackage.TabIndex = 10;
            this.lblSafecoPackage.Text = "Coverage Level";
            // 
            // txtSafecoAgency
            // 
            this.txtSafecoAgency.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSafecoAgency.Location = new System.Drawing.Point(402, 16);
            this.txtSafecoAgency.Name = "txtSafecoAgency";
            this.txtSafecoAgency.Size = new System.Drawing.Size(100, 27);
            this.txtSafecoAgency.TabIndex = 0;
            // 
            // txtSafecoAgencyStat
            // 
            this.txtSafecoAgencyStat.Enabled = false;
            this.txtSafecoAgencyStat.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSafecoAgencyStat.Location = new System.Drawing.Point(402, 49);
            this.txtSafecoAgencyStat.Name = "txtSafecoAgencyStat";
            this.txtSafecoAgencyStat.Size = new System.Drawing.Size(100, 27);
            this.txtSafecoAgencyStat.TabIndex = 1;
            // 
            // lblSafecoAgency
            // 
            this.lblSafecoAgency.AutoSize = true;
            this.lblSafecoAgency.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafecoAgency.Location = new System.Drawing.Point(272, 19);
            this.lblSafecoAgency.Name = "lblSafecoAgency";
            this.lblSafecoAgency.Size = new System.Drawing.Size(124, 19);
            this.lblSafecoAgency.TabIndex = 8;
            this.lblSafecoAgency.Text = "Agency, if needed";
            // 
            // chkSafecoUseWebSite
            // 
            this.chkSafecoUseWebSite.AutoSize = true;
            this.chkSafecoUseWebSite.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSafecoUseWebSite.Location = new System.Drawing.Point(21, 230);
            this.chkSafecoUseWebSite.Name = "chkSafecoUseWebSite";
            this.chkSafecoUseWebSite.Size = new System.Drawing.Size(562, 23);
            this.chkSafecoUseWebSite.TabIndex = 4;
            this.chkSafecoUseWebSite.Text = "Use Safeco Web Site for non-HandsFREE quotes in FL or SC instead of VIP Quoting.";
            this.chkSafecoUseWebSite.UseVisualStyleBackColor = true;
            this.chkSafecoUseWebSite.CheckedChanged += new System.EventHandler(this.chkSafecoUseWebSite_CheckedChanged);
            // 
            // lblSafecoWebServiceMsg
            // 
            this.lblSafecoWebServiceMsg.AutoSize = true;
            this.lblSafecoWebServiceMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafecoWebServiceMsg.Location = new System.Drawing.Point(17, 151);
            this.lblSafecoWebServiceMsg.Name = "lblSafecoWebServiceMsg";
            this.lblSafecoWebServiceMsg.Size = new System.Drawing.Size(346, 19);
            this.lblSafecoWebServiceMsg.TabIndex = 5;
            this.lblSafecoWebServiceMsg.Text = "Safeco has VIP Quotes available for Instant Quoting.";
            // 
            // lblSafecoAgencyStat
            // 
            this.lblSafecoAgencyStat.AutoSize = true;
            this.lblSafecoAgencyStat.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafecoAgencyStat.Location = new System.Drawing.Point(226, 52);
            this.lblSafecoAgencyStat.Name = "lblSafecoAgencyStat";
            this.lblSafecoAgencyStat.Size = new System.Drawing.Size(170, 19);
            this.lblSafecoAgencyStat.TabIndex = 1;
            this.lblSafecoAgencyStat.Text = "Agent Number, if needed";
            // 
            // tabPageTravelers
            // 
            this.tabPageTravelers.Controls.Add(this.lblTravelsAgentMsg);
            this.tabPageTravelers.Controls.Add(this.txtTravelersAgentCode);
            this.tabPageTravelers.Controls.Add(this.lblTravelersAgentCode);
            this.tabPageTravelers.Controls.Add(this.cboTravelersPlan);
            this.tabPageTravelers.Controls.Add(this.lblTravelersPlan);
            this.tabPageTravelers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabPageTravelers.Location = new System.Drawing.Point(4, 52);
            this.tabPageTravelers.Name = "tabPageTravelers";
            this.tabPageTravelers.Size = new System.Drawing.Size(779, 353);
            this.tabPageTravelers.TabIndex = 34;
            this.tabPageTravelers.Text = "Travelers";
            this.tabPageTravelers.UseVisualStyleBackColor = true;
            // 
            // lblTravelsAgentMsg
            // 
            this.lblTravelsAgentMsg.AutoSize = true;
            this.lblTravelsAgentMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTravelsAgentMsg.Location = new System.Drawing.Point(95, 42);
            this.lblTravelsAgentMsg.Name = "lblTravelsAgentMsg";
            this.lblTravelsAgentMsg.Size = new System.Drawing.Size(381, 19);
            this.lblTravelsAgentMsg.TabIndex = 7;
            this.lblTravelsAgentMsg.Text = "Note: Agent Code will be used for Home and Auto quotes.";
            // 
            // txtTravelersAgentCode
            // 
            this.txtTravelersAgentCode.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTravelersAgentCode.Location = new System.Drawing.Point(185, 12);
            this.txtTravelersAgentCode.Name = "txtTravelersAgentCode";
            this.txtTravelersAgentCode.Size = new System.Drawing.Size(252, 27);
            this.txtTravelersAgentCode.TabIndex = 6;
            // 
            // lblTravelersAgentCode
            // 
            this.lblTravelersAgentCode.AutoSize = true;
            this.lblTravelersAgentCode.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTravelersAgentCode.Location = new System.Drawing.Point(95, 15);
            this.lblTravelersAgentCode.Name = "lblTravelersAgentCode";
            this.lblTravelersAgentCode.Size = new System.Drawing.Size(84, 19);
            this.lblTravelersAgentCode.TabIndex = 5;
            this.lblTravelersAgentCode.Text = "Agent Code";
            // 
            // cboTravelersPlan
            // 
            this.cboTravelersPlan.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTravelersPlan.FormattingEnabled = true;
            this.cboTravelersPlan.Items.AddRange(new object[] {
            "",
            "None",
            "Responsible Driver Plan",
            "Premier Responsible Driver Plan"});
            this.cboTravelersPlan.Location = new System.Drawing.Point(185, 69);
            this.cboTravelersPlan.Name = "cboTravelersPlan";
            this.cboTravelersPlan.Size = new System.Drawing.Size(252, 27);
            this.cboTravelersPlan.TabIndex = 4;
            // 
            // lblTravelersPlan
            // 
            this.lblTravelersPlan.AutoSize = true;
            this.lblTravelersPlan.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTravelersPlan.Location = new System.Drawing.Point(16, 72);
            this.lblTravelersPlan.Name = "lblTravelersPlan";
            this.lblTravelersPlan.Size = new System.Drawing.Size(163, 19);
            this.lblTravelersPlan.TabIndex = 3;
            this.lblTravelersPlan.Text = "Responsible Driver Plan";
            // 
            // btnSaveDefaults
            // 
            this.btnSaveDefaults.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveDefaults.Location = new System.Drawing.Point(331, 434);
            this.btnSaveDefaults.Name = "btnSaveDefaults";
            this.btnSaveDefaults.Size = new System.Drawing.Size(154, 34);
            this.btnSaveDefaults.TabIndex = 9;
            this.btnSaveDefaults.Text = "Save All Defaults";
            this.btnSaveDefaults.UseVisualStyleBackColor = true;
            this.btnSaveDefaults.Click += new System.EventHandler(this.btnSaveDefaults_Click);
            // 
            // FormCarrierDefaultsAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(793, 476);
            this.Controls.Add(this.btnSaveDefaults);
            this.Controls.Add(this.gbxCarrierDefaultsAuto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCarrierDefaultsAuto";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Carrier Defaults (Auto)";
            this.Load += new System.EventHandler(this.FormCarrierDefaultsAuto_Load);
            this.gbxCarrierDefaultsAuto.ResumeLayout(false);
            this.tabControlSiteManager.ResumeLayout(false);
            this.tabPageAAA.ResumeLayout(false);
            this.tabPageAAA.PerformLayout();
            this.tabPageAllstate.ResumeLayout(false);
            this.tabPageAllstate.PerformLayout();
            this.tabPageAutoOwners.ResumeLayout(false);
            this.tabPageAutoOwners.PerformLayout();
            this.tabPageBristolWest.ResumeLayout(false);
            this.tabPageBristolWest.PerformLayout();
            this.tabPageDairyland.ResumeLayout(false);
            this.tabPageDairyland.PerformLayout();
            this.tabPageFenixGeneral.ResumeLayout(false);
            this.tabPageFenixGeneral.PerformLayout();
            this.tabPageInfinity.ResumeLayout(false);
            this.tabPageInfinity.PerformLayout();
            this.tabPageMercury.ResumeLayout(false);
            this.tabPageMercury.PerformLayout();
            this.tabPageNationalGeneral.ResumeLayout(false);
            this.tabPageNationalGeneral.PerformLayout();
            this.tabPageProgressive.ResumeLayout(false);
            this.tabPageProgressive.PerformLayout();
            this.tabPageSafeco.ResumeLayout(false);
            this.tabPageSafeco.PerformLayout();
            this.tabPageTravelers.ResumeLayout(false);
            this.tabPageTravelers.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkWindhavenUseISPortal;
        private System.Windows.Forms.GroupBox gbxCarrierDefaultsAuto;
        private System.Windows.Forms.Button btnSaveDefaults;
        private System.Windows.Forms.TabControl tabControlSiteManager;
        private System.Windows.Forms.TabPage tabPageAllstate;
        private System.Windows.Forms.CheckBox chkAllStateSelectExistingCustomer;
        private System.Windows.Forms.Label lblAllstateAutoMFADeliveryMethod;
        private System.Windows.Forms.ComboBox cboAllstateAutoMFADeliveryMethod;
        private System.Windows.Forms.TabPage tabPageAutoOwners;
        private System.Windows.Forms.Label lblAutoOwnersCompanyName;
        private System.Windows.Forms.ComboBox cboAutoOwnersCompanyName;
        private System.Windows.Forms.TabPage tabPageBristolWest;
        private System.Windows.Forms.Label lblBristolWestMFADeliveryMethod;
        private System.Windows.Forms.ComboBox cboBristolWestMFADeliveryMethod;
        private System.Windows.Forms.ComboBox cboAutoOwnersDiminishingDeductible;
        private System.Windows.Forms.Label lblAutoOwnersDiminishingDeductible;
        private System.Windows.Forms.TextBox txtAgent;
        private System.Windows.Forms.Label lblAgent;
        private System.Windows.Forms.ComboBox cboAutoOwnersPhysicalDamagePlus;
        private System.Windows.Forms.Label lblAutoOwnersPhysicalDamagePlus;
        private System.Windows.Forms.TabPage tabPageDairyland;
        private System.Windows.Forms.Button btnDairylandProducerLicenseNumberClear;
        private System.Windows.Forms.TextBox txtDairylandProducerLicenseNumber;
        private System.Windows.Forms.TextBox txtDairylandProducer;
        private System.Windows.Forms.Label lblDairylandProducerLicenseNumber;
        private System.Windows.Forms.Label lblTypTapAgentInstructions;
        private System.Windows.Forms.Button btnDairylandProducerClear;
        private System.Windows.Forms.Label lblDairylandProducer;
        private System.Windows.Forms.Label lblDairylandMFADeliveryMethod;
        private System.Windows.Forms.ComboBox cboDairylandMFADeliveryMethod;
        private System.Windows.Forms.TabPage tabPageInfinity;
        private System.Windows.Forms.ComboBox cboKemperRSVP;
        private System.Windows.Forms.ComboBox cboKemperESignature;
        private System.Windows.Forms.Label lblKemperRSVP;
        private System.Windows.Forms.Label lblKemperESignature;
        private System.Windows.Forms.ComboBox cboKemperQuoteRate;
        private System.Windows.Forms.Label lblKemperQuoteRate;
        private System.Windows.Forms.TextBox txtKemperAgent;
        private System.Windows.Forms.Label lblKemperAgent;
        private System.Windows.Forms.TabPage tabPageMercury;
        private System.Windows.Forms.Label lblAgencyMsg;
        private System.Windows.Forms.TextBox txtMercuryAgency;
        private System.Windows.Forms.Label lblMercuryAgency;
        private System.Windows.Forms.ComboBox cboMercuryPIPClaims;
        private System.Windows.Forms.ComboBox cboMercuryLicenseType;
        private System.Windows.Forms.Label lblMercuryPIPClaims;
        private System.Windows.Forms.Label lblMercuryLicenseType;
        private System.Windows.Forms.TabPage tabPageNationalGeneral;
        private System.Windows.Forms.ComboBox cboAutoNationalGeneralDiminishingDed;
        private System.Windows.Forms.Label lblAutoNationalGeneralDiminishingDed;
        private System.Windows.Forms.ComboBox cboAutoNationalGeneralADD;
        private System.Windows.Forms.Label lblAutoNationalGeneralADD;
        private System.Windows.Forms.TextBox txtAutoNationalGeneralProducer;
        private System.Windows.Forms.Label lblAutoNationalGeneralProducer;
        private System.Windows.Forms.TabPage tabPageProgressive;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAmericanStrategicAutoQuoteMsg;
        private System.Windows.Forms.ComboBox cboProgressiveAddRecreationalVehicles;
        private System.Windows.Forms.Label lblProgressiveAddRecreationalVehicles;
        private System.Windows.Forms.ComboBox cboProgressiveHomeQuote;
        private System.Windows.Forms.Label lblProgressiveHomeQuote;
        private System.Windows.Forms.TabPage tabPageSafeco;
        private System.Windows.Forms.Label lblSafecoMFAMsg;
        private System.Windows.Forms.Label lblSafecoPackageMsg;
        private System.Windows.Forms.Label lblSafecoAgentMsg;
        private System.Windows.Forms.ComboBox cboSafecoEnvironment;
        private System.Windows.Forms.Label lblSafecoEnvironment;
        private System.Windows.Forms.Label lblSafecoServiceMsgFL;
        private System.Windows.Forms.ComboBox cboSafecoPackage;
        private System.Windows.Forms.Label lblSafecoPackage;
        private System.Windows.Forms.TextBox txtSafecoAgency;
        private System.Windows.Forms.TextBox txtSafecoAgencyStat;
        private System.Windows.Forms.Label lblSafecoAgency;
        private System.Windows.Forms.CheckBox chkSafecoUseWebSite;
        private System.Windows.Forms.Label lblSafecoWebServiceMsg;
        private System.Windows.Forms.Label lblSafecoAgencyStat;
        private System.Windows.Forms.TabPage tabPageTravelers;
        private System.Windows.Forms.Label lblTravelsAgentMsg;
        private System.Windows.Forms.TextBox txtTravelersAgentCode;
        private System.Windows.Forms.Label lblTravelersAgentCode;
        private System.Windows.Forms.ComboBox cboTravelersPlan;
        private System.Windows.Forms.Label lblTravelersPlan;
        private System.Windows.Forms.Label lblNationalGeneralMFADeliveryMethod;
        private System.Windows.Forms.Label lblSafecoMFADeliveryMethod;
        private System.Windows.Forms.ComboBox cboNationalGeneralMFADeliveryMethod;
        private System.Windows.Forms.ComboBox cboSafecoMFADeliveryMethod;
        private System.Windows.Forms.TabPage tabPageFenixGeneral;
        private System.Windows.Forms.CheckBox chkFenixGeneralAdditionalQuotes;
        private System.Windows.Forms.Label lblFenixGeneralAdditionalQuotes;
        private System.Windows.Forms.TabPage tabPageAAA;
        private System.Windows.Forms.CheckBox chkAAATestEnvironment;
        private System.Windows.Forms.Label lblAAAMsg;
        private System.Windows.Forms.ComboBox cboKemperMFADeliveryMethod;
        private System.Windows.Forms.Label lblKemperMFADeliveryMethod;
        private System.Windows.Forms.ComboBox cboAutoNationalGeneralProduct;
        private System.Windows.Forms.Label lblAutoNationalGeneralProduct;
    }
}
