using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormAuto : Form
    {
        private System.ComponentModel.IContainer components = null;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAuto));
            this.groupBoxVehicleInfo = new System.Windows.Forms.GroupBox();
            this.txtAMSAutoId = new System.Windows.Forms.TextBox();
            this.lblAutoId = new System.Windows.Forms.Label();
            this.lbliD = new System.Windows.Forms.Label();
            this.rdobtnValidVIN = new System.Windows.Forms.RadioButton();
            this.rdobtnMkModYr = new System.Windows.Forms.RadioButton();
            this.cboAutoVIN = new System.Windows.Forms.ComboBox();
            this.lblAutoVIN = new System.Windows.Forms.Label();
            this.btnGetVehicleFomVin = new System.Windows.Forms.Button();
            this.cboAutoYear = new System.Windows.Forms.ComboBox();
            this.lblAutoYear = new System.Windows.Forms.Label();
            this.cboAutoMake = new System.Windows.Forms.ComboBox();
            this.pnlMake = new System.Windows.Forms.Panel();
            this.lblMake = new System.Windows.Forms.Label();
            this.cboAutoModel = new System.Windows.Forms.ComboBox();
            this.pnlModel = new System.Windows.Forms.Panel();
            this.lblModel = new System.Windows.Forms.Label();
            this.cboAutoBodyStyle = new System.Windows.Forms.ComboBox();
            this.lblBodyStyle = new System.Windows.Forms.Label();
            this.toolTipAutoBodyStyle = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxVehicleProperties = new System.Windows.Forms.GroupBox();
            this.cboGarageLocation = new System.Windows.Forms.ComboBox();
            this.txtGarageLocation = new System.Windows.Forms.TextBox();
            this.lblGarageLocation = new System.Windows.Forms.Label();
            this.btnApplyDefaultsVehicle = new System.Windows.Forms.Button();
            this.cboAutoPassiveRestraints = new System.Windows.Forms.ComboBox();
            this.lblAutoPassiveRestraints = new System.Windows.Forms.Label();
            this.cboAutoDrive = new System.Windows.Forms.ComboBox();
            this.lblAutoDriveType = new System.Windows.Forms.Label();
            this.cboAutoEngineInfo = new System.Windows.Forms.ComboBox();
            this.lblAutoEngineInfo = new System.Windows.Forms.Label();
            this.cboAutoFuel = new System.Windows.Forms.ComboBox();
            this.lblAutoFuel = new System.Windows.Forms.Label();
            this.cboAutoAntiLockBrakes = new System.Windows.Forms.ComboBox();
            this.lblAutoAntiLockBrakes = new System.Windows.Forms.Label();
            this.cboAutoAntiTheft = new System.Windows.Forms.ComboBox();
            this.lblAutoAntiTheft = new System.Windows.Forms.Label();
            this.groupBoxVehicleUse = new System.Windows.Forms.GroupBox();
            this.cboAutoPrimaryDriver = new System.Windows.Forms.ComboBox();
            this.lblAutoPrimaryDriver = new System.Windows.Forms.Label();
            this.cboAutoOwnershipStatus = new System.Windows.Forms.ComboBox();
            this.lblAutoOwnershipStatus = new System.Windows.Forms.Label();
            this.cboAutoLengthOfOwnership = new System.Windows.Forms.ComboBox();
            this.lblAutoLengthOfOwnership = new System.Windows.Forms.Label();
            this.txtAutoOdometerReading = new System.Windows.Forms.TextBox();
            this.lblAutoOdometerReading = new System.Windows.Forms.Label();
            this.txtAutoAnnualMileage = new System.Windows.Forms.TextBox();
            this.lblAutoAnnualMileage = new System.Windows.Forms.Label();
            this.cboAutoCollision = new System.Windows.Forms.ComboBox();
            this.lblAutoCollision = new System.Windows.Forms.Label();
            this.cboAutoComprehensive = new System.Windows.Forms.ComboBox();
            this.lblAutoComprehensive = new System.Windows.Forms.Label();
            this.txtAutoCostNew = new System.Windows.Forms.TextBox();
            this.lblAutoCostNew = new System.Windows.Forms.Label();
            this.cboAutoUse = new System.Windows.Forms.ComboBox();
            this.lblAutoUse = new System.Windows.Forms.Label();
            this.txtAutoMilesOneWay = new System.Windows.Forms.TextBox();
            this.lblAutoMilesOneWay = new System.Windows.Forms.Label();
            this.cboAutoDaysPerWeek = new System.Windows.Forms.ComboBox();
            this.lblAutoDaysPerWeek = new System.Windows.Forms.Label();
            this.cboAutoWeeksPerMonth = new System.Windows.Forms.ComboBox();
            this.lblAutoWeeksPerMonth = new System.Windows.Forms.Label();
            this.cboAutoTowing = new System.Windows.Forms.ComboBox();
            this.lblAutoTowing = new System.Windows.Forms.Label();
            this.cboAutoRental = new System.Windows.Forms.ComboBox();
            this.lblAutoRental = new System.Windows.Forms.Label();
            this.chkAutoOEMPartsEndorsement = new System.Windows.Forms.CheckBox();
            this.chkAutoTelematics = new System.Windows.Forms.CheckBox();
            this.chkAutoExistingDamage = new System.Windows.Forms.CheckBox();
            this.chkAutoRideShare = new System.Windows.Forms.CheckBox();
            this.chkAutoOriginalOwner = new System.Windows.Forms.CheckBox();
            this.chkEAP = new System.Windows.Forms.CheckBox();
            this.btnAutoCancel = new System.Windows.Forms.Button();
            this.btnAutoDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlUM = new System.Windows.Forms.GroupBox();
            this.lblUMPD = new System.Windows.Forms.Label();
            this.cboUMPDLimit = new System.Windows.Forms.ComboBox();
            this.lblUMPDLimit = new System.Windows.Forms.Label();
            this.lblUMPDDed = new System.Windows.Forms.Label();
            this.cboUMPDDed = new System.Windows.Forms.ComboBox();
            this.lblPropertyDamage = new System.Windows.Forms.Label();
            this.groupBoxVehicleInfo.SuspendLayout();
            this.groupBoxVehicleProperties.SuspendLayout();
            this.groupBoxVehicleUse.SuspendLayout();
            this.pnlUM.SuspendLayout();
            this.pnlMake.SuspendLayout();
            this.pnlModel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxVehicleInfo
            // 
            this.groupBoxVehicleInfo.BackColor = System.Drawing.Color.AntiqueWhite;
            this.groupBoxVehicleInfo.Controls.Add(this.txtAMSAutoId);
            this.groupBoxVehicleInfo.Controls.Add(this.lblAutoId);
            this.groupBoxVehicleInfo.Controls.Add(this.lbliD);
            this.groupBoxVehicleInfo.Controls.Add(this.rdobtnValidVIN);
            this.groupBoxVehicleInfo.Controls.Add(this.rdobtnMkModYr);
            this.groupBoxVehicleInfo.Controls.Add(this.cboAutoVIN);
            this.groupBoxVehicleInfo.Controls.Add(this.lblAutoVIN);
            this.groupBoxVehicleInfo.Controls.Add(this.btnGetVehicleFomVin);
            this.groupBoxVehicleInfo.Controls.Add(this.cboAutoYear);
            this.groupBoxVehicleInfo.Controls.Add(this.lblAutoYear);
            this.groupBoxVehicleInfo.Controls.Add(this.pnlMake);
            this.groupBoxVehicleInfo.Controls.Add(this.lblMake);
            this.groupBoxVehicleInfo.Controls.Add(this.pnlModel);
            this.groupBoxVehicleInfo.Controls.Add(this.lblModel);
            this.groupBoxVehicleInfo.Controls.Add(this.cboAutoBodyStyle);
            this.groupBoxVehicleInfo.Controls.Add(this.lblBodyStyle);
            this.groupBoxVehicleInfo.Location = new System.Drawing.Point(6, 0);
            this.groupBoxVehicleInfo.Name = "groupBoxVehicleInfo";
            this.groupBoxVehicleInfo.Size = new System.Drawing.Size(812, 149);
            this.groupBoxVehicleInfo.TabIndex = 5;
            this.groupBoxVehicleInfo.TabStop = false;
            // 
            // txtAMSAutoId
            // 
            this.txtAMSAutoId.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtAMSAutoId.Location = new System.Drawing.Point(643, 11);
            this.txtAMSAutoId.Name = "txtAMSAutoId";
            this.txtAMSAutoId.Size = new System.Drawing.Size(17, 27);
            this.txtAMSAutoId.TabIndex = 0;
            this.txtAMSAutoId.TabStop = false;
            this.txtAMSAutoId.Visible = false;
            // 
            // lblAutoId
            // 
            this.lblAutoId.AutoSize = true;
            this.lblAutoId.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoId.Location = new System.Drawing.Point(527, 11);
            this.lblAutoId.Name = "lblAutoId";
            this.lblAutoId.Size = new System.Drawing.Size(21, 19);
            this.lblAutoId.TabIndex = 0;
            this.lblAutoId.Text = "Id";
            this.lblAutoId.Visible = false;
            // 
            // lbliD
            // 
            this.lbliD.AutoSize = true;
            this.lbliD.Font = new System.Drawing.Font("Calibri", 12F);
            this.lbliD.Location = new System.Drawing.Point(498, 11);
            this.lbliD.Name = "lbliD";
            this.lbliD.Size = new System.Drawing.Size(27, 19);
            this.lbliD.TabIndex = 0;
            this.lbliD.Text = "ID:";
            this.lbliD.Visible = false;
            // 
            // rdobtnValidVIN
            // 
            this.rdobtnValidVIN.AutoSize = true;
            this.rdobtnValidVIN.Enabled = false;
            this.rdobtnValidVIN.Font = new System.Drawing.Font("Calibri", 12F);
            this.rdobtnValidVIN.Location = new System.Drawing.Point(6, 12);
            this.rdobtnValidVIN.Name = "rdobtnValidVIN";
            this.rdobtnValidVIN.Size = new System.Drawing.Size(140, 23);
            this.rdobtnValidVIN.TabIndex = 10;
            this.rdobtnValidVIN.Text = "I have a valid VIN";
            this.rdobtnValidVIN.UseVisualStyleBackColor = true;
            this.rdobtnValidVIN.CheckedChanged += new System.EventHandler(this.rdobtnValidVIN_CheckedChanged);
            // 
            // rdobtnMkModYr
            // 
            this.rdobtnMkModYr.AutoSize = true;
            this.rdobtnMkModYr.Enabled = false;
            this.rdobtnMkModYr.Font = new System.Drawing.Font("Calibri", 12F);
            this.rdobtnMkModYr.Location = new System.Drawing.Point(152, 12);
            this.rdobtnMkModYr.Name = "rdobtnMkModYr";
            this.rdobtnMkModYr.Size = new System.Drawing.Size(187, 23);
            this.rdobtnMkModYr.TabIndex = 15;
            this.rdobtnMkModYr.Text = "I have year, make, model";
            this.rdobtnMkModYr.UseVisualStyleBackColor = true;
            this.rdobtnMkModYr.CheckedChanged += new System.EventHandler(this.rdobtnMkModYr_CheckedChanged);
            // 
            // cboAutoVIN
            // 
            this.cboAutoVIN.BackColor = System.Drawing.Color.Azure;
            this.cboAutoVIN.Enabled = false;
            this.cboAutoVIN.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoVIN.FormattingEnabled = true;
            this.cboAutoVIN.Location = new System.Drawing.Point(5, 63);
            this.cboAutoVIN.MaxLength = 17;
            this.cboAutoVIN.Name = "cboAutoVIN";
            this.cboAutoVIN.Size = new System.Drawing.Size(200, 27);
            this.cboAutoVIN.TabIndex = 46;
            this.cboAutoVIN.TextChanged += new System.EventHandler(this.cboAutoVIN_TextChanged);
            this.cboAutoVIN.Leave += new System.EventHandler(this.cboAutoVIN_Leave);
            // 
            // lblAutoVIN
            // 
            this.lblAutoVIN.AutoSize = true;
            this.lblAutoVIN.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoVIN.Location = new System.Drawing.Point(5, 42);
            this.lblAutoVIN.Name = "lblAutoVIN";
            this.lblAutoVIN.Size = new System.Drawing.Size(32, 19);
            this.lblAutoVIN.TabIndex = 0;
            this.lblAutoVIN.Text = "VIN";
            // 
            // btnGetVehicleFomVin
            // 
            this.btnGetVehicleFomVin.BackColor = System.Drawing.Color.LightBlue;
            this.btnGetVehicleFomVin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetVehicleFomVin.BackgroundImage")));
            this.btnGetVehicleFomVin.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnGetVehicleFomVin.Enabled = false;
            this.btnGetVehicleFomVin.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.btnGetVehicleFomVin.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnGetVehicleFomVin.Location = new System.Drawing.Point(211, 62);
            this.btnGetVehicleFomVin.Name = "btnGetVehicleFomVin";
            this.btnGetVehicleFomVin.Size = new System.Drawing.Size(105, 30);
            this.btnGetVehicleFomVin.TabIndex = 25;
            this.btnGetVehicleFomVin.Text = "Verify VIN";
            this.btnGetVehicleFomVin.UseVisualStyleBackColor = false;
            this.btnGetVehicleFomVin.Click += new System.EventHandler(this.btnGetVehicleFomVin_Click);
            // 
            // cboAutoYear
            // 
            this.cboAutoYear.BackColor = System.Drawing.Color.Azure;
            this.cboAutoYear.Enabled = false;
            this.cboAutoYear.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoYear.FormattingEnabled = true;
            this.cboAutoYear.Location = new System.Drawing.Point(322, 62);
            this.cboAutoYear.Name = "cboAutoYear";
            this.cboAutoYear.Size = new System.Drawing.Size(68, 27);
            this.cboAutoYear.TabIndex = 30;
            this.cboAutoYear.SelectedIndexChanged += new System.EventHandler(this.AutoYearChanged);
            this.cboAutoYear.TextChanged += new System.EventHandler(this.cboAutoYear_TextChanged);
            this.cboAutoYear.Leave += new System.EventHandler(this.AutoYearChanged);
            this.cboAutoYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblAutoYear
            // 
            this.lblAutoYear.AutoSize = true;
            this.lblAutoYear.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoYear.Location = new System.Drawing.Point(321, 40);
            this.lblAutoYear.Name = "lblAutoYear";
            this.lblAutoYear.Size = new System.Drawing.Size(37, 19);
            this.lblAutoYear.TabIndex = 0;
            this.lblAutoYear.Text = "Year";
            // 
            // cboAutoMake
            // 
            this.cboAutoMake.BackColor = System.Drawing.Color.Azure;
            this.cboAutoMake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboAutoMake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoMake.Enabled = false;
            this.cboAutoMake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAutoMake.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoMake.FormattingEnabled = true;
            this.cboAutoMake.Location = new System.Drawing.Point(0, 0);
            this.cboAutoMake.Name = "cboAutoMake";
            this.cboAutoMake.Size = new System.Drawing.Size(169, 27);
            this.cboAutoMake.TabIndex = 35;
            this.cboAutoMake.SelectedIndexChanged += new System.EventHandler(this.AutMakeChanged);
            // 
            // pnlMake
            // 
            this.pnlMake.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMake.Controls.Add(this.cboAutoMake);
            this.pnlMake.Location = new System.Drawing.Point(396, 62);
            this.pnlMake.Name = "pnlMake";
            this.pnlMake.Size = new System.Drawing.Size(171, 27);
            this.pnlMake.TabIndex = 34;
            this.pnlMake.TabStop = true;
            // 
            // lblMake
            // 
            this.lblMake.AutoSize = true;
            this.lblMake.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblMake.Location = new System.Drawing.Point(394, 40);
            this.lblMake.Name = "lblMake";
            this.lblMake.Size = new System.Drawing.Size(44, 19);
            this.lblMake.TabIndex = 0;
            this.lblMake.Text = "Make";
            // 
            // cboAutoModel
            // 
            this.cboAutoModel.BackColor = System.Drawing.Color.Azure;
            this.cboAutoModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboAutoModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoModel.Enabled = false;
            this.cboAutoModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAutoModel.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoModel.FormattingEnabled = true;
            this.cboAutoModel.Location = new System.Drawing.Point(0, 0);
            this.cboAutoModel.Name = "cboAutoModel";
            this.cboAutoModel.Size = new System.Drawing.Size(231, 27);
            this.cboAutoModel.TabIndex = 40;
            this.cboAutoModel.SelectedIndexChanged += new System.EventHandler(this.AutoModelChanged);
            // 
            // pnlModel
            // 
            this.pnlModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlModel.Controls.Add(this.cboAutoModel);
            this.pnlModel.Location = new System.Drawing.Point(573, 62);
            this.pnlModel.Name = "pnlModel";
            this.pnlModel.Size = new System.Drawing.Size(233, 27);
            this.pnlModel.TabIndex = 39;
            this.pnlModel.TabStop = true;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblModel.Location = new System.Drawing.Point(572, 40);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(50, 19);
            this.lblModel.TabIndex = 0;
            this.lblModel.Text = "Model";
            // 
            // cboAutoBodyStyle
            // 
            this.cboAutoBodyStyle.BackColor = System.Drawing.Color.Azure;
            this.cboAutoBodyStyle.Enabled = false;
            this.cboAutoBodyStyle.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoBodyStyle.FormattingEnabled = true;
            this.cboAutoBodyStyle.Location = new System.Drawing.Point(5, 116);
            this.cboAutoBodyStyle.Name = "cboAutoBodyStyle";
            this.cboAutoBodyStyle.Size = new System.Drawing.Size(801, 27);
            this.cboAutoBodyStyle.TabIndex = 45;
            this.toolTipAutoBodyStyle.SetToolTip(this.cboAutoBodyStyle, "Trim | Doors | Body Type | Transmission Speeds And Type (A)uto or (M)anual");
            this.cboAutoBodyStyle.SelectedIndexChanged += new System.EventHandler(this.AutoBodyStyleChanged);
            // 
            // lblBodyStyle
            // 
            this.lblBodyStyle.AutoSize = true;
            this.lblBodyStyle.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblBodyStyle.Location = new System.Drawing.Point(5, 94);
            this.lblBodyStyle.Name = "lblBodyStyle";
            this.lblBodyStyle.Size = new System.Drawing.Size(76, 19);
            this.lblBodyStyle.TabIndex = 0;
            this.lblBodyStyle.Text = "Body Style";
            // 
            // groupBoxVehicleProperties
            // 
            this.groupBoxVehicleProperties.BackColor = System.Drawing.Color.AntiqueWhite;
            this.groupBoxVehicleProperties.Controls.Add(this.cboGarageLocation);
            this.groupBoxVehicleProperties.Controls.Add(this.txtGarageLocation);
            this.groupBoxVehicleProperties.Controls.Add(this.lblGarageLocation);
            this.groupBoxVehicleProperties.Controls.Add(this.btnApplyDefaultsVehicle);
            this.groupBoxVehicleProperties.Controls.Add(this.cboAutoPassiveRestraints);
            this.groupBoxVehicleProperties.Controls.Add(this.lblAutoPassiveRestraints);
            this.groupBoxVehicleProperties.Controls.Add(this.cboAutoDrive);
            this.groupBoxVehicleProperties.Controls.Add(this.lblAutoDriveType);
            this.groupBoxVehicleProperties.Controls.Add(this.cboAutoEngineInfo);
            this.groupBoxVehicleProperties.Controls.Add(this.lblAutoEngineInfo);
            this.groupBoxVehicleProperties.Controls.Add(this.cboAutoFuel);
            this.groupBoxVehicleProperties.Controls.Add(this.lblAutoFuel);
            this.groupBoxVehicleProperties.Controls.Add(this.cboAutoAntiLockBrakes);
            this.groupBoxVehicleProperties.Controls.Add(this.lblAutoAntiLockBrakes);
            this.groupBoxVehicleProperties.Controls.Add(this.cboAutoAntiTheft);
            this.groupBoxVehicleProperties.Controls.Add(this.lblAutoAntiTheft);
            this.groupBoxVehicleProperties.Location = new System.Drawing.Point(6, 155);
            this.groupBoxVehicleProperties.Name = "groupBoxVehicleProperties";
            this.groupBoxVehicleProperties.Size = new System.Drawing.Size(812, 165);
            this.groupBoxVehicleProperties.TabIndex = 50;
            this.groupBoxVehicleProperties.TabStop = false;
            // 
            // cboGarageLocation
            // 
            this.cboGarageLocation.BackColor = System.Drawing.Color.Azure;
            this.cboGarageLocation.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboGarageLocation.FormattingEnabled = true;
            this.cboGarageLocation.Items.AddRange(new object[] {
            "",
            "Same As The Mailing Address",
            "Same As The Property Address",
            "Add New Location"});
            this.cboGarageLocation.Location = new System.Drawing.Point(5, 26);
            this.cboGarageLocation.Name = "cboGarageLocation";
            this.cboGarageLocation.Size = new System.Drawing.Size(247, 27);
            this.cboGarageLocation.TabIndex = 55;
            this.cboGarageLocation.SelectedIndexChanged += new System.EventHandler(this.cboGarageLocation_SelectedIndexChanged);
            // 
            // txtGarageLocation
            // 
            this.txtGarageLocation.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtGarageLocation.Location = new System.Drawing.Point(258, 26);
            this.txtGarageLocation.Name = "txtGarageLocation";
            this.txtGarageLocation.ReadOnly = true;
            this.txtGarageLocation.Size = new System.Drawing.Size(442, 27);
            this.txtGarageLocation.TabIndex = 0;
            this.txtGarageLocation.TabStop = false;
            // 
            // lblGarageLocation
            // 
            this.lblGarageLocation.AutoSize = true;
            this.lblGarageLocation.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblGarageLocation.Location = new System.Drawing.Point(5, 0);
            this.lblGarageLocation.Name = "lblGarageLocation";
            this.lblGarageLocation.Size = new System.Drawing.Size(115, 19);
            this.lblGarageLocation.TabIndex = 0;
            this.lblGarageLocation.Text = "Garage Location";
            // 
            // btnApplyDefaultsVehicle
            // 
            this.btnApplyDefaultsVehicle.BackColor = System.Drawing.Color.LightBlue;
            this.btnApplyDefaultsVehicle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApplyDefaultsVehicle.BackgroundImage")));
            this.btnApplyDefaultsVehicle.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnApplyDefaultsVehicle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.btnApplyDefaultsVehicle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnApplyDefaultsVehicle.Location = new System.Drawing.Point(706, 14);
            this.btnApplyDefaultsVehicle.Name = "btnApplyDefaultsVehicle";
            this.btnApplyDefaultsVehicle.Size = new System.Drawing.Size(100, 61);
            this.btnApplyDefaultsVehicle.TabIndex = 0;
            this.btnApplyDefaultsVehicle.TabStop = false;
            this.btnApplyDefaultsVehicle.Text = "Apply Defaults";
            this.btnApplyDefaultsVehicle.UseVisualStyleBackColor = false;
            this.btnApplyDefaultsVehicle.Click += new System.EventHandler(this.btnApplyDefaultsVehicle_Click);
            // 
            // cboAutoLengthOfOwnership
            // 
            this.cboAutoLengthOfOwnership.TabIndex = 100;
            // 
            // cboAutoPassiveRestraints
            // 
            this.cboAutoPassiveRestraints.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPassiveRestraints.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoPassiveRestraints.FormattingEnabled = true;
            this.cboAutoPassiveRestraints.Items.AddRange(new object[] {
            "",
            "None",
            "Automatic Seatbelts",
            "Airbag (Drvr Side)",
            "Auto Stbelts/Drvr Airbag",
            "Airbag Both Sides",
            "Auto Stbelts/Airbag Both"});
            this.cboAutoPassiveRestraints.Location = new System.Drawing.Point(5, 78);
            this.cboAutoPassiveRestraints.Name = "cboAutoPassiveRestraints";
            this.cboAutoPassiveRestraints.Size = new System.Drawing.Size(800, 27);
            this.cboAutoPassiveRestraints.TabIndex = 60;
            // 
            // lblAutoPassiveRestraints
            // 
            this.lblAutoPassiveRestraints.AutoSize = true;
            this.lblAutoPassiveRestraints.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoPassiveRestraints.Location = new System.Drawing.Point(5, 56);
            this.lblAutoPassiveRestraints.Name = "lblAutoPassiveRestraints";
            this.lblAutoPassiveRestraints.Size = new System.Drawing.Size(102, 19);
            this.lblAutoPassiveRestraints.TabIndex = 0;
            this.lblAutoPassiveRestraints.Text = "Restraint Type";
            // 
            // cboAutoDrive
            // 
            this.cboAutoDrive.BackColor = System.Drawing.Color.Azure;
            this.cboAutoDrive.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoDrive.FormattingEnabled = true;
            this.cboAutoDrive.Location = new System.Drawing.Point(4, 130);
            this.cboAutoDrive.Name = "cboAutoDrive";
            this.cboAutoDrive.Size = new System.Drawing.Size(100, 27);
            this.cboAutoDrive.TabIndex = 65;
            // 
            // lblAutoDriveType
            // 
            this.lblAutoDriveType.AutoSize = true;
            this.lblAutoDriveType.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoDriveType.Location = new System.Drawing.Point(4, 108);
            this.lblAutoDriveType.Name = "lblAutoDriveType";
            this.lblAutoDriveType.Size = new System.Drawing.Size(77, 19);
            this.lblAutoDriveType.TabIndex = 0;
            this.lblAutoDriveType.Text = "Drive Type";
            // 
            // cboAutoEngineInfo
            // 
            this.cboAutoEngineInfo.BackColor = System.Drawing.Color.Azure;
            this.cboAutoEngineInfo.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoEngineInfo.FormattingEnabled = true;
            this.cboAutoEngineInfo.Location = new System.Drawing.Point(110, 130);
            this.cboAutoEngineInfo.Name = "cboAutoEngineInfo";
            this.cboAutoEngineInfo.Size = new System.Drawing.Size(100, 27);
            this.cboAutoEngineInfo.TabIndex = 70;
            // 
            // lblAutoEngineInfo
            // 
            this.lblAutoEngineInfo.AutoSize = true;
            this.lblAutoEngineInfo.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoEngineInfo.Location = new System.Drawing.Point(109, 108);
            this.lblAutoEngineInfo.Name = "lblAutoEngineInfo";
            this.lblAutoEngineInfo.Size = new System.Drawing.Size(53, 19);
            this.lblAutoEngineInfo.TabIndex = 0;
            this.lblAutoEngineInfo.Text = "Engine";
            // 
            // cboAutoFuel
            // 
            this.cboAutoFuel.BackColor = System.Drawing.Color.Azure;
            this.cboAutoFuel.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoFuel.FormattingEnabled = true;
            this.cboAutoFuel.Location = new System.Drawing.Point(216, 130);
            this.cboAutoFuel.Name = "cboAutoFuel";
            this.cboAutoFuel.Size = new System.Drawing.Size(147, 27);
            this.cboAutoFuel.TabIndex = 75;
            // 
            // lblAutoFuel
            // 
            this.lblAutoFuel.AutoSize = true;
            this.lblAutoFuel.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoFuel.Location = new System.Drawing.Point(216, 108);
            this.lblAutoFuel.Name = "lblAutoFuel";
            this.lblAutoFuel.Size = new System.Drawing.Size(36, 19);
            this.lblAutoFuel.TabIndex = 0;
            this.lblAutoFuel.Text = "Fuel";
            // 
            // cboAutoAntiLockBrakes
            // 
            this.cboAutoAntiLockBrakes.BackColor = System.Drawing.Color.Azure;
            this.cboAutoAntiLockBrakes.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoAntiLockBrakes.FormattingEnabled = true;
            this.cboAutoAntiLockBrakes.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cboAutoAntiLockBrakes.Location = new System.Drawing.Point(369, 130);
            this.cboAutoAntiLockBrakes.Name = "cboAutoAntiLockBrakes";
            this.cboAutoAntiLockBrakes.Size = new System.Drawing.Size(114, 27);
            this.cboAutoAntiLockBrakes.TabIndex = 80;
            // 
            // lblAutoAntiLockBrakes
            // 
            this.lblAutoAntiLockBrakes.AutoSize = true;
            this.lblAutoAntiLockBrakes.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoAntiLockBrakes.Location = new System.Drawing.Point(369, 108);
            this.lblAutoAntiLockBrakes.Name = "lblAutoAntiLockBrakes";
            this.lblAutoAntiLockBrakes.Size = new System.Drawing.Size(116, 19);
            this.lblAutoAntiLockBrakes.TabIndex = 0;
            this.lblAutoAntiLockBrakes.Text = "Anti-Lock Brakes";
            // 
            // cboAutoAntiTheft
            // 
            this.cboAutoAntiTheft.BackColor = System.Drawing.Color.Azure;
            this.cboAutoAntiTheft.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoAntiTheft.FormattingEnabled = true;
            this.cboAutoAntiTheft.Items.AddRange(new object[] {
            "",
            "None",
            "Active",
            "Alarm Only",
            "Passive",
            "Vehicle Recovery System",
            "Both Active and Passive",
            "VIN# Etching"});
            this.cboAutoAntiTheft.Location = new System.Drawing.Point(489, 130);
            this.cboAutoAntiTheft.Name = "cboAutoAntiTheft";
            this.cboAutoAntiTheft.Size = new System.Drawing.Size(317, 27);
            this.cboAutoAntiTheft.TabIndex = 85;
            // 
            // lblAutoAntiTheft
            // 
            this.lblAutoAntiTheft.AutoSize = true;
            this.lblAutoAntiTheft.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoAntiTheft.Location = new System.Drawing.Point(488, 108);
            this.lblAutoAntiTheft.Name = "lblAutoAntiTheft";
            this.lblAutoAntiTheft.Size = new System.Drawing.Size(74, 19);
            this.lblAutoAntiTheft.TabIndex = 0;
            this.lblAutoAntiTheft.Text = "Anti-Theft";
            // 
            // groupBoxVehicleUse
            // 
            this.groupBoxVehicleUse.BackColor = System.Drawing.Color.AntiqueWhite;
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoPrimaryDriver);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoPrimaryDriver);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoOwnershipStatus);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoOwnershipStatus);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoLengthOfOwnership);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoLengthOfOwnership);
            this.groupBoxVehicleUse.Controls.Add(this.txtAutoOdometerReading);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoOdometerReading);
            this.groupBoxVehicleUse.Controls.Add(this.txtAutoAnnualMileage);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoAnnualMileage);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoCollision);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoCollision);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoComprehensive);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoComprehensive);
            this.groupBoxVehicleUse.Controls.Add(this.txtAutoCostNew);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoCostNew);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoUse);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoUse);
            this.groupBoxVehicleUse.Controls.Add(this.txtAutoMilesOneWay);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoMilesOneWay);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoDaysPerWeek);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoDaysPerWeek);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoWeeksPerMonth);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoWeeksPerMonth);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoTowing);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoTowing);
            this.groupBoxVehicleUse.Controls.Add(this.cboAutoRental);
            this.groupBoxVehicleUse.Controls.Add(this.lblAutoRental);
            this.groupBoxVehicleUse.Controls.Add(this.chkAutoOEMPartsEndorsement);
            this.groupBoxVehicleUse.Controls.Add(this.chkAutoTelematics);
            this.groupBoxVehicleUse.Controls.Add(this.chkAutoExistingDamage);
            this.groupBoxVehicleUse.Controls.Add(this.chkAutoRideShare);
            this.groupBoxVehicleUse.Controls.Add(this.chkAutoOriginalOwner);
            this.groupBoxVehicleUse.Controls.Add(this.chkEAP);
            this.groupBoxVehicleUse.Controls.Add(this.pnlUM);
            this.groupBoxVehicleUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxVehicleUse.Location = new System.Drawing.Point(6, 326);
            this.groupBoxVehicleUse.Name = "groupBoxVehicleUse";
            this.groupBoxVehicleUse.Size = new System.Drawing.Size(812, 221);
            this.groupBoxVehicleUse.TabIndex = 80;
            this.groupBoxVehicleUse.TabStop = false;
            // 
            // cboAutoPrimaryDriver
            // 
            this.cboAutoPrimaryDriver.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPrimaryDriver.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoPrimaryDriver.FormattingEnabled = true;
            this.cboAutoPrimaryDriver.Location = new System.Drawing.Point(5, 25);
            this.cboAutoPrimaryDriver.Name = "cboAutoPrimaryDriver";
            this.cboAutoPrimaryDriver.Size = new System.Drawing.Size(190, 27);
            this.cboAutoPrimaryDriver.TabIndex = 90;
            this.cboAutoPrimaryDriver.Tag = "Primary Driver";
            // 
            // lblAutoPrimaryDriver
            // 
            this.lblAutoPrimaryDriver.AutoSize = true;
            this.lblAutoPrimaryDriver.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoPrimaryDriver.Location = new System.Drawing.Point(5, 3);
            this.lblAutoPrimaryDriver.Name = "lblAutoPrimaryDriver";
            this.lblAutoPrimaryDriver.Size = new System.Drawing.Size(101, 19);
            this.lblAutoPrimaryDriver.TabIndex = 0;
            this.lblAutoPrimaryDriver.Text = "Primary Driver";
            // 
            // cboAutoOwnershipStatus
            // 
            this.cboAutoOwnershipStatus.BackColor = System.Drawing.Color.Azure;
            this.cboAutoOwnershipStatus.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoOwnershipStatus.FormattingEnabled = true;
            this.cboAutoOwnershipStatus.Items.AddRange(new object[] {
            "",
            "Owned",
            "Leased",
            "Lien"});
            this.cboAutoOwnershipStatus.Location = new System.Drawing.Point(201, 25);
            this.cboAutoOwnershipStatus.Name = "cboAutoOwnershipStatus";
            this.cboAutoOwnershipStatus.Size = new System.Drawing.Size(131, 27);
            this.cboAutoOwnershipStatus.TabIndex = 95;
            // 
            // lblAutoOwnershipStatus
            // 
            this.lblAutoOwnershipStatus.AutoSize = true;
            this.lblAutoOwnershipStatus.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoOwnershipStatus.Location = new System.Drawing.Point(201, 3);
            this.lblAutoOwnershipStatus.Name = "lblAutoOwnershipStatus";
            this.lblAutoOwnershipStatus.Size = new System.Drawing.Size(123, 19);
            this.lblAutoOwnershipStatus.TabIndex = 0;
            this.lblAutoOwnershipStatus.Text = "Ownership Status";
            // 
            // cboAutoLengthOfOwnership
            // 
            this.cboAutoLengthOfOwnership.BackColor = System.Drawing.Color.Azure;
            this.cboAutoLengthOfOwnership.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoLengthOfOwnership.FormattingEnabled = true;
            this.cboAutoLengthOfOwnership.Items.AddRange(new object[] {
            "",
            "Less than 6 months",
            "6 months to 1 year",
            "1 to 2 years",
            "2 to 5 years",
            "5 or more years"});
            this.cboAutoLengthOfOwnership.Location = new System.Drawing.Point(338, 25);
            this.cboAutoLengthOfOwnership.Name = "cboAutoLengthOfOwnership";
            this.cboAutoLengthOfOwnership.Size = new System.Drawing.Size(187, 27);
            // 
            // lblAutoLengthOfOwnership
            // 
            this.lblAutoLengthOfOwnership.AutoSize = true;
            this.lblAutoLengthOfOwnership.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoLengthOfOwnership.Location = new System.Drawing.Point(338, 3);
            this.lblAutoLengthOfOwnership.Name = "lblAutoLengthOfOwnership";
            this.lblAutoLengthOfOwnership.Size = new System.Drawing.Size(144, 19);
            this.lblAutoLengthOfOwnership.TabIndex = 0;
            this.lblAutoLengthOfOwnership.Text = "Length of Ownership";
            // 
            // txtAutoOdometerReading
            // 
            this.txtAutoOdometerReading.BackColor = System.Drawing.Color.Azure;
            this.txtAutoOdometerReading.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtAutoOdometerReading.Location = new System.Drawing.Point(531, 25);
            this.txtAutoOdometerReading.Name = "txtAutoOdometerReading";
            this.txtAutoOdometerReading.Size = new System.Drawing.Size(144, 27);
            this.txtAutoOdometerReading.TabIndex = 105;
            // 
            // lblAutoOdometerReading
            // 
            this.lblAutoOdometerReading.AutoSize = true;
            this.lblAutoOdometerReading.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoOdometerReading.Location = new System.Drawing.Point(530, 3);
            this.lblAutoOdometerReading.Name = "lblAutoOdometerReading";
            this.lblAutoOdometerReading.Size = new System.Drawing.Size(131, 19);
            this.lblAutoOdometerReading.TabIndex = 0;
            this.lblAutoOdometerReading.Text = "Odometer Reading";
            // 
            // txtAutoAnnualMileage
            // 
            this.txtAutoAnnualMileage.BackColor = System.Drawing.Color.Azure;
            this.txtAutoAnnualMileage.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtAutoAnnualMileage.Location = new System.Drawing.Point(681, 25);
            this.txtAutoAnnualMileage.Name = "txtAutoAnnualMileage";
            this.txtAutoAnnualMileage.Size = new System.Drawing.Size(125, 27);
            this.txtAutoAnnualMileage.TabIndex = 110;
            this.txtAutoAnnualMileage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAutoAnnualMileage_KeyPress);
            // 
            // lblAutoAnnualMileage
            // 
            this.lblAutoAnnualMileage.AutoSize = true;
            this.lblAutoAnnualMileage.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoAnnualMileage.Location = new System.Drawing.Point(680, 3);
            this.lblAutoAnnualMileage.Name = "lblAutoAnnualMileage";
            this.lblAutoAnnualMileage.Size = new System.Drawing.Size(111, 19);
            this.lblAutoAnnualMileage.TabIndex = 0;
            this.lblAutoAnnualMileage.Text = "Annual Mileage";
            // 
            // cboAutoCollision
            // 
            this.cboAutoCollision.BackColor = System.Drawing.Color.Azure;
            this.cboAutoCollision.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoCollision.FormattingEnabled = true;
            this.cboAutoCollision.Items.AddRange(new object[] {
            "",
            "No Coverage",
            "0",
            "50",
            "100",
            "200",
            "250",
            "500",
            "1000",
            "2500",
            "5000"});
            this.cboAutoCollision.Location = new System.Drawing.Point(5, 77);
            this.cboAutoCollision.Name = "cboAutoCollision";
            this.cboAutoCollision.Size = new System.Drawing.Size(110, 27);
            this.cboAutoCollision.TabIndex = 115;
            // 
            // lblAutoCollision
            // 
            this.lblAutoCollision.AutoSize = true;
            this.lblAutoCollision.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoCollision.Location = new System.Drawing.Point(5, 55);
            this.lblAutoCollision.Name = "lblAutoCollision";
            this.lblAutoCollision.Size = new System.Drawing.Size(65, 19);
            this.lblAutoCollision.TabIndex = 0;
            this.lblAutoCollision.Text = "Collision";
            // 
            // cboAutoComprehensive
            // 
            this.cboAutoComprehensive.BackColor = System.Drawing.Color.Azure;
            this.cboAutoComprehensive.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoComprehensive.FormattingEnabled = true;
            this.cboAutoComprehensive.Items.AddRange(new object[] {
            "",
            "No Coverage",
            "0",
            "50",
            "100",
            "200",
            "250",
            "500",
            "1000"});
            this.cboAutoComprehensive.Location = new System.Drawing.Point(121, 77);
            this.cboAutoComprehensive.Name = "cboAutoComprehensive";
            this.cboAutoComprehensive.Size = new System.Drawing.Size(110, 27);
            this.cboAutoComprehensive.TabIndex = 120;
            // 
            // lblAutoComprehensive
            // 
            this.lblAutoComprehensive.AutoSize = true;
            this.lblAutoComprehensive.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoComprehensive.Location = new System.Drawing.Point(121, 55);
            this.lblAutoComprehensive.Name = "lblAutoComprehensive";
            this.lblAutoComprehensive.Size = new System.Drawing.Size(109, 19);
            this.lblAutoComprehensive.TabIndex = 0;
            this.lblAutoComprehensive.Text = "Comprehensive";
            // 
            // lblAutoCostNew
            // 
            this.lblAutoCostNew.AutoSize = true;
            this.lblAutoCostNew.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoCostNew.Location = new System.Drawing.Point(237, 55);
            this.lblAutoCostNew.Name = "lblAutoCostNew";
            this.lblAutoCostNew.Size = new System.Drawing.Size(71, 19);
            this.lblAutoCostNew.TabIndex = 0;
            this.lblAutoCostNew.Text = "Cost New";
            // 
            // txtAutoCostNew
            // 
            this.txtAutoCostNew.BackColor = System.Drawing.Color.Azure;
            this.txtAutoCostNew.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtAutoCostNew.Location = new System.Drawing.Point(237, 77);
            this.txtAutoCostNew.Name = "txtAutoCostNew";
            this.txtAutoCostNew.Size = new System.Drawing.Size(110, 27);
            this.txtAutoCostNew.TabIndex = 125;
            // 
            // lblAutoUse
            // 
            this.lblAutoUse.AutoSize = true;
            this.lblAutoUse.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoUse.Location = new System.Drawing.Point(5, 116);
            this.lblAutoUse.Name = "lblAutoUse";
            this.lblAutoUse.Size = new System.Drawing.Size(85, 19);
            this.lblAutoUse.TabIndex = 0;
            this.lblAutoUse.Text = "Vehicle Use";
            // 
            // cboAutoUse
            // 
            this.cboAutoUse.BackColor = System.Drawing.Color.Azure;
            this.cboAutoUse.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoUse.FormattingEnabled = true;
            this.cboAutoUse.Items.AddRange(new object[] {
            "",
            "Business",
            "Farming",
            "Pleasure",
            "To Work",
            "To School"});
            this.cboAutoUse.Location = new System.Drawing.Point(5, 138);
            this.cboAutoUse.Name = "cboAutoUse";
            this.cboAutoUse.Size = new System.Drawing.Size(85, 27);
            this.cboAutoUse.TabIndex = 145;
            this.cboAutoUse.SelectedIndexChanged += new System.EventHandler(this.cboAutoUse_SelectedIndexChanged);
            // 
            // txtAutoMilesOneWay
            // 
            this.txtAutoMilesOneWay.BackColor = System.Drawing.Color.Azure;
            this.txtAutoMilesOneWay.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtAutoMilesOneWay.Location = new System.Drawing.Point(96, 138);
            this.txtAutoMilesOneWay.Name = "txtAutoMilesOneWay";
            this.txtAutoMilesOneWay.Size = new System.Drawing.Size(108, 27);
            this.txtAutoMilesOneWay.TabIndex = 150;
            // 
            // lblAutoMilesOneWay
            // 
            this.lblAutoMilesOneWay.AutoSize = true;
            this.lblAutoMilesOneWay.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoMilesOneWay.Location = new System.Drawing.Point(96, 116);
            this.lblAutoMilesOneWay.Name = "lblAutoMilesOneWay";
            this.lblAutoMilesOneWay.Size = new System.Drawing.Size(108, 19);
            this.lblAutoMilesOneWay.TabIndex = 0;
            this.lblAutoMilesOneWay.Text = "Miles One Way";
            // 
            // lblAutoDaysPerWeek
            // 
            this.lblAutoDaysPerWeek.AutoSize = true;
            this.lblAutoDaysPerWeek.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoDaysPerWeek.Location = new System.Drawing.Point(210, 116);
            this.lblAutoDaysPerWeek.Name = "lblAutoDaysPerWeek";
            this.lblAutoDaysPerWeek.Size = new System.Drawing.Size(106, 19);
            this.lblAutoDaysPerWeek.TabIndex = 0;
            this.lblAutoDaysPerWeek.Text = "Days Per Week";
            // 
            // cboAutoDaysPerWeek
            // 
            this.cboAutoDaysPerWeek.BackColor = System.Drawing.Color.Azure;
            this.cboAutoDaysPerWeek.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoDaysPerWeek.FormattingEnabled = true;
            this.cboAutoDaysPerWeek.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cboAutoDaysPerWeek.Location = new System.Drawing.Point(210, 138);
            this.cboAutoDaysPerWeek.Name = "cboAutoDaysPerWeek";
            this.cboAutoDaysPerWeek.Size = new System.Drawing.Size(108, 27);
            this.cboAutoDaysPerWeek.TabIndex = 155;
            // 
            // cboAutoWeeksPerMonth
            // 
            this.cboAutoWeeksPerMonth.BackColor = System.Drawing.Color.Azure;
            this.cboAutoWeeksPerMonth.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoWeeksPerMonth.FormattingEnabled = true;
            this.cboAutoWeeksPerMonth.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "3",
            "4"});
            this.cboAutoWeeksPerMonth.Location = new System.Drawing.Point(324, 138);
            this.cboAutoWeeksPerMonth.Name = "cboAutoWeeksPerMonth";
            this.cboAutoWeeksPerMonth.Size = new System.Drawing.Size(123, 27);
            // 
            // lblAutoWeeksPerMonth
            // 
            this.lblAutoWeeksPerMonth.AutoSize = true;
            this.lblAutoWeeksPerMonth.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoWeeksPerMonth.Location = new System.Drawing.Point(324, 116);
            this.lblAutoWeeksPerMonth.Name = "lblAutoWeeksPerMonth";
            this.lblAutoWeeksPerMonth.Size = new System.Drawing.Size(123, 19);
            this.lblAutoWeeksPerMonth.TabIndex = 0;
            this.lblAutoWeeksPerMonth.Text = "Weeks Per Month";
            this.cboAutoWeeksPerMonth.TabIndex = 160;
            // 
            // lblAutoTowing
            // 
            this.lblAutoTowing.AutoSize = true;
            this.lblAutoTowing.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoTowing.Location = new System.Drawing.Point(453, 116);
            this.lblAutoTowing.Name = "lblAutoTowing";
            this.lblAutoTowing.Size = new System.Drawing.Size(225, 19);
            this.lblAutoTowing.TabIndex = 0;
            this.lblAutoTowing.Text = "Towing (mi)/Roadside Assistance";
            // 
            // cboAutoTowing
            // 
            this.cboAutoTowing.BackColor = System.Drawing.Color.Azure;
            this.cboAutoTowing.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoTowing.FormattingEnabled = true;
            this.cboAutoTowing.Items.AddRange(new object[] {
            "",
            "No Coverage",
            "25",
            "50",
            "75",
            "100",
            "200",
            "Unlimited"});
            this.cboAutoTowing.Location = new System.Drawing.Point(453, 138);
            this.cboAutoTowing.Name = "cboAutoTowing";
            this.cboAutoTowing.Size = new System.Drawing.Size(225, 27);
            this.cboAutoTowing.TabIndex = 165;
            // 
            // cboAutoRental
            // 
            this.cboAutoRental.BackColor = System.Drawing.Color.Azure;
            this.cboAutoRental.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboAutoRental.FormattingEnabled = true;
            this.cboAutoRental.Items.AddRange(new object[] {
            "",
            "No Coverage",
            "20/600",
            "30/900",
            "40/1200",
            "50/1500"});
            this.cboAutoRental.Location = new System.Drawing.Point(684, 138);
            this.cboAutoRental.Name = "cboAutoRental";
            this.cboAutoRental.Size = new System.Drawing.Size(122, 28);
            this.cboAutoRental.TabIndex = 170;
            // 
            // lblAutoRental
            // 
            this.lblAutoRental.AutoSize = true;
            this.lblAutoRental.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblAutoRental.Location = new System.Drawing.Point(684, 116);
            this.lblAutoRental.Name = "lblAutoRental";
            this.lblAutoRental.Size = new System.Drawing.Size(51, 19);
            this.lblAutoRental.TabIndex = 0;
            this.lblAutoRental.Text = "Rental";
            // 
            // chkAutoOEMPartsEndorsement
            // 
            this.chkAutoOEMPartsEndorsement.AutoSize = true;
            this.chkAutoOEMPartsEndorsement.Font = new System.Drawing.Font("Calibri", 12F);
            this.chkAutoOEMPartsEndorsement.Location = new System.Drawing.Point(3, 171);
            this.chkAutoOEMPartsEndorsement.Name = "chkAutoOEMPartsEndorsement";
            this.chkAutoOEMPartsEndorsement.Size = new System.Drawing.Size(186, 23);
            this.chkAutoOEMPartsEndorsement.TabIndex = 175;
            this.chkAutoOEMPartsEndorsement.Text = "OEM Parts Endorsement";
            this.chkAutoOEMPartsEndorsement.UseVisualStyleBackColor = true;
            // 
            // chkAutoTelematics
            // 
            this.chkAutoTelematics.AutoSize = true;
            this.chkAutoTelematics.Font = new System.Drawing.Font("Calibri", 12F);
            this.chkAutoTelematics.Location = new System.Drawing.Point(333, 171);
            this.chkAutoTelematics.Name = "chkAutoTelematics";
            this.chkAutoTelematics.Size = new System.Drawing.Size(155, 23);
            this.chkAutoTelematics.TabIndex = 180;
            this.chkAutoTelematics.Text = "Enroll in Telematics";
            this.chkAutoTelematics.UseVisualStyleBackColor = true;
            // 
            // chkAutoExistingDamage
            // 
            this.chkAutoExistingDamage.AutoSize = true;
            this.chkAutoExistingDamage.Font = new System.Drawing.Font("Calibri", 12F);
            this.chkAutoExistingDamage.Location = new System.Drawing.Point(625, 171);
            this.chkAutoExistingDamage.Name = "chkAutoExistingDamage";
            this.chkAutoExistingDamage.Size = new System.Drawing.Size(137, 23);
            this.chkAutoExistingDamage.TabIndex = 185;
            this.chkAutoExistingDamage.Text = "Existing Damage";
            this.chkAutoExistingDamage.UseVisualStyleBackColor = true;
            // 
            // chkAutoRideShare
            // 
            this.chkAutoRideShare.AutoSize = true;
            this.chkAutoRideShare.Font = new System.Drawing.Font("Calibri", 12F);
            this.chkAutoRideShare.Location = new System.Drawing.Point(3, 194);
            this.chkAutoRideShare.Name = "chkAutoRideShare";
            this.chkAutoRideShare.Size = new System.Drawing.Size(200, 23);
            this.chkAutoRideShare.TabIndex = 190;
            this.chkAutoRideShare.Text = "Ride Share (Lyft, Uber, etc)";
            this.chkAutoRideShare.UseVisualStyleBackColor = true;
            // 
            // chkAutoOriginalOwner
            // 
            this.chkAutoOriginalOwner.AutoSize = true;
            this.chkAutoOriginalOwner.Font = new System.Drawing.Font("Calibri", 12F);
            this.chkAutoOriginalOwner.Location = new System.Drawing.Point(333, 194);
            this.chkAutoOriginalOwner.Name = "chkAutoOriginalOwner";
            this.chkAutoOriginalOwner.Size = new System.Drawing.Size(127, 23);
            this.chkAutoOriginalOwner.TabIndex = 195;
            this.chkAutoOriginalOwner.Text = "Original Owner";
            this.chkAutoOriginalOwner.UseVisualStyleBackColor = true;
            // 
            // chkEAP
            // 
            this.chkEAP.AutoSize = true;
            this.chkEAP.Font = new System.Drawing.Font("Calibri", 12F);
            this.chkEAP.Location = new System.Drawing.Point(625, 194);
            this.chkEAP.Name = "chkEAP";
            this.chkEAP.Size = new System.Drawing.Size(118, 23);
            this.chkEAP.TabIndex = 200;
            this.chkEAP.Text = "EAP Coverage";
            this.chkEAP.UseVisualStyleBackColor = true;
            // 
            // btnAutoCancel
            // 
            this.btnAutoCancel.BackColor = System.Drawing.Color.LightBlue;
            this.btnAutoCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutoCancel.BackgroundImage")));
            this.btnAutoCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAutoCancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.btnAutoCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAutoCancel.Location = new System.Drawing.Point(253, 553);
            this.btnAutoCancel.Name = "btnAutoCancel";
            this.btnAutoCancel.Size = new System.Drawing.Size(100, 30);
            this.btnAutoCancel.TabIndex = 0;
            this.btnAutoCancel.TabStop = false;
            this.btnAutoCancel.Text = "Cancel";
            this.btnAutoCancel.UseVisualStyleBackColor = false;
            this.btnAutoCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAutoDelete
            // 
            this.btnAutoDelete.BackColor = System.Drawing.Color.LightBlue;
            this.btnAutoDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutoDelete.BackgroundImage")));
            this.btnAutoDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAutoDelete.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.btnAutoDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAutoDelete.Location = new System.Drawing.Point(359, 553);
            this.btnAutoDelete.Name = "btnAutoDelete";
            this.btnAutoDelete.Size = new System.Drawing.Size(100, 30);
            this.btnAutoDelete.TabIndex = 0;
            this.btnAutoDelete.TabStop = false;
            this.btnAutoDelete.Text = "Delete";
            this.btnAutoDelete.UseVisualStyleBackColor = false;
            this.btnAutoDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.LightBlue;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSave.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSave.Location = new System.Drawing.Point(465, 553);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 210;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlUM
            // 
            this.pnlUM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(218)))), ((int)(((byte)(202)))));
            this.pnlUM.Controls.Add(this.lblPropertyDamage);
            this.pnlUM.Controls.Add(this.lblUMPD);
            this.pnlUM.Controls.Add(this.lblUMPDLimit);
            this.pnlUM.Controls.Add(this.cboUMPDDed);
            this.pnlUM.Controls.Add(this.lblUMPDDed);
            this.pnlUM.Controls.Add(this.cboUMPDLimit);
            this.pnlUM.Font = new System.Drawing.Font("Calibri", 12F);
            this.pnlUM.Location = new System.Drawing.Point(353, 58);
            this.pnlUM.Name = "pnlUM";
            this.pnlUM.Size = new System.Drawing.Size(453, 55);
            this.pnlUM.TabIndex = 130;
            this.pnlUM.TabStop = false;
            // 
            // lblUMPD
            // 
            this.lblUMPD.AutoSize = true;
            this.lblUMPD.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblUMPD.Location = new System.Drawing.Point(6, 8);
            this.lblUMPD.Name = "lblUMPD";
            this.lblUMPD.Size = new System.Drawing.Size(141, 19);
            this.lblUMPD.TabIndex = 0;
            this.lblUMPD.Text = "Uninsured Motorists";
            // 
            // cboUMPDDed
            // 
            this.cboUMPDDed.BackColor = System.Drawing.Color.Azure;
            this.cboUMPDDed.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboUMPDDed.FormattingEnabled = true;
            this.cboUMPDDed.Items.AddRange(new object[] {
            "",
            "100",
            "200",
            "250",
            "500",
            "1000"});
            this.cboUMPDDed.Location = new System.Drawing.Point(313, 22);
            this.cboUMPDDed.Name = "cboUMPDDed";
            this.cboUMPDDed.Size = new System.Drawing.Size(120, 27);
            this.cboUMPDDed.TabIndex = 140;
            // 
            // cboUMPDLimit
            // 
            this.cboUMPDLimit.BackColor = System.Drawing.Color.Azure;
            this.cboUMPDLimit.Font = new System.Drawing.Font("Calibri", 12F);
            this.cboUMPDLimit.FormattingEnabled = true;
            this.cboUMPDLimit.Items.AddRange(new object[] {
            "",
            "7500",
            "10000",
            "15000",
            "20000",
            "25000",
            "50000",
            "100000",
            "200000"});
            this.cboUMPDLimit.Location = new System.Drawing.Point(187, 22);
            this.cboUMPDLimit.Name = "cboUMPDLimit";
            this.cboUMPDLimit.Size = new System.Drawing.Size(120, 27);
            this.cboUMPDLimit.TabIndex = 135;
            // 
            // lblUMPDDed
            // 
            this.lblUMPDDed.AutoSize = true;
            this.lblUMPDDed.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblUMPDDed.Location = new System.Drawing.Point(312, 0);
            this.lblUMPDDed.Name = "lblUMPDDed";
            this.lblUMPDDed.Size = new System.Drawing.Size(124, 19);
            this.lblUMPDDed.TabIndex = 0;
            this.lblUMPDDed.Text = "UMPD Deductible";
            // 
            // lblUMPDLimit
            // 
            this.lblUMPDLimit.AutoSize = true;
            this.lblUMPDLimit.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblUMPDLimit.Location = new System.Drawing.Point(186, 0);
            this.lblUMPDLimit.Name = "lblUMPDLimit";
            this.lblUMPDLimit.Size = new System.Drawing.Size(86, 19);
            this.lblUMPDLimit.TabIndex = 0;
            this.lblUMPDLimit.Text = "UMPD Limit";
            // 
            // lblPropertyDamage
            // 
            this.lblPropertyDamage.AutoSize = true;
            this.lblPropertyDamage.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblPropertyDamage.Location = new System.Drawing.Point(6, 27);
            this.lblPropertyDamage.Name = "lblPropertyDamage";
            this.lblPropertyDamage.Size = new System.Drawing.Size(121, 19);
            this.lblPropertyDamage.TabIndex = 0;
            this.lblPropertyDamage.Text = "Property Damage";
            // 
            // FormAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Linen;
            this.ClientSize = new System.Drawing.Size(824, 590);
            this.Controls.Add(this.groupBoxVehicleInfo);
            this.Controls.Add(this.groupBoxVehicleProperties);
            this.Controls.Add(this.groupBoxVehicleUse);
            this.Controls.Add(this.btnAutoCancel);
            this.Controls.Add(this.btnAutoDelete);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAuto";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add/Edit Vehicle";
            this.Load += new System.EventHandler(this.FormAuto_Load);
            this.groupBoxVehicleInfo.ResumeLayout(false);
            this.groupBoxVehicleInfo.PerformLayout();
            this.groupBoxVehicleProperties.ResumeLayout(false);
            this.groupBoxVehicleProperties.PerformLayout();
            this.groupBoxVehicleUse.ResumeLayout(false);
            this.groupBoxVehicleUse.PerformLayout();
            this.pnlUM.ResumeLayout(false);
            this.pnlUM.PerformLayout();
            this.pnlMake.ResumeLayout(false);
            this.pnlModel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties
        private GroupBox groupBoxVehicleInfo;
        private TextBox txtAMSAutoId;
        private Label lblAutoId;
        private Label lbliD;
        private RadioButton rdobtnValidVIN;
        private RadioButton rdobtnMkModYr;
        private ComboBox cboAutoVIN;
        private Label lblAutoVIN;
        private Button btnGetVehicleFomVin;
        private ComboBox cboAutoYear;
        private Label lblAutoYear;
        private ComboBox cboAutoMake;
        private Panel pnlMake;
        private Label lblMake;
        private ComboBox cboAutoModel;
        private Panel pnlModel;
        private Label lblModel;
        private ComboBox cboAutoBodyStyle;
        private Label lblBodyStyle;
        private ToolTip toolTipAutoBodyStyle;
        private GroupBox groupBoxVehicleProperties;
        private ComboBox cboGarageLocation;
        private TextBox txtGarageLocation;
        private Label lblGarageLocation;
        private Button btnApplyDefaultsVehicle;
        private ComboBox cboAutoPassiveRestraints;
        private Label lblAutoPassiveRestraints;
        private ComboBox cboAutoDrive;
        private Label lblAutoDriveType;
        private ComboBox cboAutoEngineInfo;
        private Label lblAutoEngineInfo;
        private ComboBox cboAutoFuel;
        private Label lblAutoFuel;
        private ComboBox cboAutoAntiLockBrakes;
        private Label lblAutoAntiLockBrakes;
        private ComboBox cboAutoAntiTheft;
        private Label lblAutoAntiTheft;
        private GroupBox groupBoxVehicleUse;
        private ComboBox cboAutoPrimaryDriver;
        private Label lblAutoPrimaryDriver;
        private ComboBox cboAutoOwnershipStatus;
        private Label lblAutoOwnershipStatus;
        private ComboBox cboAutoLengthOfOwnership;
        private Label lblAutoLengthOfOwnership;
        private TextBox txtAutoOdometerReading;
        private Label lblAutoOdometerReading;
        private TextBox txtAutoAnnualMileage;
        private Label lblAutoAnnualMileage;
        private ComboBox cboAutoCollision;
        private Label lblAutoCollision;
        private ComboBox cboAutoComprehensive;
        private Label lblAutoComprehensive;
        private TextBox txtAutoCostNew;
        private Label lblAutoCostNew;
        private ComboBox cboAutoUse;
        private Label lblAutoUse;
        private TextBox txtAutoMilesOneWay;
        private Label lblAutoMilesOneWay;
        private ComboBox cboAutoDaysPerWeek;
        private Label lblAutoDaysPerWeek;
        private ComboBox cboAutoWeeksPerMonth;
        private Label lblAutoWeeksPerMonth;
        private ComboBox cboAutoTowing;
        private Label lblAutoTowing;
        private ComboBox cboAutoRental;
        private Label lblAutoRental;
        private CheckBox chkAutoOEMPartsEndorsement;
        private CheckBox chkAutoTelematics;
        private CheckBox chkAutoExistingDamage;
        private CheckBox chkAutoRideShare;
        private CheckBox chkAutoOriginalOwner;
        private CheckBox chkEAP;
        private Button btnAutoCancel;
        private Button btnAutoDelete;
        private Button btnSave;
        private GroupBox pnlUM;
        private Label lblUMPD;
        private ComboBox cboUMPDDed;
        private Label lblUMPDDed;
        private ComboBox cboUMPDLimit;
        private Label lblUMPDLimit;
        private Label lblPropertyDamage;
        #endregion
    }
}
