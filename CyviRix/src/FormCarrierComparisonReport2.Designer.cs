namespace CyviRix
{
    partial class FormCarrierComparisonReport2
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radPanel1 = new System.Windows.Forms.Panel();
            this.radButton2 = new System.Windows.Forms.Button();
            this.radButton1Refresh = new System.Windows.Forms.Button();
            this.radDateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.radDateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.radPanel2 = new System.Windows.Forms.Panel();
            this.lblLeadCount = new System.Windows.Forms.Label();
            this.radLabel1 = new System.Windows.Forms.Label();
            this.radCheckBoxDontShowDeclines = new System.Windows.Forms.CheckBox();
            this.radGridView1 = new System.Windows.Forms.DataGridView();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.radPanel1.SuspendLayout();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.radPanel1.Controls.Add(this.radButton2);
            this.radPanel1.Controls.Add(this.radButton1Refresh);
            this.radPanel1.Controls.Add(this.radDateTimePickerTo);
            this.radPanel1.Controls.Add(this.label2);
            this.radPanel1.Controls.Add(this.radDateTimePickerFrom);
            this.radPanel1.Location = new System.Drawing.Point(51, 35);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(746, 34);
            this.radPanel1.TabIndex = 0;
            // 
            // radButton2
            // 
            this.radButton2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radButton2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.radButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(599, 5);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(110, 24);
            this.radButton2.TabIndex = 4;
            this.radButton2.Text = "Export Report";
            this.radButton2.UseVisualStyleBackColor = false;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radButton1Refresh
            // 
            this.radButton1Refresh.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radButton1Refresh.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radButton1Refresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.radButton1Refresh.Location = new System.Drawing.Point(483, 5);
            this.radButton1Refresh.Name = "radButton1Refresh";
            this.radButton1Refresh.Size = new System.Drawing.Size(110, 24);
            this.radButton1Refresh.TabIndex = 3;
            this.radButton1Refresh.Text = "Refresh";
            this.radButton1Refresh.UseVisualStyleBackColor = false;
            this.radButton1Refresh.Click += new System.EventHandler(this.radButton1Refresh_Click);
            // 
            // radDateTimePickerTo
            // 
            this.radDateTimePickerTo.Location = new System.Drawing.Point(277, 7);
            this.radDateTimePickerTo.Name = "radDateTimePickerTo";
            this.radDateTimePickerTo.Size = new System.Drawing.Size(200, 20);
            this.radDateTimePickerTo.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(242, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "To";
            // 
            // radDateTimePickerFrom
            // 
            this.radDateTimePickerFrom.CalendarFont = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radDateTimePickerFrom.Location = new System.Drawing.Point(36, 7);
            this.radDateTimePickerFrom.Name = "radDateTimePickerFrom";
            this.radDateTimePickerFrom.Size = new System.Drawing.Size(200, 20);
            this.radDateTimePickerFrom.TabIndex = 0;
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radPanel2.Controls.Add(this.lblLeadCount);
            this.radPanel2.Controls.Add(this.radPanel1);
            this.radPanel2.Controls.Add(this.radLabel1);
            this.radPanel2.Controls.Add(this.radCheckBoxDontShowDeclines);
            this.radPanel2.Location = new System.Drawing.Point(0, -1);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(855, 118);
            this.radPanel2.TabIndex = 1;
            // 
            // lblLeadCount
            // 
            this.lblLeadCount.AutoSize = true;
            this.lblLeadCount.Location = new System.Drawing.Point(363, 95);
            this.lblLeadCount.Name = "lblLeadCount";
            this.lblLeadCount.Size = new System.Drawing.Size(65, 13);
            this.lblLeadCount.TabIndex = 7;
            this.lblLeadCount.Text = "Lead Count:";
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = true;
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.radLabel1.Location = new System.Drawing.Point(271, 7);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(312, 20);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "The Carrier Quote Comparison Report";
            // 
            // radCheckBoxDontShowDeclines
            // 
            this.radCheckBoxDontShowDeclines.AutoSize = true;
            this.radCheckBoxDontShowDeclines.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radCheckBoxDontShowDeclines.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCheckBoxDontShowDeclines.Location = new System.Drawing.Point(272, 75);
            this.radCheckBoxDontShowDeclines.Name = "radCheckBoxDontShowDeclines";
            this.radCheckBoxDontShowDeclines.Size = new System.Drawing.Size(308, 17);
            this.radCheckBoxDontShowDeclines.TabIndex = 0;
            this.radCheckBoxDontShowDeclines.Text = "Do Not Show Declines or Quotes with Premium of Zero";
            this.radCheckBoxDontShowDeclines.UseVisualStyleBackColor = false;
            // 
            // radGridView1
            // 
            this.radGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.radGridView1.Location = new System.Drawing.Point(0, 114);
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Size = new System.Drawing.Size(855, 570);
            this.radGridView1.TabIndex = 2;
            // 
            // FormCarrierComparisonReport2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 677);
            this.Controls.Add(this.radGridView1);
            this.Controls.Add(this.radPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FormCarrierComparisonReport2";
            this.Text = "Carrier Quote Comparison Report";
            this.Load += new System.EventHandler(this.FormCarrierComparisonReport2_Load);
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel radPanel1;
        private System.Windows.Forms.Panel radPanel2;
        private System.Windows.Forms.Label radLabel1;
        private System.Windows.Forms.CheckBox radCheckBoxDontShowDeclines;
        private System.Windows.Forms.Button radButton2;
        private System.Windows.Forms.Button radButton1Refresh;
        private System.Windows.Forms.DateTimePicker radDateTimePickerTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker radDateTimePickerFrom;
        private System.Windows.Forms.Label lblLeadCount;
        private System.Windows.Forms.DataGridView radGridView1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
