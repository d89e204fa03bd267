using System;
using Newtonsoft.Json;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormGeoVeraDefaults : Form
    {
        /// <summary>
        /// Holds the loaded record so its Id can be reused when saving.
        /// </summary>
        AgencyGlobals ag;

        public FormGeoVeraDefaults()
        {
            InitializeComponent();
            //Get the Agency Globals from Front Door using the name "GeoVera"
            ag = QRFrontDoorClient.GetAgencyGlobals("GeoVera", "") ?? new AgencyGlobals();

            //Create the GeoVera defaults object to hold the agency globals. 
            GeoVeraDefaults gvd = new GeoVeraDefaults();

            //If the Agency Globals value is null, there are no defaults. If there are, put them in the object.
            if (ag.Value != null)
            {
                // CoastalSelect comes back as a string because it was saved from bool.ToString(),
                // which writes "True" or "False".
                gvd = JsonConvert.DeserializeObject<GeoVeraDefaults>(ag.Value);
                // Matching ignores case, so the stored "True" checks the box; a missing or
                // unrecognized value leaves it unchecked.
                chkCoastalSelect.Checked = ConvertStringToBool(gvd.CoastalSelect);
            }
        }

        private void BtnSaveGeoVera_Click(object sender, EventArgs e)
        {
            //Take the information filled out on the form and put it in the object.
            GeoVeraDefaults gvd = new GeoVeraDefaults
            {
                CoastalSelect = chkCoastalSelect.Checked.ToString()
            };

            //Jsonify the object
            var json = JsonConvert.SerializeObject(gvd);

            //Save the defaults to Agency Globals.
            try
            {
                // Id comes from the record read at load time; Name must stay "GeoVera" to match
                // the key used when loading.
                AgencyGlobals agencyGlobals = new AgencyGlobals
                {
                    Id = ag.Id,
                    Name = "GeoVera",
                    Value = json,
                    AlwaysUse = true,
                    ModifiedBy = QRGlobals.User.EmailAddress,
                    Notes = ""
                };
                // Only an exception counts as failure, and it skips the success message.
                QRFrontDoorClient.UpdateAgencyGlobals(agencyGlobals);
                MessageBox.Show("GeoVera Options Saved", "Options Updated");
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Error Saving Default Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private bool ConvertStringToBool(string Submitted)
        {
            if (Submitted == null)
                return false;

            if (Submitted.ToLower() == "true")
                return true;
            return false;
        }

        /// <summary>
        /// Fields added here must stay compatible with JSON already saved, since older records will
        /// not contain them.
        /// </summary>
        internal class GeoVeraDefaults
        {
            //Add defaults you would like to use to this class
            public string CoastalSelect { get; set; }
        }
    }
}
