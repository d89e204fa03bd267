using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CyviRix
{
    /// <summary>
    /// The values the Excel import puts into fields a spreadsheet leaves empty. The dialog shows
    /// the saved ones (importExcelDefaultSettings.json in the BelmeRo folder); the import form
    /// reads the boxes back and writes the file when the dialog is hidden.
    /// </summary>
    public partial class FormImportExcelDefaults : Form
    {
        public FormImportExcelDefaults()
        {
            InitializeComponent();
        }

        private void FormImportExcelDefaults_Load(object sender, EventArgs e)
        {
            string filePath = Path.Combine(QRGlobals.BelmeRoFolder, "importExcelDefaultSettings.json");
            if (!File.Exists(filePath)) return;
            ImportExcelDefaults ied = JsonConvert.DeserializeObject<ImportExcelDefaults>(File.ReadAllText(filePath));
            if (ied != null)
            {
                txtDateOfBirth.Text = ied.DateOfBirth;
                txtPhoneNumber.Text = ied.PhoneNumber;
                txtNewPurchase.Text = ied.NewPurchase;
                txtUsageType.Text = ied.UsageType;
                txtMonthsOccupied.Text = ied.MonthsOccupied;
                txtFoundation.Text = ied.Foundation;
                txtRoofShape.Text = ied.RoofShape;
                txtRoofMaterial.Text = ied.RoofMaterial;
                txtPoolType.Text = ied.PoolType;
                txtCoverageB.Text = ied.CoverageB;
                txtCoverageC.Text = ied.CoverageC;
                txtCoverageD.Text = ied.CoverageD;
                txtCoverageE.Text = ied.CoverageE;
                txtCoverageF.Text = ied.CoverageF;
                txtHurricaneDeductible.Text = ied.HurricaneDeductible;
                txtAllOtherPerils.Text = ied.AllOtherPerils;
                txtCurrentlyInsured.Text = ied.CurrentlyInsured;
                txtLapses.Text = ied.Lapses;
                txtPreviousClaims.Text = ied.PreviousClaims;
                txtDistanceToStation.Text = ied.DistanceToStation;
                txtDistanceToHydrant.Text = ied.DistanceToHydrant;
                txtSecuredCommunity.Text = ied.SecuredCommunity;
                chkPersPropReplCost.Checked = ied.PersPropReplCost;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The import form waits until this dialog is no longer visible and then reads it.
            Visible = false;
        }
    }
}
