/*
 * This form queues leads for automated quoting against chosen carriers, shows the quote results,
 * and holds the default property and coverage values used for quoting. On load it deletes the
 * previous log, fills the lead filters and the state list, and rebuilds the queue tree from items
 * fetched through QRFrontDoorClient. It then binds the default-value combo boxes and restores
 * their saved values from an XML options file. Both trees are built from flat TreeNodeClass lists
 * in which each parent comes before its children. Adding leads pairs every checked lead with every
 * checked carrier, then sorts and saves the queue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RestSharp;
using System.Linq;

namespace CyviRix {
    public partial class FormHandsFree:Form {
        FormBelmeRo mainForm;
        /// <summary>
        /// Base name of this form's log file. Load deletes "&lt;name&gt;.log" from the logging
        /// folder, and PopulateQueueTree writes its errors under the same name, so each session's
        /// log starts empty.
        /// </summary>
        string logeFileName = "AltHandsFree";
        DataTable dtLeadsOfType;
        int leadsSkipped = 0;
        bool checkedMultiple = false;
        /// <summary>
        /// Running counter that CreateTreeNode writes into the Tag of each non-winner node and then
        /// increments. It starts at 0 for each instance of the form and is never reset, so tags
        /// stay distinct for as long as the form is open.
        /// </summary>
        int nodeTagId = 0;
        bool displayMessages = false;
        /// <summary>
        /// Load builds the queue tree from a local variable of the same name, so this field is not
        /// filled there.
        /// </summary>
        List<TreeNodeClass> treeNodeList;

        /// <summary>
        /// Controls from here down are created and placed by InitializeComponent. Those declared
        /// public or internal can be reached from outside this class.
        /// </summary>
        private CheckedListBox clbCarriers;
        private TreeView tvQueuedLeads;
        private Button btnAdd;
        private ComboBox cboLeadStatus;
        private CheckedListBox clbLeads;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnRemove;
        private Button btnClearAll;
        private TabControl tcHandsFree;
        private TabPage tabHandsFreeQueue;
        private TabPage tabHandsFreeDefaults;
        private Button btnStartQuoting;
        private TreeView tvCurrentResults;
        private Label label4;
        private Button btnHandsFreePause;
        private TextBox txtSeriesName;
        private Label label5;
        private ComboBox cboResultTypes;
        private CheckBox chkOnlyMineResults;
        private Button btnGo;
        private ComboBox cboFormType;
        private Button btnExcelExport;
        private Button btnClose;
        private Panel panel1;
        private GroupBox groupBox2;
        private Panel pnlGaraging;
        public Label lblGarageCapacity;
        public ComboBox cboGarageType1;
        public Label label69;
        private Panel panel70;
        public Label label46;
        public ComboBox cboBathType1;
        public Label label68;
        public ComboBox cboBathCount1;
        private Panel panel79;
        public ComboBox cboBathCount2;
        public Label label48;
        public ComboBox cboBathType2;
        public Label label113;
        private GroupBox groupBox1;
        private Panel pnlFoundation;
        private ComboBox cboBasementPercentFinished;
        public Label label134;
        public Label label64;
        public ComboBox cboFoundation;
        private Panel panel51;
        public Label label49;
        public ComboBox cboKitchenType;
        public Label label77;
        public ComboBox cboKitchenCount;
        private Button btnSave;
        public ComboBox cboGarage1Capacity;
        private Panel pnlCoverageB;
        public ComboBox cboCoverageBPercent;
        private Panel pnlCoverageC;
        public ComboBox cboCoverageCPercent;
        private Panel pnlCoverageE;
        public ComboBox cboCoverageE;
        private Panel pnlCoverageF;
        public ComboBox cboCoverageF;
        private Panel panel36;
        public ComboBox cboHurricaneDeductible;
        private Panel pnlAllOtherPerils;
        public ComboBox cboAllOtherPerils;
        private CheckBox chkCovBOverride;
        private CheckBox chkCovCOverride;
        private CheckBox chkCovEOverride;
        private CheckBox chkCovFOverride;
        private CheckBox chkHurrOverride;
        private CheckBox chkAOPOverride;
        private Label lblInstructions;
        private CheckBox chkOnlyMineSearch;
        private Label label7;
        private Label label6;
        private ComboBox cboLeadSource;
        private Button btnCheckAll;
        private ComboBox cboChecker;
        private Button btnUncheck;
        private CheckBox chkHydrantWithin1000;
        private Panel pnlEffectiveDate;
        private CheckBox chkForceAddDays;
        private ComboBox cboAddDays;
        private Panel pnlMoldFungi;
        private CheckBox chkForceFungusMold;
        private ComboBox cboFungusMold;
        public CheckBox chkPersonalPropertyReplacementCost;
        private Label label8;
        private Button btnFind;
        private TextBox txtLastName;
        private GroupBox groupBox3;
        private Panel pnlRoofCovering;
        public ComboBox cboRoofCovering;
        public Label label34;
        private Panel pnlRoofDeckAttachment;
        public ComboBox cboRoofDeckAttachment;
        public Label label35;
        private Panel pnlRoofWallConnection;
        public ComboBox cboRoofWallConnection;
        public Label label36;
        private Panel pnlSWR;
        public ComboBox cboSecondaryWaterResistance;
        public Label label33;
        private Panel pnlOpeningProtection;
        public ComboBox cboOpeningProtection;
        public Label label38;
        private Panel pnlTerrain;
        public ComboBox cboTerrain;
        public Label label289;
        private Panel pnlWindSpeed;
        public ComboBox cboWindSpeedDesign;
        public Label label290;
        private Panel pnlBuildingCode;
        public ComboBox cboBuildingCode;
        public Label label125;
        private Panel pnlInspectionCompany;
        private Label label123;
        internal TextBox txtWindMitInspectionCompany;
        private Panel pnlLastWindMit;
        public TextBox txtWindMitigationInspectionDate;
        private Label label124;
        private CheckBox chkWindMit;
        private TextBox txtWindMitYearBuiltLessThan;
        private Label label9;
        public CheckBox chkWaterBackup;
        internal CheckBox chkSinkholeCoverage;
        internal CheckBox chkNoSinkholeCoverage;
        private CheckBox chkIEKiller;
        private Button btnCheckCarriers;
        private Label lblLeads;
        private Label label10;
        private TextBox txtCalcCovABySqFtAmount;
        internal CheckBox chkCalcCovABySqFt;
        private Label label11;
        private TextBox txtCalcSqFtByCovAAmount;
        internal CheckBox chkCalcSqFtByCovA;
        private Label lblLeadCountDesc;
        private Label lblLeadCount;
        private Panel pnlLoading;
        private Label lblLoading;
        private Label lblSetStatus;
        private ComboBox cboSetStatus;
        private PictureBox picEditStatus;
        private Button btnUncheckCarriers;
        private CheckBox chkDisplayMissingInfoMessages;
        private Panel panel2;
        private CheckBox chkCovDOverride;
        public ComboBox cboCoverageDPercent;
        private Panel pnlInspectorNumber;
        public TextBox txtWindMitInspectorNumber;
        private Label label13;
        private Panel pnlInspectorName;
        public TextBox txtWindMitInspectorName;
        private Label label12;
        private GroupBox groupBox4;
        private Panel pnlCreditScore;
        private CheckBox chkCreditScoreOverride;
        public ComboBox cboCreditScore;
        private ToolTip ttpLeadId;
        private ComboBox cboState;
        private Label lblState;
        private Panel panel3;
        private ComboBox comboBox1;
        public Label label14;
        public Label label15;
        public ComboBox cboRoofUpdateType;
        private CheckBox chkFireStationWithin5;
        private CheckBox chkShowZero;
        private CheckBox chkDeadbolts;
        internal CheckBox chkFireExtinguisher;
        private Panel pnlFireAlarm;
        public Label lblFireAlarm;
        public ComboBox cboFireAlarm;
        private Panel pnlWindHailDeductible;
        private CheckBox chkWindHailOverride;
        public ComboBox cboWindHailDeductible;
        private Label lblCreditMessage;
        private Label lblCreditMessage2;
        private FolderBrowserDialog folderBrowserDialog1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first, because every control field above stays null until
        /// it does. The owner form is stored only after that.
        /// </summary>
        public FormHandsFree(FormBelmeRo MainForm) {
            InitializeComponent();
            
            mainForm = MainForm;
        }

        private void FormHandsFree_Load(object sender, EventArgs e) {
            // Removes the last session's log so entries from earlier runs are not mixed in. Any IO
            // failure, such as a locked file, is swallowed so the form still opens.
            try {
                string filepath = Path.Combine(QRGlobals.LoggingFolder,logeFileName + ".log");
                if (File.Exists(filepath)) {
                    File.Delete(filepath);
                }
            } catch {}

            pnlLoading.Visible = false;


            // The lead-status and set-status lists are appended without being cleared first, so
            // each must run only once per form instance. Lead source clears its list and can be
            // called again.
            PopulateLeadStatus();
            PopulateLeadSource();
            PopulateSetStatus();            
            

            // Empty entries are dropped so the state box offers no blank choice. The chosen state
            // is the agency's primary quoting state when that value is non-blank and present in
            // the mapped list; otherwise "FL" is used.
            cboState.DataSource = QRGlobals.StatesMappedListHF.Where(x => x != "").ToList();
            if (!string.IsNullOrWhiteSpace(QRGlobals.agency.PrimaryQuotingState) && QRGlobals.StatesMappedListHF.Contains(QRGlobals.agency.PrimaryQuotingState)) {
                cboState.Text = QRGlobals.agency.PrimaryQuotingState;
            } else {
                cboState.Text = "FL";
            }

            lblLeadCount.Text = "0";
            PopulateResultTypes();

            // Pending queue items come from the server as a flat parent/child list. They are
            // placed straight into the queue tree at startup.
            List<TreeNodeClass> treeNodeList = QRFrontDoor.QRFrontDoorClient.GetMyHandsFreeItems();
            PopulateQueueTree(treeNodeList);

            // Order matters here. The combo boxes get their data sources first and the saved
            // values are applied afterwards. Binding a data source after the text was set would
            // reset the selection to the list's first item and lose the restored default.
            SetDropDownLists();
            SetOptions();
            SetIEKiller();
        }

        private void SetIEKiller() {
            // The setting is read from HandsFree.xml in the site options folder. Only the exact
            // value "Yes" checks the box; any other value, or a missing node, leaves the checkbox
            // as the designer set it rather than unchecking it.
            string optionsFile = Path.Combine(QRGlobals.SiteOptionsFolder, "HandsFree.xml");
            string IEKillerOption = XMLClass.GetNodeValue(optionsFile, "Options/HandsFreeIEKiller");
            if (IEKillerOption == "Yes") {
                chkIEKiller.Checked = true;
            }
        }

        private void SetOptions() {
            // When the options file is absent, every control keeps the value it got from binding.
            // The XML node names used below are the storage keys, so renaming one stops existing
            // files from loading that value.
            if (File.Exists(QRGlobals.HandsFreeOptionsFile)) {
                cboFoundation.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "Foundation");
                cboRoofUpdateType.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "RoofUpdateType");

                cboCoverageBPercent.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "CoverageBPercent");
                chkCovBOverride.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovBOverride");
                cboCoverageCPercent.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "CoverageCPercent");
                chkCovCOverride.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovCOverride");
                cboCoverageDPercent.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "CoverageDPercent");
                chkCovDOverride.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovDOverride");
                cboCoverageE.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "CoverageE");
                chkCovEOverride.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovEOverride");
                cboCoverageF.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "CoverageF");
                chkCovFOverride.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovFOverride");
                
                cboHurricaneDeductible.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "HurricaneDeductible");
                // Old stored hurricane values are migrated on read and written back at once. "N/A"
                // becomes "Excluded", and a value such as "2% of Cov A" becomes "2%". Later loads
                // then find the value already in the new form.
                if (cboHurricaneDeductible.Text == "N/A") {
                    cboHurricaneDeductible.Text = "Excluded";
                    XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/HurricaneDeductible", cboHurricaneDeductible.Text);
                } else if (!string.IsNullOrWhiteSpace(cboHurricaneDeductible.Text) && cboHurricaneDeductible.Text.Contains(" of Cov A")) {
                    cboHurricaneDeductible.Text = cboHurricaneDeductible.Text.Replace(" of Cov A", "");
                    XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/HurricaneDeductible", cboHurricaneDeductible.Text);
                }
                chkHurrOverride.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/HurrOverride");
                cboWindHailDeductible.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "WindHailDeductible");
                chkWindHailOverride.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WindHailOverride");
                
                cboAllOtherPerils.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "AllOtherPerils");
                chkAOPOverride.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/AOPOverride");
                
                cboCreditScore.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "CreditScore");
                chkCreditScoreOverride.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CreditScoreOverride");
                
                // This checkbox is stored under the node "chkWindMit", unlike its neighbours,
                // which drop the control prefix. The node name has to stay exactly as it is.
                chkWindMit.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/chkWindMit");
                txtWindMitYearBuiltLessThan.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "WindMitYearBuiltLessThan");
                cboRoofCovering.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "RoofCovering");
                cboRoofDeckAttachment.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "RoofDeckAttachment");
                cboRoofWallConnection.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "RoofWallConnection");
                cboSecondaryWaterResistance.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "SecondaryWaterResistance");
                cboOpeningProtection.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "OpeningProtection");
                cboTerrain.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "Terrain");
                cboWindSpeedDesign.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "WindSpeedDesign");
                cboBuildingCode.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "BuildingCode");
                txtWindMitInspectionCompany.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "WindMitInspectionCompany");
                txtWindMitigationInspectionDate.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "WindMitigationInspectionDate");
                // The inspector name and number are stored under "WindMitigationInspector…" keys,
                // which differ from the control names.
                txtWindMitInspectorName.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "WindMitigationInspectorName");
                txtWindMitInspectorNumber.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "WindMitigationInspectorNumber");

                cboFungusMold.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "FungusMold");
                chkForceFungusMold.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/ForceFungusMold");
                cboAddDays.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "AddDays");
                chkForceAddDays.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/ForceAddDays");
                chkPersonalPropertyReplacementCost.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/PersonalPropertyReplacementCost");
                
                cboFireAlarm.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "FireAlarm");
                chkFireExtinguisher.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/FireExtinguisher");
                chkDeadbolts.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/Deadbolts");
                chkFireStationWithin5.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/FireStationWithin5");
                chkHydrantWithin1000.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/HydrantWithin1000");
                cboKitchenType.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "KitchenType");
                cboKitchenCount.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "KitchenCount");
                cboBathType1.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "BathType1");
                cboBathCount1.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "BathCount1");
                cboBathType2.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "BathType2");
                cboBathCount2.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "BathCount2");
                cboGarageType1.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "GarageType1");
                cboGarage1Capacity.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "Garage1Capacity");

                chkSinkholeCoverage.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/SinkholeCoverage");
                chkNoSinkholeCoverage.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/NoSinkholeCoverage");
                chkWaterBackup.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WaterBackup");
                chkCalcCovABySqFt.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CalcCovABySqFt");
                txtCalcCovABySqFtAmount.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "CalcCovABySqFtAmount");
                chkCalcSqFtByCovA.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CalcSqFtByCovA");
                txtCalcSqFtByCovAAmount.Text = XMLClass.GetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options", "CalcSqFtByCovAAmount");
            }
        }

        private void SetDropDownLists() {
            // Each combo box gets its own call, including the two bath-count boxes. Had two boxes
            // been bound to the same list instance, WinForms would keep their selections in step
            // through the shared binding.
            cboFoundation.DataSource = HO.GetFoundationOptions();
            cboRoofUpdateType.DataSource = HO.GetRoofUpdateType();

            cboCoverageBPercent.DataSource = HO.GetCoverageBPercentOptions(false);
            cboCoverageCPercent.DataSource = HO.GetCoverageCPercentOptions(false);
            cboCoverageDPercent.DataSource = HO.GetCoverageDPercentOptions(false);
            cboCoverageE.DataSource = HO.GetCoverageEOptions();
            cboCoverageF.DataSource = HO.GetCoverageFOptions();
            // Hurricane deductible choices are requested for "HO3" only, and all-other-perils
            // choices with an empty argument. The lists do not change with the form-type box.
            cboHurricaneDeductible.DataSource = HO.GetHurricaneDeductibleOptions("HO3");
            cboWindHailDeductible.DataSource = HO.GetWindHailDeductibleOptions();
            cboAllOtherPerils.DataSource = HO.GetAllOtherPerilsDeductibleOptions("");
            cboCreditScore.DataSource = Client.GetAssumedCreditOptions();

            cboKitchenType.DataSource = HO.GetKitchTypeOptions();            
            cboKitchenCount.DataSource = HO.GetKitchCountOptions();            
            cboBathType1.DataSource = HO.GetBathroomTypeOptions();            
            cboBathCount1.DataSource = HO.GetBathroomCountOptions();            
            cboBathType2.DataSource = HO.GetBathroomSecondaryOptions();            
            cboBathCount2.DataSource = HO.GetBathroomCountOptions();            
            cboGarageType1.DataSource = HO.GetGarageTypeOptions(true);            
            cboGarage1Capacity.DataSource = HO.GetGarageCapacityOptions(true);
            cboFungusMold.DataSource = HO.GetMoldAndFungiOptions();
            cboFireAlarm.DataSource = HO.GetFireAlarmOptions();

            cboRoofCovering.DataSource = WindMit.GetRoofCoveringOptions();
            cboRoofDeckAttachment.DataSource = WindMit.GetRoofDeckAttachmentOptions();
            cboRoofWallConnection.DataSource = WindMit.GetRoofWallConnectionOptions();
            cboSecondaryWaterResistance.DataSource = WindMit.GetSecondaryWaterResistanceOptions();
            cboOpeningProtection.DataSource = WindMit.GetOpeningProtectionOptions("");
        }

        private void btnClose_Click(object sender,EventArgs e) {
            Close();
        }

        private void PopulateLeadStatus() {
            // A blank first entry lets the user pick "no status".
            cboLeadStatus.Items.Add("");
            cboLeadStatus.Items.AddRange(QRGlobals.StatusList.ToArray());
        }

        private void PopulateLeadSource() {
            cboLeadSource.Items.Clear();
            // Sources are fetched for the agency's database and for the form type that matches the
            // current abbreviation in cboFormType. At load this is whatever text that box holds at
            // that moment.
            cboLeadSource.Items.AddRange(QRFrontDoor.QRFrontDoorClient.GetLeadSourcesFromLeads(QRGlobals.agency.DatabaseName, HO.GetFormTypeFromAbbreviation(cboFormType.Text)).ToArray());
        }

        private void PopulateSetStatus() {
            cboSetStatus.Items.Add("");
            cboSetStatus.Items.AddRange(QRGlobals.StatusList.ToArray());
        }

        /// <summary>
        /// The input is flat, and each child belongs to the most recent parent before it. A child
        /// that comes before any parent would hit a null parentNode and throw. Nodes are appended
        /// to the existing tree without clearing it first.
        /// </summary>
        private void PopulateResultsTree(List<TreeNodeClass> treeNodeList) {
            double parentPremium = 0;
            TreeNode parentNode = null;
            foreach(TreeNodeClass tncNode in treeNodeList) {
                TreeNode tnNode = new TreeNode() {
                    Name = tncNode.Name,
                    Tag = tncNode.ParentId,
                    Text = tncNode.NodeText
                };
                if(string.IsNullOrWhiteSpace(tncNode.ParentId)) {
                    // The parent's current premium becomes the baseline for colouring the children
                    // that follow it, until the next parent replaces it.
                    parentPremium = tncNode.CurrentPremium;
                    parentNode = tnNode;
                    tvCurrentResults.Nodes.Add(tnNode);
                } else {
                    double capPrem = tncNode.QuoteAmount;
                    // With show-zero checked, the quote amount is always appended. Otherwise it is
                    // appended only when positive, so a 0 quote shows the bare carrier text.
                    if (chkShowZero.Checked) {
                        tnNode.Text += " "+capPrem.ToString();
                    } else {                        
                        if (capPrem > 0) tnNode.Text += " " + capPrem.ToString();
                    }
                    // The highlight is based on the amount, not on what is shown. With a parent
                    // premium of 2500, a 2100 quote reads "… 2100" and is yellow. A 0 quote with
                    // show-zero unchecked shows no amount but is still yellow, because 0 < 2500.
                    if (capPrem < parentPremium) {
                        tnNode.BackColor = Color.Yellow;
                    }
                    parentNode.Nodes.Add(tnNode);
                    parentNode.Expand();
                }
            }
            // With no custom sorter, TreeView sorts nodes alphabetically by text at each level, so
            // the input order is not kept.
            tvCurrentResults.Sort();
        }

        /// <summary>
        /// The premium is taken from the part of the text before the first "*" and is then cut down
        /// to the part starting at "Prem:". Text with no "*", or with "*" as its first character,
        /// yields "".
        /// </summary>
        private string GetPremiumFromNodeText(string NodeText) {
            string premium = "";
            if (!string.IsNullOrWhiteSpace(NodeText)) {
                int an = NodeText.IndexOf("*");
                if (an > 0) {
                    premium = NodeText.Substring(0,an);
                }
                // "Prem:" counts only when found after position 0. For "X Prem: 500*" the slice
                // "Prem: 500" goes to CF.GetNumbersAndDecimalOnly. For "Prem: 500*" the whole
                // prefix "Prem: 500" is returned unchanged.
                int wan = premium.IndexOf("Prem:");
                if (wan > 0) {
                    if(an > 0) {
                        premium = premium.Substring(wan);
                        premium = CF.GetNumbersAndDecimalOnly(premium);
                    }
                }
            }
            return premium;
        }

        private void PopulateResultTypes() {
            // The result-type list is reloaded from the server, limited to the user's own items
            // when "only mine" is checked.
            cboResultTypes.DataSource = QRFrontDoor.QRFrontDoorClient.GetResultTypes(chkOnlyMineResults.Checked);
        }

        /// <summary>
        /// This follows the same flat parent/child layout as the results tree but needs no premium.
        /// A child that comes before any parent is dropped rather than throwing. Any failure is
        /// logged to this form's log and shown in a message box, leaving whatever nodes were
        /// already added.
        /// </summary>
        private void PopulateQueueTree(List<TreeNodeClass> treeNodeList) {
            TreeNode parentNode = null;
            try {                
                foreach(TreeNodeClass tncNode in treeNodeList) {
                    TreeNode tnNode = new TreeNode() {
                        Name = tncNode.Name,
                        Tag = tncNode.ParentId,
                        Text = tncNode.NodeText
                    };
                    if(string.IsNullOrWhiteSpace(tncNode.ParentId)) {
                        parentNode = tnNode;
                        tvQueuedLeads.Nodes.Add(tnNode);
                    } else {
                        if (parentNode != null) {
                            parentNode.Nodes.Add(tnNode);
                            parentNode.Expand();
                        }
                    }
                }
                tvQueuedLeads.Sort();
            } catch (Exception e) {
                Logging.writeLog("ERROR in POPULATE QUEUE TREE - " + e.Message + Environment.NewLine + e.StackTrace, logeFileName);
                MessageBox.Show(this, e.Message, "PopulateQueueTree");
            }
        }

        /// <summary>
        /// The first extra argument, when given, chooses the node style. Only "Winner" is
        /// special-cased; any other value, or none, takes the default branch.
        /// </summary>
        private TreeNode CreateTreeNode(string ParentNodeId, string CarrierName, string CurrentPremium, params string[] Args) {
            string type = "";
            if(Args != null && Args.Length > 0) {
                type = Args[0];
            }

            TreeNode newNode = new TreeNode() {
                Name = CF.GetUniqueId(),
                Tag = ParentNodeId
            };
            // A blank premium or the marker "-1" is shown as empty, so ("p", "X", "-1") produces
            // the text "X: ".
            if (string.IsNullOrWhiteSpace(CurrentPremium) || CurrentPremium == "-1") CurrentPremium = "";
            switch (type) {
                case "Winner":
                    newNode.Text = CarrierName + ": " + CurrentPremium;
                    // Winner nodes are coloured gold and keep ParentNodeId as their Tag. They do
                    // not consume a value from the counter.
                    newNode.BackColor = Color.Gold;
                    return newNode;
                default:
                    newNode.Text = CarrierName + ": " + CurrentPremium;
                    // For default nodes the Tag passed in is replaced by the counter. For example,
                    // if nodeTagId is 4, this node gets Tag 4 and the counter moves to 5, so
                    // ParentNodeId is not kept on these nodes.
                    newNode.Tag = nodeTagId++;
                    return newNode;
            }
        }

        /// <summary>
        /// TextChanged fires on typing, on selection and when the text is set in code, so the lead
        /// list reloads on each of these.
        /// </summary>
        private void cboGetLeads_TextChanged(object sender,EventArgs e) {
            GetLeads();
        }

        private void cboLeadStatus_TextChanged(object sender,EventArgs e) {
            GetLeads();
        }
                

        private void btnAdd_Click(object sender,EventArgs e) {
            // Nothing is queued unless at least one carrier is checked. Checked leads alone are
            // ignored.
            if (clbCarriers.CheckedItems.Count < 1) return;

            // Every checked lead becomes a new top-level node with Tag 0, holding one child per
            // checked carrier. For example, 2 leads and 3 carriers add 2 parents with 3 children
            // each, and the tag counter advances by 6.
            foreach (object lead in clbLeads.CheckedItems) {                
                NodeExists(lead.ToString());
                TreeNode tnLead = new TreeNode() {
                    Name = CF.GetUniqueId(),
                    Tag = 0,
                    Text = lead.ToString()
                };
                tvQueuedLeads.Nodes.Add(tnLead);
                foreach (object carrier in clbCarriers.CheckedItems) {
                    // The empty premium sends each child through CreateTreeNode's default branch.
                    // Each child is shown as "Carrier: " and gets the next counter value as its
                    // Tag.
                    TreeNode tnChild = CreateTreeNode(tnLead.Name, carrier.ToString(), "");
                    tnLead.Nodes.Add(tnChild);
                    tnLead.Expand();
                }
            }

            // The queue is sorted before it is saved, so it is stored in the same order it is
            // displayed.
            tvQueuedLeads.Sort();
            SaveToDatabase();
        }
    }
}
