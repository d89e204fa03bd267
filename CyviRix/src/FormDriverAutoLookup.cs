/*
 * Runs a driver-and-vehicle lookup for one driver and address, lets the user choose which returned
 * records to import, and writes those choices back through QRFrontDoorClient when the dialog
 * closes. The constructor calls HitLexisNexis to fill the shared response field. If the lookup
 * failed it throws; otherwise it binds response.Drivers and response.Autos to two grids, so grid
 * edits change the same objects the closing handler later saves. Each grid's Import checkbox
 * writes the record's own Deleted flag rather than keeping a separate selection. Checking the
 * defaults box or opening the defaults editor loads the agency user's saved defaults into fields,
 * and FormClosing copies them onto the records on OK. On OK, autos are saved and audited before
 * drivers; on Cancel, only records with no Id yet are stored, each flagged deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;
using Newtonsoft.Json;
using System.Drawing;

namespace CyviRix
{
    /// <summary>
    /// Dialog that runs or reuses a driver-and-vehicle lookup for one driver and address, shows the
    /// results for selection and saves them to the current auto policy when it closes.
    /// </summary>
    public class FormDriverAutoLookup : Form
    {
        /// <summary>
        /// Wraps response.Drivers for dgvDrivers; Dispose releases it along with the designer
        /// components.
        /// </summary>
        private readonly BindingSource driversBindingSource = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// Wraps response.Autos for dgvAutos; disposed in Dispose like the driver source.
        /// </summary>
        private readonly BindingSource autosBindingSource = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// The driver the lookup was run for; FormClosing may fill its blank fields from a matching
        /// returned driver and update it on the server.
        /// </summary>
        private readonly Driver submitedDriver;
        private readonly Address submitedAddress;
        /// <summary>
        /// Set by HitLexisNexis during construction, before any other member reads it; both grids
        /// bind to its lists, and FormClosing saves those same list objects.
        /// </summary>
        private LexisNexisResponse response;
        /// <summary>
        /// String vehicle defaults filled by GetDefaults; a blank or null value means the lookup's
        /// value is left unchanged on import.
        /// </summary>
        private string antiLockBrakesDefault;
        private string antiTheftDefault;
        private string collisionDefault;
        private string comprehensiveDefault;
        private string uninsuredLimitDefault;
        private string uninsuredDeductibleDefault;
        private string vehicleAnnualMileageDefault;
        private string vehicleUseDefault;
        private string vehicleTowingDefault;
        private string vehicleRentalDefault;
        /// <summary>
        /// Boolean vehicle defaults; unlike the strings, these always overwrite the auto's flag
        /// when defaults are applied.
        /// </summary>
        private bool vehicleRideShareDefault;
        private bool vehicleTelematicsDefault;
        private bool vehicleOEMPartsEndorsementDefault;
        private bool vehicleEAPDefault;
        private string garageLocationDefault;
        /// <summary>
        /// Driver defaults, also filled by GetDefaults; the six string fields count toward
        /// DefaultsAreEmpty, and the two booleans below do not.
        /// </summary>
        private string driverLicenseStatus;
        private string driverAgeFirstLicense;
        private string driverRated;
        private string driverPoints;
        private string driverSuspendRevoked;
        private string driverSr22Fr44;
        private bool driverGoodStudent;
        private bool driverTraining;
        /// <summary>
        /// Stays false unless the three-argument constructor sets it; it is copied into the
        /// request's Testing property.
        /// </summary>
        private readonly bool testing = false;

        /// <summary>
        /// The designer code shown never assigns this, so it stays null; Dispose uses ?. to allow
        /// for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvAutos;
        private System.Windows.Forms.DataGridView dgvDrivers;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Label lblHeaderMessage;
        private System.Windows.Forms.Label lblDrivers;
        private System.Windows.Forms.Label lblVehicles;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblWarnings;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAutoImport;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAutoPrimaryDriver;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAutoYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAutoMake;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAutoModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAutoVIN;
        private System.Windows.Forms.CheckBox chkApplyVehicleDefaults;
        private System.Windows.Forms.LinkLabel lnkViewDefaults;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDriverImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDriverNameLast;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDriverNameFirst;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDriverDateOfBirth;

        /// <summary>
        /// Constructing the form performs the lookup, which may show a message box; an unsuccessful
        /// response throws WarningException with the response message, so callers must catch it
        /// before showing the form.
        /// </summary>
        public FormDriverAutoLookup(Driver driver, Address address)
        {
            // Controls must exist before InitializeDataGrid binds to them and before the testing
            // constructor writes lblWarnings.
            InitializeComponent();
            submitedDriver = driver ?? throw new ArgumentNullException(nameof(driver));
            submitedAddress = address ?? throw new ArgumentNullException(nameof(address));

            // Fills response; the Success check below reads it right away.
            HitLexisNexis();

            // An unsuccessful lookup stops construction here, so the grids are never bound and the
            // caller never receives a form.
            if (!response.Success)
                throw new WarningException(response.Message);

            // Runs only after a successful response, so both grid data sources point at the
            // returned lists.
            InitializeDataGrid();
        }

        /// <summary>
        /// Same as the other constructor but passes the testing flag to the request and shows the
        /// response message under the buttons. testing is set before the lookup because the request
        /// reads it.
        /// </summary>
        public FormDriverAutoLookup(Driver driver, Address address, bool testing)
        {
            // Set before InitializeComponent and HitLexisNexis, replacing the field's initial
            // false, so the request sees the value passed in.
            this.testing = testing;
            InitializeComponent();
            submitedDriver = driver ?? throw new ArgumentNullException(nameof(driver));
            submitedAddress = address ?? throw new ArgumentNullException(nameof(address));

            HitLexisNexis();

            if (!response.Success)
                throw new WarningException(response.Message);

            // In this constructor the response message appears even on success, in the label under
            // the buttons.
            lblWarnings.Text = response.Message;

            InitializeDataGrid();
        }

        /// <summary>
        /// Offers to reuse the last lookup for the same request; answering No, or having no prior
        /// lookup, runs a new one. Either way response is set before returning.
        /// </summary>
        private void HitLexisNexis()
        {
            // Combines the submitted driver and address with the logged-in user and agency ids
            // from QRGlobals; the same request object serves both the prior-lookup check and a new
            // lookup.
            var lnReq = new LexisNexisRequest()
            {
                Address = submitedAddress,
                AgencyUser = QRGlobals.User,
                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                QRId = QRGlobals.agency.QRId,
                Agency_Id = QRGlobals.agency.Agency_Id,
                Testing = testing,
                Driver = submitedDriver
            };

            // A null result means no earlier lookup exists for this request, and control falls
            // straight through to a new lookup.
            var priorLookUp = QRFrontDoorClient.GetLastLexisNexisDriverAndAutoLookup(lnReq);

            if(priorLookUp != null)
            {
                if (MessageBox.Show("You recently performed a Driver and Auto Lookup for this same Address and Driver combination." + Environment.NewLine + Environment.NewLine +
                    "Would you like to recover the results of the previous lookup? (Answering 'No' will perform a new lookup)", 
                    "Duplicate Lookup Detected", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Reusing the earlier response skips the new lookup; its drivers and autos are
                    // bound and saved exactly like fresh results.
                    response = priorLookUp;
                    return;
                }
            }

            // Reached when no earlier lookup exists or the user answered No.
            response = QRFrontDoorClient.LexisNexisDriverAndAutoLookUp(lnReq);
        }

        private void InitializeDataGrid()
        {
            // With auto-generation off, only the designer's columns appear, each linked to a
            // record property through DataPropertyName.
            dgvDrivers.AutoGenerateColumns = false;
            // With NullValue null, empty cells show blank.
            dgvDrivers.DefaultCellStyle.NullValue = null;

            colDriverNameLast.DataPropertyName = "NameLast";
            colDriverNameFirst.DataPropertyName = "NameFirst";
            colDriverDateOfBirth.DataPropertyName = "DateOfBirth";

            // The import checkbox is bound to Deleted with True/False swapped, so a checked box
            // means Deleted = false and an unchecked one means Deleted = true; the row's import
            // choice travels on the record itself.
            colDriverImport.DataPropertyName = "Deleted";
            colDriverImport.FalseValue = true;
            colDriverImport.TrueValue = false;

            // The grid edits these driver objects directly, so a toggled Import box is already on
            // the record when FormClosing runs.
            driversBindingSource.DataSource = response.Drivers;
            dgvDrivers.DataSource = driversBindingSource;

            // Clears the first row the grid selects by default after binding.
            dgvDrivers.ClearSelection();


            // Set up the same way as the driver grid: designer columns only, blank nulls.
            dgvAutos.AutoGenerateColumns = false;
            dgvAutos.DefaultCellStyle.NullValue = null;

            colAutoYear.DataPropertyName = "Year";
            colAutoMake.DataPropertyName = "Make";
            colAutoModel.DataPropertyName = "Model";
            colAutoVIN.DataPropertyName = "VIN";
            // The combo column writes the chosen name string into the auto's PrimaryDriver.
            colAutoPrimaryDriver.DataPropertyName = "PrimaryDriver";

            // Builds "First M Last" from the first letter of the middle name. A null middle name
            // gives FirstOrDefault() = '\0', which is stripped, and the resulting double space is
            // collapsed; "Ann" + null + "Lee" becomes "Ann Lee".
            List<string> existingNames = QRGlobals.DriversList.Select(x => (x.NameFirst + " " + x.NameMiddle?.ToCharArray()?.FirstOrDefault().ToString().Replace(char.MinValue.ToString(), "") + " " + x.NameLast).Replace("  ", " ")).ToList();
            // Names use the same format as the policy's drivers so the Distinct below merges a
            // returned driver with an existing one of the same spelling.
            List<string> driverNames = response.Drivers.Select(x => (x.NameFirst + " " + x.NameMiddle?.ToCharArray()?.FirstOrDefault().ToString().Replace(char.MinValue.ToString(), "") + " " + x.NameLast).Replace("  ", " ")).ToList();
            // Returned names come first and the policy's existing names follow, so returned
            // drivers head the combo list.
            driverNames.AddRange(existingNames);
            // Distinct keeps the first occurrence in order; for example, returned ["Ann Lee"] plus
            // existing ["Ann Lee", "Bob K Ray"] gives ["Ann Lee", "Bob K Ray"].
            List<string> distinctNames = driverNames.Distinct().ToList();
            // The primary-driver combo lists returned drivers first, then existing policy drivers,
            // without duplicates; an auto's PrimaryDriver must match one of these strings to show
            // in the cell.
            colAutoPrimaryDriver.DataSource = distinctNames;

            // Same inverted binding as the driver grid: checked Import sets Deleted = false,
            // unchecked sets Deleted = true.
            colAutoImport.DataPropertyName = "Deleted";
            colAutoImport.FalseValue = true;
            colAutoImport.TrueValue = false;


            // Bound last, after the combo has its list, so every auto row is created with its
            // choices already in place.
            autosBindingSource.DataSource = response.Autos;
            dgvAutos.DataSource = autosBindingSource;

            dgvAutos.ClearSelection();
        }

        /// <summary>
        /// Disposes the two binding sources created in the field initializers as well as the
        /// designer components, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                driversBindingSource?.Dispose();
                autosBindingSource?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unchecking needs no work. If checking finds every string default blank, the user can
        /// open the defaults editor or have the box cleared. Booleans are not counted, so defaults
        /// holding only true flags still count as empty.
        /// </summary>
        private void chkApplyVehicleDefaults_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkApplyVehicleDefaults.Checked) return;

            // Defaults are reloaded every time the box is checked, so changes saved elsewhere
            // since the last load are picked up.
            GetDefaults();
            if (DefaultsAreEmpty())
            {
                if (MessageBox.Show("You have not set your auto defaults yet, would you like to set them now?", "Auto Defaults Not Set", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // After the editor closes, ShowDefaults reloads the values but emptiness is
                    // not checked again, so the box stays checked even if nothing was saved.
                    ShowDefaults();
                }
                else
                {
                    // Clearing the box raises this handler again; it returns at once because
                    // Checked is false.
                    chkApplyVehicleDefaults.Checked = false;
                }
            }
        }

        /// <summary>
        /// Returns true only when all 17 string fields are null, empty or whitespace; a single
        /// non-blank value, such as Collision alone, makes it false.
        /// </summary>
        private bool DefaultsAreEmpty()
        {
            return (
                string.IsNullOrWhiteSpace(collisionDefault) &&
                string.IsNullOrWhiteSpace(comprehensiveDefault) &&
                string.IsNullOrWhiteSpace(antiLockBrakesDefault) &&
                string.IsNullOrWhiteSpace(antiTheftDefault) &&
                string.IsNullOrWhiteSpace(uninsuredLimitDefault) &&
                string.IsNullOrWhiteSpace(uninsuredDeductibleDefault) &&
                string.IsNullOrWhiteSpace(vehicleAnnualMileageDefault) &&
                string.IsNullOrWhiteSpace(vehicleUseDefault) &&
                string.IsNullOrWhiteSpace(vehicleTowingDefault) &&
                string.IsNullOrWhiteSpace(vehicleRentalDefault) &&
                string.IsNullOrWhiteSpace(garageLocationDefault) &&
                string.IsNullOrWhiteSpace(driverLicenseStatus) &&
                string.IsNullOrWhiteSpace(driverAgeFirstLicense) &&
                string.IsNullOrWhiteSpace(driverRated) &&
                string.IsNullOrWhiteSpace(driverPoints) &&
                string.IsNullOrWhiteSpace(driverSuspendRevoked) &&
                string.IsNullOrWhiteSpace(driverSr22Fr44));
        }

        /// <summary>
        /// Each value comes from the first user default whose field name matches; a missing entry
        /// leaves a string null and a boolean false, as does an empty or unparsable boolean value.
        /// </summary>
        private void GetDefaults()
        {
            // Each field runs its own FirstOrDefault over AgencyUserDefaults by field name; some
            // names differ from the field they feed, for example "UMPDLimit" fills
            // uninsuredLimitDefault.
            garageLocationDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "GarageLocation")?.DefaultValue;
            antiLockBrakesDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AntiLockBrakes")?.DefaultValue;
            antiTheftDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AntiTheft")?.DefaultValue;
            collisionDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Collision")?.DefaultValue;
            comprehensiveDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Comprehensive")?.DefaultValue;
            uninsuredLimitDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UMPDLimit")?.DefaultValue;
            uninsuredDeductibleDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UMPDDed")?.DefaultValue;
            vehicleAnnualMileageDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AnnualMileage")?.DefaultValue;
            vehicleUseDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UseType")?.DefaultValue;
            vehicleTowingDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Towing")?.DefaultValue;
            vehicleRentalDefault = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Rental")?.DefaultValue;
            // bool.TryParse ignores case and surrounding whitespace, so "TRUE" gives true, while
            // "yes" or "1" fail to parse and give false.
            vehicleRideShareDefault = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "RideShare")?.DefaultValue, out bool rideShare) && rideShare;
            vehicleTelematicsDefault = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Telematics")?.DefaultValue, out bool telematics) && telematics;
            vehicleOEMPartsEndorsementDefault = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "OEMPartsEndorsement")?.DefaultValue, out bool oemParts) && oemParts;
            vehicleEAPDefault = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "EAP")?.DefaultValue, out bool eap) && eap;
            // Driver defaults come from the same user-defaults list as the vehicle ones, under
            // their own field names.
            driverLicenseStatus = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "LicenseStatus")?.DefaultValue;
            driverAgeFirstLicense = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AgeFirstLicensed")?.DefaultValue;
            driverRated = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "RatedDriver")?.DefaultValue;
            driverPoints = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Points")?.DefaultValue;
            driverSuspendRevoked = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "SuspendRevoked5")?.DefaultValue;
            driverSr22Fr44 = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "SR22FR44")?.DefaultValue;
            driverGoodStudent = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "GoodStudent")?.DefaultValue, out bool goodStudent) && goodStudent;
            driverTraining = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Training")?.DefaultValue, out bool training) && training;
        }

        /// <summary>
        /// Opens the defaults editor whether or not the apply box is checked.
        /// </summary>
        private void lnkViewDefaults_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDefaults();
        }

        /// <summary>
        /// Defaults are reloaded after the editor closes so any change made there takes effect on
        /// import.
        /// </summary>
        private void ShowDefaults()
        {
            // The using block disposes the editor once it closes; passing this as owner makes it
            // modal over the lookup dialog.
            using (FormDefaultsAuto frm = new FormDefaultsAuto() { StartPosition = FormStartPosition.CenterParent })
            {
                _ = frm.ShowDialog(this);
            }
            // Reloaded whatever the editor returned; its result is discarded, so Cancel there
            // still refreshes from the current global defaults.
            GetDefaults();
        }

        /// <summary>
        /// Other DialogResult values match neither branch, and nothing is saved.
        /// </summary>
        private void FormDriverAutoLookup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On OK every returned auto and driver is saved, checked or not, with the Import
            // choice carried in Deleted; each save writes one audit record.
            if (DialogResult == DialogResult.OK)
            {
                // Autos are saved before drivers.
                foreach (var a in response.Autos)
                {
                    // Defaults are read when the box is checked and again after the defaults
                    // dialog closes, so the values used here are the last ones loaded.
                    if(chkApplyVehicleDefaults.Checked)
                    {
                        // Blank string defaults leave the lookup's value in place; the booleans
                        // below are always overwritten.
                        if (!string.IsNullOrWhiteSpace(garageLocationDefault))
                            a.GarageLocation = garageLocationDefault;
                        // Each string default is applied on its own, so a user who sets only
                        // Collision changes only Collision.
                        if (!string.IsNullOrWhiteSpace(antiLockBrakesDefault))
                            a.AntiLockBrakes = antiLockBrakesDefault;
                        if (!string.IsNullOrWhiteSpace(antiTheftDefault))
                            a.AntiTheft = antiTheftDefault;
                        if (!string.IsNullOrWhiteSpace(collisionDefault))
                            a.Collision = collisionDefault;
                        if (!string.IsNullOrWhiteSpace(comprehensiveDefault))
                            a.Comprehensive = comprehensiveDefault;
                        if (!string.IsNullOrWhiteSpace(uninsuredLimitDefault))
                            a.UMPDLimit = uninsuredLimitDefault;
                        if (!string.IsNullOrWhiteSpace(uninsuredDeductibleDefault))
                            a.UMPDDed = uninsuredDeductibleDefault;
                        if (!string.IsNullOrWhiteSpace(vehicleAnnualMileageDefault))
                            a.AnnualMileage = vehicleAnnualMileageDefault;
                        if (!string.IsNullOrWhiteSpace(vehicleUseDefault))
                            a.UseType = vehicleUseDefault;
                        if (!string.IsNullOrWhiteSpace(vehicleTowingDefault))
                            a.Towing = vehicleTowingDefault;
                        if (!string.IsNullOrWhiteSpace(vehicleRentalDefault))
                            a.Rental = vehicleRentalDefault;

                        // A missing or empty boolean default converts to false, so applying
                        // defaults clears these flags unless they are saved as true.
                        a.RideShare = vehicleRideShareDefault;
                        a.Telematics = vehicleTelematicsDefault;
                        a.OEMPartsEndorsement = vehicleOEMPartsEndorsementDefault;
                        a.EAP = vehicleEAPDefault;
                    }

                    // AfterChange is serialized here, after defaults are applied but before
                    // AutoPolicy_Id and LexisNexisOrderId are set below for a new auto.
                    var audit = new Audit()
                    {
                        AfterChange = JsonConvert.SerializeObject(a),
                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                        Agency_Id = QRGlobals.agency.Agency_Id,
                        IPAddress = QRFrontDoorClient.GetPublicIP(),
                        MachineName = QRGlobals.PCName,
                        QRMaster = QRGlobals.IsQRMaster,
                        ResourceType = "Auto"
                    };

                    // An Id of zero or less marks a record not yet stored; it is added to the
                    // current policy and the audit gets the new Id returned by AddAuto.
                    if (a.Id <= 0)
                    {
                        audit.BeforeChange = string.Empty;
                        audit.AuditAction = AuditAction.Added;
                        a.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                        a.LexisNexisOrderId = response.LexisNexisOrderId;
                        // The value returned by AddAuto, converted to a string, becomes the
                        // audit's identifier.
                        audit.ResourceIdentifier = QRFrontDoorClient.AddAuto(a, true, "").ToString();
                    }
                    else
                    {
                        audit.ResourceIdentifier = a.Id.ToString();
                        // BeforeChange is the cached copy in QRGlobals.AutosList, or "null" when
                        // no cached auto has this Id.
                        audit.BeforeChange = JsonConvert.SerializeObject(QRGlobals.AutosList.FirstOrDefault(x => x.Id == a.Id));
                        audit.AuditAction = AuditAction.Modified;
                        // Existing autos are updated with whatever the grid and defaults left on
                        // the object, including the Import choice carried in Deleted.
                        QRFrontDoorClient.UpdateAuto(a, true);
                    }


                    // One audit per auto, written after the add or update.
                    QRFrontDoorClient.AddAudit(audit);
                }

                // Becomes true after the first merge into the submitted driver, so at most one
                // returned driver is merged per close.
                var hasOldDriver = false;
                // Runs after every auto has been saved, using the same defaults and
                // Import-in-Deleted rules as the auto loop.
                foreach (var d in response.Drivers)
                {
                    if (chkApplyVehicleDefaults.Checked)
                    {
                        if (!string.IsNullOrWhiteSpace(driverLicenseStatus))
                            d.LicenseStatus = driverLicenseStatus;
                        if (!string.IsNullOrWhiteSpace(driverAgeFirstLicense))
                            d.AgeFirstLicensed = driverAgeFirstLicense;
                        if (!string.IsNullOrWhiteSpace(driverRated))
                            d.RatedDriver = driverRated;
                        if (!string.IsNullOrWhiteSpace(driverPoints))
                            d.Points = driverPoints;
                        if (!string.IsNullOrWhiteSpace(driverSuspendRevoked))
                            d.SuspendRevoked5 = driverSuspendRevoked;
                        if (!string.IsNullOrWhiteSpace(driverSr22Fr44))
                            d.SR22FR44 = driverSr22Fr44;

                        // Like the vehicle booleans, these overwrite the driver's flags even when
                        // the saved default is missing.
                        d.GoodStudent = driverGoodStudent;
                        d.Training = driverTraining;
                    }

                    // AfterChange captures the returned driver before LexisNexisOrderId is set on
                    // the non-merge path below.
                    var audit = new Audit
                    {
                        AfterChange = JsonConvert.SerializeObject(d),
                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                        Agency_Id = QRGlobals.agency.Agency_Id,
                        IPAddress = QRFrontDoorClient.GetPublicIP(),
                        MachineName = QRGlobals.PCName,
                        QRMaster = QRGlobals.IsQRMaster,
                        ResourceType = "Driver"
                    };

                    // Only the first returned driver whose first and last names match the
                    // submitted driver, case-insensitively, is merged into the submitted record;
                    // hasOldDriver keeps later matches on the normal add/update path. A submitted
                    // driver with Id 0 never merges.
                    if (submitedDriver.Id != 0 && !hasOldDriver && submitedDriver.NameLast.ToUpper() == d.NameLast.ToUpper() && submitedDriver.NameFirst.ToUpper() == d.NameFirst.ToUpper())
                    {
                        // Lookup values only fill blanks on the submitted driver; values already
                        // entered are kept.
                        if (string.IsNullOrWhiteSpace(submitedDriver.NameSuffix) && !string.IsNullOrWhiteSpace(d.NameSuffix))
                            submitedDriver.NameSuffix = d.NameSuffix;
                        // Each field is checked on its own, so a submitted driver missing only a
                        // date of birth gains just that value.
                        if (string.IsNullOrWhiteSpace(submitedDriver.NamePrefix) && !string.IsNullOrWhiteSpace(d.NamePrefix))
                            submitedDriver.NamePrefix = d.NamePrefix;
                        if (string.IsNullOrWhiteSpace(submitedDriver.DateOfBirth) && !string.IsNullOrWhiteSpace(d.DateOfBirth))
                            submitedDriver.DateOfBirth = d.DateOfBirth;
                        if (string.IsNullOrWhiteSpace(submitedDriver.LicenseNumber) && !string.IsNullOrWhiteSpace(d.LicenseNumber))
                            submitedDriver.LicenseNumber = d.LicenseNumber;
                        // Links the submitted driver to this lookup's order even when no blank
                        // field was filled.
                        submitedDriver.LexisNexisOrderId = response.LexisNexisOrderId;

                        // On this path only submitedDriver is sent to the server; the returned row
                        // d, with its Import choice and any defaults applied, is not saved itself.
                        QRFrontDoorClient.UpdateDriver(QRGlobals.agency.DatabaseName, submitedDriver);

                        // The audit takes its identifier from the returned row, while the update
                        // and BeforeChange use submitedDriver.
                        audit.ResourceIdentifier = d.Id.ToString();
                        audit.BeforeChange = JsonConvert.SerializeObject(QRGlobals.DriversList.FirstOrDefault(x => x.Id == submitedDriver.Id));
                        audit.AuditAction = AuditAction.Modified;
                        // Set last, so any later returned driver with the same names is added or
                        // updated as a separate record.
                        hasOldDriver = true;
                    }
                    else
                    {
                        // Every driver not merged into the submitted one is tagged with this
                        // lookup's order id.
                        d.LexisNexisOrderId = response.LexisNexisOrderId;
                        if (d.Id <= 0)
                        {
                            audit.BeforeChange = string.Empty;
                            audit.AuditAction = AuditAction.Added;
                            d.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                            // AddDriver takes the agency database name; its return value becomes
                            // the audit identifier.
                            audit.ResourceIdentifier = QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, d).ToString();
                        }
                        else
                        {
                            audit.ResourceIdentifier = d.Id.ToString();
                            // BeforeChange is the cached copy in QRGlobals.DriversList, or "null"
                            // when no cached driver has this Id.
                            audit.BeforeChange = JsonConvert.SerializeObject(QRGlobals.DriversList.FirstOrDefault(x => x.Id == d.Id));
                            audit.AuditAction = AuditAction.Modified;
                            // Existing drivers are updated in the agency database with the edited
                            // returned object.
                            QRFrontDoorClient.UpdateDriver(QRGlobals.agency.DatabaseName, d);
                        }
                    }

                    // One audit per returned driver, including the merged one.
                    QRFrontDoorClient.AddAudit(audit);
                }
            }
            else if (DialogResult == DialogResult.Cancel)
            {
                // On Cancel no defaults are applied and no audits are written; records that
                // already have an Id are left as they are.
                foreach (var a in response.Autos)
                {
                    if (a.Id <= 0)
                    {
                        a.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                        a.Deleted = true;
                        a.LexisNexisOrderId = response.LexisNexisOrderId;
                        // New autos are still stored, flagged deleted and tied to the order id, so
                        // the lookup results stay on the policy without being imported.
                        QRFrontDoorClient.AddAuto(a, true, "");
                    }
                }
                foreach (var d in response.Drivers)
                {
                    if (d.Id <= 0)
                    {
                        d.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                        d.Deleted = true;
                        d.LexisNexisOrderId = response.LexisNexisOrderId;
                        // Handled the same way as autos: new drivers are added flagged deleted and
                        // tagged with the order id.
                        QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, d);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the form is visible so the no-results notice appears over this dialog rather
        /// than during construction.
        /// </summary>
        private void FormDriverAutoLookup_Shown(object sender, EventArgs e)
        {
            // Any constructed form already has a successful response, because both constructors
            // throw otherwise, so this test only matters if that check changes.
            if (dgvAutos.Rows.Count == 0 && dgvDrivers.Rows.Count == 0 && response.Success)
            {
                MessageBox.Show(this, "The Driver and Auto Lookup completed successfully and no results were found." +
                    Environment.NewLine + "Please verify the search information before performing another lookup." +
                    "We recommend verifying the street address, including the street type(i.e. Dr, St, Rd) and the person's name. " +
                    "It may be helpful to use a previous address or recently changed name, and/or the street type for the address.");
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent; it has no body.
        /// </summary>
        private void FormDriverAutoLookup_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the layout and wires the events. Both buttons set DialogResult, and AcceptButton
        /// and CancelButton map Enter and Esc to them, so every close through these controls
        /// reaches FormClosing as OK or Cancel. CheckedChanged, LinkClicked, FormClosing, Load and
        /// Shown are connected here, so renaming a handler means changing its wiring too.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvAutos = new System.Windows.Forms.DataGridView();
            this.colAutoImport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAutoPrimaryDriver = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAutoYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAutoMake = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAutoModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAutoVIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDrivers = new System.Windows.Forms.DataGridView();
            this.colDriverImport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDriverNameLast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDriverNameFirst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDriverDateOfBirth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAccept = new System.Windows.Forms.Button();
            this.lblHeaderMessage = new System.Windows.Forms.Label();
            this.lblDrivers = new System.Windows.Forms.Label();
            this.lblVehicles = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblWarnings = new System.Windows.Forms.Label();
            this.chkApplyVehicleDefaults = new System.Windows.Forms.CheckBox();
            this.lnkViewDefaults = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAutos
            // 
            this.dgvAutos.AllowUserToAddRows = false;
            this.dgvAutos.AllowUserToDeleteRows = false;
            this.dgvAutos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAutos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAutos.BackgroundColor = System.Drawing.Color.AntiqueWhite;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAutos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAutos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAutos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAutoImport,
            this.colAutoPrimaryDriver,
            this.colAutoYear,
            this.colAutoMake,
            this.colAutoModel,
            this.colAutoVIN});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAutos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAutos.Location = new System.Drawing.Point(11, 286);
            this.dgvAutos.MultiSelect = false;
            this.dgvAutos.Name = "dgvAutos";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAutos.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAutos.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvAutos.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAutos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAutos.Size = new System.Drawing.Size(625, 195);
            this.dgvAutos.TabIndex = 0;
            this.dgvAutos.TabStop = false;
            // 
            // colAutoImport
            // 
            this.colAutoImport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colAutoImport.Frozen = true;
            this.colAutoImport.HeaderText = "Import?";
            this.colAutoImport.Name = "colAutoImport";
            this.colAutoImport.Width = 66;
            // 
            // colAutoPrimaryDriver
            // 
            this.colAutoPrimaryDriver.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAutoPrimaryDriver.Frozen = true;
            this.colAutoPrimaryDriver.HeaderText = "Primary Driver";
            this.colAutoPrimaryDriver.Name = "colAutoPrimaryDriver";
            this.colAutoPrimaryDriver.Width = 125;
            // 
            // colAutoYear
            // 
            this.colAutoYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colAutoYear.HeaderText = "Year";
            this.colAutoYear.Name = "colAutoYear";
            this.colAutoYear.ReadOnly = true;
            this.colAutoYear.Width = 64;
            // 
            // colAutoMake
            // 
            this.colAutoMake.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAutoMake.FillWeight = 70F;
            this.colAutoMake.HeaderText = "Make";
            this.colAutoMake.Name = "colAutoMake";
            this.colAutoMake.ReadOnly = true;
            this.colAutoMake.Width = 70;
            // 
            // colAutoModel
            // 
            this.colAutoModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAutoModel.HeaderText = "Model";
            this.colAutoModel.Name = "colAutoModel";
            this.colAutoModel.ReadOnly = true;
            this.colAutoModel.Width = 75;
            // 
            // colAutoVIN
            // 
            this.colAutoVIN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAutoVIN.HeaderText = "VIN";
            this.colAutoVIN.MinimumWidth = 150;
            this.colAutoVIN.Name = "colAutoVIN";
            this.colAutoVIN.ReadOnly = true;
            // 
            // dgvDrivers
            // 
            this.dgvDrivers.AllowUserToAddRows = false;
            this.dgvDrivers.AllowUserToDeleteRows = false;
            this.dgvDrivers.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDrivers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDrivers.BackgroundColor = System.Drawing.Color.AntiqueWhite;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDrivers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvDrivers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDrivers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDriverImport,
            this.colDriverNameLast,
            this.colDriverNameFirst,
            this.colDriverDateOfBirth});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDrivers.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvDrivers.Location = new System.Drawing.Point(11, 66);
            this.dgvDrivers.MultiSelect = false;
            this.dgvDrivers.Name = "dgvDrivers";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDrivers.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDrivers.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvDrivers.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDrivers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDrivers.Size = new System.Drawing.Size(625, 195);
            this.dgvDrivers.TabIndex = 0;
            this.dgvDrivers.TabStop = false;
            // 
            // colDriverImport
            // 
            this.colDriverImport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colDriverImport.Frozen = true;
            this.colDriverImport.HeaderText = "Import?";
            this.colDriverImport.Name = "colDriverImport";
            this.colDriverImport.Width = 66;
            // 
            // colDriverNameLast
            // 
            this.colDriverNameLast.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDriverNameLast.HeaderText = "Last Name";
            this.colDriverNameLast.MinimumWidth = 100;
            this.colDriverNameLast.Name = "colDriverNameLast";
            this.colDriverNameLast.ReadOnly = true;
            // 
            // colDriverNameFirst
            // 
            this.colDriverNameFirst.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDriverNameFirst.HeaderText = "First Name";
            this.colDriverNameFirst.MinimumWidth = 100;
            this.colDriverNameFirst.Name = "colDriverNameFirst";
            this.colDriverNameFirst.ReadOnly = true;
            // 
            // colDriverDateOfBirth
            // 
            this.colDriverDateOfBirth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDriverDateOfBirth.HeaderText = "Date of Birth";
            this.colDriverDateOfBirth.MinimumWidth = 110;
            this.colDriverDateOfBirth.Name = "colDriverDateOfBirth";
            this.colDriverDateOfBirth.ReadOnly = true;
            this.colDriverDateOfBirth.Width = 110;
            // 
            // btnAccept
            // 
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAccept.Location = new System.Drawing.Point(333, 487);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 29);
            this.btnAccept.TabIndex = 5;
            this.btnAccept.Text = "Import";
            this.btnAccept.UseVisualStyleBackColor = true;
            // 
            // lblHeaderMessage
            // 
            this.lblHeaderMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeaderMessage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderMessage.Location = new System.Drawing.Point(0, 0);
            this.lblHeaderMessage.Name = "lblHeaderMessage";
            this.lblHeaderMessage.Size = new System.Drawing.Size(649, 44);
            this.lblHeaderMessage.TabIndex = 0;
            this.lblHeaderMessage.Text = "The following drivers and vehicles were returned from LexisNexis.\r\nCheck the drivers and vehicles that you would like to import and click Import.\r\n";
            this.lblHeaderMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDrivers
            // 
            this.lblDrivers.AutoSize = true;
            this.lblDrivers.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDrivers.Location = new System.Drawing.Point(8, 44);
            this.lblDrivers.Name = "lblDrivers";
            this.lblDrivers.Size = new System.Drawing.Size(55, 19);
            this.lblDrivers.TabIndex = 6;
            this.lblDrivers.Text = "Drivers";
            // 
            // lblVehicles
            // 
            this.lblVehicles.AutoSize = true;
            this.lblVehicles.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVehicles.Location = new System.Drawing.Point(12, 264);
            this.lblVehicles.Name = "lblVehicles";
            this.lblVehicles.Size = new System.Drawing.Size(63, 19);
            this.lblVehicles.TabIndex = 7;
            this.lblVehicles.Text = "Vehicles";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(227, 487);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblWarnings
            // 
            this.lblWarnings.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarnings.Location = new System.Drawing.Point(108, 518);
            this.lblWarnings.Name = "lblWarnings";
            this.lblWarnings.Size = new System.Drawing.Size(435, 28);
            this.lblWarnings.TabIndex = 9;
            this.lblWarnings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkApplyVehicleDefaults
            // 
            this.chkApplyVehicleDefaults.AutoSize = true;
            this.chkApplyVehicleDefaults.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkApplyVehicleDefaults.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkApplyVehicleDefaults.Location = new System.Drawing.Point(122, 522);
            this.chkApplyVehicleDefaults.Name = "chkApplyVehicleDefaults";
            this.chkApplyVehicleDefaults.Size = new System.Drawing.Size(311, 23);
            this.chkApplyVehicleDefaults.TabIndex = 10;
            this.chkApplyVehicleDefaults.Text = "Apply Vehicle and Driver Defaults on Import";
            this.chkApplyVehicleDefaults.UseVisualStyleBackColor = true;
            this.chkApplyVehicleDefaults.CheckedChanged += new System.EventHandler(this.chkApplyVehicleDefaults_CheckedChanged);
            // 
            // lnkViewDefaults
            // 
            this.lnkViewDefaults.AutoSize = true;
            this.lnkViewDefaults.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkViewDefaults.Location = new System.Drawing.Point(439, 523);
            this.lnkViewDefaults.Name = "lnkViewDefaults";
            this.lnkViewDefaults.Size = new System.Drawing.Size(100, 19);
            this.lnkViewDefaults.TabIndex = 15;
            this.lnkViewDefaults.TabStop = true;
            this.lnkViewDefaults.Text = "View Defaults";
            this.lnkViewDefaults.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkViewDefaults_LinkClicked);
            // 
            // FormDriverAutoLookup
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Linen;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(649, 547);
            this.Controls.Add(this.lnkViewDefaults);
            this.Controls.Add(this.chkApplyVehicleDefaults);
            this.Controls.Add(this.lblWarnings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblVehicles);
            this.Controls.Add(this.lblDrivers);
            this.Controls.Add(this.lblHeaderMessage);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.dgvDrivers);
            this.Controls.Add(this.dgvAutos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDriverAutoLookup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Driver and Auto Lookup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDriverAutoLookup_FormClosing);
            this.Load += new System.EventHandler(this.FormDriverAutoLookup_Load);
            this.Shown += new System.EventHandler(this.FormDriverAutoLookup_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
