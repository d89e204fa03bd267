using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// The flood carriers' defaults (Mirabex, TypTap, Torrent), stored per user as carrier
    /// defaults under the names the flood sites read. Each control's Tag holds the Id of its saved
    /// default, or 0 when none is saved yet.
    /// </summary>
    public partial class FormCarrierDefaultsFlood : Form
    {
        /// <summary>
        /// Carrier ids are used only when a default for that carrier is first added; rows already
        /// saved keep the carrier they have.
        /// </summary>
        private static readonly Guid mirabexCarrierId = new Guid("a0fedfa6-33b1-11ea-b9f6-000d3a7ae61a");
        private static readonly Guid typtapCarrierId = new Guid("a0ff3095-33b1-11ea-b9f6-000d3a7ae61a");
        private static readonly Guid torrentCarrierId = new Guid("9363e73f-eee4-4af1-b256-564fa85e711b");

        private List<CarrierDefault> defaults;
        private Dictionary<Control, Tuple<string, Guid>> defaultFields;

        public FormCarrierDefaultsFlood()
        {
            InitializeComponent();
            // Maps each control to its default name and carrier. The names must match the names
            // the flood sites read, and each control needs its own name, since lookups go by name
            // alone.
            defaultFields = new Dictionary<Control, Tuple<string, Guid>>()
            {
                { cboMirabexZoneDeliveryMethod, new Tuple<string, Guid>("MirabexZoneDeliveryMethod", mirabexCarrierId) },
                { cboMirabexConstructionDateBasedOn, new Tuple<string, Guid>("MirabexConstructionDateBasedOn", mirabexCarrierId) },
                { chkMirabexFloodChoiceFloodAgent, new Tuple<string, Guid>("MirabexFloodChoiceFloodAgent", mirabexCarrierId) },
                { txtTypTapFloodAgent, new Tuple<string, Guid>("TypTapFloodAgent", typtapCarrierId) },
                { chkOptionsTypTapFloodAgent, new Tuple<string, Guid>("OptionsTypTapFloodAgent", typtapCarrierId) },
                { cboTorrentAreAppliancesAboveFirstFloor, new Tuple<string, Guid>("TorrentAreAppliancesAboveFirstFloor", torrentCarrierId) },
                { cboTorrentDoYouWantPrivateFloodQuote, new Tuple<string, Guid>("TorrentDoYouWantPrivateFloodQuote", torrentCarrierId) },
                { cboTorrentPolicyHolderANonProfit, new Tuple<string, Guid>("TorrentPolicyHolderANonProfit", torrentCarrierId) },
                { cboTorrentPolicyHolderSmallBusinessOver100Employees, new Tuple<string, Guid>("TorrentPolicyHolderSmallBusinessOver100Employees", torrentCarrierId) },
                { cboTorrentBuildingContainMachinery, new Tuple<string, Guid>("TorrentBuildingContainMachinery", torrentCarrierId) },
                { cboTorrentMachineryAboveFirstFloor, new Tuple<string, Guid>("TorrentMachineryAboveFirstFloor", torrentCarrierId) },
                { cboTorrentWhoItsBilledTo, new Tuple<string, Guid>("TorrentWhoItsBilledTo", torrentCarrierId) },
            };
        }

        private void FormCarrierDefaultsFlood_Load(object sender, EventArgs e)
        {
            this.AddMouseWheelHandle<ComboBox>();
            LoadDefaults();
        }

        private void LoadDefaults()
        {
            // This also runs after every save. The list keeps every default returned for the user,
            // so rows not shown on this form go back unchanged on save.
            defaults = QRFrontDoorClient.GetAllCarrierDefaults(QRGlobals.User.AgencyUser_Id.ToString());
            foreach (var field in defaultFields)
            {
                CarrierDefault cd = defaults.FirstOrDefault(x => x.DefaultName == field.Value.Item1);
                // Set before the null check so a control with no saved default gets 0, which tells
                // SaveDefaults to add a row rather than update one.
                field.Key.Tag = cd?.Id ?? 0;
                if (cd == null) continue;
                if (field.Key is CheckBox)
                {
                    // A value that does not parse as a boolean, such as the empty string saved for
                    // an unchecked box, leaves the box unchecked.
                    bool.TryParse(cd.DefaultValue, out bool result);
                    ((CheckBox)field.Key).Checked = result;
                }
                else
                    field.Key.Text = cd.DefaultValue;
            }
        }

        /// <summary>
        /// A saved default is overwritten (an unchecked box stores an empty string); a new one is
        /// added only for a non-blank value.
        /// </summary>
        private void SaveDefaults()
        {
            foreach (var field in defaultFields)
            {
                // An unchecked box stores an empty string, not "False", so a box never saved and
                // left unchecked adds no row.
                string value = field.Key is CheckBox ? (((CheckBox)field.Key).Checked ? bool.TrueString : string.Empty) : field.Key.Text;
                // A Tag above 0 means the row is in defaults. Its value is overwritten even when
                // blank, so clearing a field keeps the row with an empty value.
                if (Convert.ToInt32(field.Key.Tag) > 0)
                    defaults.First(x => x.Id == Convert.ToInt32(field.Key.Tag)).DefaultValue = value;
                else if (!string.IsNullOrWhiteSpace(value))
                    defaults.Add(new CarrierDefault
                    {
                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                        DefaultValue = value,
                        DefaultName = field.Value.Item1,
                        Carrier_Id = field.Value.Item2
                    });
            }
            // Sends the whole list, new rows and untouched rows included.
            QRFrontDoorClient.SaveCarrierDefaults(defaults);
            // Fresh Ids for the rows just added, so the next save updates them.
            LoadDefaults();
        }

        private void btnSaveDefaults_Click(object sender, EventArgs e)
        {
            SaveDefaults();
            MessageBox.Show(this, "Defaults Saved", "Defaults Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
