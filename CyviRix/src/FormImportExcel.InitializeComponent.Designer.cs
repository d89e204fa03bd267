namespace CyviRix
{
    partial class FormImportExcel
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportExcel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtExcelFile = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.gbxSelectExcel = new System.Windows.Forms.GroupBox();
            this.lblWhatIsSheetName = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.txtSheetName = new System.Windows.Forms.TextBox();
            this.lblSheetName = new System.Windows.Forms.Label();
            this.chkUseDefaults = new System.Windows.Forms.CheckBox();
            this.gbxImportControls = new System.Windows.Forms.GroupBox();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.btnCreateLog = new System.Windows.Forms.Button();
            this.picEditSource = new System.Windows.Forms.PictureBox();
            this.gbxUSPS = new System.Windows.Forms.GroupBox();
            this.chkValidateAddress = new System.Windows.Forms.CheckBox();
            this.lblUSPSName = new System.Windows.Forms.Label();
            this.btnSaveUSPS = new System.Windows.Forms.Button();
            this.txtUSPSUsername = new System.Windows.Forms.TextBox();
            this.cboLeadSource = new System.Windows.Forms.ComboBox();
            this.picEditStatus = new System.Windows.Forms.PictureBox();
            this.lblLeadStatus = new System.Windows.Forms.Label();
            this.cboLeadStatus = new System.Windows.Forms.ComboBox();
            this.gbAssignments = new System.Windows.Forms.GroupBox();
            this.lstAssignments = new System.Windows.Forms.ListBox();
            this.lstUsers = new System.Windows.Forms.ListBox();
            this.lblMaxImport = new System.Windows.Forms.Label();
            this.txtMaxImport = new System.Windows.Forms.TextBox();
            this.lblLeadSourceRequired = new System.Windows.Forms.Label();
            this.lblLeadSource = new System.Windows.Forms.Label();
            this.dgvLeads = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbSheet1 = new System.Windows.Forms.PictureBox();
            this.gbxSelectExcel.SuspendLayout();
            this.gbxImportControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditSource)).BeginInit();
            this.gbxUSPS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditStatus)).BeginInit();
            this.gbAssignments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLeads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(675, 45);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_ClickAsync);
            // 
            // txtExcelFile
            // 
            this.txtExcelFile.Location = new System.Drawing.Point(15, 19);
            this.txtExcelFile.Name = "txtExcelFile";
            this.txtExcelFile.Size = new System.Drawing.Size(735, 20);
            this.txtExcelFile.TabIndex = 1;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(714, 169);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // gbxSelectExcel
            // 
            this.gbxSelectExcel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSelectExcel.BackColor = System.Drawing.Color.PowderBlue;
            this.gbxSelectExcel.Controls.Add(this.lblWhatIsSheetName);
            this.gbxSelectExcel.Controls.Add(this.lblProgress);
            this.gbxSelectExcel.Controls.Add(this.txtSheetName);
            this.gbxSelectExcel.Controls.Add(this.lblSheetName);
            this.gbxSelectExcel.Controls.Add(this.txtExcelFile);
            this.gbxSelectExcel.Controls.Add(this.btnBrowse);
            this.gbxSelectExcel.Location = new System.Drawing.Point(0, 0);
            this.gbxSelectExcel.Margin = new System.Windows.Forms.Padding(0);
            this.gbxSelectExcel.Name = "gbxSelectExcel";
            this.gbxSelectExcel.Size = new System.Drawing.Size(795, 80);
            this.gbxSelectExcel.TabIndex = 3;
            this.gbxSelectExcel.TabStop = false;
            this.gbxSelectExcel.Text = "Select Excel File";
            // 
            // lblWhatIsSheetName
            // 
            this.lblWhatIsSheetName.AutoSize = true;
            this.lblWhatIsSheetName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhatIsSheetName.ForeColor = System.Drawing.Color.Blue;
            this.lblWhatIsSheetName.Location = new System.Drawing.Point(607, 47);
            this.lblWhatIsSheetName.Name = "lblWhatIsSheetName";
            this.lblWhatIsSheetName.Size = new System.Drawing.Size(19, 20);
            this.lblWhatIsSheetName.TabIndex = 12;
            this.lblWhatIsSheetName.Text = "?";
            this.lblWhatIsSheetName.MouseEnter += new System.EventHandler(this.label4_MouseEnter);
            this.lblWhatIsSheetName.MouseLeave += new System.EventHandler(this.label4_MouseLeave);
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new System.Drawing.Point(12, 48);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(43, 29);
            this.lblProgress.TabIndex = 2;
            this.lblProgress.Text = ". . .";
            // 
            // txtSheetName
            // 
            this.txtSheetName.Location = new System.Drawing.Point(505, 47);
            this.txtSheetName.Name = "txtSheetName";
            this.txtSheetName.Size = new System.Drawing.Size(100, 20);
            this.txtSheetName.TabIndex = 11;
            this.txtSheetName.Text = "Sheet1";
            // 
            // lblSheetName
            // 
            this.lblSheetName.AutoSize = true;
            this.lblSheetName.Location = new System.Drawing.Point(433, 50);
            this.lblSheetName.Name = "lblSheetName";
            this.lblSheetName.Size = new System.Drawing.Size(66, 13);
            this.lblSheetName.TabIndex = 10;
            this.lblSheetName.Text = "Sheet Name";
            // 
            // chkUseDefaults
            // 
            this.chkUseDefaults.AutoSize = true;
            this.chkUseDefaults.Location = new System.Drawing.Point(15, 156);
            this.chkUseDefaults.Name = "chkUseDefaults";
            this.chkUseDefaults.Size = new System.Drawing.Size(165, 17);
            this.chkUseDefaults.TabIndex = 280;
            this.chkUseDefaults.Text = "Use Defaults When Importing";
            this.chkUseDefaults.UseVisualStyleBackColor = true;
            this.chkUseDefaults.Visible = false;
            // 
            // gbxImportControls
            // 
            this.gbxImportControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxImportControls.BackColor = System.Drawing.Color.LightBlue;
            this.gbxImportControls.Controls.Add(this.chkUseDefaults);
            this.gbxImportControls.Controls.Add(this.btnDefaults);
            this.gbxImportControls.Controls.Add(this.btnCreateLog);
            this.gbxImportControls.Controls.Add(this.picEditSource);
            this.gbxImportControls.Controls.Add(this.gbxUSPS);
            this.gbxImportControls.Controls.Add(this.cboLeadSource);
            this.gbxImportControls.Controls.Add(this.picEditStatus);
            this.gbxImportControls.Controls.Add(this.lblLeadStatus);
            this.gbxImportControls.Controls.Add(this.cboLeadStatus);
            this.gbxImportControls.Controls.Add(this.gbAssignments);
            this.gbxImportControls.Controls.Add(this.lblMaxImport);
            this.gbxImportControls.Controls.Add(this.txtMaxImport);
            this.gbxImportControls.Controls.Add(this.lblLeadSourceRequired);
            this.gbxImportControls.Controls.Add(this.lblLeadSource);
            this.gbxImportControls.Controls.Add(this.btnImport);
            this.gbxImportControls.Location = new System.Drawing.Point(0, 323);
            this.gbxImportControls.Margin = new System.Windows.Forms.Padding(0);
            this.gbxImportControls.Name = "gbxImportControls";
            this.gbxImportControls.Size = new System.Drawing.Size(795, 198);
            this.gbxImportControls.TabIndex = 4;
            this.gbxImportControls.TabStop = false;
            this.gbxImportControls.Text = "Import Settings";
            // 
            // btnDefaults
            // 
            this.btnDefaults.Location = new System.Drawing.Point(48, 127);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(75, 23);
            this.btnDefaults.TabIndex = 13;
            this.btnDefaults.Text = "Defaults";
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Visible = false;
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // btnCreateLog
            // 
            this.btnCreateLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateLog.Location = new System.Drawing.Point(612, 169);
            this.btnCreateLog.Name = "btnCreateLog";
            this.btnCreateLog.Size = new System.Drawing.Size(75, 23);
            this.btnCreateLog.TabIndex = 279;
            this.btnCreateLog.Text = "Create Log";
            this.btnCreateLog.UseVisualStyleBackColor = true;
            this.btnCreateLog.Click += new System.EventHandler(this.btnCreateLog_Click);
            // 
            // picEditSource
            // 
            this.picEditSource.BackColor = System.Drawing.Color.Transparent;
            this.picEditSource.Image = ((System.Drawing.Image)(resources.GetObject("picEditSource.Image")));
            this.picEditSource.Location = new System.Drawing.Point(762, 144);
            this.picEditSource.Name = "picEditSource";
            this.picEditSource.Size = new System.Drawing.Size(21, 20);
            this.picEditSource.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditSource.TabIndex = 278;
            this.picEditSource.TabStop = false;
            this.picEditSource.Click += new System.EventHandler(this.picEditSource_Click);
            // 
            // gbxUSPS
            // 
            this.gbxUSPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbxUSPS.Controls.Add(this.chkValidateAddress);
            this.gbxUSPS.Controls.Add(this.lblUSPSName);
            this.gbxUSPS.Controls.Add(this.btnSaveUSPS);
            this.gbxUSPS.Controls.Add(this.txtUSPSUsername);
            this.gbxUSPS.Location = new System.Drawing.Point(6, 19);
            this.gbxUSPS.Name = "gbxUSPS";
            this.gbxUSPS.Size = new System.Drawing.Size(180, 93);
            this.gbxUSPS.TabIndex = 273;
            this.gbxUSPS.TabStop = false;
            this.gbxUSPS.Text = "USPS Key";
            // 
            // chkValidateAddress
            // 
            this.chkValidateAddress.AutoSize = true;
            this.chkValidateAddress.Location = new System.Drawing.Point(42, 47);
            this.chkValidateAddress.Name = "chkValidateAddress";
            this.chkValidateAddress.Size = new System.Drawing.Size(105, 17);
            this.chkValidateAddress.TabIndex = 18;
            this.chkValidateAddress.Text = "Validate Address";
            this.chkValidateAddress.UseVisualStyleBackColor = true;
            // 
            // lblUSPSName
            // 
            this.lblUSPSName.AutoSize = true;
            this.lblUSPSName.Location = new System.Drawing.Point(3, 23);
            this.lblUSPSName.Name = "lblUSPSName";
            this.lblUSPSName.Size = new System.Drawing.Size(38, 13);
            this.lblUSPSName.TabIndex = 16;
            this.lblUSPSName.Text = "Name:";
            // 
            // btnSaveUSPS
            // 
            this.btnSaveUSPS.Location = new System.Drawing.Point(118, 68);
            this.btnSaveUSPS.Name = "btnSaveUSPS";
            this.btnSaveUSPS.Size = new System.Drawing.Size(52, 21);
            this.btnSaveUSPS.TabIndex = 2;
            this.btnSaveUSPS.Text = "Save";
            this.btnSaveUSPS.UseVisualStyleBackColor = true;
            this.btnSaveUSPS.Click += new System.EventHandler(this.btnSaveUSPS_Click);
            // 
            // txtUSPSUsername
            // 
            this.txtUSPSUsername.Location = new System.Drawing.Point(42, 20);
            this.txtUSPSUsername.Name = "txtUSPSUsername";
            this.txtUSPSUsername.Size = new System.Drawing.Size(129, 20);
            this.txtUSPSUsername.TabIndex = 0;
            this.txtUSPSUsername.TextChanged += new System.EventHandler(this.txtUSPSUsername_TextChanged);
            // 
            // cboLeadSource
            // 
            this.cboLeadSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLeadSource.FormattingEnabled = true;
            this.cboLeadSource.Location = new System.Drawing.Point(611, 143);
            this.cboLeadSource.Name = "cboLeadSource";
            this.cboLeadSource.Size = new System.Drawing.Size(145, 21);
            this.cboLeadSource.TabIndex = 277;
            // 
            // picEditStatus
            // 
            this.picEditStatus.BackColor = System.Drawing.Color.Transparent;
            this.picEditStatus.Image = ((System.Drawing.Image)(resources.GetObject("picEditStatus.Image")));
            this.picEditStatus.Location = new System.Drawing.Point(762, 49);
            this.picEditStatus.Name = "picEditStatus";
            this.picEditStatus.Size = new System.Drawing.Size(21, 20);
            this.picEditStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditStatus.TabIndex = 272;
            this.picEditStatus.TabStop = false;
            this.picEditStatus.Click += new System.EventHandler(this.picEditStatus_Click);
            // 
            // lblLeadStatus
            // 
            this.lblLeadStatus.AutoSize = true;
            this.lblLeadStatus.Location = new System.Drawing.Point(608, 33);
            this.lblLeadStatus.Name = "lblLeadStatus";
            this.lblLeadStatus.Size = new System.Drawing.Size(64, 13);
            this.lblLeadStatus.TabIndex = 15;
            this.lblLeadStatus.Text = "Lead Status";
            // 
            // cboLeadStatus
            // 
            this.cboLeadStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLeadStatus.FormattingEnabled = true;
            this.cboLeadStatus.Location = new System.Drawing.Point(611, 49);
            this.cboLeadStatus.Name = "cboLeadStatus";
            this.cboLeadStatus.Size = new System.Drawing.Size(145, 21);
            this.cboLeadStatus.TabIndex = 14;
            // 
            // gbAssignments
            // 
            this.gbAssignments.Controls.Add(this.lstAssignments);
            this.gbAssignments.Controls.Add(this.lstUsers);
            this.gbAssignments.Location = new System.Drawing.Point(192, 19);
            this.gbAssignments.Name = "gbAssignments";
            this.gbAssignments.Size = new System.Drawing.Size(411, 173);
            this.gbAssignments.TabIndex = 13;
            this.gbAssignments.TabStop = false;
            this.gbAssignments.Text = "Lead Assignment Order";
            // 
            // lstAssignments
            // 
            this.lstAssignments.FormattingEnabled = true;
            this.lstAssignments.Location = new System.Drawing.Point(208, 20);
            this.lstAssignments.Name = "lstAssignments";
            this.lstAssignments.Size = new System.Drawing.Size(195, 147);
            this.lstAssignments.TabIndex = 1;
            this.toolTip1.SetToolTip(this.lstAssignments, "Double-Click to Remove from Lead Assignments List\r\n");
            this.lstAssignments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstAssignments_MouseDoubleClick);
            // 
            // lstUsers
            // 
            this.lstUsers.FormattingEnabled = true;
            this.lstUsers.Location = new System.Drawing.Point(7, 20);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(195, 147);
            this.lstUsers.TabIndex = 0;
            this.toolTip1.SetToolTip(this.lstUsers, "Double-Click to add to Assignments List");
            this.lstUsers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstUsers_MouseDoubleClick);
            // 
            // lblMaxImport
            // 
            this.lblMaxImport.AutoSize = true;
            this.lblMaxImport.Location = new System.Drawing.Point(619, 97);
            this.lblMaxImport.Name = "lblMaxImport";
            this.lblMaxImport.Size = new System.Drawing.Size(59, 13);
            this.lblMaxImport.TabIndex = 12;
            this.lblMaxImport.Text = "Max Import";
            // 
            // txtMaxImport
            // 
            this.txtMaxImport.Location = new System.Drawing.Point(681, 93);
            this.txtMaxImport.MaxLength = 5;
            this.txtMaxImport.Name = "txtMaxImport";
            this.txtMaxImport.Size = new System.Drawing.Size(44, 20);
            this.txtMaxImport.TabIndex = 11;
            this.txtMaxImport.Text = "1000";
            this.txtMaxImport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxImport_KeyPress);
            // 
            // lblLeadSourceRequired
            // 
            this.lblLeadSourceRequired.AutoSize = true;
            this.lblLeadSourceRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeadSourceRequired.ForeColor = System.Drawing.Color.DarkRed;
            this.lblLeadSourceRequired.Location = new System.Drawing.Point(705, 127);
            this.lblLeadSourceRequired.Name = "lblLeadSourceRequired";
            this.lblLeadSourceRequired.Size = new System.Drawing.Size(45, 13);
            this.lblLeadSourceRequired.TabIndex = 10;
            this.lblLeadSourceRequired.Text = "required";
            // 
            // lblLeadSource
            // 
            this.lblLeadSource.AutoSize = true;
            this.lblLeadSource.Location = new System.Drawing.Point(609, 127);
            this.lblLeadSource.Name = "lblLeadSource";
            this.lblLeadSource.Size = new System.Drawing.Size(68, 13);
            this.lblLeadSource.TabIndex = 8;
            this.lblLeadSource.Text = "Lead Source";
            // 
            // dgvLeads
            // 
            this.dgvLeads.AllowUserToAddRows = false;
            this.dgvLeads.AllowUserToOrderColumns = true;
            this.dgvLeads.AllowUserToResizeRows = false;
            this.dgvLeads.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLeads.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLeads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLeads.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLeads.Location = new System.Drawing.Point(0, 80);
            this.dgvLeads.Name = "dgvLeads";
            this.dgvLeads.Size = new System.Drawing.Size(792, 240);
            this.dgvLeads.TabIndex = 5;
            // 
            // pbSheet1
            // 
            this.pbSheet1.BackColor = System.Drawing.Color.Transparent;
            this.pbSheet1.ErrorImage = null;
            this.pbSheet1.Image = global::CyviRix.Properties.Resources.excel_sheet_name;
            this.pbSheet1.Location = new System.Drawing.Point(190, 80);
            this.pbSheet1.Name = "pbSheet1";
            this.pbSheet1.Size = new System.Drawing.Size(431, 141);
            this.pbSheet1.TabIndex = 13;
            this.pbSheet1.TabStop = false;
            this.pbSheet1.Visible = false;
            // 
            // FormImportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 516);
            this.Controls.Add(this.pbSheet1);
            this.Controls.Add(this.dgvLeads);
            this.Controls.Add(this.gbxImportControls);
            this.Controls.Add(this.gbxSelectExcel);
            this.Name = "FormImportExcel";
            this.Text = "Import Excel Document";
            this.Load += new System.EventHandler(this.FormImportExcel_Load);
            this.gbxSelectExcel.ResumeLayout(false);
            this.gbxSelectExcel.PerformLayout();
            this.gbxImportControls.ResumeLayout(false);
            this.gbxImportControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditSource)).EndInit();
            this.gbxUSPS.ResumeLayout(false);
            this.gbxUSPS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditStatus)).EndInit();
            this.gbAssignments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLeads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
