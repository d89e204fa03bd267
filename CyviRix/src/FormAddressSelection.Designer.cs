namespace CyviRix
{
    partial class FormAddressSelection
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSelectAddress;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.FlowLayoutPanel flpAddressOptions;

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
            this.lblSelectAddress = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.flpAddressOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblSelectAddress
            // 
            this.lblSelectAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectAddress.AutoSize = true;
            this.lblSelectAddress.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAddress.Location = new System.Drawing.Point(29, 9);
            this.lblSelectAddress.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.lblSelectAddress.Name = "lblSelectAddress";
            this.lblSelectAddress.Size = new System.Drawing.Size(214, 19);
            this.lblSelectAddress.TabIndex = 0;
            this.lblSelectAddress.Text = "Please select an address to use";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(105, 70);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 32);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // flpAddressOptions
            // 
            this.flpAddressOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.flpAddressOptions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAddressOptions.Location = new System.Drawing.Point(33, 31);
            this.flpAddressOptions.Name = "flpAddressOptions";
            this.flpAddressOptions.Size = new System.Drawing.Size(259, 33);
            this.flpAddressOptions.TabIndex = 2;
            // 
            // FormAddressSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 137);
            this.Controls.Add(this.flpAddressOptions);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.lblSelectAddress);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddressSelection";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Address";
            this.Load += new System.EventHandler(this.FormAddressSelection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
