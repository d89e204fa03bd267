/*
 * Copies carrier default values between the form's controls and the `defaults` list, matching each
 * control's Tag against a default's Id. LoadDefaultFromTagId walks a control tree and fills each
 * TextBox, ComboBox or CheckBox from the default with the matching Id. The UpdateDefaultList
 * overloads go the other way: they overwrite the value of an existing default, or append a new
 * default when the Tag is not positive. New entries take their name and carrier Id from the
 * defaultFieldNames and defaultCarrierIds dictionaries, looked up by control name.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
	public partial class FormCarrierDefaults : Form
	{
        /// <summary>
        /// Children are visited only for controls that are not one of the three handled types, so
        /// the walk stops at each TextBox, ComboBox or CheckBox.
        /// </summary>
        private void LoadDefaultFromTagId(Control control)
        {
            Logging.writeLog(string.Format("Loading Default From TagId: {0} and Name:{1}", control.Tag, control.Name), "BelmeRo_Carrier_Defaults_Property");
            TextBox textBox = control as TextBox;
            if (textBox != null)
            {
                LoadDefault(textBox);
                return;
            }
            ComboBox comboBox = control as ComboBox;
            if (comboBox != null)
            {
                LoadDefault(comboBox);
                return;
            }
            CheckBox checkBox = control as CheckBox;
            if (checkBox != null)
            {
                LoadDefault(checkBox);
                return;
            }
            if (!control.HasChildren)
            {
                return;
            }
            
            // Depth-first recursion reaches controls nested in panels or group boxes at any depth.
            foreach (Control control2 in control.Controls)
            {
                LoadDefaultFromTagId(control2);
            }
        }

        private void LoadDefault(TextBox textBox)
        {
            // A Tag of 0 or less, or a null Tag (Convert.ToInt32 gives 0), means no stored
            // default, so the control is left unchanged. A non-numeric string Tag throws
            // FormatException.
            if (Convert.ToInt32(textBox.Tag) > 0)
            {
                // First throws InvalidOperationException if no default has this Id.
                textBox.Text = defaults.First((QRFrontDoor.CarrierDefault x) => x.Id == Convert.ToInt32(textBox.Tag)).DefaultValue;
            }
        }

        private void LoadDefault(ComboBox comboBox)
        {
            if (Convert.ToInt32(comboBox.Tag) > 0)
            {
                comboBox.Text = defaults.First((QRFrontDoor.CarrierDefault x) => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue;
            }
        }

        private void LoadDefault(CheckBox checkBox)
        {
            if (Convert.ToInt32(checkBox.Tag) > 0)
            {
                // An empty or unparsable value leaves result false. For example, "True" checks the
                // box, while "" unchecks it.
                bool.TryParse(defaults.First((QRFrontDoor.CarrierDefault x) => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue, out bool result);
                checkBox.Checked = result;
            }
        }

        private void UpdateDefaultList(TextBox textBox)
        {
            // A positive Tag updates the matching default in place. Otherwise a new default is
            // added only for non-blank text, so empty fields create no entries.
            if (Convert.ToInt32(textBox.Tag) > 0)
            {
                defaults.First((QRFrontDoor.CarrierDefault x) => x.Id == Convert.ToInt32(textBox.Tag)).DefaultValue = textBox.Text;
            }
            else if (!string.IsNullOrWhiteSpace(textBox.Text))
            {
                defaults.Add(new QRFrontDoor.CarrierDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = textBox.Text,
                    DefaultName = GetFieldNameForDefault(textBox),
                    Carrier_Id = GetCarrierIdForDefault(textBox)
                });
            }
        }
        private void UpdateDefaultList(ComboBox comboBox)
        {
            if (Convert.ToInt32(comboBox.Tag) > 0)
            {
                defaults.First((QRFrontDoor.CarrierDefault x) => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue = comboBox.Text;
            }
            else if (!string.IsNullOrWhiteSpace(comboBox.Text))
            {
                defaults.Add(new QRFrontDoor.CarrierDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = comboBox.Text,
                    DefaultName = GetFieldNameForDefault(comboBox),
                    Carrier_Id = GetCarrierIdForDefault(comboBox)
                });
            }
        }

        private void UpdateDefaultList(CheckBox checkBox)
        {
            if (Convert.ToInt32(checkBox.Tag) > 0)
            {
                // Unchecked is stored as an empty string rather than "False". LoadDefault reads
                // that back as unchecked because the parse fails.
                if (checkBox.Checked)
                {
                    defaults.First((QRFrontDoor.CarrierDefault x) => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue = checkBox.Checked.ToString();
                }
                else
                {
                    defaults.First((QRFrontDoor.CarrierDefault x) => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue = string.Empty;
                }
            }
            else if (checkBox.Checked)
            {
                defaults.Add(new QRFrontDoor.CarrierDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = checkBox.Checked.ToString(),
                    DefaultName = GetFieldNameForDefault(checkBox),
                    Carrier_Id = GetCarrierIdForDefault(checkBox)
                });
            }
        }

        private string GetFieldNameForDefault(Control control)
        {
            // The dictionary indexer throws KeyNotFoundException if the control's name is not a
            // key. The same applies to the carrier Id lookup below.
            return defaultFieldNames[control.Name];
        }

        private Guid GetCarrierIdForDefault(Control control)
        {
            return defaultCarrierIds[control.Name];
        }
    }
}
