namespace CyviRix
{
    partial class FormAnswerQuestion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnDone;
        public System.Windows.Forms.ComboBox selAnswer;
        public System.Windows.Forms.CheckBox cbDefault;
        private System.Windows.Forms.Label lblSelAnswer;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDone = new System.Windows.Forms.Button();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.selAnswer = new System.Windows.Forms.ComboBox();
            this.cbDefault = new System.Windows.Forms.CheckBox();
            this.lblSelAnswer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDone.AutoSize = true;
            this.btnDone.Location = new System.Drawing.Point(240, 181);
            this.btnDone.Margin = new System.Windows.Forms.Padding(4);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(120, 29);
            this.btnDone.TabIndex = 217;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.BackColor = System.Drawing.SystemColors.Control;
            this.txtMessage.Enabled = false;
            this.txtMessage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.ForeColor = System.Drawing.Color.Crimson;
            this.txtMessage.Location = new System.Drawing.Point(13, 13);
            this.txtMessage.Margin = new System.Windows.Forms.Padding(4);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new System.Drawing.Size(558, 125);
            this.txtMessage.TabIndex = 216;
            this.txtMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // selAnswer
            // 
            this.selAnswer.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.selAnswer.FormattingEnabled = true;
            this.selAnswer.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.selAnswer.Location = new System.Drawing.Point(283, 146);
            this.selAnswer.Margin = new System.Windows.Forms.Padding(4);
            this.selAnswer.Name = "selAnswer";
            this.selAnswer.Size = new System.Drawing.Size(160, 27);
            this.selAnswer.TabIndex = 220;
            this.selAnswer.Visible = false;
            // 
            // cbDefault
            // 
            this.cbDefault.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cbDefault.AutoSize = true;
            this.cbDefault.Location = new System.Drawing.Point(170, 218);
            this.cbDefault.Margin = new System.Windows.Forms.Padding(4);
            this.cbDefault.Name = "cbDefault";
            this.cbDefault.Size = new System.Drawing.Size(260, 23);
            this.cbDefault.TabIndex = 221;
            this.cbDefault.Text = "Never Show Again(Set As A Default)";
            this.cbDefault.UseVisualStyleBackColor = true;
            // 
            // lblSelAnswer
            // 
            this.lblSelAnswer.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSelAnswer.AutoSize = true;
            this.lblSelAnswer.Location = new System.Drawing.Point(158, 154);
            this.lblSelAnswer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelAnswer.Name = "lblSelAnswer";
            this.lblSelAnswer.Size = new System.Drawing.Size(117, 19);
            this.lblSelAnswer.TabIndex = 222;
            this.lblSelAnswer.Text = "Select Yes or No:";
            this.lblSelAnswer.Visible = false;
            // 
            // FormAnswerQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 254);
            this.Controls.Add(this.lblSelAnswer);
            this.Controls.Add(this.cbDefault);
            this.Controls.Add(this.selAnswer);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.txtMessage);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAnswerQuestion";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormAnswerQuestion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
