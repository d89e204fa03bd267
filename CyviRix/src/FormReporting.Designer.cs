namespace CyviRix
{
    partial class FormReporting
    {
        private System.ComponentModel.IContainer components = null;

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
            this.dgvReporting = new System.Windows.Forms.DataGridView();
            this.dgvCount = new System.Windows.Forms.DataGridView();
            this.AgentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuoteCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuoteCountInDateRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuotesLastWeek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuotesYesterday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateTimePickerRangeFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerRangeTo = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonReloadResults = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReporting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCount)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvReporting
            // 
            this.dgvReporting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvReporting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReporting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReporting.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dgvReporting.Location = new System.Drawing.Point(0, 0);
            this.dgvReporting.Name = "dgvReporting";
            this.dgvReporting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReporting.ShowCellToolTips = false;
            this.dgvReporting.ShowEditingIcon = false;
            this.dgvReporting.Size = new System.Drawing.Size(716, 247);
            this.dgvReporting.TabIndex = 1;
            // 
            // dgvCount
            // 
            this.dgvCount.AllowUserToAddRows = false;
            this.dgvCount.AllowUserToDeleteRows = false;
            this.dgvCount.AllowUserToResizeColumns = false;
            this.dgvCount.AllowUserToResizeRows = false;
            this.dgvCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvCount.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AgentName,
            this.QuoteCount,
            this.DateRange,
            this.QuoteCountInDateRange,
            this.QuotesLastWeek,
            this.QuotesYesterday});
            this.dgvCount.Location = new System.Drawing.Point(0, 281);
            this.dgvCount.Name = "dgvCount";
            this.dgvCount.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCount.Size = new System.Drawing.Size(716, 284);
            this.dgvCount.TabIndex = 3;
            // 
            // AgentName
            // 
            this.AgentName.DividerWidth = 2;
            this.AgentName.HeaderText = "Agent Name";
            this.AgentName.MinimumWidth = 25;
            this.AgentName.Name = "AgentName";
            this.AgentName.ReadOnly = true;
            this.AgentName.ToolTipText = "Email Address Of The User";
            // 
            // QuoteCount
            // 
            this.QuoteCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.QuoteCount.DividerWidth = 2;
            this.QuoteCount.HeaderText = "YTD Count";
            this.QuoteCount.MaxInputLength = 15;
            this.QuoteCount.MinimumWidth = 7;
            this.QuoteCount.Name = "QuoteCount";
            this.QuoteCount.ReadOnly = true;
            this.QuoteCount.ToolTipText = "The Total Amount Of Quotes YTD";
            this.QuoteCount.Width = 80;
            // 
            // DateRange
            // 
            this.DateRange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.DateRange.DividerWidth = 2;
            this.DateRange.HeaderText = "By Date Range";
            this.DateRange.MaxInputLength = 15;
            this.DateRange.MinimumWidth = 7;
            this.DateRange.Name = "DateRange";
            this.DateRange.ReadOnly = true;
            this.DateRange.ToolTipText = "The Total of Quotes Within The \"Dates To Display\" Range From Above";
            this.DateRange.Width = 98;
            // 
            // QuoteCountInDateRange
            // 
            this.QuoteCountInDateRange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.QuoteCountInDateRange.DividerWidth = 2;
            this.QuoteCountInDateRange.HeaderText = "Last Month";
            this.QuoteCountInDateRange.MaxInputLength = 15;
            this.QuoteCountInDateRange.Name = "QuoteCountInDateRange";
            this.QuoteCountInDateRange.ReadOnly = true;
            this.QuoteCountInDateRange.ToolTipText = "The Number Of Quotes Done Throughout Last Month";
            this.QuoteCountInDateRange.Width = 80;
            // 
            // QuotesLastWeek
            // 
            this.QuotesLastWeek.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.QuotesLastWeek.DividerWidth = 2;
            this.QuotesLastWeek.HeaderText = "Last 7 Days";
            this.QuotesLastWeek.MaxInputLength = 15;
            this.QuotesLastWeek.MinimumWidth = 7;
            this.QuotesLastWeek.Name = "QuotesLastWeek";
            this.QuotesLastWeek.ReadOnly = true;
            this.QuotesLastWeek.ToolTipText = "The Total Number of Quotes Completed In The Last 7 Days";
            this.QuotesLastWeek.Width = 83;
            // 
            // QuotesYesterday
            // 
            this.QuotesYesterday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.QuotesYesterday.DividerWidth = 2;
            this.QuotesYesterday.HeaderText = "Yesterday";
            this.QuotesYesterday.MaxInputLength = 15;
            this.QuotesYesterday.MinimumWidth = 7;
            this.QuotesYesterday.Name = "QuotesYesterday";
            this.QuotesYesterday.ReadOnly = true;
            this.QuotesYesterday.ToolTipText = "The Number Of Quotes Completed Yesterday";
            this.QuotesYesterday.Width = 81;
            // 
            // dateTimePickerRangeFrom
            // 
            this.dateTimePickerRangeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerRangeFrom.Location = new System.Drawing.Point(69, 3);
            this.dateTimePickerRangeFrom.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerRangeFrom.Name = "dateTimePickerRangeFrom";
            this.dateTimePickerRangeFrom.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerRangeFrom.TabIndex = 4;
            this.dateTimePickerRangeFrom.Value = new System.DateTime(2013, 11, 6, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Date Range";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // dateTimePickerRangeTo
            // 
            this.dateTimePickerRangeTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerRangeTo.Location = new System.Drawing.Point(190, 3);
            this.dateTimePickerRangeTo.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerRangeTo.Name = "dateTimePickerRangeTo";
            this.dateTimePickerRangeTo.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerRangeTo.TabIndex = 6;
            this.dateTimePickerRangeTo.Value = new System.DateTime(2013, 11, 6, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(168, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "To";
            // 
            // buttonReloadResults
            // 
            this.buttonReloadResults.Location = new System.Drawing.Point(289, 1);
            this.buttonReloadResults.Name = "buttonReloadResults";
            this.buttonReloadResults.Size = new System.Drawing.Size(132, 24);
            this.buttonReloadResults.TabIndex = 8;
            this.buttonReloadResults.Text = "Refresh Quote Results";
            this.buttonReloadResults.UseVisualStyleBackColor = true;
            this.buttonReloadResults.Click += new System.EventHandler(this.buttonReloadResults_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(4, 255);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "Quotes By User";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.dateTimePickerRangeTo);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.dateTimePickerRangeFrom);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.buttonReloadResults);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(131, 251);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(585, 27);
            this.panel1.TabIndex = 10;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(427, 1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(153, 24);
            this.button1.TabIndex = 9;
            this.button1.Text = "Export Report";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.buttonExport_Click_1);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.CheckFileExists = false;
            this.saveFileDialog1.FileName = "BelmeRo Useage Reports";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // FormReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 565);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgvCount);
            this.Controls.Add(this.dgvReporting);
            this.Name = "FormReporting";
            this.Text = "BelmeRo Usage Report";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormReporting_Load);
            this.Shown += new System.EventHandler(this.FormReporting_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReporting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCount)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvReporting;
        private System.Windows.Forms.DataGridView dgvCount;
        private System.Windows.Forms.DateTimePicker dateTimePickerRangeFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerRangeTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonReloadResults;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn AgentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuoteCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuoteCountInDateRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuotesLastWeek;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuotesYesterday;
    }
}
