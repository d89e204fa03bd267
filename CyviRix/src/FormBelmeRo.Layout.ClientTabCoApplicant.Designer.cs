using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        void InitializeComponentPart6()
        {
            lblPeakCoverageA.Location = new System.Drawing.Point(9, 128);
            lblPeakCoverageA.Margin = new Padding(3, 2, 3, 2);
            lblPeakCoverageA.Name = "lblPeakCoverageA";
            lblPeakCoverageA.Size = new System.Drawing.Size(97, 17);
            lblPeakCoverageA.TabIndex = 0;
            lblPeakCoverageA.Text = "Coverage A:";

            lblPeakZipCode.AutoSize = true;
            lblPeakZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPeakZipCode.Location = new System.Drawing.Point(9, 86);
            lblPeakZipCode.Margin = new Padding(3, 2, 3, 2);
            lblPeakZipCode.Name = "lblPeakZipCode";
            lblPeakZipCode.Size = new System.Drawing.Size(98, 17);
            lblPeakZipCode.TabIndex = 0;
            lblPeakZipCode.Text = "PropertyZip:";
            // 
            // lblPeakYearBuilt
            // 
            lblPeakYearBuilt.AutoSize = true;
            lblPeakYearBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPeakYearBuilt.Location = new System.Drawing.Point(9, 107);
            lblPeakYearBuilt.Margin = new Padding(3, 2, 3, 2);
            lblPeakYearBuilt.Name = "lblPeakYearBuilt";
            lblPeakYearBuilt.Size = new System.Drawing.Size(84, 17);
            lblPeakYearBuilt.TabIndex = 0;
            lblPeakYearBuilt.Text = "Year Built:";
            // 
            // lblPeakName
            // 
            lblPeakName.AutoSize = true;
            lblPeakName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPeakName.Location = new System.Drawing.Point(9, 23);
            lblPeakName.Margin = new Padding(3, 2, 3, 2);
            lblPeakName.Name = "lblPeakName";
            lblPeakName.Size = new System.Drawing.Size(95, 17);
            lblPeakName.TabIndex = 0;
            lblPeakName.Text = "Lead Name:";
            // 
            // lblPeakCounty
            // 
            lblPeakCounty.AutoSize = true;
            lblPeakCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPeakCounty.Location = new System.Drawing.Point(9, 65);
            lblPeakCounty.Margin = new Padding(3, 2, 3, 2);
            lblPeakCounty.Name = "lblPeakCounty";
            lblPeakCounty.Size = new System.Drawing.Size(130, 17);
            lblPeakCounty.TabIndex = 0;
            lblPeakCounty.Text = "Property County:";
            // 
            // lblPeakLeadSource
            // 
            lblPeakLeadSource.AutoSize = true;
            lblPeakLeadSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPeakLeadSource.Location = new System.Drawing.Point(9, 170);
            lblPeakLeadSource.Margin = new Padding(3, 2, 3, 2);
            lblPeakLeadSource.Name = "lblPeakLeadSource";
            lblPeakLeadSource.Size = new System.Drawing.Size(105, 17);
            lblPeakLeadSource.TabIndex = 0;
            lblPeakLeadSource.Text = "Lead Source:";

            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(lnkAdvancedSearch);
            groupBox7.Controls.Add(lblRefresh);
            groupBox7.Controls.Add(btnSearchLastName);
            groupBox7.Controls.Add(txtSeachLastName);
            groupBox7.Controls.Add(lblLastName);
            groupBox7.Controls.Add(cboLeadType);
            groupBox7.Controls.Add(lstWebLeads);
            groupBox7.Controls.Add(chkMyLeadsOnly);
            groupBox7.Location = new System.Drawing.Point(3, 3);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(226, 236);
            groupBox7.TabIndex = 45;
            groupBox7.TabStop = false;
            groupBox7.Text = "Leads in System";
            // 
            // lnkAdvancedSearch
            // 
            lnkAdvancedSearch.AutoSize = true;
            lnkAdvancedSearch.Location = new System.Drawing.Point(127, 43);
            lnkAdvancedSearch.Name = "lnkAdvancedSearch";
            lnkAdvancedSearch.Size = new System.Drawing.Size(93, 13);
            lnkAdvancedSearch.TabIndex = 60;
            lnkAdvancedSearch.TabStop = true;
            lnkAdvancedSearch.Text = "Advanced Search";
            lnkAdvancedSearch.LinkClicked += lnkAdvancedSearch_LinkClicked;
            // 
            // lblRefresh
            // 
            lblRefresh.AutoSize = true;
            lblRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblRefresh.ForeColor = System.Drawing.Color.Blue;
            lblRefresh.Location = new System.Drawing.Point(176, 22);
            lblRefresh.Name = "lblRefresh";
            lblRefresh.Size = new System.Drawing.Size(44, 13);
            lblRefresh.TabIndex = 55;
            lblRefresh.Text = "Refresh";
            lblRefresh.Click += lblRefresh_Click;
            // 
            // btnSearchLastName
            // 
            btnSearchLastName.Location = new System.Drawing.Point(164, 75);
            btnSearchLastName.Name = "btnSearchLastName";
            btnSearchLastName.Size = new System.Drawing.Size(60, 22);
            btnSearchLastName.TabIndex = 75;
            btnSearchLastName.Text = "Search";
            btnSearchLastName.UseVisualStyleBackColor = true;
            btnSearchLastName.Click += btnSearchLastName_Click;
            // 
            // txtSeachLastName
            // 
            txtSeachLastName.Location = new System.Drawing.Point(4, 76);
            txtSeachLastName.Name = "txtSeachLastName";
            txtSeachLastName.Size = new System.Drawing.Size(154, 20);
            txtSeachLastName.TabIndex = 70;
            tooltipHelpText.SetToolTip(txtSeachLastName, "Examples. . .\r\nMontalban\r\nMontalban, Ricardo\r\nMont, Ric");
            txtSeachLastName.KeyDown += txtSeachLastName_KeyDown;
            // 
            // lblLastName
            // 
            lblLastName.AutoSize = true;
            lblLastName.Location = new System.Drawing.Point(0, 60);
            lblLastName.Name = "lblLastName";
            lblLastName.Size = new System.Drawing.Size(58, 13);
            lblLastName.TabIndex = 0;
            lblLastName.Text = "Last Name";
            // 
            // cboLeadType
            // 
            cboLeadType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLeadType.FormattingEnabled = true;
            cboLeadType.Items.AddRange(new object[] { "All Leads", "Leads Assigned To Me", "New Web Leads", "By Zip Code", "By Property State", "HO-3", "HO-4", "HO-6", "HO-8", "DP-1", "DP-3" });
            cboLeadType.Location = new System.Drawing.Point(4, 19);
            cboLeadType.Name = "cboLeadType";
            cboLeadType.Size = new System.Drawing.Size(168, 21);
            cboLeadType.TabIndex = 50;
            cboLeadType.SelectedIndexChanged += cboLeadType_SelectedIndexChanged;
            // 
            // lstWebLeads
            // 
            lstWebLeads.BackColor = System.Drawing.Color.LightBlue;
            lstWebLeads.Dock = DockStyle.Bottom;
            lstWebLeads.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lstWebLeads.FormattingEnabled = true;
            lstWebLeads.ItemHeight = 16;
            lstWebLeads.Location = new System.Drawing.Point(3, 101);
            lstWebLeads.Name = "lstWebLeads";
            lstWebLeads.Size = new System.Drawing.Size(220, 132);
            lstWebLeads.TabIndex = 80;
            tooltipHelpText.SetToolTip(lstWebLeads, "Double-Click to load a lead.\r\nRight-Click for a 'Quick View' of the lead");
            lstWebLeads.MouseDoubleClick += lstWebLeads_MouseDoubleClick_1;
            lstWebLeads.MouseUp += lstWebLeads_MouseUp;
            // 
            // chkMyLeadsOnly
            // 
            chkMyLeadsOnly.AutoSize = true;
            chkMyLeadsOnly.Checked = true;
            chkMyLeadsOnly.CheckState = CheckState.Checked;
            chkMyLeadsOnly.Location = new System.Drawing.Point(124, 59);
            chkMyLeadsOnly.Name = "chkMyLeadsOnly";
            chkMyLeadsOnly.Size = new System.Drawing.Size(96, 17);
            chkMyLeadsOnly.TabIndex = 65;
            chkMyLeadsOnly.Text = "My Leads Only";
            tooltipHelpText.SetToolTip(chkMyLeadsOnly, "Will also include leads that have not been assigned to any agents.");
            chkMyLeadsOnly.UseVisualStyleBackColor = true;
            chkMyLeadsOnly.CheckedChanged += chkMyLeadsOnly_CheckedChanged;
            // 
            // lblLoading
            // 
            lblLoading.BackColor = System.Drawing.Color.LightBlue;
            lblLoading.Font = new System.Drawing.Font("Calibri", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLoading.Location = new System.Drawing.Point(232, 9);
            lblLoading.Name = "lblLoading";
            lblLoading.Size = new System.Drawing.Size(337, 230);
            lblLoading.TabIndex = 0;
            lblLoading.Text = "Loading . . .";
            lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // tabPageClient
            // 
            tabPageClient.AutoScroll = true;
            tabPageClient.AutoScrollMargin = new System.Drawing.Size(0, 10);
            tabPageClient.BackColor = System.Drawing.Color.PowderBlue;
            tabPageClient.Controls.Add(flpAgencyIQ);
            tabPageClient.Controls.Add(flpCoApp);
            tabPageClient.Controls.Add(pnlCoApplicantInformation);
            tabPageClient.Controls.Add(flpContactInfo);
            tabPageClient.Controls.Add(pnlContactInformation);
            tabPageClient.Controls.Add(flpApplicantInfo);
            tabPageClient.Controls.Add(pnlApplicantInformation);
            tabPageClient.Location = new System.Drawing.Point(4, 22);
            tabPageClient.Name = "tabPageClient";
            tabPageClient.Padding = new Padding(3);
            tabPageClient.Size = new System.Drawing.Size(1351, 568);
            tabPageClient.TabIndex = 0;
            tabPageClient.Text = "Client";
            // 
            // flpAgencyIQ
            // 
            flpAgencyIQ.Controls.Add(pnlAgencyIQLeadId);
            flpAgencyIQ.Controls.Add(pnlAgencyIQClientId);
            flpAgencyIQ.Controls.Add(pnlAgencyIQPropertyId);
            flpAgencyIQ.Controls.Add(pnlAgencyIQAutoPolicyId);
            flpAgencyIQ.Controls.Add(pnlAMSInsured);
            flpAgencyIQ.Controls.Add(pnlAMSInsured2);
            flpAgencyIQ.Controls.Add(pnlAMSInsQuote);
            flpAgencyIQ.Controls.Add(pnlAllWebLeadsId);
            flpAgencyIQ.Controls.Add(pnlZoho_Id);
            flpAgencyIQ.Dock = DockStyle.Top;
            flpAgencyIQ.Location = new System.Drawing.Point(3, 597);
            flpAgencyIQ.Margin = new Padding(3, 3, 3, 20);
            flpAgencyIQ.Name = "flpAgencyIQ";
            flpAgencyIQ.Size = new System.Drawing.Size(1328, 117);
            flpAgencyIQ.TabIndex = 7;
            flpAgencyIQ.Visible = false;
            // 
            // pnlAgencyIQLeadId
            // 
            pnlAgencyIQLeadId.BackColor = System.Drawing.Color.Wheat;
            pnlAgencyIQLeadId.Controls.Add(txtAgencyIQLeadId);
            pnlAgencyIQLeadId.Controls.Add(lblAgencyIQLeadId);
            pnlAgencyIQLeadId.Enabled = false;
            pnlAgencyIQLeadId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlAgencyIQLeadId.Location = new System.Drawing.Point(3, 3);
            pnlAgencyIQLeadId.Name = "pnlAgencyIQLeadId";
            pnlAgencyIQLeadId.Size = new System.Drawing.Size(138, 50);
            pnlAgencyIQLeadId.TabIndex = 0;
            // 
            // txtAgencyIQLeadId
            // 
            txtAgencyIQLeadId.BackColor = System.Drawing.Color.Azure;
            txtAgencyIQLeadId.BorderStyle = BorderStyle.FixedSingle;
            txtAgencyIQLeadId.Dock = DockStyle.Bottom;
            txtAgencyIQLeadId.Location = new System.Drawing.Point(0, 24);
            txtAgencyIQLeadId.Name = "txtAgencyIQLeadId";
            txtAgencyIQLeadId.ReadOnly = true;
            txtAgencyIQLeadId.Size = new System.Drawing.Size(138, 26);
            txtAgencyIQLeadId.TabIndex = 0;
            txtAgencyIQLeadId.Tag = "AMS Lead Id";
            // 
            // lblAgencyIQLeadId
            // 
            lblAgencyIQLeadId.AutoSize = true;
            lblAgencyIQLeadId.BackColor = System.Drawing.Color.Transparent;
            lblAgencyIQLeadId.Dock = DockStyle.Top;
            lblAgencyIQLeadId.Location = new System.Drawing.Point(0, 0);
            lblAgencyIQLeadId.Name = "lblAgencyIQLeadId";
            lblAgencyIQLeadId.Size = new System.Drawing.Size(102, 20);
            lblAgencyIQLeadId.TabIndex = 0;
            lblAgencyIQLeadId.Text = "AMS Lead Id";
            // 
            // pnlAgencyIQClientId
            // 
            pnlAgencyIQClientId.BackColor = System.Drawing.Color.Wheat;
            pnlAgencyIQClientId.Controls.Add(txtAgencyIQClientId);
            pnlAgencyIQClientId.Controls.Add(lblAgencyIQClientId);
            pnlAgencyIQClientId.Enabled = false;
            pnlAgencyIQClientId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlAgencyIQClientId.Location = new System.Drawing.Point(147, 3);
            pnlAgencyIQClientId.Name = "pnlAgencyIQClientId";
            pnlAgencyIQClientId.Size = new System.Drawing.Size(138, 50);
            pnlAgencyIQClientId.TabIndex = 1;
            // 
            // txtAgencyIQClientId
            // 
            txtAgencyIQClientId.BackColor = System.Drawing.Color.Azure;
            txtAgencyIQClientId.BorderStyle = BorderStyle.FixedSingle;
            txtAgencyIQClientId.Dock = DockStyle.Bottom;
            txtAgencyIQClientId.Location = new System.Drawing.Point(0, 24);
            txtAgencyIQClientId.Name = "txtAgencyIQClientId";
            txtAgencyIQClientId.ReadOnly = true;
            txtAgencyIQClientId.Size = new System.Drawing.Size(138, 26);
            txtAgencyIQClientId.TabIndex = 0;
            txtAgencyIQClientId.Tag = "AMS Client ID";
            // 
            // lblAgencyIQClientId
            // 
            lblAgencyIQClientId.AutoSize = true;
            lblAgencyIQClientId.BackColor = System.Drawing.Color.Transparent;
            lblAgencyIQClientId.Dock = DockStyle.Top;
            lblAgencyIQClientId.Location = new System.Drawing.Point(0, 0);
            lblAgencyIQClientId.Name = "lblAgencyIQClientId";
            lblAgencyIQClientId.Size = new System.Drawing.Size(109, 20);
            lblAgencyIQClientId.TabIndex = 0;
            lblAgencyIQClientId.Text = "AMS Client ID";
            // 
            // pnlAgencyIQPropertyId
            // 
            pnlAgencyIQPropertyId.BackColor = System.Drawing.Color.Wheat;
            pnlAgencyIQPropertyId.Controls.Add(txtAgencyIQPropertyId);
            pnlAgencyIQPropertyId.Controls.Add(lblAgencyIQPropertyId);
            pnlAgencyIQPropertyId.Enabled = false;
            pnlAgencyIQPropertyId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlAgencyIQPropertyId.Location = new System.Drawing.Point(291, 3);
            pnlAgencyIQPropertyId.Name = "pnlAgencyIQPropertyId";
            pnlAgencyIQPropertyId.Size = new System.Drawing.Size(145, 50);
            pnlAgencyIQPropertyId.TabIndex = 2;
            // 
            // txtAgencyIQPropertyId
            // 
            txtAgencyIQPropertyId.BackColor = System.Drawing.Color.Azure;
            txtAgencyIQPropertyId.BorderStyle = BorderStyle.FixedSingle;
            txtAgencyIQPropertyId.Dock = DockStyle.Bottom;
            txtAgencyIQPropertyId.Location = new System.Drawing.Point(0, 24);
            txtAgencyIQPropertyId.Name = "txtAgencyIQPropertyId";
            txtAgencyIQPropertyId.ReadOnly = true;
            txtAgencyIQPropertyId.Size = new System.Drawing.Size(145, 26);
            txtAgencyIQPropertyId.TabIndex = 0;
            txtAgencyIQPropertyId.Tag = "AMS Property ID";
            // 
            // lblAgencyIQPropertyId
            // 
            lblAgencyIQPropertyId.AutoSize = true;
            lblAgencyIQPropertyId.BackColor = System.Drawing.Color.Transparent;
            lblAgencyIQPropertyId.Dock = DockStyle.Top;
            lblAgencyIQPropertyId.Location = new System.Drawing.Point(0, 0);
            lblAgencyIQPropertyId.Name = "lblAgencyIQPropertyId";
            lblAgencyIQPropertyId.Size = new System.Drawing.Size(125, 20);
            lblAgencyIQPropertyId.TabIndex = 0;
            lblAgencyIQPropertyId.Text = "AMS Property Id";
            // 
            // pnlAgencyIQAutoPolicyId
            // 
            pnlAgencyIQAutoPolicyId.BackColor = System.Drawing.Color.Wheat;
            pnlAgencyIQAutoPolicyId.Controls.Add(txtAgencyIQAutoPolicyId);
            pnlAgencyIQAutoPolicyId.Controls.Add(lblAgencyIQAutoPolicyId);
            pnlAgencyIQAutoPolicyId.Enabled = false;
            pnlAgencyIQAutoPolicyId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlAgencyIQAutoPolicyId.Location = new System.Drawing.Point(442, 3);
            pnlAgencyIQAutoPolicyId.Name = "pnlAgencyIQAutoPolicyId";
            pnlAgencyIQAutoPolicyId.Size = new System.Drawing.Size(149, 50);
            pnlAgencyIQAutoPolicyId.TabIndex = 3;
            // 
            // txtAgencyIQAutoPolicyId
            // 
            txtAgencyIQAutoPolicyId.BackColor = System.Drawing.Color.Azure;
            txtAgencyIQAutoPolicyId.BorderStyle = BorderStyle.FixedSingle;
            txtAgencyIQAutoPolicyId.Dock = DockStyle.Bottom;
            txtAgencyIQAutoPolicyId.Location = new System.Drawing.Point(0, 24);
            txtAgencyIQAutoPolicyId.Name = "txtAgencyIQAutoPolicyId";
            txtAgencyIQAutoPolicyId.ReadOnly = true;
            txtAgencyIQAutoPolicyId.Size = new System.Drawing.Size(149, 26);
            txtAgencyIQAutoPolicyId.TabIndex = 0;
            txtAgencyIQAutoPolicyId.Tag = "AMS Auto Policy Id";
            // 
            // lblAgencyIQAutoPolicyId
            // 
            lblAgencyIQAutoPolicyId.AutoSize = true;
            lblAgencyIQAutoPolicyId.BackColor = System.Drawing.Color.Transparent;
            lblAgencyIQAutoPolicyId.Dock = DockStyle.Top;
            lblAgencyIQAutoPolicyId.Location = new System.Drawing.Point(0, 0);
            lblAgencyIQAutoPolicyId.Name = "lblAgencyIQAutoPolicyId";
            lblAgencyIQAutoPolicyId.Size = new System.Drawing.Size(144, 20);
            lblAgencyIQAutoPolicyId.TabIndex = 0;
            lblAgencyIQAutoPolicyId.Text = "AMS Auto Policy Id";
            // 
            // pnlAMSInsured
            // 
            pnlAMSInsured.BackColor = System.Drawing.Color.Wheat;
            pnlAMSInsured.Controls.Add(txtAMSInsured);
            pnlAMSInsured.Controls.Add(lblAMSInsured);
            pnlAMSInsured.Enabled = false;
            pnlAMSInsured.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            pnlAMSInsured.Location = new System.Drawing.Point(597, 3);
            pnlAMSInsured.Name = "pnlAMSInsured";
            pnlAMSInsured.Size = new System.Drawing.Size(144, 50);
            pnlAMSInsured.TabIndex = 4;
            // 
            // txtAMSInsured
            // 
            txtAMSInsured.BackColor = System.Drawing.Color.Azure;
            txtAMSInsured.BorderStyle = BorderStyle.FixedSingle;
            txtAMSInsured.Dock = DockStyle.Bottom;
            txtAMSInsured.Location = new System.Drawing.Point(0, 24);
            txtAMSInsured.Name = "txtAMSInsured";
            txtAMSInsured.ReadOnly = true;
            txtAMSInsured.Size = new System.Drawing.Size(144, 26);
            txtAMSInsured.TabIndex = 0;
            txtAMSInsured.Tag = "AMS Insured";
            // 
            // lblAMSInsured
            // 
            lblAMSInsured.AutoSize = true;
            lblAMSInsured.BackColor = System.Drawing.Color.Transparent;
            lblAMSInsured.Dock = DockStyle.Top;
            lblAMSInsured.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            lblAMSInsured.Location = new System.Drawing.Point(0, 0);
            lblAMSInsured.Name = "lblAMSInsured";
            lblAMSInsured.Size = new System.Drawing.Size(102, 20);
            lblAMSInsured.TabIndex = 0;
            lblAMSInsured.Text = "AMS Insured";
            // 
            // pnlAMSInsured2
            // 
            pnlAMSInsured2.BackColor = System.Drawing.Color.Wheat;
            pnlAMSInsured2.Controls.Add(txtAMSInsured2);
            pnlAMSInsured2.Controls.Add(lblAMSInsured2);
            pnlAMSInsured2.Enabled = false;
            pnlAMSInsured2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            pnlAMSInsured2.Location = new System.Drawing.Point(747, 3);
            pnlAMSInsured2.Name = "pnlAMSInsured2";
            pnlAMSInsured2.Size = new System.Drawing.Size(138, 50);
            pnlAMSInsured2.TabIndex = 5;
            pnlAMSInsured2.Tag = "AMS 2nd Insured";
            // 
            // txtAMSInsured2
            // 
            txtAMSInsured2.BackColor = System.Drawing.Color.Azure;
            txtAMSInsured2.BorderStyle = BorderStyle.FixedSingle;
            txtAMSInsured2.Dock = DockStyle.Bottom;
            txtAMSInsured2.Location = new System.Drawing.Point(0, 24);
            txtAMSInsured2.Name = "txtAMSInsured2";
            txtAMSInsured2.ReadOnly = true;
            txtAMSInsured2.Size = new System.Drawing.Size(138, 26);
            txtAMSInsured2.TabIndex = 0;
            // 
            // lblAMSInsured2
            // 
            lblAMSInsured2.AutoSize = true;
            lblAMSInsured2.BackColor = System.Drawing.Color.Transparent;
            lblAMSInsured2.Dock = DockStyle.Top;
            lblAMSInsured2.Location = new System.Drawing.Point(0, 0);
            lblAMSInsured2.Name = "lblAMSInsured2";
            lblAMSInsured2.Size = new System.Drawing.Size(133, 20);
            lblAMSInsured2.TabIndex = 0;
            lblAMSInsured2.Text = "AMS 2nd Insured";
            // 
            // pnlAMSInsQuote
            // 
            pnlAMSInsQuote.BackColor = System.Drawing.Color.Wheat;
            pnlAMSInsQuote.Controls.Add(txtAMSInsQuote);
            pnlAMSInsQuote.Controls.Add(lblAMSInsQuote);
            pnlAMSInsQuote.Enabled = false;
            pnlAMSInsQuote.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            pnlAMSInsQuote.Location = new System.Drawing.Point(891, 3);
            pnlAMSInsQuote.Name = "pnlAMSInsQuote";
            pnlAMSInsQuote.Size = new System.Drawing.Size(147, 50);
            pnlAMSInsQuote.TabIndex = 6;
            // 
            // txtAMSInsQuote
            // 
            txtAMSInsQuote.BackColor = System.Drawing.Color.Azure;
            txtAMSInsQuote.BorderStyle = BorderStyle.FixedSingle;
            txtAMSInsQuote.Dock = DockStyle.Bottom;
            txtAMSInsQuote.Location = new System.Drawing.Point(0, 24);
            txtAMSInsQuote.Name = "txtAMSInsQuote";
            txtAMSInsQuote.ReadOnly = true;
            txtAMSInsQuote.Size = new System.Drawing.Size(147, 26);
            txtAMSInsQuote.TabIndex = 0;
            txtAMSInsQuote.Tag = "AMS Ins. Quote";
            // 
            // lblAMSInsQuote
            // 
            lblAMSInsQuote.AutoSize = true;
            lblAMSInsQuote.BackColor = System.Drawing.Color.Transparent;
            lblAMSInsQuote.Dock = DockStyle.Top;
            lblAMSInsQuote.Location = new System.Drawing.Point(0, 0);
            lblAMSInsQuote.Name = "lblAMSInsQuote";
            lblAMSInsQuote.Size = new System.Drawing.Size(122, 20);
            lblAMSInsQuote.TabIndex = 0;
            lblAMSInsQuote.Text = "AMS Ins. Quote";
            // 
            // pnlAllWebLeadsId
            // 
            pnlAllWebLeadsId.BackColor = System.Drawing.Color.Wheat;
            pnlAllWebLeadsId.Controls.Add(txtAllWebLeadsId);
            pnlAllWebLeadsId.Controls.Add(lblAllWebLeadsId);
            pnlAllWebLeadsId.Enabled = false;
            pnlAllWebLeadsId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlAllWebLeadsId.Location = new System.Drawing.Point(1044, 3);
            pnlAllWebLeadsId.Name = "pnlAllWebLeadsId";
            pnlAllWebLeadsId.Size = new System.Drawing.Size(186, 50);
            pnlAllWebLeadsId.TabIndex = 7;
            // 
            // txtAllWebLeadsId
            // 
            txtAllWebLeadsId.BackColor = System.Drawing.Color.Azure;
            txtAllWebLeadsId.BorderStyle = BorderStyle.FixedSingle;
            txtAllWebLeadsId.Dock = DockStyle.Bottom;
            txtAllWebLeadsId.Location = new System.Drawing.Point(0, 24);
            txtAllWebLeadsId.Name = "txtAllWebLeadsId";
            txtAllWebLeadsId.ReadOnly = true;
            txtAllWebLeadsId.Size = new System.Drawing.Size(186, 26);
            txtAllWebLeadsId.TabIndex = 0;
            txtAllWebLeadsId.Tag = "AllWebLeads Id";
            // 
            // lblAllWebLeadsId
            // 
            lblAllWebLeadsId.AutoSize = true;
            lblAllWebLeadsId.BackColor = System.Drawing.Color.Transparent;
            lblAllWebLeadsId.Dock = DockStyle.Top;
            lblAllWebLeadsId.Location = new System.Drawing.Point(0, 0);
            lblAllWebLeadsId.Name = "lblAllWebLeadsId";
            lblAllWebLeadsId.Size = new System.Drawing.Size(121, 20);
            lblAllWebLeadsId.TabIndex = 0;
            lblAllWebLeadsId.Text = "AllWebLeads Id";
            // 
            // pnlZoho_Id
            // 
            pnlZoho_Id.BackColor = System.Drawing.Color.Wheat;
            pnlZoho_Id.Controls.Add(txtZoho_Id);
            pnlZoho_Id.Controls.Add(lblZoho_Id);
            pnlZoho_Id.Enabled = false;
            pnlZoho_Id.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlZoho_Id.Location = new System.Drawing.Point(3, 59);
            pnlZoho_Id.Name = "pnlZoho_Id";
            pnlZoho_Id.Size = new System.Drawing.Size(186, 50);
            pnlZoho_Id.TabIndex = 8;
            // 
            // txtZoho_Id
            // 
            txtZoho_Id.BackColor = System.Drawing.Color.Azure;
            txtZoho_Id.BorderStyle = BorderStyle.FixedSingle;
            txtZoho_Id.Dock = DockStyle.Bottom;
            txtZoho_Id.Location = new System.Drawing.Point(0, 24);
            txtZoho_Id.Name = "txtZoho_Id";
            txtZoho_Id.ReadOnly = true;
            txtZoho_Id.Size = new System.Drawing.Size(186, 26);
            txtZoho_Id.TabIndex = 0;
            txtZoho_Id.Tag = "AllWebLeads Id";
            // 
            // lblZoho_Id
            // 
            lblZoho_Id.AutoSize = true;
            lblZoho_Id.BackColor = System.Drawing.Color.Transparent;
            lblZoho_Id.Dock = DockStyle.Top;
            lblZoho_Id.Location = new System.Drawing.Point(0, 0);
            lblZoho_Id.Name = "lblZoho_Id";
            lblZoho_Id.Size = new System.Drawing.Size(69, 20);
            lblZoho_Id.TabIndex = 0;
            lblZoho_Id.Text = "Zoho_Id";
            // 
            // flpCoApp
            // 
            flpCoApp.AutoSize = true;
            flpCoApp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpCoApp.BackColor = System.Drawing.Color.LightBlue;
            flpCoApp.BorderStyle = BorderStyle.FixedSingle;
            flpCoApp.Controls.Add(pnlCoApplicantNamePrefix);
            flpCoApp.Controls.Add(pnlCoApplicantNameFirst);
            flpCoApp.Controls.Add(pnlCoApplicantNameMiddle);
            flpCoApp.Controls.Add(pnlCoApplicantNameLast);
            flpCoApp.Controls.Add(pnlCoApplicantNameSuffix);
            flpCoApp.Controls.Add(pnlCoApplicantRelationship);
            flpCoApp.Controls.Add(pnlCoApplicantDateOfBirth);
            flpCoApp.Controls.Add(pnlCoApplicantGender);
            flpCoApp.Controls.Add(pnlCoApplicantMaritalStatus);
            flpCoApp.Controls.Add(pnlCoApplicantEducation);
            flpCoApp.Controls.Add(pnlCoApplicantIndustry);
            flpCoApp.Controls.Add(pnlCoApplicantOccupation);
            flpCoApp.Controls.Add(pnlCoApplicantMilitaryDiscount);
            flpCoApp.Controls.Add(pnlCoapplicantPhoneNumber);
            flpCoApp.Controls.Add(pnlCoApplicantEmailAddres);
            flpCoApp.Dock = DockStyle.Top;
            flpCoApp.Location = new System.Drawing.Point(3, 427);
            flpCoApp.Name = "flpCoApp";
            flpCoApp.Size = new System.Drawing.Size(1328, 170);
            flpCoApp.TabIndex = 6;
            // 
            // pnlCoApplicantNamePrefix
            // 
            pnlCoApplicantNamePrefix.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantNamePrefix.Controls.Add(cboCoApplicantNamePrefix);
            pnlCoApplicantNamePrefix.Controls.Add(lblCoApplicantNamePrefix);
            pnlCoApplicantNamePrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantNamePrefix.Location = new System.Drawing.Point(3, 3);
            pnlCoApplicantNamePrefix.Name = "pnlCoApplicantNamePrefix";
            pnlCoApplicantNamePrefix.Size = new System.Drawing.Size(77, 50);
            pnlCoApplicantNamePrefix.TabIndex = 0;
            // 
            // cboCoApplicantNamePrefix
            // 
            cboCoApplicantNamePrefix.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboCoApplicantNamePrefix.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboCoApplicantNamePrefix.BackColor = System.Drawing.Color.Azure;
            cboCoApplicantNamePrefix.Dock = DockStyle.Bottom;
            cboCoApplicantNamePrefix.FormattingEnabled = true;
            cboCoApplicantNamePrefix.Location = new System.Drawing.Point(0, 22);
            cboCoApplicantNamePrefix.Name = "cboCoApplicantNamePrefix";
            cboCoApplicantNamePrefix.Size = new System.Drawing.Size(77, 28);
            cboCoApplicantNamePrefix.TabIndex = 0;
            cboCoApplicantNamePrefix.Tag = "Co-Applicant Title";
            cboCoApplicantNamePrefix.TextChanged += CheckControl_TextChanged_Optional;
            // 
            // lblCoApplicantNamePrefix
            // 
            lblCoApplicantNamePrefix.AutoSize = true;
            lblCoApplicantNamePrefix.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantNamePrefix.Dock = DockStyle.Top;
            lblCoApplicantNamePrefix.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantNamePrefix.Name = "lblCoApplicantNamePrefix";
            lblCoApplicantNamePrefix.Size = new System.Drawing.Size(48, 20);
            lblCoApplicantNamePrefix.TabIndex = 0;
            lblCoApplicantNamePrefix.Text = "Prefix";
            // 
            // pnlCoApplicantNameFirst
            // 
            pnlCoApplicantNameFirst.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantNameFirst.Controls.Add(txtCoApplicantNameFirst);
            pnlCoApplicantNameFirst.Controls.Add(lblCoApplicantNameFirst);
            pnlCoApplicantNameFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantNameFirst.Location = new System.Drawing.Point(86, 3);
            pnlCoApplicantNameFirst.Name = "pnlCoApplicantNameFirst";
            pnlCoApplicantNameFirst.Size = new System.Drawing.Size(200, 50);
            pnlCoApplicantNameFirst.TabIndex = 1;
            // 
            // txtCoApplicantNameFirst
            // 
            txtCoApplicantNameFirst.BackColor = System.Drawing.Color.Azure;
            txtCoApplicantNameFirst.BorderStyle = BorderStyle.FixedSingle;
            txtCoApplicantNameFirst.CharacterCasing = CharacterCasing.Upper;
            txtCoApplicantNameFirst.Dock = DockStyle.Bottom;
            txtCoApplicantNameFirst.Location = new System.Drawing.Point(0, 24);
            txtCoApplicantNameFirst.Name = "txtCoApplicantNameFirst";
            txtCoApplicantNameFirst.Size = new System.Drawing.Size(200, 26);
            txtCoApplicantNameFirst.TabIndex = 0;
            txtCoApplicantNameFirst.Tag = "Co-Applicant First Name";
            // 
            // lblCoApplicantNameFirst
            // 
            lblCoApplicantNameFirst.AutoSize = true;
            lblCoApplicantNameFirst.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantNameFirst.Dock = DockStyle.Top;
            lblCoApplicantNameFirst.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantNameFirst.Name = "lblCoApplicantNameFirst";
            lblCoApplicantNameFirst.Size = new System.Drawing.Size(86, 20);
            lblCoApplicantNameFirst.TabIndex = 0;
            lblCoApplicantNameFirst.Text = "First Name";
            // 
            // pnlCoApplicantNameMiddle
            // 
            pnlCoApplicantNameMiddle.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantNameMiddle.Controls.Add(txtCoApplicantNameMiddle);
            pnlCoApplicantNameMiddle.Controls.Add(lblCoApplicantNameMiddle);
            pnlCoApplicantNameMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantNameMiddle.Location = new System.Drawing.Point(292, 3);
            pnlCoApplicantNameMiddle.Name = "pnlCoApplicantNameMiddle";
            pnlCoApplicantNameMiddle.Size = new System.Drawing.Size(177, 50);
            pnlCoApplicantNameMiddle.TabIndex = 2;
            // 
            // txtCoApplicantNameMiddle
            // 
            txtCoApplicantNameMiddle.BackColor = System.Drawing.Color.Azure;
            txtCoApplicantNameMiddle.BorderStyle = BorderStyle.FixedSingle;
            txtCoApplicantNameMiddle.CharacterCasing = CharacterCasing.Upper;
            txtCoApplicantNameMiddle.Dock = DockStyle.Bottom;
            txtCoApplicantNameMiddle.Location = new System.Drawing.Point(0, 24);
            txtCoApplicantNameMiddle.Name = "txtCoApplicantNameMiddle";
            txtCoApplicantNameMiddle.Size = new System.Drawing.Size(177, 26);
            txtCoApplicantNameMiddle.TabIndex = 0;
            txtCoApplicantNameMiddle.Tag = "Co-Applicant Middle Name";
            // 
            // lblCoApplicantNameMiddle
            // 
            lblCoApplicantNameMiddle.AutoSize = true;
            lblCoApplicantNameMiddle.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantNameMiddle.Dock = DockStyle.Top;
            lblCoApplicantNameMiddle.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantNameMiddle.Name = "lblCoApplicantNameMiddle";
            lblCoApplicantNameMiddle.Size = new System.Drawing.Size(101, 20);
            lblCoApplicantNameMiddle.TabIndex = 0;
            lblCoApplicantNameMiddle.Text = "Middle Name";
            // 
            // pnlCoApplicantNameLast
            // 
            pnlCoApplicantNameLast.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantNameLast.Controls.Add(txtCoApplicantNameLast);
            pnlCoApplicantNameLast.Controls.Add(lblCoApplicantNameLast);
            pnlCoApplicantNameLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantNameLast.Location = new System.Drawing.Point(475, 3);
            pnlCoApplicantNameLast.Name = "pnlCoApplicantNameLast";
            pnlCoApplicantNameLast.Size = new System.Drawing.Size(200, 50);
            pnlCoApplicantNameLast.TabIndex = 3;
            // 
            // txtCoApplicantNameLast
            // 
            txtCoApplicantNameLast.BackColor = System.Drawing.Color.Azure;
            txtCoApplicantNameLast.BorderStyle = BorderStyle.FixedSingle;
            txtCoApplicantNameLast.CharacterCasing = CharacterCasing.Upper;
            txtCoApplicantNameLast.Dock = DockStyle.Bottom;
            txtCoApplicantNameLast.Location = new System.Drawing.Point(0, 24);
            txtCoApplicantNameLast.Name = "txtCoApplicantNameLast";
            txtCoApplicantNameLast.Size = new System.Drawing.Size(200, 26);
            txtCoApplicantNameLast.TabIndex = 0;
            txtCoApplicantNameLast.Tag = "Co-Applicant Last Name";
            // 
            // lblCoApplicantNameLast
            // 
            lblCoApplicantNameLast.AutoSize = true;
            lblCoApplicantNameLast.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantNameLast.Dock = DockStyle.Top;
            lblCoApplicantNameLast.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantNameLast.Name = "lblCoApplicantNameLast";
            lblCoApplicantNameLast.Size = new System.Drawing.Size(86, 20);
            lblCoApplicantNameLast.TabIndex = 0;
            lblCoApplicantNameLast.Text = "Last Name";
            // 
            // pnlCoApplicantNameSuffix
            // 
            pnlCoApplicantNameSuffix.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantNameSuffix.Controls.Add(cboCoApplicantNameSuffix);
            pnlCoApplicantNameSuffix.Controls.Add(lblCoApplicantNameSuffix);
            pnlCoApplicantNameSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantNameSuffix.Location = new System.Drawing.Point(681, 3);
            pnlCoApplicantNameSuffix.Name = "pnlCoApplicantNameSuffix";
            pnlCoApplicantNameSuffix.Size = new System.Drawing.Size(77, 50);
            pnlCoApplicantNameSuffix.TabIndex = 4;
            // 
            // cboCoApplicantNameSuffix
            // 
            cboCoApplicantNameSuffix.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboCoApplicantNameSuffix.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboCoApplicantNameSuffix.BackColor = System.Drawing.Color.Azure;
            cboCoApplicantNameSuffix.Dock = DockStyle.Bottom;
            cboCoApplicantNameSuffix.FormattingEnabled = true;
            cboCoApplicantNameSuffix.Location = new System.Drawing.Point(0, 22);
            cboCoApplicantNameSuffix.Name = "cboCoApplicantNameSuffix";
            cboCoApplicantNameSuffix.Size = new System.Drawing.Size(77, 28);
            cboCoApplicantNameSuffix.TabIndex = 0;
            cboCoApplicantNameSuffix.Tag = "Co-Applicant Suffix";
            cboCoApplicantNameSuffix.TextChanged += CheckControl_TextChanged_Optional;
            // 
            // lblCoApplicantNameSuffix
            // 
            lblCoApplicantNameSuffix.AutoSize = true;
            lblCoApplicantNameSuffix.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantNameSuffix.Dock = DockStyle.Top;
            lblCoApplicantNameSuffix.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantNameSuffix.Name = "lblCoApplicantNameSuffix";
            lblCoApplicantNameSuffix.Size = new System.Drawing.Size(49, 20);
            lblCoApplicantNameSuffix.TabIndex = 0;
            lblCoApplicantNameSuffix.Text = "Suffix";
            // 
            // pnlCoApplicantRelationship
            // 
            pnlCoApplicantRelationship.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantRelationship.Controls.Add(cboCoApplicantRelationship);
            pnlCoApplicantRelationship.Controls.Add(lblCoApplicantRelationship);
            pnlCoApplicantRelationship.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            pnlCoApplicantRelationship.Location = new System.Drawing.Point(764, 3);
            pnlCoApplicantRelationship.Name = "pnlCoApplicantRelationship";
            pnlCoApplicantRelationship.Size = new System.Drawing.Size(186, 50);
            pnlCoApplicantRelationship.TabIndex = 5;
            // 
            // cboCoApplicantRelationship
            // 
            cboCoApplicantRelationship.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboCoApplicantRelationship.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboCoApplicantRelationship.BackColor = System.Drawing.Color.Azure;
            cboCoApplicantRelationship.Dock = DockStyle.Bottom;
            cboCoApplicantRelationship.FormattingEnabled = true;
            cboCoApplicantRelationship.Location = new System.Drawing.Point(0, 22);
            cboCoApplicantRelationship.Name = "cboCoApplicantRelationship";
            cboCoApplicantRelationship.Size = new System.Drawing.Size(186, 28);
            cboCoApplicantRelationship.TabIndex = 0;
            cboCoApplicantRelationship.Tag = "Co-Applicant Relationship to Insured";
            cboCoApplicantRelationship.TextChanged += CheckControl_TextChanged_Optional;
            // 
            // lblCoApplicantRelationship
            // 
            lblCoApplicantRelationship.AutoSize = true;
            lblCoApplicantRelationship.Dock = DockStyle.Top;
            lblCoApplicantRelationship.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantRelationship.Name = "lblCoApplicantRelationship";
            lblCoApplicantRelationship.Size = new System.Drawing.Size(173, 20);
            lblCoApplicantRelationship.TabIndex = 0;
            lblCoApplicantRelationship.Text = "Relationship to Insured";
            // 
            // pnlCoApplicantDateOfBirth
            // 
            pnlCoApplicantDateOfBirth.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantDateOfBirth.Controls.Add(txtCoApplicantDateOfBirth);
            pnlCoApplicantDateOfBirth.Controls.Add(lblCoApplicantDateOfBirth);
            pnlCoApplicantDateOfBirth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantDateOfBirth.Location = new System.Drawing.Point(956, 3);
            pnlCoApplicantDateOfBirth.Name = "pnlCoApplicantDateOfBirth";
            pnlCoApplicantDateOfBirth.Size = new System.Drawing.Size(105, 50);
            pnlCoApplicantDateOfBirth.TabIndex = 6;
            // 
            // txtCoApplicantDateOfBirth
            // 
            txtCoApplicantDateOfBirth.BackColor = System.Drawing.Color.Azure;
            txtCoApplicantDateOfBirth.BorderStyle = BorderStyle.FixedSingle;
            txtCoApplicantDateOfBirth.Dock = DockStyle.Bottom;
            txtCoApplicantDateOfBirth.Location = new System.Drawing.Point(0, 24);
            txtCoApplicantDateOfBirth.Name = "txtCoApplicantDateOfBirth";
            txtCoApplicantDateOfBirth.Size = new System.Drawing.Size(105, 26);
            txtCoApplicantDateOfBirth.TabIndex = 0;
            txtCoApplicantDateOfBirth.Tag = "Co-Applicant Date of Birth";
            tooltipHelpText.SetToolTip(txtCoApplicantDateOfBirth, "Format MM/DD/YYYY");
            txtCoApplicantDateOfBirth.KeyPress += DateCharsOnly;
            txtCoApplicantDateOfBirth.Leave += txtCoApplicantDateOfBirth_Leave;
            // 
            // lblCoApplicantDateOfBirth
            // 
            lblCoApplicantDateOfBirth.AutoSize = true;
            lblCoApplicantDateOfBirth.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantDateOfBirth.Dock = DockStyle.Top;
            lblCoApplicantDateOfBirth.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantDateOfBirth.Name = "lblCoApplicantDateOfBirth";
            lblCoApplicantDateOfBirth.Size = new System.Drawing.Size(99, 20);
            lblCoApplicantDateOfBirth.TabIndex = 0;
            lblCoApplicantDateOfBirth.Text = "Date of Birth";
            // 
            // pnlCoApplicantGender
            // 
            pnlCoApplicantGender.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantGender.Controls.Add(cboCoApplicantGender);
            pnlCoApplicantGender.Controls.Add(lblCoApplicantGender);
            pnlCoApplicantGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantGender.Location = new System.Drawing.Point(1067, 3);
            pnlCoApplicantGender.Name = "pnlCoApplicantGender";
            pnlCoApplicantGender.Size = new System.Drawing.Size(100, 50);
            pnlCoApplicantGender.TabIndex = 7;
            // 
            // cboCoApplicantGender
            // 
            cboCoApplicantGender.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboCoApplicantGender.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboCoApplicantGender.BackColor = System.Drawing.Color.Azure;
            cboCoApplicantGender.Dock = DockStyle.Bottom;
            cboCoApplicantGender.FormattingEnabled = true;
            cboCoApplicantGender.Location = new System.Drawing.Point(0, 22);
            cboCoApplicantGender.Name = "cboCoApplicantGender";
            cboCoApplicantGender.Size = new System.Drawing.Size(100, 28);
            cboCoApplicantGender.TabIndex = 0;
            cboCoApplicantGender.Tag = "Co-Applicant Gender";
            cboCoApplicantGender.TextChanged += CheckControl_TextChanged_Optional;
            // 
            // lblCoApplicantGender
            // 
            lblCoApplicantGender.AutoSize = true;
            lblCoApplicantGender.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantGender.Dock = DockStyle.Top;
            lblCoApplicantGender.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantGender.Name = "lblCoApplicantGender";
            lblCoApplicantGender.Size = new System.Drawing.Size(63, 20);
            lblCoApplicantGender.TabIndex = 0;
            lblCoApplicantGender.Text = "Gender";
            // 
            // pnlCoApplicantMaritalStatus
            // 
            pnlCoApplicantMaritalStatus.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantMaritalStatus.Controls.Add(cboCoApplicantMaritalStatus);
            pnlCoApplicantMaritalStatus.Controls.Add(lblCoApplicantMaritalStatus);
            pnlCoApplicantMaritalStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantMaritalStatus.Location = new System.Drawing.Point(1173, 3);
            pnlCoApplicantMaritalStatus.Name = "pnlCoApplicantMaritalStatus";
            pnlCoApplicantMaritalStatus.Size = new System.Drawing.Size(125, 50);
            pnlCoApplicantMaritalStatus.TabIndex = 8;
            // 
            // cboCoApplicantMaritalStatus
            // 
            cboCoApplicantMaritalStatus.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboCoApplicantMaritalStatus.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboCoApplicantMaritalStatus.BackColor = System.Drawing.Color.Azure;
            cboCoApplicantMaritalStatus.Dock = DockStyle.Bottom;
            cboCoApplicantMaritalStatus.FormattingEnabled = true;
            cboCoApplicantMaritalStatus.Location = new System.Drawing.Point(0, 22);
            cboCoApplicantMaritalStatus.Name = "cboCoApplicantMaritalStatus";
            cboCoApplicantMaritalStatus.Size = new System.Drawing.Size(125, 28);
            cboCoApplicantMaritalStatus.TabIndex = 0;
            cboCoApplicantMaritalStatus.Tag = "Co-Applicant Marital Status";
            cboCoApplicantMaritalStatus.TextChanged += CheckControl_TextChanged_Optional;
            // 
            // lblCoApplicantMaritalStatus
            // 
            lblCoApplicantMaritalStatus.AutoSize = true;
            lblCoApplicantMaritalStatus.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantMaritalStatus.Dock = DockStyle.Top;
            lblCoApplicantMaritalStatus.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantMaritalStatus.Name = "lblCoApplicantMaritalStatus";
            lblCoApplicantMaritalStatus.Size = new System.Drawing.Size(107, 20);
            lblCoApplicantMaritalStatus.TabIndex = 0;
            lblCoApplicantMaritalStatus.Text = "Marital Status";
            // 
            // pnlCoApplicantEducation
            // 
            pnlCoApplicantEducation.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantEducation.Controls.Add(cboCoApplicantEducation);
            pnlCoApplicantEducation.Controls.Add(lblCoApplicantEducation);
            pnlCoApplicantEducation.Enabled = false;
            pnlCoApplicantEducation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantEducation.Location = new System.Drawing.Point(3, 59);
            pnlCoApplicantEducation.Name = "pnlCoApplicantEducation";
            pnlCoApplicantEducation.Size = new System.Drawing.Size(200, 50);
            pnlCoApplicantEducation.TabIndex = 9;
            pnlCoApplicantEducation.Visible = false;
            // 
            // cboCoApplicantEducation
            // 
            cboCoApplicantEducation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboCoApplicantEducation.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboCoApplicantEducation.BackColor = System.Drawing.Color.Azure;
            cboCoApplicantEducation.Dock = DockStyle.Bottom;
            cboCoApplicantEducation.FormattingEnabled = true;
            cboCoApplicantEducation.Location = new System.Drawing.Point(0, 22);
            cboCoApplicantEducation.Name = "cboCoApplicantEducation";
            cboCoApplicantEducation.Size = new System.Drawing.Size(200, 28);
            cboCoApplicantEducation.TabIndex = 0;
            cboCoApplicantEducation.Tag = "Co-Applicant Education Level";
            cboCoApplicantEducation.TextChanged += CheckControl_TextChanged_Optional;
            // 
            // lblCoApplicantEducation
            // 
            lblCoApplicantEducation.AutoSize = true;
            lblCoApplicantEducation.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantEducation.Dock = DockStyle.Top;
            lblCoApplicantEducation.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantEducation.Name = "lblCoApplicantEducation";
            lblCoApplicantEducation.Size = new System.Drawing.Size(122, 20);
            lblCoApplicantEducation.TabIndex = 0;
            lblCoApplicantEducation.Text = "Education Level";
            // 
            // pnlCoApplicantIndustry
            // 
            pnlCoApplicantIndustry.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantIndustry.Controls.Add(cboCoApplicantIndustry);
            pnlCoApplicantIndustry.Controls.Add(lblCoApplicantIndustry);
            pnlCoApplicantIndustry.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantIndustry.Location = new System.Drawing.Point(209, 59);
            pnlCoApplicantIndustry.Name = "pnlCoApplicantIndustry";
            pnlCoApplicantIndustry.Size = new System.Drawing.Size(272, 50);
            pnlCoApplicantIndustry.TabIndex = 10;
            // 
            // cboCoApplicantIndustry
            // 
            cboCoApplicantIndustry.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboCoApplicantIndustry.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboCoApplicantIndustry.BackColor = System.Drawing.Color.Azure;
            cboCoApplicantIndustry.Dock = DockStyle.Bottom;
            cboCoApplicantIndustry.FormattingEnabled = true;
            cboCoApplicantIndustry.Location = new System.Drawing.Point(0, 22);
            cboCoApplicantIndustry.Name = "cboCoApplicantIndustry";
            cboCoApplicantIndustry.Size = new System.Drawing.Size(272, 28);
            cboCoApplicantIndustry.TabIndex = 0;
            cboCoApplicantIndustry.Tag = "Co-Applicant Industry";
            cboCoApplicantIndustry.SelectedIndexChanged += cboCoAppIndustry_SelectedIndexChanged;
            cboCoApplicantIndustry.TextChanged += CheckControl_TextChanged_Optional;
            cboCoApplicantIndustry.Leave += cboCoApplicantIndustry_OnLeave;
            // 
            // lblCoApplicantIndustry
            // 
            lblCoApplicantIndustry.AutoSize = true;
            lblCoApplicantIndustry.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantIndustry.Dock = DockStyle.Top;
            lblCoApplicantIndustry.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantIndustry.Name = "lblCoApplicantIndustry";
            lblCoApplicantIndustry.Size = new System.Drawing.Size(66, 20);
            lblCoApplicantIndustry.TabIndex = 0;
            lblCoApplicantIndustry.Text = "Industry";
            // 
            // pnlCoApplicantOccupation
            // 
            pnlCoApplicantOccupation.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantOccupation.Controls.Add(cboCoApplicantOccupation);
            pnlCoApplicantOccupation.Controls.Add(lblCoApplicantOccupation);
            pnlCoApplicantOccupation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantOccupation.Location = new System.Drawing.Point(487, 59);
            pnlCoApplicantOccupation.Name = "pnlCoApplicantOccupation";
            pnlCoApplicantOccupation.Size = new System.Drawing.Size(300, 50);
            pnlCoApplicantOccupation.TabIndex = 11;
            // 
            // cboCoApplicantOccupation
            // 
            cboCoApplicantOccupation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboCoApplicantOccupation.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboCoApplicantOccupation.BackColor = System.Drawing.Color.Azure;
            cboCoApplicantOccupation.Dock = DockStyle.Bottom;
            cboCoApplicantOccupation.FormattingEnabled = true;
            cboCoApplicantOccupation.Location = new System.Drawing.Point(0, 22);
            cboCoApplicantOccupation.Name = "cboCoApplicantOccupation";
            cboCoApplicantOccupation.Size = new System.Drawing.Size(300, 28);
            cboCoApplicantOccupation.TabIndex = 0;
            cboCoApplicantOccupation.Tag = "Co-Applicant Occupation";
            cboCoApplicantOccupation.TextChanged += CheckControl_TextChanged_Optional;
            // 
            // lblCoApplicantOccupation
            // 
            lblCoApplicantOccupation.AutoSize = true;
            lblCoApplicantOccupation.BackColor = System.Drawing.Color.Transparent;
            lblCoApplicantOccupation.Dock = DockStyle.Top;
            lblCoApplicantOccupation.Location = new System.Drawing.Point(0, 0);
            lblCoApplicantOccupation.Name = "lblCoApplicantOccupation";
            lblCoApplicantOccupation.Size = new System.Drawing.Size(90, 20);
            lblCoApplicantOccupation.TabIndex = 0;
            lblCoApplicantOccupation.Text = "Occupation";
            // 
            // pnlCoApplicantMilitaryDiscount
            // 
            pnlCoApplicantMilitaryDiscount.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantMilitaryDiscount.Controls.Add(chkCoApplicantMilitaryDiscount);
            pnlCoApplicantMilitaryDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            pnlCoApplicantMilitaryDiscount.Location = new System.Drawing.Point(793, 59);
            pnlCoApplicantMilitaryDiscount.Name = "pnlCoApplicantMilitaryDiscount";
            pnlCoApplicantMilitaryDiscount.Size = new System.Drawing.Size(100, 50);
            pnlCoApplicantMilitaryDiscount.TabIndex = 14;
            // 
            // chkCoApplicantMilitaryDiscount
            // 
            chkCoApplicantMilitaryDiscount.AutoSize = true;
            chkCoApplicantMilitaryDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkCoApplicantMilitaryDiscount.Location = new System.Drawing.Point(4, 4);
            chkCoApplicantMilitaryDiscount.Name = "chkCoApplicantMilitaryDiscount";
            chkCoApplicantMilitaryDiscount.Size = new System.Drawing.Size(91, 44);
            chkCoApplicantMilitaryDiscount.TabIndex = 1;
            chkCoApplicantMilitaryDiscount.Tag = "Co-Applicant Military Discount";
            chkCoApplicantMilitaryDiscount.Text = "Military\nDiscount";
            chkCoApplicantMilitaryDiscount.UseVisualStyleBackColor = true;
            // 
            // pnlCoapplicantPhoneNumber
            // 
            pnlCoapplicantPhoneNumber.BackColor = System.Drawing.Color.Wheat;
            pnlCoapplicantPhoneNumber.Controls.Add(txtCoApplicantPhoneNumber);
            pnlCoapplicantPhoneNumber.Controls.Add(label2);
            pnlCoapplicantPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoapplicantPhoneNumber.Location = new System.Drawing.Point(899, 59);
            pnlCoapplicantPhoneNumber.Name = "pnlCoapplicantPhoneNumber";
            pnlCoapplicantPhoneNumber.Size = new System.Drawing.Size(150, 50);
            pnlCoapplicantPhoneNumber.TabIndex = 13;
            // 
            // txtCoApplicantPhoneNumber
            // 
            txtCoApplicantPhoneNumber.BackColor = System.Drawing.Color.Azure;
            txtCoApplicantPhoneNumber.BorderStyle = BorderStyle.FixedSingle;
            txtCoApplicantPhoneNumber.CharacterCasing = CharacterCasing.Upper;
            txtCoApplicantPhoneNumber.Dock = DockStyle.Bottom;
            txtCoApplicantPhoneNumber.Location = new System.Drawing.Point(0, 24);
            txtCoApplicantPhoneNumber.Name = "txtCoApplicantPhoneNumber";
            txtCoApplicantPhoneNumber.Size = new System.Drawing.Size(150, 26);
            txtCoApplicantPhoneNumber.TabIndex = 0;
            txtCoApplicantPhoneNumber.Tag = "Co-Applicant Middle Name";
            txtCoApplicantPhoneNumber.TextChanged += txtCoApplicantPhoneNumber_TextChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Dock = DockStyle.Top;
            label2.Location = new System.Drawing.Point(0, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(115, 20);
            label2.TabIndex = 0;
            label2.Text = "Phone Number";
            // 
            // pnlCoApplicantEmailAddres
            // 
            pnlCoApplicantEmailAddres.BackColor = System.Drawing.Color.Wheat;
            pnlCoApplicantEmailAddres.Controls.Add(txtCoApplicantEmailAddress);
            pnlCoApplicantEmailAddres.Controls.Add(label3);
            pnlCoApplicantEmailAddres.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlCoApplicantEmailAddres.Location = new System.Drawing.Point(3, 115);
            pnlCoApplicantEmailAddres.Name = "pnlCoApplicantEmailAddres";
            pnlCoApplicantEmailAddres.Size = new System.Drawing.Size(275, 50);
            pnlCoApplicantEmailAddres.TabIndex = 14;
            // 
            // txtCoApplicantEmailAddress
            // 
            txtCoApplicantEmailAddress.BackColor = System.Drawing.Color.Azure;
            txtCoApplicantEmailAddress.BorderStyle = BorderStyle.FixedSingle;
            txtCoApplicantEmailAddress.Dock = DockStyle.Bottom;
            txtCoApplicantEmailAddress.Location = new System.Drawing.Point(0, 24);
            txtCoApplicantEmailAddress.Name = "txtCoApplicantEmailAddress";
            txtCoApplicantEmailAddress.Size = new System.Drawing.Size(275, 26);
            txtCoApplicantEmailAddress.TabIndex = 0;
            txtCoApplicantEmailAddress.Tag = "Co-Applicant Email Address";
        }
    }
}
