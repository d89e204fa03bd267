using System.Windows.Forms;
using System.Drawing;

namespace CyviRix
{
    partial class FormDriverViolations
    {

        #region Control Declarations
        private GroupBox gbDriverViolations;
        private Button btnSaveViolation;
        private TextBox txtClaimAmount;
        private Label lblClaimAmount;
        private TextBox txtViolationDate;
        private Label lblViolationDate;
        private ComboBox cboViolation;
        private Label lblViolation;
        private Label lblId;
        private Label lblDriverInfo;
        private Button btnCancel;
        private DataGridView dgvViolations;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn ViolationType;
        private DataGridViewTextBoxColumn ViolationDate;
        private DataGridViewTextBoxColumn ClaimAmount;
        private DataGridViewButtonColumn Edit;
        private DataGridViewButtonColumn Delete;
        private ComboBox cboCompDetail;
        private Label lblCompDetail;
        private DataGridViewTextBoxColumn CompDetail;
        private DataGridViewTextBoxColumn ClaimAmountBI;
        private DataGridViewTextBoxColumn ClaimAmountPD;
        private TextBox txtClaimAmountPD;
        private Label lblClaimAmountPD;
        private TextBox txtClaimAmountBI;
        private Label lblClaimAmountBI;
        private TextBox textBox1;
        private Label label1;
        #endregion

        #region Standard Form Methods

        System.ComponentModel.IContainer components = null;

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
            this.gbDriverViolations = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtClaimAmountPD = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblClaimAmountPD = new System.Windows.Forms.Label();
            this.txtClaimAmountBI = new System.Windows.Forms.TextBox();
            this.lblClaimAmountBI = new System.Windows.Forms.Label();
            this.cboCompDetail = new System.Windows.Forms.ComboBox();
            this.lblCompDetail = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDriverInfo = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.btnSaveViolation = new System.Windows.Forms.Button();
            this.txtClaimAmount = new System.Windows.Forms.TextBox();
            this.lblClaimAmount = new System.Windows.Forms.Label();
            this.txtViolationDate = new System.Windows.Forms.TextBox();
            this.lblViolationDate = new System.Windows.Forms.Label();
            this.cboViolation = new System.Windows.Forms.ComboBox();
            this.lblViolation = new System.Windows.Forms.Label();
            this.dgvViolations = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ViolationType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ViolationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaimAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaimAmountBI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaimAmountPD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gbDriverViolations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViolations)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDriverViolations
            // 
            this.gbDriverViolations.Controls.Add(this.textBox1);
            this.gbDriverViolations.Controls.Add(this.txtClaimAmountPD);
            this.gbDriverViolations.Controls.Add(this.label1);
            this.gbDriverViolations.Controls.Add(this.lblClaimAmountPD);
            this.gbDriverViolations.Controls.Add(this.txtClaimAmountBI);
            this.gbDriverViolations.Controls.Add(this.lblClaimAmountBI);
            this.gbDriverViolations.Controls.Add(this.cboCompDetail);
            this.gbDriverViolations.Controls.Add(this.lblCompDetail);
            this.gbDriverViolations.Controls.Add(this.btnCancel);
            this.gbDriverViolations.Controls.Add(this.lblDriverInfo);
            this.gbDriverViolations.Controls.Add(this.lblId);
            this.gbDriverViolations.Controls.Add(this.btnSaveViolation);
            this.gbDriverViolations.Controls.Add(this.txtClaimAmount);
            this.gbDriverViolations.Controls.Add(this.lblClaimAmount);
            this.gbDriverViolations.Controls.Add(this.txtViolationDate);
            this.gbDriverViolations.Controls.Add(this.lblViolationDate);
            this.gbDriverViolations.Controls.Add(this.cboViolation);
            this.gbDriverViolations.Controls.Add(this.lblViolation);
            this.gbDriverViolations.Location = new System.Drawing.Point(12, 12);
            this.gbDriverViolations.Name = "gbDriverViolations";
            this.gbDriverViolations.Size = new System.Drawing.Size(618, 165);
            this.gbDriverViolations.TabIndex = 0;
            this.gbDriverViolations.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Azure;
            this.textBox1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(471, 95);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 27);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Visible = false;
            // 
            // txtClaimAmountPD
            // 
            this.txtClaimAmountPD.BackColor = System.Drawing.Color.Azure;
            this.txtClaimAmountPD.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaimAmountPD.Location = new System.Drawing.Point(471, 95);
            this.txtClaimAmountPD.Name = "txtClaimAmountPD";
            this.txtClaimAmountPD.Size = new System.Drawing.Size(100, 27);
            this.txtClaimAmountPD.TabIndex = 0;
            this.txtClaimAmountPD.TabStop = false;
            this.txtClaimAmountPD.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(343, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "PD Claim Amount";
            this.label1.Visible = false;
            // 
            // lblClaimAmountPD
            // 
            this.lblClaimAmountPD.AutoSize = true;
            this.lblClaimAmountPD.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaimAmountPD.Location = new System.Drawing.Point(343, 98);
            this.lblClaimAmountPD.Name = "lblClaimAmountPD";
            this.lblClaimAmountPD.Size = new System.Drawing.Size(122, 19);
            this.lblClaimAmountPD.TabIndex = 0;
            this.lblClaimAmountPD.Text = "PD Claim Amount";
            this.lblClaimAmountPD.Visible = false;
            // 
            // txtClaimAmountBI
            // 
            this.txtClaimAmountBI.BackColor = System.Drawing.Color.Azure;
            this.txtClaimAmountBI.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaimAmountBI.Location = new System.Drawing.Point(236, 95);
            this.txtClaimAmountBI.Name = "txtClaimAmountBI";
            this.txtClaimAmountBI.Size = new System.Drawing.Size(100, 27);
            this.txtClaimAmountBI.TabIndex = 0;
            this.txtClaimAmountBI.TabStop = false;
            this.txtClaimAmountBI.Visible = false;
            // 
            // lblClaimAmountBI
            // 
            this.lblClaimAmountBI.AutoSize = true;
            this.lblClaimAmountBI.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaimAmountBI.Location = new System.Drawing.Point(133, 98);
            this.lblClaimAmountBI.Name = "lblClaimAmountBI";
            this.lblClaimAmountBI.Size = new System.Drawing.Size(97, 19);
            this.lblClaimAmountBI.TabIndex = 0;
            this.lblClaimAmountBI.Text = "BI Claim Amt:";
            this.lblClaimAmountBI.Visible = false;
            // 
            // cboCompDetail
            // 
            this.cboCompDetail.BackColor = System.Drawing.Color.Azure;
            this.cboCompDetail.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCompDetail.FormattingEnabled = true;
            this.cboCompDetail.Items.AddRange(new object[] {
            "",
            "Glass loss",
            "Theft loss",
            "Vandalism loss",
            "Car fire",
            "Hail Damage",
            "Windstorm Damage",
            "Hit Animal",
            "Towing loss",
            "Other loss"});
            this.cboCompDetail.Location = new System.Drawing.Point(342, 95);
            this.cboCompDetail.Name = "cboCompDetail";
            this.cboCompDetail.Size = new System.Drawing.Size(229, 27);
            this.cboCompDetail.TabIndex = 0;
            this.cboCompDetail.TabStop = false;
            // 
            // lblCompDetail
            // 
            this.lblCompDetail.AutoSize = true;
            this.lblCompDetail.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompDetail.Location = new System.Drawing.Point(37, 98);
            this.lblCompDetail.Name = "lblCompDetail";
            this.lblCompDetail.Size = new System.Drawing.Size(193, 19);
            this.lblCompDetail.TabIndex = 0;
            this.lblCompDetail.Text = "Comprehensive Claim Detail";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(211, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDriverInfo
            // 
            this.lblDriverInfo.AutoSize = true;
            this.lblDriverInfo.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDriverInfo.Location = new System.Drawing.Point(6, 16);
            this.lblDriverInfo.Name = "lblDriverInfo";
            this.lblDriverInfo.Size = new System.Drawing.Size(173, 19);
            this.lblDriverInfo.TabIndex = 0;
            this.lblDriverInfo.Text = "Violations / Incidents for ";
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.Location = new System.Drawing.Point(6, 65);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(17, 19);
            this.lblId.TabIndex = 0;
            this.lblId.Text = "..";
            // 
            // btnSaveViolation
            // 
            this.btnSaveViolation.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveViolation.Location = new System.Drawing.Point(317, 130);
            this.btnSaveViolation.Name = "btnSaveViolation";
            this.btnSaveViolation.Size = new System.Drawing.Size(100, 29);
            this.btnSaveViolation.TabIndex = 0;
            this.btnSaveViolation.Text = "Save";
            this.btnSaveViolation.UseVisualStyleBackColor = true;
            this.btnSaveViolation.Click += new System.EventHandler(this.btnSaveViolation_Click);
            // 
            // txtClaimAmount
            // 
            this.txtClaimAmount.BackColor = System.Drawing.Color.Azure;
            this.txtClaimAmount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaimAmount.Location = new System.Drawing.Point(471, 62);
            this.txtClaimAmount.Name = "txtClaimAmount";
            this.txtClaimAmount.Size = new System.Drawing.Size(100, 27);
            this.txtClaimAmount.TabIndex = 0;
            this.txtClaimAmount.TabStop = false;
            this.txtClaimAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoubleOnly);
            this.txtClaimAmount.Leave += new System.EventHandler(this.txtClaimAmount_Leave);
            // 
            // lblClaimAmount
            // 
            this.lblClaimAmount.AutoSize = true;
            this.lblClaimAmount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaimAmount.Location = new System.Drawing.Point(467, 40);
            this.lblClaimAmount.Name = "lblClaimAmount";
            this.lblClaimAmount.Size = new System.Drawing.Size(104, 19);
            this.lblClaimAmount.TabIndex = 0;
            this.lblClaimAmount.Text = "Claim Amount:";
            // 
            // txtViolationDate
            // 
            this.txtViolationDate.BackColor = System.Drawing.Color.Azure;
            this.txtViolationDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtViolationDate.Location = new System.Drawing.Point(342, 62);
            this.txtViolationDate.Name = "txtViolationDate";
            this.txtViolationDate.Size = new System.Drawing.Size(123, 27);
            this.txtViolationDate.TabIndex = 0;
            this.txtViolationDate.TabStop = false;
            this.txtViolationDate.Leave += new System.EventHandler(this.txtViolationDate_Leave);
            // 
            // lblViolationDate
            // 
            this.lblViolationDate.AutoSize = true;
            this.lblViolationDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViolationDate.Location = new System.Drawing.Point(342, 40);
            this.lblViolationDate.Name = "lblViolationDate";
            this.lblViolationDate.Size = new System.Drawing.Size(123, 19);
            this.lblViolationDate.TabIndex = 0;
            this.lblViolationDate.Text = "Date of Violation:";
            // 
            // cboViolation
            // 
            this.cboViolation.BackColor = System.Drawing.Color.Azure;
            this.cboViolation.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboViolation.FormattingEnabled = true;
            this.cboViolation.Location = new System.Drawing.Point(44, 62);
            this.cboViolation.Name = "cboViolation";
            this.cboViolation.Size = new System.Drawing.Size(292, 27);
            this.cboViolation.TabIndex = 0;
            this.cboViolation.TabStop = false;
            this.cboViolation.SelectedIndexChanged += new System.EventHandler(this.cboViolation_SelectedIndexChanged);
            // 
            // lblViolation
            // 
            this.lblViolation.AutoSize = true;
            this.lblViolation.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViolation.Location = new System.Drawing.Point(40, 40);
            this.lblViolation.Name = "lblViolation";
            this.lblViolation.Size = new System.Drawing.Size(188, 19);
            this.lblViolation.TabIndex = 0;
            this.lblViolation.Text = "Type of Violation / Incident:";
            // 
            // dgvViolations
            // 
            this.dgvViolations.AllowUserToAddRows = false;
            this.dgvViolations.AllowUserToDeleteRows = false;
            this.dgvViolations.BackgroundColor = System.Drawing.Color.AntiqueWhite;
            this.dgvViolations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvViolations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.ViolationType,
            this.ViolationDate,
            this.ClaimAmount,
            this.CompDetail,
            this.ClaimAmountBI,
            this.ClaimAmountPD,
            this.Edit,
            this.Delete});
            this.dgvViolations.Location = new System.Drawing.Point(12, 184);
            this.dgvViolations.Name = "dgvViolations";
            this.dgvViolations.ReadOnly = true;
            this.dgvViolations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvViolations.Size = new System.Drawing.Size(618, 150);
            this.dgvViolations.TabIndex = 0;
            this.dgvViolations.TabStop = false;
            this.dgvViolations.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvViolations_CellContentClick);
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Width = 50;
            // 
            // ViolationType
            // 
            this.ViolationType.HeaderText = "Violation";
            this.ViolationType.Name = "ViolationType";
            this.ViolationType.ReadOnly = true;
            this.ViolationType.Width = 182;
            // 
            // ViolationDate
            // 
            this.ViolationDate.HeaderText = "Violation Date";
            this.ViolationDate.Name = "ViolationDate";
            this.ViolationDate.ReadOnly = true;
            this.ViolationDate.Width = 96;
            // 
            // ClaimAmount
            // 
            this.ClaimAmount.HeaderText = "Claim Amount";
            this.ClaimAmount.Name = "ClaimAmount";
            this.ClaimAmount.ReadOnly = true;
            this.ClaimAmount.Width = 95;
            // 
            // CompDetail
            // 
            this.CompDetail.HeaderText = "CompDetail";
            this.CompDetail.Name = "CompDetail";
            this.CompDetail.ReadOnly = true;
            this.CompDetail.Visible = false;
            // 
            // ClaimAmountBI
            // 
            this.ClaimAmountBI.HeaderText = "Claim Amount BI";
            this.ClaimAmountBI.Name = "ClaimAmountBI";
            this.ClaimAmountBI.ReadOnly = true;
            this.ClaimAmountBI.Visible = false;
            // 
            // ClaimAmountPD
            // 
            this.ClaimAmountPD.HeaderText = "Claim Amount PD";
            this.ClaimAmountPD.Name = "ClaimAmountPD";
            this.ClaimAmountPD.ReadOnly = true;
            this.ClaimAmountPD.Visible = false;
            // 
            // Edit
            // 
            this.Edit.HeaderText = "";
            this.Edit.MinimumWidth = 75;
            this.Edit.Name = "Edit";
            this.Edit.ReadOnly = true;
            this.Edit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Edit.Text = "Edit";
            this.Edit.UseColumnTextForButtonValue = true;
            this.Edit.Width = 75;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "";
            this.Delete.MinimumWidth = 75;
            this.Delete.Name = "Delete";
            this.Delete.ReadOnly = true;
            this.Delete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Delete.Text = "Delete";
            this.Delete.UseColumnTextForButtonValue = true;
            this.Delete.Width = 75;
            // 
            // FormDriverViolations
            // 
            this.AcceptButton = this.btnSaveViolation;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AntiqueWhite;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(644, 346);
            this.Controls.Add(this.dgvViolations);
            this.Controls.Add(this.gbDriverViolations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDriverViolations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Driver Violations";
            this.Load += new System.EventHandler(this.FormDriverViolations_Load);
            this.gbDriverViolations.ResumeLayout(false);
            this.gbDriverViolations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViolations)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
