/*
 * Turns the rows of the loaded lead grid into saved leads, one row at a time, within a cap on how
 * many rows are read. For each row the click handler builds a client, a property, an optional
 * mobile home, an auto policy and up to seven drivers and vehicles from mapped column indexes. It
 * then sends them to the front-door service and writes an audit entry. The converter methods read
 * cells, with GetValue filling in form defaults for blank cells. The text normalizers map
 * free-form spreadsheet values onto fixed labels and log any they do not recognize.
 * AreSettingsComplete must pass before any row is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormImportExcel : Form
    {
        /// <summary>
        /// Runs the whole import synchronously on the UI thread. Rows are processed in grid order,
        /// and a failure while saving one lead is logged without stopping the loop. An exception
        /// anywhere else in the loop stops all remaining rows and is shown to the user. Name
        /// problems are collected as the loop runs and written to the log only at the end.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Collects one text line per row whose first or last name is missing, so they can be
            // logged together after the loop.
            List<string> nameErrors = new List<string>();
            if (!AreSettingsComplete()) return;
            // Yes sets KeepPastEffectiveDate, which keeps spreadsheet effective dates as they are.
            // No allows the past-date adjustment described in the prompt. The question is asked
            // once per import, not once per row.
            if (MessageBox.Show("For each lead:" + System.Environment.NewLine +
                "If the Effective Date is in the past, BelmeRo will automatically add 1 year to this date and use it as the Expiration Date and set the Effective Date to 7 days from today (" + DateTime.Today.AddDays(7).ToShortDateString()
                + ")." + System.Environment.NewLine + "\nClick Yes if you do not want the Effective Date to be changed, this means it will import exactly like it is on the spreadsheet?", "Effective Dates in the past", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                KeepPastEffectiveDate = true;
            }
            else
            {
                KeepPastEffectiveDate = false;
            }
            try
            {
                int rowCount = dgvLeads.Rows.Count;
                // Without a value in the max-import box, at most 1000 rows are read.
                int maxImport = 1000;

                // Non-numeric text throws here, inside the outer try, so the user sees the
                // conversion message and no rows are imported.
                if (!string.IsNullOrWhiteSpace(txtMaxImport.Text)) { maxImport = Convert.ToInt32(txtMaxImport.Text); }
                // The cap only shortens the loop. With 250 grid rows and a cap of 100, rows 0 to
                // 99 are read and the rest are ignored.
                if (rowCount > maxImport) { rowCount = maxImport; }

                for (int i = 0; i < rowCount; i += 1)
                {
                    // Fill Client
                    Client c = CreateClientFromDataRow(i);
                    // The three branches record a last-name-only row, a first-name-only row and a
                    // row with neither name. The address is included so the row can be found in
                    // the spreadsheet.
                    if (string.IsNullOrWhiteSpace(c.NameFirst) && !string.IsNullOrEmpty(c.NameLast))
                    {
                        nameErrors.Add("Last Name: " + c.NameLast + " Mailing Address:" + c.Address);
                    }
                    else if (string.IsNullOrWhiteSpace(c.NameLast) && !string.IsNullOrEmpty(c.NameFirst))
                    {
                        nameErrors.Add("First Name: " + c.NameFirst + " Mailing Address:" + c.Address);
                    }
                    else if (string.IsNullOrWhiteSpace(c.NameFirst) && string.IsNullOrEmpty(c.NameLast))
                    {
                        nameErrors.Add("Missing First & Last Name  Mailing Address:" + c.Address);
                    }

                    // Rows are skipped unless both names are present and each is at least two
                    // characters long, so single initials never become leads. A skipped row still
                    // advances i, which shifts the assignment rotation below.
                    if (string.IsNullOrWhiteSpace(c.NameFirst) || string.IsNullOrWhiteSpace(c.NameLast) || c.NameFirst.Length <= 1 || c.NameLast.Length <= 1) { continue; }
                    // Assignees are handed out round-robin by row index. With three entries, rows
                    // 0, 1, 2 and 3 go to the first, second, third and first again.
                    // AreSettingsComplete guarantees at least one entry, so the modulo never
                    // divides by zero.
                    c.Assigned = lstAssignments.Items[(i % lstAssignments.Items.Count)].ToString();
                    c.LeadSource = cboLeadSource.Text;
                    c.LeadStatus = cboLeadStatus.Text;

                    // Fill Property                  
                    HO p = CreatePropertyFromDataRow(i);

                    //Mailing Address
                    if (string.IsNullOrWhiteSpace(c.Address) || string.IsNullOrWhiteSpace(p.Address))
                    {
                        if (!string.IsNullOrWhiteSpace(p.Address))
                        {
                            c.Address = p.Address;
                            c.Address2 = p.Address2;
                            c.City = p.City;
                            c.State = p.State;
                            c.Zip = p.Zip;
                            c.County = p.County;
                        }
                        else if (!string.IsNullOrWhiteSpace(c.Address))
                        {
                            p.Address = c.Address;
                            p.Address2 = c.Address2;
                            p.City = c.City;
                            p.State = c.State;
                            p.Zip = c.Zip;
                            p.County = c.County;
                        }
                    }

                    // The client takes the EPolicy value read for the property.
                    c.EPolicy = p.EPolicy;

                    // Fill Mobile Home
                    MobileHome mh = null;
                    // A mobile home record is built when either the manufacturer or the length
                    // cell holds real data. The literal text "NULL" counts as empty, just like a
                    // blank cell. When one is built, the property structure type is forced to
                    // Mobile Home.
                    if (!(string.IsNullOrWhiteSpace(GetCellStringFromCoordinates(i, indexMHManufacturer))
                        || GetCellStringFromCoordinates(i, indexMHManufacturer) == "NULL") ||
                        (!string.IsNullOrWhiteSpace(GetCellStringFromCoordinates(i, indexMHLength))
                        && GetCellStringFromCoordinates(i, indexMHLength) != "NULL"))
                    {
                        mh = CreateMobileHomeFromDataRow(i);
                        p.StructureType = "Mobile Home";
                    }

                    // Fill AutoPolicy
                    AutoPolicy auto = new AutoPolicy();
                    List<Driver> drivers = new List<Driver>();
                    List<Auto> autos = new List<Auto>();
                    // Driver and vehicle columns are read only when the first driver first-name
                    // column is mapped (index not -1). An auto policy is read from the row only
                    // when the bodily injury column is mapped. Otherwise the empty policy created
                    // above is saved.
                    if (indexDriverFirstName[0] != -1)
                    {
                        if (indexBodilyInjury != -1) { auto = CreateAutoPolicyFromDataRow(i); }
                        bool missingDriver = false, missingAuto = false;
                        // Slots 0 to 6 are scanned in order. The first blank driver first name
                        // ends driver collection, and the first blank vehicle model ends vehicle
                        // collection, even if later slots hold data. The loop exits early once
                        // both have ended.
                        for (int j = 0; j < 7; j += 1)
                        {
                            if (!string.IsNullOrWhiteSpace(GetCellStringFromCoordinates(i, indexDriverFirstName[j])) && !missingDriver) { drivers.Add(CreateDriverFromDataRow(i, j)); } else { missingDriver = true; }
                            if (!string.IsNullOrWhiteSpace(GetCellStringFromCoordinates(i, indexVehicleModel[j])) && !missingAuto) { autos.Add(CreateVehicleFromDataRow(i, j)); } else { missingAuto = true; }
                            if (missingAuto && missingDriver) { break; }
                        }
                    }

                    // Applies agency-specific property defaults chosen by the current agency's id.
                    // Any other id leaves the property as read.
                    switch (QRGlobals.agency.QRId)
                    {
                        case "QR60790275877":
                            {
                                SetFloridaFamilyDefaults(p);
                                break;
                            }
                        case "QR135633854523":
                        case "QR86702944885":
                            {
                                SetHeritageDefaults(p);
                                break;
                            }
                    }

                    if (string.IsNullOrWhiteSpace(c.NameFirst) && !string.IsNullOrEmpty(c.NameLast))
                    {
                        nameErrors.Add("Last Name: " + c.NameLast + " Mailing Address:" + c.Address);
                    }
                    else if (string.IsNullOrWhiteSpace(c.NameLast) && !string.IsNullOrEmpty(c.NameFirst))
                    {
                        nameErrors.Add("First Name: " + c.NameFirst + " Mailing Address:" + c.Address);
                    }
                    else if (string.IsNullOrWhiteSpace(c.NameFirst) && string.IsNullOrEmpty(c.NameLast))
                    {
                        nameErrors.Add("Missing First & Last Name  Mailing Address:" + c.Address);
                    }

                    if (!string.IsNullOrWhiteSpace(c.NameFirst) && !string.IsNullOrWhiteSpace(c.NameLast))
                    {
                        // DoEvents lets the progress label repaint during the long synchronous
                        // loop. It also lets other queued UI events run before the lead is saved.
                        lblProgress.Text = "Adding " + c.NameLast;
                        Application.DoEvents();
                        #region Prob of duplicate
                        // The duplicate probe runs only for grid row 0. If that row was skipped
                        // above, no duplicate check happens for this import.
                        if (i == 0)
                        {
                            try
                            {
                                // The result of CF.GetNumbersOnly on the property address becomes
                                // a prefix pattern. The DataTable LIKE filter with a trailing *
                                // then matches any existing lead of the same last name whose
                                // Address starts with that text.
                                string stName = CF.GetNumbersOnly(p.Address);
                                if (QRFrontDoor.QRFrontDoorClient.GetLeadsByLastName(QRGlobals.agency.DatabaseName, c.NameLast).Select("Address LIKE '" + stName + "*'").Count() > 0)
                                {
                                    if (MessageBox.Show(this, "There is already a lead with this name and address. List may have already been imported." + System.Environment.NewLine + "Do you want to continue with Import?",
                                        "Duplicate Import", MessageBoxButtons.YesNo) == DialogResult.No)
                                    {
                                        // Answering No leaves the loop, so nothing from this
                                        // import is saved.
                                        break;
                                    }
                                }
                            }
                            catch
                            {
                                //Don't cancel import
                            }
                        }
                        #endregion
                        try
                        {
                            // A non-blank property address marks the lead as a home lead.
                            if (!string.IsNullOrWhiteSpace(p.Address) && !c.Lob_Home) c.Lob_Home = true;
                            if (drivers.Count > 0 || autos.Count > 0 && !c.Lob_Auto) c.Lob_Auto = true;
                            // The service answers with comma-separated ids in the order client,
                            // property, auto policy. For example, "512,88,40" gives client 512,
                            // property 88 and auto policy 40. A reply with no comma skips the
                            // mobile home, drivers, vehicles and audit for this lead without a
                            // message.
                            string saveId = QRFrontDoor.QRFrontDoorClient.SaveLeadFromImport(p, c, auto);
                            if (saveId.Contains(","))
                            {
                                string[] qrIds = saveId.Split(',');
                                // A reply with a comma but fewer than three parts is reported to
                                // the user, and the row's child records are not saved.
                                if (qrIds.Length >= 3)
                                {
                                    c.Id = Convert.ToInt32(qrIds[0]);
                                    p.Id = Convert.ToInt32(qrIds[1]);
                                    auto.Id = Convert.ToInt32(qrIds[2]);
                                }
                                else
                                {
                                    MessageBox.Show("Error saving lead " + c.NameLast + " - #" + saveId, "Error saving lead");
                                    continue;
                                }

                                // The mobile home save is wrapped on its own, so its failure is
                                // only logged and the drivers, vehicles and audit still go ahead.
                                try
                                {
                                    if (mh != null)
                                    {
                                        // The mobile home is linked to the lead and property
                                        // through the ids that were just returned, so it must be
                                        // saved after SaveLeadFromImport.
                                        mh.Lead_Id = c.Id;
                                        mh.PropertyId = p.Id;
                                        mh.Id = QRFrontDoor.QRFrontDoorClient.SaveMobileHomeDetails(QRGlobals.agency.DatabaseName, mh);
                                    }
                                }
                                catch (Exception mhe)
                                {
                                    Logging.writeLog("Error saving Mobile Home Details" + Environment.NewLine + mhe.Message, logFileName);
                                }

                                // Drivers are saved only when both names are present, and are tied
                                // to the auto policy id from the save reply.
                                foreach (Driver d in drivers)
                                {
                                    if (!string.IsNullOrWhiteSpace(d.NameFirst) && !string.IsNullOrWhiteSpace(d.NameLast))
                                    {
                                        d.AutoPolicy_Id = auto.Id;
                                        d.Id = QRFrontDoor.QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, d);
                                    }
                                }

                                // A vehicle is saved if it has either a VIN or a Make. Entries
                                // with neither are dropped even though a model was present.
                                foreach (Auto a in autos)
                                {
                                    if (!string.IsNullOrWhiteSpace(a.VIN) || !string.IsNullOrWhiteSpace(a.Make))
                                    {
                                        a.AutoPolicy_Id = auto.Id;
                                        a.Id = QRFrontDoor.QRFrontDoorClient.AddAuto(a, true, "");
                                    }
                                }

                                // The audit stores the lead's full state after the import as JSON,
                                // with an empty before-state, and is keyed by the new client id.
                                QRFrontDoor.QRFrontDoorClient.AddAudit(new QRFrontDoor.Audit()
                                {
                                    BeforeChange = string.Empty,
                                    AfterChange = new QRLead { Client = c, HO = p, AutoPolicy = auto, MobileHome = mh, Autos = autos, Drivers = drivers }.ToJson(false),
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Agency_Id = QRGlobals.agency.Agency_Id,
                                    AuditAction = QRFrontDoor.AuditAction.Added,
                                    IPAddress = QRFrontDoor.QRFrontDoorClient.GetPublicIP(),
                                    MachineName = QRGlobals.PCName,
                                    QRMaster = QRGlobals.IsQRMaster,
                                    ResourceType = "Lead",
                                    ResourceIdentifier = c.Id.ToString()
                                });
                            }
                        }
                        catch (Exception leadEx)
                        {
                            // A failure while saving one lead is logged with its stack trace, and
                            // the loop moves on to the next row.
                            Logging.writeLog("CRITICAL ERROR while Saving Lead - " + leadEx.Message + Environment.NewLine + leadEx.StackTrace, logFileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached by errors outside the per-lead try, such as a bad max-import value or a
                // failure while reading cells. All rows after the failing one are abandoned.
                MessageBox.Show(new Form() { TopMost = true }, ex.Message, "YIKES!!!");
                Logging.writeLog("CRITICAL ERROR while parsing excel - " + ex.Message + Environment.NewLine + ex.StackTrace, logFileName);
            }
            finally
            {
                // The progress label is reset whether the loop finished, broke early or threw.
                lblProgress.Text = "Finished";
            }
            // The collected name problems go only to the log file. The user sees no summary of
            // them.
            if (nameErrors.Count > 0)
            {
                foreach (string name in nameErrors)
                {
                    Logging.writeLog(name, logFileName);
                }
            }
        }

        /// <summary>
        /// Checks the required inputs in a fixed order (file, lead source, lead status,
        /// assignments). It reports only the first missing one and returns false so the import does
        /// not start.
        /// </summary>
        private bool AreSettingsComplete()
        {
            if (string.IsNullOrWhiteSpace(txtExcelFile.Text))
            {
                MessageBox.Show(new Form() { TopMost = true }, "You must select an Excel file to import", "Missing Excel File");
                return false;
            }
            else if (string.IsNullOrWhiteSpace(cboLeadSource.Text))
            {
                MessageBox.Show(new Form() { TopMost = true }, "You must enter a Lead Source to continue", "Missing Lead Source");
                return false;
            }
            else if (string.IsNullOrWhiteSpace(cboLeadStatus.Text))
            {
                MessageBox.Show(new Form() { TopMost = true }, "You must enter a Lead Status to continue", "Missing Lead Status");
                return false;
            }
            else if (lstAssignments.Items.Count == 0)
            {
                MessageBox.Show(new Form() { TopMost = true }, "You must select at least 1 Lead Assignment to continue", "Missing Lead Assignment");
                return false;
            }
            return true;
        }

        #region Converters

        /// <summary>
        /// Builds a client from a single grid row using the column indexes resolved for the sheet.
        /// It first fills names from the split name columns and falls back to a full-name column
        /// only when first or last is blank. It then fills in county and state when those are
        /// missing.
        /// </summary>
        private Client CreateClientFromDataRow(int rowIndex)
        {
            Client c = new Client();

            c.EntityType = GetEntityType(GetCellStringFromCoordinates(rowIndex, indexEntityType));
            c.EntityName = GetCellStringFromCoordinates(rowIndex, indexEntityName);
            c.NamePrefix = GetCellStringFromCoordinates(rowIndex, indexNamePrefix);
            c.NameLast = GetCellStringFromCoordinates(rowIndex, indexNameLast);
            c.NameFirst = GetCellStringFromCoordinates(rowIndex, indexNameFirst);
            c.NameMiddle = GetCellStringFromCoordinates(rowIndex, indexNameMiddle);
            c.NameSuffix = GetCellStringFromCoordinates(rowIndex, indexNameSuffix);
            c.DateOfBirth = GetDateFromString(GetCellStringFromCoordinates(rowIndex, indexDOB));
            c.Gender = GetGender(GetCellStringFromCoordinates(rowIndex, indexGender));
            c.MaritalStatus = GetMaritalStatus(GetCellStringFromCoordinates(rowIndex, indexMaritalStatus));
            c.EducationLevel = GetCellStringFromCoordinates(rowIndex, indexEducationLevel);
            c.Industry = GetCellStringFromCoordinates(rowIndex, indexIndustry);
            c.Occupation = GetCellStringFromCoordinates(rowIndex, indexOccupation);
            // Imported leads are always marked as not having given credit permission.
            c.CreditPermission = "No";
            // A blank or "NULL" credit cell can take the form default through GetValue before the
            // credit wording is normalized.
            c.AssumedCreditScore = SetAssumedCredit(GetValue(GetCellStringFromCoordinates(rowIndex, indexAssumedCreditScore), "AssumedCreditScore"));

            // Only the primary phone falls back to a default. Alternate and cell phones are
            // formatted from the cell as read.
            c.PhoneNumber = CF.FormatPhoneNumber(GetValue(GetCellStringFromCoordinates(rowIndex, indexPhoneNumber), "PhonePrimary"));
            c.PhoneNumberAlt = CF.FormatPhoneNumber(GetCellStringFromCoordinates(rowIndex, indexPhoneNumberAlt));
            c.PhoneCell = CF.FormatPhoneNumber(GetCellStringFromCoordinates(rowIndex, indexPhoneCell));
            c.EmailAddress = GetCellStringFromCoordinates(rowIndex, indexEmailAddress);

            c.Address = GetCellStringFromCoordinates(rowIndex, indexAddress);
            c.Address2 = GetCellStringFromCoordinates(rowIndex, indexAddress2);
            c.City = GetCellStringFromCoordinates(rowIndex, indexCity);
            // State text from the sheet is turned into an abbreviation. A blank result is replaced
            // with the agency default at the end of this method.
            c.State = Address.GetStateAbbreviation(GetCellStringFromCoordinates(rowIndex, indexState));
            c.Zip = GetCellStringFromCoordinates(rowIndex, indexZip);
            c.County = GetCellStringFromCoordinates(rowIndex, indexMailingCounty);
            c.Province = GetCellStringFromCoordinates(rowIndex, indexProvince);
            c.Country = GetCellStringFromCoordinates(rowIndex, indexCountry);
            // A blank or unreadable International cell becomes false.
            c.International = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexInternational), false);

            c.CoApplicantNamePrefix = GetCellStringFromCoordinates(rowIndex, indexCoAppNamePrefix);
            c.CoApplicantNameLast = GetCellStringFromCoordinates(rowIndex, indexCoAppNameLast);
            c.CoApplicantNameFirst = GetCellStringFromCoordinates(rowIndex, indexCoAppNameFirst);
            c.CoApplicantNameMiddle = GetCellStringFromCoordinates(rowIndex, indexCoAppNameMiddle);
            c.CoApplicantNameSuffix = GetCellStringFromCoordinates(rowIndex, indexCoAppNameSuffix);
            c.CoApplicantRelationship = GetCellStringFromCoordinates(rowIndex, indexCoAppRelationshipToInsured);
            c.CoApplicantDateOfBirth = GetDateFromString(GetCellStringFromCoordinates(rowIndex, indexCoAppDOB));
            c.CoApplicantGender = GetGender(GetCellStringFromCoordinates(rowIndex, indexCoAppGender));
            c.CoApplicantMaritalStatus = GetMaritalStatus(GetCellStringFromCoordinates(rowIndex, indexCoAppMaritalStatus));
            c.CoApplicantEducation = GetCellStringFromCoordinates(rowIndex, indexCoAppEducationLevel);
            c.CoApplicantIndustry = GetCellStringFromCoordinates(rowIndex, indexCoAppIndustry);
            c.CoApplicantOccupation = GetCellStringFromCoordinates(rowIndex, indexCoAppOccupation);

            c.Notes = GetCellStringFromCoordinates(rowIndex, indexNotes);
            c.OverviewNotes = GetCellStringFromCoordinates(rowIndex, indexOverviewNotes);

            // GetEntityType returns an empty string for a blank cell, so this line makes
            // Individual the default for every client.
            if (string.IsNullOrWhiteSpace(c.EntityType)) c.EntityType = "Individual";

            // The full-name column is used only when its index is above 0 and one of the split
            // names is blank. Splitting is on single spaces after trimming, so doubled spaces
            // inside the name create empty parts that count toward the length.
            if (indexClientFullName > 0 && (string.IsNullOrWhiteSpace(c.NameFirst) || string.IsNullOrWhiteSpace(c.NameLast)))
            {
                string nameString = GetCellStringFromCoordinates(rowIndex, indexClientFullName);
                if (nameString.Contains(" "))
                {
                    string[] nameParts = nameString.Trim().Split(' ');
                    // Two parts give first and last. "John Smith" becomes John / Smith.
                    if (nameParts.Length == 2)
                    {
                        c.NameFirst = nameParts[0];
                        c.NameLast = nameParts[1];
                    }
                    else if (nameParts.Length == 3)
                    {
                        c.NameFirst = nameParts[0];
                        c.NameMiddle = nameParts[1];
                        c.NameLast = nameParts[2];
                    }
                    else if (nameParts.Length == 4)
                    {
                        // A joint name such as "John and Mary Smith" keeps only the first person's
                        // first name and the shared last name, John / Smith.
                        if (nameParts[1] == "and" || nameParts[1] == "&")
                        {
                            c.NameFirst = nameParts[0];
                            c.NameLast = nameParts[3];
                        }
                        else
                        {
                            c.NameFirst = nameParts[0];
                            c.NameMiddle = nameParts[1] + " " + nameParts[2];
                            c.NameLast = nameParts[3];
                        }
                    }
                    else if (nameParts.Length > 4)
                    {
                        // With five or more parts and a joiner in third place, as in "John Smith
                        // and Mary Smith", the first two words become first and last name.
                        if (nameParts[2] == "and" || nameParts[2] == "&")
                        {
                            c.NameFirst = nameParts[0];
                            c.NameLast = nameParts[1];
                        }
                        else
                        {
                            // Otherwise every word but the last goes into the first name, each
                            // followed by a space. "Mary Ann Lee Jones Smith" gives first name
                            // "Mary Ann Lee Jones " with a trailing space and last name Smith.
                            for (int i = 0; i < nameParts.Length; i += 1)
                            {
                                if (i < nameParts.Length - 1) c.NameFirst += nameParts[i] + " ";
                            }
                            c.NameLast = nameParts[nameParts.Length - 1];
                        }
                    }

                }
            }
            // A missing county is looked up from the first five characters of the zip, so
            // "32801-1234" is queried as "32801". The first county returned is used, with its
            // first letter capitalized.
            if (string.IsNullOrWhiteSpace(c.County) && c.Zip.Length >= 5) c.County = CF.FirstLetterUpperCase(QRFrontDoor.QRFrontDoorClient.GetCountyByZip(c.Zip.Substring(0, 5)).FirstOrDefault());
            // Rewrites one county spelling to the two-word form so it matches the other stored
            // county names.
            if (c.County == "Desoto") c.County = "De Soto";
            if (string.IsNullOrWhiteSpace(c.State)) c.State = QRGlobals.agency.PrimaryQuotingState;

            return c;
        }

        /// <summary>
        /// Treats a blank cell or the literal text "NULL" as empty. When the use-defaults box is
        /// checked, it returns the form default for the named field instead. A field name with no
        /// case here comes back as an empty string.
        /// </summary>
        private string GetValue(string pulledValue, string fieldName)
        {
            if (string.IsNullOrWhiteSpace(pulledValue) || pulledValue == "NULL")
            {
                pulledValue = "";
            }
            if (pulledValue == "" && chkUseDefaults.Checked)
            {
                switch (fieldName)
                {
                    case "AssumedCreditScore":
                        return ied.AssumedCreditScore;

                    case "PhonePrimary":
                        return ied.PhoneNumber;

                    case "NewPurchase":
                        return ied.NewPurchase;

                    case "UsageType":
                        return ied.UsageType;

                    case "MonthsOccupied":
                        return ied.MonthsOccupied;

                    case "Foundation":
                        return ied.Foundation;

                    case "RoofShape":
                        return ied.RoofShape;

                    case "RoofMaterial":
                        return ied.RoofMaterial;

                    case "PoolType":
                        return ied.PoolType;

                    case "CoverageB":
                        return ied.CoverageB;

                    case "CoverageC":
                        return ied.CoverageC;

                    case "CoverageD":
                        return ied.CoverageD;

                    case "CoverageE":
                        return ied.CoverageE;

                    case "CoverageF":
                        return ied.CoverageF;

                    case "HurricaneDeductible":
                        return ied.HurricaneDeductible;

                    case "AllOtherPerils":
                        return ied.AllOtherPerils;

                    case "CurrentlyInsured":
                        return ied.CurrentlyInsured;

                    case "Lapses":
                        return ied.Lapses;

                    case "PreviousClaims":
                        return ied.PreviousClaims;

                    case "DistanceToStation":
                        return ied.DistanceToStation;

                    case "DistanceToHydrant":
                        return ied.DistanceToHydrant;

                    case "SecuredCommunity":
                        return ied.SecuredCommunity;

                    case "PersPropReplCost":
                        // This default is not a string, so it is converted to text here.
                        return ied.PersPropReplCost.ToString();

                    default:
                        break;
                }
            }
            return pulledValue;
        }

        /// <summary>
        /// Maps an entity-type cell to a fixed label, ignoring case and surrounding spaces. Unknown
        /// text becomes Individual. Blank input returns an empty string, which the client builder
        /// then replaces with Individual.
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted)) return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "INDIVIDUAL":
                    return "Individual";
                case "CORPORATION":
                    return "Corporation";
                case "ENTITY":
                    return "Entity";
                case "ESTATE":
                    return "Estate";
                case "INC":
                    return "INC";
                case "LLC":
                    return "LLC";
                case "TRUST":
                    return "Trust";
                default:
                    return "Individual";
            }
        }

        /// <summary>
        /// Accepts single-letter or full-word genders in any case. Unrecognized text is logged and
        /// returned exactly as submitted, so it is stored unchanged.
        /// </summary>
        private string GetGender(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted)) return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "M":
                case "MALE":
                    return "Male";
                case "F":
                case "FEMALE":
                    return "Female";
                default:
                    {
                        Logging.writeLog("ERROR - The following GENDER was not recognized in translation - " + Submitted, logFileName);
                        return Submitted;
                    }
            }
        }

        /// <summary>
        /// Maps single-letter codes and full words to marital status labels, ignoring case and
        /// surrounding spaces. Any other text is logged and kept as submitted.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted)) return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "S":
                case "SINGLE":
                    return "Single";
                case "M":
                case "MARRIED":
                    return "Married";
                case "D":
                case "DIVORCED":
                    return "Divorced";
                case "W":
                case "WIDOWED":
                    return "Widowed";
                case "SEPERATED":
                    return "Separated";
                default:
                    {
                        Logging.writeLog("ERROR - The following MARITAL STATU Swas not recognized in translation - " + Submitted, logFileName);
                        return Submitted;
                    }
            }
        }

        /// <summary>
        /// Maps credit wording to the scale used for leads, ignoring case: GOOD becomes VERY GOOD,
        /// and BAD or VERY POOR becomes POOR. Other values, including the empty string GetValue can
        /// return, pass through in their original case.
        /// </summary>
        private string SetAssumedCredit(string Submitted)
        {
            switch (Submitted.ToUpper())
            {
                case "GOOD":
                    return "VERY GOOD";
                case "BAD":
                case "VERY POOR":
                    return "POOR";
                default:
                    return Submitted;
            }
        }

        #endregion
    }
}
