using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormCarrierDefaultsAuto : Form
    {
        /// <summary>
        /// Every saved default for the current agency user. Control Tags point into this list by
        /// Id, and SaveDefaults sends it back as a whole.
        /// </summary>
        List<CarrierDefault> defaults;
        Dictionary<string, string> defaultFieldNames;
        Dictionary<string, Guid> defaultCarrierIds;
        bool inLoad = false;

        public FormCarrierDefaultsAuto()
        {
            // inLoad stays true while saved values are pushed into the controls. Setting
            // chkSafecoUseWebSite.Checked raises CheckedChanged, and the flag keeps that from
            // opening the feedback dialog.
            inLoad = true;
            InitializeComponent();
            SetDictionaries();
            // Tags must be set before LoadDefaultFromTagId runs. Any TextBox, ComboBox or CheckBox
            // that is never given a Tag keeps a null Tag, which Convert.ToInt32 turns into 0, so
            // it is skipped on load.
            SetPreviousDefaultsTagId();
            LoadDefaultFromTagId(this);
            inLoad = false;
        }

        /// <summary>
        /// Maps each control Name to the DefaultName stored on the server and to its carrier's
        /// Guid. These maps are used only when creating new rows.
        /// </summary>
        void SetDictionaries()
        {
            // Set Default Field Names for saving
            defaultFieldNames = new Dictionary<string, string>()
            {
                { chkAAATestEnvironment.Name, "AAATestEnvironment" },
                { chkAllStateSelectExistingCustomer.Name, "AllStateSelectExistingCustomer" },
                { cboAllstateAutoMFADeliveryMethod.Name, "AllstateAutoMFADeliveryMethod" },
                { cboAutoOwnersPhysicalDamagePlus.Name, "AutoOwnersPhysicalDamagePlus" },
                { cboAutoOwnersDiminishingDeductible.Name, "AutoOwnersDiminishingDeductible" },
                { txtAgent.Name, "AutoOwnersAgentName" },
                { cboAutoOwnersCompanyName.Name, "AutoOwnersCompanyName" },
                { txtDairylandProducer.Name, "DairylandProducer" },
                { txtDairylandProducerLicenseNumber.Name, "DairylandProducerLicenseNumber" },
                { cboDairylandMFADeliveryMethod.Name, "DairylandMFADeliveryMethod" },
                { chkFenixGeneralAdditionalQuotes.Name, "FenixGeneralAdditionalQuotes" },
                { txtKemperAgent.Name, "KemperAgent" },
                { cboKemperQuoteRate.Name, "KemperQuoteRate" },
                { cboKemperESignature.Name, "KemperESignature" },
                { cboKemperRSVP.Name, "KemperRSVP" },
                { cboKemperMFADeliveryMethod.Name, "KemperMFADeliveryMethod" },
                { cboMercuryLicenseType.Name, "MercuryLicenseType" },
                { cboMercuryPIPClaims.Name, "MercuryPIPClaims" },
                { txtMercuryAgency.Name, "MercuryAgency" },
                { txtAutoNationalGeneralProducer.Name, "AutoNationalGeneralProducer" },
                { cboAutoNationalGeneralADD.Name, "AutoNationalGeneralADD" },
                { cboAutoNationalGeneralDiminishingDed.Name, "AutoNationalGeneralDiminishingDed" },
                { cboNationalGeneralMFADeliveryMethod.Name, "NationalGeneralMFADeliveryMethod" },
                { cboAutoNationalGeneralProduct.Name, "AutoNationalGeneralProduct" },
                { cboProgressiveHomeQuote.Name, "ProgressiveHomeQuote" },
                { cboProgressiveAddRecreationalVehicles.Name, "ProgressiveAddRecreationalVehicles" },
                { txtSafecoAgency.Name, "SafecoAgency" },
                { txtSafecoAgencyStat.Name, "SafecoAgencyStat" },
                { cboSafecoPackage.Name, "SafecoPackage" },
                { cboSafecoEnvironment.Name, "SafecoAutoEnvironment" },
                { chkSafecoUseWebSite.Name, "SafecoUseWebSite" },
                { cboSafecoMFADeliveryMethod.Name, "SafecoMFADeliveryMethod" },
                { cboTravelersPlan.Name, "TravelersPlan" },
                { txtTravelersAgentCode.Name, "TravelersAutoAgentCode" }
            };

            // Each Site_* object is built only to read its Carrier_Id and is disposed at once. Add
            // throws on a duplicate control name, so every control may appear only once.
            defaultCarrierIds = new Dictionary<string, Guid>();
            using (Site_AAA_Auto aaaCarrier = new Site_AAA_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome, false))
            {
                defaultCarrierIds.Add(chkAAATestEnvironment.Name, aaaCarrier.Carrier_Id);
            }

            using (Site_Allstate_Auto allstateCarrier = new Site_Allstate_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome))
            {
                defaultCarrierIds.Add(chkAllStateSelectExistingCustomer.Name, allstateCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboAllstateAutoMFADeliveryMethod.Name, allstateCarrier.Carrier_Id);
            }
                
            using (Site_AutoOwners_Auto autoOwnersCarrier = new Site_AutoOwners_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome, false))
            {
                defaultCarrierIds.Add(cboAutoOwnersPhysicalDamagePlus.Name, autoOwnersCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboAutoOwnersDiminishingDeductible.Name, autoOwnersCarrier.Carrier_Id);
                defaultCarrierIds.Add(txtAgent.Name, autoOwnersCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboAutoOwnersCompanyName.Name, autoOwnersCarrier.Carrier_Id);
            }

            using (Site_Dairyland_Auto dairylandCarrier = new Site_Dairyland_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtDairylandProducer.Name, dairylandCarrier.Carrier_Id);
                defaultCarrierIds.Add(txtDairylandProducerLicenseNumber.Name, dairylandCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboDairylandMFADeliveryMethod.Name, dairylandCarrier.Carrier_Id);
            }

            using (Site_Fenix_General_Auto fenixCarrier = new Site_Fenix_General_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome, false))
            {
                defaultCarrierIds.Add(chkFenixGeneralAdditionalQuotes.Name, fenixCarrier.Carrier_Id);
            }

            using (Site_Kemper_Auto kemperCarrier = new Site_Kemper_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtKemperAgent.Name, kemperCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboKemperQuoteRate.Name, kemperCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboKemperESignature.Name, kemperCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboKemperRSVP.Name, kemperCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboKemperMFADeliveryMethod.Name, kemperCarrier.Carrier_Id);
            }

            using (Site_Mercury_Auto mercuryCarrier = new Site_Mercury_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboMercuryLicenseType.Name, mercuryCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboMercuryPIPClaims.Name, mercuryCarrier.Carrier_Id);
                defaultCarrierIds.Add(txtMercuryAgency.Name, mercuryCarrier.Carrier_Id);
            }

            using (Site_NationalGeneral_Auto nationalGeneralCarrier = new Site_NationalGeneral_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtAutoNationalGeneralProducer.Name, nationalGeneralCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboAutoNationalGeneralADD.Name, nationalGeneralCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboAutoNationalGeneralDiminishingDed.Name, nationalGeneralCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboNationalGeneralMFADeliveryMethod.Name, nationalGeneralCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboAutoNationalGeneralProduct.Name, nationalGeneralCarrier.Carrier_Id);
            }

            using (Site_Progressive_Auto progressiveCarrier = new Site_Progressive_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, false, Automation.BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboProgressiveHomeQuote.Name, progressiveCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboProgressiveAddRecreationalVehicles.Name, progressiveCarrier.Carrier_Id);
            }

            using (Site_Safeco_Auto safecoCarrier = new Site_Safeco_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome))
            {
                defaultCarrierIds.Add(txtSafecoAgency.Name, safecoCarrier.Carrier_Id);
                defaultCarrierIds.Add(txtSafecoAgencyStat.Name, safecoCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboSafecoPackage.Name, safecoCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboSafecoEnvironment.Name, safecoCarrier.Carrier_Id);
                defaultCarrierIds.Add(chkSafecoUseWebSite.Name, safecoCarrier.Carrier_Id);
                defaultCarrierIds.Add(cboSafecoMFADeliveryMethod.Name, safecoCarrier.Carrier_Id);
            }

            using (Site_Travelers_Auto travelersCarrier = new Site_Travelers_Auto(null, null, null, null, new List<Driver>(), new List<Auto>(), false, Automation.BrowserType.Chrome))
            {
                defaultCarrierIds.Add(cboTravelersPlan.Name, travelersCarrier.Carrier_Id);
                defaultCarrierIds.Add(txtTravelersAgentCode.Name, travelersCarrier.Carrier_Id);
            }
        }

        void SetPreviousDefaultsTagId()
        {
            //Get all previously saved defaults.
            defaults = QRFrontDoorClient.GetAllCarrierDefaults(QRGlobals.User.AgencyUser_Id.ToString());

            //Reset the previous value
            chkAAATestEnvironment.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AAATestEnvironment")?.Id) ?? 0;
            // FirstOrDefault takes the first row when several rows share a name. When no row
            // matches, ?? 0 stores 0, which marks the control as having no saved row. The Id is
            // stored boxed in Tag and read back with Convert.ToInt32.
            chkAllStateSelectExistingCustomer.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AllStateSelectExistingCustomer")?.Id) ?? 0;
            cboAllstateAutoMFADeliveryMethod.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AllstateAutoMFADeliveryMethod")?.Id) ?? 0;
            cboAutoOwnersPhysicalDamagePlus.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersPhysicalDamagePlus")?.Id) ?? 0;
            cboAutoOwnersDiminishingDeductible.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersDiminishingDeductible")?.Id) ?? 0;
            txtAgent.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersAgentName")?.Id) ?? 0;
            cboAutoOwnersCompanyName.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersCompanyName")?.Id) ?? 0;
            txtDairylandProducer.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "DairylandProducer")?.Id) ?? 0;
            txtDairylandProducerLicenseNumber.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "DairylandProducerLicenseNumber")?.Id) ?? 0;
            cboDairylandMFADeliveryMethod.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "DairylandMFADeliveryMethod")?.Id) ?? 0;
            chkFenixGeneralAdditionalQuotes.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "FenixGeneralAdditionalQuotes")?.Id) ?? 0;
            txtKemperAgent.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "KemperAgent")?.Id) ?? 0;
            cboKemperQuoteRate.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "KemperQuoteRate")?.Id) ?? 0;
            cboKemperESignature.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "KemperESignature")?.Id) ?? 0;
            cboKemperRSVP.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "KemperRSVP")?.Id) ?? 0;
            cboKemperMFADeliveryMethod.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "KemperMFADeliveryMethod")?.Id) ?? 0;
            cboMercuryLicenseType.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "MercuryLicenseType")?.Id) ?? 0;
            cboMercuryPIPClaims.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "MercuryPIPClaims")?.Id) ?? 0;
            txtMercuryAgency.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "MercuryAgency")?.Id) ?? 0;
            txtAutoNationalGeneralProducer.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralProducer")?.Id) ?? 0;
            cboAutoNationalGeneralADD.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralADD")?.Id) ?? 0;
            cboAutoNationalGeneralDiminishingDed.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralDiminishingDed")?.Id) ?? 0;
            cboNationalGeneralMFADeliveryMethod.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralMFADeliveryMethod")?.Id) ?? 0;
            cboAutoNationalGeneralProduct.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralProduct")?.Id) ?? 0;
            cboProgressiveHomeQuote.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "ProgressiveHomeQuote")?.Id) ?? 0;
            cboProgressiveAddRecreationalVehicles.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "ProgressiveAddRecreationalVehicles")?.Id) ?? 0;
            txtSafecoAgency.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "SafecoAgency")?.Id) ?? 0;
            txtSafecoAgencyStat.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "SafecoAgencyStat")?.Id) ?? 0;
            cboSafecoPackage.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "SafecoPackage")?.Id) ?? 0;
            cboSafecoEnvironment.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "SafecoAutoEnvironment")?.Id) ?? 0;
            chkSafecoUseWebSite.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "SafecoUseWebSite")?.Id) ?? 0;
            cboSafecoMFADeliveryMethod.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "SafecoMFADeliveryMethod")?.Id) ?? 0;
            cboTravelersPlan.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "TravelersPlan")?.Id) ?? 0;
            txtTravelersAgentCode.Tag = (defaults.FirstOrDefault(x => x.DefaultName == "TravelersAutoAgentCode")?.Id) ?? 0;
        }

        /// <summary>
        /// This method loops through all the controls looking for a textbox, a combobox or a checkbox.  It then calls LoadDefault with that control.
        /// </summary>
        /// <param name="control"><see langword="This"/> parameter takes a TextBox, ComboBox or CheckBox object and determins what control will be loaded with the saved default.</param>
        void LoadDefaultFromTagId(Control control)
        {
            // Recurse through container controls such as the group box, tab control and tab pages.
            // TextBox, ComboBox and CheckBox are leaves even when they have children. A childless
            // control of any other type, such as a label or button, matches no branch and is
            // ignored.
            if (!(control is TextBox) && !(control is ComboBox) && !(control is CheckBox) && control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    LoadDefaultFromTagId(c);
                }
            }
            else if (control is TextBox)
            {
                LoadDefault((TextBox)control);
            }
            else if (control is ComboBox)
            {
                LoadDefault((ComboBox)control);
            }
            else if (control is CheckBox)
            {
                LoadDefault((CheckBox)control);
            }
        }

        void LoadDefault(TextBox textBox)
        {
            // Tag holds the Id of this control's saved row, or 0 when none was found. First()
            // throws if that Id is missing from defaults, so the Tags and the defaults list must
            // come from the same fetch.
            if (Convert.ToInt32(textBox.Tag) > 0) textBox.Text = defaults.First(x => x.Id == Convert.ToInt32(textBox.Tag)).DefaultValue;
        }

        void LoadDefault(ComboBox comboBox)
        {
            // Text is assigned directly, so a stored value that is not in Items still appears as
            // typed text.
            if (Convert.ToInt32(comboBox.Tag) > 0) comboBox.Text = defaults.First(x => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue;
        }

        void LoadDefault(CheckBox checkBox)
        {
            if (Convert.ToInt32(checkBox.Tag) > 0)
            {
                // An empty string or any other text that does not parse leaves isChecked false, so
                // the box shows as unchecked.
                bool.TryParse(defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue, out bool isChecked);
                checkBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// This method looks up the textbox to see if it has previously been saved as a default based on the tagID.  If there's data in the Tag, the text will be 
        /// updated in the defaults list with what is in the textbox.  Othewise it will add the data to the defaults list for later saving in one pass.
        /// </summary>
        /// <param name="textBox"><see langword="This"/> parameter takes a TextBox object to compare to our list of carrier defaults</param>
        void UpdateDefaultList(TextBox textBox)
        {
            // An existing row is always overwritten, even with blank text, so clearing a field
            // keeps the row with an empty value. A new row is added only when the text is not
            // blank.
            if (Convert.ToInt32(textBox.Tag) > 0)
            {
                defaults.First(x => x.Id == Convert.ToInt32(textBox.Tag)).DefaultValue = textBox.Text;
            }
            else if (!string.IsNullOrWhiteSpace(textBox.Text))
            {
                defaults.Add(new CarrierDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = textBox.Text,
                    DefaultName = GetFieldNameForDefault(textBox),
                    Carrier_Id = GetCarrierIdForDefault(textBox)
                });
            }
        }

        void UpdateDefaultList(ComboBox comboBox)
        {
            // Same rule as the TextBox overload, using ComboBox.Text, so typed text that is not
            // one of the Items is saved as entered.
            if (Convert.ToInt32(comboBox.Tag) > 0)
            {
                defaults.First(x => x.Id == Convert.ToInt32(comboBox.Tag)).DefaultValue = comboBox.Text;
            }
            else if (!string.IsNullOrWhiteSpace(comboBox.Text))
            {
                defaults.Add(new CarrierDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = comboBox.Text,
                    DefaultName = GetFieldNameForDefault(comboBox),
                    Carrier_Id = GetCarrierIdForDefault(comboBox)
                });
            }
        }

        void UpdateDefaultList(CheckBox checkBox)
        {
            if (Convert.ToInt32(checkBox.Tag) > 0)
            {
                // A checked box is stored as "True". An unchecked box with an existing row is
                // stored as an empty string rather than "False", and a new row is only created
                // when the box is checked.
                if (checkBox.Checked)
                    defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue = checkBox.Checked.ToString();
                else
                    defaults.First(x => x.Id == Convert.ToInt32(checkBox.Tag)).DefaultValue = string.Empty;
            }
            else if (checkBox.Checked)
            {
                defaults.Add(new CarrierDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    DefaultValue = checkBox.Checked.ToString(),
                    DefaultName = GetFieldNameForDefault(checkBox),
                    Carrier_Id = GetCarrierIdForDefault(checkBox)
                });
            }
        }
        string GetFieldNameForDefault(Control control)
        {
            // Throws KeyNotFoundException if the control's Name was not added in SetDictionaries.
            // Within SaveDefaults this exception is caught by the carrier block and logged.
            return defaultFieldNames[control.Name];
        }

        Guid GetCarrierIdForDefault(Control control)
        {
            // Same rule as the field-name lookup: the control's Name must be a key in
            // defaultCarrierIds.
            return defaultCarrierIds[control.Name];
        }

        bool SaveDefaults()
        {
            // Stays true only if every carrier block ran without an exception. Each block stops at
            // its first failing control, so later controls in the same block are not queued, while
            // other blocks are unaffected.
            bool carrierDefaultsSaved = true;
            try { UpdateDefaultList(chkAAATestEnvironment); }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving AAA Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try
            {
                UpdateDefaultList(chkAllStateSelectExistingCustomer);
                UpdateDefaultList(cboAllstateAutoMFADeliveryMethod);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Allstate Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try
            {
                UpdateDefaultList(cboAutoOwnersPhysicalDamagePlus);
                UpdateDefaultList(cboAutoOwnersDiminishingDeductible);
                UpdateDefaultList(txtAgent);
                UpdateDefaultList(cboAutoOwnersCompanyName);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Auto Owners Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try
            {
                UpdateDefaultList(txtDairylandProducer);
                UpdateDefaultList(txtDairylandProducerLicenseNumber);
                UpdateDefaultList(cboDairylandMFADeliveryMethod);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Dairyland Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try { UpdateDefaultList(chkFenixGeneralAdditionalQuotes); }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Fenix General Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try
            {
                UpdateDefaultList(txtKemperAgent);
                UpdateDefaultList(cboKemperQuoteRate);
                UpdateDefaultList(cboKemperESignature);
                UpdateDefaultList(cboKemperRSVP);
                UpdateDefaultList(cboKemperMFADeliveryMethod);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Kemper Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try
            {
                UpdateDefaultList(cboMercuryLicenseType);
                UpdateDefaultList(cboMercuryPIPClaims);
                UpdateDefaultList(txtMercuryAgency);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Mercury Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try
            {
                UpdateDefaultList(txtAutoNationalGeneralProducer);
                UpdateDefaultList(cboAutoNationalGeneralADD);
                UpdateDefaultList(cboAutoNationalGeneralDiminishingDed);
                UpdateDefaultList(cboNationalGeneralMFADeliveryMethod);
                UpdateDefaultList(cboAutoNationalGeneralProduct);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving National General Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try
            {
                UpdateDefaultList(cboProgressiveHomeQuote);
                UpdateDefaultList(cboProgressiveAddRecreationalVehicles);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Progressive Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try
            {
                UpdateDefaultList(txtSafecoAgency);
                UpdateDefaultList(txtSafecoAgencyStat);
                UpdateDefaultList(cboSafecoPackage);
                UpdateDefaultList(cboSafecoEnvironment);
                UpdateDefaultList(chkSafecoUseWebSite);
                UpdateDefaultList(cboSafecoMFADeliveryMethod);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Safeco Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            try
            {
                UpdateDefaultList(cboTravelersPlan);
                UpdateDefaultList(txtTravelersAgentCode);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error saving Travelers Defaults. ERROR MESSAGE:" + ex.Message, "BelmeRo_Carrier_Defaults_Auto");
                carrierDefaultsSaved = false;
            }

            // One call sends every row, both updated and newly added. It runs even when some
            // carrier blocks above failed, so the carriers that succeeded are still sent.
            QRFrontDoorClient.SaveCarrierDefaults(defaults);

            //Update defaults with any new values
            defaults = QRFrontDoorClient.GetAllCarrierDefaults(QRGlobals.User.AgencyUser_Id.ToString());
            // Reassign the Tags from the fresh server list. Rows added during this save now have
            // Ids, so the next save updates them instead of adding them again.
            SetPreviousDefaultsTagId();
            // Redisplay the stored values. inLoad is false here, so a change to
            // chkSafecoUseWebSite caused by this reload goes through the CheckedChanged handler
            // normally.
            LoadDefaultFromTagId(this);

            return carrierDefaultsSaved;
        }

        private void FormCarrierDefaultsAuto_Load(object sender, EventArgs e)
        {
            // The Safeco environment controls are hidden and disabled in the designer. They are
            // shown only for the one listed agency QRId or for BelmeRo company ids.
            if (QRGlobals.agency.QRId == "QR143034929229" || QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                CF.EnableAndShowControl(lblSafecoEnvironment);
                CF.EnableAndShowControl(cboSafecoEnvironment);
            }

            // Turn off AAA QA Mode if not Belmero
            if (QRGlobals.agency.QRId != "QR321019391347" && !QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                // For other agencies the AAA checkbox is hidden and the "No defaults available"
                // label is shown in its place. The hidden checkbox is still passed to
                // UpdateDefaultList on save.
                CF.DisableAndHideControl(chkAAATestEnvironment);
                CF.EnableAndShowControl(lblAAAMsg);
            }
        }

        private void btnDairylandProducerClear_Click(object sender, EventArgs e)
        {
            // Both Dairyland producer boxes are read-only and disabled in the designer, so these
            // Clear buttons are the only way a user can blank them from this form.
            txtDairylandProducer.Text = "";
        }

        private void btnDairylandProducerLicenseNumberClear_Click(object sender, EventArgs e)
        {
            txtDairylandProducerLicenseNumber.Text = "";
        }

        private void btnSaveDefaults_Click(object sender, EventArgs e)
        {
            // SaveDefaults reports success only if no carrier block threw, but the save to the
            // service is attempted in either case.
            if (SaveDefaults()) MessageBox.Show(this, "Defaults Saved", "Defaults Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else MessageBox.Show(this, "Some defaults were not saved correctly", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void PromptForWebServiceComment(string carrier)
        {
            // The using block disposes the feedback dialog after ShowDialog returns.
            using (FormWebServiceFeedback fwsf = new FormWebServiceFeedback(carrier))
            {
                fwsf.StartPosition = FormStartPosition.CenterParent;
                fwsf.ShowDialog(this);
            }
        }

        private void chkSafecoUseWebSite_CheckedChanged(object sender, EventArgs e)
        {
            //Get checkbox that called this method
            CheckBox chk = sender as CheckBox;
            // On load should not prompt someone to add a comment since there was no change
            if (!inLoad)
                if (chk.Checked) PromptForWebServiceComment("SafeCo");
        }
    }
}
