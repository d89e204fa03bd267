namespace CyviRix
{
    partial class FormOverlay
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
            this.wbOverlay = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbOverlay
            // 
            this.wbOverlay.Location = new System.Drawing.Point(0, 0);
            this.wbOverlay.Name = "wbOverlay";
            this.wbOverlay.Size = new System.Drawing.Size(800, 600);
            this.wbOverlay.TabIndex = 0;
            this.wbOverlay.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // FormOverlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.wbOverlay);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Load += new System.EventHandler(this.FormOverlay_Load);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOverlay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.WebBrowser wbOverlay;
    }
}
