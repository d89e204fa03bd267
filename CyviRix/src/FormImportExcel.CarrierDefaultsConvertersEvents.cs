/*
 * Converts raw values from imported lead spreadsheets into the fixed wording the program expects,
 * and fills in default fields on home policy (HO) records. The string converters (license status,
 * SR-22/FR-44, relationship, education, yes/no, boolean, date, coverage limits) are pure lookups,
 * except GetDateFromString, which can fall back to the stored default date of birth when
 * chkUseDefaults is checked. SetHeritageDefaults and SetFloridaFamilyDefaults change the HO passed
 * in rather than returning a new one. The event handlers refresh the lead status and source combo
 * boxes after their editor dialogs close, export the dgvLeads grid to CSV, manage the user
 * assignment list and save the USPS username and import defaults. GetCellStringFromCoordinates is
 * the shared way to read grid cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;

namespace CyviRix
{
    public partial class FormImportExcel : Form
    {
        /// <summary>
        /// Only the exact, case-sensitive value "Active" is renamed, to "Valid". Any other value,
        /// null included, comes back unchanged.
        /// </summary>
        private string SetLicenseStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Active":
                    return "Valid";
            }

            return Submitted;
        }
        /// <summary>
        /// Folds the hyphenated and unhyphenated spellings of SR-22 and FR-44 into one "...
        /// Required" label; for example "SR22" becomes "SR-22 Required". Matching is exact and
        /// case-sensitive, and values not listed come back as given.
        /// </summary>
        private string SetSR22FR44(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "No";
                case "SR-22 Required":
                case "SR-22":
                case "SR22":
                    return "SR-22 Required";
                case "FR-44 Required":
                case "FR-44":
                case "FR44":
                    return "FR-44 Required";
            }
            return Submitted;
        }
        /// <summary>
        /// Maps short relationship codes to labels: "IN" or "SELF" becomes "Insured", and "SIBLING"
        /// falls under "Other". Any other code, including lower-case forms, comes back as
        /// submitted.
        /// </summary>
        private string SetRelationship(string Submitted)
        {
            switch (Submitted)
            {
                case "IN":
                case "SELF":
                    return "Insured";
                case "CH":
                    return "Child";
                case "PA":
                    return "Parent";
                case "SP":
                    return "Spouse";
                case "OT":
                case "SIBLING":
                    return "Other";
            }
            return Submitted;
        }
        /// <summary>
        /// Works on the HO object in place, rewriting coded spreadsheet values into display wording
        /// field by field. Empty fields and values not listed are left as they are, so the same
        /// record can pass through more than once without being altered again.
        /// </summary>
        private void SetHeritageDefaults(HO ho)
        {
            if (!string.IsNullOrEmpty(ho.FormType))
            {
                switch (ho.FormType)
                {
                    // Each recognised form code also sets Families to "1". An H6 form additionally
                    // sets StructureType to "Condo".
                    case "D3":
                        ho.FormType = "DP-3 Dwelling Fire/Renters";
                        ho.Families = "1";
                        break;
                    case "H3":
                        ho.FormType = "HO-3: Home Owners Policy";
                        ho.Families = "1";
                        break;
                    case "H6":
                        ho.FormType = "HO-6: Condo Owners Policy";
                        ho.StructureType = "Condo";
                        ho.Families = "1";
                        break;
                }
            }
            if (!string.IsNullOrEmpty(ho.RoofCovering))
            {
                switch (ho.RoofCovering)
                {
                    case "FBC":
                        ho.RoofCovering = "Meets FBC 2001";
                        break;
                    case "UNKNOWN":
                        ho.RoofCovering = "Unknown";
                        break;
                    case "NON-FBC":
                        ho.RoofCovering = "Non-FBC";
                        break;
                }
            }
            if (!string.IsNullOrEmpty(ho.RoofWallConnection))
            {
                switch (ho.RoofWallConnection)
                {
                    case "HURRICANE TIES - CLIPS":
                        ho.RoofWallConnection = "Clips";
                        break;
                    case "TOE NAILS":
                        ho.RoofWallConnection = "Toe Nails";
                        break;
                    case "HURRICANE TIES - SINGLE WRAPS":
                        ho.RoofWallConnection = "Single Wraps";
                        break;
                    // An unknown roof-to-wall connection becomes "N/A". An unknown roof covering,
                    // by contrast, becomes "Unknown".
                    case "UNKNOWN":
                        ho.RoofWallConnection = "N/A";
                        break;
                }
            }
            if (!string.IsNullOrEmpty(ho.RoofDeckAttachment))
            {
                switch (ho.RoofDeckAttachment)
                {
                    case "NAILS - ATTACHMENT TYPE A":
                        ho.RoofDeckAttachment = "Level A";
                        break;
                    case "NAILS - ATTACHMENT TYPE C":
                        ho.RoofDeckAttachment = "Level C";
                        break;
                    case "NAILS - ATTACHMENT TYPE B":
                        ho.RoofDeckAttachment = "Level B";
                        break;
                }
            }
            if (!string.IsNullOrEmpty(ho.OpeningProtection))
            {
                switch (ho.OpeningProtection)
                {
                    case "Hurricane Shutters (Class A)":
                        ho.OpeningProtection = "Hurricane Protection";
                        break;
                    case "Basic Shutters (Class B)":
                        ho.OpeningProtection = "Basic";
                        break;
                    case "None":
                        ho.OpeningProtection = "Unknown or None";
                        break;
                }
            }
            if (!string.IsNullOrEmpty(ho.SecondaryWaterResistance))
            {
                switch (ho.SecondaryWaterResistance)
                {
                    case "Y":
                        ho.SecondaryWaterResistance = "Yes";
                        break;
                    case "N":
                    // "Unknown" counts as "No" here, so only an explicit "Y" turns into "Yes".
                    case "Unknown":
                        ho.SecondaryWaterResistance = "No";
                        break;
                }
            }
            // When the house is older than the cutoff 14 years before the current year,
            // UpdateRoofYear is set to that cutoff year. A house built exactly at the cutoff year
            // is not older, so it is left alone. Any existing roof year is overwritten.
            if (!string.IsNullOrEmpty(ho.YearBuilt))
            {
                string YearBuilt = "0";
                int iYearBuilt = 0;
                int year14YearsAgo = 0;

                // If this block fails, year14YearsAgo stays 0. No non-negative build year is below
                // 0, so the roof year is then left unset.
                try
                {
                    DateTime Yr = DateTime.Now.AddYears(-14);
                    string year14YearsAgoString = Yr.Year.ToString();
                    year14YearsAgo = Convert.ToInt16(year14YearsAgoString);
                }
                catch { }
                try
                {
                    // The digits that CF.GetNumbersOnly returns must fit an Int16. When that
                    // conversion throws, the empty catch skips the roof update without reporting
                    // anything.
                    YearBuilt = CF.GetNumbersOnly(ho.YearBuilt);

                    iYearBuilt = Convert.ToInt16(YearBuilt);
                    if (iYearBuilt < year14YearsAgo)
                        ho.UpdateRoofYear = year14YearsAgo.ToString();

                }
                catch { }
            }

            // User wants to set default Roof Material
            if (string.IsNullOrEmpty(ho.RoofMaterial))
                ho.RoofMaterial = "Composite Shingle";

            // This runs after the mappings above and only checks that both fields are filled in.
            // Any non-empty values mark the record as having a wind mitigation form.
            if (!string.IsNullOrEmpty(ho.RoofDeckAttachment) && !string.IsNullOrEmpty(ho.RoofWallConnection))
                ho.HaveWindMitForm = true;
        }
        /// <summary>
        /// Fills the HO in place with age-based update years. Electrical and plumbing get a year 24
        /// years before now, but only when their field is empty and the house is more than 24 years
        /// old. UpdateRoofYear is overwritten even if it already has a value.
        /// </summary>
        private void SetFloridaFamilyDefaults(HO ho)
        {
            if (string.IsNullOrEmpty(ho.UpdateElectricalYear))
            {
                // Check If Older Than 24 Years
                if (CF.GetYearsDifferenceFromDate(ho.YearBuilt, false, false) > 24)
                    ho.UpdateElectricalYear = (DateTime.Now.Year - 24).ToString();
            }

            if (string.IsNullOrEmpty(ho.UpdatePlumbingYear))
            {
                // Check If Older Than 24 Years
                if (CF.GetYearsDifferenceFromDate(ho.YearBuilt, false, false) > 24)
                    ho.UpdatePlumbingYear = (DateTime.Now.Year - 24).ToString();
            }
            // Check If Older Than 14 Years
            if (string.IsNullOrEmpty(ho.RoofMaterial))
                ho.RoofMaterial = "Composite Shingle";

            // After the default above, an empty material is treated as composite shingle. A
            // shingle roof on a house older than 14 years is marked with a full roof update 14
            // years ago.
            if (ho.RoofMaterial == "Composite Shingle")
            {
                if (CF.GetYearsDifferenceFromDate(ho.YearBuilt, false, false) > 14)
                {
                    ho.UpdateRoofYear = (DateTime.Now.Year - 14).ToString();
                    ho.UpdateRoofType = "Full";
                }

            }
            // Check if Tile and Older Than 49 Years
            else if (ho.RoofMaterial.Contains("Tile"))
            {
                if (CF.GetYearsDifferenceFromDate(ho.YearBuilt, false, false) > 49)
                {
                    ho.UpdateRoofYear = (DateTime.Now.Year - 49).ToString();
                    ho.UpdateRoofType = "Full";
                }
            }

            // CF works out the B and C percentages from the coverage amounts. Every record
            // processed here also gets personal property replacement cost set to true.
            ho.CoverageBPercent = CF.GetCoverageBPercent(ho.CoverageA, ho.CoverageB);
            ho.CoverageCPercent = CF.GetCoverageCPercent(ho.CoverageA, ho.CoverageC);

            ho.OptionalPersonalPropertyReplacementCost = true;

            if (string.IsNullOrEmpty(ho.CoverageD))
                ho.CoverageD = "20";
        }

        /// <summary>
        /// Negative indexes, null cells and cells whose ToString throws all give "", so callers can
        /// treat "" as no data. Indexes past the last row or column are not checked here and must
        /// be valid when passed in.
        /// </summary>
        private string GetCellStringFromCoordinates(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0)
                return "";

            object cellValue = dgvLeads.Rows[rowIndex].Cells[columnIndex].Value;

            if (cellValue == null)
                return "";

            try
            {
                return cellValue.ToString().Trim();
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR getting cell value from string." + Environment.NewLine +
                    string.Format("Row = {0}, Cell = {1}{2}", rowIndex, columnIndex, Environment.NewLine) +
                    "Message = " + ex.Message, logFileName);
                return "";
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive over many spellings from different lead sources.
        /// Anything not listed, including null or an empty string, becomes "High School Diploma".
        /// "Some College Courses" is the only spelling that maps to "Completed some college".
        /// </summary>
        public string GetEducationLevel(string Submitted)
        {
            switch (Submitted)
            {
                case "No High School Diploma":
                case "SomeOrNoHighSchool":
                    return "No High School Diploma";
                case "High School Diploma":
                case "HighSchoolDiploma":
                case "HighSchool":
                case "High School":
                case "GED":
                    return "High School Diploma";
                case "Some College - No Degree":
                case "Some College":
                case "SomeCollege":
                    return "Some College - No Degree";
                case "Some College Courses":
                    return "Completed some college";
                case "Vocational/Technical Degree":
                case "TradeVocationalSchool":
                case "OtherNonProfessionalDegree":
                    return "Vocational/Technical Degree";
                case "Associates Degree":
                case "Associate Degree":
                case "AssociateDegree":
                case "AssociatesDegree":
                case "OtherProfessionalDegree":
                    return "Associates Degree";
                case "Bachelors":
                case "Bachelors Degree":
                case "BachelorsDegree":
                    return "Bachelors";
                case "Masters":
                case "Masters Degree":
                case "MastersDegree":
                    return "Masters";
                case "Phd":
                case "PHD":
                case "Doctorate Degree":
                case "DoctorateDegree":
                    return "Phd";
                case "Medical Degree":
                case "MedicalDegree":
                    return "Medical Degree";
                case "Law Degree":
                case "LawDegree":
                    return "Law Degree";
            }
            return "High School Diploma";
        }


        /// <summary>
        /// The value is trimmed and upper-cased before the lookup, so " yes " is true and "none" is
        /// false. Blank, whitespace-only or unrecognised text returns defaultValue.
        /// </summary>
        private bool GetBooleanFromString(string Submitted, bool defaultValue = false)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return defaultValue;

            switch (Submitted.ToUpper().Trim())
            {
                case "1":
                case "YES":
                case "Y":
                case "TRUE":
                case "T":
                    return true;
                case "0":
                case "NO":
                case "N":
                case "FALSE":
                case "F":
                case "NULL":
                case "NONE":
                    return false;
            }
            return defaultValue;
        }

        /// <summary>
        /// Uses the same token set as GetBooleanFromString but returns "Yes" or "No". Blank input
        /// gives "". Unrecognised text comes back as submitted, without trimming.
        /// </summary>
        private string GetYesNoFromString(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "1":
                case "YES":
                case "Y":
                case "TRUE":
                case "T":
                    return "Yes";
                case "0":
                case "NO":
                case "N":
                case "FALSE":
                case "F":
                case "NULL":
                case "NONE":
                    return "No";
            }
            return Submitted;
        }
        private string FormatCoveragesFromThousandsToHundreds(string autoCoverage)
        {
            // We have a 100/300 that we need to convert to 1/3
            string bodilyInjury = "";
            string propertyDamage = "";
            // Worked example: "100000/300000" splits into two six-character parts, each ending in
            // "0000", and gives "100/300". "50000/100000" gives "50/100", because the
            // five-character part keeps its first two digits. A part that matches neither shape
            // becomes empty, so "25500/50000" gives "/50".
            if (autoCoverage.Contains("/") && autoCoverage.Contains("0000"))
            {
                string[] parts = autoCoverage.Split('/');
                // When there are not exactly two parts, both sides stay empty and the result is
                // just "/". Input without "/" or without "0000" returns "".
                if (parts.Length == 2)
                {
                    if (parts[0].Length == 6 && parts[0].EndsWith("0000"))
                    {
                        bodilyInjury = parts[0].Substring(0, 3);
                    }
                    else if (parts[0].Length == 5 && parts[0].EndsWith("000"))
                    {
                        bodilyInjury = parts[0].Substring(0, 2);
                    }
                    if (parts[1].Length == 6 && parts[1].EndsWith("0000"))
                    {
                        propertyDamage = parts[1].Substring(0, 3);
                    }
                    else if (parts[1].Length == 5 && parts[1].EndsWith("000"))
                    {
                        propertyDamage = parts[1].Substring(0, 2);
                    }
                }
                return bodilyInjury + "/" + propertyDamage;
            }
            else
                return "";
        }
        /// <summary>
        /// Lets CF keep the digits and decimal point, then round up; for example "$1,234.20" would
        /// round up to 1235. Both steps depend on CF's own parsing.
        /// </summary>
        private string GetNumbersOnlyRoundUpToWholeNumber(string Submitted)
        {
            return CF.RoundUpToNextWholeNumber(CF.GetNumbersAndDecimalOnly(Submitted));
        }
        /// <summary>
        /// Any value that CF reads as zero, such as "0" or "0.00", is cleared to "". Other values
        /// pass through with their original formatting.
        /// </summary>
        private string ConvertZeroToEmptyString(string Submitted)
        {
            return (CF.ConvertStringToDouble(Submitted) == 0 ? "" : Submitted);
        }
        private string GetDateFromString(string date)
        {
            string returnedValue = "";
            // The "N/A" and "NULL" checks are exact and case-sensitive. DateTime.Parse and
            // ToShortDateString use the current culture, so the output format follows the
            // machine's regional settings.
            if ((!string.IsNullOrWhiteSpace(date) && !date.Equals("N/A"))
                && date != "NULL")
            {
                try
                {
                    returnedValue = DateTime.Parse(date).ToShortDateString();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("ERROR - " + ex.Message + " - " + date, logFileName);
                    returnedValue = "";
                }
            }
            else
            {
                returnedValue = "";
            }
            // The fallback runs for every empty result, whether the input was blank, a placeholder
            // or failed to parse. It fills in the stored default date of birth only when
            // chkUseDefaults is checked.
            if (returnedValue == "" && chkUseDefaults.Checked)
            {
                returnedValue = ied.DateOfBirth;
            }
            return returnedValue;
        }


        /// <summary>
        /// ShowDialog blocks until the editor closes. Only then is the status list fetched again
        /// for the agency's database, so edits made in the dialog appear in the combo box.
        /// </summary>
        private void picEditStatus_Click(object sender, EventArgs e)
        {
            using (FormStatusEditor frm = new FormStatusEditor())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
            QRGlobals.StatusList = QRFrontDoor.QRFrontDoorClient.GetStatusList(QRGlobals.agency.DatabaseName);
            PopulateLeadStatus();
        }

        /// <summary>
        /// The current text is saved first because assigning DataSource replaces the list and can
        /// change the selection. An empty entry is added at the end of the list, and "New Lead" is
        /// used when nothing was selected.
        /// </summary>
        private void PopulateLeadStatus()
        {
            // Save Status
            string contactStatus = cboLeadStatus.Text;

            // Populate List From Saved Data
            cboLeadStatus.DataSource = new System.Collections.Generic.List<string>(QRGlobals.StatusList) { "" };
            cboLeadStatus.Text = (!string.IsNullOrWhiteSpace(contactStatus) ? contactStatus : "New Lead");
        }

        private void picEditSource_Click(object sender, EventArgs e)
        {
            using (FormLeadSourceManager frm = new FormLeadSourceManager())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
            PopulateLeadSource();
        }

        /// <summary>
        /// Unlike the status handler, nothing here fetches the list again; it rebinds to whatever
        /// QRGlobals.LeadSourceList holds after the manager closes. No empty entry is added, and
        /// the earlier text is put back as it was.
        /// </summary>
        private void PopulateLeadSource()
        {
            // Save Status
            string leadSource = cboLeadSource.Text;

            // Populate List From Saved Data
            cboLeadSource.DataSource = new System.Collections.Generic.List<string>(QRGlobals.LeadSourceList);
            cboLeadSource.Text = leadSource;
        }
        /// <summary>
        /// The row count is read before the save dialog opens. The header comes from column header
        /// texts, upper-cased and trimmed, with commas turned into spaces.
        /// </summary>
        private void btnCreateLog_Click(object sender, EventArgs e)
        {
            int rows = dgvLeads.Rows.Count;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSV File|*.csv";
            dialog.Title = "Save CSV File";
            dialog.FileName = txtSheetName.Text + ".csv";
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            string csvFilePath = dialog.FileName;

            if (!File.Exists(csvFilePath))
            {
                using (File.Create(csvFilePath))
                {
                }
            }

            // The file was created above if missing, and this writer overwrites it, so saving onto
            // an existing CSV replaces its old content.
            StreamWriter sw = new StreamWriter(csvFilePath, false);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dgvLeads.Columns.Count; i++)
            {
                sb.Append(dgvLeads.Columns[i].HeaderText.ToUpper().Trim().Replace(',', ' '));
                if (i < dgvLeads.Columns.Count - 1)
                    sb.Append(",");
            }
            string s = sb.ToString();

            // The header writer is closed here. Each data row then opens its own writer in append
            // mode, so rows follow the header in grid order.
            sw.WriteLine(s);
            sw.Close();

            string lastAddress = "";
            string dealer = QRGlobals.agency.DatabaseName;
            // Only consecutive rows are compared, so a lead is skipped only when its address
            // equals the row directly before it; duplicates separated by another address are still
            // written. An empty address cell is read as an empty string.
            for (int i = 0; i < rows; i++)
            {
                sb = new StringBuilder();
                string sLead = GetCellStringFromCoordinates(i, this.indexAddress);
                // string.Compare with no options is case-sensitive and culture-aware, so addresses
                // that differ only in letter case count as different leads.
                if (string.Compare(lastAddress, sLead) != 0)
                {
                    // Every column is written for data rows, matching the header, with commas only
                    // between fields.
                    for (int c = 0; c < dgvLeads.Columns.Count; c++)
                    {
                        if (c < dgvLeads.Columns.Count)
                        {
                            // Commas inside values become spaces so each cell stays one CSV field;
                            // no quoting is used. An empty cell is written as an empty field.
                            sb.Append(GetCellStringFromCoordinates(i, c).Replace(',', ' ') + (c < dgvLeads.Columns.Count - 1 ? "," : ""));
                        }
                    }
                    s = sb.ToString();
                    sw = new StreamWriter(csvFilePath, true);
                    sw.WriteLine(s);
                    sw.Close();

                    // This reads the same cell as sLead, so the comparison always uses the address
                    // of the last row written.
                    lastAddress = GetCellStringFromCoordinates(i, this.indexAddress);
                }
            }
        }
        /// <summary>
        /// The preview picture pbSheet1 is shown only while the mouse is over label4.
        /// </summary>
        private void label4_MouseEnter(object sender, EventArgs e)
        {
            pbSheet1.Visible = true;
        }

        private void label4_MouseLeave(object sender, EventArgs e)
        {
            pbSheet1.Visible = false;
        }

        /// <summary>
        /// Double-clicking a user copies the name into the assignment list. Nothing checks whether
        /// it is already there, so the same user can be added more than once.
        /// </summary>
        private void lstUsers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lstUsers.SelectedItem == null) return;
            lstAssignments.Items.Add(lstUsers.SelectedItem.ToString());
        }

        /// <summary>
        /// Double-clicking an assignment removes that entry; a click with no selection does
        /// nothing.
        /// </summary>
        private void lstAssignments_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lstAssignments.SelectedItem == null) return;
            lstAssignments.Items.Remove(lstAssignments.SelectedItem);
        }

        /// <summary>
        /// Saves the trimmed username straight into the Options/USPSUsername node of the options
        /// file.
        /// </summary>
        private void btnSaveUSPS_Click(object sender, EventArgs e)
        {
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/USPSUsername", txtUSPSUsername.Text.Trim());
        }

        /// <summary>
        /// The validate-address box follows the username on every edit: checked when it is
        /// non-blank, unchecked otherwise. This replaces any manual choice as soon as the text
        /// changes.
        /// </summary>
        private void txtUSPSUsername_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtUSPSUsername.Text.Trim()))
                chkValidateAddress.Checked = false;
            else
                chkValidateAddress.Checked = true;
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            // Abre Modal Trabajo Settings
            FormImportExcelDefaults a = new FormImportExcelDefaults();
            a.StartPosition = FormStartPosition.CenterParent;
            // The form opens without blocking. The loop keeps messages flowing until the form
            // hides, and its controls are read afterwards, so they must still be readable once it
            // is closed or hidden.
            a.Show(this);
            while (a.Visible) Application.DoEvents();

            // This local ied is separate from the ied that GetDateFromString reads. The values
            // entered here are kept only in the JSON file written below.
            ImportExcelDefaults ied = new ImportExcelDefaults();

            ied.DateOfBirth = a.txtDateOfBirth.Text;
            ied.AssumedCreditScore = a.txtDateOfBirth.Text;
            ied.PhoneNumber = a.txtPhoneNumber.Text;
            ied.NewPurchase = a.txtNewPurchase.Text;
            ied.UsageType = a.txtUsageType.Text;
            ied.MonthsOccupied = a.txtMonthsOccupied.Text;
            ied.Foundation = a.txtFoundation.Text;
            ied.RoofShape = a.txtRoofShape.Text;
            ied.RoofMaterial = a.txtRoofMaterial.Text;
            ied.PoolType = a.txtPoolType.Text;
            ied.CoverageB = a.txtCoverageB.Text;
            ied.CoverageC = a.txtCoverageC.Text;
            ied.CoverageD = a.txtCoverageD.Text;
            ied.CoverageE = a.txtCoverageE.Text;
            ied.CoverageF = a.txtCoverageF.Text;
            ied.HurricaneDeductible = a.txtHurricaneDeductible.Text;
            ied.AllOtherPerils = a.txtAllOtherPerils.Text;
            ied.CurrentlyInsured = a.txtCurrentlyInsured.Text;
            ied.Lapses = a.txtLapses.Text;
            ied.PreviousClaims = a.txtPreviousClaims.Text;
            ied.DistanceToStation = a.txtDistanceToStation.Text;
            ied.DistanceToHydrant = a.txtDistanceToHydrant.Text;
            ied.SecuredCommunity = a.txtSecuredCommunity.Text;
            ied.PersPropReplCost = a.chkPersPropReplCost.Checked;

            // Save Settings
            string fileName = "importExcelDefaultSettings.json";
            // The settings file in BelmeRoFolder is overwritten whole each time, using Json.NET's
            // default serialization of ImportExcelDefaults.
            string filePath = Path.Combine(QRGlobals.BelmeRoFolder, fileName);
            File.WriteAllText(filePath, JsonConvert.SerializeObject(ied));

            ied = null;
        }

        /// <summary>
        /// Rejects any typed character that is not a digit or a control key such as Backspace, so
        /// only whole numbers can be typed.
        /// </summary>
        private void txtMaxImport_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Disposes the designer's component container, when there is one, before the base Form
        /// cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
