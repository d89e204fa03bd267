namespace CyviRix
{
    partial class FormSurveyNotification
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
            this.btnTakeSurvey = new System.Windows.Forms.Button();
            this.btnPostponeSurvey = new System.Windows.Forms.Button();
            this.btnDeclineSurvey = new System.Windows.Forms.Button();
            this.chkNeverAskAgain = new System.Windows.Forms.CheckBox();
            this.lblSurveyMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnTakeSurvey
            // 
            this.btnTakeSurvey.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTakeSurvey.Location = new System.Drawing.Point(12, 81);
            this.btnTakeSurvey.Name = "btnTakeSurvey";
            this.btnTakeSurvey.Size = new System.Drawing.Size(128, 41);
            this.btnTakeSurvey.TabIndex = 0;
            this.btnTakeSurvey.Text = "Yes, take the survey now";
            this.btnTakeSurvey.UseVisualStyleBackColor = true;
            this.btnTakeSurvey.Click += new System.EventHandler(this.btnTakeSurvey_Click);
            // 
            // btnPostponeSurvey
            // 
            this.btnPostponeSurvey.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPostponeSurvey.Location = new System.Drawing.Point(146, 81);
            this.btnPostponeSurvey.Name = "btnPostponeSurvey";
            this.btnPostponeSurvey.Size = new System.Drawing.Size(136, 41);
            this.btnPostponeSurvey.TabIndex = 1;
            this.btnPostponeSurvey.Text = "Ask me again next time I start BelmeRo";
            this.btnPostponeSurvey.UseVisualStyleBackColor = true;
            this.btnPostponeSurvey.Click += new System.EventHandler(this.btnPostponeSurvey_Click);
            // 
            // btnDeclineSurvey
            // 
            this.btnDeclineSurvey.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeclineSurvey.Location = new System.Drawing.Point(288, 81);
            this.btnDeclineSurvey.Name = "btnDeclineSurvey";
            this.btnDeclineSurvey.Size = new System.Drawing.Size(128, 41);
            this.btnDeclineSurvey.TabIndex = 2;
            this.btnDeclineSurvey.Text = "No thank you";
            this.btnDeclineSurvey.UseVisualStyleBackColor = true;
            this.btnDeclineSurvey.Click += new System.EventHandler(this.btnDeclineSurvey_Click);
            // 
            // chkNeverAskAgain
            // 
            this.chkNeverAskAgain.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNeverAskAgain.Location = new System.Drawing.Point(422, 82);
            this.chkNeverAskAgain.Name = "chkNeverAskAgain";
            this.chkNeverAskAgain.Size = new System.Drawing.Size(134, 41);
            this.chkNeverAskAgain.TabIndex = 3;
            this.chkNeverAskAgain.Text = "I hate surveys. Don't ask me again.";
            this.chkNeverAskAgain.UseVisualStyleBackColor = true;
            // 
            // lblSurveyMessage
            // 
            this.lblSurveyMessage.AutoSize = true;
            this.lblSurveyMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSurveyMessage.Location = new System.Drawing.Point(12, 9);
            this.lblSurveyMessage.Name = "lblSurveyMessage";
            this.lblSurveyMessage.Size = new System.Drawing.Size(45, 16);
            this.lblSurveyMessage.TabIndex = 4;
            this.lblSurveyMessage.Text = "label1";
            // 
            // FormSurveyNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(550, 134);
            this.Controls.Add(this.lblSurveyMessage);
            this.Controls.Add(this.chkNeverAskAgain);
            this.Controls.Add(this.btnDeclineSurvey);
            this.Controls.Add(this.btnPostponeSurvey);
            this.Controls.Add(this.btnTakeSurvey);
            this.Name = "FormSurveyNotification";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "We Want Your Feedback!";
            this.Load += new System.EventHandler(this.FormSurveyNotification_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnTakeSurvey;
        private System.Windows.Forms.Button btnPostponeSurvey;
        private System.Windows.Forms.Button btnDeclineSurvey;
        private System.Windows.Forms.CheckBox chkNeverAskAgain;
        private System.Windows.Forms.Label lblSurveyMessage;
    }
}
