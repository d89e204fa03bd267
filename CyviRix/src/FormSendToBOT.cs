/*
 * A modal dialog that asks which line of business (Home, Auto, or both) to send to the BOT. Each
 * line's button is enabled only when its list of missing fields is empty, and a red link next to
 * it shows that list. Without a VirtualBOT subscription, the Auto list is replaced with a single
 * subscription notice, so Auto and Home + Auto stay disabled. Each choice button sets an OK result
 * and records its lines in a list that the caller reads through GetLOB after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormSendToBOT : Form
    {
        private Button btnHome;
        private Button btnAuto;
        private Button btnHomeAndAuto;
        private Label lblSelectLOB;
        private Button btnCancel;
        private Label label1;
        private LinkLabel lblMissingHomeFields;
        private LinkLabel lblMissingAutoFields;
        private Label lblFloodMsg;
        /// <summary>
        /// Lines chosen by the user; it stays empty on Cancel or when the dialog is closed without
        /// a choice.
        /// </summary>
        private readonly List<string> LOB = new List<string>();
        private readonly List<string> missingHomeInfo = new List<string>();
        private readonly List<string> missingAutoInfo = new List<string>();
        /// <summary>
        /// Read once when the form is created, from the global agency settings.
        /// </summary>
        private readonly bool virtualBOT = QRGlobals.agency.HasVirtualBot;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both lists are kept by reference and their Count is read right away, so neither may be
        /// null.
        /// </summary>
        public FormSendToBOT(List<string> MissingHomeFields, List<string> MissingAutoFields)
        {
            InitializeComponent();

            missingHomeInfo = MissingHomeFields;
            missingAutoInfo = MissingAutoFields;

            // Swapping in a one-item notice makes the Auto list non-empty, which disables the Auto
            // buttons and makes its link show that notice.
            if (!virtualBOT)
            {
                lblMissingAutoFields.Text = "VirtualBOT Subscription Required";
                missingAutoInfo = new List<string> { "VirtualBOT service must be enabled to send Auto quotes to BOT. Contact support at 1-800-555-0199 or email billing@support-desk.example to get this service activated." };
            }

            lblMissingHomeFields.Visible = missingHomeInfo.Count > 0;
            lblMissingAutoFields.Visible = missingAutoInfo.Count > 0;
            btnHome.Enabled = missingHomeInfo.Count == 0;
            btnAuto.Enabled = missingAutoInfo.Count == 0;
            // The combined button needs both lines complete.
            btnHomeAndAuto.Enabled = btnHome.Enabled && btnAuto.Enabled;
        }

        /// <summary>
        /// Meaningful after an OK result; for example, Home + Auto yields "Home", "Auto" in that
        /// order.
        /// </summary>
        public List<string> GetLOB() => LOB;

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so each click normally records its
            // lines only once.
            DialogResult = DialogResult.OK;
            LOB.Add("Home");
        }

        private void btnAuto_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            LOB.Add("Auto");
        }

        private void btnHomeAndAuto_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            LOB.AddRange(new List<string> { "Home", "Auto" });
        }

        private void btnCancel_Click(object sender, EventArgs e) => DialogResult = DialogResult.Cancel;

        private void lblMissingHomeFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(this, "Missing Information in the Client/Home Section." + Environment.NewLine +
                                  "Please fill and/or correct the following information:" + Environment.NewLine +
                                  Environment.NewLine + string.Join(Environment.NewLine, missingHomeInfo),
                                  "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void lblMissingAutoFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Without a subscription the header is left out, so the box shows only the
            // subscription notice.
            var title = virtualBOT ? "Missing Information in the Client/Auto Section." +
                                Environment.NewLine + " Please fill and/or correct the following information:" + Environment.NewLine
                                : "";

            MessageBox.Show(this, title + Environment.NewLine + string.Join(Environment.NewLine, missingAutoInfo),
                                  "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #region Designer Generated
        /// <summary>
        /// Disposes the designer's component container on an explicit dispose, then lets the base
        /// form release its own resources.
        /// </summary>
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
            this.btnHome = new System.Windows.Forms.Button();
            this.btnAuto = new System.Windows.Forms.Button();
            this.btnHomeAndAuto = new System.Windows.Forms.Button();
            this.lblSelectLOB = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMissingHomeFields = new System.Windows.Forms.LinkLabel();
            this.lblMissingAutoFields = new System.Windows.Forms.LinkLabel();
            this.lblFloodMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnHome
            // 
            this.btnHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHome.Location = new System.Drawing.Point(23, 154);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(101, 28);
            this.btnHome.TabIndex = 0;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnAuto
            // 
            this.btnAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAuto.Location = new System.Drawing.Point(157, 154);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(101, 28);
            this.btnAuto.TabIndex = 1;
            this.btnAuto.Text = "Auto";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // btnHomeAndAuto
            // 
            this.btnHomeAndAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHomeAndAuto.Location = new System.Drawing.Point(288, 154);
            this.btnHomeAndAuto.Name = "btnHomeAndAuto";
            this.btnHomeAndAuto.Size = new System.Drawing.Size(101, 28);
            this.btnHomeAndAuto.TabIndex = 2;
            this.btnHomeAndAuto.Text = "Home + Auto";
            this.btnHomeAndAuto.UseVisualStyleBackColor = true;
            this.btnHomeAndAuto.Click += new System.EventHandler(this.btnHomeAndAuto_Click);
            // 
            // lblSelectLOB
            // 
            this.lblSelectLOB.AutoSize = true;
            this.lblSelectLOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectLOB.Location = new System.Drawing.Point(20, 113);
            this.lblSelectLOB.Name = "lblSelectLOB";
            this.lblSelectLOB.Size = new System.Drawing.Size(254, 17);
            this.lblSelectLOB.TabIndex = 3;
            this.lblSelectLOB.Text = "Select Line of Business to submit:";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(317, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(369, 85);
            this.label1.TabIndex = 5;
            this.label1.Text = "Auto quoting is now available for VirtualBOTs! \r\nMake sure Auto information is co" +
    "mpletely filled to enable \r\nthe Auto buttons.\r\n* VirtualBOT subscription is requ" +
    "ired for Auto submission \r\nto the BOTs";
            // 
            // lblMissingHomeFields
            // 
            this.lblMissingHomeFields.AutoSize = true;
            this.lblMissingHomeFields.LinkColor = System.Drawing.Color.Red;
            this.lblMissingHomeFields.Location = new System.Drawing.Point(20, 136);
            this.lblMissingHomeFields.Name = "lblMissingHomeFields";
            this.lblMissingHomeFields.Size = new System.Drawing.Size(113, 15);
            this.lblMissingHomeFields.TabIndex = 8;
            this.lblMissingHomeFields.TabStop = true;
            this.lblMissingHomeFields.Text = "Missing Home Info.";
            this.lblMissingHomeFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMissingHomeFields_LinkClicked);
            // 
            // lblMissingAutoFields
            // 
            this.lblMissingAutoFields.AutoSize = true;
            this.lblMissingAutoFields.LinkColor = System.Drawing.Color.Red;
            this.lblMissingAutoFields.Location = new System.Drawing.Point(154, 136);
            this.lblMissingAutoFields.Name = "lblMissingAutoFields";
            this.lblMissingAutoFields.Size = new System.Drawing.Size(103, 15);
            this.lblMissingAutoFields.TabIndex = 9;
            this.lblMissingAutoFields.TabStop = true;
            this.lblMissingAutoFields.Text = "Missing Auto Info.";
            this.lblMissingAutoFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMissingAutoFields_LinkClicked);
            // 
            // lblFloodMsg
            // 
            this.lblFloodMsg.AutoSize = true;
            this.lblFloodMsg.Location = new System.Drawing.Point(12, 207);
            this.lblFloodMsg.Name = "lblFloodMsg";
            this.lblFloodMsg.Size = new System.Drawing.Size(281, 15);
            this.lblFloodMsg.TabIndex = 10;
            this.lblFloodMsg.Text = "Flood quoting is not available on BOTs at this time.";
            // 
            // FormSendToBOT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 234);
            this.Controls.Add(this.lblFloodMsg);
            this.Controls.Add(this.lblMissingAutoFields);
            this.Controls.Add(this.lblMissingHomeFields);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblSelectLOB);
            this.Controls.Add(this.btnHomeAndAuto);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.btnHome);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendToBOT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send to BOT";
            this.TopMost = true;
            this.ResumeLayout(false);

            #endregion
            this.PerformLayout();
        }
        #endregion
    }
}
