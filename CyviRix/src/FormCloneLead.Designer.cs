namespace CyviRix
{
    partial class FormCloneLead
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblNameFirst = new System.Windows.Forms.Label();
            this.txtNameFirst = new System.Windows.Forms.TextBox();
            this.lblNameMiddle = new System.Windows.Forms.Label();
            this.txtNameMiddle = new System.Windows.Forms.TextBox();
            this.lblNameLast = new System.Windows.Forms.Label();
            this.txtNameLast = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(410, 40);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "A copy of the open lead will be saved as a new lead under this name.";
            this.lblMessage.AutoSize = false;
            // 
            // lblNameFirst
            // 
            this.lblNameFirst.AutoSize = true;
            this.lblNameFirst.Location = new System.Drawing.Point(12, 62);
            this.lblNameFirst.Name = "lblNameFirst";
            this.lblNameFirst.Size = new System.Drawing.Size(120, 20);
            this.lblNameFirst.TabIndex = 1;
            this.lblNameFirst.Text = "First Name:";
            // 
            // txtNameFirst
            // 
            this.txtNameFirst.Location = new System.Drawing.Point(140, 59);
            this.txtNameFirst.Name = "txtNameFirst";
            this.txtNameFirst.Size = new System.Drawing.Size(282, 26);
            this.txtNameFirst.TabIndex = 2;
            // 
            // lblNameMiddle
            // 
            this.lblNameMiddle.AutoSize = true;
            this.lblNameMiddle.Location = new System.Drawing.Point(12, 97);
            this.lblNameMiddle.Name = "lblNameMiddle";
            this.lblNameMiddle.Size = new System.Drawing.Size(120, 20);
            this.lblNameMiddle.TabIndex = 3;
            this.lblNameMiddle.Text = "Middle Name:";
            // 
            // txtNameMiddle
            // 
            this.txtNameMiddle.Location = new System.Drawing.Point(140, 94);
            this.txtNameMiddle.Name = "txtNameMiddle";
            this.txtNameMiddle.Size = new System.Drawing.Size(282, 26);
            this.txtNameMiddle.TabIndex = 4;
            // 
            // lblNameLast
            // 
            this.lblNameLast.AutoSize = true;
            this.lblNameLast.Location = new System.Drawing.Point(12, 132);
            this.lblNameLast.Name = "lblNameLast";
            this.lblNameLast.Size = new System.Drawing.Size(120, 20);
            this.lblNameLast.TabIndex = 5;
            this.lblNameLast.Text = "Last Name:";
            // 
            // txtNameLast
            // 
            this.txtNameLast.Location = new System.Drawing.Point(140, 129);
            this.txtNameLast.Name = "txtNameLast";
            this.txtNameLast.Size = new System.Drawing.Size(282, 26);
            this.txtNameLast.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnClone
            // 
            this.btnClone.Location = new System.Drawing.Point(322, 176);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(100, 32);
            this.btnClone.TabIndex = 8;
            this.btnClone.Text = "Clone";
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            this.btnClone.UseVisualStyleBackColor = true;
            // 
            // FormCloneLead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 220);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblNameFirst);
            this.Controls.Add(this.txtNameFirst);
            this.Controls.Add(this.lblNameMiddle);
            this.Controls.Add(this.txtNameMiddle);
            this.Controls.Add(this.lblNameLast);
            this.Controls.Add(this.txtNameLast);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClone);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AcceptButton = this.btnClone;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCloneLead";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clone Lead";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblNameFirst;
        private System.Windows.Forms.TextBox txtNameFirst;
        private System.Windows.Forms.Label lblNameMiddle;
        private System.Windows.Forms.TextBox txtNameMiddle;
        private System.Windows.Forms.Label lblNameLast;
        private System.Windows.Forms.TextBox txtNameLast;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClone;
    }
}
