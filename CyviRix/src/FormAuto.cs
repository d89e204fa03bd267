/*
 * Runs the Add/Edit Vehicle dialog for one Auto. On load it fills the year and driver lists,
 * copies the passed Auto into the controls, shows or hides the UM group by state, and records a
 * Viewed audit for a stored vehicle. Year, make, model and body style form a cascade: each change
 * asks QRFrontDoorClient for the next list, and a body style fills the detail lists, the cost and,
 * in year/make/model mode, the VIN. Save and Delete build a new Auto from the controls, send it to
 * QRFrontDoorClient and write an audit. The loading flag, set only during Load, stops the
 * body-style lookup and the garage popup while values are assigned in code.
 */
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormAuto : Form
    {
        /// <summary>
        /// The Auto given to the constructor. The code here only reads it: first to fill the
        /// controls, and later to copy across a field that has no control.
        /// </summary>
        private Auto auto;
        /// <summary>
        /// Set to the same object as auto once Load ends. Nothing here writes to that object, so at
        /// save time it still holds the loaded values for the audit's BeforeChange.
        /// </summary>
        private Auto previousAuto;
        private FormBelmeRo mainForm;
        /// <summary>
        /// True only while FormAuto_Load runs. It makes AutoBodyStyleChanged return at once and
        /// makes UpdateGarageLocation skip the new-location dialog.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// Once set, further length-of-ownership changes made during loading are not validated
        /// again.
        /// </summary>
        private bool ownershipPromptDisplayed = false;
        /// <summary>
        /// The State argument, compared with two-letter codes. It decides whether the UM group
        /// shows, whether the UMPD defaults apply ("FL" skips them), and whether the garage-state
        /// warning appears.
        /// </summary>
        private string state;
        /// <summary>
        /// Keeps the stored garage value in the form "choice*address" so that "Add New Location"
        /// can prefill the dialog. It is replaced after each complete entry in that dialog.
        /// </summary>
        private string savedGarageLocation;

        /// <summary>
        /// Builds a new list on every read. Callers use it only to clear the DataSource of each
        /// box, so no list is kept.
        /// </summary>
        private List<ComboBox> makeModelFields
        {
            get { return new List<ComboBox> { cboAutoMake, cboAutoModel, cboAutoBodyStyle }; }
        }

        private List<ComboBox> detailsFields
        {
            get { return new List<ComboBox> { cboAutoPassiveRestraints, cboAutoDrive, cboAutoEngineInfo, cboAutoFuel, cboAutoAntiLockBrakes, cboAutoAntiTheft }; }
        }

        #region Constructor
        /// <summary>
        /// State defaults to "" and MainForm to null. The mailing and property garage choices read
        /// controls on mainForm, so those choices need a MainForm to be passed.
        /// </summary>
        public FormAuto(Auto Auto, string formTitle, string State = "", FormBelmeRo MainForm = null)
        {
            InitializeComponent();
            auto = Auto;
            state = State;
            Text = formTitle;
            mainForm = MainForm;
        }
        #endregion

        #region Load
        /// <summary>
        /// The order matters. The lists must exist before PopulateAutoFormFromObject sets Text
        /// values that have to match their items. SetAutoPanels then applies the state rules.
        /// Clearing loading afterwards lets the later user edits run the lookups.
        /// </summary>
        private void FormAuto_Load(object sender, EventArgs e)
        {
            loading = true;

            PopulateDropDowns();
            PopulateAutoFormFromObject();
            SetAutoPanels();
            cboAutoVIN.Focus();

            loading = false;
            previousAuto = auto;
            // Only an Auto with a non-zero Id gets a Viewed audit. A new vehicle, which has Id 0,
            // is not audited here.
            if (auto.Id != 0) QRFrontDoor.QRFrontDoorClient.AddAudit(new QRFrontDoor.Audit() { BeforeChange = string.Empty, AfterChange = string.Empty, AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Agency_Id = QRGlobals.agency.Agency_Id, AuditAction = QRFrontDoor.AuditAction.Viewed, IPAddress = QRFrontDoor.QRFrontDoorClient.GetPublicIP(), MachineName = QRGlobals.PCName, QRMaster = QRGlobals.IsQRMaster, ResourceType = "Auto", ResourceIdentifier = auto.Id.ToString() });
        }
        #endregion

        #region Populate
        /// <summary>
        /// The year list comes from Auto.GetYears. The driver list starts with a blank entry, so no
        /// driver is preselected.
        /// </summary>
        private void PopulateDropDowns()
        {
            cboAutoYear.DataSource = Auto.GetYears();

            var driverNames = new List<string> { "" };
            // Joins first name, middle initial and last name, then turns one double space into a
            // single space. Example: "Ann", "Marie", "Lee" gives "Ann M Lee". "Ann", null, "Lee"
            // gives "Ann  Lee", which becomes "Ann Lee". An empty middle name yields '\0', and
            // that character is stripped.
            QRGlobals.DriversList.ForEach(x => driverNames.Add((x.NameFirst + " " + x.NameMiddle?.FirstOrDefault().ToString().Replace("\0", "") + " " + x.NameLast).Replace("  "," ")));
            cboAutoPrimaryDriver.DataSource = driverNames;
        }
        
        /// <summary>
        /// Copies every field of auto into its control and picks the VIN or year/make/model mode
        /// from the VIN.
        /// </summary>
        private void PopulateAutoFormFromObject()
        {
            lblAutoId.Text = auto.Id.ToString();
            // Year, make and model are set in that order. Setting the year can fire
            // AutoYearChanged, which reloads the make list and blanks it. Setting the make can do
            // the same to the model list. Each box therefore has to be written after the one
            // before it. A year of 0 shows as blank.
            cboAutoYear.Text = EmptyStringIfZero(auto.Year.ToString());
            cboAutoMake.Text = auto.Make;
            // Turns '#' back into '/', which reverses the change CreateAutoObjectFromForm makes
            // when saving. For example, a stored "F-150#250" shows as "F-150/250".
            cboAutoModel.Text = auto.Model; cboAutoModel.Text = cboAutoModel.Text.Replace("#", "/");
            if (!string.IsNullOrWhiteSpace(auto.VIN)) cboAutoVIN.Text = auto.VIN.ToUpper();
            else cboAutoVIN.Text = cboAutoVIN.Text.ToUpper();

            
            // With no VIN, both radio buttons are enabled. Only a form titled "Add Vehicle" checks
            // year/make/model; otherwise neither is checked and both entry modes stay disabled
            // until the user picks one.
            if (cboAutoVIN.Text == string.Empty)
            {
                rdobtnValidVIN.Enabled = true;
                rdobtnMkModYr.Enabled = true;
                if (Text == "Add Vehicle") { rdobtnMkModYr.Checked = true; } // if vin is null for an existing auto record, then leave all radio button uncheck. so that user can make the choice.
            }
            else if (cboAutoVIN.Text.EndsWith("111111"))
            {
                // A VIN ending in "111111" enables and checks only the year/make/model option, so
                // the VIN button stays disabled. Any other non-empty VIN selects VIN mode.
                rdobtnMkModYr.Enabled = true;
                rdobtnMkModYr.Checked = true;
            }
            else
            {
                rdobtnValidVIN.Enabled = true;
                rdobtnValidVIN.Checked = true;
            }

            cboAutoBodyStyle.Text = auto.BodyStyle;
            cboAutoDrive.Text = auto.Drive;
            cboAutoEngineInfo.Text = auto.EngineInfo;
            cboAutoFuel.Text = auto.Fuel;
            // A stored cost of "-1" leaves the cost box blank.
            if (auto.CostNewValue != "-1") txtAutoCostNew.Text = auto.CostNewValue;
            cboAutoPassiveRestraints.Text = auto.PassiveRestraints;
            cboAutoAntiLockBrakes.Text = auto.AntiLockBrakes;
            cboAutoAntiTheft.Text = auto.AntiTheft;
            cboAutoOwnershipStatus.Text = auto.OwnershipStatus;
            cboAutoLengthOfOwnership.Text = auto.LengthOfOwnership;
            // Numeric text fields keep the values "-1" and null as blanks, so they are not shown
            // as real figures.
            txtAutoAnnualMileage.Text = EmptyStringIfNegative(auto.AnnualMileage);
            cboAutoPrimaryDriver.Text = auto.PrimaryDriver;
            cboAutoCollision.Text = auto.Collision;
            cboAutoComprehensive.Text = auto.Comprehensive;
            cboUMPDDed.Text = auto.UMPDDed;
            cboUMPDLimit.Text = auto.UMPDLimit;
            txtAutoOdometerReading.Text = auto.OdometerReading;
            cboAutoUse.Text = auto.UseType;
            chkAutoOriginalOwner.Checked = auto.OriginalOwner;
            chkAutoExistingDamage.Checked = auto.ExistingDamage;
            chkAutoRideShare.Checked = auto.RideShare;
            chkAutoTelematics.Checked = auto.Telematics;
            chkAutoOEMPartsEndorsement.Checked = auto.OEMPartsEndorsement;
            txtAutoMilesOneWay.Text = EmptyStringIfNegative(auto.MilesOneWay);
            cboAutoDaysPerWeek.Text = EmptyStringIfNegative(auto.DaysPerWeek);
            cboAutoWeeksPerMonth.Text = EmptyStringIfNegative(auto.WeeksPerMonth);
            cboAutoTowing.Text = auto.Towing;
            chkEAP.Checked = auto.EAP;
            cboAutoRental.Text = auto.Rental;
            txtAMSAutoId.Text = auto.AMSAutoId;
            // The stored garage value has the form "choice*address". For example, "Add New
            // Location*1 Main :  : Town : ST : 12345" puts the choice in the combo box and the
            // address in the text box.
            if (!string.IsNullOrWhiteSpace(auto.GarageLocation))
            {
                // save garage location for later use
                savedGarageLocation = auto.GarageLocation;

                // update UI fields
                string[] txt = auto.GarageLocation.Split('*');
                // With more than one '*', only the choice is set and the text box keeps its old
                // value.
                if (txt.Length > 0)
                {
                    cboGarageLocation.Text = txt[0];
                    if (txt.Length == 2) txtGarageLocation.Text = txt[1];
                }
            }
            // Passing false while loading means "Add New Location" does not open its dialog. The
            // call still rebuilds or clears txtGarageLocation from the current choice, so the
            // mailing and property choices show the main form's current addresses rather than the
            // stored text.
            UpdateGarageLocation(!loading); // Parm passed prevents the popup from showing when both panels are being populated
        }
        #endregion Populate

        #region SetPanels
        /// <summary>
        /// A blank state leaves pnlUM as the designer built it. The listed states disable and hide
        /// it, and every other state enables and shows it.
        /// </summary>
        private void SetAutoPanels()
        {
            if (!string.IsNullOrWhiteSpace(state))
            {
                if (state == "AL" || state == "AZ" || state == "CT" || state == "FL" || state == "IA" || state == "KS" || state == "KY" || state == "MA" || state == "MI" || state == "MN" || state == "MO" || state == "NE" || state == "NH" || state == "NV" || state == "NY" || state == "OK" || state == "PA" || state == "WI")
                    pnlUM.DisableAndHideControl();
                else
                    pnlUM.EnableAndShowControl();
            }
        }
        #endregion SetPanels

        /// <summary>
        /// Only the exact text "0" becomes blank. For example, "00" is returned unchanged.
        /// </summary>
        private string EmptyStringIfZero(string Submitted)
        {
            if (Submitted == "0") return "";
            else return Submitted;
        }

        /// <summary>
        /// Only null and the exact text "-1" become blank. Other negatives such as "-2" pass
        /// through.
        /// </summary>
        private string EmptyStringIfNegative(string Submitted)
        {
            if (Submitted == null || Submitted == "-1") return "";
            else return Submitted.ToString();
        }

        /// <summary>
        /// Reloads the make list for the chosen year, then checks the length of ownership against
        /// that year. Any lookup failure is swallowed, so the make list keeps what it had. The wait
        /// cursor is still cleared in finally.
        /// </summary>
        private void AutoYearChanged(object sender, EventArgs e)
        {
            // Each cascade handler writes the placeholder into the next box before its lookup, and
            // returns early when its own box shows the placeholder. This stops the placeholder
            // write from starting a lookup with a bogus key.
            if (cboAutoYear.Text == "working. . .") return;
            UseWaitCursor = true;
            try
            {
                if (!string.IsNullOrWhiteSpace(cboAutoYear.Text))
                {
                    cboAutoMake.Text = "working. . ."; cboAutoMake.Refresh();
                    var makes = QRFrontDoorClient.GetDataOneAutoMakes(cboAutoYear.Text);

                    // A blank first entry lets Text "" select nothing meaningful, so the user has
                    // to choose a make.
                    makes.Insert(0, ""); // insert blank line
                    cboAutoMake.DataSource = makes;
                    cboAutoMake.Text = "";
                }
                else
                {
                    cboAutoMake.DataSource = null;
                }
            }
            catch { }
            finally { UseWaitCursor = false; }
            // This runs outside the try block, so it runs even after a failed lookup.
            ValidateLengthOfOwnership();
        }

        /// <summary>
        /// Works like AutoYearChanged one level down: it uses the year and make to load the models.
        /// A blank make drops the model list.
        /// </summary>
        private void AutMakeChanged(object sender, EventArgs e)
        {
            if (cboAutoMake.Text == "working. . .") return;
            UseWaitCursor = true;
            try
            {

                if (!string.IsNullOrWhiteSpace(cboAutoMake.Text))
                {
                    cboAutoModel.Text = "working. . ."; cboAutoModel.Refresh();
                    var models = QRFrontDoorClient.GetDataOneAutoModels(cboAutoYear.Text, cboAutoMake.Text);
                    models.Insert(0, ""); // insert blank line
                    cboAutoModel.DataSource = models;
                    cboAutoModel.Text = "";
                }
                else
                {
                    cboAutoModel.DataSource = null;
                }
            }
            catch { }
            finally { UseWaitCursor = false; }
        }

        /// <summary>
        /// Loads the body styles for the year, make and model. A blank model drops the style list.
        /// </summary>
        private void AutoModelChanged(object sender, EventArgs e)
        {
            if (cboAutoModel.Text == "working. . .") return;
            UseWaitCursor = true;
            try
            {

                if (!string.IsNullOrWhiteSpace(cboAutoModel.Text))
                {
                    cboAutoBodyStyle.Text = "working. . ."; cboAutoBodyStyle.Refresh();
                    var styles = QRFrontDoorClient.GetDataOneAutoStyles(cboAutoYear.Text, cboAutoMake.Text, cboAutoModel.Text);
                    styles.Insert(0, ""); // insert blank line
                    cboAutoBodyStyle.DataSource = styles;
                    cboAutoBodyStyle.Text = "";
                }
                else
                {
                    cboAutoBodyStyle.DataSource = null;
                }
            }
            catch { }
            finally { UseWaitCursor = false; }
        }

        /// <summary>
        /// Skipped during load, so the stored detail values are not replaced by lookup results.
        /// </summary>
        private void AutoBodyStyleChanged(object sender, EventArgs e)
        {
            if (loading) return;

            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // A blank or placeholder style does no lookup, and the finally block still resets
                // the cursor.
                if (cboAutoBodyStyle.Text == "working. . ." || cboAutoBodyStyle.Text == "") return;
                var autos = QRFrontDoorClient.GetDataOneAutos(cboAutoYear.Text, cboAutoMake.Text, cboAutoModel.Text, cboAutoBodyStyle.Text);
                cboAutoPassiveRestraints.DataSource = autos.Select(x => x.RESTRAINT_TYPE).Distinct().ToList();
                cboAutoDrive.DataSource = autos.Select(x => x.DRIVE_TYPE).Distinct().ToList();
                cboAutoEngineInfo.DataSource = autos.Select(x => x.DEF_ENGINE_SIZE).Distinct().ToList();
                // Each detail list holds the distinct values across all matching autos. For
                // example, fuel codes G, G and Y become "Gasoline" and "Gas/Electric Hybrid".
                cboAutoFuel.DataSource = autos.Select(x => ConvertFuelType(x.FUEL_TYPE)).Distinct().ToList();

                // Auto select, if only 1 value
                if (cboAutoPassiveRestraints.Items.Count == 1) cboAutoPassiveRestraints.SelectedIndex = 0;
                if (cboAutoDrive.Items.Count == 1) cboAutoDrive.SelectedIndex = 0;
                if (cboAutoEngineInfo.Items.Count == 1) cboAutoEngineInfo.SelectedIndex = 0;
                if (cboAutoFuel.Items.Count == 1) cboAutoFuel.SelectedIndex = 0;

                //We need to have VIN populated
                if (rdobtnMkModYr.Checked)
                {
                    // In year/make/model mode the VIN box takes the first match's FULL_FAKE_VIN,
                    // which gives the saved record a VIN. The cost always comes from the first
                    // match. If there are no matches, autos[0] throws into the empty catch, so the
                    // VIN and cost keep their old values.
                    cboAutoVIN.Text = autos[0].FULL_FAKE_VIN;
                }

                txtAutoCostNew.Text = autos[0].MSRP;

                // Clears any highlighted text in the four boxes after their lists are reassigned.
                cboAutoPassiveRestraints.Select(0, 0);
                cboAutoDrive.Select(0, 0);
                cboAutoEngineInfo.Select(0, 0);
                cboAutoFuel.Select(0, 0);
            }
            catch { }
            finally { Cursor = System.Windows.Forms.Cursors.Default; }
        }

        /// <summary>
        /// Maps a one- or two-letter fuel code to a display name.
        /// </summary>
        private string ConvertFuelType(string fuelType)
        {
            switch (fuelType)
            {
                case "B": return "Bio Diesel";
                case "D": return "Diesel";
                case "DH": return "Diesel Hybrid";
                case "F": return "Flex Fuel";
                case "G": return "Gasoline";
                case "H": return "Hydrogen Fuel Cell";
                case "I": return "Plug-in Hybrid";
                case "L": return "Electric";
                case "N": return "Natural Gas";
                case "P": return "Propane";
                case "Y": return "Gas/Electric Hybrid";
            }
            // Any code not listed, including null, maps to "". Several unknown codes therefore
            // collapse into one blank entry after Distinct.
            return "";
        }

        /// <summary>
        /// Only Business, Farming and Pleasure hide the commute fields. Any other value, including
        /// blank, shows them.
        /// </summary>
        private void cboAutoUse_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboAutoUse.Text)
            {
                case "Business":
                case "Farming":
                case "Pleasure":
                    lblAutoMilesOneWay.Visible = false;
                    lblAutoDaysPerWeek.Visible = false;
                    lblAutoWeeksPerMonth.Visible = false;
                    txtAutoMilesOneWay.Visible = false;
                    cboAutoDaysPerWeek.Visible = false;
                    cboAutoWeeksPerMonth.Visible = false;
                    // The hidden commute fields are also emptied, so CreateAutoObjectFromForm
                    // saves them as empty strings.
                    txtAutoMilesOneWay.Text = ""; cboAutoDaysPerWeek.Text = ""; cboAutoWeeksPerMonth.Text = "";
                    break;
                default:
                    lblAutoMilesOneWay.Visible = true;
                    lblAutoDaysPerWeek.Visible = true;
                    lblAutoWeeksPerMonth.Visible = true;
                    txtAutoMilesOneWay.Visible = true;
                    cboAutoDaysPerWeek.Visible = true;
                    cboAutoWeeksPerMonth.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// During loading only the first change is validated, and the flag then stays set. After
        /// loading, every text change is validated.
        /// </summary>
        private void cboAutoLengthOfOwnership_TextChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                if (!ownershipPromptDisplayed)
                {
                    ValidateLengthOfOwnership();
                    ownershipPromptDisplayed = true;
                }
            }
            else
            {
                ValidateLengthOfOwnership();
            }
        }

        /// <summary>
        /// Clears the length of ownership when the chosen year is too recent for it. It runs only
        /// when both boxes are non-blank. Any exception, for example from an unparsable year, is
        /// swallowed.
        /// </summary>
        private void ValidateLengthOfOwnership()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(cboAutoLengthOfOwnership.Text) && !string.IsNullOrWhiteSpace(cboAutoYear.Text))
                {
                    int v = CyviRix.CommonFunctions.GetYearsDifferenceFromYear(cboAutoYear.Text);
                    int o = -1;

                    // Sets the minimum count o that GetYearsDifferenceFromYear must reach for each
                    // choice. Choices not listed keep o at -1, which passes whenever v is -1 or
                    // more. Example: with v = 2, "5 or more years" gives 2 < 4, so the message
                    // shows and the box is cleared.
                    if (cboAutoLengthOfOwnership.Text == "1 to 2 years") { o = 0; }
                    else if (cboAutoLengthOfOwnership.Text == "2 to 5 years") { o = 1; }
                    else if (cboAutoLengthOfOwnership.Text == "5 or more years") { o = 4; }

                    if (v < o)
                    {
                        MessageBox.Show(this, "A " + cboAutoYear.Text + " vehicle cannot be owned for " + cboAutoLengthOfOwnership.Text + "." + Environment.NewLine + "Please verify and update Vehicle Year or Length of Ownership", "Invalid Year / Length Of Ownership");
                        cboAutoLengthOfOwnership.Text = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The VIN is uppercased and trimmed in the box itself, so the box shows the value that is
        /// looked up.
        /// </summary>
        private void btnGetVehicleFomVin_Click(object sender, EventArgs e)
        {
            cboAutoVIN.Text = cboAutoVIN.Text.ToUpper().Trim();
            SetAutoBasedOnVIN(cboAutoVIN.Text);
        }

        /// <summary>
        /// Only a 17-character VIN is looked up. Any other length shows an error and changes
        /// nothing.
        /// </summary>
        private void SetAutoBasedOnVIN(string VinNumber)
        {
            if (VinNumber.Length == 17)
            {
                
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    string newVinString = VinNumber.Substring(0, 8) + VinNumber.Substring(9, 2);
                    List<DataOneAuto> autos = QRFrontDoorClient.GetDataOneAutosByVIN(VinNumber);
                    // A null or empty result shows a message and leaves every field unchanged.
                    if (autos == null || autos.Count == 0) { MessageBox.Show(this, "There are no matches for the VIN entered.", "Invalid/Unaccepted VIN"); }
                    else
                    {
                        int ai = 0;
                        if (autos.Count == 1)
                        {
                            MessageBox.Show(this, "VIN has been identified successfully!!!" + Environment.NewLine + autos[ai].YEAR + " " + autos[ai].MAKE + " " + autos[ai].MODEL + Environment.NewLine + Environment.NewLine + "Vehicle information will now be updated.", "Vehicle Found!!!");
                            rdobtnValidVIN.Checked = true;
                        }
                        else
                        {

                            // With several matches the user picks one in FormDataTable. A negative
                            // si means no pick was made, and the return still runs the finally
                            // block that resets the cursor.
                            using (FormDataTable f = new FormDataTable(autos, null))
                            {
                                f.ShowDialog();
                                // Checking the VIN radio disables the year/make/model boxes, but
                                // the code can still set their Text.
                                if (f.si < 0) return;
                                ai = f.si;
                                rdobtnValidVIN.Checked = true;
                            }
                        }
                        // Year, make, model and style are assigned in cascade order so that each
                        // list is reloaded before the value from the next match is written to it.
                        // Drive and cost follow from the same match.
                        cboAutoYear.Text = autos[ai].YEAR.ToString();
                        cboAutoMake.Text = autos[ai].MAKE;
                        cboAutoModel.Text = autos[ai].MODEL;
                        cboAutoBodyStyle.Text = autos[ai].STYLE;
                        cboAutoDrive.Text = autos[ai].DRIVE_TYPE;
                        txtAutoCostNew.Text = autos[ai].MSRP;
                    }
                }
                catch { }
                finally { Cursor = System.Windows.Forms.Cursors.Default; }
            }
            else { MessageBox.Show(this, "Invalid VIN", "Invalid VIN", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Fills only blank fields, each from the AgencyUserDefaults entry whose Field.Name
        /// matches. A missing entry gives null, which leaves the box blank.
        /// </summary>
        private void btnApplyDefaultsVehicle_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cboGarageLocation.Text)) cboGarageLocation.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "GarageLocation")?.DefaultValue;
            if (string.IsNullOrEmpty(cboAutoAntiLockBrakes.Text)) cboAutoAntiLockBrakes.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AntiLockBrakes")?.DefaultValue;
            if (string.IsNullOrEmpty(cboAutoAntiTheft.Text)) cboAutoAntiTheft.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AntiTheft")?.DefaultValue;
            if (string.IsNullOrEmpty(cboAutoCollision.Text)) cboAutoCollision.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Collision")?.DefaultValue;
            if (string.IsNullOrEmpty(cboAutoComprehensive.Text)) cboAutoComprehensive.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Comprehensive")?.DefaultValue;
            // In "FL" the UMPD limit and deductible are not defaulted.
            if (state != "FL")
            {
                if (string.IsNullOrEmpty(cboUMPDLimit.Text)) cboUMPDLimit.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UMPDLimit")?.DefaultValue;
                if (string.IsNullOrEmpty(cboUMPDDed.Text)) cboUMPDDed.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UMPDDed")?.DefaultValue;
            }
            if (string.IsNullOrEmpty(cboAutoUse.Text)) cboAutoUse.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UseType")?.DefaultValue;
            if (string.IsNullOrEmpty(txtAutoAnnualMileage.Text)) txtAutoAnnualMileage.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AnnualMileage")?.DefaultValue;
            if (string.IsNullOrEmpty(cboAutoTowing.Text)) cboAutoTowing.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Towing")?.DefaultValue;
            if (string.IsNullOrEmpty(cboAutoRental.Text)) cboAutoRental.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Rental")?.DefaultValue;
            // Checkboxes are only ever switched on here. A missing, empty or unparsable default
            // leaves the box as it is.
            if (!chkAutoRideShare.Checked) chkAutoRideShare.Checked = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "RideShare")?.DefaultValue, out bool isRideShare) && isRideShare;
            if (!chkAutoTelematics.Checked) chkAutoTelematics.Checked = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "Telematics")?.DefaultValue, out bool isTelematics) && isTelematics;
            if (!chkAutoOEMPartsEndorsement.Checked) chkAutoOEMPartsEndorsement.Checked = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "OEMPartsEndorsement")?.DefaultValue, out bool isOEMPartsEndorsement) && isOEMPartsEndorsement;
            if (!chkEAP.Checked) chkEAP.Checked = bool.TryParse(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "EAP")?.DefaultValue, out bool isEAP) && isEAP;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs only after Yes. The Auto is rebuilt from the form, so its Id comes from lblAutoId.
        /// The delete call, the Deleted audit and Close then run in that order.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Are you sure you want to delete this vehicle?", "Delete Vehicle Confirmation",
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                var Auto = CreateAutoObjectFromForm();
                QRFrontDoorClient.AutoMarkAsDeleted(Auto);
                QRFrontDoor.QRFrontDoorClient.AddAudit(new QRFrontDoor.Audit() { BeforeChange = string.Empty, AfterChange = string.Empty, AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Agency_Id = QRGlobals.agency.Agency_Id, AuditAction = QRFrontDoor.AuditAction.Deleted, IPAddress = QRFrontDoor.QRFrontDoorClient.GetPublicIP(), MachineName = QRGlobals.PCName, QRMaster = QRGlobals.IsQRMaster, ResourceType = "Auto", ResourceIdentifier = Auto.Id.ToString() });
                Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveAuto();
        }

        /// <summary>
        /// Needs either a VIN or a year. Without both, a warning shows and nothing is sent.
        /// </summary>
        private void SaveAuto()
        {
            if (string.IsNullOrWhiteSpace(cboAutoVIN.Text) && string.IsNullOrWhiteSpace(cboAutoYear.Text))
            {
                MessageBox.Show(this, "To save a vehicle you must either enter a VIN# or year.", "Unable to save vehicle", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                var Auto = CreateAutoObjectFromForm();

                int autoId;
                // Id 0 means the vehicle is new, so it is added. Otherwise the existing record is
                // updated. A positive returned Id replaces the form's Id.
                if (Auto.Id == 0) autoId = QRFrontDoorClient.AddAuto(Auto, true, "");
                else autoId = QRFrontDoorClient.UpdateAuto(Auto, true);
                if (autoId > 0)
                {
                    Auto.Id = autoId;
                    lblAutoId.Text = Convert.ToString(autoId);
                }

                // The shared autos list is reloaded from the server whether or not the save
                // returned a positive Id.
                QRGlobals.AutosList = CyviRix.EllaNia.QRFrontDoorClient.GetAutosList(QRGlobals.autoPolicy.Id);
                // The audit and Close happen only for a positive Id. Otherwise the dialog stays
                // open with no message.
                if (autoId > 0)
                {
                    var c = new QRFrontDoor.Audit() { AfterChange = Newtonsoft.Json.JsonConvert.SerializeObject(Auto), AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Agency_Id = QRGlobals.agency.Agency_Id, IPAddress = QRFrontDoor.QRFrontDoorClient.GetPublicIP(), MachineName = QRGlobals.PCName, QRMaster = QRGlobals.IsQRMaster, ResourceType = "Auto", ResourceIdentifier = autoId.ToString() };
                    // An Added audit is written when the loaded vehicle had Id 0. Otherwise a
                    // Modified audit is written, with the loaded Auto serialized as BeforeChange.
                    if (previousAuto.Id == 0) { c.BeforeChange = string.Empty; c.AuditAction = QRFrontDoor.AuditAction.Added; }
                    else { c.BeforeChange = Newtonsoft.Json.JsonConvert.SerializeObject(previousAuto); c.AuditAction = QRFrontDoor.AuditAction.Modified; }
                    QRFrontDoor.QRFrontDoorClient.AddAudit(c);
                    Close();
                }
            }
        }

        /// <summary>
        /// A conversion failure stops the filling at that point. The error
        /// is logged, and the partly filled object is still returned with its remaining fields at
        /// their defaults.
        /// </summary>
        private Auto CreateAutoObjectFromForm()
        {
            Auto Auto = new Auto();

            try
            {
                // lblAutoId holds the Id that PopulateAutoFormFromObject set, or the Id that
                // SaveAuto set after a save.
                Auto.Id = Convert.ToInt32(lblAutoId.Text);
                Auto.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                Auto.AntiLockBrakes = cboAutoAntiLockBrakes.Text;
                // A blank year becomes 0. A non-numeric year throws, which stops the filling here
                // and leaves the later fields at their defaults.
                Auto.Year = string.IsNullOrWhiteSpace(cboAutoYear.Text) ? 0 : Convert.ToInt32(cboAutoYear.Text);
                Auto.Make = cboAutoMake.Text;
                // '/' is stored as '#', and PopulateAutoFormFromObject reverses this.
                Auto.Model = cboAutoModel.Text.Replace("/", "#");
                Auto.VIN = cboAutoVIN.Text;
                Auto.BodyStyle = cboAutoBodyStyle.Text;
                Auto.Drive = cboAutoDrive.Text;
                Auto.EngineInfo = cboAutoEngineInfo.Text;
                Auto.Fuel = cboAutoFuel.Text;
                Auto.CostNewValue = txtAutoCostNew.Text;
                Auto.PassiveRestraints = cboAutoPassiveRestraints.Text;
                // The anti-lock brakes box feeds both AntiLockBrakes and ABS.
                Auto.ABS = cboAutoAntiLockBrakes.Text;
                Auto.AntiTheft = cboAutoAntiTheft.Text;
                Auto.OwnershipStatus = cboAutoOwnershipStatus.Text;
                Auto.LengthOfOwnership = cboAutoLengthOfOwnership.Text;
                Auto.AnnualMileage = txtAutoAnnualMileage.Text;
                Auto.PrimaryDriver = cboAutoPrimaryDriver.Text;
                Auto.Collision = cboAutoCollision.Text;
                Auto.Comprehensive = cboAutoComprehensive.Text;
                Auto.UMPDDed = cboUMPDDed.Text;
                Auto.UMPDLimit = cboUMPDLimit.Text;
                Auto.OdometerReading = txtAutoOdometerReading.Text;
                Auto.UseType = cboAutoUse.Text;
                Auto.OriginalOwner = chkAutoOriginalOwner.Checked;
                Auto.ExistingDamage = chkAutoExistingDamage.Checked;
                Auto.RideShare = chkAutoRideShare.Checked;
                Auto.Telematics = chkAutoTelematics.Checked;
                Auto.OEMPartsEndorsement = chkAutoOEMPartsEndorsement.Checked;
                Auto.MilesOneWay = txtAutoMilesOneWay.Text;
                Auto.DaysPerWeek = cboAutoDaysPerWeek.Text;
                Auto.WeeksPerMonth = cboAutoWeeksPerMonth.Text;
                Auto.Towing = cboAutoTowing.Text;
                Auto.EAP = chkEAP.Checked;
                Auto.Rental = cboAutoRental.Text;
                Auto.AMSAutoId = txtAMSAutoId.Text;
                // Copied from the loaded auto, since no control on the form holds this value.
                Auto.LexisNexisOrderId = auto.LexisNexisOrderId;

                // GarageLocation
                if (!string.IsNullOrWhiteSpace(txtGarageLocation.Text))
                {
                    // Stored as "choice*address", the form that PopulateAutoFormFromObject splits.
                    // Blank or "Not Valid" text leaves GarageLocation at its default.
                    if (!txtGarageLocation.Text.Contains("Not Valid")) Auto.GarageLocation = cboGarageLocation.Text + "*" + txtGarageLocation.Text;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error populating auto object form. " + ex.Message, "BelmeRo");
            }

            return Auto;
        }

        #region Gentle correction for make model
        /// <summary>
        /// A blank year, or one before 1981, clears the data sources of the make, model, style and
        /// detail boxes.
        /// </summary>
        private void cboAutoYear_TextChanged(object sender, EventArgs e)
        {
            if (YearIsEmptyOrOlderThan1981)
            {
                detailsFields.ForEach(x => x.DataSource = null);
                makeModelFields.ForEach(x => x.DataSource = null);
            }
        }

        /// <summary>
        /// Uses ConvertStringToInteger on the year text and compares the result with 1981.
        /// </summary>
        private bool YearIsEmptyOrOlderThan1981 => string.IsNullOrWhiteSpace(cboAutoYear.Text) || cboAutoYear.Text.ConvertStringToInteger() < 1981;

        private bool VinIsValid => cboAutoVIN.Text.CheckVinIsValid();

        /// <summary>
        /// Each VIN that CheckVinIsValid accepts is added to the box's own list once. The Contains
        /// check stops duplicates.
        /// </summary>
        private void cboAutoVIN_TextChanged(object sender, EventArgs e)
        {
            if (VinIsValid)
            {
                if (!cboAutoVIN.Items.Contains(cboAutoVIN.Text))
                {
                    cboAutoVIN.Items.Add(cboAutoVIN.Text);
                }
            }
        }

        private void cboAutoVIN_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(cboAutoVIN.Text))
            {
                cboAutoVIN.Text = cboAutoVIN.Text.ToUpper().Replace("O", "0").Replace("I", "1").Replace("Q", "9");
            }
        }
        #endregion

        /// <summary>
        /// Only digits and control characters such as backspace are accepted. Every other key press
        /// is dropped.
        /// </summary>
        private void txtAutoAnnualMileage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Passing !loading lets the new-location dialog open only for changes made after load.
        /// </summary>
        private void cboGarageLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGarageLocation(!loading);
        }

        /// <summary>
        /// Works out the text for txtGarageLocation from the current choice. It marks the combo box
        /// with the required color when the result starts with "Not Valid", and warns when the
        /// resolved state differs from the form's state.
        /// </summary>
        private void UpdateGarageLocation(bool addNewLocation = false)
        {
            // determine new garage location and pop modal if necessary
            string newValue = "";
            // Index 0 is the blank item, and -1 means no match. Both clear the text box.
            if (cboGarageLocation.SelectedIndex > 0)
            {
                string garageState = "";
                switch (cboGarageLocation.Text)
                {
                    case "Same As The Mailing Address":
                        // An international mailing address is rejected and is not joined.
                        if (mainForm.chkMailingInternational.Checked) // address is international
                        {
                            cboGarageLocation.BackColor = QRGlobals.RequiredBackGroundColor;
                            newValue = "Not Valid: An international address cannot be used";
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(mainForm.txtMailingAddress.Text) && !string.IsNullOrWhiteSpace(mainForm.txtMailingCity.Text) && !string.IsNullOrWhiteSpace(mainForm.cboMailingState.Text) && !string.IsNullOrWhiteSpace(mainForm.txtMailingZip.Text))
                            {
                                if (cboGarageLocation.BackColor == QRGlobals.RequiredBackGroundColor) cboGarageLocation.BackColor = Color.Azure;
                                // The five parts are joined with " : " even when Address2 is
                                // blank. For example: "1 Main :  : Town : ST : 12345".
                                newValue = mainForm.txtMailingAddress.Text + " : " + mainForm.txtMailingAddress2.Text + " : " + mainForm.txtMailingCity.Text + " : " + mainForm.cboMailingState.Text + " : " + mainForm.txtMailingZip.Text;
                                // The state for the warning comes from QRGlobals.client, not from
                                // the mailing state box.
                                garageState = QRGlobals.client.State;
                            }
                            else
                            {
                                string missingFields = GetMissingFields(mainForm.txtMailingAddress.Text, mainForm.txtMailingCity.Text, mainForm.cboMailingState.Text, mainForm.txtMailingZip.Text);
                                cboGarageLocation.BackColor = QRGlobals.RequiredBackGroundColor;
                                newValue = "Not Valid: Missing Fields on the Client Tab (" + missingFields + ")";
                            }
                        }
                        break;
                    case "Same As The Property Address":
                        if (!string.IsNullOrWhiteSpace(mainForm.txtPropertyAddress.Text) && !string.IsNullOrWhiteSpace(mainForm.txtPropertyCity.Text) && !string.IsNullOrWhiteSpace(mainForm.cboPropertyState.Text) && !string.IsNullOrWhiteSpace(mainForm.txtPropertyZip.Text))
                        {
                            if (cboGarageLocation.BackColor == QRGlobals.RequiredBackGroundColor) cboGarageLocation.BackColor = Color.Azure;
                            newValue = mainForm.txtPropertyAddress.Text + " : " + mainForm.txtPropertyAddress2.Text + " : " + mainForm.txtPropertyCity.Text + " : " + mainForm.cboPropertyState.Text + " : " + mainForm.txtPropertyZip.Text;
                            // The state for the warning comes from QRGlobals.ho.
                            garageState = QRGlobals.ho.State;
                        }
                        else
                        {
                            string missingFields = GetMissingFields(mainForm.txtPropertyAddress.Text, mainForm.txtPropertyCity.Text, mainForm.cboPropertyState.Text, mainForm.txtPropertyZip.Text);
                            cboGarageLocation.BackColor = QRGlobals.RequiredBackGroundColor;
                            newValue = "Not Valid: Missing Fields on the Home Tab (" + missingFields + ")";
                        }
                        break;
                    case "Add New Location":
                        string newGarageValue = "";
                        // Reuses the last segment after '*' of the saved value as the starting
                        // address. Without the dialog, this becomes the shown value and
                        // garageState stays blank, so no warning appears.
                        if (!string.IsNullOrWhiteSpace(savedGarageLocation) && savedGarageLocation.Contains("*"))
                        {
                            string[] splitGarage = savedGarageLocation.Split('*');
                            if (splitGarage.Length >= 2) newGarageValue = splitGarage[splitGarage.Length - 1];
                        }
                        newValue = newGarageValue;

                        // The dialog opens only when addNewLocation is true, which is never the
                        // case during load.
                        if (addNewLocation)
                        {
                            using (var f = new FormGarageLocation(newGarageValue, state))
                            {
                                f.ShowDialog();
                                // Address, city, state and zip must all be non-blank. Only then is
                                // the value accepted and saved as "Add New Location*address".
                                // Otherwise the missing fields are listed as Not Valid.
                                if (!string.IsNullOrWhiteSpace(f.txtAddress.Text) && !string.IsNullOrWhiteSpace(f.txtCity.Text) && !string.IsNullOrWhiteSpace(f.cboState.Text) && !string.IsNullOrWhiteSpace(f.txtZip.Text))
                                {
                                    if (cboGarageLocation.BackColor == QRGlobals.RequiredBackGroundColor) cboGarageLocation.BackColor = Color.Azure;
                                    newValue = f.txtAddress.Text + " : " + f.txtAddress2.Text + " : " + f.txtCity.Text + " : " + f.cboState.Text + " : " + f.txtZip.Text;
                                    savedGarageLocation = "Add New Location*" + newValue;
                                    garageState = f.cboState.Text;
                                }
                                else
                                {
                                    string missingFields = GetMissingFields(f.txtAddress.Text, f.txtCity.Text, f.cboState.Text, f.txtZip.Text);
                                    cboGarageLocation.BackColor = QRGlobals.RequiredBackGroundColor;
                                    newValue = "Not Valid: Missing Fields (" + missingFields + ")";
                                }
                            }
                        }
                        break;
                }

                // check and warn if state on new garage location div does not mach state on queote
                if (!string.IsNullOrWhiteSpace(state) && !string.IsNullOrWhiteSpace(garageState) && state != garageState)
                {
                    // Shown only when both the form state and the resolved garage state are
                    // non-blank and differ. The value is still written afterwards.
                    MessageBox.Show(this, "The garage state of " + garageState + " entered for this vehicle is different than the garage state on the Auto Policy." + Environment.NewLine + "If all vehicles are garaged in "+ garageState + ", change the Auto Policy State before quoting." + Environment.NewLine + "If some vehicles are in a different state, you may need a separate policy or underwriting approval, depending on the carrier.", "Garage State", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The "Not Valid" prefix written here is what CreateAutoObjectFromForm checks
                // before it stores a garage location.
                txtGarageLocation.Text = newValue;

            }
            else // reset back to blank
            {
                // Clearing the text box means the next save stores no garage location.
                txtGarageLocation.Clear();
            }
        }

        /// <summary>
        /// Lists the empty parts in the order address, city, state, zip, joined by commas. Example:
        /// an empty city and zip give "City,Zip", and no empty part gives "".
        /// </summary>
        private static string GetMissingFields(string address, string city, string state, string zip)
        {
            List<string> missingFieldsList = new List<string>();
            string missingFieldsString = "";

            if (string.IsNullOrEmpty(address)) missingFieldsList.Add("Address");
            if (string.IsNullOrEmpty(city)) missingFieldsList.Add("City");
            if (string.IsNullOrEmpty(state)) missingFieldsList.Add("State");
            if (string.IsNullOrEmpty(zip)) missingFieldsList.Add("Zip");

            missingFieldsString = string.Join(",", missingFieldsList);
            return missingFieldsString;
        }
        #region Make ID label follow AMS Id visibility
        /// <summary>
        /// Keeps the ID label's visibility in step with the AMS id box.
        /// </summary>
        private void txtAMSAutoId_VisibleChanged(object sender, EventArgs e)
        {
            lbliD.Visible = txtAMSAutoId.Visible;
        }
        #endregion

        /// <summary>
        /// Both radio handlers fire when the choice switches, so each acts only when its own button
        /// becomes checked. VIN mode enables the VIN box and the Verify button and locks the year,
        /// make, model and style boxes.
        /// </summary>
        private void rdobtnValidVIN_CheckedChanged(object sender, EventArgs e)
        {
            if (rdobtnValidVIN.Checked)
            {
                cboAutoVIN.Enabled = true;
                btnGetVehicleFomVin.Enabled = true;
                cboAutoYear.Enabled = false;
                cboAutoMake.Enabled = false;
                cboAutoModel.Enabled = false;
                cboAutoBodyStyle.Enabled = false;
                cboAutoVIN.Focus();
            }
        }

        /// <summary>
        /// The reverse of VIN mode: the year, make, model and style boxes are unlocked, and the VIN
        /// box and the Verify button are disabled. Focus is not moved.
        /// </summary>
        private void rdobtnMkModYr_CheckedChanged(object sender, EventArgs e)
        {
            if (rdobtnMkModYr.Checked)
            {
                cboAutoVIN.Enabled = false;
                btnGetVehicleFomVin.Enabled = false;
                cboAutoYear.Enabled = true;
                cboAutoMake.Enabled = true;
                cboAutoModel.Enabled = true;
                cboAutoBodyStyle.Enabled = true;
            }
        }
    }
}
