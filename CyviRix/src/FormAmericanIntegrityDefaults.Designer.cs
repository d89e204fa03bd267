using System.Windows.Forms;

namespace CyviRix
{
    partial class FormAmericanIntegrityDefaults
    {
        private System.ComponentModel.IContainer components = null;

        private Label lblAmericanIntegrityHeader;
        private Label lblAmericanIntegrityUsername;
        private TextBox txtAmericanIntegrityUsername;
        private Label lblAmericanIntegrityPassword;
        private TextBox txtAmericanIntegrityPassword;
        private Button btnAmericanIntegritySave;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAmericanIntegrityDefaults));
            this.lblAmericanIntegrityHeader = new System.Windows.Forms.Label();
            this.lblAmericanIntegrityUsername = new System.Windows.Forms.Label();
            this.txtAmericanIntegrityUsername = new System.Windows.Forms.TextBox();
            this.lblAmericanIntegrityPassword = new System.Windows.Forms.Label();
            this.txtAmericanIntegrityPassword = new System.Windows.Forms.TextBox();
            this.btnAmericanIntegritySave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAmericanIntegrityHeader
            // 
            this.lblAmericanIntegrityHeader.AutoSize = true;
            this.lblAmericanIntegrityHeader.Location = new System.Drawing.Point(37, 34);
            this.lblAmericanIntegrityHeader.Name = "lblAmericanIntegrityHeader";
            this.lblAmericanIntegrityHeader.Size = new System.Drawing.Size(694, 80);
            this.lblAmericanIntegrityHeader.TabIndex = 0;
            this.lblAmericanIntegrityHeader.Text = resources.GetString("lblAmericanIntegrityHeader.Text");
            // 
            // lblAmericanIntegrityUsername
            // 
            this.lblAmericanIntegrityUsername.AutoSize = true;
            this.lblAmericanIntegrityUsername.Location = new System.Drawing.Point(74, 148);
            this.lblAmericanIntegrityUsername.Name = "lblAmericanIntegrityUsername";
            this.lblAmericanIntegrityUsername.Size = new System.Drawing.Size(336, 20);
            this.lblAmericanIntegrityUsername.TabIndex = 1;
            this.lblAmericanIntegrityUsername.Text = "American Integrity Builder Program Username:";
            // 
            // txtAmericanIntegrityUsername
            // 
            this.txtAmericanIntegrityUsername.Location = new System.Drawing.Point(421, 142);
            this.txtAmericanIntegrityUsername.Name = "txtAmericanIntegrityUsername";
            this.txtAmericanIntegrityUsername.Size = new System.Drawing.Size(177, 26);
            this.txtAmericanIntegrityUsername.TabIndex = 2;
            // 
            // lblAmericanIntegrityPassword
            // 
            this.lblAmericanIntegrityPassword.AutoSize = true;
            this.lblAmericanIntegrityPassword.Location = new System.Drawing.Point(79, 208);
            this.lblAmericanIntegrityPassword.Name = "lblAmericanIntegrityPassword";
            this.lblAmericanIntegrityPassword.Size = new System.Drawing.Size(331, 20);
            this.lblAmericanIntegrityPassword.TabIndex = 3;
            this.lblAmericanIntegrityPassword.Text = "American Integrity Builder Program Password:";
            // 
            // txtAmericanIntegrityPassword
            // 
            this.txtAmericanIntegrityPassword.Location = new System.Drawing.Point(421, 202);
            this.txtAmericanIntegrityPassword.Name = "txtAmericanIntegrityPassword";
            this.txtAmericanIntegrityPassword.Size = new System.Drawing.Size(177, 26);
            this.txtAmericanIntegrityPassword.TabIndex = 4;
            // 
            // btnAmericanIntegritySave
            // 
            this.btnAmericanIntegritySave.Location = new System.Drawing.Point(504, 270);
            this.btnAmericanIntegritySave.Name = "btnAmericanIntegritySave";
            this.btnAmericanIntegritySave.Size = new System.Drawing.Size(75, 28);
            this.btnAmericanIntegritySave.TabIndex = 5;
            this.btnAmericanIntegritySave.Text = "Save";
            this.btnAmericanIntegritySave.UseVisualStyleBackColor = true;
            this.btnAmericanIntegritySave.Click += new System.EventHandler(this.btnAmericanIntegritySave_Click);
            // 
            // FormAmericanIntegrityDefaults
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(834, 391);
            this.Controls.Add(this.btnAmericanIntegritySave);
            this.Controls.Add(this.txtAmericanIntegrityPassword);
            this.Controls.Add(this.lblAmericanIntegrityPassword);
            this.Controls.Add(this.txtAmericanIntegrityUsername);
            this.Controls.Add(this.lblAmericanIntegrityUsername);
            this.Controls.Add(this.lblAmericanIntegrityHeader);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAmericanIntegrityDefaultscs";
            this.Text = "FormAmericanIntegrityDefaultscs";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
