/*
 * A dialog that edits a PropertySoldFields object in place. The constructor fills three combo
 * boxes with option lists. Load copies the fields into the controls and clears Update, and Save
 * copies the values back, sets Update and closes. The caller checks Update afterwards, and it
 * stays false if the dialog is closed any other way.
 */
using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix.StatusChange
{
    public partial class FormPropSold : Form
    {
        /// <summary>
        /// Holds the caller's own instance, so edits made on Save are visible to the caller without
        /// a return value.
        /// </summary>
        public PropertySoldFields PSF;

        public FormPropSold(PropertySoldFields psf)
        {
            // Stored before the lists are bound because the carrier lookup below reads
            // PSF.PropState. InitializeComponent must run before the DataSource lines, since it
            // creates the combo boxes.
            PSF = psf;
            InitializeComponent();
            cboPropertyCurrentlyInsured.DataSource = HO.GetCurrentlyInsuredOptions(true);
            cboAnyLapses.DataSource = HO.GetLapseInCoverageOptions();
            cboCurrentCarrier.DataSource = QRFrontDoorClient.GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness.Home, PSF.PropState);
        }

        /// <summary>
        /// Runs after the lists are bound, so setting Text can select a matching item.
        /// </summary>
        private void FormPropSold_Load(object sender, EventArgs e)
        {
            PSF.Update = false;
            cboPropertyCurrentlyInsured.Text = PSF.PropCurrentlyInsured;
            cboCurrentCarrier.Text = PSF.PropCurrentCarrier;
            txtPropertyCurrentPolicyExpDate.Text = PSF.PropExpDate;
            txtPropertyEffectiveDate.Text = PSF.PropEffectiveDate;
            txtPropertyCurrentPolicyNumber.Text = PSF.PropCurrentPolicyNumber;
            txtCurrentAnnualPremium.Text = PSF.PropAnnualPremium;
            cboAnyLapses.Text = PSF.PropLapses;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            PSF.PropCurrentlyInsured = cboPropertyCurrentlyInsured.Text;
            PSF.PropCurrentCarrier = cboCurrentCarrier.Text;
            PSF.PropExpDate = txtPropertyCurrentPolicyExpDate.Text;
            PSF.PropEffectiveDate = txtPropertyEffectiveDate.Text;
            PSF.PropCurrentPolicyNumber = txtPropertyCurrentPolicyNumber.Text;
            PSF.PropAnnualPremium = txtCurrentAnnualPremium.Text;
            PSF.PropLapses = cboAnyLapses.Text;
            // Set only after every field is copied, so a true Update always comes with the saved
            // values.
            PSF.Update = true;
            Close();
        }
    }
    public class PropertySoldFields
    { 
        public bool Update { get; set; }
        public string PropCurrentlyInsured { get; set; }
        public string PropCurrentCarrier { get; set; }
        public string PropExpDate { get; set; }
        public string PropEffectiveDate { get; set; }
        public string PropCurrentPolicyNumber { get; set; }
        public string PropAnnualPremium { get; set; }
        public string PropLapses { get; set; }
        public string PropYearsWithCurrentCarrier { get; set; }
        public string PropState { get; set; }
}
}
