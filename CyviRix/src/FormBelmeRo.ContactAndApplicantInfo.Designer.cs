namespace CyviRix
{
    partial class FormBelmeRo
    {
        /// <summary>
        /// Expects every control field already created; a null one throws here.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.txtCoApplicantEmailAddress.TextChanged += new System.EventHandler(this.txtCoApplicantEmailAddress_TextChanged);
            this.txtCoApplicantEmailAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoApplicantEmailAddress_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Email Address";
            // 
            // pnlCoApplicantInformation
            // 
            this.pnlCoApplicantInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCoApplicantInformation.BackColor = System.Drawing.Color.Gold;
            this.pnlCoApplicantInformation.Controls.Add(this.btnSwapApplicants);
            this.pnlCoApplicantInformation.Controls.Add(this.lblCoAppInformation);
            this.pnlCoApplicantInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCoApplicantInformation.Location = new System.Drawing.Point(3, 399);
            this.pnlCoApplicantInformation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCoApplicantInformation.Name = "pnlCoApplicantInformation";
            this.pnlCoApplicantInformation.Padding = new System.Windows.Forms.Padding(6);
            this.pnlCoApplicantInformation.Size = new System.Drawing.Size(1328, 28);
            this.pnlCoApplicantInformation.TabIndex = 5;
            // 
            // btnSwapApplicants
            // 
            this.btnSwapApplicants.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSwapApplicants.Location = new System.Drawing.Point(198, 3);
            this.btnSwapApplicants.Name = "btnSwapApplicants";
            this.btnSwapApplicants.Size = new System.Drawing.Size(100, 23);
            this.btnSwapApplicants.TabIndex = 1;
            this.btnSwapApplicants.Text = "Swap Applicants";
            this.btnSwapApplicants.UseVisualStyleBackColor = false;
            this.btnSwapApplicants.Click += new System.EventHandler(this.btnSwapApplicants_Click);
            // 
            // lblCoAppInformation
            // 
            this.lblCoAppInformation.AutoSize = true;
            this.lblCoAppInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCoAppInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCoAppInformation.Location = new System.Drawing.Point(6, 6);
            this.lblCoAppInformation.Margin = new System.Windows.Forms.Padding(3);
            this.lblCoAppInformation.Name = "lblCoAppInformation";
            this.lblCoAppInformation.Size = new System.Drawing.Size(186, 17);
            this.lblCoAppInformation.TabIndex = 0;
            this.lblCoAppInformation.Text = "Co-Applicant Information";
            // 
            // flpContactInfo
            // 
            this.flpContactInfo.AutoSize = true;
            this.flpContactInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpContactInfo.BackColor = System.Drawing.Color.PowderBlue;
            this.flpContactInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpContactInfo.Controls.Add(this.pnlPhoneNumber);
            this.flpContactInfo.Controls.Add(this.pnlPhoneNumberaAlt);
            this.flpContactInfo.Controls.Add(this.pnlPhoneCell);
            this.flpContactInfo.Controls.Add(this.pnlEmailAddress);
            this.flpContactInfo.Controls.Add(this.pnlMailingAddress);
            this.flpContactInfo.Controls.Add(this.pnlMailingAddress2);
            this.flpContactInfo.Controls.Add(this.pnlMailingCity);
            this.flpContactInfo.Controls.Add(this.pnlMailingState);
            this.flpContactInfo.Controls.Add(this.pnlMailingZip);
            this.flpContactInfo.Controls.Add(this.pnlMailingCounty);
            this.flpContactInfo.Controls.Add(this.pnlMailingProvince);
            this.flpContactInfo.Controls.Add(this.pnlMailingCountry);
            this.flpContactInfo.Controls.Add(this.btnVerifyMailingAddress);
            this.flpContactInfo.Controls.Add(this.btnGetMailingCounty);
            this.flpContactInfo.Controls.Add(this.pnlPreviousAddress);
            this.flpContactInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpContactInfo.Location = new System.Drawing.Point(3, 229);
            this.flpContactInfo.Name = "flpContactInfo";
            this.flpContactInfo.Size = new System.Drawing.Size(1328, 170);
            this.flpContactInfo.TabIndex = 4;
            // 
            // pnlPhoneNumber
            // 
            this.pnlPhoneNumber.BackColor = System.Drawing.Color.Wheat;
            this.pnlPhoneNumber.Controls.Add(this.txtPhoneNumber);
            this.pnlPhoneNumber.Controls.Add(this.lblPhomerNumber);
            this.pnlPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPhoneNumber.Location = new System.Drawing.Point(3, 3);
            this.pnlPhoneNumber.Name = "pnlPhoneNumber";
            this.pnlPhoneNumber.Size = new System.Drawing.Size(150, 50);
            this.pnlPhoneNumber.TabIndex = 0;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.BackColor = System.Drawing.Color.Azure;
            this.txtPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhoneNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPhoneNumber.Location = new System.Drawing.Point(0, 24);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(150, 26);
            this.txtPhoneNumber.TabIndex = 0;
            this.txtPhoneNumber.Tag = "Phone Number";
            this.txtPhoneNumber.TextChanged += new System.EventHandler(this.txtPhoneDay_TextChanged);
            this.txtPhoneNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblPhomerNumber
            // 
            this.lblPhomerNumber.AutoSize = true;
            this.lblPhomerNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblPhomerNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPhomerNumber.Location = new System.Drawing.Point(0, 0);
            this.lblPhomerNumber.Name = "lblPhomerNumber";
            this.lblPhomerNumber.Size = new System.Drawing.Size(115, 20);
            this.lblPhomerNumber.TabIndex = 0;
            this.lblPhomerNumber.Text = "Phone Number";
            // 
            // pnlPhoneNumberaAlt
            // 
            this.pnlPhoneNumberaAlt.BackColor = System.Drawing.Color.Wheat;
            this.pnlPhoneNumberaAlt.Controls.Add(this.txtPhoneNumberAlt);
            this.pnlPhoneNumberaAlt.Controls.Add(this.lblPhoneNumberAlt);
            this.pnlPhoneNumberaAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPhoneNumberaAlt.Location = new System.Drawing.Point(159, 3);
            this.pnlPhoneNumberaAlt.Name = "pnlPhoneNumberaAlt";
            this.pnlPhoneNumberaAlt.Size = new System.Drawing.Size(150, 50);
            this.pnlPhoneNumberaAlt.TabIndex = 1;
            // 
            // txtPhoneNumberAlt
            // 
            this.txtPhoneNumberAlt.BackColor = System.Drawing.Color.Azure;
            this.txtPhoneNumberAlt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhoneNumberAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPhoneNumberAlt.Location = new System.Drawing.Point(0, 24);
            this.txtPhoneNumberAlt.Name = "txtPhoneNumberAlt";
            this.txtPhoneNumberAlt.Size = new System.Drawing.Size(150, 26);
            this.txtPhoneNumberAlt.TabIndex = 0;
            this.txtPhoneNumberAlt.Tag = "Alt Phone Number";
            this.txtPhoneNumberAlt.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Phone_Optional);
            this.txtPhoneNumberAlt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblPhoneNumberAlt
            // 
            this.lblPhoneNumberAlt.AutoSize = true;
            this.lblPhoneNumberAlt.BackColor = System.Drawing.Color.Transparent;
            this.lblPhoneNumberAlt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPhoneNumberAlt.Location = new System.Drawing.Point(0, 0);
            this.lblPhoneNumberAlt.Name = "lblPhoneNumberAlt";
            this.lblPhoneNumberAlt.Size = new System.Drawing.Size(138, 20);
            this.lblPhoneNumberAlt.TabIndex = 0;
            this.lblPhoneNumberAlt.Text = "Alt Phone Number";
            // 
            // pnlPhoneCell
            // 
            this.pnlPhoneCell.BackColor = System.Drawing.Color.Wheat;
            this.pnlPhoneCell.Controls.Add(this.txtPhoneCell);
            this.pnlPhoneCell.Controls.Add(this.lblPhoneCell);
            this.pnlPhoneCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPhoneCell.Location = new System.Drawing.Point(315, 3);
            this.pnlPhoneCell.Name = "pnlPhoneCell";
            this.pnlPhoneCell.Size = new System.Drawing.Size(150, 50);
            this.pnlPhoneCell.TabIndex = 2;
            // 
            // txtPhoneCell
            // 
            this.txtPhoneCell.BackColor = System.Drawing.Color.Azure;
            this.txtPhoneCell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhoneCell.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPhoneCell.Location = new System.Drawing.Point(0, 24);
            this.txtPhoneCell.Name = "txtPhoneCell";
            this.txtPhoneCell.Size = new System.Drawing.Size(150, 26);
            this.txtPhoneCell.TabIndex = 0;
            this.txtPhoneCell.Tag = "Cell Phone";
            this.txtPhoneCell.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Phone_Optional);
            this.txtPhoneCell.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblPhoneCell
            // 
            this.lblPhoneCell.AutoSize = true;
            this.lblPhoneCell.BackColor = System.Drawing.Color.Transparent;
            this.lblPhoneCell.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPhoneCell.Location = new System.Drawing.Point(0, 0);
            this.lblPhoneCell.Name = "lblPhoneCell";
            this.lblPhoneCell.Size = new System.Drawing.Size(85, 20);
            this.lblPhoneCell.TabIndex = 0;
            this.lblPhoneCell.Text = "Cell Phone";
            // 
            // pnlEmailAddress
            // 
            this.pnlEmailAddress.BackColor = System.Drawing.Color.Wheat;
            this.pnlEmailAddress.Controls.Add(this.chkEPolicy);
            this.pnlEmailAddress.Controls.Add(this.txtEmailAddress);
            this.pnlEmailAddress.Controls.Add(this.lblEmailAddress);
            this.pnlEmailAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEmailAddress.Location = new System.Drawing.Point(471, 3);
            this.pnlEmailAddress.Name = "pnlEmailAddress";
            this.pnlEmailAddress.Size = new System.Drawing.Size(319, 50);
            this.pnlEmailAddress.TabIndex = 3;
            // 
            // chkEPolicy
            // 
            this.chkEPolicy.AutoSize = true;
            this.chkEPolicy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEPolicy.Location = new System.Drawing.Point(131, -1);
            this.chkEPolicy.Name = "chkEPolicy";
            this.chkEPolicy.Size = new System.Drawing.Size(168, 24);
            this.chkEPolicy.TabIndex = 1;
            this.chkEPolicy.Text = "E-Policy (Paperless)";
            this.chkEPolicy.UseVisualStyleBackColor = true;
            this.chkEPolicy.CheckedChanged += new System.EventHandler(this.chkEPolicy_CheckedChanged);
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.BackColor = System.Drawing.Color.Azure;
            this.txtEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtEmailAddress.Location = new System.Drawing.Point(0, 24);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(319, 26);
            this.txtEmailAddress.TabIndex = 0;
            this.tooltipHelpText.SetToolTip(this.txtEmailAddress, "Email must be in a valid format.\r\nIf quoting with E-Policy, an email address will" +
        " be required. ");
            this.txtEmailAddress.Tag = "Email Address";
            this.txtEmailAddress.TextChanged += new System.EventHandler(this.txtEmailAddress_TextChanged);
            this.txtEmailAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmailAddress_KeyPress);
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblEmailAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEmailAddress.Location = new System.Drawing.Point(0, 0);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(111, 20);
            this.lblEmailAddress.TabIndex = 0;
            this.lblEmailAddress.Text = "Email Address";
            // 
            // pnlMailingAddress
            // 
            this.pnlMailingAddress.BackColor = System.Drawing.Color.Wheat;
            this.pnlMailingAddress.Controls.Add(this.chkMailingInternational);
            this.pnlMailingAddress.Controls.Add(this.lblMailingAddress);
            this.pnlMailingAddress.Controls.Add(this.txtMailingAddress);
            this.pnlMailingAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMailingAddress.Location = new System.Drawing.Point(796, 3);
            this.pnlMailingAddress.Name = "pnlMailingAddress";
            this.pnlMailingAddress.Size = new System.Drawing.Size(444, 50);
            this.pnlMailingAddress.TabIndex = 5;
            // 
            // chkMailingInternational
            // 
            this.chkMailingInternational.AutoSize = true;
            this.chkMailingInternational.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkMailingInternational.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMailingInternational.Location = new System.Drawing.Point(121, 0);
            this.chkMailingInternational.Name = "chkMailingInternational";
            this.chkMailingInternational.Size = new System.Drawing.Size(105, 24);
            this.chkMailingInternational.TabIndex = 1;
            this.chkMailingInternational.Text = "International";
            this.chkMailingInternational.UseVisualStyleBackColor = true;
            this.chkMailingInternational.CheckedChanged += new System.EventHandler(this.chkMailingInternational_CheckedChanged);
            // 
            // lblMailingAddress
            // 
            this.lblMailingAddress.AutoSize = true;
            this.lblMailingAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblMailingAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMailingAddress.Location = new System.Drawing.Point(0, 0);
            this.lblMailingAddress.Name = "lblMailingAddress";
            this.lblMailingAddress.Size = new System.Drawing.Size(121, 20);
            this.lblMailingAddress.TabIndex = 0;
            this.lblMailingAddress.Text = "Mailing Address";
            // 
            // txtMailingAddress
            // 
            this.txtMailingAddress.BackColor = System.Drawing.Color.Azure;
            this.txtMailingAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMailingAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMailingAddress.Location = new System.Drawing.Point(0, 24);
            this.txtMailingAddress.Name = "txtMailingAddress";
            this.txtMailingAddress.Size = new System.Drawing.Size(444, 26);
            this.txtMailingAddress.TabIndex = 0;
            this.txtMailingAddress.Tag = "Mailing Address";
            this.txtMailingAddress.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // pnlMailingAddress2
            // 
            this.pnlMailingAddress2.BackColor = System.Drawing.Color.Wheat;
            this.pnlMailingAddress2.Controls.Add(this.txtMailingAddress2);
            this.pnlMailingAddress2.Controls.Add(this.lblMailingAddress2);
            this.pnlMailingAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMailingAddress2.Location = new System.Drawing.Point(1246, 3);
            this.pnlMailingAddress2.Name = "pnlMailingAddress2";
            this.pnlMailingAddress2.Size = new System.Drawing.Size(75, 50);
            this.pnlMailingAddress2.TabIndex = 6;
            // 
            // txtMailingAddress2
            // 
            this.txtMailingAddress2.BackColor = System.Drawing.Color.Azure;
            this.txtMailingAddress2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMailingAddress2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMailingAddress2.Location = new System.Drawing.Point(0, 24);
            this.txtMailingAddress2.Name = "txtMailingAddress2";
            this.txtMailingAddress2.Size = new System.Drawing.Size(75, 26);
            this.txtMailingAddress2.TabIndex = 0;
            this.txtMailingAddress2.Tag = "Mailing Unit Number";
            // 
            // lblMailingAddress2
            // 
            this.lblMailingAddress2.AutoSize = true;
            this.lblMailingAddress2.BackColor = System.Drawing.Color.Transparent;
            this.lblMailingAddress2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMailingAddress2.Location = new System.Drawing.Point(0, 0);
            this.lblMailingAddress2.Name = "lblMailingAddress2";
            this.lblMailingAddress2.Size = new System.Drawing.Size(51, 20);
            this.lblMailingAddress2.TabIndex = 0;
            this.lblMailingAddress2.Text = "Unit #";
            // 
            // pnlMailingCity
            // 
            this.pnlMailingCity.BackColor = System.Drawing.Color.Wheat;
            this.pnlMailingCity.Controls.Add(this.lblMailingCity);
            this.pnlMailingCity.Controls.Add(this.txtMailingCity);
            this.pnlMailingCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMailingCity.Location = new System.Drawing.Point(3, 59);
            this.pnlMailingCity.Name = "pnlMailingCity";
            this.pnlMailingCity.Size = new System.Drawing.Size(250, 50);
            this.pnlMailingCity.TabIndex = 7;
            // 
            // lblMailingCity
            // 
            this.lblMailingCity.AutoSize = true;
            this.lblMailingCity.BackColor = System.Drawing.Color.Transparent;
            this.lblMailingCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMailingCity.Location = new System.Drawing.Point(0, 0);
            this.lblMailingCity.Name = "lblMailingCity";
            this.lblMailingCity.Size = new System.Drawing.Size(35, 20);
            this.lblMailingCity.TabIndex = 0;
            this.lblMailingCity.Text = "City";
            // 
            // txtMailingCity
            // 
            this.txtMailingCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtMailingCity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtMailingCity.BackColor = System.Drawing.Color.Azure;
            this.txtMailingCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMailingCity.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMailingCity.Location = new System.Drawing.Point(0, 24);
            this.txtMailingCity.Name = "txtMailingCity";
            this.txtMailingCity.Size = new System.Drawing.Size(250, 26);
            this.txtMailingCity.TabIndex = 0;
            this.txtMailingCity.Tag = "Mailing City";
            this.txtMailingCity.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // pnlMailingState
            // 
            this.pnlMailingState.BackColor = System.Drawing.Color.Wheat;
            this.pnlMailingState.Controls.Add(this.cboMailingState);
            this.pnlMailingState.Controls.Add(this.lblMailingState);
            this.pnlMailingState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMailingState.Location = new System.Drawing.Point(259, 59);
            this.pnlMailingState.Name = "pnlMailingState";
            this.pnlMailingState.Size = new System.Drawing.Size(88, 50);
            this.pnlMailingState.TabIndex = 8;
            // 
            // cboMailingState
            // 
            this.cboMailingState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMailingState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMailingState.BackColor = System.Drawing.Color.Azure;
            this.cboMailingState.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboMailingState.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboMailingState.FormattingEnabled = true;
            this.cboMailingState.Location = new System.Drawing.Point(0, 22);
            this.cboMailingState.Name = "cboMailingState";
            this.cboMailingState.Size = new System.Drawing.Size(88, 28);
            this.cboMailingState.TabIndex = 0;
            this.cboMailingState.Tag = "Mailing State";
            this.cboMailingState.Text = "FL";
            this.cboMailingState.TextChanged += new System.EventHandler(this.cboMailingState_TextChanged);
            this.cboMailingState.Leave += new System.EventHandler(this.cboMailingState_Leave);
            // 
            // lblMailingState
            // 
            this.lblMailingState.AutoSize = true;
            this.lblMailingState.BackColor = System.Drawing.Color.Transparent;
            this.lblMailingState.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMailingState.Location = new System.Drawing.Point(0, 0);
            this.lblMailingState.Name = "lblMailingState";
            this.lblMailingState.Size = new System.Drawing.Size(48, 20);
            this.lblMailingState.TabIndex = 0;
            this.lblMailingState.Text = "State";
            // 
            // pnlMailingZip
            // 
            this.pnlMailingZip.BackColor = System.Drawing.Color.Wheat;
            this.pnlMailingZip.Controls.Add(this.lblMailingZip);
            this.pnlMailingZip.Controls.Add(this.txtMailingZip);
            this.pnlMailingZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMailingZip.Location = new System.Drawing.Point(353, 59);
            this.pnlMailingZip.Name = "pnlMailingZip";
            this.pnlMailingZip.Size = new System.Drawing.Size(125, 50);
            this.pnlMailingZip.TabIndex = 9;
            // 
            // lblMailingZip
            // 
            this.lblMailingZip.AutoSize = true;
            this.lblMailingZip.BackColor = System.Drawing.Color.Transparent;
            this.lblMailingZip.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMailingZip.Location = new System.Drawing.Point(0, 0);
            this.lblMailingZip.Name = "lblMailingZip";
            this.lblMailingZip.Size = new System.Drawing.Size(73, 20);
            this.lblMailingZip.TabIndex = 0;
            this.lblMailingZip.Text = "Zip Code";
            // 
            // txtMailingZip
            // 
            this.txtMailingZip.BackColor = System.Drawing.Color.Azure;
            this.txtMailingZip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMailingZip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMailingZip.Location = new System.Drawing.Point(0, 24);
            this.txtMailingZip.MaxLength = 5;
            this.txtMailingZip.Name = "txtMailingZip";
            this.txtMailingZip.Size = new System.Drawing.Size(125, 26);
            this.txtMailingZip.TabIndex = 0;
            this.txtMailingZip.Tag = "Mailing Zip";
            this.txtMailingZip.TextChanged += new System.EventHandler(this.txtMailingZip_TextChanged);
            this.txtMailingZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMailingZip_KeyPress);
            this.txtMailingZip.Leave += new System.EventHandler(this.txtMailingZip_Leave);
            // 
            // pnlMailingCounty
            // 
            this.pnlMailingCounty.BackColor = System.Drawing.Color.Wheat;
            this.pnlMailingCounty.Controls.Add(this.cboMailingCounty);
            this.pnlMailingCounty.Controls.Add(this.lblMailingCounty);
            this.pnlMailingCounty.Location = new System.Drawing.Point(484, 59);
            this.pnlMailingCounty.Name = "pnlMailingCounty";
            this.pnlMailingCounty.Size = new System.Drawing.Size(200, 50);
            this.pnlMailingCounty.TabIndex = 10;
            // 
            // cboMailingCounty
            // 
            this.cboMailingCounty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMailingCounty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMailingCounty.BackColor = System.Drawing.Color.Azure;
            this.cboMailingCounty.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboMailingCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cboMailingCounty.FormattingEnabled = true;
            this.cboMailingCounty.Location = new System.Drawing.Point(0, 22);
            this.cboMailingCounty.Name = "cboMailingCounty";
            this.cboMailingCounty.Size = new System.Drawing.Size(200, 28);
            this.cboMailingCounty.TabIndex = 0;
            this.cboMailingCounty.Tag = "Mailing County";
            this.cboMailingCounty.TextChanged += new System.EventHandler(this.cboMailingCounty_TextChanged);
            // 
            // lblMailingCounty
            // 
            this.lblMailingCounty.AutoSize = true;
            this.lblMailingCounty.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMailingCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblMailingCounty.Location = new System.Drawing.Point(0, 0);
            this.lblMailingCounty.Name = "lblMailingCounty";
            this.lblMailingCounty.Size = new System.Drawing.Size(59, 20);
            this.lblMailingCounty.TabIndex = 0;
            this.lblMailingCounty.Text = "County";
            // 
            // pnlMailingProvince
            // 
            this.pnlMailingProvince.BackColor = System.Drawing.Color.Wheat;
            this.pnlMailingProvince.Controls.Add(this.lblMailingProvince);
            this.pnlMailingProvince.Controls.Add(this.txtMailingProvince);
            this.pnlMailingProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMailingProvince.Location = new System.Drawing.Point(690, 59);
            this.pnlMailingProvince.Name = "pnlMailingProvince";
            this.pnlMailingProvince.Size = new System.Drawing.Size(288, 50);
            this.pnlMailingProvince.TabIndex = 11;
            this.pnlMailingProvince.Visible = false;
            // 
            // lblMailingProvince
            // 
            this.lblMailingProvince.AutoSize = true;
            this.lblMailingProvince.BackColor = System.Drawing.Color.Transparent;
            this.lblMailingProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMailingProvince.Location = new System.Drawing.Point(0, 0);
            this.lblMailingProvince.Name = "lblMailingProvince";
            this.lblMailingProvince.Size = new System.Drawing.Size(132, 20);
            this.lblMailingProvince.TabIndex = 0;
            this.lblMailingProvince.Text = "Province / Region";
            // 
            // txtMailingProvince
            // 
            this.txtMailingProvince.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtMailingProvince.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtMailingProvince.BackColor = System.Drawing.Color.Azure;
            this.txtMailingProvince.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMailingProvince.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMailingProvince.Location = new System.Drawing.Point(0, 24);
            this.txtMailingProvince.Name = "txtMailingProvince";
            this.txtMailingProvince.Size = new System.Drawing.Size(288, 26);
            this.txtMailingProvince.TabIndex = 0;
            this.txtMailingProvince.Tag = "Mailing Province / Region";
            // 
            // pnlMailingCountry
            // 
            this.pnlMailingCountry.BackColor = System.Drawing.Color.Wheat;
            this.pnlMailingCountry.Controls.Add(this.cboMailingCountry);
            this.pnlMailingCountry.Controls.Add(this.lblMaillingCountry);
            this.pnlMailingCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMailingCountry.Location = new System.Drawing.Point(3, 115);
            this.pnlMailingCountry.Name = "pnlMailingCountry";
            this.pnlMailingCountry.Size = new System.Drawing.Size(372, 50);
            this.pnlMailingCountry.TabIndex = 12;
            // 
            // cboMailingCountry
            // 
            this.cboMailingCountry.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboMailingCountry.FormattingEnabled = true;
            this.cboMailingCountry.Location = new System.Drawing.Point(0, 22);
            this.cboMailingCountry.Name = "cboMailingCountry";
            this.cboMailingCountry.Size = new System.Drawing.Size(372, 28);
            this.cboMailingCountry.TabIndex = 1;
            this.cboMailingCountry.Tag = "Mailing Country";
            this.cboMailingCountry.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblMaillingCountry
            // 
            this.lblMaillingCountry.AutoSize = true;
            this.lblMaillingCountry.BackColor = System.Drawing.Color.Transparent;
            this.lblMaillingCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMaillingCountry.Location = new System.Drawing.Point(0, 0);
            this.lblMaillingCountry.Name = "lblMaillingCountry";
            this.lblMaillingCountry.Size = new System.Drawing.Size(64, 20);
            this.lblMaillingCountry.TabIndex = 0;
            this.lblMaillingCountry.Text = "Country";
            // 
            // btnVerifyMailingAddress
            // 
            this.btnVerifyMailingAddress.BackColor = System.Drawing.Color.SteelBlue;
            this.btnVerifyMailingAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.btnVerifyMailingAddress.ForeColor = System.Drawing.Color.White;
            this.btnVerifyMailingAddress.Location = new System.Drawing.Point(381, 115);
            this.btnVerifyMailingAddress.Name = "btnVerifyMailingAddress";
            this.btnVerifyMailingAddress.Size = new System.Drawing.Size(100, 50);
            this.btnVerifyMailingAddress.TabIndex = 13;
            this.btnVerifyMailingAddress.Text = "Verify Address";
            this.btnVerifyMailingAddress.UseVisualStyleBackColor = false;
            this.btnVerifyMailingAddress.Click += new System.EventHandler(this.btnVerifyMailingAddress_Click);
            // 
            // btnGetMailingCounty
            // 
            this.btnGetMailingCounty.BackColor = System.Drawing.Color.SteelBlue;
            this.btnGetMailingCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.btnGetMailingCounty.ForeColor = System.Drawing.Color.White;
            this.btnGetMailingCounty.Location = new System.Drawing.Point(487, 115);
            this.btnGetMailingCounty.Name = "btnGetMailingCounty";
            this.btnGetMailingCounty.Size = new System.Drawing.Size(85, 50);
            this.btnGetMailingCounty.TabIndex = 14;
            this.btnGetMailingCounty.Text = "Get County";
            this.btnGetMailingCounty.UseVisualStyleBackColor = false;
            this.btnGetMailingCounty.Click += new System.EventHandler(this.btnGetMailingCounty_Click);
            // 
            // pnlPreviousAddress
            // 
            this.pnlPreviousAddress.BackColor = System.Drawing.Color.Wheat;
            this.pnlPreviousAddress.Controls.Add(this.lblAddPrevAddress);
            this.pnlPreviousAddress.Controls.Add(this.chkPreviousAddress);
            this.pnlPreviousAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlPreviousAddress.Location = new System.Drawing.Point(578, 115);
            this.pnlPreviousAddress.Name = "pnlPreviousAddress";
            this.pnlPreviousAddress.Size = new System.Drawing.Size(153, 50);
            this.pnlPreviousAddress.TabIndex = 15;
            // 
            // lblAddPrevAddress
            // 
            this.lblAddPrevAddress.AutoSize = true;
            this.lblAddPrevAddress.Location = new System.Drawing.Point(12, 27);
            this.lblAddPrevAddress.Name = "lblAddPrevAddress";
            this.lblAddPrevAddress.Size = new System.Drawing.Size(125, 20);
            this.lblAddPrevAddress.TabIndex = 0;
            this.lblAddPrevAddress.TabStop = true;
            this.lblAddPrevAddress.Text = "Click to Add/Edit";
            this.lblAddPrevAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAddPrevAddress_LinkClicked);
            // 
            // chkPreviousAddress
            // 
            this.chkPreviousAddress.AutoSize = true;
            this.chkPreviousAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPreviousAddress.Location = new System.Drawing.Point(0, 0);
            this.chkPreviousAddress.Name = "chkPreviousAddress";
            this.chkPreviousAddress.Size = new System.Drawing.Size(153, 24);
            this.chkPreviousAddress.TabIndex = 0;
            this.chkPreviousAddress.Text = "Previous Address";
            this.chkPreviousAddress.UseVisualStyleBackColor = true;
            this.chkPreviousAddress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkPreviousAddress_MouseClick);
            // 
            // pnlContactInformation
            // 
            this.pnlContactInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContactInformation.BackColor = System.Drawing.Color.Gold;
            this.pnlContactInformation.Controls.Add(this.lblContactInformation);
            this.pnlContactInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContactInformation.Location = new System.Drawing.Point(3, 201);
            this.pnlContactInformation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContactInformation.Name = "pnlContactInformation";
            this.pnlContactInformation.Padding = new System.Windows.Forms.Padding(6);
            this.pnlContactInformation.Size = new System.Drawing.Size(1328, 28);
            this.pnlContactInformation.TabIndex = 3;
            // 
            // lblContactInformation
            // 
            this.lblContactInformation.AutoSize = true;
            this.lblContactInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblContactInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactInformation.Location = new System.Drawing.Point(6, 6);
            this.lblContactInformation.Margin = new System.Windows.Forms.Padding(3);
            this.lblContactInformation.Name = "lblContactInformation";
            this.lblContactInformation.Size = new System.Drawing.Size(149, 17);
            this.lblContactInformation.TabIndex = 0;
            this.lblContactInformation.Text = "Contact Information";
            // 
            // flpApplicantInfo
            // 
            this.flpApplicantInfo.AutoSize = true;
            this.flpApplicantInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpApplicantInfo.BackColor = System.Drawing.Color.LightBlue;
            this.flpApplicantInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpApplicantInfo.Controls.Add(this.pnlEntityType);
            this.flpApplicantInfo.Controls.Add(this.pnlEntityName);
            this.flpApplicantInfo.Controls.Add(this.pnlNamePrefix);
            this.flpApplicantInfo.Controls.Add(this.pnlNameFirst);
            this.flpApplicantInfo.Controls.Add(this.pnlNameMiddle);
            this.flpApplicantInfo.Controls.Add(this.pnlNameLast);
            this.flpApplicantInfo.Controls.Add(this.pnlNameSuffix);
            this.flpApplicantInfo.Controls.Add(this.pnlDateOfBirth);
            this.flpApplicantInfo.Controls.Add(this.pnlGender);
            this.flpApplicantInfo.Controls.Add(this.pnlMaritalStatus);
            this.flpApplicantInfo.Controls.Add(this.pnlEducation);
            this.flpApplicantInfo.Controls.Add(this.pnlIndustry);
            this.flpApplicantInfo.Controls.Add(this.pnlOccupation);
            this.flpApplicantInfo.Controls.Add(this.pnlMilitaryDiscount);
            this.flpApplicantInfo.Controls.Add(this.pnlCreditPermission);
            this.flpApplicantInfo.Controls.Add(this.pnlAssumedCreditScore);
            this.flpApplicantInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpApplicantInfo.Location = new System.Drawing.Point(3, 31);
            this.flpApplicantInfo.Name = "flpApplicantInfo";
            this.flpApplicantInfo.Size = new System.Drawing.Size(1328, 170);
            this.flpApplicantInfo.TabIndex = 2;
            // 
            // pnlEntityType
            // 
            this.pnlEntityType.BackColor = System.Drawing.Color.Wheat;
            this.pnlEntityType.Controls.Add(this.cboEntityType);
            this.pnlEntityType.Controls.Add(this.lblEntityType);
            this.pnlEntityType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEntityType.Location = new System.Drawing.Point(3, 3);
            this.pnlEntityType.Name = "pnlEntityType";
            this.pnlEntityType.Size = new System.Drawing.Size(200, 50);
            this.pnlEntityType.TabIndex = 0;
            // 
            // cboEntityType
            // 
            this.cboEntityType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEntityType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEntityType.BackColor = System.Drawing.Color.Azure;
            this.cboEntityType.CausesValidation = false;
            this.cboEntityType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboEntityType.FormattingEnabled = true;
            this.cboEntityType.Items.AddRange(new object[] {
            "Individual",
            "Corporation",
            "Entity",
            "Estate",
            "INC",
            "LLC",
            "Trust"});
            this.cboEntityType.Location = new System.Drawing.Point(0, 22);
            this.cboEntityType.Name = "cboEntityType";
            this.cboEntityType.Size = new System.Drawing.Size(200, 28);
            this.cboEntityType.TabIndex = 0;
            this.cboEntityType.Tag = "Entity Type";
            this.cboEntityType.SelectedIndexChanged += new System.EventHandler(this.cboEntityType_SelectedIndexChanged);
            this.cboEntityType.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblEntityType
            // 
            this.lblEntityType.AutoSize = true;
            this.lblEntityType.BackColor = System.Drawing.Color.Transparent;
            this.lblEntityType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEntityType.Location = new System.Drawing.Point(0, 0);
            this.lblEntityType.Name = "lblEntityType";
            this.lblEntityType.Size = new System.Drawing.Size(87, 20);
            this.lblEntityType.TabIndex = 0;
            this.lblEntityType.Text = "Entity Type";
            // 
            // pnlEntityName
            // 
            this.pnlEntityName.BackColor = System.Drawing.Color.Wheat;
            this.pnlEntityName.Controls.Add(this.txtEntityName);
            this.pnlEntityName.Controls.Add(this.lblEntityName);
            this.pnlEntityName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEntityName.Location = new System.Drawing.Point(209, 3);
            this.pnlEntityName.Name = "pnlEntityName";
            this.pnlEntityName.Size = new System.Drawing.Size(300, 50);
            this.pnlEntityName.TabIndex = 1;
            this.pnlEntityName.Visible = false;
            // 
            // txtEntityName
            // 
            this.txtEntityName.BackColor = System.Drawing.Color.Azure;
            this.txtEntityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEntityName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtEntityName.Location = new System.Drawing.Point(0, 24);
            this.txtEntityName.Name = "txtEntityName";
            this.txtEntityName.Size = new System.Drawing.Size(300, 26);
            this.txtEntityName.TabIndex = 0;
            this.txtEntityName.Tag = "Entity Name";
            // 
            // lblEntityName
            // 
            this.lblEntityName.AutoSize = true;
            this.lblEntityName.BackColor = System.Drawing.Color.Transparent;
            this.lblEntityName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEntityName.Location = new System.Drawing.Point(0, 0);
            this.lblEntityName.Name = "lblEntityName";
            this.lblEntityName.Size = new System.Drawing.Size(95, 20);
            this.lblEntityName.TabIndex = 0;
            this.lblEntityName.Text = "Entity Name";
            // 
            // pnlNamePrefix
            // 
            this.pnlNamePrefix.BackColor = System.Drawing.Color.Wheat;
            this.pnlNamePrefix.Controls.Add(this.cboNamePrefix);
            this.pnlNamePrefix.Controls.Add(this.lblNamePrefix);
            this.pnlNamePrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlNamePrefix.Location = new System.Drawing.Point(515, 3);
            this.pnlNamePrefix.Name = "pnlNamePrefix";
            this.pnlNamePrefix.Size = new System.Drawing.Size(77, 50);
            this.pnlNamePrefix.TabIndex = 2;
            // 
            // cboNamePrefix
            // 
            this.cboNamePrefix.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboNamePrefix.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboNamePrefix.BackColor = System.Drawing.Color.Azure;
            this.cboNamePrefix.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboNamePrefix.FormattingEnabled = true;
            this.cboNamePrefix.Location = new System.Drawing.Point(0, 22);
            this.cboNamePrefix.Name = "cboNamePrefix";
            this.cboNamePrefix.Size = new System.Drawing.Size(77, 28);
            this.cboNamePrefix.TabIndex = 0;
            this.cboNamePrefix.Tag = "Applicant Title";
            this.cboNamePrefix.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblNamePrefix
            // 
            this.lblNamePrefix.AutoSize = true;
            this.lblNamePrefix.BackColor = System.Drawing.Color.Transparent;
            this.lblNamePrefix.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNamePrefix.Location = new System.Drawing.Point(0, 0);
            this.lblNamePrefix.Name = "lblNamePrefix";
            this.lblNamePrefix.Size = new System.Drawing.Size(48, 20);
            this.lblNamePrefix.TabIndex = 0;
            this.lblNamePrefix.Text = "Prefix";
            // 
            // pnlNameFirst
            // 
            this.pnlNameFirst.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlNameFirst.BackColor = System.Drawing.Color.Wheat;
            this.pnlNameFirst.Controls.Add(this.lblNameFirst);
            this.pnlNameFirst.Controls.Add(this.txtNameFirst);
            this.pnlNameFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlNameFirst.Location = new System.Drawing.Point(598, 3);
            this.pnlNameFirst.Name = "pnlNameFirst";
            this.pnlNameFirst.Size = new System.Drawing.Size(200, 50);
            this.pnlNameFirst.TabIndex = 3;
            // 
            // lblNameFirst
            // 
            this.lblNameFirst.AutoSize = true;
            this.lblNameFirst.BackColor = System.Drawing.Color.Transparent;
            this.lblNameFirst.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNameFirst.Location = new System.Drawing.Point(0, 0);
            this.lblNameFirst.Name = "lblNameFirst";
            this.lblNameFirst.Size = new System.Drawing.Size(86, 20);
            this.lblNameFirst.TabIndex = 0;
            this.lblNameFirst.Text = "First Name";
            // 
            // txtNameFirst
            // 
            this.txtNameFirst.BackColor = System.Drawing.Color.Azure;
            this.txtNameFirst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameFirst.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNameFirst.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtNameFirst.Location = new System.Drawing.Point(0, 24);
            this.txtNameFirst.Name = "txtNameFirst";
            this.txtNameFirst.Size = new System.Drawing.Size(200, 26);
            this.txtNameFirst.TabIndex = 0;
            this.txtNameFirst.Tag = "Applicant First Name";
            this.txtNameFirst.TextChanged += new System.EventHandler(this.txtNameFirst_TextChanged);
            // 
            // pnlNameMiddle
            // 
            this.pnlNameMiddle.BackColor = System.Drawing.Color.Wheat;
            this.pnlNameMiddle.Controls.Add(this.lblNameMiddle);
            this.pnlNameMiddle.Controls.Add(this.txtNameMiddle);
            this.pnlNameMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlNameMiddle.Location = new System.Drawing.Point(804, 3);
            this.pnlNameMiddle.Name = "pnlNameMiddle";
            this.pnlNameMiddle.Size = new System.Drawing.Size(200, 50);
            this.pnlNameMiddle.TabIndex = 4;
            // 
            // lblNameMiddle
            // 
            this.lblNameMiddle.AutoSize = true;
            this.lblNameMiddle.BackColor = System.Drawing.Color.Transparent;
            this.lblNameMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNameMiddle.Location = new System.Drawing.Point(0, 0);
            this.lblNameMiddle.Name = "lblNameMiddle";
            this.lblNameMiddle.Size = new System.Drawing.Size(101, 20);
            this.lblNameMiddle.TabIndex = 0;
            this.lblNameMiddle.Text = "Middle Name";
            // 
            // txtNameMiddle
            // 
            this.txtNameMiddle.BackColor = System.Drawing.Color.Azure;
            this.txtNameMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameMiddle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNameMiddle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtNameMiddle.Location = new System.Drawing.Point(0, 24);
            this.txtNameMiddle.Name = "txtNameMiddle";
            this.txtNameMiddle.Size = new System.Drawing.Size(200, 26);
            this.txtNameMiddle.TabIndex = 0;
            this.txtNameMiddle.Tag = "Applicant Middle Name";
            this.txtNameMiddle.TextChanged += new System.EventHandler(this.txtNameMiddle_TextChanged);
            // 
            // pnlNameLast
            // 
            this.pnlNameLast.BackColor = System.Drawing.Color.Wheat;
            this.pnlNameLast.Controls.Add(this.txtNameLast);
            this.pnlNameLast.Controls.Add(this.lblNameLast);
            this.pnlNameLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlNameLast.Location = new System.Drawing.Point(1010, 3);
            this.pnlNameLast.Name = "pnlNameLast";
            this.pnlNameLast.Size = new System.Drawing.Size(200, 50);
            this.pnlNameLast.TabIndex = 5;
            // 
            // txtNameLast
            // 
            this.txtNameLast.BackColor = System.Drawing.Color.Azure;
            this.txtNameLast.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameLast.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNameLast.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtNameLast.Location = new System.Drawing.Point(0, 24);
            this.txtNameLast.Name = "txtNameLast";
            this.txtNameLast.Size = new System.Drawing.Size(200, 26);
            this.txtNameLast.TabIndex = 0;
            this.txtNameLast.Tag = "Applicant Last Name";
            this.txtNameLast.TextChanged += new System.EventHandler(this.txtNameLast_TextChanged);
            // 
            // lblNameLast
            // 
            this.lblNameLast.AutoSize = true;
            this.lblNameLast.BackColor = System.Drawing.Color.Transparent;
            this.lblNameLast.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNameLast.Location = new System.Drawing.Point(0, 0);
            this.lblNameLast.Name = "lblNameLast";
            this.lblNameLast.Size = new System.Drawing.Size(86, 20);
            this.lblNameLast.TabIndex = 0;
            this.lblNameLast.Text = "Last Name";
            // 
            // pnlNameSuffix
            // 
            this.pnlNameSuffix.BackColor = System.Drawing.Color.Wheat;
            this.pnlNameSuffix.Controls.Add(this.cboNameSuffix);
            this.pnlNameSuffix.Controls.Add(this.lblNameSuffix);
            this.pnlNameSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlNameSuffix.Location = new System.Drawing.Point(1216, 3);
            this.pnlNameSuffix.Name = "pnlNameSuffix";
            this.pnlNameSuffix.Size = new System.Drawing.Size(77, 50);
            this.pnlNameSuffix.TabIndex = 6;
            // 
            // cboNameSuffix
            // 
            this.cboNameSuffix.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboNameSuffix.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboNameSuffix.BackColor = System.Drawing.Color.Azure;
            this.cboNameSuffix.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboNameSuffix.FormattingEnabled = true;
            this.cboNameSuffix.Location = new System.Drawing.Point(0, 22);
            this.cboNameSuffix.Name = "cboNameSuffix";
            this.cboNameSuffix.Size = new System.Drawing.Size(77, 28);
            this.cboNameSuffix.TabIndex = 0;
            this.cboNameSuffix.Tag = "Applicant Suffix";
            this.cboNameSuffix.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblNameSuffix
            // 
            this.lblNameSuffix.AutoSize = true;
            this.lblNameSuffix.BackColor = System.Drawing.Color.Transparent;
            this.lblNameSuffix.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNameSuffix.Location = new System.Drawing.Point(0, 0);
            this.lblNameSuffix.Name = "lblNameSuffix";
            this.lblNameSuffix.Size = new System.Drawing.Size(49, 20);
            this.lblNameSuffix.TabIndex = 0;
            this.lblNameSuffix.Text = "Suffix";
            // 
            // pnlDateOfBirth
            // 
            this.pnlDateOfBirth.BackColor = System.Drawing.Color.Wheat;
            this.pnlDateOfBirth.Controls.Add(this.txtDateOfBirth);
            this.pnlDateOfBirth.Controls.Add(this.lblDateOfBirth);
            this.pnlDateOfBirth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDateOfBirth.Location = new System.Drawing.Point(3, 59);
            this.pnlDateOfBirth.Name = "pnlDateOfBirth";
            this.pnlDateOfBirth.Size = new System.Drawing.Size(100, 50);
            this.pnlDateOfBirth.TabIndex = 7;
            // 
            // txtDateOfBirth
            // 
            this.txtDateOfBirth.BackColor = System.Drawing.Color.Azure;
            this.txtDateOfBirth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDateOfBirth.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtDateOfBirth.Location = new System.Drawing.Point(0, 24);
            this.txtDateOfBirth.Name = "txtDateOfBirth";
            this.txtDateOfBirth.Size = new System.Drawing.Size(100, 26);
            this.txtDateOfBirth.TabIndex = 0;
            this.txtDateOfBirth.Tag = "Applicant Date of Birth";
            this.tooltipHelpText.SetToolTip(this.txtDateOfBirth, "Format MM/DD/YYYY");
            this.txtDateOfBirth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateCharsOnly);
            this.txtDateOfBirth.Leave += new System.EventHandler(this.txtDateOfBirth_Leave);
            // 
            // lblDateOfBirth
            // 
            this.lblDateOfBirth.AutoSize = true;
            this.lblDateOfBirth.BackColor = System.Drawing.Color.Transparent;
            this.lblDateOfBirth.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateOfBirth.Location = new System.Drawing.Point(0, 0);
            this.lblDateOfBirth.Name = "lblDateOfBirth";
            this.lblDateOfBirth.Size = new System.Drawing.Size(99, 20);
            this.lblDateOfBirth.TabIndex = 0;
            this.lblDateOfBirth.Text = "Date of Birth";
            // 
            // pnlGender
            // 
            this.pnlGender.BackColor = System.Drawing.Color.Wheat;
            this.pnlGender.Controls.Add(this.cboGender);
            this.pnlGender.Controls.Add(this.lblGender);
            this.pnlGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGender.Location = new System.Drawing.Point(109, 59);
            this.pnlGender.Name = "pnlGender";
            this.pnlGender.Size = new System.Drawing.Size(100, 50);
            this.pnlGender.TabIndex = 8;
            // 
            // cboGender
            // 
            this.cboGender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGender.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGender.BackColor = System.Drawing.Color.Azure;
            this.cboGender.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboGender.FormattingEnabled = true;
            this.cboGender.Location = new System.Drawing.Point(0, 22);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(100, 28);
            this.cboGender.TabIndex = 0;
            this.cboGender.Tag = "Applicant Gender";
            this.cboGender.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblGender
            // 
            this.lblGender.AutoSize = true;
            this.lblGender.BackColor = System.Drawing.Color.Transparent;
            this.lblGender.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGender.Location = new System.Drawing.Point(0, 0);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(63, 20);
            this.lblGender.TabIndex = 0;
            this.lblGender.Text = "Gender";
            // 
            // pnlMaritalStatus
            // 
            this.pnlMaritalStatus.BackColor = System.Drawing.Color.Wheat;
            this.pnlMaritalStatus.Controls.Add(this.cboMaritalStatus);
            this.pnlMaritalStatus.Controls.Add(this.lblMaritalStatus);
            this.pnlMaritalStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMaritalStatus.Location = new System.Drawing.Point(215, 59);
            this.pnlMaritalStatus.Name = "pnlMaritalStatus";
            this.pnlMaritalStatus.Size = new System.Drawing.Size(125, 50);
            this.pnlMaritalStatus.TabIndex = 9;
            // 
            // cboMaritalStatus
            // 
            this.cboMaritalStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMaritalStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMaritalStatus.BackColor = System.Drawing.Color.Azure;
            this.cboMaritalStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboMaritalStatus.FormattingEnabled = true;
            this.cboMaritalStatus.Location = new System.Drawing.Point(0, 22);
            this.cboMaritalStatus.Name = "cboMaritalStatus";
            this.cboMaritalStatus.Size = new System.Drawing.Size(125, 28);
            this.cboMaritalStatus.TabIndex = 0;
            this.cboMaritalStatus.Tag = "Applicant Marital Status";
            this.cboMaritalStatus.TextChanged += new System.EventHandler(this.cboMaritalStatus_TextChanged);
            // 
            // lblMaritalStatus
            // 
            this.lblMaritalStatus.AutoSize = true;
            this.lblMaritalStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblMaritalStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMaritalStatus.Location = new System.Drawing.Point(0, 0);
            this.lblMaritalStatus.Name = "lblMaritalStatus";
            this.lblMaritalStatus.Size = new System.Drawing.Size(107, 20);
            this.lblMaritalStatus.TabIndex = 0;
            this.lblMaritalStatus.Text = "Marital Status";
            // 
            // pnlEducation
            // 
            this.pnlEducation.BackColor = System.Drawing.Color.Wheat;
            this.pnlEducation.Controls.Add(this.cboEducationLevel);
            this.pnlEducation.Controls.Add(this.lblEducation);
            this.pnlEducation.Enabled = false;
            this.pnlEducation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEducation.Location = new System.Drawing.Point(346, 59);
            this.pnlEducation.Name = "pnlEducation";
            this.pnlEducation.Size = new System.Drawing.Size(200, 50);
            this.pnlEducation.TabIndex = 10;
            this.pnlEducation.Visible = false;
            // 
            // cboEducationLevel
            // 
            this.cboEducationLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEducationLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEducationLevel.BackColor = System.Drawing.Color.Azure;
            this.cboEducationLevel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboEducationLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboEducationLevel.FormattingEnabled = true;
            this.cboEducationLevel.Location = new System.Drawing.Point(0, 22);
            this.cboEducationLevel.Name = "cboEducationLevel";
            this.cboEducationLevel.Size = new System.Drawing.Size(200, 28);
            this.cboEducationLevel.TabIndex = 0;
            this.cboEducationLevel.Tag = "Applicant Education Level";
            this.cboEducationLevel.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblEducation
            // 
            this.lblEducation.AutoSize = true;
            this.lblEducation.BackColor = System.Drawing.Color.Transparent;
            this.lblEducation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEducation.Location = new System.Drawing.Point(0, 0);
            this.lblEducation.Name = "lblEducation";
            this.lblEducation.Size = new System.Drawing.Size(122, 20);
            this.lblEducation.TabIndex = 0;
            this.lblEducation.Text = "Education Level";
            // 
            // pnlIndustry
            // 
            this.pnlIndustry.BackColor = System.Drawing.Color.Wheat;
            this.pnlIndustry.Controls.Add(this.cboIndustry);
            this.pnlIndustry.Controls.Add(this.lblIndustry);
            this.pnlIndustry.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlIndustry.Location = new System.Drawing.Point(552, 59);
            this.pnlIndustry.Name = "pnlIndustry";
            this.pnlIndustry.Size = new System.Drawing.Size(272, 50);
            this.pnlIndustry.TabIndex = 11;
            // 
            // cboIndustry
            // 
            this.cboIndustry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboIndustry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIndustry.BackColor = System.Drawing.Color.Azure;
            this.cboIndustry.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboIndustry.FormattingEnabled = true;
            this.cboIndustry.Location = new System.Drawing.Point(0, 22);
            this.cboIndustry.Name = "cboIndustry";
            this.cboIndustry.Size = new System.Drawing.Size(272, 28);
            this.cboIndustry.TabIndex = 0;
            this.cboIndustry.Tag = "Applicant Industry";
            this.cboIndustry.SelectedIndexChanged += new System.EventHandler(this.cboIndustry_SelectedIndexChanged);
            this.cboIndustry.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            this.cboIndustry.Leave += new System.EventHandler(this.cboIndustry_OnLeave);
            // 
            // lblIndustry
            // 
            this.lblIndustry.AutoSize = true;
            this.lblIndustry.BackColor = System.Drawing.Color.Transparent;
            this.lblIndustry.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIndustry.Location = new System.Drawing.Point(0, 0);
            this.lblIndustry.Name = "lblIndustry";
            this.lblIndustry.Size = new System.Drawing.Size(66, 20);
            this.lblIndustry.TabIndex = 0;
            this.lblIndustry.Text = "Industry";
            // 
            // pnlOccupation
            // 
            this.pnlOccupation.BackColor = System.Drawing.Color.Wheat;
            this.pnlOccupation.Controls.Add(this.cboOccupation);
            this.pnlOccupation.Controls.Add(this.lblOccupation);
            this.pnlOccupation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlOccupation.Location = new System.Drawing.Point(830, 59);
            this.pnlOccupation.Name = "pnlOccupation";
            this.pnlOccupation.Size = new System.Drawing.Size(205, 50);
            this.pnlOccupation.TabIndex = 12;
            // 
            // cboOccupation
            // 
            this.cboOccupation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboOccupation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboOccupation.BackColor = System.Drawing.Color.Azure;
            this.cboOccupation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboOccupation.FormattingEnabled = true;
            this.cboOccupation.Location = new System.Drawing.Point(0, 22);
            this.cboOccupation.Name = "cboOccupation";
            this.cboOccupation.Size = new System.Drawing.Size(205, 28);
            this.cboOccupation.TabIndex = 0;
            this.cboOccupation.Tag = "Applicant Occupation";
            this.cboOccupation.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblOccupation
            // 
            this.lblOccupation.AutoSize = true;
            this.lblOccupation.BackColor = System.Drawing.Color.Transparent;
            this.lblOccupation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOccupation.Location = new System.Drawing.Point(0, 0);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(90, 20);
            this.lblOccupation.TabIndex = 0;
            this.lblOccupation.Text = "Occupation";
            // 
            // pnlMilitaryDiscount
            // 
            this.pnlMilitaryDiscount.BackColor = System.Drawing.Color.Wheat;
            this.pnlMilitaryDiscount.Controls.Add(this.chkMilitaryDiscount);
            this.pnlMilitaryDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlMilitaryDiscount.Location = new System.Drawing.Point(1041, 59);
            this.pnlMilitaryDiscount.Name = "pnlMilitaryDiscount";
        }
    }
}
