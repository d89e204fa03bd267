/*
 * Shows quotes for a date range in a grid, either one row per quote or as counts grouped by a
 * chosen column, and exports the grid to a spreadsheet file. Both the form's Load event and
 * Refresh call GenerateReport. GenerateReport fetches through UpdateQuoteReportData only when the
 * picker text differs from the cached startDate and endDate. It then builds a details or summary
 * table from a copy of the cached _quoteReportData, so filtering and grouping work on copies
 * rather than on the cache. The designer columns stay fixed: each mode only toggles their
 * visibility, and summary mode reuses the chosen column to show its group keys beside the total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// The grid is rebound to a freshly built table on each load instead of being edited in place,
    /// and the count labels are recomputed from the bound rows.
    /// </summary>
    public class FormQuoteReport : Form
    {
        #region User Interface Declarations

        private DataGridView dgvResults;
        private DateTimePicker dtpStartDate;
        private DateTimePicker dtpEndDate;
        private Button btnRefresh;
        private Button btnExport;
        private CheckBox chkHideZeroQuotes;
        private Label lblQuoteReportGenerator;
        private Label lblStartDate;
        private Label lblTotalQuotesFound;
        private Label lblEndDate;
        private Panel pnlReportFeatures;
        private Label lblSelectedQuotesFound;
        private ComboBox cboSummaryModeType;
        private RadioButton rdbSummaryMode;
        private RadioButton rdbDetailsMode;
        private DataGridViewTextBoxColumn dgcId;
        private DataGridViewTextBoxColumn dgcEmail;
        private DataGridViewTextBoxColumn dgcNameFirst;
        private DataGridViewTextBoxColumn dgcNameLast;
        private DataGridViewTextBoxColumn dgcUserEmail;
        private DataGridViewTextBoxColumn dgcPropertyAddress;
        private DataGridViewTextBoxColumn dgcPropertyCity;
        private DataGridViewTextBoxColumn dgcPropertyZip;
        private DataGridViewTextBoxColumn dgcPropertyCounty;
        private DataGridViewTextBoxColumn dgcCarrierName;
        private DataGridViewTextBoxColumn dgcQuotePremium;
        private DataGridViewTextBoxColumn dgcQuoteDate;
        private DataGridViewTextBoxColumn dgcFormType;
        private DataGridViewTextBoxColumn dgcTotal;
        private LinkLabel lnkSurvey;

        #endregion User Interface Declarations

        /// <summary>
        /// Full result of the last fetch. Every details and summary table starts from a copy of it,
        /// and the zero filter reads from it directly.
        /// </summary>
        private DataTable _quoteReportData;

        /// <summary>
        /// The table currently bound for each mode. Each load replaces it with a new one.
        /// </summary>
        private DataTable _detailsTable;
        private DataTable _SummaryTable;

        /// <summary>
        /// Picker text at the last fetch, compared with the pickers to decide whether to fetch
        /// again and reused in the export file name. Both stay null until the first fetch.
        /// </summary>
        private string startDate;
        private string endDate;

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from a finalizer, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and wires the controls. The grid's fourteen columns bind by DataPropertyName to
        /// fields of the bound table, and only some are visible at start; the total column stays
        /// hidden until summary mode. Premium uses currency format, date the short date format and
        /// Total a grouped integer format, and these formats also shape the text that cell clicks
        /// compare.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.dgvResults = new DataGridView();
            this.dgcId = new DataGridViewTextBoxColumn();
            this.dgcEmail = new DataGridViewTextBoxColumn();
            this.dgcNameFirst = new DataGridViewTextBoxColumn();
            this.dgcNameLast = new DataGridViewTextBoxColumn();
            this.dgcUserEmail = new DataGridViewTextBoxColumn();
            this.dgcPropertyAddress = new DataGridViewTextBoxColumn();
            this.dgcPropertyCity = new DataGridViewTextBoxColumn();
            this.dgcPropertyZip = new DataGridViewTextBoxColumn();
            this.dgcPropertyCounty = new DataGridViewTextBoxColumn();
            this.dgcCarrierName = new DataGridViewTextBoxColumn();
            this.dgcQuotePremium = new DataGridViewTextBoxColumn();
            this.dgcQuoteDate = new DataGridViewTextBoxColumn();
            this.dgcFormType = new DataGridViewTextBoxColumn();
            this.dgcTotal = new DataGridViewTextBoxColumn();
            this.dtpStartDate = new DateTimePicker();
            this.dtpEndDate = new DateTimePicker();
            this.btnRefresh = new Button();
            this.btnExport = new Button();
            this.chkHideZeroQuotes = new CheckBox();
            this.lblQuoteReportGenerator = new Label();
            this.lblStartDate = new Label();
            this.lblTotalQuotesFound = new Label();
            this.lblEndDate = new Label();
            this.pnlReportFeatures = new Panel();
            this.cboSummaryModeType = new ComboBox();
            this.rdbSummaryMode = new RadioButton();
            this.rdbDetailsMode = new RadioButton();
            this.lblSelectedQuotesFound = new Label();
            this.lnkSurvey = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            this.pnlReportFeatures.SuspendLayout();
            this.SuspendLayout();
            //
            // dgvResults
            //
            this.dgvResults.AllowUserToAddRows = false;
            this.dgvResults.AllowUserToDeleteRows = false;
            this.dgvResults.AllowUserToResizeColumns = false;
            this.dgvResults.AllowUserToResizeRows = false;
            this.dgvResults.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvResults.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResults.Columns.AddRange(new DataGridViewColumn[] {
            this.dgcId,
            this.dgcEmail,
            this.dgcNameFirst,
            this.dgcNameLast,
            this.dgcUserEmail,
            this.dgcPropertyAddress,
            this.dgcPropertyCity,
            this.dgcPropertyZip,
            this.dgcPropertyCounty,
            this.dgcCarrierName,
            this.dgcQuotePremium,
            this.dgcQuoteDate,
            this.dgcFormType,
            this.dgcTotal});
            this.dgvResults.Location = new Point(12, 144);
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.ReadOnly = true;
            this.dgvResults.RowHeadersVisible = false;
            this.dgvResults.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvResults.Size = new Size(834, 561);
            this.dgvResults.TabIndex = 0;
            this.dgvResults.CellClick += new DataGridViewCellEventHandler(this.dgvResults_CellClick);
            //
            // dgcId
            //
            this.dgcId.DataPropertyName = "Id";
            this.dgcId.HeaderText = "Lead Id";
            this.dgcId.Name = "dgcId";
            this.dgcId.ReadOnly = true;
            this.dgcId.Resizable = DataGridViewTriState.False;
            this.dgcId.Width = 65;
            //
            // dgcEmail
            //
            this.dgcEmail.DataPropertyName = "EMailAddress";
            this.dgcEmail.HeaderText = "Email";
            this.dgcEmail.Name = "dgcEmail";
            this.dgcEmail.ReadOnly = true;
            this.dgcEmail.Resizable = DataGridViewTriState.False;
            this.dgcEmail.Visible = false;
            this.dgcEmail.Width = 38;
            //
            // dgcNameFirst
            //
            this.dgcNameFirst.DataPropertyName = "NameFirst";
            this.dgcNameFirst.HeaderText = "First Name";
            this.dgcNameFirst.Name = "dgcNameFirst";
            this.dgcNameFirst.ReadOnly = true;
            this.dgcNameFirst.Resizable = DataGridViewTriState.False;
            this.dgcNameFirst.Visible = false;
            this.dgcNameFirst.Width = 63;
            //
            // dgcNameLast
            //
            this.dgcNameLast.DataPropertyName = "NameLast";
            this.dgcNameLast.HeaderText = "Last Name";
            this.dgcNameLast.Name = "dgcNameLast";
            this.dgcNameLast.ReadOnly = true;
            this.dgcNameLast.Resizable = DataGridViewTriState.True;
            this.dgcNameLast.Width = 150;
            //
            // dgcUserEmail
            //
            this.dgcUserEmail.DataPropertyName = "Email";
            this.dgcUserEmail.HeaderText = "Agent Email";
            this.dgcUserEmail.Name = "dgcUserEmail";
            this.dgcUserEmail.ReadOnly = true;
            this.dgcUserEmail.Resizable = DataGridViewTriState.True;
            this.dgcUserEmail.Width = 150;
            //
            // dgcPropertyAddress
            //
            this.dgcPropertyAddress.DataPropertyName = "Address";
            this.dgcPropertyAddress.HeaderText = "Property Address";
            this.dgcPropertyAddress.Name = "dgcPropertyAddress";
            this.dgcPropertyAddress.ReadOnly = true;
            this.dgcPropertyAddress.Resizable = DataGridViewTriState.False;
            this.dgcPropertyAddress.Visible = false;
            this.dgcPropertyAddress.Width = 112;
            //
            // dgcPropertyCity
            //
            this.dgcPropertyCity.DataPropertyName = "City";
            this.dgcPropertyCity.HeaderText = "Property City";
            this.dgcPropertyCity.Name = "dgcPropertyCity";
            this.dgcPropertyCity.ReadOnly = true;
            this.dgcPropertyCity.Resizable = DataGridViewTriState.False;
            this.dgcPropertyCity.Visible = false;
            this.dgcPropertyCity.Width = 91;
            //
            // dgcPropertyZip
            //
            this.dgcPropertyZip.DataPropertyName = "Zip";
            this.dgcPropertyZip.HeaderText = "Property Zip";
            this.dgcPropertyZip.Name = "dgcPropertyZip";
            this.dgcPropertyZip.ReadOnly = true;
            this.dgcPropertyZip.Resizable = DataGridViewTriState.False;
            this.dgcPropertyZip.Visible = false;
            this.dgcPropertyZip.Width = 89;
            //
            // dgcPropertyCounty
            //
            this.dgcPropertyCounty.DataPropertyName = "County";
            this.dgcPropertyCounty.HeaderText = "Property County";
            this.dgcPropertyCounty.Name = "dgcPropertyCounty";
            this.dgcPropertyCounty.ReadOnly = true;
            this.dgcPropertyCounty.Resizable = DataGridViewTriState.True;
            //
            // dgcCarrierName
            //
            this.dgcCarrierName.DataPropertyName = "SiteName";
            this.dgcCarrierName.HeaderText = "Carrier";
            this.dgcCarrierName.Name = "dgcCarrierName";
            this.dgcCarrierName.ReadOnly = true;
            this.dgcCarrierName.Resizable = DataGridViewTriState.True;
            this.dgcCarrierName.Width = 150;
            //
            // dgcQuotePremium
            //
            this.dgcQuotePremium.DataPropertyName = "Premium";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            this.dgcQuotePremium.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgcQuotePremium.HeaderText = "Premium";
            this.dgcQuotePremium.Name = "dgcQuotePremium";
            this.dgcQuotePremium.ReadOnly = true;
            this.dgcQuotePremium.Resizable = DataGridViewTriState.False;
            this.dgcQuotePremium.Width = 72;
            //
            // dgcQuoteDate
            //
            this.dgcQuoteDate.DataPropertyName = "QuoteDate";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.dgcQuoteDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgcQuoteDate.HeaderText = "Date";
            this.dgcQuoteDate.Name = "dgcQuoteDate";
            this.dgcQuoteDate.ReadOnly = true;
            this.dgcQuoteDate.Resizable = DataGridViewTriState.False;
            this.dgcQuoteDate.Width = 70;
            //
            // dgcFormType
            //
            this.dgcFormType.DataPropertyName = "FormType";
            this.dgcFormType.HeaderText = "Form Type";
            this.dgcFormType.MinimumWidth = 80;
            this.dgcFormType.Name = "dgcFormType";
            this.dgcFormType.ReadOnly = true;
            this.dgcFormType.Resizable = DataGridViewTriState.False;
            this.dgcFormType.Width = 320;
            //
            // dgcTotal
            //
            this.dgcTotal.DataPropertyName = "SummaryTotal";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.dgcTotal.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgcTotal.HeaderText = "Total";
            this.dgcTotal.Name = "dgcTotal";
            this.dgcTotal.ReadOnly = true;
            this.dgcTotal.Visible = false;
            //
            // dtpStartDate
            //
            this.dtpStartDate.Location = new Point(4, 46);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new Size(200, 20);
            this.dtpStartDate.TabIndex = 1;
            //
            // dtpEndDate
            //
            this.dtpEndDate.Location = new Point(210, 46);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new Size(200, 20);
            this.dtpEndDate.TabIndex = 2;
            //
            // btnRefresh
            //
            this.btnRefresh.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new Point(424, 34);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(116, 29);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            //
            // btnExport
            //
            this.btnExport.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new Point(546, 34);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(105, 29);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            //
            // chkHideZeroQuotes
            //
            this.chkHideZeroQuotes.AutoSize = true;
            this.chkHideZeroQuotes.Location = new Point(187, 72);
            this.chkHideZeroQuotes.Name = "chkHideZeroQuotes";
            this.chkHideZeroQuotes.Size = new Size(259, 17);
            this.chkHideZeroQuotes.TabIndex = 5;
            this.chkHideZeroQuotes.Text = "Do not show declines or quotes with $0 premiums";
            this.chkHideZeroQuotes.UseVisualStyleBackColor = true;
            //
            // lblQuoteReportGenerator
            //
            this.lblQuoteReportGenerator.Anchor = AnchorStyles.Top;
            this.lblQuoteReportGenerator.AutoSize = true;
            this.lblQuoteReportGenerator.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblQuoteReportGenerator.Location = new Point(329, 6);
            this.lblQuoteReportGenerator.Name = "lblQuoteReportGenerator";
            this.lblQuoteReportGenerator.Size = new Size(185, 17);
            this.lblQuoteReportGenerator.TabIndex = 6;
            this.lblQuoteReportGenerator.Text = "Quote Report Generator";
            //
            // lblStartDate
            //
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblStartDate.Location = new Point(69, 28);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new Size(71, 15);
            this.lblStartDate.TabIndex = 7;
            this.lblStartDate.Text = "Start Date";
            //
            // lblTotalQuotesFound
            //
            this.lblTotalQuotesFound.AutoSize = true;
            this.lblTotalQuotesFound.BackColor = Color.LightGray;
            this.lblTotalQuotesFound.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalQuotesFound.Location = new Point(12, 126);
            this.lblTotalQuotesFound.Name = "lblTotalQuotesFound";
            this.lblTotalQuotesFound.Size = new Size(117, 15);
            this.lblTotalQuotesFound.TabIndex = 8;
            this.lblTotalQuotesFound.Text = "Total Quotes Found:";
            //
            // lblEndDate
            //
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblEndDate.Location = new Point(287, 28);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new Size(66, 15);
            this.lblEndDate.TabIndex = 9;
            this.lblEndDate.Text = "End Date";
            //
            // pnlReportFeatures
            //
            this.pnlReportFeatures.Anchor = AnchorStyles.Top;
            this.pnlReportFeatures.BackColor = SystemColors.GradientActiveCaption;
            this.pnlReportFeatures.Controls.Add(this.cboSummaryModeType);
            this.pnlReportFeatures.Controls.Add(this.rdbSummaryMode);
            this.pnlReportFeatures.Controls.Add(this.dtpStartDate);
            this.pnlReportFeatures.Controls.Add(this.rdbDetailsMode);
            this.pnlReportFeatures.Controls.Add(this.lblEndDate);
            this.pnlReportFeatures.Controls.Add(this.btnRefresh);
            this.pnlReportFeatures.Controls.Add(this.chkHideZeroQuotes);
            this.pnlReportFeatures.Controls.Add(this.lblStartDate);
            this.pnlReportFeatures.Controls.Add(this.btnExport);
            this.pnlReportFeatures.Controls.Add(this.dtpEndDate);
            this.pnlReportFeatures.Location = new Point(104, 26);
            this.pnlReportFeatures.Name = "pnlReportFeatures";
            this.pnlReportFeatures.Size = new Size(657, 95);
            this.pnlReportFeatures.TabIndex = 11;
            //
            // cboSummaryModeType
            //
            this.cboSummaryModeType.FormattingEnabled = true;
            this.cboSummaryModeType.Location = new Point(424, 6);
            this.cboSummaryModeType.Name = "cboSummaryModeType";
            this.cboSummaryModeType.Size = new Size(116, 21);
            this.cboSummaryModeType.TabIndex = 15;
            this.cboSummaryModeType.Visible = false;
            //
            // rdbSummaryMode
            //
            this.rdbSummaryMode.AutoSize = true;
            this.rdbSummaryMode.Location = new Point(325, 8);
            this.rdbSummaryMode.Name = "rdbSummaryMode";
            this.rdbSummaryMode.Size = new Size(98, 17);
            this.rdbSummaryMode.TabIndex = 14;
            this.rdbSummaryMode.Text = "Summary Mode";
            this.rdbSummaryMode.UseVisualStyleBackColor = true;
            this.rdbSummaryMode.CheckedChanged += new EventHandler(this.rdbSummaryMode_CheckedChanged);
            //
            // rdbDetailsMode
            //
            this.rdbDetailsMode.AutoSize = true;
            this.rdbDetailsMode.Checked = true;
            this.rdbDetailsMode.Location = new Point(234, 8);
            this.rdbDetailsMode.Name = "rdbDetailsMode";
            this.rdbDetailsMode.Size = new Size(87, 17);
            this.rdbDetailsMode.TabIndex = 13;
            this.rdbDetailsMode.TabStop = true;
            this.rdbDetailsMode.Text = "Details Mode";
            this.rdbDetailsMode.UseVisualStyleBackColor = true;
            //
            // lblSelectedQuotesFound
            //
            this.lblSelectedQuotesFound.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblSelectedQuotesFound.AutoSize = true;
            this.lblSelectedQuotesFound.BackColor = Color.LightGray;
            this.lblSelectedQuotesFound.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedQuotesFound.Location = new Point(663, 126);
            this.lblSelectedQuotesFound.Name = "lblSelectedQuotesFound";
            this.lblSelectedQuotesFound.RightToLeft = RightToLeft.No;
            this.lblSelectedQuotesFound.Size = new Size(183, 15);
            this.lblSelectedQuotesFound.TabIndex = 12;
            this.lblSelectedQuotesFound.Text = "Select any cell to get a count of it";
            this.lblSelectedQuotesFound.SizeChanged += new EventHandler(this.lblSelectedQuotesFound_SizeChanged);
            //
            // lnkSurvey
            //
            this.lnkSurvey.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lnkSurvey.AutoSize = true;
            this.lnkSurvey.Location = new Point(672, 9);
            this.lnkSurvey.Name = "lnkSurvey";
            this.lnkSurvey.Size = new Size(174, 13);
            this.lnkSurvey.TabIndex = 13;
            this.lnkSurvey.TabStop = true;
            this.lnkSurvey.Text = "Take a survey about this report tool";
            this.lnkSurvey.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSurvey_LinkClicked);
            //
            // FormQuoteReport
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(858, 717);
            this.Controls.Add(this.lnkSurvey);
            this.Controls.Add(this.lblSelectedQuotesFound);
            this.Controls.Add(this.pnlReportFeatures);
            this.Controls.Add(this.lblTotalQuotesFound);
            this.Controls.Add(this.lblQuoteReportGenerator);
            this.Controls.Add(this.dgvResults);
            this.MinimumSize = new Size(720, 300);
            this.Name = "FormQuoteReport";
            this.Text = "Quote Reports";
            this.Load += new EventHandler(this.FormQuoteReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            this.pnlReportFeatures.ResumeLayout(false);
            this.pnlReportFeatures.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion Windows Form Designer generated code

        private IContainer components = null;

        public FormQuoteReport()
        {
            InitializeComponent();
            // Each entry's key is the grid column that summary mode groups by and shows. The
            // display text must match the cases in UpdateTotalQuotesCount.
            cboSummaryModeType.DataSource = new BindingList<KeyValuePair<DataGridViewColumn, string>>()
                {
                    new KeyValuePair<DataGridViewColumn, string>(dgcUserEmail       , "By Agent Email" ),
                    new KeyValuePair<DataGridViewColumn, string>(dgcCarrierName     , "By Carrier"     ),
                    new KeyValuePair<DataGridViewColumn, string>(dgcPropertyCounty  , "By County"      ),
                    new KeyValuePair<DataGridViewColumn, string>(dgcFormType        , "By Form Type"   ),
                    new KeyValuePair<DataGridViewColumn, string>(dgcId              , "By Lead"        ),
            };
            // Binding by Key makes SelectedValue return the grid column itself, which
            // SummarizeData and SetResultsTableToSummaryMode cast back to DataGridViewColumn.
            cboSummaryModeType.ValueMember = "Key";
            cboSummaryModeType.DisplayMember = "Value";
            // Summary mode starts grouped by agent email.
            cboSummaryModeType.SelectedIndex = 0;
        }

        private void FormQuoteReport_Load(object sender, EventArgs e)
        {
            // Turning off auto-generation makes the grid show only the designer columns, bound by
            // DataPropertyName, instead of one column per table field.
            dgvResults.AutoGenerateColumns = false;
            // The first report uses the pickers' starting values and always fetches, because no
            // dates are cached yet.
            GenerateReport();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Blank picker text is caught here before GenerateReport parses it with
            // Convert.ToDateTime.
            if (String.IsNullOrWhiteSpace(dtpStartDate.Text) || String.IsNullOrWhiteSpace(dtpEndDate.Text))
                MessageBox.Show(this, "Please select a start and/or end date for the report.");
            else
                GenerateReport();
        }

        private void GenerateReport()
        {
            btnRefresh.Text = "Loading...";
            UpdateQuoteReportData();
            // In summary mode with an empty grid, the details view is loaded first so the grid has
            // a data source and columns set before the summary replaces them.
            if (!rdbSummaryMode.Checked || dgvResults?.RowCount == 0)
                LoadDetailsIntoResults();
            if (rdbSummaryMode.Checked)
                LoadSummaryIntoResults();
            btnRefresh.Text = "Refresh";
            // Clearing the selection after rebinding leaves no cell highlighted, so the per-cell
            // count starts from its prompt text.
            dgvResults.ClearSelection();
        }

        private void UpdateQuoteReportData()
        {
            // The quotes are fetched again only on the first run or when either picker's text has
            // changed since the last fetch. Refreshing the same range, switching mode or toggling
            // the zero filter reuses the cached table.
            if (String.IsNullOrWhiteSpace(startDate) || String.IsNullOrWhiteSpace(endDate)
                || startDate != dtpStartDate.Text || endDate != dtpEndDate.Text)
            {
                startDate = dtpStartDate.Text;
                endDate = dtpEndDate.Text;
                // Each picker's text is parsed and re-emitted as a short date string under the
                // current culture before it is passed on. Text that does not parse as a date
                // throws at this point.
                _quoteReportData = QRFrontDoorClient.GetAllQuotesByDateRange(Convert.ToDateTime(dtpStartDate.Text).ToShortDateString(), Convert.ToDateTime(dtpEndDate.Text).ToShortDateString());
            }
        }

        private void LoadDetailsIntoResults()
        {
            // Copy takes both schema and rows, so this table can be replaced or bound without
            // touching the cache.
            _detailsTable = _quoteReportData.Copy();
            FilterZeroQuotes(ref _detailsTable);
            dgvResults.DataSource = _detailsTable;
            SetResultsTableToDetailsMode();
            dgvResults.Refresh();
            // The count reads the grid's rows, so it has to run after the new data source is
            // bound.
            UpdateTotalQuotesCount();
            // The per-cell count label is shown in details mode only and hidden again by summary
            // loads.
            lblSelectedQuotesFound.Visible = true;
        }

        private void LoadSummaryIntoResults()
        {
            _SummaryTable = _quoteReportData.Copy();
            FilterZeroQuotes(ref _SummaryTable);
            // SummarizeData replaces _SummaryTable with the grouped table, so binding has to
            // follow it.
            SummarizeData();
            dgvResults.DataSource = _SummaryTable;
            SetResultsTableToSummaryMode();
            dgvResults.Refresh();
            // Largest groups appear first.
            dgvResults.Sort(dgcTotal, ListSortDirection.Descending);
            UpdateTotalQuotesCount();
            // In summary mode a clicked cell's count would only match group keys, so the label is
            // hidden.
            lblSelectedQuotesFound.Visible = false;
        }

        /// <summary>
        /// A row is dropped when its premium, converted to a number, is at or below .001. For
        /// example, premiums of 0 and 0.0005 are removed and 12.50 is kept.
        /// </summary>
        private void FilterZeroQuotes(ref DataTable table)
        {
            if (chkHideZeroQuotes.Checked && table.Rows.Count > 0)
            {
                // Filtering runs only when the box is ticked and the table has rows.
                var nonZeroRows =
                    (_quoteReportData
                       .Rows.OfType<DataRow>()
                            .Where(x => CF.ConvertStringToDouble(x[dgcQuotePremium.DataPropertyName].ToString()) > .001)
                    ).ToList();
                // The filter always reads from the cached full data, not from the table passed in,
                // so the result replaces that table outright. When every row is filtered out,
                // Clone keeps the schema with no rows, so binding and summarizing still find their
                // columns.
                table = nonZeroRows.Count > 0 ? nonZeroRows.CopyToDataTable() : _quoteReportData.Clone();
            }
        }

        private void SummarizeData()
        {
            // SelectedValue is the grid column picked in the combo box. Its DataPropertyName names
            // the table field that the rows are grouped by.
            string summaryField = ((DataGridViewColumn)cboSummaryModeType.SelectedValue).DataPropertyName;
            // Rows are grouped by the raw value of the chosen column. For example, three quotes
            // for carrier A and two for carrier B give two rows: A with 3 and B with 2.
            var groupByCountOfJson =
                _SummaryTable.Rows.OfType<DataRow>()
                .GroupBy(x=>x[summaryField])
                .Select(x => new ad<object, int>(x.Key, x.Count()));
            // The copied table is replaced by a two-column table. The first column is named after
            // the chosen grid column's DataPropertyName, so that grid column binds to it. It holds the
            // keys as text (the grid column's ValueType is not always set: Mono's grid leaves it
            // empty when it binds).
            _SummaryTable = new DataTable();
            _SummaryTable.Columns.Add(summaryField, typeof(string));
            // This name matches dgcTotal's DataPropertyName, so the hidden total column binds to
            // it once shown.
            _SummaryTable.Columns.Add("SummaryTotal", typeof(Int32));
            // Keys are written as strings, and SummaryTotal holds each group's count.
            groupByCountOfJson.ToList().ForEach(x => { var dr = _SummaryTable.NewRow(); dr[summaryField] = x.Key.ToString(); dr["SummaryTotal"] = x.Total; _SummaryTable.Rows.Add(dr); });
        }

        /// <summary>
        /// The seven columns set visible below make up the details view. The hidden contact and
        /// address columns stay bound but unseen.
        /// </summary>
        private void SetResultsTableToDetailsMode()
        {
            // Every column is hidden first, so only the ones listed below stay visible whatever
            // the previous mode showed.
            dgvResults.Columns.OfType<DataGridViewColumn>()
                .Where(x => x.Visible)
                .ToList()
                .ForEach(x => x.Visible = false);
            dgcCarrierName.Visible = true;
            dgcFormType.Visible = true;
            dgcNameLast.Visible = true;
            dgcPropertyCounty.Visible = true;
            dgcQuoteDate.Visible = true;
            dgcQuotePremium.Visible = true;
            dgcUserEmail.Visible = true;
        }

        private void SetResultsTableToSummaryMode()
        {
            // Only the total and the grouped column remain visible.
            dgvResults.Columns.OfType<DataGridViewColumn>()
                .Where(x => x.Visible)
                .ToList()
                .ForEach(x => x.Visible = false);
            // Showing the selected column reuses its header, for example Carrier, above the group
            // keys.
            dgcTotal.Visible = true;
            ((DataGridViewColumn)cboSummaryModeType.SelectedValue).Visible = true;
        }

        /// <summary>
        /// Counts come from the bound grid rows, so they reflect the zero filter and the current
        /// mode.
        /// </summary>
        private void UpdateTotalQuotesCount()
        {
            if (rdbSummaryMode.Checked)
            {
                // In summary mode the total is the sum of the group counts. With groups of 3 and 2
                // it reads "5 from 2 carriers". A cell that is missing or does not convert is
                // passed to ConvertStringToInteger as is.
                int total = dgvResults.Rows.OfType<DataGridViewRow>().Sum(x => CF.ConvertStringToInteger(x.Cells["dgcTotal"].Value?.ToString()));
                string typeOfQuoteCount = "";
                // These labels must match the combo box display texts exactly. An unmatched text
                // falls back to the plain total.
                switch (cboSummaryModeType.Text)
                {
                    case "By Agent Email":
                        typeOfQuoteCount = "agents";
                        break;

                    case "By Carrier":
                        typeOfQuoteCount = "carriers";
                        break;

                    case "By County":
                        typeOfQuoteCount = "counties";
                        break;

                    case "By Form Type":
                        typeOfQuoteCount = "form types";
                        break;

                    case "By Lead":
                        typeOfQuoteCount = "leads";
                        break;
                };
                // The second number is the grid's row count, which is the number of groups.
                if (!String.IsNullOrWhiteSpace(typeOfQuoteCount))
                    lblTotalQuotesFound.Text = String.Format("Total Quotes Found: {0:n0} from {1:n0} {2}", total, dgvResults.Rows.Count, typeOfQuoteCount);
                else
                    lblTotalQuotesFound.Text = String.Format("Total Quotes Found: {0:n0}", total);
            }
            else
            {
                // In details mode each visible row is one quote.
                lblTotalQuotesFound.Text = String.Format("Total Quotes Found: {0:n0}", dgvResults.Rows.Count);
            }
        }

        /// <summary>
        /// Counts how many grid rows share the clicked cell's displayed value in the same column.
        /// For example, clicking a county that appears in 4 rows reports 4.
        /// </summary>
        private void dgvResults_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The label is reset first, so an ignored click leaves the prompt instead of a stale
            // count.
            lblSelectedQuotesFound.Text = "Select any cell to get a count of it";
            // Clicks on header cells have an index of -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var cellValue = dgvResults.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue;
            if (cellValue == null)
                return;
            // Matching uses the formatted text, so premiums compare as displayed currency, for
            // example "$0.00".
            int totalQuotesCount = dgvResults.Rows.OfType<DataGridViewRow>().Count
                (x => cellValue.Equals(x.Cells[e.ColumnIndex].FormattedValue));
            lblSelectedQuotesFound.Text = String.Format
                ("Quotes Found with {0} of {1}: {2:n0}"
                , dgvResults.Columns[e.ColumnIndex].HeaderText
                , cellValue
                , totalQuotesCount
                );
        }

        private void lblSelectedQuotesFound_SizeChanged(object sender, EventArgs e)
        {
            // The handler is attached only to lblSelectedQuotesFound, so the sender is that label.
            var lbl = sender as Label;
            // Keeps the label pinned 28 pixels from the form's right edge as its auto-sized width
            // changes.
            lbl.Location = new Point(Width - lbl.Width - 28, lbl.Location.Y);
        }

        /// <summary>
        /// Only shows or hides the grouping choice. The grid changes mode on the next Refresh.
        /// </summary>
        private void rdbSummaryMode_CheckedChanged(object sender, EventArgs e)
        {
            cboSummaryModeType.Visible = rdbSummaryMode.Checked;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Any failure while creating the tool, writing the file or opening it ends in the same
            // message box.
            try
            {
                var excelTool = new CyviRix.Excel.ExcelTool();
                // The grid, not the cached table, is passed in, together with a name built from
                // the mode and the last fetched dates.
                var filePath = excelTool.ExportDataToXLSX(dgvResults, GenerateFileName());
                // Opens the exported file with the program registered for its type.
                System.Diagnostics.Process.Start(filePath);
            }
            catch
            {
                MessageBox.Show("An error occurred when attempted to export the results to excel. Try again, and if the problem persists contact BelmeRo support.", "Error on Export");
            }
        }

        /// <summary>
        /// Summary names also include the combo box text, so a grouping by carrier adds "By
        /// Carrier" after the report kind.
        /// </summary>
        private String GenerateFileName()
        {
            // The file name uses the dates from the last fetch, not the current picker text.
            if (rdbSummaryMode.Checked)
                return "BelmeRo Summary Report " + cboSummaryModeType.Text + " - " + Convert.ToDateTime(startDate).ToShortDateString() + " to " + Convert.ToDateTime(endDate).ToShortDateString();
            else
                return "BelmeRo Details Report - " + Convert.ToDateTime(startDate).ToShortDateString() + " to " + Convert.ToDateTime(endDate).ToShortDateString();
        }

        private void lnkSurvey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the survey address with the system's default handler for links.
            System.Diagnostics.Process.Start("https://www.surveymonkey.com/r/7WWKZLB");
        }
    }

    /// <summary>
    /// One summary row: a grouping key and its count.
    /// </summary>
    internal class ad<TKey, TTotal>
    {
        /// <summary>
        /// Stores a read-only key and total. SummarizeData creates one of these for each group.
        /// </summary>
        public ad(TKey key, TTotal total)
        {
            Key = key;
            Total = total;
        }

        public TKey Key { get; }
        public TTotal Total { get; }
    }
}
