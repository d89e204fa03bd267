/*
 * Embeds a carrier's defaults form in a panel, chosen from a fixed carrier list in a combo box,
 * and writes carrier defaults back as agency globals. Each selection change fetches that carrier's
 * agency globals, records their Id in agId and embeds the matching form. SaveAgencyGlobal later
 * uses that agId, so a save belongs to the most recent successful lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormAgencyDefaults : Form
    {
        private FormBelmeRo mainForm;
        private AgencyGlobals ag;
        private string carrier;
        public int agId { get; private set; }
        /// <summary>
        /// The leading blank entry lets the combo sit with no carrier chosen; it reaches the
        /// default case in GetPanel and shows the prompt label.
        /// </summary>
        internal List<string> carriersWithDefaultsList = new List<string>
        {
            "",
            "American Integrity",
            "Amwins",
            "Cabrillo",
            "Miverel Personal Lines",
            "GeoVera"
        };

        public FormAgencyDefaults(FormBelmeRo MainForm = null, string Carrier = "")
        {
            InitializeComponent();

            mainForm = MainForm;
            carrier = Carrier;
        }

        private void FormAgencyDefaults_Load(object sender, EventArgs e)
        {
            cboCarrierSelection.DataSource = carriersWithDefaultsList;

            // Setting Text to a listed carrier selects that item, which runs the selection handler
            // and loads that carrier's form.
            if (!string.IsNullOrEmpty(carrier))
                cboCarrierSelection.Text = carrier;
        }

        private void cboCarrierSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clear also removes lblNoCarrierSelected, which is why the else branch adds it back.
            pnlSelectedCarrier.Controls.Clear();

            Form f = GetPanel(cboCarrierSelection.Text);

            if (f != null)
            {
                // A Form has to stop being top-level before it can be added as a child control of
                // the panel.
                f.TopLevel = false;
                pnlSelectedCarrier.Controls.Add(f);
                f.Dock = DockStyle.Fill;
                f.Show();
            }
            else
            {
                pnlSelectedCarrier.Controls.Add(lblNoCarrierSelected);
                lblNoCarrierSelected.Visible = true;
            }
        }

        private Form GetPanel(string Carrier)
        {
            ag = QRFrontDoorClient.GetAgencyGlobals(Carrier, "");

            // When the lookup returns null, agId keeps its earlier value.
            if (ag != null)
            {
                agId = ag.Id;
                switch (Carrier)
                {
                    case "American Integrity":
                        return new FormAmericanIntegrityDefaults();
                    case "Amwins":
                        return new FormAmwinsDefaults();
                    case "Cabrillo":
                        return new FormCabrilloDefaults();
                    case "Miverel Personal Lines":
                        return new FormMiverelPersonalLinesDefaults();
                    case "GeoVera":
                        return new FormGeoVeraDefaults();
                    default:
                        return null;
                }
            }
            else
                return null;
        }

        public void SaveAgencyGlobal(string Carrier, string JString)
        {
            try
            {
                // Id comes from the last successful GetPanel lookup, so the update targets the
                // record loaded when a carrier was last selected.
                AgencyGlobals a = new AgencyGlobals
                {
                    Id = agId,
                    Name = Carrier,
                    Value = JString,
                    AlwaysUse = true,
                    ModifiedBy = QRGlobals.User.EmailAddress,
                    Notes = ""
                };

                QRFrontDoorClient.UpdateAgencyGlobals(a);

                MessageBox.Show($"{Carrier} Options Saved", "Options Updated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Saving Default Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Moving the selection back to the blank entry runs the handler again, which swaps the
            // embedded form for the prompt label.
            cboCarrierSelection.Text = "";
        }
    }
}
