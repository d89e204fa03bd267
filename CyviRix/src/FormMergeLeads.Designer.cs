namespace CyviRix
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    public partial class FormMergeLeads : Form
    {
        private IContainer components = null;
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
            this.lblHeader = new Label();
            this.lblLeadCount = new Label();
            this.txtQRId = new TextBox();
            this.btnStartMerge = new Button();
            this.lblLeadMergeCount = new Label();
            this.lblQRId = new Label();
            this.cbMergeUsers = new CheckBox();
            this.cbMergeUsersOnly = new CheckBox();
            this.chkMergeHomeQuotes = new CheckBox();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(16, 31);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(116, 17);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Merge data from ";
            // 
            // lblLeadCount
            // 
            this.lblLeadCount.AutoSize = true;
            this.lblLeadCount.Location = new System.Drawing.Point(16, 73);
            this.lblLeadCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeadCount.Name = "lblLeadCount";
            this.lblLeadCount.Size = new System.Drawing.Size(85, 17);
            this.lblLeadCount.TabIndex = 1;
            this.lblLeadCount.Text = "Lead Count:";
            // 
            // txtQRId
            // 
            this.txtQRId.Location = new System.Drawing.Point(255, 107);
            this.txtQRId.Margin = new System.Windows.Forms.Padding(4);
            this.txtQRId.Name = "txtQRId";
            this.txtQRId.Size = new System.Drawing.Size(132, 23);
            this.txtQRId.TabIndex = 2;
            // 
            // btnStartMerge
            // 
            this.btnStartMerge.Location = new System.Drawing.Point(360, 270);
            this.btnStartMerge.Margin = new System.Windows.Forms.Padding(4);
            this.btnStartMerge.Name = "btnStartMerge";
            this.btnStartMerge.Size = new System.Drawing.Size(100, 28);
            this.btnStartMerge.TabIndex = 3;
            this.btnStartMerge.Text = "Start Merge";
            this.btnStartMerge.UseVisualStyleBackColor = true;
            this.btnStartMerge.Click += new System.EventHandler(this.btnStartMerge_Click);
            // 
            // lblLeadMergeCount
            // 
            this.lblLeadMergeCount.AutoSize = true;
            this.lblLeadMergeCount.Location = new System.Drawing.Point(16, 281);
            this.lblLeadMergeCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeadMergeCount.Name = "lblLeadMergeCount";
            this.lblLeadMergeCount.Size = new System.Drawing.Size(111, 17);
            this.lblLeadMergeCount.TabIndex = 4;
            this.lblLeadMergeCount.Text = "Leads Merged:  ";
            // 
            // lblQRId
            // 
            this.lblQRId.AutoSize = true;
            this.lblQRId.Location = new System.Drawing.Point(13, 113);
            this.lblQRId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQRId.Name = "lblQRId";
            this.lblQRId.Size = new System.Drawing.Size(234, 17);
            this.lblQRId.TabIndex = 5;
            this.lblQRId.Text = "QR Id for Agency to merge leads to:";
            // 
            // cbMergeUsers
            // 
            this.cbMergeUsers.AutoSize = true;
            this.cbMergeUsers.Location = new System.Drawing.Point(19, 153);
            this.cbMergeUsers.Name = "cbMergeUsers";
            this.cbMergeUsers.Size = new System.Drawing.Size(208, 21);
            this.cbMergeUsers.TabIndex = 6;
            this.cbMergeUsers.Text = "Copy Users to new database";
            this.cbMergeUsers.UseVisualStyleBackColor = true;
            // 
            // cbMergeUsersOnly
            // 
            this.cbMergeUsersOnly.AutoSize = true;
            this.cbMergeUsersOnly.Location = new System.Drawing.Point(19, 181);
            this.cbMergeUsersOnly.Name = "cbMergeUsersOnly";
            this.cbMergeUsersOnly.Size = new System.Drawing.Size(216, 21);
            this.cbMergeUsersOnly.TabIndex = 7;
            this.cbMergeUsersOnly.Text = "Merge Users Only (No Leads)";
            this.cbMergeUsersOnly.UseVisualStyleBackColor = true;
            // 
            // chkMergeHomeQuotes
            // 
            this.chkMergeHomeQuotes.AutoSize = true;
            this.chkMergeHomeQuotes.Location = new System.Drawing.Point(19, 208);
            this.chkMergeHomeQuotes.Name = "chkMergeHomeQuotes";
            this.chkMergeHomeQuotes.Size = new System.Drawing.Size(252, 21);
            this.chkMergeHomeQuotes.TabIndex = 8;
            this.chkMergeHomeQuotes.Text = "Merge Home quotes within 90 days.";
            this.chkMergeHomeQuotes.UseVisualStyleBackColor = true;
            // 
            // FormMergeLeads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 321);
            this.Controls.Add(this.chkMergeHomeQuotes);
            this.Controls.Add(this.cbMergeUsersOnly);
            this.Controls.Add(this.cbMergeUsers);
            this.Controls.Add(this.lblQRId);
            this.Controls.Add(this.lblLeadMergeCount);
            this.Controls.Add(this.btnStartMerge);
            this.Controls.Add(this.txtQRId);
            this.Controls.Add(this.lblLeadCount);
            this.Controls.Add(this.lblHeader);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormMergeLeads";
            this.Text = "FormMergeLeads";
            this.Load += new System.EventHandler(this.FormMergeLeads_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private Label lblHeader;
        private Label lblLeadCount;
        private TextBox txtQRId;
        private Button btnStartMerge;
        private Label lblLeadMergeCount;
        private Label lblQRId;
        private CheckBox cbMergeUsers;
        private CheckBox cbMergeUsersOnly;
        private CheckBox chkMergeHomeQuotes;
        private List<int> leadList;
        private string logFile;
        private string userEmail;
        private string userId;
    }
}
