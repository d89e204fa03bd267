/*
 * Lets the user review the subject property's details next to the main form's values, then copy a
 * chosen subset back into the main form. On load, every field is filled from the main form and all
 * import boxes are cleared. After that, any field the user or a lookup fills ticks its box through
 * the TextChanged handlers, and btnImport_Click copies only the ticked groups. Garage and porch
 * entries are kept as display strings in list boxes and merged into the main form's lists at
 * import. The flooring fields keep a running total that is coloured until it reads exactly 100.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Security.Authentication;
using CyviRix.EllaNia;
using static CyviRix.EllaNia.QRFrontDoorClient;
using static CyviRix.LoginCheck;

namespace CyviRix
{
    public partial class FormPropertyDetails : Form
    {
        // The main form whose property fields this form shows and imports into.
        FormBelmeRo formQR;
        // The subject property (address, county) that the lookups run for.
        HomeDetails hd;
        Client client;
        // The county appraiser agent while one runs, otherwise null.
        Thread CountyThread;

        /// <summary>
        /// Holds references to the main form and the property record rather than copies, so an
        /// import writes straight into formQR's controls.
        /// </summary>
        public FormPropertyDetails(FormBelmeRo formQR, HomeDetails hd)
        {
            InitializeComponent();
            this.formQR = formQR;
            this.hd = hd;
            this.client = QRGlobals.client;
        }

        /// <summary>
        /// Shows the main form's current property values; the check boxes start clear, so only
        /// what a lookup fills or the user changes is imported.
        /// </summary>
        private void FormCounty2_Load(object sender, EventArgs e)
        {
            // Most fields pair by name with the main form. The exceptions are Roof, Pool, Heating
            // and Plumbing years, flood community to CommunityNumber, and cobra zone to
            // FloodCBRAZone, which must be kept matched here and in btnImport_Click.
            txtPropertyPurchaseDate.Text = formQR.txtPropertyPurchaseDate.Text;
            txtPurchasePrice.Text = formQR.txtPurchasePrice.Text;
            cboFloodZone.Text = formQR.cboFloodZone.Text;
            txtYearBuilt.Text = formQR.txtYearBuilt.Text;
            cboStructureType.Text = formQR.cboStructureType.Text;
            cboFamilies.Text = formQR.cboFamilies.Text;
            cboStories.Text = formQR.cboStories.Text;
            txtSquareFeet.Text = formQR.txtSquareFeet.Text;
            cboConstructionType.Text = formQR.cboConstructionType.Text;
            cboConstruction.Text = formQR.cboConstruction.Text;
            cboMasonryConstruction.Text = formQR.cboMasonryConstruction.Text;
            cboFrameConstruction.Text = formQR.cboFrameConstruction.Text;
            cboRoofShape.Text = formQR.cboRoofShape.Text;
            cboRoofMaterial.Text = formQR.cboRoofMaterial.Text;
            txtRoofYear.Text = formQR.txtRoofUpdateYear.Text;
            cboPool.Text = formQR.cboPoolType.Text;
            txtScreenedEnclosureSquareFeet.Text = formQR.txtScreenedEnclosureSquareFeet.Text;
            // These four check boxes are copied directly and are not in the reset list below, so
            // they keep the main form's state.
            chkPoolScreenedEnclosure.Checked = formQR.chkPoolScreenedEnclosure.Checked;
            chkHotTub.Checked = formQR.chkHotTub.Checked;
            chkJacuzzi.Checked = formQR.chkJacuzzi.Checked;
            txtElectricalYear.Text = formQR.txtElectricalYear.Text;
            txtHeatingYear.Text = formQR.txtHeatingUpdateYear.Text;
            txtPlumbingYear.Text = formQR.txtPlumbingUpdateYear.Text;
            txtWaterHeaterYear.Text = formQR.txtWaterHeaterYear.Text;
            cboBathType1.Text = formQR.cboBathType1.Text;
            cboBathCount1.Text = formQR.cboBathCount1.Text;
            cboBathType2.Text = formQR.cboBathType2.Text;
            cboBathCount2.Text = formQR.cboBathCount2.Text;
            cboFireplaces.Text = formQR.cboFireplaces.Text;
            cboCentralHeatAndAir.Text = formQR.cboCentralHeatAndAir.Text;
            cboFoundation.Text = formQR.cboFoundation.Text;
            cboFoundationShape.Text = formQR.cboFoundationShape.Text;
            cboWallHeight.Text = formQR.cboWallHeight.Text;
            cboQualityGrade.Text = formQR.cboQualityGrade.Text;
            txtFlooringCarpet.Text = formQR.txtFlooringCarpet.Text;
            txtFlooringHardwood.Text = formQR.txtFlooringHardwood.Text;
            txtFlooringTile.Text = formQR.txtFlooringTile.Text;
            txtFlooringVinyl.Text = formQR.txtFlooringVinyl.Text;
            txtFlooringMarble.Text = formQR.txtFlooringMarble.Text;
            txtFlooringLaminate.Text = formQR.txtFlooringLaminate.Text;
            txtFlooringTerrazzo.Text = formQR.txtFlooringTerrazzo.Text;
            txtSubdivision.Text = formQR.txtSubdivision.Text;
            txtFloodCommunity.Text = formQR.txtCommunityNumber.Text;
            chkCobraZone.Checked = formQR.chkFloodCBRAZone.Checked;
            // The parcel number is only overwritten when the record has one; otherwise the
            // designer's value stays.
            if (!string.IsNullOrEmpty(hd.ParcelNumber)) txtParcelNumber.Text = hd.ParcelNumber;

            // Filling the fields above ticks their boxes through the TextChanged handlers; nothing
            // is marked for import until a lookup or the user changes a value.
            foreach (CheckBox chk in new[] { chkPurchaseDate, chkPurchasePrice, chkFloodZone, chkYearBuilt, chkStructureType, chkFamilies, chkStories, chkSquareFeet, chkConstructionType, chkConstruction, chkMasonryConstruction, chkFrameConstruction, chkRoofShape, chkRoofMaterial, chkRoofYear, chkPool, chkScreenedEnclosureSquareFeet, chkElectricalYear, chkHeatingYear, chkPlumbingYear, chkWaterHeaterYear, chkFullBaths, chkHalfBaths, chkFireplace, chkCentralHeatAndAir, chkFoundation, chkFoundationShape, chkWallHeight, chkQualityGrade, chkFlooring, chkSubdivision, chkFloodCommunity, chkPorchDeckPatio, chkGarages })
                chk.Checked = false;
        }

        /// <summary>
        /// Runs after Load, once the window is visible.
        /// </summary>
        private void FormPropertyDetails_Shown(object sender, EventArgs e)
        {
            // Brings the window in front of the main form once it is painted.
            TopMost = true;
            CF.WaitUsingTicks(1);
            // TopMost is cleared again so the window comes forward once without staying above
            // other windows.
            TopMost = false;
        }

        private void FormPropertyDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A county agent still running is stopped with its window.
            if (CountyThread != null)
            {
                CountyThread.Abort();
                CountyThread = null;
            }
        }

        /// <summary>
        /// Copies every ticked field into the main form and closes.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Each field is copied only when its box is ticked; an unticked field leaves the main
            // form's value untouched, even if it differs here.
            if (chkPurchaseDate.Checked) formQR.txtPropertyPurchaseDate.Text = txtPropertyPurchaseDate.Text;
            if (chkPurchasePrice.Checked) formQR.txtPurchasePrice.Text = txtPurchasePrice.Text;
            if (chkFloodZone.Checked) formQR.cboFloodZone.Text = cboFloodZone.Text;
            if (chkYearBuilt.Checked) formQR.txtYearBuilt.Text = txtYearBuilt.Text;
            if (chkStructureType.Checked) formQR.cboStructureType.Text = cboStructureType.Text;
            if (chkFamilies.Checked) formQR.cboFamilies.Text = cboFamilies.Text;
            if (chkStories.Checked) formQR.cboStories.Text = cboStories.Text;
            if (chkSquareFeet.Checked) formQR.txtSquareFeet.Text = txtSquareFeet.Text;
            if (chkConstructionType.Checked) formQR.cboConstructionType.Text = cboConstructionType.Text;
            if (chkConstruction.Checked) formQR.cboConstruction.Text = cboConstruction.Text;
            if (chkMasonryConstruction.Checked) formQR.cboMasonryConstruction.Text = cboMasonryConstruction.Text;
            if (chkFrameConstruction.Checked) formQR.cboFrameConstruction.Text = cboFrameConstruction.Text;
            if (chkRoofShape.Checked) formQR.cboRoofShape.Text = cboRoofShape.Text;
            if (chkRoofMaterial.Checked) formQR.cboRoofMaterial.Text = cboRoofMaterial.Text;
            if (chkRoofYear.Checked) formQR.txtRoofUpdateYear.Text = txtRoofYear.Text;
            if (chkPool.Checked) formQR.cboPoolType.Text = cboPool.Text;
            // One box covers both the enclosure size and the screened-enclosure flag.
            if (chkScreenedEnclosureSquareFeet.Checked)
            {
                formQR.txtScreenedEnclosureSquareFeet.Text = txtScreenedEnclosureSquareFeet.Text;
                formQR.chkPoolScreenedEnclosure.Checked = chkPoolScreenedEnclosure.Checked;
            }
            // The hot tub and jacuzzi flags have no box and are always copied, so importing can
            // clear a flag the main form had set.
            formQR.chkHotTub.Checked = chkHotTub.Checked;
            formQR.chkJacuzzi.Checked = chkJacuzzi.Checked;
            if (chkElectricalYear.Checked) formQR.txtElectricalYear.Text = txtElectricalYear.Text;
            if (chkHeatingYear.Checked) formQR.txtHeatingUpdateYear.Text = txtHeatingYear.Text;
            if (chkPlumbingYear.Checked) formQR.txtPlumbingUpdateYear.Text = txtPlumbingYear.Text;
            if (chkWaterHeaterYear.Checked) formQR.txtWaterHeaterYear.Text = txtWaterHeaterYear.Text;
            // Bath type and count are copied as a pair; either field ticks the same box, so both
            // move together.
            if (chkFullBaths.Checked) { formQR.cboBathType1.Text = cboBathType1.Text; formQR.cboBathCount1.Text = cboBathCount1.Text; }
            if (chkHalfBaths.Checked) { formQR.cboBathType2.Text = cboBathType2.Text; formQR.cboBathCount2.Text = cboBathCount2.Text; }
            if (chkFireplace.Checked) formQR.cboFireplaces.Text = cboFireplaces.Text;
            if (chkCentralHeatAndAir.Checked) formQR.cboCentralHeatAndAir.Text = cboCentralHeatAndAir.Text;
            if (chkFoundation.Checked) formQR.cboFoundation.Text = cboFoundation.Text;
            if (chkFoundationShape.Checked) formQR.cboFoundationShape.Text = cboFoundationShape.Text;
            if (chkWallHeight.Checked) formQR.cboWallHeight.Text = cboWallHeight.Text;
            if (chkQualityGrade.Checked) formQR.cboQualityGrade.Text = cboQualityGrade.Text;
            // The total is copied along with the seven materials, so the main form shows the same
            // sum without recalculating.
            if (chkFlooring.Checked)
            {
                formQR.txtFlooringCarpet.Text = txtFlooringCarpet.Text;
                formQR.txtFlooringHardwood.Text = txtFlooringHardwood.Text;
                formQR.txtFlooringTile.Text = txtFlooringTile.Text;
                formQR.txtFlooringVinyl.Text = txtFlooringVinyl.Text;
                formQR.txtFlooringMarble.Text = txtFlooringMarble.Text;
                formQR.txtFlooringLaminate.Text = txtFlooringLaminate.Text;
                formQR.txtFlooringTerrazzo.Text = txtFlooringTerrazzo.Text;
                formQR.txtFlooringTotal.Text = txtFlooringTotal.Text;
            }
            if (chkSubdivision.Checked) formQR.txtSubdivision.Text = txtSubdivision.Text;
            if (chkFloodCommunity.Checked) formQR.txtCommunityNumber.Text = txtFloodCommunity.Text;
            // Import can set the main form's flag but never clears it. A box that arrived ticked
            // from the main form just writes true again.
            if (chkCobraZone.Checked) formQR.chkFloodCBRAZone.Checked = true;

            // Porches and garages are added to the main form's lists; entries it already holds
            // are not added twice.
            if (chkPorchDeckPatio.Checked)
                foreach (var item in lstPorchDeckPatio.Items)
                    if (!formQR.lstPorchDeckPatio.Items.Contains(item.ToString()))
                        formQR.lstPorchDeckPatio.Items.Add(item.ToString());
            // Main-form garage entries are cut at the first '*' and trimmed before comparing. For
            // example, "Attached, 400 sq ft*X" matches an incoming "Attached, 400 sq ft", which is
            // then skipped.
            if (chkGarages.Checked)
            {
                var existing = new List<string>();
                foreach (var item in formQR.lstGarages.Items)
                    existing.Add(item.ToString().Split('*')[0].Trim());
                foreach (var item in lstGarages.Items)
                    if (!existing.Contains(item.ToString().Trim()))
                        formQR.lstGarages.Items.Add(item.ToString());
            }

            // Closing also runs the FormClosing handler, which stops any running county thread.
            this.Close();
        }

        /// <summary>
        /// Lists the looked-up garages as "Type, N sq ft" or "Type, N car(s)" after
        /// QRGlobals.SqFtGarage, the form the main form's garage list reads.
        /// </summary>
        private void SetGarageList(List<Garages> garageList)
        {
            // The list is rebuilt from scratch. A null list leaves it empty.
            lstGarages.Items.Clear();
            if (garageList != null)
            {
                foreach (Garages garage in garageList)
                {
                    // The same setting decides the format in btnAddGarage_Click, so looked-up and
                    // hand-added entries match.
                    if (QRGlobals.SqFtGarage)
                        lstGarages.Items.Add(garage.Type + ", " + garage.SquareFeet + " sq ft");
                    else
                        lstGarages.Items.Add(garage.Type + ", " + garage.Capacity + " car(s)");
                }
            }
        }

        private void btnAddGarage_Click(object sender, EventArgs e)
        {
            // Nothing is added without a type, nor without the size field the current garage mode
            // uses. Duplicates are not checked here; only import skips them.
            if (string.IsNullOrWhiteSpace(cboGarageType.Text)) return;
            if (QRGlobals.SqFtGarage)
            {
                if (string.IsNullOrWhiteSpace(txtGarageSQFT.Text)) return;
                lstGarages.Items.Add(cboGarageType.Text + ", " + txtGarageSQFT.Text + " sq ft");
            }
            else
            {
                if (string.IsNullOrWhiteSpace(cboGarageCapacity.Text)) return;
                lstGarages.Items.Add(cboGarageType.Text + ", " + cboGarageCapacity.Text + " car(s)");
            }
            // Adding an entry marks the garage list for import.
            chkGarages.Checked = true;
        }

        private void btnRemoveGarage_Click(object sender, EventArgs e)
        {
            if (lstGarages.SelectedIndex >= 0)
                lstGarages.Items.RemoveAt(lstGarages.SelectedIndex);
            // The box follows the list: removing the last entry unticks it, while removing with
            // nothing selected just re-evaluates the count.
            chkGarages.Checked = lstGarages.Items.Count > 0;
        }

        private void btnAddPorchDeckPatio_Click(object sender, EventArgs e)
        {
            // Same form as the county agents write: "Open Porch , 120sf".
            if (string.IsNullOrWhiteSpace(cboPorchDeckPatio.Text) || string.IsNullOrWhiteSpace(txtPorchDeckPatioSQFT.Text)) return;
            // The size text passes through CF.GetNumbersOnly before "sf" is appended. Import
            // compares porch entries as whole strings, so the spacing must match what the agents
            // write.
            lstPorchDeckPatio.Items.Add(cboPorchDeckPatio.Text + " , " + CF.GetNumbersOnly(txtPorchDeckPatioSQFT.Text) + "sf");
            chkPorchDeckPatio.Checked = true;
        }

        private void btnPorchDeckPatioRemove_Click(object sender, EventArgs e)
        {
            if (lstPorchDeckPatio.SelectedIndex >= 0)
                lstPorchDeckPatio.Items.RemoveAt(lstPorchDeckPatio.SelectedIndex);
            chkPorchDeckPatio.Checked = lstPorchDeckPatio.Items.Count > 0;
        }

        private void btnRealtorDotCom_Click(object sender, EventArgs e)
        {
            // Spaces become hyphens and the parts are joined with '_': "12-Oak-St_Tampa_FL_33601".
            try
            {
                // Spaces become hyphens in address and city only; the state is just trimmed.
                var address = hd.Address.Trim().Replace(" ", "-");
                var city = hd.City.Trim().Replace(" ", "-");
                // A ZIP longer than five characters is cut to five, so "33601-1234" becomes
                // "33601". A null or short ZIP passes as it is.
                var zip = string.IsNullOrEmpty(hd.Zip) || hd.Zip.Length <= 5 ? hd.Zip : hd.Zip.Substring(0, 5);
                System.Diagnostics.Process.Start("https://www.realtor.com/realestateandhomes-search/" + address + "_" + city + "_" + hd.State.Trim() + "_" + zip);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared KeyPress handler. Setting Handled drops the key, and control characters such as
        /// Backspace pass so editing still works.
        /// </summary>
        private void IntegerOnly(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void txtPropertyPurchaseDate_Leave(object sender, EventArgs e)
        {
            // Accepted date text is rewritten in the current culture's short date pattern. Text
            // CF.IsDate rejects is left as typed.
            if (CF.IsDate(txtPropertyPurchaseDate.Text))
                txtPropertyPurchaseDate.Text = Convert.ToDateTime(txtPropertyPurchaseDate.Text).ToShortDateString();
        }

        // A value typed or picked marks its field for import; clearing a field leaves its box as
        // it was.
        private static void CheckWhenFilled(Control field, CheckBox chk)
        {
            // Whitespace-only text counts as empty, so spaces alone never tick a box.
            if (!string.IsNullOrWhiteSpace(field.Text)) chk.Checked = true;
        }

        /// <summary>
        /// Each of the seven material fields goes through CF.ConvertStringToInteger before summing.
        /// Writing the total raises txtFlooringTotal_TextChanged, which recolours it: for example,
        /// carpet 60 plus tile 40 gives "100" and turns the field Azure.
        /// </summary>
        private void SumFlooring()
        {
            int total = CF.ConvertStringToInteger(txtFlooringCarpet.Text) + CF.ConvertStringToInteger(txtFlooringHardwood.Text) + CF.ConvertStringToInteger(txtFlooringTile.Text)
                + CF.ConvertStringToInteger(txtFlooringVinyl.Text) + CF.ConvertStringToInteger(txtFlooringMarble.Text) + CF.ConvertStringToInteger(txtFlooringLaminate.Text)
                + CF.ConvertStringToInteger(txtFlooringTerrazzo.Text);
            txtFlooringTotal.Text = total.ToString();
        }

        /// <summary>
        /// The total is recalculated before the check, so it stays current even when a material is
        /// cleared.
        /// </summary>
        private void txtFlooringCarpet_TextChanged(object sender, EventArgs e) { SumFlooring(); CheckWhenFilled(txtFlooringCarpet, chkFlooring); }
        private void txtFlooringHardwood_TextChanged(object sender, EventArgs e) { SumFlooring(); CheckWhenFilled(txtFlooringHardwood, chkFlooring); }
        private void txtFlooringTile_TextChanged(object sender, EventArgs e) { SumFlooring(); CheckWhenFilled(txtFlooringTile, chkFlooring); }
        private void txtFlooringVinyl_TextChanged(object sender, EventArgs e) { SumFlooring(); CheckWhenFilled(txtFlooringVinyl, chkFlooring); }
        private void txtFlooringMarble_TextChanged(object sender, EventArgs e) { SumFlooring(); CheckWhenFilled(txtFlooringMarble, chkFlooring); }
        private void txtFlooringLaminate_TextChanged(object sender, EventArgs e) { SumFlooring(); CheckWhenFilled(txtFlooringLaminate, chkFlooring); }
        private void txtFlooringTerrazzo_TextChanged(object sender, EventArgs e) { SumFlooring(); CheckWhenFilled(txtFlooringTerrazzo, chkFlooring); }

        private void txtFlooringTotal_TextChanged(object sender, EventArgs e)
        {
            // As on the main form, only a total of exactly "100" counts as complete.
            txtFlooringTotal.BackColor = txtFlooringTotal.Text != "100" ? QRGlobals.RequiredBackGroundColor : System.Drawing.Color.Azure;
        }

        private void txtPropertyPurchaseDate_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtPropertyPurchaseDate, chkPurchaseDate); }
        private void txtPurchasePrice_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtPurchasePrice, chkPurchasePrice); }
        private void cboFloodZone_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboFloodZone, chkFloodZone); }
        private void txtYearBuilt_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtYearBuilt, chkYearBuilt); }
        private void cboStructureType_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboStructureType, chkStructureType); }
        private void cboFamilies_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboFamilies, chkFamilies); }
        private void cboStories_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboStories, chkStories); }
        private void txtSquareFeet_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtSquareFeet, chkSquareFeet); }
        private void cboConstructionType_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboConstructionType, chkConstructionType); }
        /// <summary>
        /// Combos that also handle SelectedIndexChanged run the same check. Ticking twice does no
        /// harm, since the helper only ever sets Checked to true.
        /// </summary>
        private void cboConstructionType_SelectedIndexChanged(object sender, EventArgs e) { CheckWhenFilled(cboConstructionType, chkConstructionType); }
        private void cboConstruction_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboConstruction, chkConstruction); }
        private void cboConstruction_SelectedIndexChanged(object sender, EventArgs e) { CheckWhenFilled(cboConstruction, chkConstruction); }
        private void cboMasonryConstruction_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboMasonryConstruction, chkMasonryConstruction); }
        private void cboMasonryConstruction_SelectedIndexChanged(object sender, EventArgs e) { CheckWhenFilled(cboMasonryConstruction, chkMasonryConstruction); }
        private void cboFrameConstruction_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboFrameConstruction, chkFrameConstruction); }
        private void cboFrameConstruction_SelectedIndexChanged(object sender, EventArgs e) { CheckWhenFilled(cboFrameConstruction, chkFrameConstruction); }
        private void cboRoofShape_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboRoofShape, chkRoofShape); }
        private void cboRoofMaterial_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboRoofMaterial, chkRoofMaterial); }
        private void txtRoofYear_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtRoofYear, chkRoofYear); }
        private void cboPool_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboPool, chkPool); }
        private void cboPool_SelectedIndexChanged(object sender, EventArgs e) { CheckWhenFilled(cboPool, chkPool); }
        private void txtScreenedEnclosureSquareFeet_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtScreenedEnclosureSquareFeet, chkScreenedEnclosureSquareFeet); }
        private void txtElectricalYear_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtElectricalYear, chkElectricalYear); }
        private void txtHeatingYear_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtHeatingYear, chkHeatingYear); }
        private void txtPlumbingYear_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtPlumbingYear, chkPlumbingYear); }
        private void txtWaterHeaterYear_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtWaterHeaterYear, chkWaterHeaterYear); }
        /// <summary>
        /// Both bath type and bath count feed one box, matching the paired copy in btnImport_Click.
        /// </summary>
        private void cboBathType1_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboBathType1, chkFullBaths); }
        private void cboBathCount1_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboBathCount1, chkFullBaths); }
        private void cboBathCount1_SelectedIndexChanged(object sender, EventArgs e) { CheckWhenFilled(cboBathCount1, chkFullBaths); }
        private void cboBathType2_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboBathType2, chkHalfBaths); }
        private void cboBathCount2_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboBathCount2, chkHalfBaths); }
        private void cboBathCount2_SelectedIndexChanged(object sender, EventArgs e) { CheckWhenFilled(cboBathCount2, chkHalfBaths); }
        private void cboFireplaces_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboFireplaces, chkFireplace); }
        private void cboFireplaces_SelectedIndexChanged(object sender, EventArgs e) { CheckWhenFilled(cboFireplaces, chkFireplace); }
        private void cboCentralHeatAndAir_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboCentralHeatAndAir, chkCentralHeatAndAir); }
        private void cboFoundation_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboFoundation, chkFoundation); }
        private void cboFoundationShape_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboFoundationShape, chkFoundationShape); }
        private void cboWallHeight_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboWallHeight, chkWallHeight); }
        private void cboQualityGrade_TextChanged(object sender, EventArgs e) { CheckWhenFilled(cboQualityGrade, chkQualityGrade); }
        private void txtSubdivision_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtSubdivision, chkSubdivision); }
        private void txtFloodCommunity_TextChanged(object sender, EventArgs e) { CheckWhenFilled(txtFloodCommunity, chkFloodCommunity); }
    }
}
