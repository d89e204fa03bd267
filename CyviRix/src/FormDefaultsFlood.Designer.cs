using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    partial class FormDefaultsFlood
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.gbxFloodCoverages = new System.Windows.Forms.GroupBox();
            this.cboFloodDeductible = new System.Windows.Forms.ComboBox();
            this.lblFloodDeductible = new System.Windows.Forms.Label();
            this.cboPriorFloodLoss = new System.Windows.Forms.ComboBox();
            this.lblPriorFloodLose = new System.Windows.Forms.Label();
            this.cboWaitingPeriod = new System.Windows.Forms.ComboBox();
            this.lblWaitingPeriod = new System.Windows.Forms.Label();
            this.cboPolicyType = new System.Windows.Forms.ComboBox();
            this.lblPolicyType = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.gbxFloodCoverages.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxFloodCoverages
            // 
            this.gbxFloodCoverages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxFloodCoverages.Controls.Add(this.cboFloodDeductible);
            this.gbxFloodCoverages.Controls.Add(this.lblFloodDeductible);
            this.gbxFloodCoverages.Controls.Add(this.cboPriorFloodLoss);
            this.gbxFloodCoverages.Controls.Add(this.lblPriorFloodLose);
            this.gbxFloodCoverages.Controls.Add(this.cboWaitingPeriod);
            this.gbxFloodCoverages.Controls.Add(this.lblWaitingPeriod);
            this.gbxFloodCoverages.Controls.Add(this.cboPolicyType);
            this.gbxFloodCoverages.Controls.Add(this.lblPolicyType);
            this.gbxFloodCoverages.Location = new System.Drawing.Point(13, 13);
            this.gbxFloodCoverages.Margin = new System.Windows.Forms.Padding(4);
            this.gbxFloodCoverages.Name = "gbxFloodCoverages";
            this.gbxFloodCoverages.Padding = new System.Windows.Forms.Padding(4);
            this.gbxFloodCoverages.Size = new System.Drawing.Size(420, 141);
            this.gbxFloodCoverages.TabIndex = 0;
            this.gbxFloodCoverages.TabStop = false;
            this.gbxFloodCoverages.Text = "Flood Coverages";
            // 
            // cboFloodDeductible
            // 
            this.cboFloodDeductible.FormattingEnabled = true;
            this.cboFloodDeductible.Location = new System.Drawing.Point(296, 98);
            this.cboFloodDeductible.Name = "cboFloodDeductible";
            this.cboFloodDeductible.Size = new System.Drawing.Size(114, 27);
            this.cboFloodDeductible.TabIndex = 8;
            // 
            // lblFloodDeductible
            // 
            this.lblFloodDeductible.AutoSize = true;
            this.lblFloodDeductible.Location = new System.Drawing.Point(292, 76);
            this.lblFloodDeductible.Name = "lblFloodDeductible";
            this.lblFloodDeductible.Size = new System.Drawing.Size(118, 19);
            this.lblFloodDeductible.TabIndex = 7;
            this.lblFloodDeductible.Text = "Flood Deductible";
            // 
            // cboPriorFloodLoss
            // 
            this.cboPriorFloodLoss.FormattingEnabled = true;
            this.cboPriorFloodLoss.Location = new System.Drawing.Point(183, 98);
            this.cboPriorFloodLoss.Name = "cboPriorFloodLoss";
            this.cboPriorFloodLoss.Size = new System.Drawing.Size(107, 27);
            this.cboPriorFloodLoss.TabIndex = 6;
            // 
            // lblPriorFloodLose
            // 
            this.lblPriorFloodLose.AutoSize = true;
            this.lblPriorFloodLose.Location = new System.Drawing.Point(179, 76);
            this.lblPriorFloodLose.Name = "lblPriorFloodLose";
            this.lblPriorFloodLose.Size = new System.Drawing.Size(111, 19);
            this.lblPriorFloodLose.TabIndex = 5;
            this.lblPriorFloodLose.Text = "Prior Flood Loss";
            // 
            // cboWaitingPeriod
            // 
            this.cboWaitingPeriod.FormattingEnabled = true;
            this.cboWaitingPeriod.Location = new System.Drawing.Point(11, 98);
            this.cboWaitingPeriod.Name = "cboWaitingPeriod";
            this.cboWaitingPeriod.Size = new System.Drawing.Size(166, 27);
            this.cboWaitingPeriod.TabIndex = 4;
            // 
            // lblWaitingPeriod
            // 
            this.lblWaitingPeriod.AutoSize = true;
            this.lblWaitingPeriod.Location = new System.Drawing.Point(7, 76);
            this.lblWaitingPeriod.Name = "lblWaitingPeriod";
            this.lblWaitingPeriod.Size = new System.Drawing.Size(104, 19);
            this.lblWaitingPeriod.TabIndex = 3;
            this.lblWaitingPeriod.Text = "Waiting Period";
            // 
            // cboPolicyType
            // 
            this.cboPolicyType.FormattingEnabled = true;
            this.cboPolicyType.Location = new System.Drawing.Point(11, 46);
            this.cboPolicyType.Name = "cboPolicyType";
            this.cboPolicyType.Size = new System.Drawing.Size(333, 27);
            this.cboPolicyType.TabIndex = 1;
            // 
            // lblPolicyType
            // 
            this.lblPolicyType.AutoSize = true;
            this.lblPolicyType.Location = new System.Drawing.Point(7, 24);
            this.lblPolicyType.Name = "lblPolicyType";
            this.lblPolicyType.Size = new System.Drawing.Size(81, 19);
            this.lblPolicyType.TabIndex = 0;
            this.lblPolicyType.Text = "Policy Type";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 161);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 29);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(285, 161);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(149, 29);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save Flood Defaults";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormDefaultsFlood
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 202);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbxFloodCoverages);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDefaultsFlood";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Flood Defaults";
            this.gbxFloodCoverages.ResumeLayout(false);
            this.gbxFloodCoverages.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
