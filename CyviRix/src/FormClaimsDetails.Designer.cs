namespace CyviRix
{
    partial class FormClaimsDetails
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

        private void InitializeComponent()
        {
            this.chkPaid = new System.Windows.Forms.CheckBox();
            this.chkCatastrophicLoss = new System.Windows.Forms.CheckBox();
            this.chkPriorResidence = new System.Windows.Forms.CheckBox();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.lblSourceOfClaim = new System.Windows.Forms.Label();
            this.cboClaimDetail = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblId = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtClaimAmount = new System.Windows.Forms.TextBox();
            this.lblClaimAmount = new System.Windows.Forms.Label();
            this.txtClaimDate = new System.Windows.Forms.TextBox();
            this.lblClaimDate = new System.Windows.Forms.Label();
            this.dgvClaims = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaimDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Paid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CatastrophicLoss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriorResidence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnDone = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClaims)).BeginInit();
            this.SuspendLayout();
            // 
            // chkPaid
            // 
            this.chkPaid.AutoSize = true;
            this.chkPaid.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPaid.Location = new System.Drawing.Point(503, 63);
            this.chkPaid.Name = "chkPaid";
            this.chkPaid.Size = new System.Drawing.Size(127, 23);
            this.chkPaid.TabIndex = 45;
            this.chkPaid.Text = "Claim was Paid";
            this.chkPaid.UseVisualStyleBackColor = true;
            // 
            // chkCatastrophicLoss
            // 
            this.chkCatastrophicLoss.AutoSize = true;
            this.chkCatastrophicLoss.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCatastrophicLoss.Location = new System.Drawing.Point(156, 63);
            this.chkCatastrophicLoss.Name = "chkCatastrophicLoss";
            this.chkCatastrophicLoss.Size = new System.Drawing.Size(143, 23);
            this.chkCatastrophicLoss.TabIndex = 35;
            this.chkCatastrophicLoss.Text = "Catastrophic Loss";
            this.chkCatastrophicLoss.UseVisualStyleBackColor = true;
            // 
            // chkPriorResidence
            // 
            this.chkPriorResidence.AutoSize = true;
            this.chkPriorResidence.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPriorResidence.Location = new System.Drawing.Point(305, 63);
            this.chkPriorResidence.Name = "chkPriorResidence";
            this.chkPriorResidence.Size = new System.Drawing.Size(192, 23);
            this.chkPriorResidence.TabIndex = 40;
            this.chkPriorResidence.Text = "Claim for Prior Residence";
            this.chkPriorResidence.UseVisualStyleBackColor = true;
            // 
            // cboSource
            // 
            this.cboSource.BackColor = System.Drawing.Color.Azure;
            this.cboSource.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Items.AddRange(new object[] {
            "",
            "Disclosed by Customer",
            "A-PLUS (ISO)",
            "LexisNexis"});
            this.cboSource.Location = new System.Drawing.Point(585, 30);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(177, 27);
            this.cboSource.TabIndex = 30;
            // 
            // lblSourceOfClaim
            // 
            this.lblSourceOfClaim.AutoSize = true;
            this.lblSourceOfClaim.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceOfClaim.Location = new System.Drawing.Point(583, 8);
            this.lblSourceOfClaim.Name = "lblSourceOfClaim";
            this.lblSourceOfClaim.Size = new System.Drawing.Size(110, 19);
            this.lblSourceOfClaim.TabIndex = 0;
            this.lblSourceOfClaim.Text = "Source of Claim";
            // 
            // cboClaimDetail
            // 
            this.cboClaimDetail.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboClaimDetail.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cboClaimDetail.BackColor = System.Drawing.Color.Azure;
            this.cboClaimDetail.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboClaimDetail.FormattingEnabled = true;
            this.cboClaimDetail.Location = new System.Drawing.Point(12, 30);
            this.cboClaimDetail.Name = "cboClaimDetail";
            this.cboClaimDetail.Size = new System.Drawing.Size(349, 27);
            this.cboClaimDetail.TabIndex = 5;
            this.cboClaimDetail.TextUpdate += new System.EventHandler(this.cboClaimDetail_TextUpdate);
            this.cboClaimDetail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboClaimDetail_KeyPress);
            this.cboClaimDetail.Leave += new System.EventHandler(this.cboClaimDetail_Leave);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(12, 8);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(124, 19);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Claim Description";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(310, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.Location = new System.Drawing.Point(768, 33);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(17, 19);
            this.lblId.TabIndex = 7;
            this.lblId.Text = "..";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(416, 92);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtClaimAmount
            // 
            this.txtClaimAmount.BackColor = System.Drawing.Color.Azure;
            this.txtClaimAmount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaimAmount.Location = new System.Drawing.Point(473, 30);
            this.txtClaimAmount.Name = "txtClaimAmount";
            this.txtClaimAmount.Size = new System.Drawing.Size(106, 27);
            this.txtClaimAmount.TabIndex = 15;
            this.txtClaimAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleOnly);
            // 
            // lblClaimAmount
            // 
            this.lblClaimAmount.AutoSize = true;
            this.lblClaimAmount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaimAmount.Location = new System.Drawing.Point(473, 8);
            this.lblClaimAmount.Name = "lblClaimAmount";
            this.lblClaimAmount.Size = new System.Drawing.Size(104, 19);
            this.lblClaimAmount.TabIndex = 0;
            this.lblClaimAmount.Text = "Claim Amount:";
            // 
            // txtClaimDate
            // 
            this.txtClaimDate.BackColor = System.Drawing.Color.Azure;
            this.txtClaimDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaimDate.Location = new System.Drawing.Point(367, 30);
            this.txtClaimDate.Name = "txtClaimDate";
            this.txtClaimDate.Size = new System.Drawing.Size(100, 27);
            this.txtClaimDate.TabIndex = 10;
            this.txtClaimDate.Leave += new System.EventHandler(this.txtClaimDate_Leave);
            // 
            // lblClaimDate
            // 
            this.lblClaimDate.AutoSize = true;
            this.lblClaimDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaimDate.Location = new System.Drawing.Point(365, 8);
            this.lblClaimDate.Name = "lblClaimDate";
            this.lblClaimDate.Size = new System.Drawing.Size(102, 19);
            this.lblClaimDate.TabIndex = 0;
            this.lblClaimDate.Text = "Date of Claim:";
            // 
            // dgvClaims
            // 
            this.dgvClaims.AllowUserToAddRows = false;
            this.dgvClaims.AllowUserToDeleteRows = false;
            this.dgvClaims.BackgroundColor = System.Drawing.Color.AntiqueWhite;
            this.dgvClaims.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClaims.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.ClaimDetail,
            this.Date,
            this.Amount,
            this.Paid,
            this.Source,
            this.CatastrophicLoss,
            this.PriorResidence,
            this.Edit,
            this.Delete});
            this.dgvClaims.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvClaims.Location = new System.Drawing.Point(12, 130);
            this.dgvClaims.Name = "dgvClaims";
            this.dgvClaims.Size = new System.Drawing.Size(793, 150);
            this.dgvClaims.TabIndex = 50;
            this.dgvClaims.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClaims_CellContentClick);
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.Width = 50;
            // 
            // ClaimDetail
            // 
            this.ClaimDetail.HeaderText = "Claim Description";
            this.ClaimDetail.Name = "ClaimDetail";
            this.ClaimDetail.Width = 200;
            // 
            // Date
            // 
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            // 
            // Amount
            // 
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // Paid
            // 
            this.Paid.HeaderText = "Paid";
            this.Paid.Name = "Paid";
            this.Paid.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Paid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Source
            // 
            this.Source.HeaderText = "Source";
            this.Source.Name = "Source";
            this.Source.Visible = false;
            // 
            // CatastrophicLoss
            // 
            this.CatastrophicLoss.HeaderText = "CatastrophicLoss";
            this.CatastrophicLoss.Name = "CatastrophicLoss";
            this.CatastrophicLoss.Visible = false;
            // 
            // PriorResidence
            // 
            this.PriorResidence.HeaderText = "PriorResidence";
            this.PriorResidence.Name = "PriorResidence";
            this.PriorResidence.Visible = false;
            // 
            // Edit
            // 
            this.Edit.HeaderText = "";
            this.Edit.Name = "Edit";
            this.Edit.Text = "Edit";
            this.Edit.UseColumnTextForButtonValue = true;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "";
            this.Delete.Name = "Delete";
            this.Delete.Text = "Delete";
            this.Delete.UseColumnTextForButtonValue = true;
            // 
            // btnDone
            // 
            this.btnDone.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(362, 286);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(100, 32);
            this.btnDone.TabIndex = 0;
            this.btnDone.TabStop = false;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // FormClaimsDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Linen;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(820, 326);
            this.Controls.Add(this.chkPaid);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.chkCatastrophicLoss);
            this.Controls.Add(this.dgvClaims);
            this.Controls.Add(this.chkPriorResidence);
            this.Controls.Add(this.cboSource);
            this.Controls.Add(this.cboClaimDetail);
            this.Controls.Add(this.lblSourceOfClaim);
            this.Controls.Add(this.lblClaimDate);
            this.Controls.Add(this.txtClaimDate);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblClaimAmount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtClaimAmount);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormClaimsDetails";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Home Claims / Losses";
            this.Load += new System.EventHandler(this.FormClaimsDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvClaims)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtClaimAmount;
        private System.Windows.Forms.Label lblClaimAmount;
        private System.Windows.Forms.TextBox txtClaimDate;
        private System.Windows.Forms.Label lblClaimDate;
        private System.Windows.Forms.ComboBox cboClaimDetail;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ComboBox cboSource;
        private System.Windows.Forms.Label lblSourceOfClaim;
        private System.Windows.Forms.CheckBox chkPriorResidence;
        private System.Windows.Forms.CheckBox chkCatastrophicLoss;
        private System.Windows.Forms.DataGridView dgvClaims;
        private System.Windows.Forms.CheckBox chkPaid;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaimDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Paid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Source;
        private System.Windows.Forms.DataGridViewTextBoxColumn CatastrophicLoss;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriorResidence;
        private System.Windows.Forms.DataGridViewButtonColumn Edit;
        private System.Windows.Forms.DataGridViewButtonColumn Delete;
    }
}
