/*
 * Copies every non-deleted lead of the current agency into another agency chosen by QR Id, with
 * its drivers, violations, autos, claims, mobile home details and previous address, and optionally
 * recent home quotes and agency users. Load reads the source lead ids and sets the log path. Start
 * Merge loads each lead through GetLead into the shared QRGlobals objects (client, ho, autoPolicy,
 * flood, DriversList, AutosList), zeroes their ids so SaveLead creates new records, then writes
 * the returned ids back. The clone helpers read those new ids from QRGlobals, so they must run
 * only after the save. Users are merged after the lead loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace CyviRix
{
    public partial class FormMergeLeads : Form
    {
        /// <summary>
        /// Source property id of the lead being merged, captured before ho.Id is zeroed so
        /// CloneQuotes can still query the source agency's quotes.
        /// </summary>
        private int originalPropertyId = 0;
        public FormMergeLeads()
        {
            InitializeComponent();
        }
        private void FormMergeLeads_Load(object sender, EventArgs e)
        {
            // Filled once per form load from the source database; the merge loop reads this list,
            // so leads added later are not seen until the form is reopened.
            leadList = QRFrontDoor.QRFrontDoorClient.GetAllLeadIds(QRGlobals.agency.DatabaseName);
            lblHeader.Text += " " + QRGlobals.agency.AgencyName;
            lblLeadCount.Text += " " + leadList.Count.ToString();
            // One log file per form load, named from the current time passed through
            // CF.GetNumbersOnly; both the lead and user merges append to it.
            logFile = System.IO.Path.Combine(QRGlobals.LoggingFolder, "Lead_Export_All_" + CF.GetNumbersOnly(DateTime.Now.ToString()) + ".log");
        }
        private void btnStartMerge_Click(object sender, EventArgs e)
        {
            string qrId = txtQRId.Text;
            if (!string.IsNullOrEmpty(qrId))
            {
                Agency agency = QRFrontDoor.QRFrontDoorClient.GetAgencyByQRId(qrId);
                // An Agency with Id 0 is treated as no match for the entered QR Id.
                if (agency.Id != 0)
                {
                    int mergeCount = 0;
                    // With Merge Users Only checked, the lead loop and its confirmation are
                    // skipped and only MergeUsers runs.
                    if (!cbMergeUsersOnly.Checked)
                    {
                        DialogResult result = MessageBox.Show(this, "There are " + leadList.Count.ToString() + " total leads, including deleted leads, in Agency " + QRGlobals.agency.AgencyName
                        + ".\r\nThe non-deleted leads will be merged into Agency " + agency.AgencyName + ".\r\n\r\nDo you want to merge the leads now?", "Merge Leads", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            for (int i = 0; i < leadList.Count; i++)
                            {
                                // Ids of zero or less are skipped without updating the progress
                                // label.
                                if (leadList[i] > 0)
                                {
                                    // The processed count is 1-based (i + 1), while mergeCount is
                                    // shown before this lead's own increment.
                                    lblLeadMergeCount.Text = "Total Lead Count processed: " + (i + 1).ToString() + ", Leads Merged: " + mergeCount;
                                    lblLeadMergeCount.Refresh();
                                    // The return value is not used; the code after this reads the
                                    // lead from QRGlobals, so this call is what loads the current
                                    // lead there.
                                    QRFrontDoor.QRFrontDoorClient.GetLead(leadList[i]);
                                    if (!QRGlobals.client.Deleted)
                                    {
                                        // Counts each non-deleted lead, including ones later
                                        // skipped for a missing name or a failed save.
                                        mergeCount++;
                                        // Must run before ho.Id is zeroed below, or CloneQuotes
                                        // would query property 0.
                                        originalPropertyId = QRGlobals.ho.Id;
                                        // Leads missing a first or last name are counted but not
                                        // copied.
                                        if (!string.IsNullOrEmpty(QRGlobals.client.NameFirst) && !string.IsNullOrEmpty(QRGlobals.client.NameLast))
                                        {
                                            // The log shows the 0-based index i, unlike the
                                            // 1-based count on the label.
                                            Logging.writeLog(string.Format("Total Lead Count: {0}, Lead Merged Count: {1},  Lead Id: {2} {3} {4}", i.ToString(), mergeCount.ToString(), QRGlobals.client.Id, QRGlobals.client.NameFirst, QRGlobals.client.NameLast), logFile);

                                            // Zeroed ids make SaveLead insert new rows in the
                                            // target agency instead of updating the source rows.
                                            QRGlobals.client.Id = 0;
                                            QRGlobals.ho.Id = 0;
                                            QRGlobals.autoPolicy.Id = 0;
                                            QRGlobals.flood.Id = 0;
                                            // Marks the copy's origin: an empty source becomes
                                            // "Merged", and "Web" becomes "Web-Merged".
                                            if (string.IsNullOrWhiteSpace(QRGlobals.client.LeadSource))
                                                QRGlobals.client.LeadSource = "Merged";
                                            else
                                                QRGlobals.client.LeadSource += "-Merged";
                                            // Garage rows are cleared of their id and links so
                                            // they are saved as new rows under the new lead and
                                            // property.
                                            if (QRGlobals.ho.GarageList != null)
                                            {
                                                for (int j = 0; j < QRGlobals.ho.GarageList.Count; j++)
                                                {
                                                    QRGlobals.ho.GarageList[j].Id = 0;
                                                    QRGlobals.ho.GarageList[j].Lead_Id = 0;
                                                    QRGlobals.ho.GarageList[j].PropertyId = 0;
                                                }
                                            }

                                            //Save lead for new agency
                                            string result1 = QRFrontDoor.QRFrontDoorClient.SaveLead(agency);
                                            // Expected reply is comma-separated new ids in the
                                            // order client, property, auto policy, then optional
                                            // flood, e.g. "101,55,77,9". With no comma or fewer
                                            // than three parts the ids stay 0; a non-numeric part
                                            // makes Convert.ToInt32 throw.
                                            if (result1.Contains(","))
                                            {
                                                string[] splitResult = result1.Split(new char[] { ',' });
                                                if (splitResult.Length >= 3)
                                                {
                                                    QRGlobals.client.Id = Convert.ToInt32(splitResult[0]);
                                                    QRGlobals.ho.Id = Convert.ToInt32(splitResult[1]);
                                                    QRGlobals.autoPolicy.Id = Convert.ToInt32(splitResult[2]);
                                                    if (splitResult.Length >= 4)
                                                        QRGlobals.flood.Id = Convert.ToInt32(splitResult[3]);
                                                }
                                            }
                                            // A client id still 0 means no usable save result, so
                                            // child records are not cloned for this lead.
                                            if (QRGlobals.client.Id == 0)
                                                continue;
                                            // Children are linked to the new ids just written to
                                            // QRGlobals, so this must follow the save.
                                            CloneOtherLeadFiles(leadList[i], agency);
                                            if (chkMergeHomeQuotes.Checked)
                                            {
                                                CloneQuotes(originalPropertyId, agency);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Called whichever path ran; MergeUsers itself checks the two user checkboxes.
                    MergeUsers(agency);
                    MessageBox.Show(this, "Merge complete!", "Merge Complete.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, "The QR Id entered is not valid.  You need to enter a Valid QR Id to export the leads to.", "Invalid QR Id", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(this, "The QR Id entered blank.  You need to enter a Valid QR Id to export the leads to.", "Blank QR Id", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Adds each source user whose email is not already in the target agency, then asks the
        /// service to email a random password to each one that got a positive id.
        /// </summary>
        private void MergeUsers(Agency ToAgency)
        {
            if (cbMergeUsers.Checked || cbMergeUsersOnly.Checked)
            {
                List<QRFrontDoor.AgencyUser> agencyUsers = QRFrontDoor.QRFrontDoorClient.GetAgencyUsers(QRGlobals.agency.QRId);
                List<QRFrontDoor.AgencyUser> toAgencyUsers = QRFrontDoor.QRFrontDoorClient.GetAgencyUsers(ToAgency.QRId);
                DialogResult result = MessageBox.Show(this, string.Format("There are {0} users in Agency {1}.{2}", agencyUsers.Count, QRGlobals.agency.AgencyName, Environment.NewLine) +
                            "These users will be merged into Agency " + ToAgency.AgencyName + "." + Environment.NewLine + Environment.NewLine + "Do you want to merge the Users now?",
                            "Merge Users", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    foreach (var user in agencyUsers)
                    {
                        // Users with a blank email are skipped, since the email is the match key.
                        if (user.Id >= 0 && !string.IsNullOrWhiteSpace(user.EmailAddress))
                        {
                            var existingUser = toAgencyUsers.Any(x => x?.EmailAddress?.Trim().ToLower() == user?.EmailAddress?.Trim().ToLower());
                            if (!existingUser)
                            {
                                // Only the email and name are carried over to the new user.
                                QRFrontDoor.AgencyUser user1 = new QRFrontDoor.AgencyUser
                                {
                                    EmailAddress = user.EmailAddress,
                                    Name = user.Name,
                                };
                                user1.Id = QRFrontDoor.QRFrontDoorClient.AddAgencyUser(ToAgency.QRId, user1);
                                if (user1.Id > 0)
                                    QRFrontDoor.QRFrontDoorClient.GenerateRandomPasswordToAgencyUserEmail(ToAgency.QRId, user1.EmailAddress);
                                // Logged whether or not AddAgencyUser returned a positive id.
                                Logging.writeLog("User Copied: " + user1.EmailAddress, logFile);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the child records of the lead currently loaded in QRGlobals into the new agency's
        /// database, linking them to the new ids from SaveLead; originalLeadId is used only to look
        /// up source rows.
        /// </summary>
        private void CloneOtherLeadFiles(int originalLeadId, Agency newAgency)
        {
            foreach (Driver driver in QRGlobals.DriversList)
            {
                // The source id is kept because driver.Id is overwritten by the new id, and
                // violations are looked up by the old one.
                int oldDriverId = driver.Id;
                driver.Id = 0;
                driver.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                driver.Id = QRFrontDoor.QRFrontDoorClient.AddDriver(newAgency.DatabaseName, driver);
                List<DriverViolation> violations = new List<DriverViolation>();
                // Violations are read from the source database and relinked to the new driver id
                // before saving.
                violations = QRFrontDoor.QRFrontDoorClient.GetDriverViolations(QRGlobals.agency.DatabaseName, oldDriverId);
                for (int j = 0; j < violations.Count; j++)
                {
                    violations[j].Id = 0;
                    violations[j].Driver_Id = driver.Id;
                    QRFrontDoor.QRFrontDoorClient.SaveDriverViolations(newAgency.DatabaseName, violations[j]);
                }
            }
            // Autos come from the loaded lead and are relinked to the new auto policy; AddAuto's
            // return value is not used.
            List<Auto> AutosList = QRGlobals.AutosList;
            for (int k = 0; k < AutosList.Count; k++)
            {
                AutosList[k].Id = 0;
                AutosList[k].AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                QRFrontDoor.QRFrontDoorClient.AddAuto(AutosList[k], false, newAgency.DatabaseName);
            }
            List<QRFrontDoor.Claim> ClaimsList = new List<QRFrontDoor.Claim>();
            // Claims are read by the source agency QR Id and original lead id, then relinked to
            // the new lead and property.
            ClaimsList = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, originalLeadId);
            for (int l = 0; l < ClaimsList.Count; l++)
            {
                ClaimsList[l].Id = 0;
                ClaimsList[l].Lead_Id = QRGlobals.client.Id;
                ClaimsList[l].PropertyId = QRGlobals.ho.Id;
                QRFrontDoor.QRFrontDoorClient.AddPropertyClaim(newAgency.QRId, ClaimsList[l]);
            }
            // Mobile home details are copied only when the structure type is exactly "Mobile
            // Home"; a null result copies nothing.
            if (QRGlobals.ho.StructureType == "Mobile Home")
            {
                MobileHome MobileHomeDetail = QRFrontDoor.QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, originalLeadId.ToString());
                if (MobileHomeDetail != null)
                {
                    MobileHomeDetail.Id = 0;
                    MobileHomeDetail.Lead_Id = QRGlobals.client.Id;
                    MobileHomeDetail.PropertyId = QRGlobals.ho.Id;
                    QRFrontDoor.QRFrontDoorClient.SaveMobileHomeDetails(newAgency.DatabaseName, MobileHomeDetail);
                }
            }
            // Looked up by original lead id only; a null result means there is nothing to copy.
            PreviousAddress PreviousAddress = QRFrontDoor.QRFrontDoorClient.GetPreviousAddress(originalLeadId.ToString(), "");
            if (PreviousAddress != null)
            {
                PreviousAddress.Id = 0;
                PreviousAddress.Lead_Id = QRGlobals.client.Id;
                QRFrontDoor.QRFrontDoorClient.UpdatePreviousAddress(PreviousAddress, newAgency.DatabaseName);
            }
        }
        /// <summary>
        /// Copies the source property's quotes returned for a 90-day window, skipping deleted ones,
        /// and relinks each to the new property id in QRGlobals.ho.
        /// </summary>
        private void CloneQuotes(int propertyId, Agency newAgency)
        {
            List<PropertyQuote> QuotesList = new List<PropertyQuote>();
            QuotesList = QRFrontDoor.QRFrontDoorClient.GetPropertyQuotesByDate(QRGlobals.agency.DatabaseName, propertyId, 90);
            for (int i = 0; i < QuotesList.Count; i++)
            {
                if (!QuotesList[i].Deleted)
                {
                    QuotesList[i].Id = 0;
                    QuotesList[i].Property_Id = QRGlobals.ho.Id;
                    QRFrontDoor.QRFrontDoorClient.AddPropertyQuote(newAgency.DatabaseName, QuotesList[i]);
                }
            }
        }
    }
}
