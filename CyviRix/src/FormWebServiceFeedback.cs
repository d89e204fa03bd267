/*
 * Collects an agent's free-text reason for turning off quoting for one carrier and, as the form
 * closes, emails it through QRFrontDoorClient when the text is not blank. Submit only closes the
 * form; the sending happens in the FormClosing handler, so closing from the title bar with text
 * entered also sends it. No Thanks, which the Escape key also triggers through CancelButton,
 * empties the text box before closing, leaving nothing to send.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormWebServiceFeedback : System.Windows.Forms.Form
    {
        /// <summary>
        /// Carrier name shown in the greeting and sent as the CarrierName detail.
        /// </summary>
        private string carrier;

        #region Form Code

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label lblFeedBackGreeting;
        private System.Windows.Forms.TextBox txtFeedBack;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnNoThanks;

        public FormWebServiceFeedback(string Carrier)
        {
            carrier = Carrier;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the label and fills it from
            // resources; this text replaces that resource text.
            this.lblFeedBackGreeting.Text = "If you have a moment, please leave a comment below with your reason why you are disabling VIP quoting on " + carrier +
                                            Environment.NewLine + Environment.NewLine + "We understand that you prefer quoting on the website, but if you could" +
                                            " provide more details why, it would be extremely helpful and allow us to target specific areas of the VIP quoting for enhancement.";
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormWebServiceCommentBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blank or whitespace-only text sends nothing.
            if (!string.IsNullOrWhiteSpace(txtFeedBack.Text))
            {
                string feedback = "Feedback from agent: " + txtFeedBack.Text;

                // Lead details are added only when a lead is open (Id above zero), giving for
                // example "Feedback from agent: too slow - Lead Open: 42 - First  Last".
                if (QRGlobals.client.Id > 0)
                    feedback += string.Format(" - Lead Open: {0} - {1}  {2}", QRGlobals.client.Id, QRGlobals.client.NameFirst, QRGlobals.client.NameLast);

                // Assembly_Id comes from the GuidAttribute on the executing assembly, and the
                // feedback and carrier travel as two keyed additional details.
                QRFrontDoorClient.SendSystemEmail(new SystemEmailRequest()
                {
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Assembly_Id = new Guid(Assembly.GetExecutingAssembly().GetCustomAttribute<GuidAttribute>().Value),
                    SendTo = new List<string>() { "devs@vendor.example" },
                    CC = new List<string>() { "support@vendor.example" },
                    Template = SystemEmailTemplateTemplate.VipShutOffByAgent,
                    AdditionalDetails = new List<SystemEmailAdditionalDetails>() { new SystemEmailAdditionalDetails() { Key = "Feedback", Value = feedback },
                                                                                    new SystemEmailAdditionalDetails() { Key = "CarrierName", Value = carrier } }
                });
            }
        }


        private void btnNoThanks_Click(object sender, EventArgs e)
        {
            // Emptied so that the FormClosing handler finds nothing to send.
            txtFeedBack.Text = string.Empty;
            this.Close();
        }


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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWebServiceFeedback));
            this.lblFeedBackGreeting = new System.Windows.Forms.Label();
            this.txtFeedBack = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnNoThanks = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFeedBackGreeting
            // 
            this.lblFeedBackGreeting.AutoEllipsis = true;
            this.lblFeedBackGreeting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFeedBackGreeting.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFeedBackGreeting.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFeedBackGreeting.Location = new System.Drawing.Point(2, 2);
            this.lblFeedBackGreeting.Margin = new System.Windows.Forms.Padding(3);
            this.lblFeedBackGreeting.Name = "lblFeedBackGreeting";
            this.lblFeedBackGreeting.Padding = new System.Windows.Forms.Padding(3);
            this.lblFeedBackGreeting.Size = new System.Drawing.Size(500, 133);
            this.lblFeedBackGreeting.TabIndex = 0;
            this.lblFeedBackGreeting.Text = resources.GetString("lblFeedBackGreeting.Text");
            // 
            // txtFeedBack
            // 
            this.txtFeedBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFeedBack.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFeedBack.Location = new System.Drawing.Point(2, 141);
            this.txtFeedBack.Multiline = true;
            this.txtFeedBack.Name = "txtFeedBack";
            this.txtFeedBack.Size = new System.Drawing.Size(500, 185);
            this.txtFeedBack.TabIndex = 1;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.Location = new System.Drawing.Point(402, 332);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 22);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnNoThanks
            // 
            this.btnNoThanks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNoThanks.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNoThanks.Location = new System.Drawing.Point(5, 332);
            this.btnNoThanks.Name = "btnNoThanks";
            this.btnNoThanks.Size = new System.Drawing.Size(100, 22);
            this.btnNoThanks.TabIndex = 3;
            this.btnNoThanks.Text = "No Thanks";
            this.btnNoThanks.UseVisualStyleBackColor = true;
            this.btnNoThanks.Click += new System.EventHandler(this.btnNoThanks_Click);
            // 
            // FormWebServiceFeedback
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNoThanks;
            this.ClientSize = new System.Drawing.Size(504, 359);
            this.Controls.Add(this.btnNoThanks);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.txtFeedBack);
            this.Controls.Add(this.lblFeedBackGreeting);
            this.Name = "FormWebServiceFeedback";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "Leave Feedback";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWebServiceCommentBox_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion Form Code
    }
}
