namespace CyviRix
{
    partial class FormQuickLinksManager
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
            this.lstQuickLinks = new System.Windows.Forms.ListBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblURL = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.lblMenuType = new System.Windows.Forms.Label();
            this.txtMenuType = new System.Windows.Forms.TextBox();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.lblLoginPassword = new System.Windows.Forms.Label();
            this.txtLoginPassword = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstQuickLinks
            // 
            this.lstQuickLinks.Location = new System.Drawing.Point(12, 12);
            this.lstQuickLinks.Name = "lstQuickLinks";
            this.lstQuickLinks.Size = new System.Drawing.Size(300, 376);
            this.lstQuickLinks.TabIndex = 0;
            this.lstQuickLinks.SelectedIndexChanged += new System.EventHandler(this.lstQuickLinks_SelectedIndexChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(325, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(110, 20);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(440, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(368, 26);
            this.txtName.TabIndex = 2;
            // 
            // lblURL
            // 
            this.lblURL.AutoSize = true;
            this.lblURL.Location = new System.Drawing.Point(325, 50);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(110, 20);
            this.lblURL.TabIndex = 3;
            this.lblURL.Text = "URL:";
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(440, 47);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(368, 26);
            this.txtURL.TabIndex = 4;
            // 
            // lblMenuType
            // 
            this.lblMenuType.AutoSize = true;
            this.lblMenuType.Location = new System.Drawing.Point(325, 85);
            this.lblMenuType.Name = "lblMenuType";
            this.lblMenuType.Size = new System.Drawing.Size(110, 20);
            this.lblMenuType.TabIndex = 5;
            this.lblMenuType.Text = "Menu:";
            // 
            // txtMenuType
            // 
            this.txtMenuType.Location = new System.Drawing.Point(440, 82);
            this.txtMenuType.Name = "txtMenuType";
            this.txtMenuType.Size = new System.Drawing.Size(200, 26);
            this.txtMenuType.TabIndex = 6;
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(325, 120);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(110, 20);
            this.lblLoginName.TabIndex = 7;
            this.lblLoginName.Text = "Login Name:";
            // 
            // txtLoginName
            // 
            this.txtLoginName.Location = new System.Drawing.Point(440, 117);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(200, 26);
            this.txtLoginName.TabIndex = 8;
            // 
            // lblLoginPassword
            // 
            this.lblLoginPassword.AutoSize = true;
            this.lblLoginPassword.Location = new System.Drawing.Point(325, 155);
            this.lblLoginPassword.Name = "lblLoginPassword";
            this.lblLoginPassword.Size = new System.Drawing.Size(110, 20);
            this.lblLoginPassword.TabIndex = 9;
            this.lblLoginPassword.Text = "Password:";
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.Location = new System.Drawing.Point(440, 152);
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.Size = new System.Drawing.Size(200, 26);
            this.txtLoginPassword.TabIndex = 10;
            this.txtLoginPassword.UseSystemPasswordChar = true;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(440, 200);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 32);
            this.btnNew.TabIndex = 11;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNew.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(546, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(652, 200);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(708, 356);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormQuickLinksManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 400);
            this.Controls.Add(this.lstQuickLinks);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.lblMenuType);
            this.Controls.Add(this.txtMenuType);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.txtLoginName);
            this.Controls.Add(this.lblLoginPassword);
            this.Controls.Add(this.txtLoginPassword);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Load += new System.EventHandler(this.FormQuickLinksManager_Load);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQuickLinksManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick Links Manager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ListBox lstQuickLinks;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label lblMenuType;
        private System.Windows.Forms.TextBox txtMenuType;
        private System.Windows.Forms.Label lblLoginName;
        private System.Windows.Forms.TextBox txtLoginName;
        private System.Windows.Forms.Label lblLoginPassword;
        private System.Windows.Forms.TextBox txtLoginPassword;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
