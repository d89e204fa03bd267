/*
 * Lets the current agency user view and change their default Flood coverage choices and send them
 * back through QRFrontDoorClient. The constructor fills the four combo boxes with option lists,
 * maps each combo's Name to a form section and a field name, fetches the user's stored defaults,
 * and puts each matching default's Id in the combo's Tag, or 0 when there is none. A recursive
 * walk then shows each tagged default. On save, each combo either overwrites its entry by Id or,
 * if untagged and not blank, appends a new entry; the whole list is then sent, fetched again and
 * copied into QRGlobals.AgencyUserDefaults.
 */
using CyviRix.Properties;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormDefaultsFlood : Form
    {
        #region Private Variables 
        /// <summary>
        /// Keyed by the controls' designer Name strings, so renaming a combo in the designer makes
        /// the lookups in GetSectionForDefault throw.
        /// </summary>
        private Dictionary<string, QRFormSection> defaultSections;
        /// <summary>
        /// These values must equal the literal names matched in SetPreviousDefaultsTagId, or a
        /// saved default would never be found again on the next open.
        /// </summary>
        private Dictionary<string, string> defaultFieldNames;
        /// <summary>
        /// The fetched defaults, kept for the life of the form; each combo's Tag holds an Id into
        /// this list, and saving edits it in place.
        /// </summary>
        private List<AgencyUserDefault> defaults;
        #endregion


        private GroupBox gbxFloodCoverages;
        private ComboBox cboWaitingPeriod;
        private Label lblWaitingPeriod;
        private ComboBox cboPolicyType;
        private Label lblPolicyType;
        private ComboBox cboFloodDeductible;
        private Label lblFloodDeductible;
        private ComboBox cboPriorFloodLoss;
        private Label lblPriorFloodLose;
        private Button btnCancel;
        private Button btnSave;



        #region Constructors
        public FormDefaultsFlood()
        {
            InitializeComponent();
            // Option lists must be bound before LoadDefaultFromTagId assigns Text, so the stored
            // value can meet an existing option.
            SetDataSources();
            
            SetDictionaries();

            // Must run before loading, because LoadDefault reads the Tags set here.
            SetPreviousDefaultsTagId();

            LoadDefaultFromTagId(this);

            this.AddMouseWheelHandle<ComboBox>();
        }
        #endregion

        #region Private Methods

        private void SetDataSources()
        {
            // Each combo gets its own option list from Flood; the stored default is later applied
            // as display text over it.
            this.cboPolicyType.DataSource = Flood.GetPolicyTypeOptions();
            this.cboWaitingPeriod.DataSource = Flood.GetWaitingPeriodOptions();
            this.cboPriorFloodLoss.DataSource = Flood.GetPriorFloodLossOptions();
            this.cboFloodDeductible.DataSource = Flood.GetFloodDeductibleOptions();
        }

        private void SetDictionaries()
        {
            // All four combos belong to the FloodCoverages section.
            this.defaultSections = new Dictionary<string, QRFormSection>()
            {
                {this.cboPolicyType.Name, QRFormSection.FloodCoverages},
                {this.cboWaitingPeriod.Name, QRFormSection.FloodCoverages},
                {this.cboPriorFloodLoss.Name, QRFormSection.FloodCoverages },
                {this.cboFloodDeductible.Name, QRFormSection.FloodCoverages }
            };

            defaultFieldNames = new Dictionary<string, string>()
            {
                {this.cboPolicyType.Name, "PolicyType"},
                {this.cboWaitingPeriod.Name, "WaitingPeriod" },
                {this.cboPriorFloodLoss.Name, "PriorFloodLoss" },
                {this.cboFloodDeductible.Name, "FloodDeductible" }
            };
        }


        private void SetPreviousDefaultsTagId()
        {
            this.defaults = QRFrontDoorClient.GetAgencyUserDefaults(QRGlobals.User.AgencyUser_Id.ToString());

            // If no entry has this field name, ?. gives null and ?? turns it into 0; for example,
            // with no "PolicyType" entry the Tag is 0, so loading skips the combo and saving
            // appends a new entry.
            this.cboPolicyType.Tag = this.defaults.FirstOrDefault(x => x.Field.Name == "PolicyType")?.Id ?? 0;
            this.cboWaitingPeriod.Tag = this.defaults.FirstOrDefault(x => x.Field.Name == "WaitingPeriod")?.Id ?? 0;
            this.cboPriorFloodLoss.Tag = this.defaults.FirstOrDefault(x => x.Field.Name == "PriorFloodLoss")?.Id ?? 0;
            this.cboFloodDeductible.Tag = this.defaults.FirstOrDefault(x => x.Field.Name == "FloodDeductible")?.Id ?? 0;
        }

        /// <summary>
        /// Only descends into controls that are not a TextBox, ComboBox or CheckBox; the group box
        /// is reached this way, while buttons and labels have no children and are passed over.
        /// </summary>
        private void LoadDefaultFromTagId(Control control)
        {

            if (control is TextBox)
            {
                this.LoadDefault(control as TextBox);
            }
            else if (control is ComboBox)
            {
                this.LoadDefault(control as ComboBox);
            }
            else if (control is CheckBox)
            {
                this.LoadDefault(control as CheckBox);
            }
            else if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    LoadDefaultFromTagId(c);
                }
            }
        }

        private void LoadDefault(TextBox textBox)
        {
            // Convert.ToInt32 gives 0 for a null Tag, so controls that never got a Tag are left as
            // they are.
            if (Convert.ToInt32(textBox.Tag) > 0)
                textBox.Text = this.defaults.First(x => x.Id == Convert.ToInt32(textBox.Tag)).DefaultValue;
        }

        private void LoadDefault(ComboBox comboBox)
        {
            if (Convert.ToInt32(comboBox.Tag) > 0)
            {
                var cnt = this.defaults.First(x => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue;
                // The stored value is applied as the combo's Text, so it is compared as a
                // displayed string, not as an index.
                comboBox.Text = this.defaults.First(x => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue;
            }
        }

        private void LoadDefault(CheckBox checkBox)
        {
            // The stored text is parsed as a boolean such as "True".
            if (Convert.ToInt32(checkBox.Tag) > 0)
                checkBox.Checked = Convert.ToBoolean(this.defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue);
        }

        /// <summary>
        /// Mirrors LoadDefaultFromTagId's walk, sending each editable control to the matching
        /// UpdateDefaultList overload.
        /// </summary>
        private void UpdateDefaultListsFromTagId(Control control)
        {
            if (control is TextBox)
            {
                this.UpdateDefaultList(control as TextBox);
            }
            else if (control is ComboBox)
            {
                this.UpdateDefaultList(control as ComboBox);
            }
            else if (control is CheckBox)
            {
                this.UpdateDefaultList(control as CheckBox);
            }
            else if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    UpdateDefaultListsFromTagId(c);
                }
            }
        }

        private void UpdateDefaultList(TextBox textBox)
        {
            // A tagged control always overwrites its entry, even with blank text; an untagged one
            // adds an entry only when it holds text.
            if (Convert.ToInt32(textBox.Tag) > 0)
            {
                this.defaults.First(x => x.Id == Convert.ToInt32(textBox.Tag)).DefaultValue = textBox.Text;
            }
            else if (string.IsNullOrWhiteSpace(textBox.Text) == false)
            {
                this.defaults.Add(new AgencyUserDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = textBox.Text,
                    LineOfBusiness = LineOfBusiness.Flood,
                    Field = new QRFormField
                    {
                        Section = this.GetSectionForDefault(textBox),
                        LineOfBusiness = LineOfBusiness.Flood,
                        Name = this.GetFieldNameForDefault(textBox)
                    }
                });
            }
        }

        private void UpdateDefaultList(ComboBox comboBox)
        {
            if (Convert.ToInt32(comboBox.Tag) > 0)
            {
                this.defaults.First(x => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue = comboBox.Text;
            }
            else if (string.IsNullOrWhiteSpace(comboBox.Text) == false)
            {
                this.defaults.Add(new AgencyUserDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = comboBox.Text,
                    LineOfBusiness = LineOfBusiness.Flood,
                    Field = new QRFormField
                    {
                        Section = this.GetSectionForDefault(comboBox),
                        LineOfBusiness = LineOfBusiness.Flood,
                        Name = this.GetFieldNameForDefault(comboBox)
                    }
                });
            }
        }

        private void UpdateDefaultList(CheckBox checkBox)
        {
            // An unchecked box with an existing entry stores an empty string rather than "False";
            // an untagged box creates an entry only when checked.
            if (Convert.ToInt32(checkBox.Tag) > 0)
            {
                if (checkBox.Checked)
                    this.defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue = checkBox.Checked.ToString();
                else
                    this.defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue = string.Empty;
            }
            else if (checkBox.Checked)
            {
                this.defaults.Add(new AgencyUserDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = checkBox.Checked.ToString(),
                    LineOfBusiness = LineOfBusiness.Flood,
                    Field = new QRFormField
                    {
                        Section = this.GetSectionForDefault(checkBox),
                        LineOfBusiness = LineOfBusiness.Flood,
                        Name = this.GetFieldNameForDefault(checkBox)
                    }
                });
            }
        }

        private String GetFieldNameForDefault(Control control)
        {
            // The dictionary indexer throws for any control not listed in SetDictionaries, so only
            // the four combos can produce new entries.
            return defaultFieldNames[control.Name];
        }

        private QRFormSection GetSectionForDefault(Control control)
        {
            return defaultSections[control.Name];
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without saving leaves the server and QRGlobals unchanged, since the edits
            // exist only after UpdateDefaultList runs.
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Defaults are saved before the form closes.
            this.SaveDefaults();
            Close();
        }

        private void SaveDefaults()
        {
            // Only the in-memory updates are guarded; if one throws, the error is logged and the
            // list is still sent with whatever updates finished before it.
            try
            {
                this.UpdateDefaultList(this.cboPolicyType);
                this.UpdateDefaultList(this.cboWaitingPeriod);
                this.UpdateDefaultList(this.cboPriorFloodLoss);
                this.UpdateDefaultList(this.cboFloodDeductible);
            }
            catch(Exception ex)
            {
                Logging.writeLog("Error saving Flood Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Flood_Defaults");
            }

            QRFrontDoorClient.SaveAgencyUserDefaults(this.defaults);
            // Fetched again so the form and the global copy match what the server now holds.
            this.defaults = QRFrontDoorClient.GetAgencyUserDefaults(QRGlobals.User.AgencyUser_Id.ToString());
            // A new list is made for the global copy, so adding to or removing from this.defaults
            // leaves it alone, though both lists share the same entry objects.
            QRGlobals.AgencyUserDefaults = new List<AgencyUserDefault>(this.defaults);
        }

        #endregion
    }
}
