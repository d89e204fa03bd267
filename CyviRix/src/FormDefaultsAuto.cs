/*
 * Lets the current agency user view and edit auto-line default values for policy, driver and
 * vehicle fields, then save them through QRFrontDoorClient. On construction the form binds option
 * lists, builds two lookup tables keyed by control name, fetches the user's saved defaults, stores
 * each matching record's Id in that control's Tag (0 when there is none), and walks the control
 * tree to fill each input from its record. Saving goes the other way: each control either
 * overwrites the value of its tagged record or appends a new record built from the lookup tables.
 * The whole list is then sent back, fetched again and copied into QRGlobals. The Tag ids are the
 * shared state that ties loading and saving together.
 */
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using CyviRix;

namespace CyviRix
{
    public partial class FormDefaultsAuto : Form
    {
        /// <summary>
        /// The user's saved defaults as returned by the service. It is edited in place on save and
        /// sent back whole, so records for fields this form does not show pass through unchanged.
        /// </summary>
        private List<AgencyUserDefault> defaults;
        /// <summary>
        /// Gives the section for newly appended records, keyed by control Name. Every control
        /// passed to UpdateDefaultList without a saved record must have an entry here, or the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, QRFormSection> defaultSections;
        /// <summary>
        /// Gives the field name for newly appended records. Each value must equal the name searched
        /// for in SetPreviousDefaultsTagId. Otherwise a record saved now is not found on the next
        /// open, its control gets Tag 0, and a second record is appended on the next save.
        /// </summary>
        private Dictionary<string, string> defaultFieldNames;

        /// <summary>
        /// The call order matters. Bound option lists exist before combo Text is set, and every Tag
        /// holds an Id before LoadDefaultFromTagId reads it. That also replaces the designer's text
        /// Tag on cboDriverEducation, which Convert.ToInt32 cannot parse.
        /// </summary>
        public FormDefaultsAuto()
        {
            InitializeComponent();
            SetDataSources();
            SetDictionaries();
            SetPreviousDefaultsTagId();
            LoadDefaultFromTagId(this);
            this.AddMouseWheelHandle<ComboBox>();
        }

        #region Get and Set Defaults

        /// <summary>
        /// The tables are read only when a control has no saved record and a new AgencyUserDefault
        /// must be labelled. A control added to the form needs entries in both tables, a Tag lookup
        /// below, and a call in SaveDefaults.
        /// </summary>
        private void SetDictionaries()
        {
            #region Named Defaults
            defaultSections = new Dictionary<string, QRFormSection>
        {
            { cboAPBodilyInjury.Name, QRFormSection.AutoPolicyInformation },{ cboAPUninsuredMotorist.Name, QRFormSection.AutoPolicyInformation },{ cboAPPropertyDamage.Name, QRFormSection.AutoPolicyInformation },
            { cboAPMedicalPayments.Name, QRFormSection.AutoPolicyInformation },{ cboPIPDeductible.Name, QRFormSection.AutoPolicyInformation },{ cboWageLoss.Name, QRFormSection.AutoPolicyInformation },
            { cboAAAMember.Name, QRFormSection.AutoPolicyInformation },

            { txtAgeFirstLicense.Name, QRFormSection.DriverInformation },{ cboDriverEducation.Name, QRFormSection.DriverInformation },{ cboRatedDriver.Name, QRFormSection.DriverInformation },
            { cboDriverPoints.Name, QRFormSection.DriverInformation },{ cboDriverLicenseStatus.Name, QRFormSection.DriverInformation },{ cboDriverSusRev.Name, QRFormSection.DriverInformation },
            { cboDriverSr22Fr44.Name, QRFormSection.DriverInformation },{ chkDriverGoodStudent.Name, QRFormSection.DriverInformation },{ chkDriverTraining.Name, QRFormSection.DriverInformation },

            { cboVehicleGarageLocation.Name, QRFormSection.VehicleInformation },{ cboVehicleCollision.Name, QRFormSection.VehicleInformation },{ cboVehicleComprehensive.Name, QRFormSection.VehicleInformation },
            { cboVehicleUMPDLimit.Name, QRFormSection.VehicleInformation },{ cboVehicleUMPDDeductible.Name, QRFormSection.VehicleInformation },{ cboVehicleUse.Name, QRFormSection.VehicleInformation },
            { cboVehicleAnnualMileage.Name, QRFormSection.VehicleInformation },{ cboAntiLockBrakes.Name, QRFormSection.VehicleInformation },{ cboAntiTheft.Name, QRFormSection.VehicleInformation },
            { cboVehicleTowing.Name, QRFormSection.VehicleInformation },{ cboVehicleRental.Name, QRFormSection.VehicleInformation },{ chkVehicleRideShare.Name, QRFormSection.VehicleInformation },
            { chkVehicleOEMPartsEndorsement.Name, QRFormSection.VehicleInformation },{ chkVehicleTelematics.Name, QRFormSection.VehicleInformation },{ chkVehicleEAP.Name, QRFormSection.VehicleInformation },
        };
            defaultFieldNames = new Dictionary<string, string>
        {
            { cboAPBodilyInjury.Name, "BodilyInjury" },{ cboAPUninsuredMotorist.Name, "UninsuredMotorist" },{ cboAPPropertyDamage.Name, "PropertyDamage" },
            { cboAPMedicalPayments.Name, "MedicalPayments" },{ cboPIPDeductible.Name, "PIPDeductible" },{ cboWageLoss.Name, "WageLoss" },{ cboAAAMember.Name, "AAAMember" },

            { txtAgeFirstLicense.Name, "AgeFirstLicensed" },{ cboDriverEducation.Name, "EducationLevel" },{ cboRatedDriver.Name, "RatedDriver" },
            { cboDriverPoints.Name, "Points" },{ cboDriverLicenseStatus.Name, "LicenseStatus" },{ cboDriverSusRev.Name, "SuspendRevoked5" },
            { cboDriverSr22Fr44.Name, "SR22FR44" },{ chkDriverGoodStudent.Name, "GoodStudent" },{ chkDriverTraining.Name, "Training" },

            { cboVehicleGarageLocation.Name, "GarageLocation" },{ cboVehicleCollision.Name, "Collision" },{ cboVehicleComprehensive.Name, "Comprehensive" },
            { cboVehicleUMPDLimit.Name, "UMPDLimit" },{ cboVehicleUMPDDeductible.Name, "UMPDDed" },{ cboVehicleUse.Name, "UseType" },
            { cboVehicleAnnualMileage.Name, "AnnualMileage" },{ cboAntiLockBrakes.Name, "AntiLockBrakes" },{ cboAntiTheft.Name, "AntiTheft" },
            { cboVehicleTowing.Name, "Towing" },{ cboVehicleRental.Name, "Rental" },{ chkVehicleRideShare.Name, "RideShare" },
            { chkVehicleOEMPartsEndorsement.Name, "OEMPartsEndorsement" },{ chkVehicleTelematics.Name, "Telematics" },{ chkVehicleEAP.Name, "EAP" },
        };
            #endregion
        }

        private void SetPreviousDefaultsTagId()
        {
            // This replaces the defaults field, so later lookups and the save all work on this
            // fetched list.
            defaults = QRFrontDoorClient.GetAgencyUserDefaults(QRGlobals.User.AgencyUser_Id.ToString());

            #region Get Previous Defaults Tag IDs
            // Each lookup takes the first record whose Field.Name matches, or 0 when none does,
            // and 0 means "no saved record". For example, a record with Id 57 named "BodilyInjury"
            // gives Tag 57.
            cboAPBodilyInjury.Tag = defaults.FirstOrDefault(x => x.Field.Name == "BodilyInjury")?.Id ?? 0;
            cboAPUninsuredMotorist.Tag = defaults.FirstOrDefault(x => x.Field.Name == "UninsuredMotorist")?.Id ?? 0;
            cboAPPropertyDamage.Tag = defaults.FirstOrDefault(x => x.Field.Name == "PropertyDamage")?.Id ?? 0;
            cboAPMedicalPayments.Tag = defaults.FirstOrDefault(x => x.Field.Name == "MedicalPayments")?.Id ?? 0;
            cboPIPDeductible.Tag = defaults.FirstOrDefault(x => x.Field.Name == "PIPDeductible")?.Id ?? 0;
            cboWageLoss.Tag = defaults.FirstOrDefault(x => x.Field.Name == "WageLoss")?.Id ?? 0;
            cboAAAMember.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AAAMember")?.Id ?? 0;

            cboDriverEducation.Tag = defaults.FirstOrDefault(x => x.Field.Name == "EducationLevel")?.Id ?? 0;
            txtAgeFirstLicense.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AgeFirstLicensed")?.Id ?? 0;
            cboRatedDriver.Tag = defaults.FirstOrDefault(x => x.Field.Name == "RatedDriver")?.Id ?? 0;
            cboDriverLicenseStatus.Tag = defaults.FirstOrDefault(x => x.Field.Name == "LicenseStatus")?.Id ?? 0;
            cboDriverPoints.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Points")?.Id ?? 0;
            cboDriverSusRev.Tag = defaults.FirstOrDefault(x => x.Field.Name == "SuspendRevoked5")?.Id ?? 0;
            cboDriverSr22Fr44.Tag = defaults.FirstOrDefault(x => x.Field.Name == "SR22FR44")?.Id ?? 0;
            chkDriverGoodStudent.Tag = defaults.FirstOrDefault(x => x.Field.Name == "GoodStudent")?.Id ?? 0;
            chkDriverTraining.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Training")?.Id ?? 0;

            cboVehicleGarageLocation.Tag = defaults.FirstOrDefault(x => x.Field.Name == "GarageLocation")?.Id ?? 0;
            cboVehicleCollision.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Collision")?.Id ?? 0;
            cboVehicleComprehensive.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Comprehensive")?.Id ?? 0;
            cboVehicleUMPDLimit.Tag = defaults.FirstOrDefault(x => x.Field.Name == "UMPDLimit")?.Id ?? 0;
            cboVehicleUMPDDeductible.Tag = defaults.FirstOrDefault(x => x.Field.Name == "UMPDDed")?.Id ?? 0;
            cboVehicleUse.Tag = defaults.FirstOrDefault(x => x.Field.Name == "UseType")?.Id ?? 0;
            cboVehicleAnnualMileage.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AnnualMileage")?.Id ?? 0;
            cboAntiLockBrakes.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AntiLockBrakes")?.Id ?? 0;
            cboAntiTheft.Tag = defaults.FirstOrDefault(x => x.Field.Name == "AntiTheft")?.Id ?? 0;
            cboVehicleTowing.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Towing")?.Id ?? 0;
            cboVehicleRental.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Rental")?.Id ?? 0;
            chkVehicleRideShare.Tag = defaults.FirstOrDefault(x => x.Field.Name == "RideShare")?.Id ?? 0;
            chkVehicleTelematics.Tag = defaults.FirstOrDefault(x => x.Field.Name == "Telematics")?.Id ?? 0;
            chkVehicleOEMPartsEndorsement.Tag = defaults.FirstOrDefault(x => x.Field.Name == "OEMPartsEndorsement")?.Id ?? 0;
            chkVehicleEAP.Tag = defaults.FirstOrDefault(x => x.Field.Name == "EAP")?.Id ?? 0;
            #endregion
        }

        /// <summary>
        /// Walks the tree recursively. A TextBox, ComboBox or CheckBox is loaded and not descended
        /// into. Any other control, such as the form or a group box, is searched through its
        /// children, and labels and buttons are passed over because they have none.
        /// </summary>
        private void LoadDefaultFromTagId(Control control)
        {
            if (control is TextBox textBox) LoadDefault(textBox);
            else if (control is ComboBox comboBox) LoadDefault(comboBox);
            else if (control is CheckBox checkBox) LoadDefault(checkBox);
            else if (control.HasChildren) foreach (Control child in control.Controls) LoadDefaultFromTagId(child);
        }
        /// <summary>
        /// A Tag of 0 leaves the control as the designer left it. First relies on the tagged Id
        /// being in defaults, which holds because the Tag was read from this same list.
        /// </summary>
        private void LoadDefault(TextBox textBox) { if (Convert.ToInt32(textBox.Tag) > 0) textBox.Text = defaults.First(x => x.Id == Convert.ToInt32(textBox.Tag)).DefaultValue; }
        /// <summary>
        /// Setting Text selects the matching list item when there is one. With the default DropDown
        /// style, a value not in the list still shows as typed text.
        /// </summary>
        private void LoadDefault(ComboBox comboBox) { if (Convert.ToInt32(comboBox.Tag) > 0) { comboBox.Text = defaults.First(x => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue; } }
        /// <summary>
        /// Only a value that parses as "True" (in any letter case) checks the box. The empty string
        /// written on uncheck, or any unparsable value, leaves it unchecked.
        /// </summary>
        private void LoadDefault(CheckBox checkBox) { if (Convert.ToInt32(checkBox.Tag) > 0) checkBox.Checked = bool.TryParse(defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue, out bool isChecked) && isChecked; }

        private void UpdateDefaultListsFromTagId(Control control)
        {
            if (control is TextBox textBox) UpdateDefaultList(textBox);
            else if (control is ComboBox comboBox) UpdateDefaultList(comboBox);
            else if (control is CheckBox checkBox) UpdateDefaultList(checkBox);
            else if (control.HasChildren) foreach (Control child in control.Controls) UpdateDefaultListsFromTagId(child);
        }
        /// <summary>
        /// A control with a saved record always overwrites that record, even with blank text, which
        /// clears the stored value. Without a record, blank text adds nothing, so empty fields
        /// never create records.
        /// </summary>
        private void UpdateDefaultList(TextBox textBox)
        {
            if (Convert.ToInt32(textBox.Tag) > 0) defaults.First(x => x.Id == Convert.ToInt32(textBox.Tag)).DefaultValue = textBox.Text;
            else if (!string.IsNullOrWhiteSpace(textBox.Text)) defaults.Add(new AgencyUserDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, DefaultValue = textBox.Text, LineOfBusiness = LineOfBusiness.Auto, Field = new QRFormField { Section = GetSectionForDefault(textBox), LineOfBusiness = LineOfBusiness.Auto, Name = GetFieldNameForDefault(textBox) } });
        }
        /// <summary>
        /// Works the same as the TextBox overload. Picking the leading empty item in a combo clears
        /// an existing record's value.
        /// </summary>
        private void UpdateDefaultList(ComboBox comboBox)
        {
            if (Convert.ToInt32(comboBox.Tag) > 0) defaults.First(x => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue = comboBox.Text;
            else if (!string.IsNullOrWhiteSpace(comboBox.Text)) defaults.Add(new AgencyUserDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, DefaultValue = comboBox.Text, LineOfBusiness = LineOfBusiness.Auto, Field = new QRFormField { Section = GetSectionForDefault(comboBox), LineOfBusiness = LineOfBusiness.Auto, Name = GetFieldNameForDefault(comboBox) } });
        }
        /// <summary>
        /// An existing record stores "True" when checked and the empty string, not "False", when
        /// unchecked. A new record is appended only for a checked box.
        /// </summary>
        private void UpdateDefaultList(CheckBox checkBox)
        {
            if (Convert.ToInt32(checkBox.Tag) > 0) if(checkBox.Checked) defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue = checkBox.Checked.ToString(); else defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue = string.Empty;
            else if (checkBox.Checked) defaults.Add(new AgencyUserDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, DefaultValue = checkBox.Checked.ToString(), LineOfBusiness = LineOfBusiness.Auto, Field = new QRFormField { Section = GetSectionForDefault(checkBox), LineOfBusiness = LineOfBusiness.Auto, Name = GetFieldNameForDefault(checkBox) } });
        }
        /// <summary>
        /// Both lookups use the indexer, so a control name missing from the tables throws instead
        /// of returning null.
        /// </summary>
        private string GetFieldNameForDefault(Control control) { return defaultFieldNames[control.Name]; }
        private QRFormSection GetSectionForDefault(Control control) { return defaultSections[control.Name]; }

        #endregion

        #region Form Events

        /// <summary>
        /// Closes without touching defaults, so edits are discarded and nothing is sent to the
        /// service.
        /// </summary>
        private void btnAutoCancel_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// If SaveDefaults throws outside its try block, for example during the service calls,
        /// Close is not reached and the form stays open.
        /// </summary>
        private void btnAutoSave_Click(object sender, EventArgs e) { SaveDefaults(); Close(); }

        #endregion

        #region GeneralMethods

        /// <summary>
        /// Each control is updated by name rather than through a tree walk. A newly added control
        /// is saved only if it is listed here.
        /// </summary>
        private void SaveDefaults()
        {
            // Only the in-memory updates are inside the try. If one of them throws, the message is
            // logged, the controls after it are skipped, and the save below still sends the list
            // as it stands.
            try
            {
                #region AutoPolicy
                UpdateDefaultList(cboAPBodilyInjury);
                UpdateDefaultList(cboAPUninsuredMotorist);
                UpdateDefaultList(cboAPPropertyDamage);
                UpdateDefaultList(cboAPMedicalPayments);
                UpdateDefaultList(cboPIPDeductible);
                UpdateDefaultList(cboWageLoss);
                UpdateDefaultList(cboAAAMember);
                #endregion

                #region DriverDefaults
                UpdateDefaultList(cboDriverEducation);
                UpdateDefaultList(txtAgeFirstLicense);
                UpdateDefaultList(cboRatedDriver);
                UpdateDefaultList(cboDriverPoints);
                UpdateDefaultList(cboDriverLicenseStatus);
                UpdateDefaultList(cboDriverSusRev);
                UpdateDefaultList(cboDriverSr22Fr44);
                UpdateDefaultList(chkDriverGoodStudent);
                UpdateDefaultList(chkDriverTraining);
                #endregion

                #region VehicleDefaults
                UpdateDefaultList(cboVehicleGarageLocation);
                UpdateDefaultList(cboVehicleCollision);
                UpdateDefaultList(cboVehicleComprehensive);
                UpdateDefaultList(cboVehicleUMPDLimit);
                UpdateDefaultList(cboVehicleUMPDDeductible);
                UpdateDefaultList(cboVehicleUse);
                UpdateDefaultList(cboVehicleAnnualMileage);
                UpdateDefaultList(cboAntiLockBrakes);
                UpdateDefaultList(cboAntiTheft);
                UpdateDefaultList(cboVehicleTowing);
                UpdateDefaultList(cboVehicleRental);
                UpdateDefaultList(chkVehicleRideShare);
                UpdateDefaultList(chkVehicleOEMPartsEndorsement);
                UpdateDefaultList(chkVehicleTelematics);
                UpdateDefaultList(chkVehicleEAP);
                #endregion
            }
            catch (Exception e)    {   Logging.writeLog($"Error saving AutoPolicy Defaults. ERROR MESSAGE:{e.Message}", "QuoteRush_Defaults_XML"); }
            // Sends the entire list, including records that were updated, appended, or not shown
            // on this form.
            QRFrontDoorClient.SaveAgencyUserDefaults(defaults);
            // Replaces the local list with the service's current copy. Any appended records come
            // back as returned by the service.
            defaults = QRFrontDoorClient.GetAgencyUserDefaults(QRGlobals.User.AgencyUser_Id.ToString());
            // A new List is created, so adding or removing items in one list does not change the
            // other. Both lists still share the same AgencyUserDefault objects.
            QRGlobals.AgencyUserDefaults = new List<AgencyUserDefault>(defaults);
        }

        /// <summary>
        /// The bodily injury and uninsured motorist lists are built for the "FL" argument. Combos
        /// not bound here, such as PIP deductible, wage loss and anti-theft, keep the item lists
        /// set in the designer.
        /// </summary>
        private void SetDataSources()
        {
            cboAPBodilyInjury.DataSource = AutoPolicy.GetBodilyInjuryOptions("FL");
            cboAPUninsuredMotorist.DataSource = AutoPolicy.GetUninsuredMotoristsOptions("FL");
            cboDriverEducation.DataSource = Driver.GetEducationOptions();
            cboDriverLicenseStatus.DataSource = Driver.GetLicenseStatusOptions();
            cboRatedDriver.DataSource = Driver.GetRatedOptions();
            cboDriverPoints.DataSource = Driver.GetPointsOptions();
            cboDriverSusRev.DataSource = Driver.GetLicenseSuspndedIn5YearsOptions();
            cboVehicleGarageLocation.DataSource = Auto.GetGarageLocationOptions(false);
            cboVehicleCollision.DataSource = Auto.GetCollisionOptions();
            cboVehicleComprehensive.DataSource = Auto.GetComprehensiveOptions();
            cboVehicleUMPDLimit.DataSource = Auto.GetUMPDLimitOptions();
            cboVehicleUMPDDeductible.DataSource = Auto.GetUMPDDeductibleOptions();
            cboVehicleUse.DataSource = Auto.GetVehicleUseOptions();
            cboVehicleAnnualMileage.DataSource = Auto.GetAnnualMileageOptions();
            cboVehicleTowing.DataSource = Auto.GetTowingOptions();
            cboVehicleRental.DataSource = Auto.GetRentalOptions();
        }

        /// <summary>
        /// This handler is attached to the annual mileage combo's KeyPress event. A keystroke that
        /// is neither a digit nor a control character is marked handled and dropped, so typing
        /// "12a5" leaves "125". Backspace passes through because it is a control character. Ctrl+V
        /// is also a control character, so pasted text is not filtered.
        /// </summary>
        private void IntegerOnly(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        #endregion
    }
}
