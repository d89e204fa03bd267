/*
 * Shows the non-deleted quotes with a positive premium from the global home, auto and flood lists
 * in three tabbed grids, each sorted on its premium column. Clicking a row's Include button
 * switches it between Add and Remove, giving it or taking away a per-grid recommendation number
 * that stays contiguous from 1. On submit, the numbers become a table of quote ids keyed by number
 * and line of business. The names and notes from the proposals grid become a second table keyed by
 * number. Both tables go to Service_PrinoNo_Proposal.Start with the client and the free-text
 * notes, and the form then closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormPrinoNoProposal : Form
    {
        List<PropertyQuote> pqList = new List<PropertyQuote>();
        /// <summary>
        /// Kept only so it can be passed to the proposal service on submit.
        /// </summary>
        private Client client;

        /// <summary>
        /// Count of home rows currently showing Remove; the next Add gets this plus one, and Remove
        /// lowers it so the numbers in use stay 1..count.
        /// </summary>
        private int homeQuoteCount;
        private int autoQuoteCount;
        private int floodQuoteCount;
        private Label lblHeader;
        private DataGridView dgvHomeQuotes;
        private Button Cancel;
        private Button btnSubmitProposal;
        private DataGridView dgvAutoQuotes;
        private DataGridView dgvFloodQuotes;
        private Label lblProposalMsgText;
        private DataGridView dgvProposals;
        private Label lblEmailMsg;
        private TabControl tabControlQuoteType;
        private TabPage tabPageHomeQuotes;
        private TabPage tabPageAutoQuotes;
        private TabPage tabPageFloodQuotes;
        private Label lblProposalNotes;
        private TextBox txtProposalNotes;
        private DataGridViewComboBoxColumn ProposalNumber;
        private DataGridViewTextBoxColumn proposalName;
        private DataGridViewTextBoxColumn proposalNote;
        private DataGridViewTextBoxColumn homeCarrier;
        private DataGridViewTextBoxColumn homeDescription;
        private DataGridViewTextBoxColumn homePremium;
        private DataGridViewTextBoxColumn homeQuoteDate;
        private DataGridViewTextBoxColumn homeId;
        private DataGridViewButtonColumn btnAdd;
        private DataGridViewTextBoxColumn homeProposalNumber;
        private DataGridViewTextBoxColumn autoCarrier;
        private DataGridViewTextBoxColumn autoDescription;
        private DataGridViewTextBoxColumn autoPremium;
        private DataGridViewTextBoxColumn autoQuoteDate;
        private DataGridViewTextBoxColumn autoId;
        private DataGridViewButtonColumn AutoInclude;
        private DataGridViewTextBoxColumn autoProposalNumber;
        private DataGridViewTextBoxColumn floodCarrier;
        private DataGridViewTextBoxColumn floodDescription;
        private DataGridViewTextBoxColumn floodPremium;
        private DataGridViewTextBoxColumn floodQuoteDate;
        private DataGridViewTextBoxColumn floodId;
        private DataGridViewButtonColumn FloodInclude;
        private DataGridViewTextBoxColumn floodProposalNumber;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because LoadData looks up the grids and their
        /// columns by name.
        /// </summary>
        public FormPrinoNoProposal(Client Client)
        {
            //Instantiate and Initialize
            InitializeComponent();
            this.client = Client;
            LoadData();
        }

        /// <summary>
        /// Every row starts with Add and no number, so all three counters go back to zero to match.
        /// </summary>
        private void LoadData()
        {
            //Load Quote data into Grid views. 
            homeQuoteCount = 0;
            autoQuoteCount = 0;
            floodQuoteCount = 0;

            dgvHomeQuotes.Rows.Clear();
            // Set on the cell template before any rows are added, so each new row's premium cell
            // is right aligned.
            dgvHomeQuotes.Columns["homePremium"].CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Unlike the auto and flood lists, this list has no null check, so it must exist when
            // the form opens.
            foreach (PropertyQuote pq1 in QRGlobals.PropertyQuoteList)
            {
                // Deleted quotes and quotes with a zero or negative premium are left out.
                if (!pq1.Deleted && pq1.Premium > 0)
                {
                    // Values follow the column order: carrier, description, currency-formatted
                    // premium, local date as MM/dd/yyyy, id, then button text "Add". The seventh
                    // cell, the recommendation number, starts null. For example, a premium of
                    // 1234.5 shows as $1,234.50 under en-US.
                    string[] row = { pq1.SiteName, pq1.Description, $"{pq1.Premium:c}", pq1.QuoteDateTime.ToLocalTime().ToString("MM/dd/yyyy"), pq1.Id.ToString(), "Add" };
                    dgvHomeQuotes.Rows.Add(row);
                }
            }
            dgvHomeQuotes.Sort(dgvHomeQuotes.Columns["homePremium"], ListSortDirection.Ascending);

            dgvAutoQuotes.Rows.Clear();
            dgvAutoQuotes.Columns["autoPremium"].CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // A null auto list just leaves the auto grid empty.
            if (QRGlobals.AutoQuoteList != null)
            {
                foreach (AutoQuote pq1 in QRGlobals.AutoQuoteList)
                {
                    if (!pq1.Deleted && pq1.Premium > 0)
                    {
                        string[] row = { pq1.SiteName, pq1.Description, $"{pq1.Premium:c}", pq1.QuoteDateTime.ToLocalTime().ToString("MM/dd/yyyy"), pq1.Id.ToString(), "Add" };
                        dgvAutoQuotes.Rows.Add(row);
                    }
                }
            }
            dgvAutoQuotes.Sort(dgvAutoQuotes.Columns["autoPremium"], ListSortDirection.Ascending);

            dgvFloodQuotes.Rows.Clear();
            dgvFloodQuotes.Columns["floodPremium"].CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Same rule as the auto list: a null flood list leaves the flood grid empty.
            if (QRGlobals.FloodQuoteList != null)
            {
                foreach (FloodQuote pq1 in QRGlobals.FloodQuoteList)
                {
                    if (!pq1.Deleted && pq1.Premium > 0)
                    {
                        string[] row = { pq1.SiteName, pq1.Description, $"{pq1.Premium:c}", pq1.QuoteDateTime.ToLocalTime().ToString("MM/dd/yyyy"), pq1.Id.ToString(), "Add" };
                        dgvFloodQuotes.Rows.Add(row);
                    }
                }
            }
            dgvFloodQuotes.Sort(dgvFloodQuotes.Columns["floodPremium"], ListSortDirection.Ascending);

            // Seeds three editable sample proposals. Their numbers are strings, so they match the
            // items in the Proposal # combo column.
            dgvProposals.Rows.Clear();
            dgvProposals.Rows.Add(new object[] { "1", "Recommended", "This is the recommended proposal." });
            dgvProposals.Rows.Add(new object[] { "2", "Lowest", "This is the lowest premium proposal." });
            dgvProposals.Rows.Add(new object[] { "3", "Best", "This is the best coverage proposal." });
        }

        /// <summary>
        /// Closes without submitting anything.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            //Cancel Proposal action. 
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            //Save the proposal request.
            btnSubmitProposal.Enabled = false;

            // Indexed [proposal number, 0 = name / 1 = note]. Only numbers 1–9 are stored, so row
            // 0 stays unused.
            string[,] proposalData = new string[10, 2];
            // Indexed [proposal number, 0 = home / 1 = auto / 2 = flood] and holds a quote id.
            // Null means that number has no quote in that line of business.
            int?[,] quoteNumberData = new int?[10, 3];
            bool quoteFound = false;

            //Set Proposal Numbers for Home Quotes
            for (int j = 0; j < dgvHomeQuotes.Rows.Count; j++)
            {
                // Rows never added have a null number cell and are skipped. Rows that were added
                // and then removed hold an empty string instead.
                if (dgvHomeQuotes.Rows[j].Cells["homeProposalNumber"].Value != null)
                {
                    int pn = CF.ConvertStringToInteger(dgvHomeQuotes.Rows[j].Cells["homeProposalNumber"].Value.ToString());
                    // Only numbers 1–9 are used. If ten home quotes are added, the tenth gets
                    // number 10 and is dropped here without a message.
                    if (pn > 0 && pn < 10)
                    {
                        // Each proposal number may hold only one quote per line of business. The
                        // same number can still appear once in each of the three grids.
                        if (quoteNumberData[pn, 0] is null)
                        {
                            // The quote id is read back from the Id column text written by
                            // LoadData.
                            quoteNumberData[pn, 0] = CF.ConvertStringToInteger(dgvHomeQuotes.Rows[j].Cells["homeId"].Value.ToString());
                            quoteFound = true;
                        }
                        else
                        {
                            MessageBox.Show($"Proposal Number {pn} is already used for another home quote. Update Proposal number to a unique number for each line of business.", "Proposal Number");
                            btnSubmitProposal.Enabled = true;
                            return;
                        }
                    }
                }
            }

            //Set Proposal Numbers for Auto Quotes
            for (int j = 0; j < dgvAutoQuotes.Rows.Count; j++)
            {
                if (dgvAutoQuotes.Rows[j].Cells["autoProposalNumber"].Value != null)
                {
                    // Same rules as the home loop, writing into column 1 of the table.
                    int pn = CF.ConvertStringToInteger(dgvAutoQuotes.Rows[j].Cells["autoProposalNumber"].Value.ToString());
                    if (pn > 0 && pn < 10)
                    {
                        if (quoteNumberData[pn, 1] is null)
                        {
                            quoteNumberData[pn, 1] = CF.ConvertStringToInteger(dgvAutoQuotes.Rows[j].Cells["autoId"].Value.ToString());
                            quoteFound = true;
                        }
                        else
                        {
                            MessageBox.Show($"Proposal Number {pn} is already used for another auto quote. Update Proposal number to a unique number for each line of business.", "Proposal Number");
                            btnSubmitProposal.Enabled = true;
                            return;
                        }
                    }
                }
            }

            //Set Proposal Numbers for Flood Quotes
            for (int j = 0; j < dgvFloodQuotes.Rows.Count; j++)
            {
                if (dgvFloodQuotes.Rows[j].Cells["floodProposalNumber"].Value != null)
                {
                    // Same rules as the home loop, writing into column 2 of the table.
                    int pn = CF.ConvertStringToInteger(dgvFloodQuotes.Rows[j].Cells["floodProposalNumber"].Value.ToString());
                    if (pn > 0 && pn < 10)
                    {
                        if (quoteNumberData[pn, 2] is null)
                        {
                            quoteNumberData[pn, 2] = CF.ConvertStringToInteger(dgvFloodQuotes.Rows[j].Cells["floodId"].Value.ToString());
                            quoteFound = true;
                        }
                        else
                        {
                            MessageBox.Show($"Proposal Number {pn} is already used for another flood quote. Update Proposal number to a unique number for each line of business.", "Proposal Number");
                            btnSubmitProposal.Enabled = true;
                            return;
                        }
                    }
                }
            }

            //Update Proposal Names and Notes
            for (int j = 0; j < dgvProposals.Rows.Count; j++)
            {
                // Proposal rows with no number chosen are skipped. If two rows pick the same
                // number, the later row wins. A number chosen on no row leaves null name and note
                // entries.
                if (dgvProposals.Rows[j].Cells["ProposalNumber"].Value != null)
                {
                    int pn = CF.ConvertStringToInteger(dgvProposals.Rows[j].Cells["ProposalNumber"].Value.ToString());
                    if (pn > 0 && pn < 10)
                    {
                        proposalData[pn, 0] = dgvProposals.Rows[j].Cells["proposalName"].Value?.ToString() ?? "";
                        proposalData[pn, 1] = dgvProposals.Rows[j].Cells["proposalNote"].Value?.ToString() ?? "";
                    }
                }
            }

            // Checked only after every grid is parsed, so a duplicate-number message comes before
            // this one.
            if (!quoteFound)
            {
                MessageBox.Show("You need to select at least 1 quote to create a Proposal.", "Quote required");
                btnSubmitProposal.Enabled = true;
                return;
            }

            Service_PrinoNo_Proposal PrinoNo = new Service_PrinoNo_Proposal();
            // The button stays disabled because the form closes right after Start returns.
            PrinoNo.Start(this.client, proposalData, quoteNumberData, txtProposalNotes.Text);
            Close();
        }

        private void dgvHomeQuotes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //User selected row to add to propose. 
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                if (dgvHomeQuotes.Rows[e.RowIndex].Cells[5].Value.ToString() == "Add")
                {
                    dgvHomeQuotes.Rows[e.RowIndex].Cells[5].Value = "Remove";
                    // Increment first, so the first Add gets 1. After two Adds, a third Add gets
                    // 3.
                    homeQuoteCount += 1;
                    dgvHomeQuotes.Rows[e.RowIndex].Cells[6].Value = homeQuoteCount.ToString();
                }
                else if (dgvHomeQuotes.Rows[e.RowIndex].Cells[5].Value.ToString() == "Remove")
                {
                    dgvHomeQuotes.Rows[e.RowIndex].Cells[5].Value = "Add";
                    // Reads the number this row held before its cell is cleared. The cell is set
                    // to an empty string, not null.
                    int removeValue = CF.ConvertStringToInteger(CF.GetNumbersOnly(dgvHomeQuotes.Rows[e.RowIndex].Cells[6].Value.ToString()));
                    dgvHomeQuotes.Rows[e.RowIndex].Cells[6].Value = "";
                    homeQuoteCount -= 1;
                    //Need to adjust to proposal number for any rows with a higher proposal number stored.
                    for (int j = 0; j < dgvHomeQuotes.Rows.Count; j++)
                    {
                        if (dgvHomeQuotes.Rows[j].Cells[6].Value != null)
                        {
                            int pn = CF.ConvertStringToInteger(CF.GetNumbersOnly(dgvHomeQuotes.Rows[j].Cells[6].Value.ToString()));
                            if (pn > removeValue)
                            {
                                dgvHomeQuotes.Rows[j].Cells[6].Value = (pn - 1).ToString();
                            }
                        }
                    }
                }
            }
        }

        private void dgvAutoQuotes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //User selected row to include in proposal. 
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                if (dgvAutoQuotes.Rows[e.RowIndex].Cells[5].Value.ToString() == "Add")
                {
                    dgvAutoQuotes.Rows[e.RowIndex].Cells[5].Value = "Remove";
                    autoQuoteCount += 1;
                    dgvAutoQuotes.Rows[e.RowIndex].Cells[6].Value = autoQuoteCount.ToString();
                }
                else if (dgvAutoQuotes.Rows[e.RowIndex].Cells[5].Value.ToString() == "Remove")
                {
                    dgvAutoQuotes.Rows[e.RowIndex].Cells[5].Value = "Add";
                    // Captured before the cell is cleared, so the renumbering below knows which
                    // number to close the gap after.
                    int removeValue = CF.ConvertStringToInteger(CF.GetNumbersOnly(dgvAutoQuotes.Rows[e.RowIndex].Cells[6].Value.ToString()));
                    dgvAutoQuotes.Rows[e.RowIndex].Cells[6].Value = "";
                    autoQuoteCount -= 1;
                    //Need to adjust to proposal number for any rows with a higher proposal number stored.
                    for (int j = 0; j < dgvAutoQuotes.Rows.Count; j++)
                    {
                        if (dgvAutoQuotes.Rows[j].Cells[6].Value != null)
                        {
                            int pn = CF.ConvertStringToInteger(CF.GetNumbersOnly(dgvAutoQuotes.Rows[j].Cells[6].Value.ToString()));
                            if (pn > removeValue)
                            {
                                dgvAutoQuotes.Rows[j].Cells[6].Value = (pn - 1).ToString();
                            }
                        }
                    }
                }
            }
        }

        private void dgvFloodQuotes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //User selected row to include in proposal. 
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                if (dgvFloodQuotes.Rows[e.RowIndex].Cells[5].Value.ToString() == "Add")
                {
                    dgvFloodQuotes.Rows[e.RowIndex].Cells[5].Value = "Remove";
                    floodQuoteCount += 1;
                    dgvFloodQuotes.Rows[e.RowIndex].Cells[6].Value = floodQuoteCount.ToString();
                }
                else if (dgvFloodQuotes.Rows[e.RowIndex].Cells[5].Value.ToString() == "Remove")
                {
                    dgvFloodQuotes.Rows[e.RowIndex].Cells[5].Value = "Add";
                    int removeValue = CF.ConvertStringToInteger(CF.GetNumbersOnly(dgvFloodQuotes.Rows[e.RowIndex].Cells[6].Value.ToString()));
                    dgvFloodQuotes.Rows[e.RowIndex].Cells[6].Value = "";
                    floodQuoteCount -= 1;
                    //Need to adjust to proposal number for any rows with a higher proposal number stored.
                    for (int j = 0; j < dgvFloodQuotes.Rows.Count; j++)
                    {
                        if (dgvFloodQuotes.Rows[j].Cells[6].Value != null)
                        {
                            int pn = CF.ConvertStringToInteger(CF.GetNumbersOnly(dgvFloodQuotes.Rows[j].Cells[6].Value.ToString()));
                            // Only rows numbered above the removed one move down one, keeping the
                            // flood numbers 1..floodQuoteCount.
                            if (pn > removeValue)
                            {
                                dgvFloodQuotes.Rows[j].Cells[6].Value = (pn - 1).ToString();
                            }
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only disposes the container when called from Dispose(true), not from a finalizer.
            // The base call then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Windows Designer code. 
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.lblHeader = new System.Windows.Forms.Label();
            this.dgvHomeQuotes = new System.Windows.Forms.DataGridView();
            this.homeCarrier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homeDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homePremium = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homeQuoteDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.DataGridViewButtonColumn();
            this.homeProposalNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cancel = new System.Windows.Forms.Button();
            this.btnSubmitProposal = new System.Windows.Forms.Button();
            this.dgvAutoQuotes = new System.Windows.Forms.DataGridView();
            this.autoCarrier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoPremium = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoQuoteDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoInclude = new System.Windows.Forms.DataGridViewButtonColumn();
            this.autoProposalNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvFloodQuotes = new System.Windows.Forms.DataGridView();
            this.floodCarrier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.floodDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.floodPremium = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.floodQuoteDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.floodId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FloodInclude = new System.Windows.Forms.DataGridViewButtonColumn();
            this.floodProposalNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblProposalMsgText = new System.Windows.Forms.Label();
            this.dgvProposals = new System.Windows.Forms.DataGridView();
            this.ProposalNumber = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.proposalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proposalNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblEmailMsg = new System.Windows.Forms.Label();
            this.tabControlQuoteType = new System.Windows.Forms.TabControl();
            this.tabPageHomeQuotes = new System.Windows.Forms.TabPage();
            this.tabPageAutoQuotes = new System.Windows.Forms.TabPage();
            this.tabPageFloodQuotes = new System.Windows.Forms.TabPage();
            this.lblProposalNotes = new System.Windows.Forms.Label();
            this.txtProposalNotes = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHomeQuotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoQuotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloodQuotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProposals)).BeginInit();
            this.tabControlQuoteType.SuspendLayout();
            this.tabPageHomeQuotes.SuspendLayout();
            this.tabPageAutoQuotes.SuspendLayout();
            this.tabPageFloodQuotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblHeader.Location = new System.Drawing.Point(22, 6);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(652, 34);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Select the quotes that you would like to include on the proposal by clicking the Add button. Quotes will \r\nbe displayed in the order selected. \r\n";
            // 
            // dgvHomeQuotes
            // 
            this.dgvHomeQuotes.AllowUserToAddRows = false;
            this.dgvHomeQuotes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AntiqueWhite;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            this.dgvHomeQuotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHomeQuotes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHomeQuotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHomeQuotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.homeCarrier,
            this.homeDescription,
            this.homePremium,
            this.homeQuoteDate,
            this.homeId,
            this.btnAdd,
            this.homeProposalNumber});
            this.dgvHomeQuotes.Location = new System.Drawing.Point(0, -1);
            this.dgvHomeQuotes.Margin = new System.Windows.Forms.Padding(2);
            this.dgvHomeQuotes.Name = "dgvHomeQuotes";
            this.dgvHomeQuotes.RowHeadersVisible = false;
            this.dgvHomeQuotes.ShowEditingIcon = false;
            this.dgvHomeQuotes.Size = new System.Drawing.Size(865, 365);
            this.dgvHomeQuotes.TabIndex = 1;
            this.dgvHomeQuotes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHomeQuotes_CellContentClick);
            // 
            // homeCarrier
            // 
            this.homeCarrier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.homeCarrier.FillWeight = 10F;
            this.homeCarrier.HeaderText = "Carrier";
            this.homeCarrier.Name = "homeCarrier";
            this.homeCarrier.ReadOnly = true;
            this.homeCarrier.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.homeCarrier.Width = 62;
            // 
            // homeDescription
            // 
            this.homeDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.homeDescription.HeaderText = "Home Quote Description";
            this.homeDescription.Name = "homeDescription";
            // 
            // homePremium
            // 
            this.homePremium.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.homePremium.HeaderText = "Premium";
            this.homePremium.Name = "homePremium";
            this.homePremium.Width = 72;
            // 
            // homeQuoteDate
            // 
            this.homeQuoteDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.homeQuoteDate.HeaderText = "Quote Date";
            this.homeQuoteDate.Name = "homeQuoteDate";
            this.homeQuoteDate.Width = 80;
            // 
            // homeId
            // 
            this.homeId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.homeId.FillWeight = 80F;
            this.homeId.HeaderText = "Id";
            this.homeId.Name = "homeId";
            this.homeId.Width = 41;
            // 
            // btnAdd
            // 
            this.btnAdd.FillWeight = 25F;
            this.btnAdd.HeaderText = "Include";
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            // 
            // homeProposalNumber
            // 
            this.homeProposalNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.homeProposalNumber.HeaderText = "Recommendation #";
            this.homeProposalNumber.Name = "homeProposalNumber";
            this.homeProposalNumber.ReadOnly = true;
            this.homeProposalNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.homeProposalNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.homeProposalNumber.Width = 106;
            // 
            // Cancel
            // 
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Cancel.Location = new System.Drawing.Point(11, 659);
            this.Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(66, 29);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // btnSubmitProposal
            // 
            this.btnSubmitProposal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnSubmitProposal.Location = new System.Drawing.Point(748, 651);
            this.btnSubmitProposal.Margin = new System.Windows.Forms.Padding(2);
            this.btnSubmitProposal.Name = "btnSubmitProposal";
            this.btnSubmitProposal.Size = new System.Drawing.Size(137, 27);
            this.btnSubmitProposal.TabIndex = 3;
            this.btnSubmitProposal.Text = "Submit Proposal";
            this.btnSubmitProposal.UseVisualStyleBackColor = true;
            this.btnSubmitProposal.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvAutoQuotes
            // 
            this.dgvAutoQuotes.AllowUserToAddRows = false;
            this.dgvAutoQuotes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AntiqueWhite;
            this.dgvAutoQuotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAutoQuotes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAutoQuotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAutoQuotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.autoCarrier,
            this.autoDescription,
            this.autoPremium,
            this.autoQuoteDate,
            this.autoId,
            this.AutoInclude,
            this.autoProposalNumber});
            this.dgvAutoQuotes.Location = new System.Drawing.Point(1, 2);
            this.dgvAutoQuotes.Margin = new System.Windows.Forms.Padding(2);
            this.dgvAutoQuotes.Name = "dgvAutoQuotes";
            this.dgvAutoQuotes.RowHeadersVisible = false;
            this.dgvAutoQuotes.Size = new System.Drawing.Size(861, 359);
            this.dgvAutoQuotes.TabIndex = 4;
            this.dgvAutoQuotes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAutoQuotes_CellContentClick);
            // 
            // autoCarrier
            // 
            this.autoCarrier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.autoCarrier.FillWeight = 10F;
            this.autoCarrier.HeaderText = "Carrier";
            this.autoCarrier.Name = "autoCarrier";
            this.autoCarrier.ReadOnly = true;
            this.autoCarrier.Width = 62;
            // 
            // autoDescription
            // 
            this.autoDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.autoDescription.HeaderText = "Quote Description";
            this.autoDescription.MinimumWidth = 160;
            this.autoDescription.Name = "autoDescription";
            this.autoDescription.ReadOnly = true;
            // 
            // autoPremium
            // 
            this.autoPremium.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.autoPremium.HeaderText = "Premium";
            this.autoPremium.Name = "autoPremium";
            this.autoPremium.ReadOnly = true;
            this.autoPremium.Width = 72;
            // 
            // autoQuoteDate
            // 
            this.autoQuoteDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.autoQuoteDate.HeaderText = "Quote Date";
            this.autoQuoteDate.Name = "autoQuoteDate";
            this.autoQuoteDate.Width = 80;
            // 
            // autoId
            // 
            this.autoId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.autoId.FillWeight = 80F;
            this.autoId.HeaderText = "Id";
            this.autoId.Name = "autoId";
            this.autoId.ReadOnly = true;
            this.autoId.Width = 41;
            // 
            // AutoInclude
            // 
            this.AutoInclude.FillWeight = 25F;
            this.AutoInclude.HeaderText = "Include";
            this.AutoInclude.Name = "AutoInclude";
            this.AutoInclude.ReadOnly = true;
            // 
            // autoProposalNumber
            // 
            this.autoProposalNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.autoProposalNumber.HeaderText = "Recommendation #";
            this.autoProposalNumber.Name = "autoProposalNumber";
            this.autoProposalNumber.ReadOnly = true;
            this.autoProposalNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.autoProposalNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.autoProposalNumber.Width = 106;
            // 
            // dgvFloodQuotes
            // 
            this.dgvFloodQuotes.AllowUserToAddRows = false;
            this.dgvFloodQuotes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AntiqueWhite;
            this.dgvFloodQuotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFloodQuotes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFloodQuotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFloodQuotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.floodCarrier,
            this.floodDescription,
            this.floodPremium,
            this.floodQuoteDate,
            this.floodId,
            this.FloodInclude,
            this.floodProposalNumber});
            this.dgvFloodQuotes.Location = new System.Drawing.Point(2, 2);
            this.dgvFloodQuotes.Margin = new System.Windows.Forms.Padding(2);
            this.dgvFloodQuotes.Name = "dgvFloodQuotes";
            this.dgvFloodQuotes.RowHeadersVisible = false;
            this.dgvFloodQuotes.Size = new System.Drawing.Size(860, 360);
            this.dgvFloodQuotes.TabIndex = 7;
            this.dgvFloodQuotes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFloodQuotes_CellContentClick);
            // 
            // floodCarrier
            // 
            this.floodCarrier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.floodCarrier.FillWeight = 10F;
            this.floodCarrier.HeaderText = "Carrier";
            this.floodCarrier.Name = "floodCarrier";
            this.floodCarrier.ReadOnly = true;
            this.floodCarrier.Width = 62;
            // 
            // floodDescription
            // 
            this.floodDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.floodDescription.HeaderText = "Flood Quote Description";
            this.floodDescription.MinimumWidth = 160;
            this.floodDescription.Name = "floodDescription";
            this.floodDescription.ReadOnly = true;
            // 
            // floodPremium
            // 
            this.floodPremium.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.floodPremium.HeaderText = "Premium";
            this.floodPremium.Name = "floodPremium";
            this.floodPremium.ReadOnly = true;
            this.floodPremium.Width = 72;
            // 
            // floodQuoteDate
            // 
            this.floodQuoteDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.floodQuoteDate.HeaderText = "Quote Date";
            this.floodQuoteDate.Name = "floodQuoteDate";
            this.floodQuoteDate.Width = 80;
            // 
            // floodId
            // 
            this.floodId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.floodId.FillWeight = 80F;
            this.floodId.HeaderText = "Id";
            this.floodId.Name = "floodId";
            this.floodId.ReadOnly = true;
            this.floodId.Width = 41;
            // 
            // FloodInclude
            // 
            this.FloodInclude.FillWeight = 25F;
            this.FloodInclude.HeaderText = "Include";
            this.FloodInclude.Name = "FloodInclude";
            this.FloodInclude.ReadOnly = true;
            // 
            // floodProposalNumber
            // 
            this.floodProposalNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.floodProposalNumber.HeaderText = "Recommendation #";
            this.floodProposalNumber.Name = "floodProposalNumber";
            this.floodProposalNumber.ReadOnly = true;
            this.floodProposalNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.floodProposalNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.floodProposalNumber.Width = 106;
            // 
            // lblProposalMsgText
            // 
            this.lblProposalMsgText.AutoSize = true;
            this.lblProposalMsgText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblProposalMsgText.Location = new System.Drawing.Point(11, 453);
            this.lblProposalMsgText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProposalMsgText.Name = "lblProposalMsgText";
            this.lblProposalMsgText.Size = new System.Drawing.Size(702, 34);
            this.lblProposalMsgText.TabIndex = 9;
            this.lblProposalMsgText.Text = "Proposals can include notes, such as the samples below. Additional notes can be added corresponding to the \r\nRecommendation Numbers selected.";
            // 
            // dgvProposals
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AntiqueWhite;
            this.dgvProposals.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProposals.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProposals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProposals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProposalNumber,
            this.proposalName,
            this.proposalNote});
            this.dgvProposals.Location = new System.Drawing.Point(11, 498);
            this.dgvProposals.Margin = new System.Windows.Forms.Padding(2);
            this.dgvProposals.Name = "dgvProposals";
            this.dgvProposals.RowHeadersVisible = false;
            this.dgvProposals.Size = new System.Drawing.Size(877, 93);
            this.dgvProposals.TabIndex = 10;
            // 
            // ProposalNumber
            // 
            this.ProposalNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ProposalNumber.HeaderText = "Proposal #";
            this.ProposalNumber.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.ProposalNumber.Name = "ProposalNumber";
            this.ProposalNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ProposalNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ProposalNumber.Width = 83;
            // 
            // proposalName
            // 
            this.proposalName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.proposalName.FillWeight = 150F;
            this.proposalName.HeaderText = "Name";
            this.proposalName.MinimumWidth = 150;
            this.proposalName.Name = "proposalName";
            this.proposalName.Width = 150;
            // 
            // proposalNote
            // 
            this.proposalNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.proposalNote.FillWeight = 300F;
            this.proposalNote.HeaderText = "Notes";
            this.proposalNote.MinimumWidth = 300;
            this.proposalNote.Name = "proposalNote";
            // 
            // lblEmailMsg
            // 
            this.lblEmailMsg.AutoSize = true;
            this.lblEmailMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblEmailMsg.Location = new System.Drawing.Point(211, 661);
            this.lblEmailMsg.Name = "lblEmailMsg";
            this.lblEmailMsg.Size = new System.Drawing.Size(381, 17);
            this.lblEmailMsg.TabIndex = 11;
            this.lblEmailMsg.Text = "Note: Client\'s e-mail address will be used to open Proposal.";
            // 
            // tabControlQuoteType
            // 
            this.tabControlQuoteType.Controls.Add(this.tabPageHomeQuotes);
            this.tabControlQuoteType.Controls.Add(this.tabPageAutoQuotes);
            this.tabControlQuoteType.Controls.Add(this.tabPageFloodQuotes);
            this.tabControlQuoteType.Location = new System.Drawing.Point(16, 60);
            this.tabControlQuoteType.Name = "tabControlQuoteType";
            this.tabControlQuoteType.SelectedIndex = 0;
            this.tabControlQuoteType.Size = new System.Drawing.Size(872, 390);
            this.tabControlQuoteType.TabIndex = 12;
            // 
            // tabPageHomeQuotes
            // 
            this.tabPageHomeQuotes.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tabPageHomeQuotes.Controls.Add(this.dgvHomeQuotes);
            this.tabPageHomeQuotes.Location = new System.Drawing.Point(4, 22);
            this.tabPageHomeQuotes.Name = "tabPageHomeQuotes";
            this.tabPageHomeQuotes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHomeQuotes.Size = new System.Drawing.Size(864, 364);
            this.tabPageHomeQuotes.TabIndex = 0;
            this.tabPageHomeQuotes.Text = "Home Quotes";
            // 
            // tabPageAutoQuotes
            // 
            this.tabPageAutoQuotes.Controls.Add(this.dgvAutoQuotes);
            this.tabPageAutoQuotes.Location = new System.Drawing.Point(4, 22);
            this.tabPageAutoQuotes.Name = "tabPageAutoQuotes";
            this.tabPageAutoQuotes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAutoQuotes.Size = new System.Drawing.Size(864, 364);
            this.tabPageAutoQuotes.TabIndex = 1;
            this.tabPageAutoQuotes.Text = "Auto Quotes";
            this.tabPageAutoQuotes.UseVisualStyleBackColor = true;
            // 
            // tabPageFloodQuotes
            // 
            this.tabPageFloodQuotes.Controls.Add(this.dgvFloodQuotes);
            this.tabPageFloodQuotes.Location = new System.Drawing.Point(4, 22);
            this.tabPageFloodQuotes.Name = "tabPageFloodQuotes";
            this.tabPageFloodQuotes.Size = new System.Drawing.Size(864, 364);
            this.tabPageFloodQuotes.TabIndex = 2;
            this.tabPageFloodQuotes.Text = "Flood Quotes";
            this.tabPageFloodQuotes.UseVisualStyleBackColor = true;
            // 
            // lblProposalNotes
            // 
            this.lblProposalNotes.AutoSize = true;
            this.lblProposalNotes.Location = new System.Drawing.Point(8, 612);
            this.lblProposalNotes.Name = "lblProposalNotes";
            this.lblProposalNotes.Size = new System.Drawing.Size(82, 13);
            this.lblProposalNotes.TabIndex = 13;
            this.lblProposalNotes.Text = "Proposal Notes:";
            // 
            // txtProposalNotes
            // 
            this.txtProposalNotes.Location = new System.Drawing.Point(96, 605);
            this.txtProposalNotes.Name = "txtProposalNotes";
            this.txtProposalNotes.Size = new System.Drawing.Size(792, 20);
            this.txtProposalNotes.TabIndex = 14;
            // 
            // FormPrinoNoProposal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(912, 689);
            this.Controls.Add(this.txtProposalNotes);
            this.Controls.Add(this.lblProposalNotes);
            this.Controls.Add(this.tabControlQuoteType);
            this.Controls.Add(this.dgvProposals);
            this.Controls.Add(this.lblEmailMsg);
            this.Controls.Add(this.lblProposalMsgText);
            this.Controls.Add(this.btnSubmitProposal);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.lblHeader);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "FormPrinoNoProposal";
            this.Text = "PrinoNo Proposal";
            ((System.ComponentModel.ISupportInitialize)(this.dgvHomeQuotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoQuotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloodQuotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProposals)).EndInit();
            this.tabControlQuoteType.ResumeLayout(false);
            this.tabPageHomeQuotes.ResumeLayout(false);
            this.tabPageAutoQuotes.ResumeLayout(false);
            this.tabPageFloodQuotes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
