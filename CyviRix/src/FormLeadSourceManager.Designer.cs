namespace CyviRix
{
    partial class FormLeadSourceManager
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
            this.lstLeadSource = new System.Windows.Forms.ListBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtNewEntry = new System.Windows.Forms.TextBox();
            this.btnAddNewEntry = new System.Windows.Forms.Button();
            this.btnSaveChanges = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstLeadSource
            // 
            this.lstLeadSource.Location = new System.Drawing.Point(12, 12);
            this.lstLeadSource.Name = "lstLeadSource";
            this.lstLeadSource.Size = new System.Drawing.Size(300, 300);
            this.lstLeadSource.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(322, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // txtNewEntry
            // 
            this.txtNewEntry.Location = new System.Drawing.Point(12, 320);
            this.txtNewEntry.Name = "txtNewEntry";
            this.txtNewEntry.Size = new System.Drawing.Size(300, 26);
            this.txtNewEntry.TabIndex = 2;
            // 
            // btnAddNewEntry
            // 
            this.btnAddNewEntry.Location = new System.Drawing.Point(322, 318);
            this.btnAddNewEntry.Name = "btnAddNewEntry";
            this.btnAddNewEntry.Size = new System.Drawing.Size(100, 32);
            this.btnAddNewEntry.TabIndex = 3;
            this.btnAddNewEntry.Text = "Add";
            this.btnAddNewEntry.Click += new System.EventHandler(this.btnAddNewEntry_Click);
            this.btnAddNewEntry.UseVisualStyleBackColor = true;
            // 
            // btnSaveChanges
            // 
            this.btnSaveChanges.Location = new System.Drawing.Point(322, 358);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Size = new System.Drawing.Size(100, 32);
            this.btnSaveChanges.TabIndex = 4;
            this.btnSaveChanges.Text = "Save";
            this.btnSaveChanges.Click += new System.EventHandler(this.btnSaveChanges_Click);
            this.btnSaveChanges.UseVisualStyleBackColor = true;
            // 
            // FormLeadSourceManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 400);
            this.Controls.Add(this.lstLeadSource);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtNewEntry);
            this.Controls.Add(this.btnAddNewEntry);
            this.Controls.Add(this.btnSaveChanges);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Load += new System.EventHandler(this.FormLeadSourceManager_Load);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLeadSourceManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lead Source Manager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ListBox lstLeadSource;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TextBox txtNewEntry;
        private System.Windows.Forms.Button btnAddNewEntry;
        private System.Windows.Forms.Button btnSaveChanges;
    }
}
