using System;

namespace CyviRix
{
    partial class formLogFileToolBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RichTextBox rtbResults;
        private System.Windows.Forms.Label lblAnalysisType;
        private System.Windows.Forms.Label lblTimeFrame;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.ComboBox cboAnalysisType;
        private System.Windows.Forms.ComboBox cboTimeFrame;
        private System.Windows.Forms.Button btnAnalyze;
        private System.Windows.Forms.ContextMenuStrip ctmResultBox;
        private System.Windows.Forms.ToolStripMenuItem tmiOpenLogFile;
        private System.Windows.Forms.ToolTip toolTip1;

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
            this.components = new System.ComponentModel.Container();
            this.rtbResults = new System.Windows.Forms.RichTextBox();
            this.ctmResultBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiOpenLogFile = new System.Windows.Forms.ToolStripMenuItem();
            this.lblAnalysisType = new System.Windows.Forms.Label();
            this.lblTimeFrame = new System.Windows.Forms.Label();
            this.lblResults = new System.Windows.Forms.Label();
            this.cboAnalysisType = new System.Windows.Forms.ComboBox();
            this.cboTimeFrame = new System.Windows.Forms.ComboBox();
            this.btnAnalyze = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctmResultBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbResults
            // 
            this.rtbResults.ContextMenuStrip = this.ctmResultBox;
            this.rtbResults.Location = new System.Drawing.Point(12, 154);
            this.rtbResults.Name = "rtbResults";
            this.rtbResults.Size = new System.Drawing.Size(430, 319);
            this.rtbResults.TabIndex = 0;
            this.rtbResults.Text = "";
            this.toolTip1.SetToolTip(this.rtbResults, "Highlight Log File Name and Right Click to Open\r\n");
            // 
            // ctmResultBox
            // 
            this.ctmResultBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiOpenLogFile});
            this.ctmResultBox.Name = "ctmResultBox";
            this.ctmResultBox.Size = new System.Drawing.Size(148, 26);
            this.ctmResultBox.Click += new System.EventHandler(this.ctmResultBox_Click);
            // 
            // tmiOpenLogFile
            // 
            this.tmiOpenLogFile.Name = "tmiOpenLogFile";
            this.tmiOpenLogFile.Size = new System.Drawing.Size(147, 22);
            this.tmiOpenLogFile.Text = "Open Log File";
            // 
            // lblAnalysisType
            // 
            this.lblAnalysisType.AutoSize = true;
            this.lblAnalysisType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnalysisType.Location = new System.Drawing.Point(116, 17);
            this.lblAnalysisType.Name = "lblAnalysisType";
            this.lblAnalysisType.Size = new System.Drawing.Size(109, 17);
            this.lblAnalysisType.TabIndex = 1;
            this.lblAnalysisType.Text = "Analysis Type";
            // 
            // lblTimeFrame
            // 
            this.lblTimeFrame.AutoSize = true;
            this.lblTimeFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeFrame.Location = new System.Drawing.Point(132, 44);
            this.lblTimeFrame.Name = "lblTimeFrame";
            this.lblTimeFrame.Size = new System.Drawing.Size(93, 17);
            this.lblTimeFrame.TabIndex = 2;
            this.lblTimeFrame.Text = "Time Frame";
            // 
            // lblResults
            // 
            this.lblResults.AutoSize = true;
            this.lblResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResults.Location = new System.Drawing.Point(202, 134);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(54, 17);
            this.lblResults.TabIndex = 3;
            this.lblResults.Text = "Result";
            // 
            // cboAnalysisType
            // 
            this.cboAnalysisType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAnalysisType.FormattingEnabled = true;
            this.cboAnalysisType.Items.AddRange(new object[] {
            "Average HF Quote Time",
            "Total HF Quote Time",
            "Files with Timeouts",
            "Files with Errors"});
            this.cboAnalysisType.Location = new System.Drawing.Point(231, 13);
            this.cboAnalysisType.Name = "cboAnalysisType";
            this.cboAnalysisType.Size = new System.Drawing.Size(141, 21);
            this.cboAnalysisType.TabIndex = 4;
            // 
            // cboTimeFrame
            // 
            this.cboTimeFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeFrame.FormattingEnabled = true;
            this.cboTimeFrame.Items.AddRange(new object[] {
            "24 Hours",
            "48 Hours",
            "72 Hours",
            "1 Week",
            "All"});
            this.cboTimeFrame.Location = new System.Drawing.Point(231, 40);
            this.cboTimeFrame.Name = "cboTimeFrame";
            this.cboTimeFrame.Size = new System.Drawing.Size(141, 21);
            this.cboTimeFrame.TabIndex = 5;
            // 
            // btnAnalyze
            // 
            this.btnAnalyze.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnalyze.Location = new System.Drawing.Point(183, 88);
            this.btnAnalyze.Name = "btnAnalyze";
            this.btnAnalyze.Size = new System.Drawing.Size(94, 29);
            this.btnAnalyze.TabIndex = 6;
            this.btnAnalyze.Text = "Analyze";
            this.btnAnalyze.UseVisualStyleBackColor = true;
            this.btnAnalyze.Click += new System.EventHandler(this.btnAnalyze_Click);
            // 
            // formLogFileToolBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 485);
            this.Controls.Add(this.btnAnalyze);
            this.Controls.Add(this.cboTimeFrame);
            this.Controls.Add(this.cboAnalysisType);
            this.Controls.Add(this.lblResults);
            this.Controls.Add(this.lblTimeFrame);
            this.Controls.Add(this.lblAnalysisType);
            this.Controls.Add(this.rtbResults);
            this.Name = "formLogFileToolBox";
            this.Text = "Log File Tool Box";
            this.ctmResultBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
