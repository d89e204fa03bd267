/*
 * Shows a borderless settings form with one checkbox and a Save button. The constructor loads the
 * "Cabrillo" agency globals record into ag. Save serializes the checkbox state to JSON and writes
 * it back under ag's Id. Because saving reuses ag.Id, the load in the constructor must happen
 * before any save.
 */
using Newtonsoft.Json;
using CyviRix.EllaNia;
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormCabrilloDefaults : Form
    {
        /// <summary>
        /// Loaded once, when the form is built, and only its Id is read afterwards. A change made
        /// elsewhere after the form opens is not re-read.
        /// </summary>
        private AgencyGlobals ag;
        private Button btnSaveCabrillo;
        /// <summary>
        /// Disabled in the designer and never set in code here, so each save stores its unchecked
        /// state.
        /// </summary>
        private CheckBox chkCabrilloSurplusFLHO3;
        private System.ComponentModel.IContainer components = null;
        private Label lblCabrilloHdr;
        public FormCabrilloDefaults()
        {
            InitializeComponent();
            ag = QRFrontDoorClient.GetAgencyGlobals("Cabrillo", "");
        }

        /// <summary>
        /// Anything other than a case-insensitive "true", including null, reads as false.
        /// </summary>
        private bool ConvertStringToBool(string Submitted)
        {
            if (Submitted == null) return false;
            else if (Submitted.ToLower() == "true") return true;
            else return false;
        }

        private void BtnSaveCabrillo_Click(object sender, EventArgs e)
        {
            // Stored as text: bool.ToString gives "True" or "False", never lowercase.
            var cd = new CabrilloDefaults
            {
                SurplusHO3 = chkCabrilloSurplusFLHO3.Checked.ToString()
            };

            // Default serializer settings keep the property name as SurplusHO3.
            string jsonValue = JsonConvert.SerializeObject(cd);

            try
            {
                // Keeps ag's Id; Value holds the JSON, e.g. {"SurplusHO3":"False"}.
                AgencyGlobals ang = new AgencyGlobals
                {
                    Id = ag.Id,
                    Name = "Cabrillo",
                    Value = jsonValue,
                    AlwaysUse = true,
                    ModifiedBy = QRGlobals.User.EmailAddress,
                    Notes = ""
                };
                // The success message follows the update, so it appears only when this call
                // returns without throwing.
                QRFrontDoorClient.UpdateAgencyGlobals(ang);
                MessageBox.Show("Cabrillo Options Saved", "Options Updated");
            }
            catch (Exception ex)
            {
                // Failure is only reported; the form stays open and nothing is retried.
                MessageBox.Show(ex.Message, "Error Saving Default Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer-created components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the three controls and wires Save's Click to BtnSaveCabrillo_Click,
        /// with layout suspended until all are added.
        /// </summary>
        private void InitializeComponent()
        {
            btnSaveCabrillo = new Button();
            chkCabrilloSurplusFLHO3 = new CheckBox();
            lblCabrilloHdr = new Label();
            SuspendLayout();
            // 
            // btnSaveCabrillo
            // 
            btnSaveCabrillo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            btnSaveCabrillo.Location = new System.Drawing.Point(554, 237);
            btnSaveCabrillo.Name = "btnSaveCabrillo";
            btnSaveCabrillo.Size = new System.Drawing.Size(75, 34);
            btnSaveCabrillo.TabIndex = 26;
            btnSaveCabrillo.Text = "Save";
            btnSaveCabrillo.UseVisualStyleBackColor = true;
            btnSaveCabrillo.Click += new EventHandler(BtnSaveCabrillo_Click);
            // 
            // chkCabrilloSurplusFLHO3
            // 
            chkCabrilloSurplusFLHO3.AutoSize = true;
            chkCabrilloSurplusFLHO3.Enabled = false;
            chkCabrilloSurplusFLHO3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chkCabrilloSurplusFLHO3.Location = new System.Drawing.Point(242, 138);
            chkCabrilloSurplusFLHO3.Name = "chkCabrilloSurplusFLHO3";
            chkCabrilloSurplusFLHO3.Size = new System.Drawing.Size(119, 24);
            chkCabrilloSurplusFLHO3.TabIndex = 35;
            chkCabrilloSurplusFLHO3.Text = "Surplus HO3";
            chkCabrilloSurplusFLHO3.UseVisualStyleBackColor = true;
            // 
            // lblCabrilloHdr
            // 
            lblCabrilloHdr.AutoSize = true;
            lblCabrilloHdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            lblCabrilloHdr.Location = new System.Drawing.Point(38, 53);
            lblCabrilloHdr.Name = "lblCabrilloHdr";
            lblCabrilloHdr.Size = new System.Drawing.Size(699, 20);
            lblCabrilloHdr.TabIndex = 36;
            lblCabrilloHdr.Text = "Cabrillo is no longer writing Surplus. The option will be disabled until they start writing surplus again.";
            // 
            // FormCabrilloDefaults
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new System.Drawing.Size(850, 430);
            Controls.Add(lblCabrilloHdr);
            Controls.Add(chkCabrilloSurplusFLHO3);
            Controls.Add(btnSaveCabrillo);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormCabrilloDefaults";
            Text = "FormCabrilloDefaults";
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Shape of the JSON kept in the record's Value. The flag is a string, not a bool.
        /// </summary>
        internal class CabrilloDefaults
        {
            public string SurplusHO3 { get; set; }
        }
    }
}
