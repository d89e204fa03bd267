using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CyviRix
{
    public partial class formDriver : Form
    {
        bool                    driverUpdated                   = false;
        bool                    formInitialized                 = false;
        string                  realSSN                         = null;
        private Driver          driver                          = null;
        private FormBelmeRo   formQr                          = null;
        string                  realLicenseNumber               = null;
        ToolTip                 ttIndustry                      = new ToolTip();
        bool                    driverIsApp                     = false;
        bool                    driverIsCoApp                   = false;
        Driver                  previousDriver                  = new Driver();

        /// <summary>
		/// Constructor for formDriver
		/// </summary>
        public formDriver(FormBelmeRo QRForm, Driver D, string titleText)
        {
            InitializeComponent();
            driver = D;
            formQr = QRForm;
            this.Text = titleText;
        }//public formDriver(FormBelmeRo QRForm, Driver D, string titleText)

        /// <summary>
		/// Handles the Load event of the formDriver control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void formDriver_Load(object sender, EventArgs e)
        {
            // Keeps CheckControl from flagging the driver as changed while the form is filled in
            // during load. It is set to true only after the fields and client-tab values are in
            // place, so later edits count as user changes.
            formInitialized = false;
            PopulateDropDowns();
            // The stored driver is loaded first. SetFromClient then fills only the fields still
            // blank and afterwards overwrites the name, gender and date fields from the client tab
            // when this driver matches the applicant or co-applicant.
            PopulateDriverFormFromObject(driver);
            SetFromClient();
            SetNameFieldsUppercaseStatus();
            this.Focus();
            txtNameFirst.Focus();
            formInitialized = true;
            SetToolTips();
            this.ValidateFieldAndAllChildrenAsOptional();
            txtNameFirst.ValidateField(false);
            txtNameLast.ValidateField(false);
            CF.FixDate(txtDateOfBirth);

            // This holds the same object passed to the constructor. SaveDriver reads its Id to
            // pick Added or Modified for the audit, and serialises it as the before-change state.
            previousDriver = driver;

            // A viewing audit is written only for a driver that already exists. A new driver (Id
            // 0) has no record to reference yet.
            if(driver.Id!=0)
            {
                QRFrontDoor.QRFrontDoorClient.AddAudit(new QRFrontDoor.Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = QRFrontDoor.AuditAction.Viewed,
                    IPAddress = QRFrontDoor.QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Driver",
                    ResourceIdentifier = driver.Id.ToString()
                });
            }
        }//private void formDriver_Load(object sender, EventArgs e)

        /// <summary>
		/// Populates the drop downs.
		/// </summary>
        private void PopulateDropDowns()
        {
            Logging.writeLog("Populating ComboBox selections", "BelmeRo");
            cboGender.                          DataSource  = Client.GetGenderOptions();
            cboIndustry.                        DataSource  = Employment.GetIndustryOptions();
            cboNamePrefix.                      DataSource  = Client.GetPrefixOptions();
            cboNameSuffix.                      DataSource  = Client.GetSuffixOptions();
            cboEducationLevel.                  DataSource  = Client.GetEducationOptions();
            cboMaritalStatus.                   DataSource  = Client.GetMaritalStatusOptions();
            cboRatedDriver.                     DataSource  = Driver.GetRatedOptions();
            cboLicenseStatus.                   DataSource  = Driver.GetLicenseStatusOptions();
            cboLicenseState.                    DataSource  = Driver.GetLicenseStateOptions();
            cboSuspendedRevokedIn5Years.        DataSource  = Driver.GetLicenseSuspndedIn5YearsOptions();
            cboDriverPoints.                    DataSource  = Driver.GetPointsOptions();

            this.Focus();
        }//private void PopulateDropDowns()


        /// <summary>
		/// Populates the driver form from object.
		/// </summary>
		/// <param name="thisDriver">The this driver.</param>
        private void PopulateDriverFormFromObject(Driver thisDriver)
        {
            Logging.writeLog("Populating Driver Form from Object", "BelmeRo");

            // The AMS driver id panel is hidden in the designer. It is shown only when the
            // agency's QRId is in the listed company ids.
            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
                pnlAMSDriverId.Visible = true;
            if (!string.IsNullOrWhiteSpace(thisDriver.DateOfBirth))
                txtDateOfBirth.Text                         = thisDriver.DateOfBirth;
            lblDriverId.Text                                = thisDriver.Id.ToString();
            cboRelationship.Text                            = thisDriver.Relationship;
            cboNamePrefix.Text                              = thisDriver.NamePrefix;
            txtNameFirst.Text                               = thisDriver.NameFirst;
            txtNameMiddle.Text                              = thisDriver.NameMiddle;
            txtNameLast.Text                                = thisDriver.NameLast;
            if (thisDriver.NameSuffix == "D.D.S")
            {
                // Correct QR DB because DDS is not valid suffix
                thisDriver.NameSuffix                       = "D.D.S.";
                
            }
            cboNameSuffix.Text                              = thisDriver.NameSuffix;
            cboMaritalStatus.Text                           = thisDriver.MaritalStatus;
            cboEducationLevel.Text                          = thisDriver.EducationLevel;
            cboIndustry.Text                                = thisDriver.Occupation;
            txtOccupationYears.Text                         = thisDriver.OccupationYears;
            // A stored SSN with no dash is treated as encrypted and decrypted. A value containing
            // a dash is taken as plain text as it stands.
            if (!string.IsNullOrEmpty(thisDriver.SSN)
                && !thisDriver.SSN.Contains("-"))
                realSSN                                     = Encryption.DecryptIt(thisDriver.SSN);
            else
                realSSN                                     = thisDriver.SSN;
            // The mask applies only when the SSN is longer than 8 characters. Anything shorter, or
            // empty, gives a blank box, and the Show button is then hidden.
            txtSSN.Text                                     = PoundIt(realSSN,8);
            if (string.IsNullOrWhiteSpace(txtSSN.Text))
                btnShowSSN.Visible                          = false;
            cboOccupation.Text                              = thisDriver.OccupationTitle;
            cboGender.Text                                  = thisDriver.Gender;
            cboRatedDriver.Text                             = thisDriver.RatedDriver;
            cboLicenseStatus.Text                           = thisDriver.LicenseStatus;
            txtAgeFirstLicensed.Text                        = thisDriver.AgeFirstLicensed;
            // License numbers longer than 20 characters are treated as encrypted. Shorter ones are
            // used as plain text.
            if(!string.IsNullOrEmpty(thisDriver.LicenseNumber) && thisDriver.LicenseNumber.Length>20)
                realLicenseNumber                           = Encryption.DecryptIt(thisDriver.LicenseNumber);
            else
                realLicenseNumber                           = thisDriver.LicenseNumber;
            // The mask applies only when the license number is longer than 4 characters. A number
            // of 4 or fewer gives a blank box and hides the Show button.
            txtLicenseNumber.Text                           = PoundIt(realLicenseNumber,4);
            if (string.IsNullOrWhiteSpace(txtLicenseNumber.Text))
                btnShowDriversLicense.Visible               = false;
            
            cboLicenseState.Text                            = thisDriver.LicenseState;
            cboSuspendedRevokedIn5Years.Text                = thisDriver.SuspendRevoked5;
            chkDriversEducation.Checked                     = thisDriver.Training;
            chkGoodStudent.Checked                          = thisDriver.GoodStudent;
            chkStudentGreaterThan100.Checked                = thisDriver.StudentOver100MilesAway;
            txtDefensiveDriverCourseDate.Text               = thisDriver.DefensiveDriverCourseDate;
            // A training course date implies driver training, so the box is ticked. Ticking it
            // also enables the date field through CheckedChanged.
            if (!string.IsNullOrWhiteSpace(txtDefensiveDriverCourseDate.Text) && !chkDriversEducation.Checked)
                chkDriversEducation.Checked                 = true;
            cboDriverPoints.Text                            = thisDriver.Points;
            cboDriverSR22FR44.Text                          = thisDriver.SR22FR44;
            txtAMSDriverId.Text                             = thisDriver.AMSDriverId;
        }//private void PopulateDriverFormFromObject(Driver thisDriver)

        /// <summary>
        /// Populates the driver form elements that can be pulled from the calling form.
        /// </summary>
        private void SetFromClient()
        {
            Logging.writeLog("Populating driver data from calling form", "BelmeRo");

            // for new driver popup
            // get driver from client form or if co-app from there
            if (driver.Id == 0)
            {
                // The first driver on the policy is assumed to be the insured. Blank fields are
                // filled from the applicant block of the client form.
                if (QRGlobals.DriversList.Count == 0)
                {
                    // No drivers yet
                    cboRelationship.Text                    = "Insured";

                    if (string.IsNullOrEmpty(txtDateOfBirth.Text.Trim())) 
                        txtDateOfBirth.Text                 = formQr.txtDateOfBirth.Text;
                    if (string.IsNullOrEmpty(cboGender.Text.Trim())) 
                        cboGender.Text                      = formQr.cboGender.Text;
                    if (string.IsNullOrEmpty(cboNamePrefix.Text.Trim())) 
                        cboNamePrefix.Text                  = formQr.cboNamePrefix.Text;
                    if (string.IsNullOrEmpty(txtNameFirst.Text.Trim())) 
                        txtNameFirst.Text                   = formQr.txtNameFirst.Text;
                    if (string.IsNullOrEmpty(txtNameMiddle.Text.Trim())) 
                        txtNameMiddle.Text                  = formQr.txtNameMiddle.Text;
                    if (string.IsNullOrEmpty(txtNameLast.Text.Trim())) 
                        txtNameLast.Text                    = formQr.txtNameLast.Text;
                    if (string.IsNullOrEmpty(cboNameSuffix.Text.Trim())) 
                        cboNameSuffix.Text                  = formQr.cboNameSuffix.Text;
                    if (string.IsNullOrEmpty(cboMaritalStatus.Text.Trim())) 
                        cboMaritalStatus.Text               = formQr.cboMaritalStatus.Text;
                    if (string.IsNullOrEmpty(cboEducationLevel.Text.Trim())) 
                        cboEducationLevel.Text              = formQr.cboEducationLevel.Text;
                    if (string.IsNullOrEmpty(cboIndustry.Text.Trim())) 
                        cboIndustry.Text                    = formQr.cboIndustry.Text;
                }
                else if (QRGlobals.DriversList.Count == 1 && !string.IsNullOrEmpty(formQr.txtCoApplicantNameFirst.Text))
                {
                    // only add coapp once
                    cboRelationship.Text                    = CF.GetRelationshipFromCoApp(formQr.cboCoApplicantRelationship.Text);

                    if (string.IsNullOrEmpty(txtDateOfBirth.Text.Trim()))           
                        txtDateOfBirth.Text                 = formQr.txtCoApplicantDateOfBirth.Text;
                    if (string.IsNullOrEmpty(cboGender.Text.Trim()))                
                        cboGender.Text                      = formQr.cboCoApplicantGender.Text;
                    if (string.IsNullOrEmpty(cboNamePrefix.Text.Trim()))            
                        cboNamePrefix.Text                  = formQr.cboCoApplicantNamePrefix.Text;
                    if (string.IsNullOrEmpty(txtNameFirst.Text.Trim()))             
                        txtNameFirst.Text                   = formQr.txtCoApplicantNameFirst.Text;
                    if (string.IsNullOrEmpty(txtNameMiddle.Text.Trim()))            
                        txtNameMiddle.Text                  = formQr.txtCoApplicantNameMiddle.Text;
                    if (string.IsNullOrEmpty(txtNameLast.Text.Trim()))              
                        txtNameLast.Text                    = formQr.txtCoApplicantNameLast.Text;
                    if (string.IsNullOrEmpty(cboNameSuffix.Text.Trim()))            
                        cboNameSuffix.Text                  = formQr.cboCoApplicantNameSuffix.Text;
                    if (string.IsNullOrEmpty(cboMaritalStatus.Text.Trim()))         
                        cboMaritalStatus.Text               = formQr.cboCoApplicantMaritalStatus.Text;
                    if (string.IsNullOrEmpty(cboEducationLevel.Text.Trim()))        
                        cboEducationLevel.Text              = formQr.cboCoApplicantEducation.Text;
                    if (string.IsNullOrEmpty(cboIndustry.Text.Trim()))              
                        cboIndustry.Text                    = formQr.cboCoApplicantIndustry.Text;
                    if (string.IsNullOrEmpty(cboOccupation.Text.Trim()))            
                        cboOccupation.Text                  = formQr.cboCoApplicantOccupation.Text;
                }
            }
            // License state defaults to the mailing state only when it is blank and a mailing
            // state exists.
            if (string.IsNullOrWhiteSpace(cboLicenseState.Text) && !string.IsNullOrWhiteSpace(formQr.cboMailingState.Text))
                cboLicenseState.Text                        = formQr.cboMailingState.Text;
            // The driver counts as the applicant if the relationship is Insured or all five name
            // parts match the client tab exactly, case included. This flag makes UpdateClientTab
            // write changes back to the applicant block.
            if (cboRelationship.Text == "Insured"
                || (formQr.txtNameFirst.Text == txtNameFirst.Text
                    && formQr.txtNameLast.Text == txtNameLast.Text
                    && formQr.cboNameSuffix.Text == cboNameSuffix.Text
                    && formQr.txtNameMiddle.Text == txtNameMiddle.Text
                    && formQr.cboNamePrefix.Text == cboNamePrefix.Text
                    )
                )
            {
                driverIsApp = true;
                // For the applicant, non-blank client-tab values win over the driver's stored
                // values. A blank client value never clears a driver field.
                if (!string.IsNullOrWhiteSpace(formQr.cboNamePrefix.Text) && formQr.cboNamePrefix.Text != cboNamePrefix.Text)
                {
                    cboNamePrefix.Text = formQr.cboNamePrefix.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.txtNameMiddle.Text) && formQr.txtNameMiddle.Text != txtNameMiddle.Text)
                {
                    txtNameMiddle.Text = formQr.txtNameMiddle.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboNameSuffix.Text) && formQr.cboNameSuffix.Text != cboNameSuffix.Text)
                {
                    cboNameSuffix.Text = formQr.cboNameSuffix.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboMaritalStatus.Text) && formQr.cboMaritalStatus.Text != cboMaritalStatus.Text)
                {
                    cboMaritalStatus.Text = formQr.cboMaritalStatus.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboGender.Text) && formQr.cboGender.Text != cboGender.Text)
                {
                    // The gender warning is shown only when a non-blank gender is being replaced.
                    // Filling a blank gender is silent.
                    if (!string.IsNullOrWhiteSpace(cboGender.Text))
                    {
                        MessageBox.Show(this, "Gender set to " + formQr.cboGender.Text + " based on the Gender on the client tab for Applicant.\r\nMake sure you save the Driver to save the updated Gender before quoting.", "Gender", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    cboGender.Text = formQr.cboGender.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.txtDateOfBirth.Text) && formQr.txtDateOfBirth.Text != txtDateOfBirth.Text)
                {
                    txtDateOfBirth.Text = formQr.txtDateOfBirth.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboIndustry.Text) && formQr.cboIndustry.Text != cboIndustry.Text)
                {
                    cboIndustry.Text = formQr.cboIndustry.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboOccupation.Text) && formQr.cboOccupation.Text != cboOccupation.Text)
                {
                    cboOccupation.Text = formQr.cboOccupation.Text;
                }
            }
            else if (!string.IsNullOrEmpty(formQr.txtCoApplicantNameFirst.Text)
                     && !string.IsNullOrWhiteSpace(formQr.txtCoApplicantNameLast.Text)
                     && formQr.cboCoApplicantNamePrefix.Text == cboNamePrefix.Text
                     && formQr.txtCoApplicantNameFirst.Text == txtNameFirst.Text
                     && formQr.txtCoApplicantNameMiddle.Text == txtNameMiddle.Text
                     && formQr.txtCoApplicantNameLast.Text == txtNameLast.Text
                     && formQr.cboCoApplicantNameSuffix.Text == cboNameSuffix.Text
                     )
            {
                driverIsCoApp = true;
                if (!string.IsNullOrWhiteSpace(formQr.cboCoApplicantNamePrefix.Text) && formQr.cboCoApplicantNamePrefix.Text != cboNamePrefix.Text)
                {
                    cboNamePrefix.Text = formQr.cboCoApplicantNamePrefix.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.txtCoApplicantNameMiddle.Text) && formQr.txtCoApplicantNameMiddle.Text != txtNameMiddle.Text)
                {
                    txtNameMiddle.Text = formQr.txtCoApplicantNameMiddle.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboCoApplicantNameSuffix.Text) && formQr.cboCoApplicantNameSuffix.Text != cboNameSuffix.Text)
                {
                    cboNameSuffix.Text = formQr.cboCoApplicantNameSuffix.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboCoApplicantMaritalStatus.Text) && formQr.cboCoApplicantMaritalStatus.Text != cboMaritalStatus.Text)
                {
                    cboMaritalStatus.Text = formQr.cboCoApplicantMaritalStatus.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboCoApplicantGender.Text) && formQr.cboCoApplicantGender.Text != cboGender.Text)
                {
                    if (!string.IsNullOrWhiteSpace(cboGender.Text))
                    {
                        MessageBox.Show(this, "Gender set to " + formQr.cboCoApplicantGender.Text + " based on the Gender on the client tab for Co-Applicant.\r\nMake sure you save the Driver to save the updated Gender before quoting.", "Gender", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    cboGender.Text = formQr.cboCoApplicantGender.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboCoApplicantRelationship.Text) && formQr.cboCoApplicantRelationship.Text != cboRelationship.Text)
                {
                    // The relationship warning is shown only when a non-blank value is replaced.
                    // The stored value goes through CF.GetRelationshipFromCoApp, which maps the
                    // client-tab wording to a driver relationship.
                    if (!string.IsNullOrWhiteSpace(cboRelationship.Text))
                    {
                        MessageBox.Show(this, "Relationship set to " + formQr.cboCoApplicantRelationship.Text + " based on the relationship on the client tab for Co-Applicant.\r\nMake sure you save the Driver to save the updated Relationship before quoting.", "Relationship", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    cboRelationship.Text = CF.GetRelationshipFromCoApp(formQr.cboCoApplicantRelationship.Text);
                }
                if (!string.IsNullOrWhiteSpace(formQr.txtCoApplicantDateOfBirth.Text) && formQr.txtCoApplicantDateOfBirth.Text != txtDateOfBirth.Text)
                {
                    txtDateOfBirth.Text = formQr.txtCoApplicantDateOfBirth.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboCoApplicantIndustry.Text) && formQr.cboCoApplicantIndustry.Text != cboIndustry.Text)
                {
                    cboIndustry.Text = formQr.cboCoApplicantIndustry.Text;
                }
                if (!string.IsNullOrWhiteSpace(formQr.cboCoApplicantOccupation.Text) && formQr.cboCoApplicantOccupation.Text != cboOccupation.Text)
                {
                    cboOccupation.Text = formQr.cboCoApplicantOccupation.Text;
                }
            }
        }//private void SetFromClient()

        /// <summary>
        /// Sets the tool tips.
        /// </summary>
        private void SetToolTips()
        {
            string tipText = "Types of Driver Training Courses include:" + Environment.NewLine +
                                "• Accident Prevention" + Environment.NewLine +
                                "• Defensive Driving" + Environment.NewLine +
                                "• Student Safety";
            ttpDriverTrainingTypes.SetToolTip(chkDriversEducation, tipText);
            ttpDriverTrainingTypes.SetToolTip(txtDefensiveDriverCourseDate, tipText);
        }//private void SetToolTips()

        /// <summary>
		/// Masks all but the last four characters of a string.
		/// </summary>
		/// <param name="Submitted">The submitted.</param>
		/// <param name="minLength">The string must be longer than this to be masked.</param>
		/// <returns></returns>
		private string PoundIt(string Submitted, int minLength) 
        {
            string retVal = "";
            // Values of minLength characters or fewer give an empty string, so callers show
            // nothing rather than a partly masked value.
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Length > minLength)
            {
                // Everything except the last four characters is swapped for the result of
                // CF.PoundIt. For example, "123-45-6789" keeps "6789" and its first 7 characters
                // are replaced.
                string poundStuff = CF.PoundIt(Submitted, 4);
                retVal = Submitted.Replace(Submitted.Substring(0, Submitted.Length - 4), poundStuff);
            }
            return retVal;
            
        }//private string PoundIt(string Submitted, int minLength)

        /// <summary>
		/// Handles the SelectedIndexChanged event of the cboOccupation control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboOccupation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler is wired to cboIndustry. It reloads the occupation list for the newly
            // chosen industry.
            cboOccupation.DataSource = Employment.GetOccupationOptions(cboIndustry.Text);
        }//private void cboOccupation_SelectedIndexChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the Leave event of the txtDateOfBirth control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDateOfBirth_Leave(object sender, EventArgs e)
        {
            CF.FixDate(txtDateOfBirth);
            // Dates more than 120 years back are cleared and focus returns to the field. A blank
            // date is allowed.
            if (!string.IsNullOrWhiteSpace(txtDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtDateOfBirth.Text) > 120)
            {
                MessageBox.Show(this, "The Driver is over 120 years old.\r\nThe date of birth entered in BelmeRo is " + txtDateOfBirth.Text + Environment.NewLine + "Verify entry and try again", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDateOfBirth.Text = "";
                txtDateOfBirth.Focus();
            }
        }//private void txtDateOfBirth_Leave(object sender, EventArgs e)

        /// <summary>
		/// Allow only numbers, dash and forward slash for entries in the DateBox fields.
		/// </summary>
		/// <param name="sender">passed in object</param>
		/// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void DateCharsOnly(object sender, KeyPressEventArgs e)
        {
            // Char 8 is backspace. It is let through so digits can still be deleted.
            if (!Char.IsDigit(e.KeyChar) && (!e.KeyChar.Equals('-')) && (!e.KeyChar.Equals('/')) && !e.KeyChar.Equals((char)8))
                e.Handled = true;
        }//private void DateCharsOnly(object sender, KeyPressEventArgs e)

        /// <summary>
		/// Handles the KeyPress event of the AgeFirstLicensed control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void IntegerOnly(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace and paste shortcuts pass. Any other non-digit
            // is dropped.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }//private void IntegerOnly(object sender, KeyPressEventArgs e)

        /// <summary>
		/// Handles the CheckedChanged event of the chkDriversEducation control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkDriversEducation_CheckedChanged(object sender, EventArgs e)
        {
            if(chkDriversEducation.Checked)
            {
                txtDefensiveDriverCourseDate.Enabled = true;
                lblDefensiveDrivingCourse.Enabled = true;
            }
            else
            {
                // Unticking training discards any course date, so a date is never saved without
                // training.
                txtDefensiveDriverCourseDate.Clear();
                txtDefensiveDriverCourseDate.Enabled = false;
                lblDefensiveDrivingCourse.Enabled = false;
            }
        }//private void chkDriversEducation_CheckedChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the txtNameFirst control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtNameFirst_TextChanged(object sender, EventArgs e)
        {
            CheckControl(txtNameFirst);
        }//private void txtNameFirst_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the txtNameLast control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtNameLast_TextChanged(object sender, EventArgs e)
        {
            CheckControl(txtNameLast);
        }//private void txtNameLast_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the txtDateOfBirth control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDateOfBirth_TextChanged(object sender, EventArgs e)
        {
            CheckControl(txtDateOfBirth,"Optional");
        }//private void txtDateOfBirth_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboLicenseStatus control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboLicenseStatus_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboLicenseStatus, "Optional");
        }//private void cboLicenseStatus_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboRelationship control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboRelationship_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboRelationship, "Optional");
        }//private void cboRelationship_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboDriverSR22FR44 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboDriverSR22FR44_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboDriverSR22FR44, "Optional");
        }//private void cboDriverSR22FR44_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboNamePrefix control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboNamePrefix_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboNamePrefix, "Optional");
        }//private void cboNamePrefix_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboNameSuffix control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboNameSuffix_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboNameSuffix, "Optional");
        }//private void cboNameSuffix_TextChanged(object sender, EventArgs e)
        
        /// <summary>
		/// Handles the TextChanged event of the cboMaritalStatus control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboMaritalStatus_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboMaritalStatus, "Optional");
        }//private void cboMaritalStatus_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboEducationLevel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboEducationLevel_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboEducationLevel, "Optional");
        }//private void cboEducationLevel_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboGender control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboGender_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboGender, "Optional");
        }//private void cboGender_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboRatedDriver control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboRatedDriver_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboRatedDriver, "Optional");
        }//private void cboRatedDriver_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboDriverPoints control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboDriverPoints_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboDriverPoints, "Optional");
        }//private void cboDriverPoints_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboLicenseState control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboLicenseState_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboLicenseState, "Optional");
        }//private void cboLicenseState_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Handles the TextChanged event of the cboSuspendedRevokedIn5Years control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cboSuspendedRevokedIn5Years_TextChanged(object sender, EventArgs e)
        {
            CheckControl(cboSuspendedRevokedIn5Years, "Optional");
        }//private void cboSuspendedRevokedIn5Years_TextChanged(object sender, EventArgs e)

        /// <summary>
		/// Checks the control.
		/// </summary>
		/// <param name="Obj">The object (control) being checked.</param>
		/// <param name="args">Validation flags such as Optional, AllowBlank, Zip, Year, PhoneNumber or NumbersOnly.</param>
        private void CheckControl(object Obj, params string[] args)
        {
            // The control type is chosen by class name. Subclassed controls therefore reach the
            // default branch and are not coloured.
            switch (Obj.GetType().Name)
            {
                case "ComboBox":

                    ComboBox cbo        = (ComboBox)Obj;
                    string   cboName    = cbo.Name;
                    // The required colour is set first, and Azure is applied only once the value
                    // is accepted.
                    cbo.BackColor = QRGlobals.RequiredBackGroundColor;
                    // A blank combo is accepted only when the caller passes AllowBlank or
                    // Optional.
                    if (cbo.Text == "" && (args.Contains("AllowBlank") 
                                        || args.Contains("Optional"))
                        )
                        cbo.BackColor       = Color.Azure;
                    else
                    {
                        // A combo with no items cannot be checked against a list, so any non-blank
                        // text is accepted.
                        if (!string.IsNullOrEmpty(cbo.Text) && cbo.Items.Count == 0)
                        {
                            cbo.BackColor = Color.Azure;
                        }
                        else
                        {
                            // Otherwise the text must equal one item's ToString exactly.
                            // Free-typed text outside the list stays flagged.
                            for (int i = 0; i < cbo.Items.Count; i++)
                            {
                                if (cbo.Text == cbo.Items[i].ToString() && !string.IsNullOrEmpty(cbo.Text))
                                {
                                    // make sure field contains anything
                                    if (!string.IsNullOrEmpty(cbo.Text))
                                        cbo.BackColor = Color.Azure;
                                    break;
                                }
                            }
                        }
                    }
                    break;

                case "TextBox":

                    TextBox tb          = (TextBox)Obj;
                    if(args.Contains("Zip"))
                    {
                        // If numbers only are less than 5, not valid zip
                        if (CF.GetNumbersOnly(tb.Text).Length == 5 && tb.Text.Length == 5)
                            tb.BackColor = Color.Azure;
                        else
                            tb.BackColor = QRGlobals.RequiredBackGroundColor;
                    }
                    else if (args.Contains("Year"))
                    {
                        // If numbers only are less than 4, not valid year
                        if (CF.GetNumbersOnly(tb.Text).Length == 4 && tb.Text.Length == 4) 
                            tb.BackColor = Color.Azure;
                        else if (string.IsNullOrWhiteSpace(tb.Text))
                            tb.BackColor = Color.Azure;
                        else
                            tb.BackColor = QRGlobals.RequiredBackGroundColor;
                    }
                    else
                    {
                        tb.BackColor = Color.Azure;
                    }
                    
                    if (args.Contains("PhoneNumber"))
                    {
                        string phone = "";
                        string input = tb.Text;
                        foreach (char c in input)
                        {
                            if (char.IsDigit(c))
                                phone += c;
                        }
                        //If there is a leading 1, remove it
                        if (!string.IsNullOrEmpty(tb.Text) && tb.Text.Substring(0, 1) == "1")
                            tb.Text = tb.Text.Substring(1);
                        if (phone.Length == 10)
                            tb.Text = CF.FormatPhoneNumber(phone);
                        else if (CF.GetNumbersOnly(phone).Length > 10)
                            MessageBox.Show(this, "The phone number should not be more than 10 digits.\r\nPlease verify and update the phone number.", "Phone Number Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }

                    if (args.Contains("NumbersOnly"))
                        tb.BackColor = CF.IsInteger(tb.Text) ? Color.Azure : QRGlobals.RequiredBackGroundColor;

                    // An empty box is flagged unless marked AllowBlank or Optional, whatever
                    // colour the branches above set.
                    if (string.IsNullOrEmpty(tb.Text))
                    {
                        if (!args.Contains("AllowBlank") && !args.Contains("Optional"))
                            tb.BackColor = QRGlobals.RequiredBackGroundColor;
                    }

                    break;

                default:

                    break;
            }
            // A change counts as a user edit only after load finishes. FormClosing uses this flag
            // to decide whether to prompt.
            if (formInitialized)
                driverUpdated = true;
        }//private void CheckControl(object Obj, params string[] args);

        /// <summary>
		/// Handles the Click event of the btnAddViolations control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnAddViolations_Click(object sender, EventArgs e)
        {
            // The violations form gets a snapshot built from the current unsaved field values, not
            // the stored driver.
            Driver thisDriver = CreateDriverObjectFromForm();
            FormDriverViolations formViolations = new FormDriverViolations(thisDriver);
            formViolations.ShowDialog(this);
        }//private void btnAddViolations_Click(object sender, EventArgs e)

        /// <summary>
		/// Creates the driver object from form.
		/// </summary>
		/// <returns></returns>
        private Driver CreateDriverObjectFromForm()
        {
            Logging.writeLog("Creating Driver object from Form", "BelmeRo");
            Driver thisDriver = new Driver();
            // An empty or "0" id label means a new driver, which SaveDriver adds instead of
            // updating.
            if (!string.IsNullOrEmpty(lblDriverId.Text) && lblDriverId.Text != "0")
                thisDriver.Id = Convert.ToInt32(lblDriverId.Text);
            else
                thisDriver.Id = 0;
            thisDriver.AutoPolicy_Id                                = QRGlobals.autoPolicy.Id;
            thisDriver.NamePrefix                                   = cboNamePrefix.Text;
            thisDriver.NameFirst                                    = txtNameFirst.Text;
            thisDriver.NameMiddle                                   = txtNameMiddle.Text;
            thisDriver.NameLast                                     = txtNameLast.Text;
            thisDriver.NameSuffix                                   = cboNameSuffix.Text;
            thisDriver.Gender                                       = cboGender.Text;
            thisDriver.MaritalStatus                                = cboMaritalStatus.Text;
            thisDriver.EducationLevel                               = cboEducationLevel.Text;
            thisDriver.DateOfBirth                                  = txtDateOfBirth.Text;
            thisDriver.Occupation                                   = cboIndustry.Text;
            thisDriver.OccupationTitle                              = cboOccupation.Text;
            thisDriver.OccupationYears                              = txtOccupationYears.Text;
            // A '#' in the box means the mask is still showing, so the real value loaded earlier
            // is saved. Otherwise the box text, either typed or revealed, is encrypted and saved.
            if (!string.IsNullOrEmpty(realSSN)
                && txtSSN.Text.Contains('#'))
                thisDriver.SSN                                      = Encryption.EncryptIt(realSSN);
            else
                thisDriver.SSN                                      = Encryption.EncryptIt(txtSSN.Text);
            thisDriver.Relationship                                 = cboRelationship.Text;
            thisDriver.RatedDriver                                  = cboRatedDriver.Text;
            thisDriver.LicenseStatus                                = cboLicenseStatus.Text;
            thisDriver.AgeFirstLicensed                             = txtAgeFirstLicensed.Text;
            // The license number follows the same rule as the SSN. Typed text is trimmed before it
            // is encrypted.
            if (!string.IsNullOrEmpty(realLicenseNumber)
            && txtLicenseNumber.Text.Contains('#'))
            thisDriver.LicenseNumber                                = Encryption.EncryptIt(realLicenseNumber);
            else
            thisDriver.LicenseNumber                                = Encryption.EncryptIt(txtLicenseNumber.Text?.Trim());
            thisDriver.LicenseState                                 = cboLicenseState.Text;
            thisDriver.SuspendRevoked5                              = cboSuspendedRevokedIn5Years.Text;
            thisDriver.SR22FR44                                     = cboDriverSR22FR44.Text;
            thisDriver.DefensiveDriverCourseDate                    = txtDefensiveDriverCourseDate.Text;
            thisDriver.GoodStudent                                  = chkGoodStudent.Checked;
            thisDriver.Training                                     = chkDriversEducation.Checked;
            thisDriver.StudentOver100MilesAway                      = chkStudentGreaterThan100.Checked;
            thisDriver.Points                                       = cboDriverPoints.Text;
            thisDriver.SR22FR44                                     = cboDriverSR22FR44.Text;
            thisDriver.AMSDriverId                                  = txtAMSDriverId.Text;
            Logging.writeLog("Done creating Driver object form Form", "BelmeRo");
            return thisDriver;
        }//private Driver CreateDriverObjectFromForm()

        /// <summary>
		/// Handles the Click event of the btnCancel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }//private void btnCancel_Click(object sender, EventArgs e)

        /// <summary>
		/// Handles the Click event of the btnDelete control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Are you sure you want to delete this driver?", "Delete Driver Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                Driver thisDriver = CreateDriverObjectFromForm();

                // The driver is marked as deleted, not removed, and the audit records the id taken
                // from the form.
                QRFrontDoor.QRFrontDoorClient.DriverMarkAsDeleted(QRGlobals.agency.DatabaseName, thisDriver);

                QRFrontDoor.QRFrontDoorClient.AddAudit(new QRFrontDoor.Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = QRFrontDoor.AuditAction.Deleted,
                    IPAddress = QRFrontDoor.QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Driver",
                    ResourceIdentifier = thisDriver.Id.ToString()
                });

                Close();
            }
        }//private void btnDelete_Click(object sender, EventArgs e)

        /// <summary>
		/// Handles the Click event of the btnSave control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveDriver();
        }//private void btnSave_Click(object sender, EventArgs e)

        /// <summary>
		/// Validates and saves the driver.
		/// </summary>
        private void SaveDriver()
        {
            if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
            {
                MessageBox.Show(this, "You need to enter a driver first and last name before saving.", "Driver Name Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                int retVal = 0;
                Driver thisDriver = CreateDriverObjectFromForm();
                // Only one Insured per quote is allowed. The driver's own saved record is skipped
                // by comparing ids, so re-saving the current insured passes.
                if (thisDriver.Relationship == "Insured")
                {
                    foreach (Driver d in QRGlobals.DriversList)
                    {
                        if (d.Relationship == "Insured" && d.Id != thisDriver.Id)
                        {
                            MessageBox.Show(this, "Only one insured per quote is allowed.", "Multiple Insured", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                // Relationships that are invalid for the client-tab marital status block the save.
                // No record is written.
                if (!CF.IsDriverRelationshipValid(formQr.cboMaritalStatus.Text, thisDriver.Relationship))
                {
                    MessageBox.Show(this, @"Relationship set to driver is not allowed because the insured marital status was set to single", "Relationship to insured not allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Id 0 means a new driver and is added. Any other id updates the existing row.
                    // The return value is taken as the saved id.
                    if (thisDriver.Id == 0)
                        retVal = QRFrontDoor.QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, thisDriver);
                    else
                        retVal = QRFrontDoor.QRFrontDoorClient.UpdateDriver(QRGlobals.agency.DatabaseName, thisDriver);
                    driverUpdated = retVal <= 0;

                    // The id label is updated so a later close or save treats the driver as
                    // existing. The global list is then reloaded so insured checks see the new
                    // record.
                    if (retVal > 0)
                    {
                        thisDriver.Id = retVal;
                        lblDriverId.Text = System.Convert.ToString(retVal);
                    }
                    QRGlobals.DriversList = QRFrontDoor.QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, thisDriver.AutoPolicy_Id);

                    // If co-app from client, update driver block on the front form
                    if (retVal > 0)
                        UpdateClientTab();

                    // The audit is written and the form closed only for a positive id. Otherwise
                    // the form stays open.
                    if (retVal > 0)
                    {
                        QRFrontDoor.Audit audit = new QRFrontDoor.Audit
                        {
                            AfterChange = JsonConvert.SerializeObject(thisDriver),
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Agency_Id = QRGlobals.agency.Agency_Id,
                            IPAddress = QRFrontDoor.QRFrontDoorClient.GetPublicIP(),
                            MachineName = QRGlobals.PCName,
                            QRMaster = QRGlobals.IsQRMaster,
                            ResourceType = "Driver",
                            ResourceIdentifier = retVal.ToString()
                        };

                        // The action is based on the driver loaded into the form: Id 0 is recorded
                        // as Added with an empty before-state, and any other as Modified.
                        if (previousDriver.Id == 0)
                        {
                            audit.BeforeChange = string.Empty;
                            audit.AuditAction = QRFrontDoor.AuditAction.Added;
                        }
                        else
                        {
                            audit.BeforeChange = JsonConvert.SerializeObject(previousDriver);
                            audit.AuditAction = QRFrontDoor.AuditAction.Modified;
                        }

                        QRFrontDoor.QRFrontDoorClient.AddAudit(audit);

                        Close();
                    }
                }
            }
            
        }//private void SaveDriver()

        /// <summary>
		/// Updates the client tab.
		/// </summary>
        private void UpdateClientTab()
        {
            if (driverIsApp)
            {
                // Write-back copies only non-blank values that differ. Clearing a field here never
                // blanks the client tab.
                if (!string.IsNullOrWhiteSpace(cboNamePrefix.Text) && cboNamePrefix.Text != formQr.cboNamePrefix.Text) formQr.cboNamePrefix.Text = cboNamePrefix.Text;
                if (!string.IsNullOrWhiteSpace(txtNameFirst.Text) && txtNameFirst.Text != formQr.txtNameFirst.Text) formQr.txtNameFirst.Text = txtNameFirst.Text;
                if (!string.IsNullOrWhiteSpace(txtNameMiddle.Text) && txtNameMiddle.Text != formQr.txtNameMiddle.Text) formQr.txtNameMiddle.Text = txtNameMiddle.Text;
                if (!string.IsNullOrWhiteSpace(txtNameLast.Text) && txtNameLast.Text != formQr.txtNameLast.Text) formQr.txtNameLast.Text = txtNameLast.Text;
                if (!string.IsNullOrWhiteSpace(cboNameSuffix.Text) && cboNameSuffix.Text != formQr.cboNameSuffix.Text) formQr.cboNameSuffix.Text = cboNameSuffix.Text;
                if (!string.IsNullOrWhiteSpace(txtDateOfBirth.Text) && txtDateOfBirth.Text != formQr.txtDateOfBirth.Text) formQr.txtDateOfBirth.Text = txtDateOfBirth.Text;
                if (!string.IsNullOrWhiteSpace(cboGender.Text) && cboGender.Text != formQr.cboGender.Text) formQr.cboGender.Text = cboGender.Text;
                if (!string.IsNullOrWhiteSpace(cboMaritalStatus.Text) && cboMaritalStatus.Text != formQr.cboMaritalStatus.Text) formQr.cboMaritalStatus.Text = cboMaritalStatus.Text;
                if (!string.IsNullOrWhiteSpace(cboIndustry.Text) && cboIndustry.Text != formQr.cboIndustry.Text) formQr.cboIndustry.Text = cboIndustry.Text;
                if (!string.IsNullOrWhiteSpace(cboOccupation.Text) && cboOccupation.Text != formQr.cboOccupation.Text) formQr.cboOccupation.Text = cboOccupation.Text;
            }
            else if (driverIsCoApp)
            {
                if (!string.IsNullOrWhiteSpace(cboNamePrefix.Text) && cboNamePrefix.Text != formQr.cboCoApplicantNamePrefix.Text)                 formQr.cboCoApplicantNamePrefix.Text                    = cboNamePrefix.Text;
                if (!string.IsNullOrWhiteSpace(txtNameFirst.Text) && txtNameFirst.Text != formQr.txtCoApplicantNameFirst.Text)                     formQr.txtCoApplicantNameFirst.Text                     = txtNameFirst.Text;
                if (!string.IsNullOrWhiteSpace(txtNameMiddle.Text) && txtNameMiddle.Text != formQr.txtCoApplicantNameMiddle.Text)                 formQr.txtCoApplicantNameMiddle.Text                    = txtNameMiddle.Text;
                if (!string.IsNullOrWhiteSpace(txtNameLast.Text) && txtNameLast.Text != formQr.txtCoApplicantNameLast.Text)                       formQr.txtCoApplicantNameLast.Text                      = txtNameLast.Text;
                if (!string.IsNullOrWhiteSpace(cboNameSuffix.Text) && cboNameSuffix.Text != formQr.cboCoApplicantNameSuffix.Text)                 formQr.cboCoApplicantNameSuffix.Text                    = cboNameSuffix.Text;
                if (!string.IsNullOrWhiteSpace(txtDateOfBirth.Text) && txtDateOfBirth.Text != formQr.txtCoApplicantDateOfBirth.Text)               formQr.txtCoApplicantDateOfBirth.Text                   = txtDateOfBirth.Text;
                if (!string.IsNullOrWhiteSpace(cboGender.Text) && cboGender.Text != formQr.cboCoApplicantGender.Text)                             formQr.cboCoApplicantGender.Text                        = cboGender.Text;
                if (!string.IsNullOrWhiteSpace(cboMaritalStatus.Text) && cboMaritalStatus.Text != formQr.cboCoApplicantMaritalStatus.Text)        formQr.cboCoApplicantMaritalStatus.Text                 = cboMaritalStatus.Text;
                if (!string.IsNullOrWhiteSpace(cboIndustry.Text) && cboIndustry.Text != formQr.cboCoApplicantIndustry.Text)                       formQr.cboCoApplicantIndustry.Text                      = cboIndustry.Text;
                if (!string.IsNullOrWhiteSpace(cboOccupation.Text) && cboOccupation.Text != formQr.cboCoApplicantOccupation.Text)                 formQr.cboCoApplicantOccupation.Text                    = cboOccupation.Text;

            }
        }//private void UpdateClientTab()

        /// <summary>
		/// Handles the FormClosing event of the formDriver control.
		/// Prompts to save if data in form but not saved
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
        private void formDriver_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when both names are filled. A form without a name closes
            // without asking.
            if (!string.IsNullOrEmpty(txtNameLast.Text) && !string.IsNullOrEmpty(txtNameFirst.Text))
            {
                string message = "";
                if (string.IsNullOrEmpty(lblDriverId.Text) || lblDriverId.Text == "0")
                    message = "Driver not saved!" + "\r\nIf you exit now the driver information you've entered will be lost." + "\r\nSave Driver before closing?";
                else if (driverUpdated)
                    message = "Driver info has been changed. If you exit now the driver changes will be lost." + "\r\n" + "\nSave Driver changes before closing?";

                // An unsaved new driver always prompts. An existing driver prompts only after a
                // user edit.
                if ((string.IsNullOrEmpty(lblDriverId.Text) || lblDriverId.Text == "0") || driverUpdated)
                {
                    // The default button is No, so pressing Enter discards. Cancel keeps the form
                    // open.
                    DialogResult result = MessageBox.Show(message, "DRIVER NOT SAVED!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2
                    );
                    if (result == DialogResult.Yes)
                    {
                        SaveDriver();
                        e.Cancel = string.IsNullOrEmpty(lblDriverId.Text) || lblDriverId.Text == "0" || driverUpdated;
                    }
                    else if (result == DialogResult.Cancel)
                        e.Cancel = true;
                }
            }
        }//private void formDriver_FormClosing(object sender, FormClosingEventArgs e)

        /// <summary>
		/// Handles the Click event of the btnClearForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClearForm_Click(object sender, EventArgs e)
        {
            Driver driverBlank = new Driver();
            // Clearing reloads a blank Driver through the normal populate path. It also resets the
            // decrypted SSN and license values, so a masked value cannot be restored afterwards.
            PopulateDriverFormFromObject(driverBlank);
        }//private void btnClearForm_Click(object sender, EventArgs e)

        /// <summary>
		/// Handles the Click event of the btnApplyDefaultsDriver control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnApplyDefaultsDriver_Click(object sender, EventArgs e)
        {
            // Client-tab values are applied first, and agency defaults then fill only what is
            // still blank.
            SetFromClient();
            cboEducationLevel.Text = GetDriverDefault(cboEducationLevel.Text, "EducationLevel");
            cboLicenseStatus.Text = GetDriverDefault(cboLicenseStatus.Text, "LicenseStatus");
            txtAgeFirstLicensed.Text = GetDriverDefault(txtAgeFirstLicensed.Text, "AgeFirstLicensed");
            cboRatedDriver.Text = GetDriverDefault(cboRatedDriver.Text, "RatedDriver");
            cboDriverPoints.Text = GetDriverDefault(cboDriverPoints.Text, "Points");
            cboSuspendedRevokedIn5Years.Text = GetDriverDefault(cboSuspendedRevokedIn5Years.Text, "SuspendRevoked5");
            cboDriverSR22FR44.Text = GetDriverDefault(cboDriverSR22FR44.Text, "SR22FR44");
            chkGoodStudent.Checked = GetDriverDefault(chkGoodStudent.Checked, "GoodStudent");
            chkDriversEducation.Checked = GetDriverDefault(chkDriversEducation.Checked, "Training");
        }//private void btnApplyDefaultsDriver_Click(object sender, EventArgs e)

        /// <summary>
		/// Gets the default.
		/// </summary>
		/// <param name="driverField">The driver field.</param>
		/// <param name="agencyDefault">The agency default.</param>
		/// <returns></returns>
        private string GetDriverDefault(string driverField, string agencyDefault)
        {
            // An empty field takes the agency default for that field name, or null when none is
            // set. A filled field is never overwritten.
            if (string.IsNullOrEmpty(driverField))
                return QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == agencyDefault)?.DefaultValue;
            else
                return driverField;
        }//private string GetDriverDefault(string driverField, string agencyDefault)

        /// <summary>
		/// Gets the default.
		/// </summary>
		/// <param name="driverField">The driver field.</param>
		/// <param name="agencyDefault">The agency default.</param>
		/// <returns></returns>
        private bool GetDriverDefault(bool driverField, string agencyDefault)
        {
            // Only an unchecked box takes the default. A missing default converts from null to
            // false, and a checked box is never cleared.
            if (driverField == false)
                return Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == agencyDefault)?.DefaultValue);
            else
                return driverField;
        }//private bool GetDriverDefault(bool driverField, string agencyDefault)

        /// <summary>
		/// Sets the name fields uppercase status.
		/// </summary>
        private void SetNameFieldsUppercaseStatus()
        {
            // Names are forced to upper case unless the options file turns this off.
            if(XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/DisableNameAllUppercase"))
            {
                txtNameFirst.CharacterCasing = CharacterCasing.Normal;
                txtNameMiddle.CharacterCasing = CharacterCasing.Normal;
                txtNameLast.CharacterCasing = CharacterCasing.Normal;
            }
            else
            {
                txtNameFirst.CharacterCasing = CharacterCasing.Upper;
                txtNameMiddle.CharacterCasing = CharacterCasing.Upper;
                txtNameLast.CharacterCasing = CharacterCasing.Upper;
            }
        }//private void SetNameFieldsUppercaseStatus()

        /// <summary>
        /// Shows SSN in plain text
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnShowSSN_Click(object sender, EventArgs e)
        {
            QRFrontDoor.Audit audit = new QRFrontDoor.Audit
            {
                BeforeChange = string.Empty,
                AfterChange = string.Empty,
                Agency_Id = QRGlobals.agency.Agency_Id,
                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                AuditAction = QRFrontDoor.AuditAction.Viewed,
                IPAddress = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList[0].ToString(),
                MachineName = QRGlobals.PCName,
                QRMaster = QRGlobals.IsQRMaster,
                ResourceType = "SSN",
                ResourceIdentifier = driver.Id.ToString()
            };

            // A return of 0 is treated as the audit failing, and the SSN then stays masked. Plain
            // text is shown only after an audit record exists.
            if (QRFrontDoor.QRFrontDoorClient.AddAudit(audit) == 0)
            {
                System.Windows.Forms.MessageBox.Show($"In accordance with PII data protection policies, an audit record is created any time such information is viewed.{Environment.NewLine}{Environment.NewLine}Unfortunately there was an issue creating this audit record, and as such we are unable to display the requested information. We recommend verifying you have a stable internet connection and try again.{Environment.NewLine}{Environment.NewLine}If you can continue to experience trouble, please contact BelmeRo Support.", "Unable to display SSN");
            }
            else
            {
                txtSSN.Text = realSSN;
                // The button is hidden once the value is revealed, so a second view cannot write a
                // second audit.
                btnShowSSN.Visible = false;
            }
        }//private void btnShowSSN_Click(object sender, EventArgs e)

        /// <summary>
        /// Shows the DriversLicense in plain text
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnShowDriversLicense_Click(object sender, EventArgs e)
        {
            QRFrontDoor.Audit audit = new QRFrontDoor.Audit
            {
                BeforeChange = string.Empty,
                AfterChange = string.Empty,
                Agency_Id = QRGlobals.agency.Agency_Id,
                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                AuditAction = QRFrontDoor.AuditAction.Viewed,
                IPAddress = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList[0].ToString(),
                MachineName = QRGlobals.PCName,
                QRMaster = QRGlobals.IsQRMaster,
                ResourceType = "Driver's License",
                ResourceIdentifier = driver.Id.ToString()
            };

            // The license number is shown only after the audit write returns a non-zero result,
            // the same rule as for the SSN.
            if (QRFrontDoor.QRFrontDoorClient.AddAudit(audit) == 0)
            {
                System.Windows.Forms.MessageBox.Show($"In accordance with PII data protection policies, an audit record is created any time such information is viewed.{Environment.NewLine}{Environment.NewLine}Unfortunately there was an issue creating this audit record, and as such we are unable to display the requested information. We recommend verifying you have a stable internet connection and try again.{Environment.NewLine}{Environment.NewLine}If you can continue to experience trouble, please contact BelmeRo Support.", "Unable to display Driver's License");
            }
            else
            {
                txtLicenseNumber.Text = realLicenseNumber;
                btnShowDriversLicense.Visible = false;
            }
        }//private void btnShowDriversLicense_Click(object sender, EventArgs e)

        /// <summary>
		/// Sets the color of the back based on enabled state
		/// </summary>
        private void txtDefensiveDriverCourseDate_EnabledChanged(object sender, EventArgs e)
        {
            if (txtDefensiveDriverCourseDate.Enabled)
            {
                txtDefensiveDriverCourseDate.BackColor = Color.Azure;
            }
            else
            {
                txtDefensiveDriverCourseDate.BackColor = Color.LightGray;
            }
        }//private void txtDefensiveDriverCourseDate_EnabledChanged(object sender, EventArgs e)

        /// <summary>
		/// Validates AgeFirstLicensed entry when focus leaves the control
		/// </summary>
		/// <param name="sender">The passed-in object.</param>
		/// <param name="e">The event arguments.</param>
        private void txtAgeFirstLicensed_Leave(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(txtAgeFirstLicensed.Text))
            {
                // The upper bound is the driver's current age from the birth date. Age first
                // licensed must be between 15 and that age, inclusive.
                int age = CF.GetYearsDifferenceFromDate(txtDateOfBirth.Text);
                if (CF.ConvertStringToInteger(txtAgeFirstLicensed.Text) < 15 || CF.ConvertStringToInteger(txtAgeFirstLicensed.Text) > age)
                {
                    MessageBox.Show(this, "Invalid Age First Licensed, verify entry and try again", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAgeFirstLicensed.Text = "";
                    txtAgeFirstLicensed.Focus();
                }
            }
            
        }//private void txtAgeFirstLicensed_Leave(object sender, EventArgs e)
    }//public partial class formDriver : Form
}//namespace CyviRix
