/*
 * Shows one checkbox backed by a JSON-stored agency setting and writes it back on Save. The
 * constructor fetches the record by name and keeps it in ag. When the record has a Value, the
 * constructor deserializes it and sets the checkbox. The click handler serializes the checkbox
 * state into a new record with the same Id and sends it as an update. A failed update shows the
 * exception message instead of propagating.
 */
using System;
using System.Windows.Forms;
using CyviRix.EllaNia;
using Newtonsoft.Json;

namespace CyviRix
{
	public class FormMiverelPersonalLinesDefaults : Form
	{
		/// <summary>
		/// Serialized as the stored JSON, e.g. {"HideIfNotAppointed":true}, so the field name is
		/// the JSON key.
		/// </summary>
		internal class MiverelPersonalLinesDefaults
		{
			public bool HideIfNotAppointed;
		}

		/// <summary>
		/// Never null after the constructor thanks to the ?? fallback, so the save can read ag.Id.
		/// </summary>
		private AgencyGlobals ag;

		private System.ComponentModel.IContainer components;
		private CheckBox chkMiverelPersonalLinesNotAppointedHide;
		private Button btnMiverelPersonalLinesDefaultsSave;

		public FormMiverelPersonalLinesDefaults()
		{
			InitializeComponent();

			ag = QRFrontDoorClient.GetAgencyGlobals("Miverel Personal Lines", "") ?? new AgencyGlobals();
			var o = new MiverelPersonalLinesDefaults();
			// With no stored value the box keeps its designer state, unchecked.
			if (ag?.Value != null)
			{
				o = JsonConvert.DeserializeObject<MiverelPersonalLinesDefaults>(ag.Value);
				chkMiverelPersonalLinesNotAppointedHide.Checked = o.HideIfNotAppointed;
			}
		}

		/// <summary>
		/// A checked box saves true and an unchecked one saves false. Nothing else from the loaded
		/// JSON is carried over.
		/// </summary>
		private void btnMiverelPersonalLinesDefaultsSave_Click(object sender, EventArgs e)
		{
			MiverelPersonalLinesDefaults p = new MiverelPersonalLinesDefaults()
			{
				HideIfNotAppointed = chkMiverelPersonalLinesNotAppointedHide.Checked
			};
			var jsonString = JsonConvert.SerializeObject(p);
			try
			{
				// Reuses the Id fetched in the constructor, and Name must match the lookup name
				// there, so the save updates that same record.
				var t = new AgencyGlobals()
				{
					Id = ag.Id,
					Name = "Miverel Personal Lines",
					Value = jsonString,
					AlwaysUse = true,
					ModifiedBy = QRGlobals.User.EmailAddress,
					Notes = "",
				};
				QRFrontDoorClient.UpdateAgencyGlobals(t);
				MessageBox.Show("Miverel Personal Lines Options Saved", "Options Updated");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error Saving Default Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The components field is never assigned in InitializeComponent, so the null check keeps
		/// this from throwing.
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
		/// RightToLeft.Yes puts the checkbox's box to the right of its caption. The Save button is
		/// the only control wired to a handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkMiverelPersonalLinesNotAppointedHide = new System.Windows.Forms.CheckBox();
			this.btnMiverelPersonalLinesDefaultsSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkMiverelPersonalLinesNotAppointedHide
			// 
			this.chkMiverelPersonalLinesNotAppointedHide.AutoSize = true;
			this.chkMiverelPersonalLinesNotAppointedHide.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.chkMiverelPersonalLinesNotAppointedHide.Location = new System.Drawing.Point(12, 24);
			this.chkMiverelPersonalLinesNotAppointedHide.Name = "chkMiverelPersonalLinesNotAppointedHide";
			this.chkMiverelPersonalLinesNotAppointedHide.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkMiverelPersonalLinesNotAppointedHide.Size = new System.Drawing.Size(358, 24);
			this.chkMiverelPersonalLinesNotAppointedHide.TabIndex = 0;
			this.chkMiverelPersonalLinesNotAppointedHide.Text = "?Hide Miverel Personal Lines if not appointed";
			this.chkMiverelPersonalLinesNotAppointedHide.UseVisualStyleBackColor = true;
			// 
			// btnMiverelPersonalLinesDefaultsSave
			// 
			this.btnMiverelPersonalLinesDefaultsSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.btnMiverelPersonalLinesDefaultsSave.Location = new System.Drawing.Point(366, 354);
			this.btnMiverelPersonalLinesDefaultsSave.Name = "btnMiverelPersonalLinesDefaultsSave";
			this.btnMiverelPersonalLinesDefaultsSave.Size = new System.Drawing.Size(75, 30);
			this.btnMiverelPersonalLinesDefaultsSave.TabIndex = 1;
			this.btnMiverelPersonalLinesDefaultsSave.Text = "Save";
			this.btnMiverelPersonalLinesDefaultsSave.UseVisualStyleBackColor = true;
			this.btnMiverelPersonalLinesDefaultsSave.Click += new System.EventHandler(this.btnMiverelPersonalLinesDefaultsSave_Click);
			// 
			// FormMiverelPersonalLinesDefaults
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(834, 391);
			this.Controls.Add(this.btnMiverelPersonalLinesDefaultsSave);
			this.Controls.Add(this.chkMiverelPersonalLinesNotAppointedHide);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormMiverelPersonalLinesDefaults";
			this.Text = "FormCoastalInsuranceUnderwritersDefaults";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
