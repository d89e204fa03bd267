/*
 * Fills the property details form from a HomeDetails record and handles its lookup buttons.
 * PopulateControls copies each non-empty field into its control and ticks the checkbox paired with
 * it. Where the main form (formQR) or the control already holds a different value, it asks the
 * user which to keep; CheckForConflict does this for purchase dates. The click handlers build
 * addresses from formQR or the shared hd record and open outside sites. The county button runs
 * RunCounty on a copy of hd, copies only the parcel number back, then resyncs the list checkboxes
 * from their item counts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CyviRix.EllaNia;
using System.Diagnostics;

namespace CyviRix
{
    public partial class FormPropertyDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// A blank source field leaves its control and checkbox untouched, so earlier entries
        /// survive. Most checkboxes are only ever set to true here. HotTub and Jacuzzi are the
        /// exception, because they are plain booleans with no empty state.
        /// </summary>
        void PopulateControls(HomeDetails hd)
        {
            // Subject Property Details
            // ==============================
            if (formQR.cboPropertyNewPurchase.Text != "Yes") // Skip purchase info if New Purchase is Yes
            {
                // Both values are passed through Convert.ToDateTime, so each must parse as a date
                // in the current culture, or a FormatException leaves this method.
                if (!string.IsNullOrEmpty(formQR.txtPropertyPurchaseDate.Text) && !string.IsNullOrEmpty(hd.PurchaseDate))
                {
                    // Reformatting both sides to short date strings lets equal dates written
                    // differently compare as equal strings. For example, "1/5/2010" and
                    // "01/05/2010 00:00" both become the same text, so no prompt appears.
                    this.txtPropertyPurchaseDate.Text = CheckForConflict("Purchase Date", Convert.ToDateTime(formQR.txtPropertyPurchaseDate.Text).ToShortDateString(), Convert.ToDateTime(hd.PurchaseDate).ToShortDateString());
                    this.chkPurchaseDate.Checked = true;
                }
                else
                {
                    // With no date on the main form, the record's date is copied as is, without
                    // reformatting or a conflict check.
                    if (!string.IsNullOrEmpty(hd.PurchaseDate))
                    {
                        this.txtPropertyPurchaseDate.Text = hd.PurchaseDate;
                        this.chkPurchaseDate.Checked = true;
                    }
                }
            }
            // The rest of the fields follow the same rule: copy the value when it is non-empty and
            // tick the paired checkbox.
            if (!string.IsNullOrEmpty(hd.PurchasePrice)) { this.txtPurchasePrice.Text = hd.PurchasePrice; this.chkPurchasePrice.Checked = true; }
            if (!string.IsNullOrEmpty(hd.FloodZone)) { this.cboFloodZone.Text = hd.FloodZone; this.chkFloodZone.Checked = true; }
            if (!string.IsNullOrEmpty(hd.YearBuilt)) { this.txtYearBuilt.Text = hd.YearBuilt; this.chkYearBuilt.Checked = true; }
            if (!string.IsNullOrEmpty(hd.StructureType)) { this.cboStructureType.Text = hd.StructureType; this.chkStructureType.Checked = true; }
            if (!string.IsNullOrEmpty(hd.Families)) { this.cboFamilies.Text = hd.Families; this.chkFamilies.Checked = true; }
            if (!string.IsNullOrEmpty(hd.Stories)) { this.cboStories.Text = hd.Stories; this.chkStories.Checked = true; }

            // should we override Square Feet info?
            if (!string.IsNullOrEmpty(hd.SquareFeet))
            {
                // Commas and surrounding spaces are ignored in the comparison, so "1,500" and
                // "1500" count as the same and fill silently. Only a real numeric-text difference
                // prompts.
                if ((!string.IsNullOrEmpty(this.txtSquareFeet.Text) && this.txtSquareFeet.Text.Replace(",", "").Trim() != hd.SquareFeet.Replace(",", "").Trim()))
                {
                    // The throwaway TopMost owner form keeps the prompt in front of other windows.
                    DialogResult result = MessageBox.Show(new Form() { TopMost = true }, "Existing Square Feet = " + this.txtSquareFeet.Text + System.Environment.NewLine + "New Square Feet = " + hd.SquareFeet + System.Environment.NewLine + "Do you want to use the New Square Feet?", "Square Feet Conflict Detected", MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.Yes) this.txtSquareFeet.Text = hd.SquareFeet;
                }
                else
                {
                    this.txtSquareFeet.Text = hd.SquareFeet;
                }
                // The checkbox is ticked even when the user answers No, because a square-feet
                // value is still present either way.
                this.chkSquareFeet.Checked = true;
            }
            if (!string.IsNullOrEmpty(hd.ConstructionType)) { this.cboConstructionType.Text = hd.ConstructionType; this.chkConstructionType.Checked = true; }
            if (!string.IsNullOrEmpty(hd.Construction)) { this.cboConstruction.Text = hd.Construction; this.chkConstruction.Checked = true; }
            if (!string.IsNullOrEmpty(hd.MasonryConstruction)) { this.cboMasonryConstruction.Text = hd.MasonryConstruction; this.chkMasonryConstruction.Checked = true; }
            if (!string.IsNullOrEmpty(hd.FrameConstruction)) { this.cboFrameConstruction.Text = hd.FrameConstruction; this.chkFrameConstruction.Checked = true; }
            if (!string.IsNullOrEmpty(hd.RoofShape)) { this.cboRoofShape.Text = hd.RoofShape;
                // The roof shape text is always set, but it is only marked as filled when the text
                // matches one of the combo box's list items.
                if (cboRoofShape.Items.Contains(cboRoofShape.Text))
                    this.chkRoofShape.Checked = true; }
            if (!string.IsNullOrEmpty(hd.RoofMaterial)) { this.cboRoofMaterial.Text = hd.RoofMaterial; this.chkRoofMaterial.Checked = true; }
            if (!string.IsNullOrEmpty(hd.Pool))
            {
                this.cboPool.Text = hd.Pool;
                this.chkPool.Checked = true;
            }

            if (!string.IsNullOrEmpty(hd.ScreenedEnclosureSquareFeet))
            {
                this.txtScreenedEnclosureSquareFeet.Text = hd.ScreenedEnclosureSquareFeet;
                this.chkScreenedEnclosureSquareFeet.Checked = true;
                // The screened-enclosure flag is only applied when the enclosure square feet are
                // present.
                if (hd.PoolScreenedEnclosure)
                    chkPoolScreenedEnclosure.Checked = true;
            }

            // These two booleans overwrite the checkbox in both directions, unlike the text fields
            // above.
            if (hd.HotTub) this.chkHotTub.Checked = true; else this.chkHotTub.Checked = false;
            if (hd.Jacuzzi) this.chkJacuzzi.Checked = true; else this.chkJacuzzi.Checked = false;
            if (!string.IsNullOrEmpty(hd.UpdateElectricalYear)) { this.txtElectricalYear.Text = hd.UpdateElectricalYear; this.chkElectricalYear.Checked = true; }
            if (!string.IsNullOrEmpty(hd.UpdateHeatingYear)) { this.txtHeatingYear.Text = hd.UpdateHeatingYear; this.chkHeatingYear.Checked = true; }
            if (!string.IsNullOrEmpty(hd.UpdatePlumbingYear)) { this.txtPlumbingYear.Text = hd.UpdatePlumbingYear; this.chkPlumbingYear.Checked = true; }
            if (!string.IsNullOrEmpty(hd.UpdateRoofYear)) { this.txtRoofYear.Text = hd.UpdateRoofYear; this.chkRoofYear.Checked = true; }
            if (!string.IsNullOrEmpty(hd.WaterHeaterYear)) { this.txtWaterHeaterYear.Text = hd.WaterHeaterYear; this.chkWaterHeaterYear.Checked = true; }
            if (!string.IsNullOrEmpty(hd.Subdivision)) { this.txtSubdivision.Text = hd.Subdivision; this.chkSubdivision.Checked = true; }
            // BATH TYPES
            if (!string.IsNullOrEmpty(hd.FullBathType))
            {
                // The count is copied with the type even when the count itself is empty.
                this.cboBathType1.Text = hd.FullBathType;
                this.cboBathCount1.Text = hd.FullBathCount;
                this.chkFullBaths.Checked = true;
            }
            else if(!string.IsNullOrWhiteSpace(hd.FullBathCount) && hd.FullBathCount != "0")
            {
                // With no type but a non-zero count, the type defaults to a builders-grade entry.
                // For example, type "" and count "2" give "Full Builders Grade" with count 2. A
                // count of "0" or blank leaves the controls alone.
                this.cboBathType1.Text = "Full Builders Grade";
                this.cboBathCount1.Text = hd.FullBathCount;
                this.chkFullBaths.Checked = true;
            }

            if (!string.IsNullOrEmpty(hd.HalfBathType))
            {
                this.cboBathType2.Text = hd.HalfBathType;
                this.cboBathCount2.Text = hd.HalfBathCount;
                this.chkHalfBaths.Checked = true;
            }
            else if ((!string.IsNullOrWhiteSpace(hd.HalfBathCount) && hd.HalfBathCount != "0"))
            {
                // Half baths mirror the full-bath rule and default to "Half Builders Grade" when
                // only a non-zero count is given.
                this.cboBathType2.Text = "Half Builders Grade";
                this.cboBathCount2.Text = hd.HalfBathCount;
                this.chkHalfBaths.Checked = true;
            }
            // if there's fireplaces and it's not none
            if (!string.IsNullOrEmpty(hd.Fireplaces))
            {
                // "None" in any letter case clears the combo box and leaves the fireplace checkbox
                // as it was.
                if (hd.Fireplaces.ToLower() == "none" || string.IsNullOrEmpty(hd.Fireplaces))
                    cboFireplaces.Text = string.Empty;
                else
                {
                    cboFireplaces.Text = hd.Fireplaces;
                    chkFireplace.Checked = true;
                }
            }

            // central heat/air
            if (!string.IsNullOrEmpty(hd.CentralHeatAndAir))
            {
                this.cboCentralHeatAndAir.Text = hd.CentralHeatAndAir;
                this.chkCentralHeatAndAir.Checked = true;
            }
            if (!string.IsNullOrEmpty(hd.FoundationType)) {this.cboFoundation.Text = hd.FoundationType; this.chkFoundation.Checked = true;}
            if (!string.IsNullOrEmpty(hd.FoundationShape)) { this.cboFoundationShape.Text = hd.FoundationShape; this.chkFoundationShape.Checked = true; }
            if (!string.IsNullOrEmpty(hd.WallHeight)) { this.cboWallHeight.Text = hd.WallHeight; this.chkWallHeight.Checked = true; }
            if (!string.IsNullOrEmpty(hd.WallHeight)) { this.cboWallHeight.Text = hd.WallHeight; this.chkWallHeight.Checked = true; }
            if (!string.IsNullOrEmpty(hd.QualityGrade)) { this.cboQualityGrade.Text = hd.QualityGrade; this.chkQualityGrade.Checked = true; }

            // FLOORING TYPES
            if (!string.IsNullOrEmpty(hd.Carpet))
            {
                // All seven flooring amounts share one checkbox, so any single non-empty amount
                // ticks it.
                this.txtFlooringCarpet.Text = hd.Carpet;
                this.chkFlooring.Checked = true;
            }
            if (!string.IsNullOrEmpty(hd.Hardwood))
            {
                this.txtFlooringHardwood.Text = hd.Hardwood;
                this.chkFlooring.Checked = true;
            }
            if (!string.IsNullOrEmpty(hd.Tile))
            {
                this.txtFlooringTile.Text = hd.Tile;
                this.chkFlooring.Checked = true;
            }
            if (!string.IsNullOrEmpty(hd.Vinyl))
            {
                this.txtFlooringVinyl.Text = hd.Vinyl;
                this.chkFlooring.Checked = true;
            }
            if (!string.IsNullOrEmpty(hd.Marble))
            {
                this.txtFlooringMarble.Text = hd.Marble;
                this.chkFlooring.Checked = true;
            }
            if (!string.IsNullOrEmpty(hd.Laminate))
            {
                this.txtFlooringLaminate.Text = hd.Laminate;
                this.chkFlooring.Checked = true;
            }
            if (!string.IsNullOrEmpty(hd.Terrazzo))
            {
                this.txtFlooringTerrazzo.Text = hd.Terrazzo;
                this.chkFlooring.Checked = true;
            }

            // The porch/deck/patio list is replaced wholesale, and its checkbox follows whether
            // any entries remain.
            lstPorchDeckPatio.Items.Clear();
            foreach (string s in hd.PorchDeckPatio)
            {
                lstPorchDeckPatio.Items.Add(s);
            }
            chkPorchDeckPatio.Checked = lstPorchDeckPatio.Items.Count > 0;

            // The garage checkbox is derived from lstGarages after SetGarageList has filled it.
            SetGarageList(hd.GarageList);
            chkGarages.Checked = lstGarages.Items.Count > 0;

            // ie: Attached, 400
            if (!chkGarages.Checked)
                if (!string.IsNullOrWhiteSpace(hd.GarageType1) && !string.IsNullOrWhiteSpace(hd.GarageSqFt) && hd.GarageType1 != "None")
                {
                    // When the garage list is empty, a single entry is built from the first garage
                    // type and size, as long as the type is not "None". With QRGlobals.SqFtGarage
                    // set, type "Attached" and size "400" give "Attached, 400 sq ft". Otherwise
                    // the size goes through CF.GarageSqFtToCapacity and is shown as "car(s)".
                    string garageName = "";
                    if (QRGlobals.SqFtGarage)
                        garageName = hd.GarageType1 + ", " + hd.GarageSqFt + " sq ft";
                    else
                        garageName = hd.GarageType1 + ", " + CF.GarageSqFtToCapacity(hd.GarageSqFt) + " car(s)";
                    lstGarages.Items.Add(garageName);
                    chkGarages.Checked = true;
                }

            // The flood community number uses IsNullOrWhiteSpace, so an all-space value is skipped
            // too.
            if (!string.IsNullOrWhiteSpace(hd.FloodCommunityNumber)) { this.txtFloodCommunity.Text = hd.FloodCommunityNumber; chkFloodCommunity.Checked = true; }
            if (hd.FloodCobraZone) chkCobraZone.Checked = true;
        }

        /// <summary>
        /// Returns the value to display. Identical strings return the existing value without
        /// asking. When both parse as dates under the invariant culture and the new date is not
        /// later, its year is rebuilt from the last two digits using the calendar's two-digit-year
        /// window. For example, a new date in 1915 becomes 2015. If the new date is still not after
        /// the existing one, the existing value is kept without asking. Non-date text, or dates
        /// that fail invariant parsing, fall through to the prompt on any difference.
        /// </summary>
        string CheckForConflict(string FieldName, string ExistingValue, string NewValue)
        {
            DateTime d;
            DateTime d2;
            bool ExistingIsDate = DateTime.TryParse(ExistingValue, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d);
            bool NewIsDate = DateTime.TryParse(NewValue, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d2);
            if (ExistingValue != NewValue)
            {
                if (ExistingIsDate && NewIsDate)
                {
                    System.Globalization.CultureInfo usa = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.InvariantCulture.Clone();
                    if (d2 <= d)
                    {
                        int year = usa.Calendar.ToFourDigitYear(d2.Year % 100);
                        d2 = new DateTime(year, d2.Month, d2.Day);
                        // The rebuilt date is written back as MM/dd/yyyy, so the prompt shows the
                        // adjusted year rather than the raw input.
                        NewValue = d2.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (d2 <= d)
                    {
                        return ExistingValue;
                    }
                }

                // No is the default button, so pressing Enter keeps the existing value.
                DialogResult result = MessageBox.Show(new Form() { TopMost = true }, "Existing " + FieldName + " = " + ExistingValue + System.Environment.NewLine + "New " + FieldName + " = " + NewValue + System.Environment.NewLine + "Do you want to use the new " + FieldName + "?", FieldName + " Conflict Detected", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    return NewValue;
                }
            }
            return ExistingValue;
        }

        /// <summary>
        /// Requires state, county, city and zip on the main form before asking the service for a
        /// permit site. An empty URL from the service produces a message instead of a launch.
        /// </summary>
        private void btnPermitLookup_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(formQR.cboPropertyState.Text) || string.IsNullOrWhiteSpace(formQR.cboPropertyCounty.Text) || string.IsNullOrWhiteSpace(formQR.txtPropertyCity.Text) || string.IsNullOrWhiteSpace(formQR.txtPropertyZip.Text))
                MessageBox.Show(this, "A complete address is required in order to pull up the permits website." + System.Environment.NewLine + "Please close the 'Property Details Window', complete the address, and try again.", "Incomplete Address", MessageBoxButtons.OK);
            else
            {
                var url = QRFrontDoorClient.GetPropertyPermitWebSiteURL(formQR.cboPropertyState.Text, formQR.cboPropertyCounty.Text, formQR.txtPropertyCity.Text, formQR.txtPropertyZip.Text);
                if (string.IsNullOrWhiteSpace(url))
                {
                    MessageBox.Show(this, "We currently do not have a permit website on file for this particular State/County/City/Zip combination." + System.Environment.NewLine + "Sorry for the inconvenience. If you know the website to go to please email support@vendor.example with the website URL and an example address, and we will update our records.", "Permit Website Not On File", MessageBoxButtons.OK);
                }
                else
                {
                    // Process.Start hands the URL to the system's default handler.
                    System.Diagnostics.Process.Start(url);
                }
            }
        }
        private void btnViewHomeRoof_Click(object sender, EventArgs e)
        {
            // The map buttons only delegate to methods on the main form.
            formQR.OpenBing2();
        }
        private void btnGoogleMaps_Click(object sender, EventArgs e)
        {
            formQR.OpenGoogle2();
        }

        private void btnZillow_Click(object sender, System.EventArgs e)
        {
            // Usage is recorded before any work starts, so the click is logged even if building or
            // opening the URL fails.
            QRFrontDoorClient.AddFeatureUsage(new FeatureUsage()
            {
                ApplicationName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                FeatureName = btnZillow.Name,
                FeatureLocation = this.Name
            });

            try
            {
                try
                {
                    // The button is disabled and relabelled during the work. Refresh forces the
                    // repaint immediately, because the handler runs on the UI thread.
                    btnZillow.Text = "Working. . .";
                    btnZillow.BackgroundImage = null;
                    btnZillow.Enabled = false;
                    btnZillow.Refresh();

                    // Spaces become hyphens to form the path segment the site expects.
                    var address = hd.Address.Trim().Replace(" ", "-");
                    // The unit part is uppercased, a leading '#' is dropped, "APT" and "UNIT" are
                    // removed, and it is then hyphenated. For example, "# Apt 4B" becomes "4B".
                    var address2 = hd.Address2.ToUpper().Trim().TrimStart('#').Replace("APT", "").Replace("UNIT", "").Trim().Replace(" ", "-");
                    var city = hd.City.Trim().Replace(" ", "-");
                    var state = hd.State.Trim();
                    var zip = hd.Zip;

                    // Handle Zillow city names that differ from the official US Postal city names
                    if (city.ToUpper() == "P-C-BEACH") city = "Panama-City-Beach";

                    // The path is address-city-state-zip/, with the unit inserted after the street
                    // address when one is present.
                    string url = "";
                                // Url Format:
                                // address-city-state-zip/
                                if (string.IsNullOrWhiteSpace(address2))
                                    url = address + "-" + city + "-" + state + "-" + zip + "/";
                                else //  with apt #'s
                                    url = address + "-" + address2 + "-" + city + "-" + state + "-" + zip + "/";

                                // Open Website
                                System.Diagnostics.Process.Start("https://www.zillow.com/homes/" + url);
                }
                catch
                {
                }
            }
            finally
            {
                // The finally block restores the label and enables the button even when the inner
                // catch has absorbed an exception, such as a null address field.
                btnZillow.Text = "Zillow";
                btnZillow.Enabled = true;
                btnZillow.Refresh();
            }
        }

        private void btnCounty_Click(object sender, EventArgs e)
        {
            // The status flags on hd are reset first. The lookup then runs on a copy with logging
            // enabled, so hd changes only where this method copies values back.
            hd.Finished = false;
            hd.Error = false;
            var h = hd.Copy();
            h.Logging = true;
            // A blank label or "Go To Appraiser" switches the button to a link-only mode. It looks
            // up an appraiser URL by state and a county name with "Saint" shortened to "St." and "
            // County Appraiser" appended.
            if (string.IsNullOrWhiteSpace(btnCounty.Text) || btnCounty.Text.Contains("Go To Appraiser"))
            {
                string url = QRFrontDoorClient.GetAppraiserURL(
                    h.State,
                    h.County.Replace("Saint", "St.") + " County Appraiser");
                if (!string.IsNullOrWhiteSpace(url))
                {
                    System.Diagnostics.Process.Start(url);
                }
                else
                {
                    MessageBox.Show(new Form() { TopMost = true }, "We don't appear to have the URL for this " + h.County + " county on file." + System.Environment.NewLine + "If you'd like to see this county added, please go to Help, the Contact Support and send us the State, County, and URL.", "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                try
                {
                    try
                    {
                        // Any other label runs the data pull. The label changes to show progress
                        // and is restored in the outer finally.
                        btnCounty.Text = "Working . . .";
                        btnCounty.Refresh();

                        // Clean up the zip before we send it to the County Property Search scripts
                        if (!string.IsNullOrEmpty(h.Zip) && h.Zip.Length > 5) h.Zip = h.Zip.Substring(0, 5);

                        // An empty county stops here. The finally still restores the label, but
                        // the return also skips the checkbox resync and the TopMost toggle below.
                        // The zip trimmed just above reduces ZIP+4 to its first five characters,
                        // for example "12345-6789" to "12345".
                        if (string.IsNullOrEmpty(h.County))
                        {
                            MessageBox.Show(new Form() { TopMost = true }, "Please select a County", "County Blank", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // finally call the selected County and pull details
                        RunCounty(h);

                        // Populate Parcel # to Property Info Tab
                        if (!string.IsNullOrEmpty(h.ParcelNumber))
                        {
                            // Update HD
                            hd.ParcelNumber = h.ParcelNumber;
                            // Update Form
                            txtParcelNumber.Text = h.ParcelNumber;
                            // Only the parcel number is copied back to hd and the form. The green
                            // import button marks that new data is ready.
                            btnImport.BackColor = System.Drawing.Color.DarkGreen;
                        }

                    }
                    catch
                    {
                        // Kill Thread
                        if (CountyThread != null)
                        {
                            // On any exception, a running CountyThread is aborted and cleared so a
                            // later click does not find a stale thread.
                            CountyThread.Abort();
                            CountyThread = null;
                        }
                    }
                }
                finally
                {
                    btnCounty.Text = "Pull County Appraiser Data";
                    btnCounty.Refresh();
                }

                // The checkboxes are resynced from the list contents after the pull, because the
                // lists may have been refilled during it.
                if (lstPorchDeckPatio.Items.Count > 0)
                    chkPorchDeckPatio.Checked = true;
                else
                    chkPorchDeckPatio.Checked = false;

                if (lstGarages.Items.Count > 0)
                    chkGarages.Checked = true;
                else
                    chkGarages.Checked = false;
            }
            // The form is briefly made TopMost around a CF.WaitUsingTicks(1) call, so it comes
            // back in front of windows opened during the pull.
            TopMost = true;
            CF.WaitUsingTicks(1);
            TopMost = false;
        }
    }
}
