/*
 * Loads one stored agency setting record, parses its JSON Value into an options object and shows
 * the quoting choice in a combo box. The Save button serializes the combo text into a new record
 * that carries the loaded Id, and sends it back as an update. The record fetched in the
 * constructor is kept in ag, so the later save targets that Id. A failed update shows the
 * exception message in a box instead of propagating.
 */
using System;
using System.Windows.Forms;
using CyviRix.EllaNia;
using Newtonsoft.Json;

namespace CyviRix
{
	public class FormAmwinsDefaults : Form
	{
		/// <summary>
		/// Never null after the constructor because of the ?? fallback, so the save can always read
		/// ag.Id.
		/// </summary>
		private readonly AgencyGlobals ag;

		private System.ComponentModel.IContainer components;
		private Button btnAmwinsSave;
		private Label lblAmwinsQuotingOpting;
		private ComboBox cboAmwinsQuotingOpting;

		public FormAmwinsDefaults()
		{
			InitializeComponent();

			// Loaded once here. The save sends back the Id kept in ag, so both places must use the
			// name "Amwins".
			ag = QRFrontDoorClient.GetAgencyGlobals("Amwins", "") ?? new AgencyGlobals();
			var o = new AmwinsDefaults();
			if (ag?.Value != null)
			{
				o = JsonConvert.DeserializeObject<AmwinsDefaults>(ag.Value);
				cboAmwinsQuotingOpting.Text = o.AmwinsQuotingOpting;
				// An explicit combo value wins. A blank one falls back to "Never" only when
				// OptOutOfAutomaticQuoting is set.
				if (string.IsNullOrWhiteSpace(cboAmwinsQuotingOpting.Text) && o.OptOutOfAutomaticQuoting) cboAmwinsQuotingOpting.Text = "Never";
			}
		}

		private void btnAmwinsSave_Click(object sender, EventArgs e)
		{
			// Only the combo text is serialized. Nothing else read at load is written back.
			var p = new AmwinsDefaults()
			{
				AmwinsQuotingOpting = cboAmwinsQuotingOpting.Text,
			};
			var jsonString = JsonConvert.SerializeObject(p);
			try
			{
				// A fresh record is built rather than editing ag, so ag stays as loaded. AlwaysUse
				// and Notes get the same fixed values on every save.
				var t = new AgencyGlobals()
				{
					Id = ag.Id,
					Name = @"Amwins",
					Value = jsonString,
					AlwaysUse = true,
					ModifiedBy = QRGlobals.User.EmailAddress,
					Notes = @"",
				};
				QRFrontDoorClient.UpdateAgencyGlobals(t);
				MessageBox.Show(@"Amwins Options Saved", @"Options Updated");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, @"Error Saving Default Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// InitializeComponent never assigns components, so the null check keeps Dispose from
		/// failing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The empty first combo item lets a blank choice be saved. The label text comes from the
		/// form's resource file.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAmwinsDefaults));
            this.btnAmwinsSave = new System.Windows.Forms.Button();
            this.lblAmwinsQuotingOpting = new System.Windows.Forms.Label();
            this.cboAmwinsQuotingOpting = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnAmwinsSave
            // 
            this.btnAmwinsSave.Font = new System.Drawing.Font("Calibri", 12F);
            this.btnAmwinsSave.Location = new System.Drawing.Point(366, 354);
            this.btnAmwinsSave.Name = "btnAmwinsSave";
            this.btnAmwinsSave.Size = new System.Drawing.Size(75, 30);
            this.btnAmwinsSave.TabIndex = 1;
            this.btnAmwinsSave.Text = "Save";
            this.btnAmwinsSave.UseVisualStyleBackColor = true;
            this.btnAmwinsSave.Click += new System.EventHandler(this.btnAmwinsSave_Click);
            // 
            // lblAmwinsQuotingOpting
            // 
            this.lblAmwinsQuotingOpting.AutoSize = true;
            this.lblAmwinsQuotingOpting.Location = new System.Drawing.Point(12, 9);
            this.lblAmwinsQuotingOpting.Name = "lblAmwinsQuotingOpting";
            this.lblAmwinsQuotingOpting.Size = new System.Drawing.Size(373, 133);
            this.lblAmwinsQuotingOpting.TabIndex = 2;
            this.lblAmwinsQuotingOpting.Text = resources.GetString("lblAmwinsQuotingOpting.Text");
            // 
            // cboAmwinsQuotingOpting
            // 
            this.cboAmwinsQuotingOpting.FormattingEnabled = true;
            this.cboAmwinsQuotingOpting.Items.AddRange(new object[] {
            "",
            "Always",
            "Never"});
            this.cboAmwinsQuotingOpting.Location = new System.Drawing.Point(394, 21);
            this.cboAmwinsQuotingOpting.Name = "cboAmwinsQuotingOpting";
            this.cboAmwinsQuotingOpting.Size = new System.Drawing.Size(121, 27);
            this.cboAmwinsQuotingOpting.TabIndex = 3;
            // 
            // FormAmwinsDefaults
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(834, 391);
            this.Controls.Add(this.cboAmwinsQuotingOpting);
            this.Controls.Add(this.lblAmwinsQuotingOpting);
            this.Controls.Add(this.btnAmwinsSave);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAmwinsDefaults";
            this.Text = "FormAmwinsDefaults";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
