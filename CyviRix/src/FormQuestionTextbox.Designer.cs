using System;

namespace CyviRix
{
    partial class FormQuestionTextbox 
    {
        internal System.Windows.Forms.Label lblCancel;
        internal System.Windows.Forms.Label lblQuestion;
        internal System.Windows.Forms.Button btnSubmit;
        internal System.Windows.Forms.TextBox txtEntry;
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            btnSubmit = new System.Windows.Forms.Button();
            lblCancel = new System.Windows.Forms.Label();
            lblQuestion = new System.Windows.Forms.Label();
            txtEntry = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            btnSubmit.Location = new System.Drawing.Point(450, 223);
            btnSubmit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnSubmit.Name = "btnSubmit";
            btnSubmit.Size = new System.Drawing.Size(177, 45);
            btnSubmit.TabIndex = 6;
            btnSubmit.Text = "Submit";
            btnSubmit.UseVisualStyleBackColor = true;
            btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);

            lblCancel.AutoSize = true;
            lblCancel.Location = new System.Drawing.Point(15, 237);
            lblCancel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCancel.Name = "lblCancel";
            lblCancel.Size = new System.Drawing.Size(58, 20);
            lblCancel.TabIndex = 5;
            lblCancel.Text = "Cancel";
            lblCancel.Click += new System.EventHandler(this.lblCancel_Click);

            lblQuestion.AutoSize = true;
            lblQuestion.Location = new System.Drawing.Point(15, 22);
            lblQuestion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblQuestion.Name = "lblQuestion";
            lblQuestion.Size = new System.Drawing.Size(51, 20);
            lblQuestion.TabIndex = 4;
            lblQuestion.Text = "label1";

            txtEntry.Location = new System.Drawing.Point(21, 46);
            txtEntry.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtEntry.Multiline = true;
            txtEntry.Name = "txtEntry";
            txtEntry.Size = new System.Drawing.Size(606, 167);
            txtEntry.TabIndex = 7;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 278);
            this.Controls.Add(txtEntry);
            this.Controls.Add(btnSubmit);
            this.Controls.Add(lblCancel);
            this.Controls.Add(lblQuestion);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormQuestionTextbox";
            this.Text = "FormQuestionTextbox";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormQuestionTextbox_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }
    }
}
