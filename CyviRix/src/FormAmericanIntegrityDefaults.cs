/*
 * Loads and saves a username and password pair stored as a JSON agency setting named
 * "AmericanIntegrity". The constructor fetches the setting, deserializes it and fills the two text
 * boxes, decrypting the password. The Save click reverses this: it encrypts the password,
 * serializes both fields and sends them back with the Id read at construction.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormAmericanIntegrityDefaults : Form
    {
        AgencyGlobals ag;

        public FormAmericanIntegrityDefaults()
        {
            InitializeComponent();
            // Falls back to an empty AgencyGlobals when the lookup yields null, so ag is never
            // null for the Save handler.
            ag = QRFrontDoor.QRFrontDoorClient.GetAgencyGlobals("AmericanIntegrity", "") ?? new AgencyGlobals();
            AmericanIntegrityDefaults ageri = new AmericanIntegrityDefaults();
            // With no stored value, the text boxes stay empty.
            if (ag.Value != null)
            {
                ageri = JsonConvert.DeserializeObject<AmericanIntegrityDefaults>(ag.Value);
                txtAmericanIntegrityUsername.Text = ageri.AmericanIntegrityUsername;
                txtAmericanIntegrityPassword.Text = Encryption.DecryptIt(ageri.AmericanIntegrityPassword);
            }
        }

        /// <summary>
        /// JSON shape stored in the setting's Value; the password property holds the encrypted
        /// form.
        /// </summary>
        internal class AmericanIntegrityDefaults
        {
            public string AmericanIntegrityUsername { get; set; }
            public string AmericanIntegrityPassword { get; set; }
        }

        private void btnAmericanIntegritySave_Click(object sender, EventArgs e)
        {
            AmericanIntegrityDefaults ageri = new AmericanIntegrityDefaults()
            {
                AmericanIntegrityUsername = txtAmericanIntegrityUsername.Text,
                AmericanIntegrityPassword = Encryption.EncryptIt(txtAmericanIntegrityPassword.Text)
            };
            string value = JsonConvert.SerializeObject(ageri);

            try
            {
                AgencyGlobals agencyGlobals = new AgencyGlobals()
                {
                    Id = ag.Id,
                    Name = "AmericanIntegrity",
                    Value = value,
                    AlwaysUse = true,
                    ModifiedBy = QRGlobals.User.EmailAddress,
                    Notes = ""
                };
                // Errors thrown here are shown in a message box rather than rethrown.
                QRFrontDoor.QRFrontDoorClient.UpdateAgencyGlobals(agencyGlobals);
                MessageBox.Show("American Integrity Options Saved", "Options Updated");
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Error Saving Default Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
