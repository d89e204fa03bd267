using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix.StatusChange
{
    public partial class FormPropSold : Form
    {
        private System.Windows.Forms.Panel pnlPropertyCurrentlyInsured;
        public System.Windows.Forms.ComboBox cboPropertyCurrentlyInsured;
        public System.Windows.Forms.Label lblCurrentlyInsured;
        private System.Windows.Forms.Panel pnlPropertyLapses;
        public System.Windows.Forms.ComboBox cboAnyLapses;
        private System.Windows.Forms.Label lblAnyLapses;
        private System.Windows.Forms.Panel pnlCurrentOrPriorCarrier;
        public System.Windows.Forms.ComboBox cboCurrentCarrier;
        private System.Windows.Forms.Label lblCurrentCarrier;
        private System.Windows.Forms.Panel pnlCurrentPolicyNumber;
        public System.Windows.Forms.TextBox txtPropertyCurrentPolicyNumber;
        private System.Windows.Forms.Label lblCurrentPolicyNumber;
        private System.Windows.Forms.Panel pnlCurrentAnnualPremium;
        public System.Windows.Forms.TextBox txtCurrentAnnualPremium;
        private System.Windows.Forms.Label lnlCurrentPremium;
        private System.Windows.Forms.Panel pnlCurrentPolicyExpirationDate;
        public System.Windows.Forms.TextBox txtPropertyCurrentPolicyExpDate;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.Panel pnlEffectiveDate;
        private System.Windows.Forms.Button btnPropertyEffectiveDateNow;
        public System.Windows.Forms.TextBox txtPropertyEffectiveDate;
        private System.Windows.Forms.Label lblEffectiveDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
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
            if (disposing && components != null)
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
            this.pnlPropertyCurrentlyInsured = new System.Windows.Forms.Panel();
            this.cboPropertyCurrentlyInsured = new System.Windows.Forms.ComboBox();
            this.lblCurrentlyInsured = new System.Windows.Forms.Label();
            this.pnlPropertyLapses = new System.Windows.Forms.Panel();
            this.cboAnyLapses = new System.Windows.Forms.ComboBox();
            this.lblAnyLapses = new System.Windows.Forms.Label();
            this.pnlCurrentOrPriorCarrier = new System.Windows.Forms.Panel();
            this.cboCurrentCarrier = new System.Windows.Forms.ComboBox();
            this.lblCurrentCarrier = new System.Windows.Forms.Label();
            this.pnlCurrentPolicyNumber = new System.Windows.Forms.Panel();
            this.txtPropertyCurrentPolicyNumber = new System.Windows.Forms.TextBox();
            this.lblCurrentPolicyNumber = new System.Windows.Forms.Label();
            this.pnlCurrentAnnualPremium = new System.Windows.Forms.Panel();
            this.txtCurrentAnnualPremium = new System.Windows.Forms.TextBox();
            this.lnlCurrentPremium = new System.Windows.Forms.Label();
            this.pnlCurrentPolicyExpirationDate = new System.Windows.Forms.Panel();
            this.txtPropertyCurrentPolicyExpDate = new System.Windows.Forms.TextBox();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.pnlEffectiveDate = new System.Windows.Forms.Panel();
            this.btnPropertyEffectiveDateNow = new System.Windows.Forms.Button();
            this.txtPropertyEffectiveDate = new System.Windows.Forms.TextBox();
            this.lblEffectiveDate = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPropertyCurrentlyInsured.SuspendLayout();
            this.pnlPropertyLapses.SuspendLayout();
            this.pnlCurrentOrPriorCarrier.SuspendLayout();
            this.pnlCurrentPolicyNumber.SuspendLayout();
            this.pnlCurrentAnnualPremium.SuspendLayout();
            this.pnlCurrentPolicyExpirationDate.SuspendLayout();
            this.pnlEffectiveDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPropertyCurrentlyInsured
            // 
            this.pnlPropertyCurrentlyInsured.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyCurrentlyInsured.Controls.Add(this.cboPropertyCurrentlyInsured);
            this.pnlPropertyCurrentlyInsured.Controls.Add(this.lblCurrentlyInsured);
            this.pnlPropertyCurrentlyInsured.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyCurrentlyInsured.Location = new System.Drawing.Point(21, 44);
            this.pnlPropertyCurrentlyInsured.Name = "pnlPropertyCurrentlyInsured";
            this.pnlPropertyCurrentlyInsured.Size = new System.Drawing.Size(150, 50);
            this.pnlPropertyCurrentlyInsured.TabIndex = 11;
            // 
            // cboPropertyCurrentlyInsured
            // 
            this.cboPropertyCurrentlyInsured.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPropertyCurrentlyInsured.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPropertyCurrentlyInsured.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyCurrentlyInsured.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboPropertyCurrentlyInsured.FormattingEnabled = true;
            this.cboPropertyCurrentlyInsured.Location = new System.Drawing.Point(0, 22);
            this.cboPropertyCurrentlyInsured.Name = "cboPropertyCurrentlyInsured";
            this.cboPropertyCurrentlyInsured.Size = new System.Drawing.Size(150, 28);
            this.cboPropertyCurrentlyInsured.TabIndex = 0;
            this.cboPropertyCurrentlyInsured.Tag = "Currently Insured";
            // 
            // lblCurrentlyInsured
            // 
            this.lblCurrentlyInsured.AutoSize = true;
            this.lblCurrentlyInsured.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCurrentlyInsured.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentlyInsured.Name = "lblCurrentlyInsured";
            this.lblCurrentlyInsured.Size = new System.Drawing.Size(139, 20);
            this.lblCurrentlyInsured.TabIndex = 0;
            this.lblCurrentlyInsured.Text = "Currently Insured?";
            // 
            // pnlPropertyLapses
            // 
            this.pnlPropertyLapses.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyLapses.Controls.Add(this.cboAnyLapses);
            this.pnlPropertyLapses.Controls.Add(this.lblAnyLapses);
            this.pnlPropertyLapses.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyLapses.Location = new System.Drawing.Point(20, 168);
            this.pnlPropertyLapses.Name = "pnlPropertyLapses";
            this.pnlPropertyLapses.Size = new System.Drawing.Size(150, 50);
            this.pnlPropertyLapses.TabIndex = 12;
            this.pnlPropertyLapses.Tag = "Any Lapses";
            // 
            // cboAnyLapses
            // 
            this.cboAnyLapses.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAnyLapses.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAnyLapses.BackColor = System.Drawing.Color.Azure;
            this.cboAnyLapses.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAnyLapses.FormattingEnabled = true;
            this.cboAnyLapses.Location = new System.Drawing.Point(0, 22);
            this.cboAnyLapses.Name = "cboAnyLapses";
            this.cboAnyLapses.Size = new System.Drawing.Size(150, 28);
            this.cboAnyLapses.TabIndex = 0;
            this.cboAnyLapses.Tag = "Any Lapses";
            // 
            // lblAnyLapses
            // 
            this.lblAnyLapses.AutoSize = true;
            this.lblAnyLapses.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAnyLapses.Location = new System.Drawing.Point(0, 0);
            this.lblAnyLapses.Name = "lblAnyLapses";
            this.lblAnyLapses.Size = new System.Drawing.Size(92, 20);
            this.lblAnyLapses.TabIndex = 0;
            this.lblAnyLapses.Text = "Any Lapses";
            // 
            // pnlCurrentOrPriorCarrier
            // 
            this.pnlCurrentOrPriorCarrier.BackColor = System.Drawing.Color.Wheat;
            this.pnlCurrentOrPriorCarrier.Controls.Add(this.cboCurrentCarrier);
            this.pnlCurrentOrPriorCarrier.Controls.Add(this.lblCurrentCarrier);
            this.pnlCurrentOrPriorCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCurrentOrPriorCarrier.Location = new System.Drawing.Point(180, 44);
            this.pnlCurrentOrPriorCarrier.Name = "pnlCurrentOrPriorCarrier";
            this.pnlCurrentOrPriorCarrier.Size = new System.Drawing.Size(240, 50);
            this.pnlCurrentOrPriorCarrier.TabIndex = 14;
            // 
            // cboCurrentCarrier
            // 
            this.cboCurrentCarrier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrentCarrier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrentCarrier.BackColor = System.Drawing.Color.Azure;
            this.cboCurrentCarrier.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboCurrentCarrier.Location = new System.Drawing.Point(0, 24);
            this.cboCurrentCarrier.Name = "cboCurrentCarrier";
            this.cboCurrentCarrier.Size = new System.Drawing.Size(240, 26);
            this.cboCurrentCarrier.FormattingEnabled = true;
            this.cboCurrentCarrier.TabIndex = 0;
            this.cboCurrentCarrier.Tag = "Current Carrier";
            // 
            // lblCurrentCarrier
            // 
            this.lblCurrentCarrier.AutoSize = true;
            this.lblCurrentCarrier.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCurrentCarrier.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentCarrier.Name = "lblCurrentCarrier";
            this.lblCurrentCarrier.Size = new System.Drawing.Size(113, 20);
            this.lblCurrentCarrier.TabIndex = 0;
            this.lblCurrentCarrier.Text = "Current Carrier";
            // 
            // pnlCurrentPolicyNumber
            // 
            this.pnlCurrentPolicyNumber.BackColor = System.Drawing.Color.Wheat;
            this.pnlCurrentPolicyNumber.Controls.Add(this.txtPropertyCurrentPolicyNumber);
            this.pnlCurrentPolicyNumber.Controls.Add(this.lblCurrentPolicyNumber);
            this.pnlCurrentPolicyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCurrentPolicyNumber.Location = new System.Drawing.Point(213, 106);
            this.pnlCurrentPolicyNumber.Name = "pnlCurrentPolicyNumber";
            this.pnlCurrentPolicyNumber.Size = new System.Drawing.Size(175, 50);
            this.pnlCurrentPolicyNumber.TabIndex = 15;
            // 
            // txtPropertyCurrentPolicyNumber
            // 
            this.txtPropertyCurrentPolicyNumber.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyCurrentPolicyNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropertyCurrentPolicyNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyCurrentPolicyNumber.Location = new System.Drawing.Point(0, 24);
            this.txtPropertyCurrentPolicyNumber.Name = "txtPropertyCurrentPolicyNumber";
            this.txtPropertyCurrentPolicyNumber.Size = new System.Drawing.Size(175, 26);
            this.txtPropertyCurrentPolicyNumber.TabIndex = 0;
            this.txtPropertyCurrentPolicyNumber.Tag = "Current Policy Number";
            // 
            // lblCurrentPolicyNumber
            // 
            this.lblCurrentPolicyNumber.AutoSize = true;
            this.lblCurrentPolicyNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCurrentPolicyNumber.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentPolicyNumber.Name = "lblCurrentPolicyNumber";
            this.lblCurrentPolicyNumber.Size = new System.Drawing.Size(166, 20);
            this.lblCurrentPolicyNumber.TabIndex = 0;
            this.lblCurrentPolicyNumber.Text = "Current Policy Number";
            // 
            // pnlCurrentAnnualPremium
            // 
            this.pnlCurrentAnnualPremium.BackColor = System.Drawing.Color.Wheat;
            this.pnlCurrentAnnualPremium.Controls.Add(this.txtCurrentAnnualPremium);
            this.pnlCurrentAnnualPremium.Controls.Add(this.lnlCurrentPremium);
            this.pnlCurrentAnnualPremium.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCurrentAnnualPremium.Location = new System.Drawing.Point(428, 106);
            this.pnlCurrentAnnualPremium.Name = "pnlCurrentAnnualPremium";
            this.pnlCurrentAnnualPremium.Size = new System.Drawing.Size(194, 50);
            this.pnlCurrentAnnualPremium.TabIndex = 16;
            // 
            // txtCurrentAnnualPremium
            // 
            this.txtCurrentAnnualPremium.BackColor = System.Drawing.Color.Azure;
            this.txtCurrentAnnualPremium.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentAnnualPremium.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCurrentAnnualPremium.Location = new System.Drawing.Point(0, 24);
            this.txtCurrentAnnualPremium.Name = "txtCurrentAnnualPremium";
            this.txtCurrentAnnualPremium.Size = new System.Drawing.Size(194, 26);
            this.txtCurrentAnnualPremium.TabIndex = 0;
            this.txtCurrentAnnualPremium.Tag = "Current Annual Premium";
            // 
            // lnlCurrentPremium
            // 
            this.lnlCurrentPremium.AutoSize = true;
            this.lnlCurrentPremium.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnlCurrentPremium.Location = new System.Drawing.Point(0, 0);
            this.lnlCurrentPremium.Name = "lnlCurrentPremium";
            this.lnlCurrentPremium.Size = new System.Drawing.Size(182, 20);
            this.lnlCurrentPremium.TabIndex = 0;
            this.lnlCurrentPremium.Text = "Current Annual Premium";
            // 
            // pnlCurrentPolicyExpirationDate
            // 
            this.pnlCurrentPolicyExpirationDate.BackColor = System.Drawing.Color.Wheat;
            this.pnlCurrentPolicyExpirationDate.Controls.Add(this.txtPropertyCurrentPolicyExpDate);
            this.pnlCurrentPolicyExpirationDate.Controls.Add(this.lblExpirationDate);
            this.pnlCurrentPolicyExpirationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCurrentPolicyExpirationDate.Location = new System.Drawing.Point(428, 44);
            this.pnlCurrentPolicyExpirationDate.Name = "pnlCurrentPolicyExpirationDate";
            this.pnlCurrentPolicyExpirationDate.Size = new System.Drawing.Size(202, 50);
            this.pnlCurrentPolicyExpirationDate.TabIndex = 19;
            // 
            // txtPropertyCurrentPolicyExpDate
            // 
            this.txtPropertyCurrentPolicyExpDate.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyCurrentPolicyExpDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropertyCurrentPolicyExpDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyCurrentPolicyExpDate.Location = new System.Drawing.Point(0, 24);
            this.txtPropertyCurrentPolicyExpDate.Name = "txtPropertyCurrentPolicyExpDate";
            this.txtPropertyCurrentPolicyExpDate.Size = new System.Drawing.Size(202, 26);
            this.txtPropertyCurrentPolicyExpDate.TabIndex = 0;
            this.txtPropertyCurrentPolicyExpDate.Tag = "Current Policy Exp Date";
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.AutoSize = true;
            this.lblExpirationDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblExpirationDate.Location = new System.Drawing.Point(0, 0);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(176, 20);
            this.lblExpirationDate.TabIndex = 0;
            this.lblExpirationDate.Text = "Current Policy Exp Date";
            // 
            // pnlEffectiveDate
            // 
            this.pnlEffectiveDate.BackColor = System.Drawing.Color.Wheat;
            this.pnlEffectiveDate.Controls.Add(this.btnPropertyEffectiveDateNow);
            this.pnlEffectiveDate.Controls.Add(this.txtPropertyEffectiveDate);
            this.pnlEffectiveDate.Controls.Add(this.lblEffectiveDate);
            this.pnlEffectiveDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEffectiveDate.Location = new System.Drawing.Point(21, 106);
            this.pnlEffectiveDate.Name = "pnlEffectiveDate";
            this.pnlEffectiveDate.Size = new System.Drawing.Size(150, 50);
            this.pnlEffectiveDate.TabIndex = 20;
            // 
            // btnPropertyEffectiveDateNow
            // 
            this.btnPropertyEffectiveDateNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPropertyEffectiveDateNow.Location = new System.Drawing.Point(108, 2);
            this.btnPropertyEffectiveDateNow.Name = "btnPropertyEffectiveDateNow";
            this.btnPropertyEffectiveDateNow.Size = new System.Drawing.Size(41, 20);
            this.btnPropertyEffectiveDateNow.TabIndex = 0;
            this.btnPropertyEffectiveDateNow.Text = "today";
            this.btnPropertyEffectiveDateNow.UseVisualStyleBackColor = true;
            // 
            // txtPropertyEffectiveDate
            // 
            this.txtPropertyEffectiveDate.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyEffectiveDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropertyEffectiveDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyEffectiveDate.Location = new System.Drawing.Point(0, 24);
            this.txtPropertyEffectiveDate.Name = "txtPropertyEffectiveDate";
            this.txtPropertyEffectiveDate.Size = new System.Drawing.Size(150, 26);
            this.txtPropertyEffectiveDate.TabIndex = 1;
            this.txtPropertyEffectiveDate.Tag = "Effective Date";
            // 
            // lblEffectiveDate
            // 
            this.lblEffectiveDate.AutoSize = true;
            this.lblEffectiveDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEffectiveDate.Location = new System.Drawing.Point(0, 0);
            this.lblEffectiveDate.Name = "lblEffectiveDate";
            this.lblEffectiveDate.Size = new System.Drawing.Size(110, 20);
            this.lblEffectiveDate.TabIndex = 0;
            this.lblEffectiveDate.Text = "Effective Date";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(555, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(46, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(527, 20);
            this.label1.TabIndex = 24;
            this.label1.Text = "Please change any fields that need to be updated and click Save";
            // 
            // FormPropSold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 229);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlEffectiveDate);
            this.Controls.Add(this.pnlCurrentPolicyExpirationDate);
            this.Controls.Add(this.pnlCurrentAnnualPremium);
            this.Controls.Add(this.pnlCurrentPolicyNumber);
            this.Controls.Add(this.pnlCurrentOrPriorCarrier);
            this.Controls.Add(this.pnlPropertyLapses);
            this.Controls.Add(this.pnlPropertyCurrentlyInsured);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPropSold";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Fields";
            this.Load += new System.EventHandler(this.FormPropSold_Load);
            this.pnlPropertyCurrentlyInsured.ResumeLayout(false);
            this.pnlPropertyCurrentlyInsured.PerformLayout();
            this.pnlPropertyLapses.ResumeLayout(false);
            this.pnlPropertyLapses.PerformLayout();
            this.pnlCurrentOrPriorCarrier.ResumeLayout(false);
            this.pnlCurrentOrPriorCarrier.PerformLayout();
            this.pnlCurrentPolicyNumber.ResumeLayout(false);
            this.pnlCurrentPolicyNumber.PerformLayout();
            this.pnlCurrentAnnualPremium.ResumeLayout(false);
            this.pnlCurrentAnnualPremium.PerformLayout();
            this.pnlCurrentPolicyExpirationDate.ResumeLayout(false);
            this.pnlCurrentPolicyExpirationDate.PerformLayout();
            this.pnlEffectiveDate.ResumeLayout(false);
            this.pnlEffectiveDate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
