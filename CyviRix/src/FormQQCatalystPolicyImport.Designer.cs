namespace CyviRix
{
    partial class FormQQCatalystPolicyImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonAuthenticate = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.gbxAuthentication = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbxResultsAndImport = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelSelectPolicyAndImport = new System.Windows.Forms.Label();
            this.lblHoldControlToSelectMultiple = new System.Windows.Forms.Label();
            this.flpMasterPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAuthenticate = new System.Windows.Forms.Panel();
            this.panelSearchPolicies = new System.Windows.Forms.Panel();
            this.gbxSearchCriteria = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblComingSoon = new System.Windows.Forms.Label();
            this.rbtSearchLastName = new System.Windows.Forms.RadioButton();
            this.dtpEffectDateSearchEnd = new System.Windows.Forms.DateTimePicker();
            this.gbxLastNameSearch = new System.Windows.Forms.GroupBox();
            this.txtLastNameSearch = new System.Windows.Forms.TextBox();
            this.dtpEffectDateSearchStart = new System.Windows.Forms.DateTimePicker();
            this.rbtEffectiveDateSearch = new System.Windows.Forms.RadioButton();
            this.lblSearchBy = new System.Windows.Forms.Label();
            this.gbxSearchPolicy = new System.Windows.Forms.GroupBox();
            this.panelSelectPolicy = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.gbxAuthentication.SuspendLayout();
            this.gbxResultsAndImport.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flpMasterPanel.SuspendLayout();
            this.panelAuthenticate.SuspendLayout();
            this.panelSearchPolicies.SuspendLayout();
            this.gbxSearchCriteria.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbxLastNameSearch.SuspendLayout();
            this.panelSelectPolicy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonAuthenticate
            // 
            this.buttonAuthenticate.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.buttonAuthenticate.Location = new System.Drawing.Point(415, 57);
            this.buttonAuthenticate.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.buttonAuthenticate.Name = "buttonAuthenticate";
            this.buttonAuthenticate.Size = new System.Drawing.Size(264, 44);
            this.buttonAuthenticate.TabIndex = 7;
            this.buttonAuthenticate.Text = "Authenticate";
            this.buttonAuthenticate.UseVisualStyleBackColor = false;
            this.buttonAuthenticate.Click += new System.EventHandler(this.buttonAuthenticate_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnImport.Location = new System.Drawing.Point(368, 549);
            this.btnImport.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(360, 44);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import Selected Policy";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.ButtonImportSelectedPolicy_Click);
            // 
            // gbxAuthentication
            // 
            this.gbxAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxAuthentication.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gbxAuthentication.Controls.Add(this.buttonAuthenticate);
            this.gbxAuthentication.Controls.Add(this.label3);
            this.gbxAuthentication.Location = new System.Drawing.Point(14, 0);
            this.gbxAuthentication.Margin = new System.Windows.Forms.Padding(8);
            this.gbxAuthentication.Name = "gbxAuthentication";
            this.gbxAuthentication.Size = new System.Drawing.Size(1107, 126);
            this.gbxAuthentication.TabIndex = 8;
            this.gbxAuthentication.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(377, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(341, 23);
            this.label3.TabIndex = 14;
            this.label3.Text = "Click Authenticate and Login to QQ Catalyst";
            // 
            // gbxResultsAndImport
            // 
            this.gbxResultsAndImport.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gbxResultsAndImport.Controls.Add(this.groupBox9);
            this.gbxResultsAndImport.Controls.Add(this.groupBox7);
            this.gbxResultsAndImport.Controls.Add(this.groupBox1);
            this.gbxResultsAndImport.Location = new System.Drawing.Point(1038, 132);
            this.gbxResultsAndImport.Margin = new System.Windows.Forms.Padding(8);
            this.gbxResultsAndImport.MinimumSize = new System.Drawing.Size(1100, 0);
            this.gbxResultsAndImport.Name = "gbxResultsAndImport";
            this.gbxResultsAndImport.Size = new System.Drawing.Size(1118, 262);
            this.gbxResultsAndImport.TabIndex = 10;
            this.gbxResultsAndImport.TabStop = false;
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Controls.Add(this.groupBox12);
            this.groupBox9.Location = new System.Drawing.Point(1154, 8);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(8);
            this.groupBox9.MinimumSize = new System.Drawing.Size(1100, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(1118, 343);
            this.groupBox9.TabIndex = 17;
            this.groupBox9.TabStop = false;
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox10.Controls.Add(this.groupBox11);
            this.groupBox10.Location = new System.Drawing.Point(1154, 8);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(8);
            this.groupBox10.MinimumSize = new System.Drawing.Size(1100, 0);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(1118, 343);
            this.groupBox10.TabIndex = 16;
            this.groupBox10.TabStop = false;
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox11.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox11.Controls.Add(this.label6);
            this.groupBox11.Controls.Add(this.label7);
            this.groupBox11.Location = new System.Drawing.Point(6, 27);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(8);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(1142, 290);
            this.groupBox11.TabIndex = 15;
            this.groupBox11.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(412, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(243, 23);
            this.label6.TabIndex = 15;
            this.label6.Text = "Select Client to Display Policies";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(392, 218);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(305, 23);
            this.label7.TabIndex = 16;
            this.label7.Text = "Hold Control to Select Multiple Policies";
            // 
            // groupBox12
            // 
            this.groupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox12.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox12.Controls.Add(this.label8);
            this.groupBox12.Controls.Add(this.label9);
            this.groupBox12.Location = new System.Drawing.Point(6, 27);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(8);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(1142, 290);
            this.groupBox12.TabIndex = 15;
            this.groupBox12.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(412, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(243, 23);
            this.label8.TabIndex = 15;
            this.label8.Text = "Select Client to Display Policies";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(392, 218);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(305, 23);
            this.label9.TabIndex = 16;
            this.label9.Text = "Hold Control to Select Multiple Policies";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox7.Controls.Add(this.groupBox8);
            this.groupBox7.Location = new System.Drawing.Point(1154, 8);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(8);
            this.groupBox7.MinimumSize = new System.Drawing.Size(1100, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(1118, 343);
            this.groupBox7.TabIndex = 16;
            this.groupBox7.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Location = new System.Drawing.Point(6, 27);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(1142, 290);
            this.groupBox8.TabIndex = 15;
            this.groupBox8.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(412, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(243, 23);
            this.label4.TabIndex = 15;
            this.label4.Text = "Select Client to Display Policies";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(392, 218);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(305, 23);
            this.label5.TabIndex = 16;
            this.label5.Text = "Hold Control to Select Multiple Policies";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox1.Controls.Add(this.labelSelectPolicyAndImport);
            this.groupBox1.Controls.Add(this.lblHoldControlToSelectMultiple);
            this.groupBox1.Location = new System.Drawing.Point(8, 675);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1130, 290);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // labelSelectPolicyAndImport
            // 
            this.labelSelectPolicyAndImport.AutoSize = true;
            this.labelSelectPolicyAndImport.Location = new System.Drawing.Point(412, 22);
            this.labelSelectPolicyAndImport.Name = "labelSelectPolicyAndImport";
            this.labelSelectPolicyAndImport.Size = new System.Drawing.Size(243, 23);
            this.labelSelectPolicyAndImport.TabIndex = 15;
            this.labelSelectPolicyAndImport.Text = "Select Client to Display Policies";
            // 
            // lblHoldControlToSelectMultiple
            // 
            this.lblHoldControlToSelectMultiple.AutoSize = true;
            this.lblHoldControlToSelectMultiple.Location = new System.Drawing.Point(392, 218);
            this.lblHoldControlToSelectMultiple.Name = "lblHoldControlToSelectMultiple";
            this.lblHoldControlToSelectMultiple.Size = new System.Drawing.Size(305, 23);
            this.lblHoldControlToSelectMultiple.TabIndex = 16;
            this.lblHoldControlToSelectMultiple.Text = "Hold Control to Select Multiple Policies";
            // 
            // flpMasterPanel
            // 
            this.flpMasterPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.flpMasterPanel.Controls.Add(this.panelAuthenticate);
            this.flpMasterPanel.Controls.Add(this.panelSearchPolicies);
            this.flpMasterPanel.Controls.Add(this.panelSelectPolicy);
            this.flpMasterPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMasterPanel.Location = new System.Drawing.Point(0, 0);
            this.flpMasterPanel.Name = "flpMasterPanel";
            this.flpMasterPanel.Size = new System.Drawing.Size(1143, 983);
            this.flpMasterPanel.TabIndex = 14;
            // 
            // panelAuthenticate
            // 
            this.panelAuthenticate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelAuthenticate.Controls.Add(this.gbxAuthentication);
            this.panelAuthenticate.Location = new System.Drawing.Point(3, 3);
            this.panelAuthenticate.Name = "panelAuthenticate";
            this.panelAuthenticate.Size = new System.Drawing.Size(1139, 126);
            this.panelAuthenticate.TabIndex = 18;
            // 
            // panelSearchPolicies
            // 
            this.panelSearchPolicies.Controls.Add(this.gbxSearchCriteria);
            this.panelSearchPolicies.Controls.Add(this.gbxSearchPolicy);
            this.panelSearchPolicies.Location = new System.Drawing.Point(3, 135);
            this.panelSearchPolicies.Name = "panelSearchPolicies";
            this.panelSearchPolicies.Size = new System.Drawing.Size(1140, 215);
            this.panelSearchPolicies.TabIndex = 16;
            this.panelSearchPolicies.Visible = false;
            // 
            // gbxSearchCriteria
            // 
            this.gbxSearchCriteria.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gbxSearchCriteria.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gbxSearchCriteria.Controls.Add(this.gbxResultsAndImport);
            this.gbxSearchCriteria.Controls.Add(this.groupBox3);
            this.gbxSearchCriteria.Controls.Add(this.buttonSearch);
            this.gbxSearchCriteria.Controls.Add(this.groupBox2);
            this.gbxSearchCriteria.Controls.Add(this.lblSearchBy);
            this.gbxSearchCriteria.Location = new System.Drawing.Point(-17, 5);
            this.gbxSearchCriteria.Name = "gbxSearchCriteria";
            this.gbxSearchCriteria.Size = new System.Drawing.Size(1156, 204);
            this.gbxSearchCriteria.TabIndex = 20;
            this.gbxSearchCriteria.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(3, 670);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1156, 204);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button1.Location = new System.Drawing.Point(446, 93);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(264, 44);
            this.button1.TabIndex = 1;
            this.button1.Text = "Search Policies";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Location = new System.Drawing.Point(376, 11);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(589, 84);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox5.Controls.Add(this.dateTimePicker3);
            this.groupBox5.Controls.Add(this.radioButton1);
            this.groupBox5.Controls.Add(this.textBox1);
            this.groupBox5.Location = new System.Drawing.Point(25, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(564, 52);
            this.groupBox5.TabIndex = 20;
            this.groupBox5.TabStop = false;
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new System.Drawing.Point(6, 26);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(306, 31);
            this.dateTimePicker3.TabIndex = 17;
            // 
            // radioButton1
            // 
            this.radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(11, 33);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(108, 27);
            this.radioButton1.TabIndex = 16;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Last Name";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(195, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(309, 31);
            this.textBox1.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox6.Controls.Add(this.dateTimePicker1);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.radioButton2);
            this.groupBox6.Controls.Add(this.dateTimePicker2);
            this.groupBox6.Location = new System.Drawing.Point(27, 16);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.groupBox6.Size = new System.Drawing.Size(508, 75);
            this.groupBox6.TabIndex = 19;
            this.groupBox6.TabStop = false;
            this.groupBox6.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(366, 3);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker1.MinDate = new System.DateTime(2024, 4, 2, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(132, 31);
            this.dateTimePicker1.TabIndex = 3;
            this.dateTimePicker1.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(338, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label1.Size = new System.Drawing.Size(27, 26);
            this.label1.TabIndex = 5;
            this.label1.Text = "To";
            this.label1.Visible = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(9, 3);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(184, 27);
            this.radioButton2.TabIndex = 17;
            this.radioButton2.Text = "Effective Date Range";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(206, 3);
            this.dateTimePicker2.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker2.MinDate = new System.DateTime(2024, 4, 2, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(132, 31);
            this.dateTimePicker2.TabIndex = 6;
            this.dateTimePicker2.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(278, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 26);
            this.label2.TabIndex = 18;
            this.label2.Text = "Search By:";
            // 
            // buttonSearch
            // 
            this.buttonSearch.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.buttonSearch.Location = new System.Drawing.Point(449, 132);
            this.buttonSearch.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(264, 44);
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = "Search Policies";
            this.buttonSearch.UseVisualStyleBackColor = false;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox2.Controls.Add(this.lblComingSoon);
            this.groupBox2.Controls.Add(this.rbtSearchLastName);
            this.groupBox2.Controls.Add(this.dtpEffectDateSearchEnd);
            this.groupBox2.Controls.Add(this.gbxLastNameSearch);
            this.groupBox2.Controls.Add(this.dtpEffectDateSearchStart);
            this.groupBox2.Controls.Add(this.rbtEffectiveDateSearch);
            this.groupBox2.Location = new System.Drawing.Point(385, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(585, 133);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            // 
            // lblComingSoon
            // 
            this.lblComingSoon.AutoSize = true;
            this.lblComingSoon.Location = new System.Drawing.Point(214, 72);
            this.lblComingSoon.Name = "lblComingSoon";
            this.lblComingSoon.Size = new System.Drawing.Size(111, 23);
            this.lblComingSoon.TabIndex = 22;
            this.lblComingSoon.Text = "Coming Soon";
            // 
            // rbtSearchLastName
            // 
            this.rbtSearchLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtSearchLastName.AutoSize = true;
            this.rbtSearchLastName.Checked = true;
            this.rbtSearchLastName.Location = new System.Drawing.Point(6, 25);
            this.rbtSearchLastName.Name = "rbtSearchLastName";
            this.rbtSearchLastName.Size = new System.Drawing.Size(108, 27);
            this.rbtSearchLastName.TabIndex = 16;
            this.rbtSearchLastName.TabStop = true;
            this.rbtSearchLastName.Text = "Last Name";
            this.rbtSearchLastName.UseVisualStyleBackColor = true;
            this.rbtSearchLastName.CheckedChanged += new System.EventHandler(this.rbtSearchLastName_CheckedChanged_1);
            // 
            // dtpEffectDateSearchEnd
            // 
            this.dtpEffectDateSearchEnd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtpEffectDateSearchEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEffectDateSearchEnd.Location = new System.Drawing.Point(343, 67);
            this.dtpEffectDateSearchEnd.Margin = new System.Windows.Forms.Padding(0);
            this.dtpEffectDateSearchEnd.MinDate = new System.DateTime(2024, 4, 2, 0, 0, 0, 0);
            this.dtpEffectDateSearchEnd.Name = "dtpEffectDateSearchEnd";
            this.dtpEffectDateSearchEnd.Size = new System.Drawing.Size(132, 31);
            this.dtpEffectDateSearchEnd.TabIndex = 21;
            this.dtpEffectDateSearchEnd.Visible = false;
            // 
            // gbxLastNameSearch
            // 
            this.gbxLastNameSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gbxLastNameSearch.Controls.Add(this.txtLastNameSearch);
            this.gbxLastNameSearch.Location = new System.Drawing.Point(19, 26);
            this.gbxLastNameSearch.Name = "gbxLastNameSearch";
            this.gbxLastNameSearch.Size = new System.Drawing.Size(564, 28);
            this.gbxLastNameSearch.TabIndex = 20;
            this.gbxLastNameSearch.TabStop = false;
            // 
            // txtLastNameSearch
            // 
            this.txtLastNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastNameSearch.Location = new System.Drawing.Point(156, -1);
            this.txtLastNameSearch.Name = "txtLastNameSearch";
            this.txtLastNameSearch.Size = new System.Drawing.Size(309, 31);
            this.txtLastNameSearch.TabIndex = 0;
            // 
            // dtpEffectDateSearchStart
            // 
            this.dtpEffectDateSearchStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtpEffectDateSearchStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEffectDateSearchStart.Location = new System.Drawing.Point(205, 67);
            this.dtpEffectDateSearchStart.Margin = new System.Windows.Forms.Padding(0);
            this.dtpEffectDateSearchStart.MinDate = new System.DateTime(2024, 4, 2, 0, 0, 0, 0);
            this.dtpEffectDateSearchStart.Name = "dtpEffectDateSearchStart";
            this.dtpEffectDateSearchStart.Size = new System.Drawing.Size(132, 31);
            this.dtpEffectDateSearchStart.TabIndex = 6;
            this.dtpEffectDateSearchStart.Visible = false;
            // 
            // rbtEffectiveDateSearch
            // 
            this.rbtEffectiveDateSearch.AutoSize = true;
            this.rbtEffectiveDateSearch.Location = new System.Drawing.Point(6, 72);
            this.rbtEffectiveDateSearch.Name = "rbtEffectiveDateSearch";
            this.rbtEffectiveDateSearch.Size = new System.Drawing.Size(184, 27);
            this.rbtEffectiveDateSearch.TabIndex = 17;
            this.rbtEffectiveDateSearch.Text = "Effective Date Range";
            this.rbtEffectiveDateSearch.UseVisualStyleBackColor = true;
            this.rbtEffectiveDateSearch.CheckedChanged += new System.EventHandler(this.rbtEffectiveDateSearch_CheckedChanged_1);
            // 
            // lblSearchBy
            // 
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchBy.Location = new System.Drawing.Point(254, 46);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Size = new System.Drawing.Size(101, 26);
            this.lblSearchBy.TabIndex = 18;
            this.lblSearchBy.Text = "Search By:";
            // 
            // gbxSearchPolicy
            // 
            this.gbxSearchPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSearchPolicy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gbxSearchPolicy.Location = new System.Drawing.Point(5, 20);
            this.gbxSearchPolicy.Margin = new System.Windows.Forms.Padding(8);
            this.gbxSearchPolicy.Name = "gbxSearchPolicy";
            this.gbxSearchPolicy.Size = new System.Drawing.Size(1106, 189);
            this.gbxSearchPolicy.TabIndex = 10;
            this.gbxSearchPolicy.TabStop = false;
            // 
            // panelSelectPolicy
            // 
            this.panelSelectPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelSelectPolicy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelSelectPolicy.Controls.Add(this.dataGridView1);
            this.panelSelectPolicy.Controls.Add(this.btnImport);
            this.panelSelectPolicy.Location = new System.Drawing.Point(3, 356);
            this.panelSelectPolicy.MinimumSize = new System.Drawing.Size(800, 0);
            this.panelSelectPolicy.Name = "panelSelectPolicy";
            this.panelSelectPolicy.Size = new System.Drawing.Size(1139, 600);
            this.panelSelectPolicy.TabIndex = 17;
            this.panelSelectPolicy.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(-3, 14);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1136, 535);
            this.dataGridView1.TabIndex = 0;
            // 
            // FormQQCatalystPolicyImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1143, 985);
            this.Controls.Add(this.flpMasterPanel);
            this.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "FormQQCatalystPolicyImport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Policy From QQ Catalyst";
            this.Load += new System.EventHandler(this.FormQQCatalystPolicyImport_Shown);
            this.Shown += new System.EventHandler(this.FormQQCatalystPolicyImport_Shown);
            this.gbxAuthentication.ResumeLayout(false);
            this.gbxAuthentication.PerformLayout();
            this.gbxResultsAndImport.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flpMasterPanel.ResumeLayout(false);
            this.panelAuthenticate.ResumeLayout(false);
            this.panelSearchPolicies.ResumeLayout(false);
            this.gbxSearchCriteria.ResumeLayout(false);
            this.gbxSearchCriteria.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbxLastNameSearch.ResumeLayout(false);
            this.gbxLastNameSearch.PerformLayout();
            this.panelSelectPolicy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button buttonAuthenticate;
        private System.Windows.Forms.GroupBox gbxAuthentication;
        private System.Windows.Forms.GroupBox gbxResultsAndImport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FlowLayoutPanel flpMasterPanel;
        private System.Windows.Forms.Label labelSelectPolicyAndImport;
        private System.Windows.Forms.Panel panelSearchPolicies;
        private System.Windows.Forms.GroupBox gbxSearchPolicy;
        private System.Windows.Forms.RadioButton rbtEffectiveDateSearch;
        private System.Windows.Forms.DateTimePicker dtpEffectDateSearchStart;
        private System.Windows.Forms.Label lblSearchBy;
        private System.Windows.Forms.RadioButton rbtSearchLastName;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.TextBox txtLastNameSearch;
        private System.Windows.Forms.Panel panelAuthenticate;
        private System.Windows.Forms.Panel panelSelectPolicy;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbxSearchCriteria;
        private System.Windows.Forms.GroupBox gbxLastNameSearch;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblHoldControlToSelectMultiple;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.DateTimePicker dtpEffectDateSearchEnd;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lblComingSoon;
    }
}
