namespace CyviRix
{
    partial class FormWebFormCustomSection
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
            this.lstControls = new System.Windows.Forms.ListBox();
            this.cboControlToAdd = new System.Windows.Forms.ComboBox();
            this.cboAssociatedQRField = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAddControl = new System.Windows.Forms.Button();
            this.txtWebsiteText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lstOptions = new System.Windows.Forms.ListBox();
            this.txtOption = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblAddOption = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblMoveUpOnList = new System.Windows.Forms.Label();
            this.lblMoveDownOnList = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lstControls
            // 
            this.lstControls.FormattingEnabled = true;
            this.lstControls.Location = new System.Drawing.Point(12, 12);
            this.lstControls.Name = "lstControls";
            this.lstControls.Size = new System.Drawing.Size(556, 186);
            this.lstControls.TabIndex = 0;
            // 
            // cboControlToAdd
            // 
            this.cboControlToAdd.FormattingEnabled = true;
            this.cboControlToAdd.Items.AddRange(new object[] {
            "TextBox",
            "ComboBox"});
            this.cboControlToAdd.Location = new System.Drawing.Point(12, 280);
            this.cboControlToAdd.Name = "cboControlToAdd";
            this.cboControlToAdd.Size = new System.Drawing.Size(289, 21);
            this.cboControlToAdd.TabIndex = 1;
            // 
            // cboAssociatedQRField
            // 
            this.cboAssociatedQRField.FormattingEnabled = true;
            this.cboAssociatedQRField.Items.AddRange(new object[] {
            "None",
            "Purchase Price",
            "Purchase Date",
            "Type of Policy"});
            this.cboAssociatedQRField.Location = new System.Drawing.Point(12, 330);
            this.cboAssociatedQRField.Name = "cboAssociatedQRField";
            this.cboAssociatedQRField.Size = new System.Drawing.Size(289, 21);
            this.cboAssociatedQRField.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Web Control To Add";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 314);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Associated BelmeRo Field";
            // 
            // btnAddControl
            // 
            this.btnAddControl.Location = new System.Drawing.Point(396, 381);
            this.btnAddControl.Name = "btnAddControl";
            this.btnAddControl.Size = new System.Drawing.Size(54, 23);
            this.btnAddControl.TabIndex = 5;
            this.btnAddControl.Text = "Add";
            this.btnAddControl.UseVisualStyleBackColor = true;
            this.btnAddControl.Click += new System.EventHandler(this.btnAddControl_Click);
            // 
            // txtWebsiteText
            // 
            this.txtWebsiteText.Location = new System.Drawing.Point(12, 231);
            this.txtWebsiteText.Name = "txtWebsiteText";
            this.txtWebsiteText.Size = new System.Drawing.Size(289, 20);
            this.txtWebsiteText.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 212);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Website Text Describing Field";
            // 
            // lstOptions
            // 
            this.lstOptions.FormattingEnabled = true;
            this.lstOptions.Location = new System.Drawing.Point(330, 280);
            this.lstOptions.Name = "lstOptions";
            this.lstOptions.Size = new System.Drawing.Size(120, 95);
            this.lstOptions.TabIndex = 8;
            // 
            // txtOption
            // 
            this.txtOption.Location = new System.Drawing.Point(330, 254);
            this.txtOption.Name = "txtOption";
            this.txtOption.Size = new System.Drawing.Size(120, 20);
            this.txtOption.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(330, 231);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Option Name";
            // 
            // lblAddOption
            // 
            this.lblAddOption.AutoSize = true;
            this.lblAddOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddOption.Location = new System.Drawing.Point(452, 251);
            this.lblAddOption.Name = "lblAddOption";
            this.lblAddOption.Size = new System.Drawing.Size(26, 26);
            this.lblAddOption.TabIndex = 11;
            this.lblAddOption.Text = "+";
            this.lblAddOption.Click += new System.EventHandler(this.lblAddOption_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(452, 350);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 26);
            this.label5.TabIndex = 12;
            this.label5.Text = "-";
            // 
            // lblMoveUpOnList
            // 
            this.lblMoveUpOnList.AutoSize = true;
            this.lblMoveUpOnList.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMoveUpOnList.Location = new System.Drawing.Point(451, 291);
            this.lblMoveUpOnList.Name = "lblMoveUpOnList";
            this.lblMoveUpOnList.Size = new System.Drawing.Size(23, 26);
            this.lblMoveUpOnList.TabIndex = 13;
            this.lblMoveUpOnList.Text = "^";
            this.lblMoveUpOnList.Click += new System.EventHandler(this.label6_Click);
            // 
            // lblMoveDownOnList
            // 
            this.lblMoveDownOnList.AutoSize = true;
            this.lblMoveDownOnList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMoveDownOnList.Location = new System.Drawing.Point(453, 320);
            this.lblMoveDownOnList.Name = "lblMoveDownOnList";
            this.lblMoveDownOnList.Size = new System.Drawing.Size(17, 20);
            this.lblMoveDownOnList.TabIndex = 14;
            this.lblMoveDownOnList.Text = "v";
            this.lblMoveDownOnList.Click += new System.EventHandler(this.label7_Click);
            // 
            // FormWebFormCustomSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 425);
            this.ControlBox = false;
            this.Controls.Add(this.lblMoveDownOnList);
            this.Controls.Add(this.lblMoveUpOnList);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblAddOption);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtOption);
            this.Controls.Add(this.lstOptions);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtWebsiteText);
            this.Controls.Add(this.btnAddControl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboAssociatedQRField);
            this.Controls.Add(this.cboControlToAdd);
            this.Controls.Add(this.lstControls);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWebFormCustomSection";
            this.Text = "FormWebFormCustomSection";
            this.Load += new System.EventHandler(this.FormWebFormCustomSection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lstControls;
        private System.Windows.Forms.ComboBox cboControlToAdd;
        private System.Windows.Forms.ComboBox cboAssociatedQRField;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAddControl;
        private System.Windows.Forms.TextBox txtWebsiteText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lstOptions;
        private System.Windows.Forms.TextBox txtOption;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblAddOption;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblMoveUpOnList;
        private System.Windows.Forms.Label lblMoveDownOnList;
    }
}
