namespace CyviRix
{
    partial class FormFixComboBox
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
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.lblEntry = new System.Windows.Forms.Label();
            this.cboComboBox = new System.Windows.Forms.ComboBox();
            this.chkbxAlwaysUse = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.SystemColors.Control;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessage.Location = new System.Drawing.Point(12, 12);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new System.Drawing.Size(410, 60);
            this.txtMessage.TabIndex = 0;
            this.txtMessage.TabStop = false;
            // 
            // lblEntry
            // 
            this.lblEntry.AutoSize = true;
            this.lblEntry.Location = new System.Drawing.Point(12, 80);
            this.lblEntry.Name = "lblEntry";
            this.lblEntry.Size = new System.Drawing.Size(40, 20);
            this.lblEntry.TabIndex = 1;
            this.lblEntry.Text = "Entry";
            // 
            // cboComboBox
            // 
            this.cboComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComboBox.FormattingEnabled = true;
            this.cboComboBox.Location = new System.Drawing.Point(12, 103);
            this.cboComboBox.Name = "cboComboBox";
            this.cboComboBox.Size = new System.Drawing.Size(410, 28);
            this.cboComboBox.TabIndex = 2;
            // 
            // chkbxAlwaysUse
            // 
            this.chkbxAlwaysUse.AutoSize = true;
            this.chkbxAlwaysUse.Location = new System.Drawing.Point(12, 145);
            this.chkbxAlwaysUse.Name = "chkbxAlwaysUse";
            this.chkbxAlwaysUse.Size = new System.Drawing.Size(200, 24);
            this.chkbxAlwaysUse.TabIndex = 3;
            this.chkbxAlwaysUse.Text = "Always use this value";
            this.chkbxAlwaysUse.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(322, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormFixComboBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 184);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblEntry);
            this.Controls.Add(this.cboComboBox);
            this.Controls.Add(this.chkbxAlwaysUse);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFixComboBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Information Needed";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public System.Windows.Forms.TextBox txtMessage;
        public System.Windows.Forms.Label lblEntry;
        public System.Windows.Forms.ComboBox cboComboBox;
        public System.Windows.Forms.CheckBox chkbxAlwaysUse;
        private System.Windows.Forms.Button btnOK;
    }
}
