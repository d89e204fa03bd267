using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region Reset
        /// <summary>
        /// Puts the window back to a blank lead. savefirst saves a changed lead before anything is
        /// cleared. clearthedata starts new client, property, flood and auto objects and empties the
        /// lists and quote grids; without it only the carrier selections and the quoting state are
        /// reset and the data on screen stays. False (nothing reset) when the lead could not be
        /// saved first.
        /// </summary>
        internal bool ResetAll(bool clearthedata, bool savefirst = true)
        {
            if (InvokeRequired) return (bool)Invoke(new Func<bool>(() => ResetAll(clearthedata, savefirst)));
            Logging.writeLog($"ResetAll(clearthedata: {clearthedata}, savefirst: {savefirst})", "BelmeRo");

            if (savefirst && QRGlobals.LeadChanged && QRGlobals.client != null && !string.IsNullOrEmpty(txtNameLast.Text))
            {
                if (!SaveClient())
                    return false;
            }

            ClearSites();
            ClearAutoSites();
            ClearFloodSites();

            if (clearthedata)
            {
                LoadingLead = true;
                QRGlobals.client = new Client { Agency_Id = QRGlobals.agency.Agency_Id };
                QRGlobals.ho = new HO();
                QRGlobals.ho.underwriting = new Underwriting();
                QRGlobals.flood = new Flood();
                lblFloodId.Text = "";
                QRGlobals.autoPolicy = new AutoPolicy();
                QRGlobals.DriversList = new List<Driver>();
                QRGlobals.AutosList = new List<Auto>();
                QRGlobals.PropertyQuoteList = new List<PropertyQuote>();
                QRGlobals.AutoQuoteList = new List<AutoQuote>();
                QRGlobals.FloodQuoteList = new List<FloodQuote>();
                QRGlobals.PropertyRCEList = new List<PropertyRCE>();

                PopulateFormWithClientInfo(QRGlobals.client);
                PopulateFormWithPropertyInfo(QRGlobals.ho);
                PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);
                PopulateFormWithFloodInfo(QRGlobals.flood);
                PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);
                PopulateDriverDataGridView();
                PopulateAutosDataGridView();

                dgvQuotes.Rows.Clear();
                dgvAutoQuotes.Rows.Clear();
                dgvFloodQuotes.Rows.Clear();
                dgvRCE.Rows.Clear();
                lstGaragesDelete.Items.Clear();
                LoadingLead = false;
            }
            QRGlobals.LeadChanged = false;
            return true;
        }
        #endregion

        #region County look-ups
        /// <summary>
        /// The counties of a state for the county lists.
        /// </summary>
        private List<string> GetStateCounties(string state)
        {
            if (string.IsNullOrWhiteSpace(state)) return new List<string>();
            return QRFrontDoorClient.GetStateCounties(state);
        }

        /// <summary>
        /// Fills the property county from the zip code: one county is set outright; several leave
        /// the first chosen and the list narrowed to them.
        /// </summary>
        private void GetPropertyCounty()
        {
            string zip = CF.GetNumbersOnly(txtPropertyZip.Text);
            if (zip.Length < 5) return;
            List<string> counties = QRFrontDoorClient.GetCountyByZip(zip.Substring(0, 5));
            if (counties == null || counties.Count == 0) return;
            if (counties.Count > 1) cboPropertyCounty.DataSource = counties.Select(x => CF.FirstLetterUpperCase(x)).ToList();
            cboPropertyCounty.Text = CF.FirstLetterUpperCase(counties[0]);
            if (QRGlobals.ho != null) QRGlobals.ho.County = cboPropertyCounty.Text;
        }

        /// <summary>
        /// Fills the mailing county from the mailing zip code, as GetPropertyCounty does.
        /// </summary>
        private void GetMailingCounty()
        {
            string zip = CF.GetNumbersOnly(txtMailingZip.Text);
            if (zip.Length < 5) return;
            List<string> counties = QRFrontDoorClient.GetCountyByZip(zip.Substring(0, 5));
            if (counties == null || counties.Count == 0) return;
            if (counties.Count > 1) cboMailingCounty.DataSource = counties.Select(x => CF.FirstLetterUpperCase(x)).ToList();
            cboMailingCounty.Text = CF.FirstLetterUpperCase(counties[0]);
            if (QRGlobals.client != null) QRGlobals.client.County = cboMailingCounty.Text;
        }

        private void btnGetPropertyCounty_Click(object sender, EventArgs e) => GetPropertyCounty();

        private void btnGetMailingCounty_Click(object sender, EventArgs e) => GetMailingCounty();
        #endregion

        #region Carrier lists
        /// <summary>
        /// Limits the home carriers offered to those the agency quotes for the chosen form type and
        /// state. The selection starts over, as each carrier is checked for the lead when chosen.
        /// </summary>
        private void FilterPropertySitesList()
        {
            List<string> sites = QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), HO.GetFormTypeAbbreviation(cboFormType.Text), cboPropertyState.Text, false);
            clbAvailablePropertyCarriers.DataSource = sites;
            lstSelectedSites.Items.Clear();
        }

        /// <summary>
        /// Limits the flood carriers offered to those the agency quotes in the property's state.
        /// The selection starts over.
        /// </summary>
        private void FilterFloodSitesList()
        {
            List<string> sites = QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), "Flood", cboPropertyState.Text, false);
            clbFloodAvailableCarriers.DataSource = sites;
            lstSelectedSitesFlood.Items.Clear();
        }

        /// <summary>
        /// Limits the auto carriers offered to those the agency quotes in the garage state. The
        /// selection starts over.
        /// </summary>
        private void FilterAutoSitesList()
        {
            List<string> sites = QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), "Auto", cboAutoPolicyGarageState.Text, false);
            clbAutoAvailableCarriers.DataSource = sites;
            lstSelectedSitesAuto.Items.Clear();
        }
        #endregion

        #region RCE and property checks
        /// <summary>
        /// Adds the flooring percentages into the total box; the RCE check wants 100.
        /// </summary>
        private void AddFloorPercents()
        {
            int total = 0;
            foreach (TextBox t in new[] { txtFlooringCarpet, txtFlooringHardwood, txtFlooringTile, txtFlooringVinyl, txtFlooringTerrazzo, txtFlooringMarble, txtFlooringLaminate })
                total += CF.ConvertStringToInteger(CF.GetNumbersOnly(t.Text));
            txtFlooringTotal.Text = total.ToString();
        }

        /// <summary>
        /// True when a field of the client tab still shows the required color.
        /// </summary>
        private bool CheckForPinkClient() => GetInvalidFields(tabPageClient).Count > 0;

        private bool CheckForPinkProperty() => GetInvalidFields(tabPageProperty).Count > 0;

        private bool CheckForPinkRCE() => GetInvalidFields(tabPagePropertyRCE).Count > 0;

        /// <summary>
        /// Names the garage and porch/deck/patio entries that have no size ("garage and porch"),
        /// or "" when every entry has one.
        /// </summary>
        private string CheckForMissingSquareFeet()
        {
            List<string> missing = new List<string>();
            foreach (var item in lstGarages.Items)
            {
                string line = item.ToString();
                string size = line.Contains(",") ? line.Substring(line.IndexOf(',') + 1) : "";
                if (line.Contains("*")) size = size.Substring(0, Math.Max(0, size.IndexOf('*')));
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(size)) == 0) { missing.Add("garage"); break; }
            }
            foreach (var item in lstPorchDeckPatio.Items)
            {
                string line = item.ToString();
                if (string.IsNullOrWhiteSpace(line)) continue;
                string size = line.Contains(",") ? line.Substring(line.IndexOf(',') + 1) : "";
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(size)) == 0) { missing.Add("porch/deck/patio"); break; }
            }
            return string.Join(" and ", missing);
        }
        #endregion

        #region Predictor
        /// <summary>
        /// True when the predictor has the year built, square feet and Coverage A it searches on.
        /// </summary>
        private bool IsPredictorDataComplete()
        {
            return CF.IsInteger(txtPredictorYearBuilt.Text) && txtPredictorYearBuilt.Text.Length == 4
                && CF.IsInteger(txtPredictorSqft.Text)
                && CF.IsNumeric(txtPredictorCoverage.Text)
                && !string.IsNullOrWhiteSpace(txtPredictorZipCode.Text)
                && !string.IsNullOrWhiteSpace(cboPredictorFormType.Text);
        }

        /// <summary>
        /// Fills the predictor grid's columns: the premium shown as currency, the rest sized to
        /// their contents.
        /// </summary>
        private void UpdatePredictorColumns()
        {
            foreach (DataGridViewColumn column in dgvPredictor.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                column.ReadOnly = true;
            }
            if (dgvPredictor.Columns.Contains("Premium"))
            {
                dgvPredictor.Columns["Premium"].DefaultCellStyle.Format = "c0";
                dgvPredictor.Columns["Premium"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            if (dgvPredictor.Columns.Contains("Carrier"))
                dgvPredictor.Columns["Carrier"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion

        #region Wind mitigation and security
        /// <summary>
        /// The Florida / South Carolina wind mitigation fields are shown and enabled while the form
        /// is on hand.
        /// </summary>
        private void ShowFlWindMitFields()
        {
            foreach (Control c in new Control[] { pnlRoofCovering, pnlRoofDeckAttachment, pnlRoofWallConnection, pnlSWR, pnlOpeningProtection, pnlTerrain, pnlWindSpeed, pnlBuildingCodeDiscount, btnApplyWindMitDefaults, lblWindMitInformationFL })
                CF.EnableAndShowControl(c);
        }

        private void HideFlWindMitFields()
        {
            foreach (Control c in new Control[] { pnlRoofCovering, pnlRoofDeckAttachment, pnlRoofWallConnection, pnlSWR, pnlOpeningProtection, pnlTerrain, pnlWindSpeed, pnlBuildingCodeDiscount, btnApplyWindMitDefaults, lblWindMitInformationFL })
                CF.DisableAndHideControl(c);
        }

        /// <summary>
        /// The other states' wind mitigation fields (inspection date, IBHS, opening protection).
        /// </summary>
        private void ShowWindMitFieldsOtherStates()
        {
            foreach (Control c in new Control[] { txtWindMitigationInspectionDateTX, pnlIBHS, pnlOpeningProtectionTX, lblWindMitInformation })
                CF.EnableAndShowControl(c);
        }

        private void HideWindMitFieldsOtherStates()
        {
            foreach (Control c in new Control[] { txtWindMitigationInspectionDateTX, pnlIBHS, pnlOpeningProtectionTX, lblWindMitInformation })
                CF.DisableAndHideControl(c);
        }

        /// <summary>
        /// Fills the Florida wind mitigation answers that carry no credit: each blank box (every box
        /// with overwrite) gets its "Unknown" choice, and the roof covering follows the roof year.
        /// </summary>
        private void ApplyWindMidDefaults(bool overwrite)
        {
            foreach (ComboBox cbo in new[] { cboRoofDeckAttachment, cboRoofWallConnection, cboSecondaryWaterResistance, cboOpeningProtection, cboTerrain, cboWindSpeedDesign, cboBuildingCodeDiscount })
            {
                if (!overwrite && !string.IsNullOrWhiteSpace(cbo.Text)) continue;
                object unknown = cbo.Items.Cast<object>().FirstOrDefault(x => x.ToString().StartsWith("Unknown", StringComparison.OrdinalIgnoreCase));
                if (unknown != null) cbo.Text = unknown.ToString();
            }
            if (overwrite || string.IsNullOrWhiteSpace(cboRoofCovering.Text))
            {
                string roofYear = CF.IsNumeric(txtRoofUpdateYear.Text) && txtRoofUpdateYear.Text.Length == 4 ? txtRoofUpdateYear.Text : txtYearBuilt.Text;
                if (CF.IsNumeric(roofYear) && roofYear.Length == 4)
                {
                    if (CF.ConvertStringToDouble(roofYear) > 2001) cboRoofCovering.Text = "Meets FBC 2001";
                    else if (CF.ConvertStringToDouble(roofYear) > 1994 && (cboPropertyCounty.Text == "Broward" || cboPropertyCounty.Text == "Miami-dade")) cboRoofCovering.Text = "Meets FBC 1994";
                    else cboRoofCovering.Text = "Non-FBC";
                }
            }
        }

        private void btnApplyWindMitDefaults_Click(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            ApplyWindMidDefaults(true);
        }

        /// <summary>
        /// Security information from the agency's defaults, where the box is still blank.
        /// </summary>
        void ApplySecurityDefaults()
        {
            if (!chkFireExtinguisher.Checked)
                chkFireExtinguisher.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "FireExtinguisher")?.FirstOrDefault()?.DefaultValue);
            if (!chkDeadbolts.Checked)
                chkDeadbolts.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Deadbolts")?.FirstOrDefault()?.DefaultValue);
            if (string.IsNullOrWhiteSpace(cboBurglarAlarm.Text))
                cboBurglarAlarm.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "BurglarAlarm")?.FirstOrDefault()?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboFireAlarm.Text))
                cboFireAlarm.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "FireAlarm")?.FirstOrDefault()?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboFireStationDistance.Text))
                cboFireStationDistance.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "FireStation")?.FirstOrDefault()?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboHydrantDistance.Text))
                cboHydrantDistance.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "FireHydrant")?.FirstOrDefault()?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboSprinklers.Text))
                cboSprinklers.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Sprinklers")?.FirstOrDefault()?.DefaultValue;
            if (string.IsNullOrWhiteSpace(cboGatedCommunity.Text))
                cboGatedCommunity.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "GatedCommunity")?.FirstOrDefault()?.DefaultValue;
        }
        #endregion
    }
}
