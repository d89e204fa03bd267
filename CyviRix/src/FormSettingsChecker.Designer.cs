namespace CyviRix
{
    partial class FormSettingsChecker
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlResults;
        private System.Windows.Forms.Label lblUserLevelResult;
        private System.Windows.Forms.Label lblUserLevel;
        private System.Windows.Forms.Label lblJavaVersionResult;
        private System.Windows.Forms.Label lblJavaVersion;
        private System.Windows.Forms.Button btnCheckSettings;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListBox lstboxAntivirus;
        private System.Windows.Forms.Label lblCPU;
        private System.Windows.Forms.Label lblCPUResult;
        private System.Windows.Forms.Label lblOSVersionResult;
        private System.Windows.Forms.Label lblOSversion;
        private System.Windows.Forms.Label lblUserDPIResult;
        private System.Windows.Forms.Label lblUserDPI;
        private System.Windows.Forms.Label lblQuoteRushVersionResult;
        private System.Windows.Forms.Label lblQuoteRushVersion;
        private System.Windows.Forms.Label lblLatestQuoteRushVersionResult;
        private System.Windows.Forms.Label lblLatestQuoteRushVersion;
        private static System.Collections.Generic.List<System.Windows.Forms.Label> ResultLabels;
        private System.Windows.Forms.Button btnCompareCPU;
        private System.Windows.Forms.Button btnOpenJavaSite;
        private System.Windows.Forms.Label lblRAMResult;
        private System.Windows.Forms.Label lblRAM;
        private System.Windows.Forms.Label lblOSIs64BitResult;
        private System.Windows.Forms.Label lblOSIs64Bit;
        private System.Windows.Forms.TextBox txtWarning;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlResults = new System.Windows.Forms.Panel();
            this.lblRAMResult = new System.Windows.Forms.Label();
            this.lblRAM = new System.Windows.Forms.Label();
            this.lblOSIs64BitResult = new System.Windows.Forms.Label();
            this.lblOSIs64Bit = new System.Windows.Forms.Label();
            this.lblLatestQuoteRushVersionResult = new System.Windows.Forms.Label();
            this.lblLatestQuoteRushVersion = new System.Windows.Forms.Label();
            this.lblQuoteRushVersionResult = new System.Windows.Forms.Label();
            this.lblQuoteRushVersion = new System.Windows.Forms.Label();
            this.lblUserDPIResult = new System.Windows.Forms.Label();
            this.lblUserDPI = new System.Windows.Forms.Label();
            this.lblOSVersionResult = new System.Windows.Forms.Label();
            this.lblOSversion = new System.Windows.Forms.Label();
            this.lblCPUResult = new System.Windows.Forms.Label();
            this.lblCPU = new System.Windows.Forms.Label();
            this.lblUserLevelResult = new System.Windows.Forms.Label();
            this.lblUserLevel = new System.Windows.Forms.Label();
            this.lblJavaVersionResult = new System.Windows.Forms.Label();
            this.lblJavaVersion = new System.Windows.Forms.Label();
            this.btnCheckSettings = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lstboxAntivirus = new System.Windows.Forms.ListBox();
            this.btnCompareCPU = new System.Windows.Forms.Button();
            this.btnOpenJavaSite = new System.Windows.Forms.Button();
            this.txtWarning = new System.Windows.Forms.TextBox();
            this.pnlResults.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlResults
            // 
            this.pnlResults.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlResults.Controls.Add(this.lblRAMResult);
            this.pnlResults.Controls.Add(this.lblRAM);
            this.pnlResults.Controls.Add(this.lblOSIs64BitResult);
            this.pnlResults.Controls.Add(this.lblOSIs64Bit);
            this.pnlResults.Controls.Add(this.lblLatestQuoteRushVersionResult);
            this.pnlResults.Controls.Add(this.lblLatestQuoteRushVersion);
            this.pnlResults.Controls.Add(this.lblQuoteRushVersionResult);
            this.pnlResults.Controls.Add(this.lblQuoteRushVersion);
            this.pnlResults.Controls.Add(this.lblUserDPIResult);
            this.pnlResults.Controls.Add(this.lblUserDPI);
            this.pnlResults.Controls.Add(this.lblOSVersionResult);
            this.pnlResults.Controls.Add(this.lblOSversion);
            this.pnlResults.Controls.Add(this.lblCPUResult);
            this.pnlResults.Controls.Add(this.lblCPU);
            this.pnlResults.Controls.Add(this.lblUserLevelResult);
            this.pnlResults.Controls.Add(this.lblUserLevel);
            this.pnlResults.Controls.Add(this.lblJavaVersionResult);
            this.pnlResults.Controls.Add(this.lblJavaVersion);
            this.pnlResults.Location = new System.Drawing.Point(180, 24);
            this.pnlResults.Name = "pnlResults";
            this.pnlResults.Size = new System.Drawing.Size(228, 170);
            this.pnlResults.TabIndex = 27;
            // 
            // lblRAMResult
            // 
            this.lblRAMResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblRAMResult.Location = new System.Drawing.Point(71, 89);
            this.lblRAMResult.Name = "lblRAMResult";
            this.lblRAMResult.Padding = new System.Windows.Forms.Padding(2);
            this.lblRAMResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRAMResult.Size = new System.Drawing.Size(154, 17);
            this.lblRAMResult.TabIndex = 47;
            this.lblRAMResult.Text = "?";
            this.lblRAMResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRAM
            // 
            this.lblRAM.AutoSize = true;
            this.lblRAM.Location = new System.Drawing.Point(3, 89);
            this.lblRAM.Name = "lblRAM";
            this.lblRAM.Padding = new System.Windows.Forms.Padding(2);
            this.lblRAM.Size = new System.Drawing.Size(62, 17);
            this.lblRAM.TabIndex = 46;
            this.lblRAM.Text = "RAM (GB):";
            // 
            // lblOSIs64BitResult
            // 
            this.lblOSIs64BitResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblOSIs64BitResult.Location = new System.Drawing.Point(77, 55);
            this.lblOSIs64BitResult.Name = "lblOSIs64BitResult";
            this.lblOSIs64BitResult.Padding = new System.Windows.Forms.Padding(2);
            this.lblOSIs64BitResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOSIs64BitResult.Size = new System.Drawing.Size(148, 17);
            this.lblOSIs64BitResult.TabIndex = 45;
            this.lblOSIs64BitResult.Text = "?";
            this.lblOSIs64BitResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOSIs64Bit
            // 
            this.lblOSIs64Bit.AutoSize = true;
            this.lblOSIs64Bit.Location = new System.Drawing.Point(3, 55);
            this.lblOSIs64Bit.Name = "lblOSIs64Bit";
            this.lblOSIs64Bit.Padding = new System.Windows.Forms.Padding(2);
            this.lblOSIs64Bit.Size = new System.Drawing.Size(68, 17);
            this.lblOSIs64Bit.TabIndex = 44;
            this.lblOSIs64Bit.Text = "OS is 64-bit:";
            // 
            // lblLatestQuoteRushVersionResult
            // 
            this.lblLatestQuoteRushVersionResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblLatestQuoteRushVersionResult.Location = new System.Drawing.Point(147, 21);
            this.lblLatestQuoteRushVersionResult.Name = "lblLatestQuoteRushVersionResult";
            this.lblLatestQuoteRushVersionResult.Padding = new System.Windows.Forms.Padding(2);
            this.lblLatestQuoteRushVersionResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLatestQuoteRushVersionResult.Size = new System.Drawing.Size(78, 17);
            this.lblLatestQuoteRushVersionResult.TabIndex = 43;
            this.lblLatestQuoteRushVersionResult.Text = "?";
            this.lblLatestQuoteRushVersionResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLatestQuoteRushVersion
            // 
            this.lblLatestQuoteRushVersion.AutoSize = true;
            this.lblLatestQuoteRushVersion.Location = new System.Drawing.Point(3, 21);
            this.lblLatestQuoteRushVersion.Name = "lblLatestQuoteRushVersion";
            this.lblLatestQuoteRushVersion.Padding = new System.Windows.Forms.Padding(2);
            this.lblLatestQuoteRushVersion.Size = new System.Drawing.Size(138, 17);
            this.lblLatestQuoteRushVersion.TabIndex = 42;
            this.lblLatestQuoteRushVersion.Text = "Latest QuoteRush Version:";
            // 
            // lblQuoteRushVersionResult
            // 
            this.lblQuoteRushVersionResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblQuoteRushVersionResult.Location = new System.Drawing.Point(115, 4);
            this.lblQuoteRushVersionResult.Name = "lblQuoteRushVersionResult";
            this.lblQuoteRushVersionResult.Padding = new System.Windows.Forms.Padding(2);
            this.lblQuoteRushVersionResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQuoteRushVersionResult.Size = new System.Drawing.Size(110, 17);
            this.lblQuoteRushVersionResult.TabIndex = 41;
            this.lblQuoteRushVersionResult.Text = "?";
            this.lblQuoteRushVersionResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuoteRushVersion
            // 
            this.lblQuoteRushVersion.AutoSize = true;
            this.lblQuoteRushVersion.Location = new System.Drawing.Point(3, 4);
            this.lblQuoteRushVersion.Name = "lblQuoteRushVersion";
            this.lblQuoteRushVersion.Padding = new System.Windows.Forms.Padding(2);
            this.lblQuoteRushVersion.Size = new System.Drawing.Size(106, 17);
            this.lblQuoteRushVersion.TabIndex = 40;
            this.lblQuoteRushVersion.Text = "QuoteRush Version:";
            // 
            // lblUserDPIResult
            // 
            this.lblUserDPIResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblUserDPIResult.Location = new System.Drawing.Point(103, 142);
            this.lblUserDPIResult.Name = "lblUserDPIResult";
            this.lblUserDPIResult.Padding = new System.Windows.Forms.Padding(2);
            this.lblUserDPIResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUserDPIResult.Size = new System.Drawing.Size(122, 17);
            this.lblUserDPIResult.TabIndex = 39;
            this.lblUserDPIResult.Text = "?";
            this.lblUserDPIResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUserDPI
            // 
            this.lblUserDPI.AutoSize = true;
            this.lblUserDPI.Location = new System.Drawing.Point(3, 142);
            this.lblUserDPI.Name = "lblUserDPI";
            this.lblUserDPI.Padding = new System.Windows.Forms.Padding(2);
            this.lblUserDPI.Size = new System.Drawing.Size(94, 17);
            this.lblUserDPI.TabIndex = 38;
            this.lblUserDPI.Text = "Current User DPI:";
            // 
            // lblOSVersionResult
            // 
            this.lblOSVersionResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblOSVersionResult.Location = new System.Drawing.Point(76, 38);
            this.lblOSVersionResult.Name = "lblOSVersionResult";
            this.lblOSVersionResult.Padding = new System.Windows.Forms.Padding(2);
            this.lblOSVersionResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOSVersionResult.Size = new System.Drawing.Size(149, 17);
            this.lblOSVersionResult.TabIndex = 37;
            this.lblOSVersionResult.Text = "?";
            this.lblOSVersionResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOSversion
            // 
            this.lblOSversion.AutoSize = true;
            this.lblOSversion.Location = new System.Drawing.Point(3, 38);
            this.lblOSversion.Name = "lblOSversion";
            this.lblOSversion.Padding = new System.Windows.Forms.Padding(2);
            this.lblOSversion.Size = new System.Drawing.Size(67, 17);
            this.lblOSversion.TabIndex = 36;
            this.lblOSversion.Text = "OS Version:";
            // 
            // lblCPUResult
            // 
            this.lblCPUResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblCPUResult.Location = new System.Drawing.Point(45, 72);
            this.lblCPUResult.Name = "lblCPUResult";
            this.lblCPUResult.Padding = new System.Windows.Forms.Padding(2);
            this.lblCPUResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCPUResult.Size = new System.Drawing.Size(180, 17);
            this.lblCPUResult.TabIndex = 35;
            this.lblCPUResult.Text = "?";
            this.lblCPUResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCPU
            // 
            this.lblCPU.AutoSize = true;
            this.lblCPU.Location = new System.Drawing.Point(3, 72);
            this.lblCPU.Name = "lblCPU";
            this.lblCPU.Padding = new System.Windows.Forms.Padding(2);
            this.lblCPU.Size = new System.Drawing.Size(36, 17);
            this.lblCPU.TabIndex = 26;
            this.lblCPU.Text = "CPU:";
            // 
            // lblUserLevelResult
            // 
            this.lblUserLevelResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblUserLevelResult.Location = new System.Drawing.Point(74, 123);
            this.lblUserLevelResult.Name = "lblUserLevelResult";
            this.lblUserLevelResult.Padding = new System.Windows.Forms.Padding(2);
            this.lblUserLevelResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUserLevelResult.Size = new System.Drawing.Size(151, 19);
            this.lblUserLevelResult.TabIndex = 25;
            this.lblUserLevelResult.Text = "?";
            this.lblUserLevelResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUserLevel
            // 
            this.lblUserLevel.AutoSize = true;
            this.lblUserLevel.Location = new System.Drawing.Point(3, 123);
            this.lblUserLevel.Name = "lblUserLevel";
            this.lblUserLevel.Padding = new System.Windows.Forms.Padding(2);
            this.lblUserLevel.Size = new System.Drawing.Size(65, 17);
            this.lblUserLevel.TabIndex = 24;
            this.lblUserLevel.Text = "User Level:";
            // 
            // lblJavaVersionResult
            // 
            this.lblJavaVersionResult.ForeColor = System.Drawing.Color.DarkRed;
            this.lblJavaVersionResult.Location = new System.Drawing.Point(107, 106);
            this.lblJavaVersionResult.Name = "lblJavaVersionResult";
            this.lblJavaVersionResult.Padding = new System.Windows.Forms.Padding(2);
            this.lblJavaVersionResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblJavaVersionResult.Size = new System.Drawing.Size(118, 17);
            this.lblJavaVersionResult.TabIndex = 7;
            this.lblJavaVersionResult.Text = "?";
            this.lblJavaVersionResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJavaVersion
            // 
            this.lblJavaVersion.AutoSize = true;
            this.lblJavaVersion.Location = new System.Drawing.Point(3, 106);
            this.lblJavaVersion.Name = "lblJavaVersion";
            this.lblJavaVersion.Padding = new System.Windows.Forms.Padding(2);
            this.lblJavaVersion.Size = new System.Drawing.Size(110, 17);
            this.lblJavaVersion.TabIndex = 5;
            this.lblJavaVersion.Text = "Java (32-bit) Version:";
            // 
            // btnCheckSettings
            // 
            this.btnCheckSettings.Location = new System.Drawing.Point(12, 24);
            this.btnCheckSettings.Name = "btnCheckSettings";
            this.btnCheckSettings.Size = new System.Drawing.Size(162, 23);
            this.btnCheckSettings.TabIndex = 26;
            this.btnCheckSettings.Text = "Check Settings";
            this.btnCheckSettings.UseVisualStyleBackColor = true;
            this.btnCheckSettings.Click += new System.EventHandler(this.btnCheckSettings_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lstboxAntivirus);
            this.groupBox4.Location = new System.Drawing.Point(12, 119);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(162, 167);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Antivirus List";
            // 
            // lstboxAntivirus
            // 
            this.lstboxAntivirus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lstboxAntivirus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstboxAntivirus.FormattingEnabled = true;
            this.lstboxAntivirus.Location = new System.Drawing.Point(3, 16);
            this.lstboxAntivirus.Name = "lstboxAntivirus";
            this.lstboxAntivirus.Size = new System.Drawing.Size(156, 148);
            this.lstboxAntivirus.TabIndex = 0;
            // 
            // btnCompareCPU
            // 
            this.btnCompareCPU.Location = new System.Drawing.Point(12, 56);
            this.btnCompareCPU.Name = "btnCompareCPU";
            this.btnCompareCPU.Size = new System.Drawing.Size(162, 23);
            this.btnCompareCPU.TabIndex = 42;
            this.btnCompareCPU.Text = "Compare CPU";
            this.btnCompareCPU.UseVisualStyleBackColor = true;
            this.btnCompareCPU.Click += new System.EventHandler(this.btnCompareCPU_Click);
            // 
            // btnOpenJavaSite
            // 
            this.btnOpenJavaSite.Location = new System.Drawing.Point(15, 90);
            this.btnOpenJavaSite.Name = "btnOpenJavaSite";
            this.btnOpenJavaSite.Size = new System.Drawing.Size(162, 23);
            this.btnOpenJavaSite.TabIndex = 43;
            this.btnOpenJavaSite.Text = "Open Java Verification";
            this.btnOpenJavaSite.UseVisualStyleBackColor = true;
            this.btnOpenJavaSite.Click += new System.EventHandler(this.btnOpenJavaSite_Click);
            // 
            // txtWarning
            // 
            this.txtWarning.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtWarning.Location = new System.Drawing.Point(177, 200);
            this.txtWarning.Multiline = true;
            this.txtWarning.Name = "txtWarning";
            this.txtWarning.ReadOnly = true;
            this.txtWarning.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWarning.Size = new System.Drawing.Size(231, 86);
            this.txtWarning.TabIndex = 45;
            // 
            // FormSettingsChecker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 303);
            this.Controls.Add(this.txtWarning);
            this.Controls.Add(this.btnOpenJavaSite);
            this.Controls.Add(this.btnCompareCPU);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.pnlResults);
            this.Controls.Add(this.btnCheckSettings);
            this.Name = "FormSettingsChecker";
            this.Text = "QuoteRUSH Settings Checker";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormSettingsChecker_Load);
            this.Shown += new System.EventHandler(this.FormSettingsChecker_Shown);
            this.pnlResults.ResumeLayout(false);
            this.pnlResults.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void PopulateResultLabels()
        {
            ResultLabels = new System.Collections.Generic.List<System.Windows.Forms.Label>()
            {
                lblQuoteRushVersionResult,
                lblLatestQuoteRushVersionResult,
                lblOSVersionResult,
                lblOSIs64BitResult,
                lblCPUResult,
                lblRAMResult,
                lblJavaVersionResult,
                lblUserLevelResult,
                lblUserDPIResult
            };
        }

        #endregion
    }
}
