/*
 * Lays out the wind mitigation, update and construction panels and hooks their handlers.
 */
namespace CyviRix
{
    partial class FormBelmeRo
    {
        /// <summary>
        /// Adds children to each panel before setting their own properties.
        /// </summary>
        private void InitializeComponentPart10()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuoteRush));
			this.pnlIBHS.Controls.Add(this.cboIBHS);
			this.pnlIBHS.Controls.Add(this.lblIBHS);
			this.pnlIBHS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.pnlIBHS.Location = new System.Drawing.Point(492, 3);
			this.pnlIBHS.Name = "pnlIBHS";
			this.pnlIBHS.Size = new System.Drawing.Size(122, 54);
			this.pnlIBHS.TabIndex = 3;
			// 
			// cboIBHS
			// 
			this.cboIBHS.BackColor = System.Drawing.Color.Azure;
			this.cboIBHS.FormattingEnabled = true;
			this.cboIBHS.Location = new System.Drawing.Point(0, 26);
			this.cboIBHS.Name = "cboIBHS";
			this.cboIBHS.Size = new System.Drawing.Size(121, 28);
			this.cboIBHS.TabIndex = 0;
			this.cboIBHS.Tag = "IBHS";
			// 
			// lblIBHS
			// 
			this.lblIBHS.AutoSize = true;
			this.lblIBHS.Location = new System.Drawing.Point(3, 3);
			this.lblIBHS.Name = "lblIBHS";
			this.lblIBHS.Size = new System.Drawing.Size(48, 20);
			this.lblIBHS.TabIndex = 0;
			this.lblIBHS.Text = "IBHS";
			// 
			// pnlInspectionDateTX
			// 
			this.pnlInspectionDateTX.BackColor = System.Drawing.Color.Wheat;
			this.pnlInspectionDateTX.Controls.Add(this.txtWindMitigationInspectionDateTX);
			this.pnlInspectionDateTX.Controls.Add(this.lblInspectionDateTX);
			this.pnlInspectionDateTX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlInspectionDateTX.Location = new System.Drawing.Point(620, 3);
			this.pnlInspectionDateTX.Name = "pnlInspectionDateTX";
			this.pnlInspectionDateTX.Size = new System.Drawing.Size(150, 54);
			this.pnlInspectionDateTX.TabIndex = 4;
			// 
			// txtWindMitigationInspectionDateTX
			// 
			this.txtWindMitigationInspectionDateTX.BackColor = System.Drawing.Color.Azure;
			this.txtWindMitigationInspectionDateTX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWindMitigationInspectionDateTX.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtWindMitigationInspectionDateTX.Location = new System.Drawing.Point(0, 28);
			this.txtWindMitigationInspectionDateTX.Name = "txtWindMitigationInspectionDateTX";
			this.txtWindMitigationInspectionDateTX.Size = new System.Drawing.Size(150, 26);
			this.txtWindMitigationInspectionDateTX.TabIndex = 0;
			this.txtWindMitigationInspectionDateTX.Tag = "IBHS Inspection Date";
			this.txtWindMitigationInspectionDateTX.TextChanged += new System.EventHandler(this.txtWindMitigationInspectionDateTX_TextChanged);
			this.txtWindMitigationInspectionDateTX.Leave += new System.EventHandler(this.txtWindMitigationInspectionDateTX_Leave);
			// 
			// lblInspectionDateTX
			// 
			this.lblInspectionDateTX.AutoSize = true;
			this.lblInspectionDateTX.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInspectionDateTX.Location = new System.Drawing.Point(0, 0);
			this.lblInspectionDateTX.Name = "lblInspectionDateTX";
			this.lblInspectionDateTX.Size = new System.Drawing.Size(122, 20);
			this.lblInspectionDateTX.TabIndex = 0;
			this.lblInspectionDateTX.Text = "Inspection Date";
			// 
			// pnlWindMitOtherStates
			// 
			this.pnlWindMitOtherStates.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlWindMitOtherStates.BackColor = System.Drawing.Color.Orange;
			this.pnlWindMitOtherStates.Controls.Add(this.lblWindMitChkDisclaimer);
			this.pnlWindMitOtherStates.Controls.Add(this.chkHaveWindMitForm);
			this.pnlWindMitOtherStates.Controls.Add(this.lblWindMitInformation);
			this.pnlWindMitOtherStates.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlWindMitOtherStates.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.pnlWindMitOtherStates.Location = new System.Drawing.Point(0, 923);
			this.pnlWindMitOtherStates.Name = "pnlWindMitOtherStates";
			this.pnlWindMitOtherStates.Padding = new System.Windows.Forms.Padding(6);
			this.pnlWindMitOtherStates.Size = new System.Drawing.Size(1334, 41);
			this.pnlWindMitOtherStates.TabIndex = 9;
			// 
			// lblWindMitChkDisclaimer
			// 
			this.lblWindMitChkDisclaimer.AutoSize = true;
			this.lblWindMitChkDisclaimer.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblWindMitChkDisclaimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblWindMitChkDisclaimer.Location = new System.Drawing.Point(592, 6);
			this.lblWindMitChkDisclaimer.Margin = new System.Windows.Forms.Padding(3);
			this.lblWindMitChkDisclaimer.Name = "lblWindMitChkDisclaimer";
			this.lblWindMitChkDisclaimer.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.lblWindMitChkDisclaimer.Size = new System.Drawing.Size(266, 19);
			this.lblWindMitChkDisclaimer.TabIndex = 1;
			this.lblWindMitChkDisclaimer.Text = "(required to fill in Wind Mitigation Fields on Carrier Sites)";
			// 
			// chkHaveWindMitForm
			// 
			this.chkHaveWindMitForm.AutoSize = true;
			this.chkHaveWindMitForm.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkHaveWindMitForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkHaveWindMitForm.Location = new System.Drawing.Point(288, 6);
			this.chkHaveWindMitForm.Name = "chkHaveWindMitForm";
			this.chkHaveWindMitForm.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.chkHaveWindMitForm.Size = new System.Drawing.Size(304, 29);
			this.chkHaveWindMitForm.TabIndex = 2;
			this.chkHaveWindMitForm.Text = "I have the Wind Mit Affidavit Form";
			this.chkHaveWindMitForm.UseVisualStyleBackColor = true;
			this.chkHaveWindMitForm.CheckedChanged += new System.EventHandler(this.chkHaveWindMitForm_CheckedChanged);
			// 
			// lblWindMitInformation
			// 
			this.lblWindMitInformation.AutoSize = true;
			this.lblWindMitInformation.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblWindMitInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWindMitInformation.Location = new System.Drawing.Point(6, 6);
			this.lblWindMitInformation.Margin = new System.Windows.Forms.Padding(3);
			this.lblWindMitInformation.Name = "lblWindMitInformation";
			this.lblWindMitInformation.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.lblWindMitInformation.Size = new System.Drawing.Size(282, 24);
			this.lblWindMitInformation.TabIndex = 3;
			this.lblWindMitInformation.Text = "Wind Mitigation Credit Information";
			// 
			// flpWindMitFL
			// 
			this.flpWindMitFL.AutoSize = true;
			this.flpWindMitFL.BackColor = System.Drawing.Color.LightBlue;
			this.flpWindMitFL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flpWindMitFL.Controls.Add(this.btnApplyWindMitDefaults);
			this.flpWindMitFL.Controls.Add(this.pnlRoofCovering);
			this.flpWindMitFL.Controls.Add(this.pnlRoofDeckAttachment);
			this.flpWindMitFL.Controls.Add(this.pnlRoofWallConnection);
			this.flpWindMitFL.Controls.Add(this.pnlSWR);
			this.flpWindMitFL.Controls.Add(this.pnlOpeningProtection);
			this.flpWindMitFL.Controls.Add(this.pnlTerrain);
			this.flpWindMitFL.Controls.Add(this.pnlWindSpeed);
			this.flpWindMitFL.Controls.Add(this.pnlBuildingCodeDiscount);
			this.flpWindMitFL.Controls.Add(this.pnlBuildingCode);
			this.flpWindMitFL.Controls.Add(this.pnlInspectionCompany);
			this.flpWindMitFL.Controls.Add(this.pnlInspectorName);
			this.flpWindMitFL.Controls.Add(this.pnlInspectorNumber);
			this.flpWindMitFL.Controls.Add(this.pnlLastWindMit);
			this.flpWindMitFL.Controls.Add(this.pnlIBHSSC);
			this.flpWindMitFL.Dock = System.Windows.Forms.DockStyle.Top;
			this.flpWindMitFL.Location = new System.Drawing.Point(0, 753);
			this.flpWindMitFL.Name = "flpWindMitFL";
			this.flpWindMitFL.Size = new System.Drawing.Size(1334, 170);
			this.flpWindMitFL.TabIndex = 8;
			// 
			// btnApplyWindMitDefaults
			// 
			this.btnApplyWindMitDefaults.BackColor = System.Drawing.Color.Transparent;
			this.btnApplyWindMitDefaults.BackgroundImage = global::CyviRix.Properties.Resources.blue_gradient_562x108;
			this.btnApplyWindMitDefaults.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnApplyWindMitDefaults.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.btnApplyWindMitDefaults.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
			this.btnApplyWindMitDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnApplyWindMitDefaults.ForeColor = System.Drawing.Color.White;
			this.btnApplyWindMitDefaults.Location = new System.Drawing.Point(3, 3);
			this.btnApplyWindMitDefaults.Name = "btnApplyWindMitDefaults";
			this.btnApplyWindMitDefaults.Size = new System.Drawing.Size(118, 50);
			this.btnApplyWindMitDefaults.TabIndex = 0;
			this.btnApplyWindMitDefaults.Text = "Apply Wind Mit Defaults";
			this.btnApplyWindMitDefaults.UseVisualStyleBackColor = false;
			this.btnApplyWindMitDefaults.Visible = false;
			this.btnApplyWindMitDefaults.Click += new System.EventHandler(this.btnApplyWindMitDefaults_Click);
			// 
			// pnlRoofCovering
			// 
			this.pnlRoofCovering.BackColor = System.Drawing.Color.Wheat;
			this.pnlRoofCovering.Controls.Add(this.cboRoofCovering);
			this.pnlRoofCovering.Controls.Add(this.lblRoofCovering);
			this.pnlRoofCovering.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlRoofCovering.Location = new System.Drawing.Point(127, 3);
			this.pnlRoofCovering.Name = "pnlRoofCovering";
			this.pnlRoofCovering.Size = new System.Drawing.Size(225, 50);
			this.pnlRoofCovering.TabIndex = 1;
			// 
			// cboRoofCovering
			// 
			this.cboRoofCovering.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboRoofCovering.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboRoofCovering.BackColor = System.Drawing.Color.Azure;
			this.cboRoofCovering.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cboRoofCovering.FormattingEnabled = true;
			this.cboRoofCovering.Location = new System.Drawing.Point(0, 22);
			this.cboRoofCovering.Name = "cboRoofCovering";
			this.cboRoofCovering.Size = new System.Drawing.Size(225, 28);
			this.cboRoofCovering.TabIndex = 0;
			this.cboRoofCovering.Tag = "Roof Covering";
			this.cboRoofCovering.SelectedIndexChanged += new System.EventHandler(this.cboRoofCovering_SelectedIndexChanged);
			this.cboRoofCovering.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// lblRoofCovering
			// 
			this.lblRoofCovering.AutoSize = true;
			this.lblRoofCovering.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRoofCovering.Location = new System.Drawing.Point(0, 0);
			this.lblRoofCovering.Name = "lblRoofCovering";
			this.lblRoofCovering.Size = new System.Drawing.Size(110, 20);
			this.lblRoofCovering.TabIndex = 0;
			this.lblRoofCovering.Text = "Roof Covering";
			// 
			// pnlRoofDeckAttachment
			// 
			this.pnlRoofDeckAttachment.BackColor = System.Drawing.Color.Wheat;
			this.pnlRoofDeckAttachment.Controls.Add(this.cboRoofDeckAttachment);
			this.pnlRoofDeckAttachment.Controls.Add(this.lblRoofDeckAttachment);
			this.pnlRoofDeckAttachment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlRoofDeckAttachment.Location = new System.Drawing.Point(358, 3);
			this.pnlRoofDeckAttachment.Name = "pnlRoofDeckAttachment";
			this.pnlRoofDeckAttachment.Size = new System.Drawing.Size(250, 50);
			this.pnlRoofDeckAttachment.TabIndex = 2;
			// 
			// cboRoofDeckAttachment
			// 
			this.cboRoofDeckAttachment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cboRoofDeckAttachment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboRoofDeckAttachment.BackColor = System.Drawing.Color.Azure;
			this.cboRoofDeckAttachment.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cboRoofDeckAttachment.FormattingEnabled = true;
			this.cboRoofDeckAttachment.Items.AddRange(new object[] {
			""});
			this.cboRoofDeckAttachment.Location = new System.Drawing.Point(0, 22);
			this.cboRoofDeckAttachment.Name = "cboRoofDeckAttachment";
			this.cboRoofDeckAttachment.Size = new System.Drawing.Size(250, 28);
			this.cboRoofDeckAttachment.TabIndex = 0;
			this.cboRoofDeckAttachment.Tag = "Roof Deck Attachment";
			this.tooltipHelpText.SetToolTip(this.cboRoofDeckAttachment, resources.GetString("cboRoofDeckAttachment.ToolTip"));
			this.cboRoofDeckAttachment.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			this.cboRoofDeckAttachment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboRoofDeckAttachment_KeyPress);
			// 
			// lblRoofDeckAttachment
			// 
			this.lblRoofDeckAttachment.AutoSize = true;
			this.lblRoofDeckAttachment.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRoofDeckAttachment.Location = new System.Drawing.Point(0, 0);
			this.lblRoofDeckAttachment.Name = "lblRoofDeckAttachment";
			this.lblRoofDeckAttachment.Size = new System.Drawing.Size(172, 20);
			this.lblRoofDeckAttachment.TabIndex = 0;
			this.lblRoofDeckAttachment.Text = "Roof Deck Attachment";
			// 
			// pnlRoofWallConnection
			// 
			this.pnlRoofWallConnection.BackColor = System.Drawing.Color.Wheat;
			this.pnlRoofWallConnection.Controls.Add(this.cboRoofWallConnection);
			this.pnlRoofWallConnection.Controls.Add(this.lblRoofWallConnection);
			this.pnlRoofWallConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlRoofWallConnection.Location = new System.Drawing.Point(614, 3);
			this.pnlRoofWallConnection.Name = "pnlRoofWallConnection";
			this.pnlRoofWallConnection.Size = new System.Drawing.Size(193, 50);
			this.pnlRoofWallConnection.TabIndex = 3;
			// 
			// cboRoofWallConnection
			// 
			this.cboRoofWallConnection.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboRoofWallConnection.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboRoofWallConnection.BackColor = System.Drawing.Color.Azure;
			this.cboRoofWallConnection.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cboRoofWallConnection.FormattingEnabled = true;
			this.cboRoofWallConnection.Location = new System.Drawing.Point(0, 22);
			this.cboRoofWallConnection.Name = "cboRoofWallConnection";
			this.cboRoofWallConnection.Size = new System.Drawing.Size(193, 28);
			this.cboRoofWallConnection.TabIndex = 0;
			this.cboRoofWallConnection.Tag = "Roof Wall Connection";
			this.cboRoofWallConnection.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// lblRoofWallConnection
			// 
			this.lblRoofWallConnection.AutoSize = true;
			this.lblRoofWallConnection.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRoofWallConnection.Location = new System.Drawing.Point(0, 0);
			this.lblRoofWallConnection.Name = "lblRoofWallConnection";
			this.lblRoofWallConnection.Size = new System.Drawing.Size(163, 20);
			this.lblRoofWallConnection.TabIndex = 0;
			this.lblRoofWallConnection.Text = "Roof Wall Connection";
			// 
			// pnlSWR
			// 
			this.pnlSWR.BackColor = System.Drawing.Color.Wheat;
			this.pnlSWR.Controls.Add(this.cboSecondaryWaterResistance);
			this.pnlSWR.Controls.Add(this.lblSecondaryWaterResistance);
			this.pnlSWR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlSWR.Location = new System.Drawing.Point(813, 3);
			this.pnlSWR.Name = "pnlSWR";
			this.pnlSWR.Size = new System.Drawing.Size(133, 50);
			this.pnlSWR.TabIndex = 4;
			// 
			// cboSecondaryWaterResistance
			// 
			this.cboSecondaryWaterResistance.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboSecondaryWaterResistance.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboSecondaryWaterResistance.BackColor = System.Drawing.Color.Azure;
			this.cboSecondaryWaterResistance.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cboSecondaryWaterResistance.FormattingEnabled = true;
			this.cboSecondaryWaterResistance.Items.AddRange(new object[] {
			""});
			this.cboSecondaryWaterResistance.Location = new System.Drawing.Point(0, 22);
			this.cboSecondaryWaterResistance.Name = "cboSecondaryWaterResistance";
			this.cboSecondaryWaterResistance.Size = new System.Drawing.Size(133, 28);
			this.cboSecondaryWaterResistance.TabIndex = 0;
			this.cboSecondaryWaterResistance.Tag = "Secondary Water Resistance (SWR)";
			this.cboSecondaryWaterResistance.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// lblSecondaryWaterResistance
			// 
			this.lblSecondaryWaterResistance.AutoSize = true;
			this.lblSecondaryWaterResistance.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSecondaryWaterResistance.Location = new System.Drawing.Point(0, 0);
			this.lblSecondaryWaterResistance.Name = "lblSecondaryWaterResistance";
			this.lblSecondaryWaterResistance.Size = new System.Drawing.Size(47, 20);
			this.lblSecondaryWaterResistance.TabIndex = 0;
			this.lblSecondaryWaterResistance.Text = "SWR";
			// 
			// pnlOpeningProtection
			// 
			this.pnlOpeningProtection.BackColor = System.Drawing.Color.Wheat;
			this.pnlOpeningProtection.Controls.Add(this.chkOpeningProtectionA3);
			this.pnlOpeningProtection.Controls.Add(this.cboOpeningProtection);
			this.pnlOpeningProtection.Controls.Add(this.lblOpeningProtectionFL);
			this.pnlOpeningProtection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlOpeningProtection.Location = new System.Drawing.Point(952, 3);
			this.pnlOpeningProtection.Name = "pnlOpeningProtection";
			this.pnlOpeningProtection.Size = new System.Drawing.Size(233, 50);
			this.pnlOpeningProtection.TabIndex = 5;
			// 
			// chkOpeningProtectionA3
			// 
			this.chkOpeningProtectionA3.AutoSize = true;
			this.chkOpeningProtectionA3.BackColor = System.Drawing.Color.Transparent;
			this.chkOpeningProtectionA3.Location = new System.Drawing.Point(182, 22);
			this.chkOpeningProtectionA3.Name = "chkOpeningProtectionA3";
			this.chkOpeningProtectionA3.Size = new System.Drawing.Size(48, 24);
			this.chkOpeningProtectionA3.TabIndex = 1;
			this.chkOpeningProtectionA3.Text = "A3";
			this.chkOpeningProtectionA3.UseVisualStyleBackColor = false;
			this.chkOpeningProtectionA3.CheckedChanged += new System.EventHandler(this.chkOpeningProtectionA3_CheckedChanged);
			// 
			// cboOpeningProtection
			// 
			this.cboOpeningProtection.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboOpeningProtection.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboOpeningProtection.BackColor = System.Drawing.Color.Azure;
			this.cboOpeningProtection.FormattingEnabled = true;
			this.cboOpeningProtection.Items.AddRange(new object[] {
			""});
			this.cboOpeningProtection.Location = new System.Drawing.Point(0, 22);
			this.cboOpeningProtection.Name = "cboOpeningProtection";
			this.cboOpeningProtection.Size = new System.Drawing.Size(180, 28);
			this.cboOpeningProtection.TabIndex = 0;
			this.cboOpeningProtection.Tag = "Opening Protection";
			this.cboOpeningProtection.SelectedIndexChanged += new System.EventHandler(this.cboOpeningProtection_SelectedIndexChanged);
			this.cboOpeningProtection.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			this.cboOpeningProtection.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboOpeningProtection_KeyPress);
			// 
			// lblOpeningProtectionFL
			// 
			this.lblOpeningProtectionFL.AutoSize = true;
			this.lblOpeningProtectionFL.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblOpeningProtectionFL.Location = new System.Drawing.Point(0, 0);
			this.lblOpeningProtectionFL.Name = "lblOpeningProtectionFL";
			this.lblOpeningProtectionFL.Size = new System.Drawing.Size(145, 20);
			this.lblOpeningProtectionFL.TabIndex = 0;
			this.lblOpeningProtectionFL.Text = "Opening Protection";
			// 
			// pnlTerrain
			// 
			this.pnlTerrain.BackColor = System.Drawing.Color.Wheat;
			this.pnlTerrain.Controls.Add(this.cboTerrain);
			this.pnlTerrain.Controls.Add(this.lblTerrain);
			this.pnlTerrain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlTerrain.Location = new System.Drawing.Point(3, 59);
			this.pnlTerrain.Name = "pnlTerrain";
			this.pnlTerrain.Size = new System.Drawing.Size(146, 50);
			this.pnlTerrain.TabIndex = 6;
			// 
			// cboTerrain
			// 
			this.cboTerrain.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboTerrain.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboTerrain.BackColor = System.Drawing.Color.Azure;
			this.cboTerrain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cboTerrain.FormattingEnabled = true;
			this.cboTerrain.Items.AddRange(new object[] {
			"",
			"Exposure B",
			"Exposure C"});
			this.cboTerrain.Location = new System.Drawing.Point(0, 22);
			this.cboTerrain.Name = "cboTerrain";
			this.cboTerrain.Size = new System.Drawing.Size(146, 28);
			this.cboTerrain.TabIndex = 0;
			this.cboTerrain.Tag = "Terrain";
			this.cboTerrain.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// lblTerrain
			// 
			this.lblTerrain.AutoSize = true;
			this.lblTerrain.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTerrain.Location = new System.Drawing.Point(0, 0);
			this.lblTerrain.Name = "lblTerrain";
			this.lblTerrain.Size = new System.Drawing.Size(58, 20);
			this.lblTerrain.TabIndex = 0;
			this.lblTerrain.Text = "Terrain";
			// 
			// pnlWindSpeed
			// 
			this.pnlWindSpeed.BackColor = System.Drawing.Color.Wheat;
			this.pnlWindSpeed.Controls.Add(this.cboWindSpeedDesign);
			this.pnlWindSpeed.Controls.Add(this.lblWindSpeed);
			this.pnlWindSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlWindSpeed.Location = new System.Drawing.Point(155, 59);
			this.pnlWindSpeed.Name = "pnlWindSpeed";
			this.pnlWindSpeed.Size = new System.Drawing.Size(165, 50);
			this.pnlWindSpeed.TabIndex = 7;
			// 
			// cboWindSpeedDesign
			// 
			this.cboWindSpeedDesign.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboWindSpeedDesign.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboWindSpeedDesign.BackColor = System.Drawing.Color.Azure;
			this.cboWindSpeedDesign.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cboWindSpeedDesign.FormattingEnabled = true;
			this.cboWindSpeedDesign.Items.AddRange(new object[] {
			"",
			"100",
			"110",
			"120"});
			this.cboWindSpeedDesign.Location = new System.Drawing.Point(0, 22);
			this.cboWindSpeedDesign.Name = "cboWindSpeedDesign";
			this.cboWindSpeedDesign.Size = new System.Drawing.Size(165, 28);
			this.cboWindSpeedDesign.TabIndex = 0;
			this.cboWindSpeedDesign.Tag = "Wind Speed Design";
			this.cboWindSpeedDesign.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// lblWindSpeed
			// 
			this.lblWindSpeed.AutoSize = true;
			this.lblWindSpeed.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblWindSpeed.Location = new System.Drawing.Point(0, 0);
			this.lblWindSpeed.Name = "lblWindSpeed";
			this.lblWindSpeed.Size = new System.Drawing.Size(150, 20);
			this.lblWindSpeed.TabIndex = 0;
			this.lblWindSpeed.Text = "Wind Speed/Design";
			// 
			// pnlBuildingCodeDiscount
			// 
			this.pnlBuildingCodeDiscount.BackColor = System.Drawing.Color.Wheat;
			this.pnlBuildingCodeDiscount.Controls.Add(this.cboBuildingCodeDiscount);
			this.pnlBuildingCodeDiscount.Controls.Add(this.lblBuildingCodeDiscount);
			this.pnlBuildingCodeDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.pnlBuildingCodeDiscount.Location = new System.Drawing.Point(326, 59);
			this.pnlBuildingCodeDiscount.Name = "pnlBuildingCodeDiscount";
			this.pnlBuildingCodeDiscount.Size = new System.Drawing.Size(204, 50);
			this.pnlBuildingCodeDiscount.TabIndex = 2;
			// 
			// cboBuildingCodeDiscount
			// 
			this.cboBuildingCodeDiscount.BackColor = System.Drawing.Color.Azure;
			this.cboBuildingCodeDiscount.FormattingEnabled = true;
			this.cboBuildingCodeDiscount.Location = new System.Drawing.Point(0, 26);
			this.cboBuildingCodeDiscount.Name = "cboBuildingCodeDiscount";
			this.cboBuildingCodeDiscount.Size = new System.Drawing.Size(201, 28);
			this.cboBuildingCodeDiscount.TabIndex = 0;
			this.cboBuildingCodeDiscount.Tag = "Building Code Discount";
			// 
			// lblBuildingCodeDiscount
			// 
			this.lblBuildingCodeDiscount.AutoSize = true;
			this.lblBuildingCodeDiscount.Location = new System.Drawing.Point(3, 3);
			this.lblBuildingCodeDiscount.Name = "lblBuildingCodeDiscount";
			this.lblBuildingCodeDiscount.Size = new System.Drawing.Size(200, 20);
			this.lblBuildingCodeDiscount.TabIndex = 0;
			this.lblBuildingCodeDiscount.Text = "SC Building Code Discount";
			// 
			// pnlBuildingCode
			// 
			this.pnlBuildingCode.BackColor = System.Drawing.Color.Wheat;
			this.pnlBuildingCode.Controls.Add(this.cboBuildingCode);
			this.pnlBuildingCode.Controls.Add(this.lblBuildingCode);
			this.pnlBuildingCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlBuildingCode.Location = new System.Drawing.Point(536, 59);
			this.pnlBuildingCode.Name = "pnlBuildingCode";
			this.pnlBuildingCode.Size = new System.Drawing.Size(150, 50);
			this.pnlBuildingCode.TabIndex = 8;
			// 
			// cboBuildingCode
			// 
			this.cboBuildingCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboBuildingCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboBuildingCode.BackColor = System.Drawing.Color.Azure;
			this.cboBuildingCode.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cboBuildingCode.FormattingEnabled = true;
			this.cboBuildingCode.Items.AddRange(new object[] {
			"",
			"A",
			"B",
			"C"});
			this.cboBuildingCode.Location = new System.Drawing.Point(0, 22);
			this.cboBuildingCode.Name = "cboBuildingCode";
			this.cboBuildingCode.Size = new System.Drawing.Size(150, 28);
			this.cboBuildingCode.TabIndex = 0;
			this.cboBuildingCode.Tag = "Building Code";
			this.tooltipHelpText.SetToolTip(this.cboBuildingCode, resources.GetString("cboBuildingCode.ToolTip"));
			this.cboBuildingCode.SelectedIndexChanged += new System.EventHandler(this.cboBuildingCode_SelectedIndexChanged);
			this.cboBuildingCode.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// lblBuildingCode
			// 
			this.lblBuildingCode.AutoSize = true;
			this.lblBuildingCode.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBuildingCode.Location = new System.Drawing.Point(0, 0);
			this.lblBuildingCode.Name = "lblBuildingCode";
			this.lblBuildingCode.Size = new System.Drawing.Size(107, 20);
			this.lblBuildingCode.TabIndex = 0;
			this.lblBuildingCode.Text = "Building Code";
			// 
			// pnlInspectionCompany
			// 
			this.pnlInspectionCompany.BackColor = System.Drawing.Color.Wheat;
			this.pnlInspectionCompany.Controls.Add(this.lblInspectionCompany);
			this.pnlInspectionCompany.Controls.Add(this.txtWindMitInspectionCompany);
			this.pnlInspectionCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlInspectionCompany.Location = new System.Drawing.Point(692, 59);
			this.pnlInspectionCompany.Name = "pnlInspectionCompany";
			this.pnlInspectionCompany.Size = new System.Drawing.Size(222, 50);
			this.pnlInspectionCompany.TabIndex = 9;
			// 
			// lblInspectionCompany
			// 
			this.lblInspectionCompany.AutoSize = true;
			this.lblInspectionCompany.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInspectionCompany.Location = new System.Drawing.Point(0, 0);
			this.lblInspectionCompany.Name = "lblInspectionCompany";
			this.lblInspectionCompany.Size = new System.Drawing.Size(200, 20);
			this.lblInspectionCompany.TabIndex = 0;
			this.lblInspectionCompany.Text = "Inspection Company Name";
			// 
			// txtWindMitInspectionCompany
			// 
			this.txtWindMitInspectionCompany.BackColor = System.Drawing.Color.Azure;
			this.txtWindMitInspectionCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWindMitInspectionCompany.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtWindMitInspectionCompany.Location = new System.Drawing.Point(0, 24);
			this.txtWindMitInspectionCompany.MaxLength = 40;
			this.txtWindMitInspectionCompany.Name = "txtWindMitInspectionCompany";
			this.txtWindMitInspectionCompany.Size = new System.Drawing.Size(222, 26);
			this.txtWindMitInspectionCompany.TabIndex = 0;
			this.txtWindMitInspectionCompany.Tag = "Inspection Company Name";
			// 
			// pnlInspectorName
			// 
			this.pnlInspectorName.BackColor = System.Drawing.Color.Wheat;
			this.pnlInspectorName.Controls.Add(this.txtInspectorName);
			this.pnlInspectorName.Controls.Add(this.lblInspectorName);
			this.pnlInspectorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.pnlInspectorName.Location = new System.Drawing.Point(920, 59);
			this.pnlInspectorName.Name = "pnlInspectorName";
			this.pnlInspectorName.Size = new System.Drawing.Size(200, 50);
			this.pnlInspectorName.TabIndex = 10;
			// 
			// txtInspectorName
			// 
			this.txtInspectorName.BackColor = System.Drawing.Color.Azure;
			this.txtInspectorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInspectorName.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtInspectorName.Location = new System.Drawing.Point(0, 24);
			this.txtInspectorName.Name = "txtInspectorName";
			this.txtInspectorName.Size = new System.Drawing.Size(200, 26);
			this.txtInspectorName.TabIndex = 0;
			this.txtInspectorName.Tag = "Inspector Name";
			// 
			// lblInspectorName
			// 
			this.lblInspectorName.AutoSize = true;
			this.lblInspectorName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInspectorName.Location = new System.Drawing.Point(0, 0);
			this.lblInspectorName.Name = "lblInspectorName";
			this.lblInspectorName.Size = new System.Drawing.Size(122, 20);
			this.lblInspectorName.TabIndex = 0;
			this.lblInspectorName.Text = "Inspector Name";
			// 
			// pnlInspectorNumber
			// 
			this.pnlInspectorNumber.BackColor = System.Drawing.Color.Wheat;
			this.pnlInspectorNumber.Controls.Add(this.txtInspectorLicenseNumber);
			this.pnlInspectorNumber.Controls.Add(this.lblInspectorNumber);
			this.pnlInspectorNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.pnlInspectorNumber.Location = new System.Drawing.Point(1126, 59);
			this.pnlInspectorNumber.Name = "pnlInspectorNumber";
			this.pnlInspectorNumber.Size = new System.Drawing.Size(152, 50);
			this.pnlInspectorNumber.TabIndex = 11;
			// 
			// txtInspectorLicenseNumber
			// 
			this.txtInspectorLicenseNumber.BackColor = System.Drawing.Color.Azure;
			this.txtInspectorLicenseNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInspectorLicenseNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtInspectorLicenseNumber.Location = new System.Drawing.Point(0, 24);
			this.txtInspectorLicenseNumber.Name = "txtInspectorLicenseNumber";
			this.txtInspectorLicenseNumber.Size = new System.Drawing.Size(152, 26);
			this.txtInspectorLicenseNumber.TabIndex = 0;
			this.txtInspectorLicenseNumber.Tag = "Inspector Number";
			// 
			// lblInspectorNumber
			// 
			this.lblInspectorNumber.AutoSize = true;
			this.lblInspectorNumber.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInspectorNumber.Location = new System.Drawing.Point(0, 0);
			this.lblInspectorNumber.Name = "lblInspectorNumber";
			this.lblInspectorNumber.Size = new System.Drawing.Size(136, 20);
			this.lblInspectorNumber.TabIndex = 0;
			this.lblInspectorNumber.Text = "Inspector Number";
			// 
			// pnlLastWindMit
			// 
			this.pnlLastWindMit.BackColor = System.Drawing.Color.Wheat;
			this.pnlLastWindMit.Controls.Add(this.txtWindMitigationInspectionDate);
			this.pnlLastWindMit.Controls.Add(this.lblInspectionDate);
			this.pnlLastWindMit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlLastWindMit.Location = new System.Drawing.Point(3, 115);
			this.pnlLastWindMit.Name = "pnlLastWindMit";
			this.pnlLastWindMit.Size = new System.Drawing.Size(150, 50);
			this.pnlLastWindMit.TabIndex = 12;
			// 
			// txtWindMitigationInspectionDate
			// 
			this.txtWindMitigationInspectionDate.BackColor = System.Drawing.Color.Azure;
			this.txtWindMitigationInspectionDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWindMitigationInspectionDate.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtWindMitigationInspectionDate.Location = new System.Drawing.Point(0, 24);
			this.txtWindMitigationInspectionDate.Name = "txtWindMitigationInspectionDate";
			this.txtWindMitigationInspectionDate.Size = new System.Drawing.Size(150, 26);
			this.txtWindMitigationInspectionDate.TabIndex = 0;
			this.txtWindMitigationInspectionDate.Tag = "Inspection Date";
			this.txtWindMitigationInspectionDate.TextChanged += new System.EventHandler(this.txtWindMitigationInspectionDate_TextChanged);
			this.txtWindMitigationInspectionDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateCharsOnly);
			this.txtWindMitigationInspectionDate.Leave += new System.EventHandler(this.txtWindMitigationInspectionDate_Leave);
			// 
			// lblInspectionDate
			// 
			this.lblInspectionDate.AutoSize = true;
			this.lblInspectionDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInspectionDate.Location = new System.Drawing.Point(0, 0);
			this.lblInspectionDate.Name = "lblInspectionDate";
			this.lblInspectionDate.Size = new System.Drawing.Size(122, 20);
			this.lblInspectionDate.TabIndex = 0;
			this.lblInspectionDate.Text = "Inspection Date";
			// 
			// pnlIBHSSC
			// 
			this.pnlIBHSSC.BackColor = System.Drawing.Color.Wheat;
			this.pnlIBHSSC.Controls.Add(this.cboIBHSSC);
			this.pnlIBHSSC.Controls.Add(this.label1);
			this.pnlIBHSSC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.pnlIBHSSC.Location = new System.Drawing.Point(159, 115);
			this.pnlIBHSSC.Name = "pnlIBHSSC";
			this.pnlIBHSSC.Size = new System.Drawing.Size(122, 48);
			this.pnlIBHSSC.TabIndex = 13;
			// 
			// cboIBHSSC
			// 
			this.cboIBHSSC.BackColor = System.Drawing.Color.Azure;
			this.cboIBHSSC.FormattingEnabled = true;
			this.cboIBHSSC.Location = new System.Drawing.Point(0, 26);
			this.cboIBHSSC.Name = "cboIBHSSC";
			this.cboIBHSSC.Size = new System.Drawing.Size(121, 28);
			this.cboIBHSSC.TabIndex = 0;
			this.cboIBHSSC.Tag = "IBHS";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "IBHS";
			// 
			// pnlWindMitFL
			// 
			this.pnlWindMitFL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlWindMitFL.BackColor = System.Drawing.Color.Orange;
			this.pnlWindMitFL.Controls.Add(this.lblWindMitChkDisclaimerFL);
			this.pnlWindMitFL.Controls.Add(this.chkHaveWindMitFormFL);
			this.pnlWindMitFL.Controls.Add(this.lblWindMitInformationFL);
			this.pnlWindMitFL.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlWindMitFL.Location = new System.Drawing.Point(0, 712);
			this.pnlWindMitFL.Name = "pnlWindMitFL";
			this.pnlWindMitFL.Padding = new System.Windows.Forms.Padding(6);
			this.pnlWindMitFL.Size = new System.Drawing.Size(1334, 41);
			this.pnlWindMitFL.TabIndex = 7;
			// 
			// lblWindMitChkDisclaimerFL
			// 
			this.lblWindMitChkDisclaimerFL.AutoSize = true;
			this.lblWindMitChkDisclaimerFL.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblWindMitChkDisclaimerFL.Location = new System.Drawing.Point(592, 6);
			this.lblWindMitChkDisclaimerFL.Margin = new System.Windows.Forms.Padding(3);
			this.lblWindMitChkDisclaimerFL.Name = "lblWindMitChkDisclaimerFL";
			this.lblWindMitChkDisclaimerFL.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.lblWindMitChkDisclaimerFL.Size = new System.Drawing.Size(266, 19);
			this.lblWindMitChkDisclaimerFL.TabIndex = 0;
			this.lblWindMitChkDisclaimerFL.Text = "(required to fill in Wind Mitigation Fields on Carrier Sites)";
			// 
			// chkHaveWindMitFormFL
			// 
			this.chkHaveWindMitFormFL.AutoSize = true;
			this.chkHaveWindMitFormFL.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkHaveWindMitFormFL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkHaveWindMitFormFL.Location = new System.Drawing.Point(288, 6);
			this.chkHaveWindMitFormFL.Name = "chkHaveWindMitFormFL";
			this.chkHaveWindMitFormFL.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.chkHaveWindMitFormFL.Size = new System.Drawing.Size(304, 29);
			this.chkHaveWindMitFormFL.TabIndex = 0;
			this.chkHaveWindMitFormFL.Text = "I have the Wind Mit Affidavit Form";
			this.chkHaveWindMitFormFL.UseVisualStyleBackColor = true;
			this.chkHaveWindMitFormFL.CheckedChanged += new System.EventHandler(this.chkHaveWindMitFormFL_CheckedChanged);
			this.chkHaveWindMitFormFL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkHaveWindMitFormFL_KeyDown);
			this.chkHaveWindMitFormFL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkHaveWindMitFormFL_MouseDown);
			// 
			// lblWindMitInformationFL
			// 
			this.lblWindMitInformationFL.AutoSize = true;
			this.lblWindMitInformationFL.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblWindMitInformationFL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWindMitInformationFL.Location = new System.Drawing.Point(6, 6);
			this.lblWindMitInformationFL.Margin = new System.Windows.Forms.Padding(3);
			this.lblWindMitInformationFL.Name = "lblWindMitInformationFL";
			this.lblWindMitInformationFL.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.lblWindMitInformationFL.Size = new System.Drawing.Size(282, 24);
			this.lblWindMitInformationFL.TabIndex = 0;
			this.lblWindMitInformationFL.Text = "Wind Mitigation Credit Information";
			// 
			// flpUpdateInfo
			// 
			this.flpUpdateInfo.AutoSize = true;
			this.flpUpdateInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flpUpdateInfo.Controls.Add(this.pnlElectrical);
			this.flpUpdateInfo.Controls.Add(this.pnlPrimaryHeatSource);
			this.flpUpdateInfo.Controls.Add(this.pnlPlumbing);
			this.flpUpdateInfo.Controls.Add(this.pnlRoofYear);
			this.flpUpdateInfo.Controls.Add(this.pnlWaterHeater);
			this.flpUpdateInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.flpUpdateInfo.Location = new System.Drawing.Point(0, 598);
			this.flpUpdateInfo.Name = "flpUpdateInfo";
			this.flpUpdateInfo.Size = new System.Drawing.Size(1334, 114);
			this.flpUpdateInfo.TabIndex = 6;
			// 
			// pnlElectrical
			// 
			this.pnlElectrical.BackColor = System.Drawing.Color.Wheat;
			this.pnlElectrical.Controls.Add(this.cboElectricalType);
			this.pnlElectrical.Controls.Add(this.txtElectricalYear);
			this.pnlElectrical.Controls.Add(this.lblElectricalUpdateYear);
			this.pnlElectrical.Controls.Add(this.lblElectricalUpdateType);
			this.pnlElectrical.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlElectrical.Location = new System.Drawing.Point(3, 3);
			this.pnlElectrical.Name = "pnlElectrical";
			this.pnlElectrical.Size = new System.Drawing.Size(218, 50);
			this.pnlElectrical.TabIndex = 0;
			// 
			// cboElectricalType
			// 
			this.cboElectricalType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboElectricalType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboElectricalType.BackColor = System.Drawing.Color.Azure;
			this.cboElectricalType.FormattingEnabled = true;
			this.cboElectricalType.Location = new System.Drawing.Point(0, 21);
			this.cboElectricalType.Name = "cboElectricalType";
			this.cboElectricalType.Size = new System.Drawing.Size(147, 28);
			this.cboElectricalType.TabIndex = 0;
			this.cboElectricalType.Tag = "Electrical Type";
			this.cboElectricalType.SelectedIndexChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			this.cboElectricalType.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// txtElectricalYear
			// 
			this.txtElectricalYear.BackColor = System.Drawing.Color.Azure;
			this.txtElectricalYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtElectricalYear.Location = new System.Drawing.Point(151, 23);
			this.txtElectricalYear.MaxLength = 4;
			this.txtElectricalYear.Name = "txtElectricalYear";
			this.txtElectricalYear.Size = new System.Drawing.Size(65, 26);
			this.txtElectricalYear.TabIndex = 1;
			this.txtElectricalYear.Tag = "Electrical Update Year";
			this.txtElectricalYear.TextChanged += new System.EventHandler(this.txtElectricalYear_TextChanged);
			this.txtElectricalYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			this.txtElectricalYear.Leave += new System.EventHandler(this.txtElectricalYear_Leave);
			// 
			// lblElectricalUpdateYear
			// 
			this.lblElectricalUpdateYear.AutoSize = true;
			this.lblElectricalUpdateYear.Location = new System.Drawing.Point(147, 0);
			this.lblElectricalUpdateYear.Name = "lblElectricalUpdateYear";
			this.lblElectricalUpdateYear.Size = new System.Drawing.Size(43, 20);
			this.lblElectricalUpdateYear.TabIndex = 0;
			this.lblElectricalUpdateYear.Text = "Year";
			// 
			// lblElectricalUpdateType
			// 
			this.lblElectricalUpdateType.AutoSize = true;
			this.lblElectricalUpdateType.Location = new System.Drawing.Point(0, 0);
			this.lblElectricalUpdateType.Name = "lblElectricalUpdateType";
			this.lblElectricalUpdateType.Size = new System.Drawing.Size(73, 20);
			this.lblElectricalUpdateType.TabIndex = 0;
			this.lblElectricalUpdateType.Text = "Electrical";
			// 
			// pnlPrimaryHeatSource
			// 
			this.pnlPrimaryHeatSource.BackColor = System.Drawing.Color.Wheat;
			this.pnlPrimaryHeatSource.Controls.Add(this.cboPrimaryHeatSource);
			this.pnlPrimaryHeatSource.Controls.Add(this.txtHeatingUpdateYear);
			this.pnlPrimaryHeatSource.Controls.Add(this.lblPrimaryHeatSourceYear);
			this.pnlPrimaryHeatSource.Controls.Add(this.lblPrimaryHeatSourceType);
			this.pnlPrimaryHeatSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlPrimaryHeatSource.Location = new System.Drawing.Point(227, 3);
			this.pnlPrimaryHeatSource.Name = "pnlPrimaryHeatSource";
			this.pnlPrimaryHeatSource.Size = new System.Drawing.Size(404, 50);
			this.pnlPrimaryHeatSource.TabIndex = 1;
			// 
			// cboPrimaryHeatSource
			// 
			this.cboPrimaryHeatSource.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboPrimaryHeatSource.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboPrimaryHeatSource.BackColor = System.Drawing.Color.Azure;
			this.cboPrimaryHeatSource.FormattingEnabled = true;
			this.cboPrimaryHeatSource.Location = new System.Drawing.Point(0, 21);
			this.cboPrimaryHeatSource.Name = "cboPrimaryHeatSource";
			this.cboPrimaryHeatSource.Size = new System.Drawing.Size(330, 28);
			this.cboPrimaryHeatSource.TabIndex = 0;
			this.cboPrimaryHeatSource.Tag = "Primary Heat Source";
			this.cboPrimaryHeatSource.SelectedIndexChanged += new System.EventHandler(this.cboPrimaryHeatSource_SelectedIndexChanged);
			this.cboPrimaryHeatSource.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// txtHeatingUpdateYear
			// 
			this.txtHeatingUpdateYear.BackColor = System.Drawing.Color.Azure;
			this.txtHeatingUpdateYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHeatingUpdateYear.Location = new System.Drawing.Point(338, 23);
			this.txtHeatingUpdateYear.MaxLength = 4;
			this.txtHeatingUpdateYear.Name = "txtHeatingUpdateYear";
			this.txtHeatingUpdateYear.Size = new System.Drawing.Size(65, 26);
			this.txtHeatingUpdateYear.TabIndex = 1;
			this.txtHeatingUpdateYear.Tag = "Heating Update Year";
			this.txtHeatingUpdateYear.TextChanged += new System.EventHandler(this.txtHeatingUpdateYear_TextChanged);
			this.txtHeatingUpdateYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			this.txtHeatingUpdateYear.Leave += new System.EventHandler(this.txtHeatingUpdateYear_Leave);
			// 
			// lblPrimaryHeatSourceYear
			// 
			this.lblPrimaryHeatSourceYear.AutoSize = true;
			this.lblPrimaryHeatSourceYear.Location = new System.Drawing.Point(334, 0);
			this.lblPrimaryHeatSourceYear.Name = "lblPrimaryHeatSourceYear";
			this.lblPrimaryHeatSourceYear.Size = new System.Drawing.Size(43, 20);
			this.lblPrimaryHeatSourceYear.TabIndex = 0;
			this.lblPrimaryHeatSourceYear.Text = "Year";
			// 
			// lblPrimaryHeatSourceType
			// 
			this.lblPrimaryHeatSourceType.AutoSize = true;
			this.lblPrimaryHeatSourceType.Location = new System.Drawing.Point(0, 0);
			this.lblPrimaryHeatSourceType.Name = "lblPrimaryHeatSourceType";
			this.lblPrimaryHeatSourceType.Size = new System.Drawing.Size(155, 20);
			this.lblPrimaryHeatSourceType.TabIndex = 0;
			this.lblPrimaryHeatSourceType.Text = "Primary Heat Source";
			// 
			// pnlPlumbing
			// 
			this.pnlPlumbing.BackColor = System.Drawing.Color.Wheat;
			this.pnlPlumbing.Controls.Add(this.cboPlumbingType);
			this.pnlPlumbing.Controls.Add(this.txtPlumbingUpdateYear);
			this.pnlPlumbing.Controls.Add(this.lblPlumbingUpdateYear);
			this.pnlPlumbing.Controls.Add(this.lblPlumbingUpdateType);
			this.pnlPlumbing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlPlumbing.Location = new System.Drawing.Point(637, 3);
			this.pnlPlumbing.Name = "pnlPlumbing";
			this.pnlPlumbing.Size = new System.Drawing.Size(193, 50);
			this.pnlPlumbing.TabIndex = 2;
			// 
			// cboPlumbingType
			// 
			this.cboPlumbingType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboPlumbingType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboPlumbingType.BackColor = System.Drawing.Color.Azure;
			this.cboPlumbingType.FormattingEnabled = true;
			this.cboPlumbingType.Items.AddRange(new object[] {""});
			this.cboPlumbingType.Location = new System.Drawing.Point(0, 21);
			this.cboPlumbingType.Name = "cboPlumbingType";
			this.cboPlumbingType.Size = new System.Drawing.Size(122, 28);
			this.cboPlumbingType.TabIndex = 0;
			this.cboPlumbingType.Tag = "Plumbing Type";
			this.cboPlumbingType.TextChanged += new System.EventHandler(this.cboPlumbingType_TextChanged);
			// 
			// txtPlumbingUpdateYear
			// 
			this.txtPlumbingUpdateYear.BackColor = System.Drawing.Color.Azure;
			this.txtPlumbingUpdateYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPlumbingUpdateYear.Location = new System.Drawing.Point(128, 22);
			this.txtPlumbingUpdateYear.MaxLength = 4;
			this.txtPlumbingUpdateYear.Name = "txtPlumbingUpdateYear";
			this.txtPlumbingUpdateYear.Size = new System.Drawing.Size(65, 26);
			this.txtPlumbingUpdateYear.TabIndex = 1;
			this.txtPlumbingUpdateYear.Tag = "Plumbing Update Year";
			this.txtPlumbingUpdateYear.TextChanged += new System.EventHandler(this.txtPlumbingUpdateYear_TextChanged);
			this.txtPlumbingUpdateYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			this.txtPlumbingUpdateYear.Leave += new System.EventHandler(this.txtPlumbingUpdateYear_Leave);
			// 
			// lblPlumbingUpdateYear
			// 
			this.lblPlumbingUpdateYear.AutoSize = true;
			this.lblPlumbingUpdateYear.Location = new System.Drawing.Point(134, 0);
			this.lblPlumbingUpdateYear.Name = "lblPlumbingUpdateYear";
			this.lblPlumbingUpdateYear.Size = new System.Drawing.Size(43, 20);
			this.lblPlumbingUpdateYear.TabIndex = 0;
			this.lblPlumbingUpdateYear.Text = "Year";
			// 
			// lblPlumbingUpdateType
			// 
			this.lblPlumbingUpdateType.AutoSize = true;
			this.lblPlumbingUpdateType.Location = new System.Drawing.Point(3, 0);
			this.lblPlumbingUpdateType.Name = "lblPlumbingUpdateType";
			this.lblPlumbingUpdateType.Size = new System.Drawing.Size(74, 20);
			this.lblPlumbingUpdateType.TabIndex = 0;
			this.lblPlumbingUpdateType.Text = "Plumbing";
			// 
			// pnlRoofYear
			// 
			this.pnlRoofYear.BackColor = System.Drawing.Color.Wheat;
			this.pnlRoofYear.Controls.Add(this.cboUpdateRoofType);
			this.pnlRoofYear.Controls.Add(this.lblRoofUpdateType);
			this.pnlRoofYear.Controls.Add(this.txtRoofUpdateYear);
			this.pnlRoofYear.Controls.Add(this.lblRoofUpdateYear);
			this.pnlRoofYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlRoofYear.Location = new System.Drawing.Point(836, 3);
			this.pnlRoofYear.Name = "pnlRoofYear";
			this.pnlRoofYear.Size = new System.Drawing.Size(264, 50);
			this.pnlRoofYear.TabIndex = 3;
			// 
			// cboUpdateRoofType
			// 
			this.cboUpdateRoofType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboUpdateRoofType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboUpdateRoofType.BackColor = System.Drawing.Color.Azure;
			this.cboUpdateRoofType.FormattingEnabled = true;
			this.cboUpdateRoofType.Location = new System.Drawing.Point(1, 21);
			this.cboUpdateRoofType.Name = "cboUpdateRoofType";
			this.cboUpdateRoofType.Size = new System.Drawing.Size(165, 28);
			this.cboUpdateRoofType.TabIndex = 0;
			this.cboUpdateRoofType.Tag = "Roof Renovation Type";
			this.cboUpdateRoofType.SelectedIndexChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			this.cboUpdateRoofType.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// lblRoofUpdateType
			// 
			this.lblRoofUpdateType.AutoSize = true;
			this.lblRoofUpdateType.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblRoofUpdateType.Location = new System.Drawing.Point(0, 0);
			this.lblRoofUpdateType.Name = "lblRoofUpdateType";
			this.lblRoofUpdateType.Size = new System.Drawing.Size(167, 20);
			this.lblRoofUpdateType.TabIndex = 0;
			this.lblRoofUpdateType.Text = "Roof Renovation Type";
			// 
			// txtRoofUpdateYear
			// 
			this.txtRoofUpdateYear.BackColor = System.Drawing.Color.Azure;
			this.txtRoofUpdateYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoofUpdateYear.Location = new System.Drawing.Point(183, 23);
			this.txtRoofUpdateYear.MaxLength = 4;
			this.txtRoofUpdateYear.Name = "txtRoofUpdateYear";
			this.txtRoofUpdateYear.Size = new System.Drawing.Size(81, 26);
			this.txtRoofUpdateYear.TabIndex = 1;
			this.txtRoofUpdateYear.Tag = "Roof Year";
			this.txtRoofUpdateYear.TextChanged += new System.EventHandler(this.txtRoofUpdateYear_TextChanged);
			this.txtRoofUpdateYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			this.txtRoofUpdateYear.Leave += new System.EventHandler(this.txtRoofUpdateYear_Leave);
			// 
			// lblRoofUpdateYear
			// 
			this.lblRoofUpdateYear.AutoSize = true;
			this.lblRoofUpdateYear.Location = new System.Drawing.Point(181, 0);
			this.lblRoofUpdateYear.Name = "lblRoofUpdateYear";
			this.lblRoofUpdateYear.Size = new System.Drawing.Size(82, 20);
			this.lblRoofUpdateYear.TabIndex = 0;
			this.lblRoofUpdateYear.Text = "Roof Year";
			// 
			// pnlWaterHeater
			// 
			this.pnlWaterHeater.BackColor = System.Drawing.Color.Wheat;
			this.pnlWaterHeater.Controls.Add(this.cboWaterHeaterLocation);
			this.pnlWaterHeater.Controls.Add(this.lblWaterHeaterLocation);
			this.pnlWaterHeater.Controls.Add(this.txtWaterHeaterYear);
			this.pnlWaterHeater.Controls.Add(this.lblWaterHeaterYear);
			this.pnlWaterHeater.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.pnlWaterHeater.Location = new System.Drawing.Point(3, 59);
			this.pnlWaterHeater.Name = "pnlWaterHeater";
			this.pnlWaterHeater.Size = new System.Drawing.Size(290, 50);
			this.pnlWaterHeater.TabIndex = 4;
			// 
			// cboWaterHeaterLocation
			// 
			this.cboWaterHeaterLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboWaterHeaterLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboWaterHeaterLocation.BackColor = System.Drawing.Color.Azure;
			this.cboWaterHeaterLocation.FormattingEnabled = true;
			this.cboWaterHeaterLocation.Location = new System.Drawing.Point(0, 21);
			this.cboWaterHeaterLocation.Name = "cboWaterHeaterLocation";
			this.cboWaterHeaterLocation.Size = new System.Drawing.Size(220, 28);
			this.cboWaterHeaterLocation.TabIndex = 0;
			this.cboWaterHeaterLocation.Tag = "Primary Water Heater Location";
			this.cboWaterHeaterLocation.SelectedIndexChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			this.cboWaterHeaterLocation.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
			// 
			// lblWaterHeaterLocation
			// 
			this.lblWaterHeaterLocation.AutoSize = true;
			this.lblWaterHeaterLocation.Location = new System.Drawing.Point(0, 0);
			this.lblWaterHeaterLocation.Name = "lblWaterHeaterLocation";
			this.lblWaterHeaterLocation.Size = new System.Drawing.Size(226, 20);
			this.lblWaterHeaterLocation.TabIndex = 0;
			this.lblWaterHeaterLocation.Text = "Primary Water Heater Location";
			// 
			// txtWaterHeaterYear
			// 
			this.txtWaterHeaterYear.BackColor = System.Drawing.Color.Azure;
			this.txtWaterHeaterYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWaterHeaterYear.Location = new System.Drawing.Point(225, 23);
			this.txtWaterHeaterYear.MaxLength = 4;
			this.txtWaterHeaterYear.Name = "txtWaterHeaterYear";
			this.txtWaterHeaterYear.Size = new System.Drawing.Size(65, 26);
			this.txtWaterHeaterYear.TabIndex = 1;
			this.txtWaterHeaterYear.Tag = "Water Heater Year";
			this.txtWaterHeaterYear.TextChanged += new System.EventHandler(this.txtWaterHeaterYear_TextChanged);
			this.txtWaterHeaterYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			this.txtWaterHeaterYear.Leave += new System.EventHandler(this.txtWaterHeaterYear_Leave);
			// 
			// lblWaterHeaterYear
			// 
			this.lblWaterHeaterYear.AutoSize = true;
			this.lblWaterHeaterYear.Location = new System.Drawing.Point(225, 0);
			this.lblWaterHeaterYear.Name = "lblWaterHeaterYear";
			this.lblWaterHeaterYear.Size = new System.Drawing.Size(43, 20);
			this.lblWaterHeaterYear.TabIndex = 0;
			this.lblWaterHeaterYear.Text = "Year";
			// 
			// pnl4PointInspection
			// 
			this.pnl4PointInspection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnl4PointInspection.BackColor = System.Drawing.Color.Gold;
			this.pnl4PointInspection.Controls.Add(this.lbl4PointInspection);
			this.pnl4PointInspection.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl4PointInspection.Location = new System.Drawing.Point(0, 570);
			this.pnl4PointInspection.Name = "pnl4PointInspection";
			this.pnl4PointInspection.Padding = new System.Windows.Forms.Padding(6);
			this.pnl4PointInspection.Size = new System.Drawing.Size(1334, 28);
			this.pnl4PointInspection.TabIndex = 5;
			// 
			// lbl4PointInspection
			// 
			this.lbl4PointInspection.AutoSize = true;
			this.lbl4PointInspection.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbl4PointInspection.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl4PointInspection.Location = new System.Drawing.Point(6, 6);
			this.lbl4PointInspection.Name = "lbl4PointInspection";
			this.lbl4PointInspection.Size = new System.Drawing.Size(311, 17);
			this.lbl4PointInspection.TabIndex = 0;
			this.lbl4PointInspection.Text = "4 Point Inspection (Construction Updates)";
			// 
			// flpConstructionInfo
			// 
			this.flpConstructionInfo.AutoSize = true;
			this.flpConstructionInfo.BackColor = System.Drawing.Color.LightBlue;
			this.flpConstructionInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flpConstructionInfo.Controls.Add(this.pnlYearBuilt);
			this.flpConstructionInfo.Controls.Add(this.pnlStructureType);
			this.flpConstructionInfo.Controls.Add(this.pnlFamilies);
			this.flpConstructionInfo.Controls.Add(this.pnlStories);
			this.flpConstructionInfo.Controls.Add(this.pnlFloor);
			this.flpConstructionInfo.Controls.Add(this.pnlUnitsInBuilding);
			this.flpConstructionInfo.Controls.Add(this.pnlSquareFeet);
			this.flpConstructionInfo.Controls.Add(this.pnlWallType);
			this.flpConstructionInfo.Controls.Add(this.pnlWallConstruction);
			this.flpConstructionInfo.Controls.Add(this.pnlMasonryConstruction);
			this.flpConstructionInfo.Controls.Add(this.pnlFrameConstruction);
			this.flpConstructionInfo.Controls.Add(this.pnlUnitsInFirewall);
			this.flpConstructionInfo.Controls.Add(this.pnlFoundation);
			this.flpConstructionInfo.Controls.Add(this.btnViewHomeRoof);
		}
	}
}
