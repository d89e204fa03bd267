/*
 * Lays out and wires events for auto policy, driver, vehicle, quoting and flood controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
	public partial class FormBelmeRo : Form
	{
		private void InitializeComponentPart16()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
			this.cboAutoPolicyPriorLiabilityLimits.Size = new System.Drawing.Size(165, 27);
			this.cboAutoPolicyPriorLiabilityLimits.TabIndex = 7;
			this.cboAutoPolicyPriorLiabilityLimits.Tag = "Prior Liablity Limits";
			this.cboAutoPolicyPriorLiabilityLimits.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
			// lblAutoCurrentCarrier
			this.lblAutoCurrentCarrier.AutoSize = true;
			this.lblAutoCurrentCarrier.Location = new System.Drawing.Point(308, 78);
			this.lblAutoCurrentCarrier.Name = "lblAutoCurrentCarrier";
			this.lblAutoCurrentCarrier.Size = new System.Drawing.Size(105, 19);
			this.lblAutoCurrentCarrier.TabIndex = 10;
			this.lblAutoCurrentCarrier.Text = "Current Carrier";
			// cboAutoPolicyCurrentCarrier
			this.cboAutoPolicyCurrentCarrier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboAutoPolicyCurrentCarrier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboAutoPolicyCurrentCarrier.BackColor = System.Drawing.Color.Azure;
			this.cboAutoPolicyCurrentCarrier.FormattingEnabled = true;
			this.cboAutoPolicyCurrentCarrier.Location = new System.Drawing.Point(312, 100);
			this.cboAutoPolicyCurrentCarrier.Name = "cboAutoPolicyCurrentCarrier";
			this.cboAutoPolicyCurrentCarrier.Size = new System.Drawing.Size(370, 27);
			this.cboAutoPolicyCurrentCarrier.TabIndex = 11;
			this.cboAutoPolicyCurrentCarrier.Tag = "Current Carrier";
			// cboAutoPolicyCurrentlyInsured
			this.cboAutoPolicyCurrentlyInsured.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboAutoPolicyCurrentlyInsured.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboAutoPolicyCurrentlyInsured.BackColor = System.Drawing.Color.Azure;
			this.cboAutoPolicyCurrentlyInsured.FormattingEnabled = true;
			this.cboAutoPolicyCurrentlyInsured.Items.AddRange(new object[] { "", "Continuous Insurance - 6+ months", "Lapse within last 30 days - 7 days or less", "Lapse within last 30 days - 8 to 14 days", "Lapse within last 30 days - 15 to 30 days", "More than 30 days lapse in last 6 months", "No Prior Insurance" });
			this.cboAutoPolicyCurrentlyInsured.Location = new System.Drawing.Point(6, 100);
			this.cboAutoPolicyCurrentlyInsured.Name = "cboAutoPolicyCurrentlyInsured";
			this.cboAutoPolicyCurrentlyInsured.Size = new System.Drawing.Size(300, 27);
			this.cboAutoPolicyCurrentlyInsured.TabIndex = 9;
			this.cboAutoPolicyCurrentlyInsured.Tag = "Currently Insured";
			this.cboAutoPolicyCurrentlyInsured.SelectedIndexChanged += new System.EventHandler(this.cboAutoPolicyCurrentlyInsured_SelectedIndexChanged);
			this.cboAutoPolicyCurrentlyInsured.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
			// lblAutoCurrentlyInsured
			this.lblAutoCurrentlyInsured.AutoSize = true;
			this.lblAutoCurrentlyInsured.Location = new System.Drawing.Point(6, 78);
			this.lblAutoCurrentlyInsured.Name = "lblAutoCurrentlyInsured";
			this.lblAutoCurrentlyInsured.Size = new System.Drawing.Size(120, 19);
			this.lblAutoCurrentlyInsured.TabIndex = 8;
			this.lblAutoCurrentlyInsured.Text = "Currently Insured";
			// cboAutoPolicyYearsContinuouslyInsured
			this.cboAutoPolicyYearsContinuouslyInsured.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboAutoPolicyYearsContinuouslyInsured.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboAutoPolicyYearsContinuouslyInsured.BackColor = System.Drawing.Color.Azure;
			this.cboAutoPolicyYearsContinuouslyInsured.FormattingEnabled = true;
			this.cboAutoPolicyYearsContinuouslyInsured.Location = new System.Drawing.Point(545, 149);
			this.cboAutoPolicyYearsContinuouslyInsured.Name = "cboAutoPolicyYearsContinuouslyInsured";
			this.cboAutoPolicyYearsContinuouslyInsured.Size = new System.Drawing.Size(165, 27);
			this.cboAutoPolicyYearsContinuouslyInsured.TabIndex = 21;
			this.cboAutoPolicyYearsContinuouslyInsured.Tag = "Years Continuously Insured";
			this.cboAutoPolicyYearsContinuouslyInsured.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// lblAutoYearsInsured
			this.lblAutoYearsInsured.AutoSize = true;
			this.lblAutoYearsInsured.Location = new System.Drawing.Point(540, 127);
			this.lblAutoYearsInsured.Name = "lblAutoYearsInsured";
			this.lblAutoYearsInsured.Size = new System.Drawing.Size(168, 19);
			this.lblAutoYearsInsured.TabIndex = 20;
			this.lblAutoYearsInsured.Text = "Yrs Continuously Insured";
			// cboAutoPolicyYearsWithCurrentCarrier
			this.cboAutoPolicyYearsWithCurrentCarrier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboAutoPolicyYearsWithCurrentCarrier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboAutoPolicyYearsWithCurrentCarrier.BackColor = System.Drawing.Color.Azure;
			this.cboAutoPolicyYearsWithCurrentCarrier.FormattingEnabled = true;
			this.cboAutoPolicyYearsWithCurrentCarrier.Items.AddRange(new object[] { "", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20+" });
			this.cboAutoPolicyYearsWithCurrentCarrier.Location = new System.Drawing.Point(6, 149);
			this.cboAutoPolicyYearsWithCurrentCarrier.Name = "cboAutoPolicyYearsWithCurrentCarrier";
			this.cboAutoPolicyYearsWithCurrentCarrier.Size = new System.Drawing.Size(128, 27);
			this.cboAutoPolicyYearsWithCurrentCarrier.TabIndex = 13;
			this.cboAutoPolicyYearsWithCurrentCarrier.Tag = "Years With Carrier";
			this.cboAutoPolicyYearsWithCurrentCarrier.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// lblAutoYearsWithCarrier
			this.lblAutoYearsWithCarrier.AutoSize = true;
			this.lblAutoYearsWithCarrier.Location = new System.Drawing.Point(3, 127);
			this.lblAutoYearsWithCarrier.Name = "lblAutoYearsWithCarrier";
			this.lblAutoYearsWithCarrier.Size = new System.Drawing.Size(124, 19);
			this.lblAutoYearsWithCarrier.TabIndex = 12;
			this.lblAutoYearsWithCarrier.Text = "Years with Carrier";
			// txtAutoPolicyCurrentAnnualPremium
			this.txtAutoPolicyCurrentAnnualPremium.BackColor = System.Drawing.Color.Azure;
			this.txtAutoPolicyCurrentAnnualPremium.Location = new System.Drawing.Point(140, 149);
			this.txtAutoPolicyCurrentAnnualPremium.Name = "txtAutoPolicyCurrentAnnualPremium";
			this.txtAutoPolicyCurrentAnnualPremium.Size = new System.Drawing.Size(128, 27);
			this.txtAutoPolicyCurrentAnnualPremium.TabIndex = 15;
			this.txtAutoPolicyCurrentAnnualPremium.Tag = "Annual Premium";
			// lblAutoAnnualPremium
			this.lblAutoAnnualPremium.AutoSize = true;
			this.lblAutoAnnualPremium.Location = new System.Drawing.Point(140, 127);
			this.lblAutoAnnualPremium.Name = "lblAutoAnnualPremium";
			this.lblAutoAnnualPremium.Size = new System.Drawing.Size(115, 19);
			this.lblAutoAnnualPremium.TabIndex = 14;
			this.lblAutoAnnualPremium.Text = "Annual Premium";
			// txtAutoPolicyCurrentExpirationDate
			this.txtAutoPolicyCurrentExpirationDate.BackColor = System.Drawing.Color.Azure;
			this.txtAutoPolicyCurrentExpirationDate.Location = new System.Drawing.Point(274, 149);
			this.txtAutoPolicyCurrentExpirationDate.Name = "txtAutoPolicyCurrentExpirationDate";
			this.txtAutoPolicyCurrentExpirationDate.Size = new System.Drawing.Size(128, 27);
			this.txtAutoPolicyCurrentExpirationDate.TabIndex = 17;
			this.txtAutoPolicyCurrentExpirationDate.Tag = "Expiration Date";
			this.txtAutoPolicyCurrentExpirationDate.KeyPress += DateCharsOnly;
			this.txtAutoPolicyCurrentExpirationDate.Leave += new System.EventHandler(this.txtAutoPolicyCurrentExpirationDate_Leave);
			// lblAutoExpDate
			this.lblAutoExpDate.AutoSize = true;
			this.lblAutoExpDate.Location = new System.Drawing.Point(270, 127);
			this.lblAutoExpDate.Name = "lblAutoExpDate";
			this.lblAutoExpDate.Size = new System.Drawing.Size(109, 19);
			this.lblAutoExpDate.TabIndex = 16;
			this.lblAutoExpDate.Text = "Expiration Date";
			// txtAutoPolicyID
			this.txtAutoPolicyID.BackColor = System.Drawing.Color.Azure;
			this.txtAutoPolicyID.Location = new System.Drawing.Point(410, 149);
			this.txtAutoPolicyID.Name = "txtAutoPolicyID";
			this.txtAutoPolicyID.Size = new System.Drawing.Size(128, 27);
			this.txtAutoPolicyID.TabIndex = 19;
			this.txtAutoPolicyID.Tag = "Prior Policy ID";
			// lblAutoPolicyID
			this.lblAutoPolicyID.AutoSize = true;
			this.lblAutoPolicyID.Location = new System.Drawing.Point(410, 127);
			this.lblAutoPolicyID.Name = "lblAutoPolicyID";
			this.lblAutoPolicyID.Size = new System.Drawing.Size(117, 19);
			this.lblAutoPolicyID.TabIndex = 18;
			this.lblAutoPolicyID.Text = "Current Policy ID";
			// tabPageDrivers
			this.tabPageDrivers.BackColor = Color.LightBlue;
			this.tabPageDrivers.Controls.Add(this.btnDriverAndAutoLookup);
			this.tabPageDrivers.Controls.Add(this.btnDriverAdd);
			this.tabPageDrivers.Controls.Add(this.dgvDrivers);
			this.tabPageDrivers.Location = new System.Drawing.Point(4, 22);
			this.tabPageDrivers.Name = "tabPageDrivers";
			this.tabPageDrivers.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDrivers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tabPageDrivers.Size = new System.Drawing.Size(1337, 536);
			this.tabPageDrivers.TabIndex = 0;
			this.tabPageDrivers.Text = "Driver Information";
			// btnDriverAndAutoLookup
			this.btnDriverAndAutoLookup.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnDriverAndAutoLookup.Location = new System.Drawing.Point(134, 196);
			this.btnDriverAndAutoLookup.Name = "btnDriverAndAutoLookup";
			this.btnDriverAndAutoLookup.Size = new System.Drawing.Size(209, 32);
			this.btnDriverAndAutoLookup.TabIndex = 10;
			this.btnDriverAndAutoLookup.Text = "Driver and Auto Lookup";
			this.btnDriverAndAutoLookup.UseVisualStyleBackColor = true;
			this.btnDriverAndAutoLookup.Click += new System.EventHandler(this.btnDriverAndAutoLookup_Click);
			// btnDriverAdd
			this.btnDriverAdd.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnDriverAdd.Location = new System.Drawing.Point(349, 196);
			this.btnDriverAdd.Name = "btnDriverAdd";
			this.btnDriverAdd.Size = new System.Drawing.Size(100, 32);
			this.btnDriverAdd.TabIndex = 15;
			this.btnDriverAdd.Text = "Add Driver";
			this.btnDriverAdd.UseVisualStyleBackColor = true;
			this.btnDriverAdd.Click += new System.EventHandler(this.btnDriverAdd_Click);
			// dgvDrivers
			this.dgvDrivers.AllowUserToAddRows = false;
			this.dgvDrivers.AllowUserToDeleteRows = false;
			dataGridViewCellStyle28.BackColor = Color.AntiqueWhite;
			this.dgvDrivers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle28;
			this.dgvDrivers.BackgroundColor = Color.AntiqueWhite;
			this.dgvDrivers.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle29.BackColor = SystemColors.Control;
			dataGridViewCellStyle29.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle29.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle29.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle29.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle29.WrapMode = DataGridViewTriState.True;
			this.dgvDrivers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle29;
			this.dgvDrivers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDrivers.Columns.AddRange(new DataGridViewColumn[] {
				DriverId,
				NameFirst,
				NameMiddle,
				NameLast,
				DateOfBirth
				, DriverEdit
			});
			dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle30.BackColor = SystemColors.Window;
			dataGridViewCellStyle30.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle30.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle30.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle30.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle30.WrapMode = DataGridViewTriState.False;
			this.dgvDrivers.DefaultCellStyle = dataGridViewCellStyle30;
			this.dgvDrivers.Location = new System.Drawing.Point(3, 3);
			this.dgvDrivers.MultiSelect = false;
			this.dgvDrivers.Name = "dgvDrivers";
			this.dgvDrivers.ReadOnly = true;
			dataGridViewCellStyle31.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle31.BackColor = SystemColors.Control;
			dataGridViewCellStyle31.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle31.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle31.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle31.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle31.WrapMode = DataGridViewTriState.True;
			this.dgvDrivers.RowHeadersDefaultCellStyle = dataGridViewCellStyle31;
			this.dgvDrivers.RowHeadersWidth = 30;
			this.dgvDrivers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvDrivers.Size = new System.Drawing.Size(620, 190);
			this.dgvDrivers.TabIndex = 5;
			this.dgvDrivers.CellClick += new DataGridViewCellEventHandler(this.dgvDrivers_CellClick);
			this.dgvDrivers.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvDrivers_RowsAdded);
			this.dgvDrivers.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvDrivers_RowsRemoved);
			// DriverId
			this.DriverId.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.DriverId.HeaderText = "Id";
			this.DriverId.MinimumWidth = 50;
			this.DriverId.Name = "DriverId";
			this.DriverId.ReadOnly = true;
			this.DriverId.Width = 50;
			// NameFirst
			this.NameFirst.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.NameFirst.HeaderText = "First Name";
			this.NameFirst.MinimumWidth = 100;
			this.NameFirst.Name = "NameFirst";
			this.NameFirst.ReadOnly = true;
			// NameMiddle
			this.NameMiddle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.NameMiddle.HeaderText = "Middle Name";
			this.NameMiddle.MinimumWidth = 75;
			this.NameMiddle.Name = "NameMiddle";
			this.NameMiddle.ReadOnly = true;
			// NameLast
			this.NameLast.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.NameLast.HeaderText = "Last Name";
			this.NameLast.MinimumWidth = 100;
			this.NameLast.Name = "NameLast";
			this.NameLast.ReadOnly = true;
			// DateOfBirth
			this.DateOfBirth.HeaderText = "Date of Birth";
			this.DateOfBirth.MinimumWidth = 100;
			this.DateOfBirth.Name = "DateOfBirth";
			this.DateOfBirth.ReadOnly = true;
			this.DateOfBirth.Width = 110;
			// DriverEdit
			this.DriverEdit.HeaderText = "";
			this.DriverEdit.MinimumWidth = 50;
			this.DriverEdit.Name = "DriverEdit";
			this.DriverEdit.ReadOnly = true;
			this.DriverEdit.Resizable = DataGridViewTriState.False;
			this.DriverEdit.Text = "Edit";
			this.DriverEdit.UseColumnTextForButtonValue = true;
			// tabPageAutos
			this.tabPageAutos.BackColor = Color.LightBlue;
			this.tabPageAutos.Controls.Add(this.btnAddVehicle);
			this.tabPageAutos.Controls.Add(this.dgvAutos);
			this.tabPageAutos.Location = new System.Drawing.Point(4, 22);
			this.tabPageAutos.Name = "tabPageAutos";
			this.tabPageAutos.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAutos.Size = new System.Drawing.Size(1337, 536);
			this.tabPageAutos.TabIndex = 1;
			this.tabPageAutos.Text = "Vehicle Information";
			// btnAddVehicle
			this.btnAddVehicle.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnAddVehicle.Location = new System.Drawing.Point(251, 196);
			this.btnAddVehicle.Name = "btnAddVehicle";
			this.btnAddVehicle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnAddVehicle.Size = new System.Drawing.Size(100, 32);
			this.btnAddVehicle.TabIndex = 10;
			this.btnAddVehicle.Text = "Add Vehicle";
			this.btnAddVehicle.UseVisualStyleBackColor = true;
			this.btnAddVehicle.Click += new System.EventHandler(this.btnAddVehicle_Click);
			// dgvAutos
			this.dgvAutos.AllowUserToAddRows = false;
			this.dgvAutos.AllowUserToDeleteRows = false;
			dataGridViewCellStyle32.BackColor = Color.Cornsilk;
			this.dgvAutos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle32;
			this.dgvAutos.BackgroundColor = Color.AntiqueWhite;
			this.dgvAutos.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle33.BackColor = SystemColors.Control;
			dataGridViewCellStyle33.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle33.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle33.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle33.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle33.WrapMode = DataGridViewTriState.True;
			this.dgvAutos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle33;
			this.dgvAutos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvAutos.Columns.AddRange(new DataGridViewColumn[] {
				AutoId,
				Year,
				Make,
				Model
				, EditAuto
			});
			dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle34.BackColor = SystemColors.Window;
			dataGridViewCellStyle34.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle34.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle34.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle34.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle34.WrapMode = DataGridViewTriState.False;
			this.dgvAutos.DefaultCellStyle = dataGridViewCellStyle34;
			this.dgvAutos.Location = new System.Drawing.Point(3, 3);
			this.dgvAutos.Name = "dgvAutos";
			this.dgvAutos.ReadOnly = true;
			dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle35.BackColor = SystemColors.Control;
			dataGridViewCellStyle35.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle35.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle35.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle35.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle35.WrapMode = DataGridViewTriState.True;
			this.dgvAutos.RowHeadersDefaultCellStyle = dataGridViewCellStyle35;
			this.dgvAutos.RowHeadersWidth = 30;
			this.dgvAutos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvAutos.Size = new System.Drawing.Size(620, 190);
			this.dgvAutos.TabIndex = 5;
			this.dgvAutos.CellClick += new DataGridViewCellEventHandler(this.dgvAutos_CellClick);
			this.dgvAutos.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvAutos_RowsAdded);
			this.dgvAutos.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvAutos_RowsRemoved);
			// AutoId
			this.AutoId.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.AutoId.HeaderText = "Id";
			this.AutoId.MinimumWidth = 50;
			this.AutoId.Name = "AutoId";
			this.AutoId.ReadOnly = true;
			this.AutoId.Width = 50;
			// Year
			this.Year.HeaderText = "Year";
			this.Year.MinimumWidth = 50;
			this.Year.Name = "Year";
			this.Year.ReadOnly = true;
			this.Year.Width = 75;
			// Make
			this.Make.HeaderText = "Make";
			this.Make.MinimumWidth = 100;
			this.Make.Name = "Make";
			this.Make.ReadOnly = true;
			this.Make.Width = 180;
			// Model
			this.Model.HeaderText = "Model";
			this.Model.MinimumWidth = 100;
			this.Model.Name = "Model";
			this.Model.ReadOnly = true;
			this.Model.Width = 180;
			// EditAuto
			this.EditAuto.HeaderText = "";
			this.EditAuto.MinimumWidth = 100;
			this.EditAuto.Name = "EditAuto";
			this.EditAuto.ReadOnly = true;
			this.EditAuto.Resizable = DataGridViewTriState.False;
			this.EditAuto.Text = "Edit";
			this.EditAuto.UseColumnTextForButtonValue = true;
			this.EditAuto.Width = 102;
			// tabPageRunQuotesAuto
			this.tabPageRunQuotesAuto.BackColor = Color.LightBlue;
			this.tabPageRunQuotesAuto.Controls.Add(this.groupBox1);
			this.tabPageRunQuotesAuto.Controls.Add(this.gbMoveDrivers);
			this.tabPageRunQuotesAuto.Controls.Add(this.lnkLabelAutoCompletedQuotes);
			this.tabPageRunQuotesAuto.Controls.Add(this.panel1);
			this.tabPageRunQuotesAuto.Controls.Add(this.pnlAutoCarrierRestrictions);
			this.tabPageRunQuotesAuto.Controls.Add(this.lblAutoCarrierMsg);
			this.tabPageRunQuotesAuto.Controls.Add(this.gbxAutoMoveCarrierMacros);
			this.tabPageRunQuotesAuto.Controls.Add(this.gbAutoHandsFree);
			this.tabPageRunQuotesAuto.Controls.Add(this.gbSelectedSitesAuto);
			this.tabPageRunQuotesAuto.Controls.Add(this.gbQuotingSitesAuto);
			this.tabPageRunQuotesAuto.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.tabPageRunQuotesAuto.Location = new System.Drawing.Point(4, 22);
			this.tabPageRunQuotesAuto.Name = "tabPageRunQuotesAuto";
			this.tabPageRunQuotesAuto.Size = new System.Drawing.Size(1337, 536);
			this.tabPageRunQuotesAuto.TabIndex = 4;
			this.tabPageRunQuotesAuto.Text = "Run Auto Quotes";
			// groupBox1
			this.groupBox1.Controls.Add(this.lstDrivers);
			this.groupBox1.Location = new System.Drawing.Point(1, 259);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(197, 230);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Drivers";
			// lstDrivers
			this.lstDrivers.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lstDrivers.FormattingEnabled = true;
			this.lstDrivers.ItemHeight = 15;
			this.lstDrivers.Location = new System.Drawing.Point(6, 26);
			this.lstDrivers.Name = "lstDrivers";
			this.lstDrivers.Size = new System.Drawing.Size(185, 199);
			this.lstDrivers.TabIndex = 0;
			this.lstDrivers.TabStop = false;
			// gbMoveDrivers
			this.gbMoveDrivers.Controls.Add(this.btnDriverMoveDown);
			this.gbMoveDrivers.Controls.Add(this.btnDriverMoveUp);
			this.gbMoveDrivers.Location = new System.Drawing.Point(204, 259);
			this.gbMoveDrivers.Name = "gbMoveDrivers";
			this.gbMoveDrivers.Size = new System.Drawing.Size(159, 95);
			this.gbMoveDrivers.TabIndex = 0;
			this.gbMoveDrivers.TabStop = false;
			this.gbMoveDrivers.Text = "Change Driver Order";
			// btnDriverMoveDown
			this.btnDriverMoveDown.Location = new System.Drawing.Point(30, 59);
			this.btnDriverMoveDown.Name = "btnDriverMoveDown";
			this.btnDriverMoveDown.Size = new System.Drawing.Size(100, 32);
			this.btnDriverMoveDown.TabIndex = 0;
			this.btnDriverMoveDown.TabStop = false;
			this.btnDriverMoveDown.Text = "Move Down";
			this.btnDriverMoveDown.UseVisualStyleBackColor = true;
			this.btnDriverMoveDown.Click += new System.EventHandler(this.btnDriverMoveDown_Click);
			// btnDriverMoveUp
			this.btnDriverMoveUp.Location = new System.Drawing.Point(30, 21);
			this.btnDriverMoveUp.Name = "btnDriverMoveUp";
			this.btnDriverMoveUp.Size = new System.Drawing.Size(100, 32);
			this.btnDriverMoveUp.TabIndex = 0;
			this.btnDriverMoveUp.TabStop = false;
			this.btnDriverMoveUp.Text = "Move Up";
			this.btnDriverMoveUp.UseVisualStyleBackColor = true;
			this.btnDriverMoveUp.Click += new System.EventHandler(this.btnDriverMoveUp_Click);
			// lnkLabelAutoCompletedQuotes
			this.lnkLabelAutoCompletedQuotes.AutoSize = true;
			this.lnkLabelAutoCompletedQuotes.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lnkLabelAutoCompletedQuotes.LinkColor = Color.Black;
			this.lnkLabelAutoCompletedQuotes.Location = new System.Drawing.Point(575, 121);
			this.lnkLabelAutoCompletedQuotes.Name = "lnkLabelAutoCompletedQuotes";
			this.lnkLabelAutoCompletedQuotes.Size = new System.Drawing.Size(264, 19);
			this.lnkLabelAutoCompletedQuotes.TabIndex = 20;
			this.lnkLabelAutoCompletedQuotes.TabStop = true;
			this.lnkLabelAutoCompletedQuotes.Text = "Click Here To View Completed Quotes";
			this.lnkLabelAutoCompletedQuotes.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkLabelAutoCompletedQuotes_LinkClicked);
			// panel1
			this.panel1.Controls.Add(this.btnAddVIPCarriersAuto);
			this.panel1.Controls.Add(this.btnRemoveAllAuto);
			this.panel1.Controls.Add(this.btnAddAllAuto);
			this.panel1.Location = new System.Drawing.Point(216, 9);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(136, 119);
			this.panel1.TabIndex = 0;
			// btnAddVIPCarriersAuto
			this.btnAddVIPCarriersAuto.Location = new System.Drawing.Point(3, 3);
			this.btnAddVIPCarriersAuto.Name = "btnAddVIPCarriersAuto";
			this.btnAddVIPCarriersAuto.Size = new System.Drawing.Size(130, 32);
			this.btnAddVIPCarriersAuto.TabIndex = 0;
			this.btnAddVIPCarriersAuto.Text = "Add VIP Carriers";
			this.tooltipHelpText.SetToolTip(this.btnAddVIPCarriersAuto, "VIP Carriers are carriers that offer Real-Time quotes, also known as Web Services.\r\nVIP Carriers will quote on the site when you have the default set or run the carrier's RCE.");
			this.btnAddVIPCarriersAuto.UseVisualStyleBackColor = true;
			this.btnAddVIPCarriersAuto.Click += new System.EventHandler(this.btnAddVIPCarriersAuto_Click);
			// btnRemoveAllAuto
			this.btnRemoveAllAuto.Location = new System.Drawing.Point(3, 79);
			this.btnRemoveAllAuto.Name = "btnRemoveAllAuto";
			this.btnRemoveAllAuto.Size = new System.Drawing.Size(130, 32);
			this.btnRemoveAllAuto.TabIndex = 0;
			this.btnRemoveAllAuto.Text = "Remove All";
			this.btnRemoveAllAuto.UseVisualStyleBackColor = true;
			this.btnRemoveAllAuto.Click += new System.EventHandler(this.btnRemoveAllAutoCarriers_Click);
			// btnAddAllAuto
			this.btnAddAllAuto.Location = new System.Drawing.Point(3, 41);
			this.btnAddAllAuto.Name = "btnAddAllAuto";
			this.btnAddAllAuto.Size = new System.Drawing.Size(130, 32);
			this.btnAddAllAuto.TabIndex = 0;
			this.btnAddAllAuto.Text = "Add All";
			this.btnAddAllAuto.UseVisualStyleBackColor = true;
			this.btnAddAllAuto.Click += new System.EventHandler(this.btnAddAllAutoCarriers_Click);
			// pnlAutoCarrierRestrictions
			this.pnlAutoCarrierRestrictions.Controls.Add(this.chkShowAllAutoCarriers);
			this.pnlAutoCarrierRestrictions.Controls.Add(this.lblAutoCarrierRestrictionMsg);
			this.pnlAutoCarrierRestrictions.Location = new System.Drawing.Point(724, 31);
			this.pnlAutoCarrierRestrictions.Name = "pnlAutoCarrierRestrictions";
			this.pnlAutoCarrierRestrictions.Size = new System.Drawing.Size(441, 55);
			this.pnlAutoCarrierRestrictions.TabIndex = 0;
			this.pnlAutoCarrierRestrictions.Visible = false;
			// chkShowAllAutoCarriers
			this.chkShowAllAutoCarriers.AutoSize = true;
			this.chkShowAllAutoCarriers.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkShowAllAutoCarriers.Location = new System.Drawing.Point(7, 29);
			this.chkShowAllAutoCarriers.Name = "chkShowAllAutoCarriers";
			this.chkShowAllAutoCarriers.Size = new System.Drawing.Size(228, 23);
			this.chkShowAllAutoCarriers.TabIndex = 0;
			this.chkShowAllAutoCarriers.Text = "Check here to show all carriers";
			this.chkShowAllAutoCarriers.UseVisualStyleBackColor = true;
			this.chkShowAllAutoCarriers.CheckedChanged += new System.EventHandler(this.chkShowAllAutoCarriers_CheckedChanged);
			// lblAutoCarrierRestrictionMsg
			this.lblAutoCarrierRestrictionMsg.AutoSize = true;
			this.lblAutoCarrierRestrictionMsg.BackColor = Color.LightBlue;
			this.lblAutoCarrierRestrictionMsg.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblAutoCarrierRestrictionMsg.ForeColor = Color.Crimson;
			this.lblAutoCarrierRestrictionMsg.Location = new System.Drawing.Point(3, 3);
			this.lblAutoCarrierRestrictionMsg.Name = "lblAutoCarrierRestrictionMsg";
			this.lblAutoCarrierRestrictionMsg.Size = new System.Drawing.Size(368, 19);
			this.lblAutoCarrierRestrictionMsg.TabIndex = 0;
			this.lblAutoCarrierRestrictionMsg.Text = "Some carriers may be hidden if not mapped in state.";
			// lblAutoCarrierMsg
			this.lblAutoCarrierMsg.AutoSize = true;
			this.lblAutoCarrierMsg.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblAutoCarrierMsg.ForeColor = Color.Crimson;
			this.lblAutoCarrierMsg.Location = new System.Drawing.Point(726, 9);
			this.lblAutoCarrierMsg.Name = "lblAutoCarrierMsg";
			this.lblAutoCarrierMsg.Size = new System.Drawing.Size(304, 19);
			this.lblAutoCarrierMsg.TabIndex = 0;
			this.lblAutoCarrierMsg.Text = "Carriers are included based on garage state";
			// gbxAutoMoveCarrierMacros
			this.gbxAutoMoveCarrierMacros.Controls.Add(this.btnSiteUpAuto);
			this.gbxAutoMoveCarrierMacros.Controls.Add(this.btnSiteDownAuto);
			this.gbxAutoMoveCarrierMacros.Location = new System.Drawing.Point(572, 3);
			this.gbxAutoMoveCarrierMacros.Name = "gbxAutoMoveCarrierMacros";
			this.gbxAutoMoveCarrierMacros.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gbxAutoMoveCarrierMacros.Size = new System.Drawing.Size(143, 107);
			this.gbxAutoMoveCarrierMacros.TabIndex = 0;
			this.gbxAutoMoveCarrierMacros.TabStop = false;
			this.gbxAutoMoveCarrierMacros.Text = "Change Site Order";
			// btnSiteUpAuto
			this.btnSiteUpAuto.Location = new System.Drawing.Point(22, 26);
			this.btnSiteUpAuto.Name = "btnSiteUpAuto";
			this.btnSiteUpAuto.Size = new System.Drawing.Size(100, 32);
			this.btnSiteUpAuto.TabIndex = 0;
			this.btnSiteUpAuto.Text = "Move Up";
			this.btnSiteUpAuto.UseVisualStyleBackColor = true;
			this.btnSiteUpAuto.Click += new System.EventHandler(this.btnSiteUpAuto_Click);
			// btnSiteDownAuto
			this.btnSiteDownAuto.Location = new System.Drawing.Point(22, 64);
			this.btnSiteDownAuto.Name = "btnSiteDownAuto";
			this.btnSiteDownAuto.Size = new System.Drawing.Size(100, 32);
			this.btnSiteDownAuto.TabIndex = 0;
			this.btnSiteDownAuto.Text = "Move Down";
			this.btnSiteDownAuto.UseVisualStyleBackColor = true;
			this.btnSiteDownAuto.Click += new System.EventHandler(this.btnSiteDownAuto_Click);
			// gbAutoHandsFree
			this.gbAutoHandsFree.BackColor = Color.AntiqueWhite;
			this.gbAutoHandsFree.Controls.Add(this.lblAutoHandsFreeStatus);
			this.gbAutoHandsFree.Controls.Add(this.chkAutoIEKiller);
			this.gbAutoHandsFree.Controls.Add(this.lstAutoCompleted);
			this.gbAutoHandsFree.Controls.Add(this.btnAutoStartHandsFree);
			this.gbAutoHandsFree.Controls.Add(this.btnAutoHandsFreeRemove);
			this.gbAutoHandsFree.Controls.Add(this.lstAutoQueuedLeads);
			this.gbAutoHandsFree.Controls.Add(this.btnAutoHandsFreeAdd);
			this.gbAutoHandsFree.Location = new System.Drawing.Point(572, 150);
			this.gbAutoHandsFree.Name = "gbAutoHandsFree";
			this.gbAutoHandsFree.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gbAutoHandsFree.Size = new System.Drawing.Size(404, 339);
			this.gbAutoHandsFree.TabIndex = 0;
			this.gbAutoHandsFree.TabStop = false;
			this.gbAutoHandsFree.Text = "Hands Free Quoting";
			this.gbAutoHandsFree.Visible = false;
			// lblAutoHandsFreeStatus
			this.lblAutoHandsFreeStatus.AutoSize = true;
			this.lblAutoHandsFreeStatus.Location = new System.Drawing.Point(205, 32);
			this.lblAutoHandsFreeStatus.Name = "lblAutoHandsFreeStatus";
			this.lblAutoHandsFreeStatus.Size = new System.Drawing.Size(79, 19);
			this.lblAutoHandsFreeStatus.TabIndex = 1;
			this.lblAutoHandsFreeStatus.Text = "Completed";
			// chkAutoIEKiller
			this.chkAutoIEKiller.AutoSize = true;
			this.chkAutoIEKiller.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkAutoIEKiller.Location = new System.Drawing.Point(205, 274);
			this.chkAutoIEKiller.Name = "chkAutoIEKiller";
			this.chkAutoIEKiller.Size = new System.Drawing.Size(191, 19);
			this.chkAutoIEKiller.TabIndex = 0;
			this.chkAutoIEKiller.Text = "Stop Browser if Time Exceeded";
			this.chkAutoIEKiller.UseVisualStyleBackColor = true;
			// lstAutoCompleted
			this.lstAutoCompleted.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lstAutoCompleted.FormattingEnabled = true;
			this.lstAutoCompleted.ItemHeight = 15;
			this.lstAutoCompleted.Location = new System.Drawing.Point(205, 57);
			this.lstAutoCompleted.Name = "lstAutoCompleted";
			this.lstAutoCompleted.Size = new System.Drawing.Size(190, 214);
			this.lstAutoCompleted.TabIndex = 0;
			// btnAutoStartHandsFree
			this.btnAutoStartHandsFree.BackColor = Color.Gainsboro;
			this.btnAutoStartHandsFree.Enabled = false;
			this.btnAutoStartHandsFree.ForeColor = Color.DimGray;
			this.btnAutoStartHandsFree.Location = new System.Drawing.Point(205, 297);
			this.btnAutoStartHandsFree.Name = "btnAutoStartHandsFree";
			this.btnAutoStartHandsFree.Size = new System.Drawing.Size(190, 32);
			this.btnAutoStartHandsFree.TabIndex = 0;
			this.btnAutoStartHandsFree.Text = "Start HF Quoting";
			this.btnAutoStartHandsFree.UseVisualStyleBackColor = false;
			this.btnAutoStartHandsFree.Click += new System.EventHandler(this.btnAutoStartHandsFree_Click);
			// btnAutoHandsFreeRemove
			this.btnAutoHandsFreeRemove.Location = new System.Drawing.Point(30, 297);
			this.btnAutoHandsFreeRemove.Name = "btnAutoHandsFreeRemove";
			this.btnAutoHandsFreeRemove.Size = new System.Drawing.Size(150, 32);
			this.btnAutoHandsFreeRemove.TabIndex = 0;
			this.btnAutoHandsFreeRemove.Text = "Remove Lead";
			this.btnAutoHandsFreeRemove.UseVisualStyleBackColor = true;
			this.btnAutoHandsFreeRemove.Click += new System.EventHandler(this.btnAutoHandsFreeRemove_Click);
			// lstAutoQueuedLeads
			this.lstAutoQueuedLeads.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lstAutoQueuedLeads.FormattingEnabled = true;
			this.lstAutoQueuedLeads.ItemHeight = 15;
			this.lstAutoQueuedLeads.Location = new System.Drawing.Point(9, 57);
			this.lstAutoQueuedLeads.Name = "lstAutoQueuedLeads";
			this.lstAutoQueuedLeads.Size = new System.Drawing.Size(190, 214);
			this.lstAutoQueuedLeads.TabIndex = 0;
			// btnAutoHandsFreeAdd
			this.btnAutoHandsFreeAdd.Location = new System.Drawing.Point(30, 19);
			this.btnAutoHandsFreeAdd.Name = "btnAutoHandsFreeAdd";
			this.btnAutoHandsFreeAdd.Size = new System.Drawing.Size(150, 32);
			this.btnAutoHandsFreeAdd.TabIndex = 0;
			this.btnAutoHandsFreeAdd.Text = "Add/Replace Lead";
			this.btnAutoHandsFreeAdd.UseVisualStyleBackColor = true;
			this.btnAutoHandsFreeAdd.Click += new System.EventHandler(this.btnAutoHandsFreeAdd_Click);
			// gbSelectedSitesAuto
			this.gbSelectedSitesAuto.Controls.Add(this.chkPauseBetweenAutoQuotes);
			this.gbSelectedSitesAuto.Controls.Add(this.lblAutoStatus);
			this.gbSelectedSitesAuto.Controls.Add(this.pnlQuoteBotAutoCarriers);
			this.gbSelectedSitesAuto.Controls.Add(this.btnAutoCancel);
			this.gbSelectedSitesAuto.Controls.Add(this.txtQRStatusAuto);
			this.gbSelectedSitesAuto.Controls.Add(this.lstSelectedSitesAuto);
			this.gbSelectedSitesAuto.Controls.Add(this.btnExecuteAuto);
			this.gbSelectedSitesAuto.Location = new System.Drawing.Point(369, 3);
			this.gbSelectedSitesAuto.Name = "gbSelectedSitesAuto";
			this.gbSelectedSitesAuto.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gbSelectedSitesAuto.Size = new System.Drawing.Size(197, 486);
			this.gbSelectedSitesAuto.TabIndex = 20;
			this.gbSelectedSitesAuto.TabStop = false;
			this.gbSelectedSitesAuto.Text = "Selected Sites";
			// chkPauseBetweenAutoQuotes
			this.chkPauseBetweenAutoQuotes.AutoSize = true;
			this.chkPauseBetweenAutoQuotes.Location = new System.Drawing.Point(6, 378);
			this.chkPauseBetweenAutoQuotes.Name = "chkPauseBetweenAutoQuotes";
			this.chkPauseBetweenAutoQuotes.Size = new System.Drawing.Size(178, 23);
			this.chkPauseBetweenAutoQuotes.TabIndex = 0;
			this.chkPauseBetweenAutoQuotes.Text = "Pause between Quotes";
			this.chkPauseBetweenAutoQuotes.UseVisualStyleBackColor = true;
			// lblAutoStatus
			this.lblAutoStatus.AutoSize = true;
			this.lblAutoStatus.Location = new System.Drawing.Point(6, 290);
			this.lblAutoStatus.Name = "lblAutoStatus";
			this.lblAutoStatus.Size = new System.Drawing.Size(49, 19);
			this.lblAutoStatus.TabIndex = 0;
			this.lblAutoStatus.Text = "Status";
			// pnlQuoteBotAutoCarriers
			this.pnlQuoteBotAutoCarriers.Controls.Add(this.btnSaveQuoteBotAutoCarrierList);
			this.pnlQuoteBotAutoCarriers.Controls.Add(this.btnQuoteBotLoadAutoCarrierList);
			this.pnlQuoteBotAutoCarriers.Location = new System.Drawing.Point(7, 402);
			this.pnlQuoteBotAutoCarriers.Name = "pnlQuoteBotAutoCarriers";
			this.pnlQuoteBotAutoCarriers.Size = new System.Drawing.Size(184, 79);
			this.pnlQuoteBotAutoCarriers.TabIndex = 80;
			this.pnlQuoteBotAutoCarriers.TabStop = true;
			// btnSaveQuoteBotAutoCarrierList
			this.btnSaveQuoteBotAutoCarrierList.Location = new System.Drawing.Point(16, 44);
			this.btnSaveQuoteBotAutoCarrierList.Name = "btnSaveQuoteBotAutoCarrierList";
			this.btnSaveQuoteBotAutoCarrierList.Size = new System.Drawing.Size(154, 32);
			this.btnSaveQuoteBotAutoCarrierList.TabIndex = 90;
			this.btnSaveQuoteBotAutoCarrierList.TabStop = false;
			this.btnSaveQuoteBotAutoCarrierList.Text = "Maintain Carrier List";
			this.btnSaveQuoteBotAutoCarrierList.UseVisualStyleBackColor = true;
			this.btnSaveQuoteBotAutoCarrierList.Click += new System.EventHandler(this.btnSaveQuoteBotAutoCarrierList_Click);
			// btnQuoteBotLoadAutoCarrierList
			this.btnQuoteBotLoadAutoCarrierList.Location = new System.Drawing.Point(16, 6);
			this.btnQuoteBotLoadAutoCarrierList.Name = "btnQuoteBotLoadAutoCarrierList";
			this.btnQuoteBotLoadAutoCarrierList.Size = new System.Drawing.Size(154, 32);
			this.btnQuoteBotLoadAutoCarrierList.TabIndex = 85;
			this.btnQuoteBotLoadAutoCarrierList.TabStop = false;
			this.btnQuoteBotLoadAutoCarrierList.Text = "Load Carrier List";
			this.btnQuoteBotLoadAutoCarrierList.UseVisualStyleBackColor = true;
			this.btnQuoteBotLoadAutoCarrierList.Click += new System.EventHandler(this.btnQuoteBotLoadAutoCarrierList_Click);
			// btnAutoCancel
			this.btnAutoCancel.Location = new System.Drawing.Point(36, 340);
			this.btnAutoCancel.Name = "btnAutoCancel";
			this.btnAutoCancel.Size = new System.Drawing.Size(125, 32);
			this.btnAutoCancel.TabIndex = 0;
			this.btnAutoCancel.Text = "Cancel Quoting";
			this.btnAutoCancel.UseVisualStyleBackColor = true;
			this.btnAutoCancel.Click += new System.EventHandler(this.btnAutoCancel_Click);
			// txtQRStatusAuto
			this.txtQRStatusAuto.BackColor = SystemColors.Window;
			this.txtQRStatusAuto.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtQRStatusAuto.Location = new System.Drawing.Point(6, 313);
			this.txtQRStatusAuto.Multiline = true;
			this.txtQRStatusAuto.Name = "txtQRStatusAuto";
			this.txtQRStatusAuto.ReadOnly = true;
			this.txtQRStatusAuto.Size = new System.Drawing.Size(185, 21);
			this.txtQRStatusAuto.TabIndex = 0;
			this.txtQRStatusAuto.TabStop = false;
			// lstSelectedSitesAuto
			this.lstSelectedSitesAuto.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lstSelectedSitesAuto.FormattingEnabled = true;
			this.lstSelectedSitesAuto.ItemHeight = 15;
			this.lstSelectedSitesAuto.Location = new System.Drawing.Point(6, 19);
			this.lstSelectedSitesAuto.Name = "lstSelectedSitesAuto";
			this.lstSelectedSitesAuto.Size = new System.Drawing.Size(185, 229);
			this.lstSelectedSitesAuto.TabIndex = 0;
			// btnExecuteAuto
			this.btnExecuteAuto.BackColor = Color.Transparent;
			this.btnExecuteAuto.BackgroundImage = Properties.Resources.execute_blue_gradient;
			this.btnExecuteAuto.BackgroundImageLayout = ImageLayout.Center;
			this.btnExecuteAuto.Location = new System.Drawing.Point(50, 254);
			this.btnExecuteAuto.Name = "btnExecuteAuto";
			this.btnExecuteAuto.Size = new System.Drawing.Size(100, 32);
			this.btnExecuteAuto.TabIndex = 0;
			this.btnExecuteAuto.UseVisualStyleBackColor = false;
			this.btnExecuteAuto.Click += new System.EventHandler(this.btnExecuteAuto_Click);
			// gbQuotingSitesAuto
			this.gbQuotingSitesAuto.Controls.Add(this.clbAutoAvailableCarriers);
			this.gbQuotingSitesAuto.Location = new System.Drawing.Point(1, 3);
			this.gbQuotingSitesAuto.Name = "gbQuotingSitesAuto";
			this.gbQuotingSitesAuto.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gbQuotingSitesAuto.Size = new System.Drawing.Size(197, 248);
			this.gbQuotingSitesAuto.TabIndex = 5;
			this.gbQuotingSitesAuto.TabStop = false;
			this.gbQuotingSitesAuto.Text = "Quoting Sites";
			// clbAutoAvailableCarriers
			this.clbAutoAvailableCarriers.CheckOnClick = true;
			this.clbAutoAvailableCarriers.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.clbAutoAvailableCarriers.FormattingEnabled = true;
			this.clbAutoAvailableCarriers.Location = new System.Drawing.Point(6, 19);
			this.clbAutoAvailableCarriers.Name = "clbAutoAvailableCarriers";
			this.clbAutoAvailableCarriers.Size = new System.Drawing.Size(185, 220);
			this.clbAutoAvailableCarriers.Sorted = true;
			this.clbAutoAvailableCarriers.TabIndex = 10;
			this.clbAutoAvailableCarriers.ItemCheck += new ItemCheckEventHandler(this.checkedListBoxAuto_ItemCheck);
			// tabPageFlood
			this.tabPageFlood.BackColor = System.Drawing.Color.LightBlue;
			this.tabPageFlood.Controls.Add(this.tabControlFlood);
			this.tabPageFlood.Controls.Add(this.lblFloodId);
			this.tabPageFlood.Location = new System.Drawing.Point(4, 22);
			this.tabPageFlood.Name = "tabPageFlood";
			this.tabPageFlood.Size = new System.Drawing.Size(1351, 568);
			this.tabPageFlood.TabIndex = 12;
			this.tabPageFlood.Text = "Flood";
			// tabControlFlood
			this.tabControlFlood.Controls.Add(this.tabPageFloodPolicy);
			this.tabControlFlood.Controls.Add(this.tabPageRunQuotesFlood);
			this.tabControlFlood.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlFlood.ItemSize = new System.Drawing.Size(95, 35);
			this.tabControlFlood.Location = new System.Drawing.Point(0, 0);
			this.tabControlFlood.Name = "tabControlFlood";
			this.tabControlFlood.SelectedIndex = 0;
			this.tabControlFlood.Size = new System.Drawing.Size(1351, 568);
			this.tabControlFlood.TabIndex = 0;
			// tabPageFloodPolicy
			this.tabPageFloodPolicy.BackColor = System.Drawing.Color.LightBlue;
			this.tabPageFloodPolicy.Controls.Add(this.pnlFlood);
			this.tabPageFloodPolicy.Location = new System.Drawing.Point(4, 39);
			this.tabPageFloodPolicy.Name = "tabPageFloodPolicy";
			this.tabPageFloodPolicy.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFloodPolicy.Size = new System.Drawing.Size(1343, 525);
			this.tabPageFloodPolicy.TabIndex = 0;
			this.tabPageFloodPolicy.Text = "Flood Information";
			// pnlFlood
			this.pnlFlood.BorderStyle = BorderStyle.FixedSingle;
			this.pnlFlood.Controls.Add(this.gbFloodCoverages);
			this.pnlFlood.Controls.Add(this.gbFloodDetermination);
			this.pnlFlood.Font = new Font("Microsoft Sans Serif", 12F);
			this.pnlFlood.Location = new System.Drawing.Point(6, 18);
			this.pnlFlood.Name = "pnlFlood";
			this.pnlFlood.Size = new System.Drawing.Size(972, 496);
			this.pnlFlood.TabIndex = 0;
			// gbFloodCoverages
			this.gbFloodCoverages.Controls.Add(this.btnApplyFloodDefaults);
			this.gbFloodCoverages.Controls.Add(this.lblCoverageMsg);
			this.gbFloodCoverages.Controls.Add(this.pnlFloodContentsCoverage);
			this.gbFloodCoverages.Controls.Add(this.pnlFloodBuildingCoverage);
			this.gbFloodCoverages.Controls.Add(this.pnlFloodExpirationDate);
			this.gbFloodCoverages.Controls.Add(this.pnlFloodCarrier);
			this.gbFloodCoverages.Controls.Add(this.pnlFloodLosses);
			this.gbFloodCoverages.Controls.Add(this.pnlPolicyType);
			this.gbFloodCoverages.Controls.Add(this.pnlWaitingPeriod);
			this.gbFloodCoverages.Controls.Add(this.pnlFloodDeductible);
			this.gbFloodCoverages.Font = new Font("Microsoft Sans Serif", 10F);
			this.gbFloodCoverages.Location = new System.Drawing.Point(10, 3);
			this.gbFloodCoverages.Name = "gbFloodCoverages";
			this.gbFloodCoverages.Size = new System.Drawing.Size(937, 166);
			this.gbFloodCoverages.TabIndex = 0;
			this.gbFloodCoverages.TabStop = false;
			this.gbFloodCoverages.Text = "Flood Coverages";
			// btnApplyFloodDefaults
			this.btnApplyFloodDefaults.BackColor = Color.Transparent;
			this.btnApplyFloodDefaults.BackgroundImage = Properties.Resources.blue_gradient_562x108;
			this.btnApplyFloodDefaults.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnApplyFloodDefaults.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 192, 255);
			this.btnApplyFloodDefaults.FlatAppearance.MouseOverBackColor = Color.Blue;
			this.btnApplyFloodDefaults.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnApplyFloodDefaults.ForeColor = Color.White;
			this.btnApplyFloodDefaults.Location = new System.Drawing.Point(6, 22);
			this.btnApplyFloodDefaults.Name = "btnApplyFloodDefaults";
			this.btnApplyFloodDefaults.Size = new System.Drawing.Size(118, 50);
			this.btnApplyFloodDefaults.TabIndex = 0;
			this.btnApplyFloodDefaults.Text = "Apply Flood Defaults";
			this.btnApplyFloodDefaults.UseVisualStyleBackColor = false;
			this.btnApplyFloodDefaults.Click += new System.EventHandler(this.btnApplyDefaultsFlood_Click);
			// lblCoverageMsg
			this.lblCoverageMsg.AutoSize = true;
			this.lblCoverageMsg.Location = new System.Drawing.Point(94, 131);
			this.lblCoverageMsg.Name = "lblCoverageMsg";
			this.lblCoverageMsg.Size = new System.Drawing.Size(654, 17);
			this.lblCoverageMsg.TabIndex = 9;
			this.lblCoverageMsg.Text = "* If Building or Contents coverage are blank, Coverage A and C from Home tab will be used for quoting.";
			// pnlFloodContentsCoverage
			this.pnlFloodContentsCoverage.BackColor = Color.Wheat;
			this.pnlFloodContentsCoverage.Controls.Add(this.txtFloodContentsCoverage);
			this.pnlFloodContentsCoverage.Controls.Add(this.lblFloodContentsCoverage);
			this.pnlFloodContentsCoverage.Font = new Font("Microsoft Sans Serif", 12F);
			this.pnlFloodContentsCoverage.Location = new System.Drawing.Point(753, 22);
			this.pnlFloodContentsCoverage.Name = "pnlFloodContentsCoverage";
			this.pnlFloodContentsCoverage.Size = new System.Drawing.Size(176, 50);
			this.pnlFloodContentsCoverage.TabIndex = 3;
			// txtFloodContentsCoverage
			this.txtFloodContentsCoverage.BackColor = Color.Azure;
			this.txtFloodContentsCoverage.Location = new System.Drawing.Point(0, 24);
			this.txtFloodContentsCoverage.Name = "txtFloodContentsCoverage";
			this.txtFloodContentsCoverage.Size = new System.Drawing.Size(176, 26);
			this.txtFloodContentsCoverage.TabIndex = 0;
			this.txtFloodContentsCoverage.Tag = "Contents Coverage";
			this.txtFloodContentsCoverage.KeyPress += IntegerOnly;
			// lblFloodContentsCoverage
			this.lblFloodContentsCoverage.AutoSize = true;
			this.lblFloodContentsCoverage.Location = new System.Drawing.Point(0, 1);
			this.lblFloodContentsCoverage.Name = "lblFloodContentsCoverage";
			this.lblFloodContentsCoverage.Size = new System.Drawing.Size(156, 20);
			this.lblFloodContentsCoverage.TabIndex = 0;
			this.lblFloodContentsCoverage.Text = "Contents Coverage *";
			// pnlFloodBuildingCoverage
			this.pnlFloodBuildingCoverage.BackColor = Color.Wheat;
			this.pnlFloodBuildingCoverage.Controls.Add(this.txtFloodBuildingCoverage);
			this.pnlFloodBuildingCoverage.Controls.Add(this.lblFloodBuildingCoverage);
			this.pnlFloodBuildingCoverage.Font = new Font("Microsoft Sans Serif", 12F);
			this.pnlFloodBuildingCoverage.Location = new System.Drawing.Point(574, 22);
			this.pnlFloodBuildingCoverage.Name = "pnlFloodBuildingCoverage";
			this.pnlFloodBuildingCoverage.Size = new System.Drawing.Size(176, 50);
			this.pnlFloodBuildingCoverage.TabIndex = 2;
			// txtFloodBuildingCoverage
			this.txtFloodBuildingCoverage.BackColor = Color.Azure;
			this.txtFloodBuildingCoverage.Location = new System.Drawing.Point(0, 24);
			this.txtFloodBuildingCoverage.Name = "txtFloodBuildingCoverage";
			this.txtFloodBuildingCoverage.Size = new System.Drawing.Size(176, 26);
			this.txtFloodBuildingCoverage.TabIndex = 0;
			this.txtFloodBuildingCoverage.Tag = "Building Coverage";
			this.txtFloodBuildingCoverage.KeyPress += IntegerOnly;
			// lblFloodBuildingCoverage
			this.lblFloodBuildingCoverage.AutoSize = true;
			this.lblFloodBuildingCoverage.Location = new System.Drawing.Point(3, 1);
			this.lblFloodBuildingCoverage.Name = "lblFloodBuildingCoverage";
			this.lblFloodBuildingCoverage.Size = new System.Drawing.Size(147, 20);
			this.lblFloodBuildingCoverage.TabIndex = 0;
			this.lblFloodBuildingCoverage.Text = "Building Coverage *";
			// pnlFloodExpirationDate
			this.pnlFloodExpirationDate.BackColor = Color.Wheat;
			this.pnlFloodExpirationDate.Controls.Add(this.txtFloodExpirationDate);
			this.pnlFloodExpirationDate.Controls.Add(this.lblFloodExpirationDate);
			this.pnlFloodExpirationDate.Font = new Font("Microsoft Sans Serif", 12F);
			this.pnlFloodExpirationDate.Location = new System.Drawing.Point(498, 78);
			this.pnlFloodExpirationDate.Name = "pnlFloodExpirationDate";
			this.pnlFloodExpirationDate.Size = new System.Drawing.Size(150, 50);
			this.pnlFloodExpirationDate.TabIndex = 6;
			// txtFloodExpirationDate
			this.txtFloodExpirationDate.BackColor = Color.Azure;
			this.txtFloodExpirationDate.Location = new System.Drawing.Point(0, 24);
			this.txtFloodExpirationDate.Name = "txtFloodExpirationDate";
			this.txtFloodExpirationDate.Size = new System.Drawing.Size(150, 26);
			this.txtFloodExpirationDate.TabIndex = 0;
			this.txtFloodExpirationDate.Tag = "Expiration Date";
			this.txtFloodExpirationDate.KeyPress += DateCharsOnly;
			this.txtFloodExpirationDate.Leave += new System.EventHandler(this.txtFloodPolicyExpDate_Leave);
			// lblFloodExpirationDate
			this.lblFloodExpirationDate.AutoSize = true;
			this.lblFloodExpirationDate.Location = new System.Drawing.Point(3, 4);
			this.lblFloodExpirationDate.Name = "lblFloodExpirationDate";
			this.lblFloodExpirationDate.Size = new System.Drawing.Size(118, 20);
			this.lblFloodExpirationDate.TabIndex = 0;
			this.lblFloodExpirationDate.Text = "Expiration Date";
			// pnlFloodCarrier
			this.pnlFloodCarrier.BackColor = Color.Wheat;
			this.pnlFloodCarrier.Controls.Add(this.lblFloodPriorPolicyId);
			this.pnlFloodCarrier.Controls.Add(this.txtFloodPriorPolicyId);
			this.pnlFloodCarrier.Controls.Add(this.cboFloodCarrier);
			this.pnlFloodCarrier.Controls.Add(this.lblFloodCarrier);
			this.pnlFloodCarrier.Controls.Add(this.cboFloodCarrierType);
			this.pnlFloodCarrier.Controls.Add(this.lblFloodCarrierType);
			this.pnlFloodCarrier.Font = new Font("Microsoft Sans Serif", 12F);
			this.pnlFloodCarrier.Location = new System.Drawing.Point(6, 78);
			this.pnlFloodCarrier.Name = "pnlFloodCarrier";
			this.pnlFloodCarrier.Size = new System.Drawing.Size(489, 50);
			this.pnlFloodCarrier.TabIndex = 4;
			// lblFloodPriorPolicyId
			this.lblFloodPriorPolicyId.AutoSize = true;
			this.lblFloodPriorPolicyId.Location = new System.Drawing.Point(367, 2);
			this.lblFloodPriorPolicyId.Name = "lblFloodPriorPolicyId";
			this.lblFloodPriorPolicyId.Size = new System.Drawing.Size(124, 20);
			this.lblFloodPriorPolicyId.TabIndex = 2;
			this.lblFloodPriorPolicyId.Text = "Current Policy Id";
			// txtFloodPriorPolicyId
			this.txtFloodPriorPolicyId.Location = new System.Drawing.Point(371, 24);
			this.txtFloodPriorPolicyId.Name = "txtFloodPriorPolicyId";
			this.txtFloodPriorPolicyId.Size = new System.Drawing.Size(118, 26);
			this.txtFloodPriorPolicyId.TabIndex = 1;
			this.txtFloodPriorPolicyId.Tag = "Flood Prior Policy Id";
			// cboFloodCarrier
			this.cboFloodCarrier.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboFloodCarrier.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboFloodCarrier.BackColor = Color.Azure;
			this.cboFloodCarrier.FormattingEnabled = true;
			this.cboFloodCarrier.Location = new System.Drawing.Point(0, 22);
			this.cboFloodCarrier.Name = "cboFloodCarrier";
			this.cboFloodCarrier.Size = new System.Drawing.Size(294, 28);
			this.cboFloodCarrier.TabIndex = 0;
			this.cboFloodCarrier.Tag = "Current Flood Carrier";
			// lblFloodCarrier
			this.lblFloodCarrier.Location = new System.Drawing.Point(0, 2);
			this.lblFloodCarrier.Name = "lblFloodCarrier";
			this.lblFloodCarrier.Size = new System.Drawing.Size(294, 20);
			this.lblFloodCarrier.TabIndex = 0;
			this.lblFloodCarrier.Text = "Current Flood Carrier";
			// cboFloodCarrierType
			this.cboFloodCarrierType.BackColor = Color.Azure;
			this.cboFloodCarrierType.FormattingEnabled = true;
			this.cboFloodCarrierType.Location = new System.Drawing.Point(297, 22);
			this.cboFloodCarrierType.Name = "cboFloodCarrierType";
			this.cboFloodCarrierType.Size = new System.Drawing.Size(70, 28);
			this.cboFloodCarrierType.TabIndex = 0;
			this.cboFloodCarrierType.Tag = "Carrier Type";
			// lblFloodCarrierType
			this.lblFloodCarrierType.Location = new System.Drawing.Point(297, 2);
			this.lblFloodCarrierType.Name = "lblFloodCarrierType";
			this.lblFloodCarrierType.Size = new System.Drawing.Size(70, 20);
			this.lblFloodCarrierType.TabIndex = 0;
			this.lblFloodCarrierType.Text = "Type";
			// pnlFloodLosses
			this.pnlFloodLosses.BackColor = Color.Wheat;
			this.pnlFloodLosses.Controls.Add(this.cboPriorFloodLoss);
			this.pnlFloodLosses.Controls.Add(this.lblFloodLoss);
			this.pnlFloodLosses.Font = new Font("Microsoft Sans Serif", 12F);
			this.pnlFloodLosses.Location = new System.Drawing.Point(651, 78);
			this.pnlFloodLosses.Name = "pnlFloodLosses";
			this.pnlFloodLosses.Size = new System.Drawing.Size(131, 50);
			this.pnlFloodLosses.TabIndex = 7;
			// cboPriorFloodLoss
			this.cboPriorFloodLoss.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboPriorFloodLoss.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboPriorFloodLoss.BackColor = Color.Azure;
			this.cboPriorFloodLoss.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cboPriorFloodLoss.FormattingEnabled = true;
			this.cboPriorFloodLoss.Location = new System.Drawing.Point(0, 22);
			this.cboPriorFloodLoss.Name = "cboPriorFloodLoss";
			this.cboPriorFloodLoss.Size = new System.Drawing.Size(131, 28);
			this.cboPriorFloodLoss.TabIndex = 0;
			this.cboPriorFloodLoss.Tag = "Prior Flood Loss";
			// lblFloodLoss
			this.lblFloodLoss.AutoSize = true;
			this.lblFloodLoss.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFloodLoss.Location = new System.Drawing.Point(0, 0);
			this.lblFloodLoss.Name = "lblFloodLoss";
		}
	}
}
