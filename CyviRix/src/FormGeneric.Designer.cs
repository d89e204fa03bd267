namespace CyviRix
{
    partial class FormGeneric
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblTextTitle = new System.Windows.Forms.Label();
            txtEntry = new System.Windows.Forms.TextBox();
            btnClose = new System.Windows.Forms.Button();
            chkShowPassword = new System.Windows.Forms.CheckBox();
            chkUseAdminPasswordForEntireSession = new System.Windows.Forms.CheckBox();
            chkAccessPassword = new System.Windows.Forms.CheckBox();
            txtReEnter = new System.Windows.Forms.TextBox();
            lblReEnter = new System.Windows.Forms.Label();
            pnlCheckBoxes = new System.Windows.Forms.Panel();
            pnlReEnter = new System.Windows.Forms.Panel();
            pnlCheckBoxes.SuspendLayout();
            pnlReEnter.SuspendLayout();
            SuspendLayout();
            // 
            // lblTextTitle
            // 
            lblTextTitle.AutoSize = true;
            lblTextTitle.Location = new System.Drawing.Point(12, 9);
            lblTextTitle.Name = "lblTextTitle";
            lblTextTitle.Size = new System.Drawing.Size(46, 17);
            lblTextTitle.TabIndex = 0;
            lblTextTitle.Text = "label1";
            // 
            // txtEntry
            // 
            txtEntry.Location = new System.Drawing.Point(15, 28);
            txtEntry.Name = "txtEntry";
            txtEntry.Size = new System.Drawing.Size(386, 23);
            txtEntry.TabIndex = 1;
            txtEntry.KeyDown += txtEntry_KeyDown;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(328, 208);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 27);
            btnClose.TabIndex = 2;
            btnClose.Text = "Save";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // chkShowPassword
            // 
            chkShowPassword.AutoSize = true;
            chkShowPassword.Location = new System.Drawing.Point(275, 107);
            chkShowPassword.Name = "chkShowPassword";
            chkShowPassword.Size = new System.Drawing.Size(126, 21);
            chkShowPassword.TabIndex = 3;
            chkShowPassword.Text = "Show Password";
            chkShowPassword.UseVisualStyleBackColor = true;
            chkShowPassword.Visible = false;
            chkShowPassword.CheckedChanged += chkShowPassword_CheckedChanged;
            // 
            // chkUseAdminPasswordForEntireSession
            // 
            chkUseAdminPasswordForEntireSession.AutoSize = true;
            chkUseAdminPasswordForEntireSession.Location = new System.Drawing.Point(10, 20);
            chkUseAdminPasswordForEntireSession.Name = "chkUseAdminPasswordForEntireSession";
            chkUseAdminPasswordForEntireSession.Size = new System.Drawing.Size(237, 21);
            chkUseAdminPasswordForEntireSession.TabIndex = 5;
            chkUseAdminPasswordForEntireSession.Text = "Use Password For Entire Session";
            chkUseAdminPasswordForEntireSession.UseVisualStyleBackColor = true;
            chkUseAdminPasswordForEntireSession.Visible = false;
            // 
            // chkAccessPassword
            // 
            chkAccessPassword.AutoSize = true;
            chkAccessPassword.Location = new System.Drawing.Point(23, 110);
            chkAccessPassword.Name = "chkAccessPassword";
            chkAccessPassword.Size = new System.Drawing.Size(162, 21);
            chkAccessPassword.TabIndex = 6;
            chkAccessPassword.Text = "Set Access Password";
            chkAccessPassword.UseVisualStyleBackColor = true;
            chkAccessPassword.Visible = false;
            chkAccessPassword.CheckedChanged += AccessPassword_CheckedChanged;
            // 
            // txtReEnter
            // 
            txtReEnter.Location = new System.Drawing.Point(1, 21);
            txtReEnter.Name = "txtReEnter";
            txtReEnter.Size = new System.Drawing.Size(386, 23);
            txtReEnter.TabIndex = 7;
            // 
            // lblReEnter
            // 
            lblReEnter.AutoSize = true;
            lblReEnter.Location = new System.Drawing.Point(3, 2);
            lblReEnter.Name = "lblReEnter";
            lblReEnter.Size = new System.Drawing.Size(46, 17);
            lblReEnter.TabIndex = 8;
            lblReEnter.Text = "label1";
            // 
            // pnlCheckBoxes
            // 
            pnlCheckBoxes.Controls.Add(chkUseAdminPasswordForEntireSession);
            pnlCheckBoxes.Location = new System.Drawing.Point(14, 137);
            pnlCheckBoxes.Name = "pnlCheckBoxes";
            pnlCheckBoxes.Size = new System.Drawing.Size(278, 57);
            pnlCheckBoxes.TabIndex = 9;
            pnlCheckBoxes.Visible = false;
            // 
            // pnlReEnter
            // 
            pnlReEnter.Controls.Add(lblReEnter);
            pnlReEnter.Controls.Add(txtReEnter);
            pnlReEnter.Location = new System.Drawing.Point(14, 57);
            pnlReEnter.Name = "pnlReEnter";
            pnlReEnter.Size = new System.Drawing.Size(387, 47);
            pnlReEnter.TabIndex = 10;
            pnlReEnter.Visible = false;
            // 
            // FormGeneric
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(408, 239);
            Controls.Add(chkAccessPassword);
            Controls.Add(pnlReEnter);
            Controls.Add(pnlCheckBoxes);
            Controls.Add(chkShowPassword);
            Controls.Add(btnClose);
            Controls.Add(txtEntry);
            Controls.Add(lblTextTitle);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FormGeneric";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "FormGeneric";
            Load += FormGeneric_Load;
            pnlCheckBoxes.ResumeLayout(false);
            pnlCheckBoxes.PerformLayout();
            pnlReEnter.ResumeLayout(false);
            pnlReEnter.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        public System.Windows.Forms.Label lblTextTitle;
        public System.Windows.Forms.TextBox txtEntry;
        public System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.CheckBox chkShowPassword;
        public System.Windows.Forms.CheckBox chkUseAdminPasswordForEntireSession;
        public System.Windows.Forms.CheckBox chkAccessPassword;
        public System.Windows.Forms.TextBox txtReEnter;
        public System.Windows.Forms.Label lblReEnter;
        public System.Windows.Forms.Panel pnlCheckBoxes;
        public System.Windows.Forms.Panel pnlReEnter;

        #endregion
    }
}
