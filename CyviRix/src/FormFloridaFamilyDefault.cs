/*
 * Loads and saves the "FloridaFamily" agency-global setting, a JSON object holding one flag,
 * through QRFrontDoorClient. The constructor fetches the record and ticks the checkbox from it.
 * The Save click builds new JSON from the checkbox and sends it back under the Id kept in ag.
 */
using Newtonsoft.Json;
using CyviRix.EllaNia;
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormFloridaFamilyDefault : Form
    {
        AgencyGlobals ag;

        public FormFloridaFamilyDefault()
        {
            InitializeComponent();
            
            // A null result is replaced by an empty AgencyGlobals, whose null Value leaves the
            // checkbox unchecked.
            ag = QRFrontDoorClient.GetAgencyGlobals("FloridaFamily", "") ?? new AgencyGlobals();
            FloridaFamilyDefaults ffd = new FloridaFamilyDefaults();
            if (ag.Value != null)
            {
                ffd = JsonConvert.DeserializeObject<FloridaFamilyDefaults>(ag.Value);
                chkFloridaFamilyUseAPI.Checked = ffd.UseAPI;
            }
        }

        private void btnFloridaFamilySave_Click(object sender, EventArgs e)
        {
            FloridaFamilyDefaults ffd = new FloridaFamilyDefaults
            {
                UseAPI = chkFloridaFamilyUseAPI.Checked
            };
            var json = JsonConvert.SerializeObject(ffd);

            try
            {
                // Reusing ag.Id points the update at the record loaded in the constructor.
                AgencyGlobals agencyGlobals = new AgencyGlobals
                {
                    Id = ag.Id,
                    Name = "FloridaFamily",
                    Value = json,
                    AlwaysUse = true,
                    ModifiedBy = QRGlobals.User.EmailAddress,
                    Notes = ""
                };
                QRFrontDoorClient.UpdateAgencyGlobals(agencyGlobals);
                // Shown only when UpdateAgencyGlobals returns without throwing.
                MessageBox.Show("Florida Family Options Saved", "Options Updated");
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Error Saving Default Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }           
        }

        /// <summary>
        /// Case-insensitive: "TRUE" gives true, while null or "yes" gives false.
        /// </summary>
        private bool ConvertStringToBool(string Submitted)
        {
            if (Submitted == null)
                return false;

            if (Submitted.ToLower() == "true")
                return true;
            return false;
        }

        /// <summary>
        /// Shape of the stored Value; for example, a ticked box saves {"UseAPI":true}.
        /// </summary>
        internal class FloridaFamilyDefaults
        {
            //Add defaults you would like to use to this class
            public bool UseAPI { get; set; }
        }
    }
}
