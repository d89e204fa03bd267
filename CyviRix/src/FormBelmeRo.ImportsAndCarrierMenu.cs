/*
 * Handles lead import, export and search for the main form, along with a long run of menu handlers
 * that each open one carrier site by a fixed name. The XML and .qrf imports reset the form first,
 * and the policy-dialog import does so only when a named client is loaded. Each import then fills
 * the form from the shared QRGlobals objects and saves through SaveClient or QRFrontDoorClient.
 * Searches read the lead-type combo and the search box, store the query result in
 * QRGlobals.WebLeads and list each lead as "Id - First Last" in lstWebLeads. The .qrf export saves
 * the client, bundles the in-memory lists with several server reads into one QRLead and writes it
 * to disk, and the .qrf import saves the read lead, audits it and reloads it by its new id.
 */
using CyviRix.EllaNia;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region "General"

        #region Import ACORD XML

        /// <summary>
        /// Imports an XML file chosen by the user through ACORD.Import, passing SiteName straight
        /// through to that call. The form is reset and switched to the client tab before the
        /// import, and afterwards every form section is filled from the QRGlobals objects.
        /// </summary>
        private void ImportACORDXML(String SiteName)
        {
            using (OpenFileDialog openXMLFile = new OpenFileDialog())
            {
                openXMLFile.Filter = "*.xml|*.XML";
                // The dialog result is not checked; cancelling leaves FileName empty, and the test
                // below treats that as no file chosen.
                openXMLFile.ShowDialog(this);
                if (!String.IsNullOrEmpty(openXMLFile.FileName))
                {
                    ResetAll(true, false);
                    // The client tab is located by its index in TabPages rather than a fixed
                    // number, and the next line moves focus to that page's parent control.
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                    tabControlMain.TabPages["tabPageClient"].Parent.Select();

                    string xmlPath = openXMLFile.FileName;
                    ACORD.Import(xmlPath, SiteName);

                    PopulateFormWithClientInfo(QRGlobals.client);
                    PopulateFormWithPropertyInfo(QRGlobals.ho);
                    // A new Underwriting object replaces whatever QRGlobals.ho.underwriting held
                    // after the import, so the underwriting section always starts empty for an
                    // imported lead.
                    QRGlobals.ho.underwriting = new Underwriting();
                    PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);
                    PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);
                    // Saving needs both names. Without them, the imported data stays on the form
                    // unsaved and no drivers or autos are sent to the server.
                    if (String.IsNullOrEmpty(QRGlobals.client.NameFirst) || String.IsNullOrEmpty(QRGlobals.client.NameLast))
                    {
                        MessageBox.Show(this, "You need to enter the Client's First and Last name to Save the imported Lead", "Client Name required");
                    }
                    else
                    {
                        // This first save runs before client.Id is read on the next line, which
                        // looks up the auto policy id for that lead.
                        SaveClient();
                        int Id = QRFrontDoorClient.GetAutoPolicyIdForLead(QRGlobals.client.Id.ToString(), "");
                        // Only a positive id replaces QRGlobals.autoPolicy.Id. Zero or a negative
                        // result keeps the current id, and the loops below stamp whatever it is
                        // onto each driver and auto.
                        if (Id > 0) QRGlobals.autoPolicy.Id = Id;
                        foreach (Driver driver in QRGlobals.DriversList)
                        {
                            driver.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                            // Each driver is linked to the policy, and its Id is then overwritten
                            // by the value AddDriver returns.
                            driver.Id = QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, driver);
                        }
                        // The driver list is replaced by a fresh read for the policy, so the grid
                        // shows what GetDrivers returns rather than the imported objects.
                        QRGlobals.DriversList = QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id);
                        foreach (Auto auto in QRGlobals.AutosList)
                        {
                            auto.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                            // Autos are not re-read; QRGlobals.AutosList keeps the imported
                            // objects, each now carrying the Id returned by AddAuto.
                            auto.Id = QRFrontDoorClient.AddAuto(auto, true, "");
                        }
                        PopulateDriverDataGridView();
                        PopulateAutosDataGridView();
                        if (!String.IsNullOrEmpty(QRGlobals.ho.Zip))
                            GetPropertyCounty();
                        // The second save comes after the driver, auto and county steps, so
                        // anything those steps changed on the shared objects is included.
                        SaveClient();
                    }
                }
            }
        }

        #endregion Import ACORD XML

        #region Client Selection

        /// <summary>
        /// Searches leads by the mode shown in cboLeadType, using txtSeachLastName as the search
        /// text in every mode. Each of the four named modes clears the list, runs its own
        /// QRFrontDoorClient query, stores the result in QRGlobals.WebLeads and lists each lead.
        /// Any other combo text falls back to the last-name search.
        /// </summary>
        private void btnSearchLastName_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            lblLoading.BringToFront();
            lblLoading.Text = "Searching. . .";
            // DoEvents lets the loading label repaint before the blocking query. The finally block
            // hides the label and restores the cursor even when a query throws.
            Application.DoEvents();
            try
            {
                if (cboLeadType.Text == "By Zip Code")
                {
                    // Empty search text does nothing in this mode: the list is not cleared and no
                    // message is shown, so earlier results stay visible.
                    if (!String.IsNullOrEmpty(txtSeachLastName.Text))
                    {
                        lstWebLeads.Items.Clear();
                        String email = "";
                        // The email filter stays empty only when the user may see all leads and
                        // has not ticked the my-leads box; otherwise results are limited to the
                        // user's own address. The same rule is repeated in every branch and in
                        // GetLeadsByLastName.
                        if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked)
                            email = QRGlobals.User.EmailAddress;
                        // Zip text is trimmed but, unlike the other three modes, not upper-cased.
                        QRGlobals.WebLeads = QRFrontDoorClient.GetWebLeadsByZipCode(txtSeachLastName.Text.Trim(), email);
                        foreach (WebLead WebLead in QRGlobals.WebLeads)
                            lstWebLeads.Items.Add(String.Format("{0} - {1} {2}", WebLead.Id, WebLead.NameFirst, WebLead.NameLast));
                    }
                }
                else if (cboLeadType.Text == "By Property State")
                {
                    if (!String.IsNullOrEmpty(txtSeachLastName.Text))
                    {
                        lstWebLeads.Items.Clear();
                        String email = "";
                        if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked)
                            email = QRGlobals.User.EmailAddress;
                        // State text is upper-cased and trimmed, so "fl " is sent as "FL".
                        QRGlobals.WebLeads = QRFrontDoorClient.GetWebLeadsByState(txtSeachLastName.Text.ToUpper().Trim(), email);
                        foreach (WebLead WebLead in QRGlobals.WebLeads)
                            lstWebLeads.Items.Add(String.Format("{0} - {1} {2}", WebLead.Id, WebLead.NameFirst, WebLead.NameLast));
                    }
                }
                else if (cboLeadType.Text == "By Email Address")
                {
                    if (!String.IsNullOrEmpty(txtSeachLastName.Text))
                    {
                        lstWebLeads.Items.Clear();
                        String email = "";
                        if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked)
                            email = QRGlobals.User.EmailAddress;
                        // The email text is upper-cased before the query, as in the state and
                        // phone modes.
                        QRGlobals.WebLeads = QRFrontDoorClient.GetWebLeadsByEmailAddress(txtSeachLastName.Text.ToUpper().Trim(), email);
                        foreach (WebLead WebLead in QRGlobals.WebLeads)
                            lstWebLeads.Items.Add(String.Format("{0} - {1} {2}", WebLead.Id, WebLead.NameFirst, WebLead.NameLast));
                    }
                }
                else if (cboLeadType.Text == "By Phone Number")
                {
                    if (!String.IsNullOrEmpty(txtSeachLastName.Text))
                    {
                        lstWebLeads.Items.Clear();
                        String email = "";
                        if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked)
                            email = QRGlobals.User.EmailAddress;
                        // Upper-casing leaves digits unchanged and only affects any letters typed
                        // with the number.
                        QRGlobals.WebLeads = QRFrontDoorClient.GetWebLeadsByPhoneNumber(txtSeachLastName.Text.ToUpper().Trim(), email);
                        foreach (WebLead WebLead in QRGlobals.WebLeads)
                            lstWebLeads.Items.Add(String.Format("{0} - {1} {2}", WebLead.Id, WebLead.NameFirst, WebLead.NameLast));
                    }
                }
                else
                {
                    // Any combo text other than the four modes, including empty text, clears the
                    // combo and relabels the search box before the last-name search runs. Only
                    // this path reports an empty result to the user.
                    cboLeadType.Text = "";
                    lblLastName.Text = "Last Name";
                    GetLeadsByLastName();
                    if (lstWebLeads.Items.Count == 0)
                        MessageBox.Show(this, "No leads were found that match the Last Name entered.  Try entering a portion of the name for close matches.", "No Leads Found");
                }
            }
            catch (Exception ex)
            {
                // Any exception from a query is shown and then swallowed. By that point the branch
                // may already have cleared the list.
                MessageBox.Show(this, ex.Message, "Error Searching Database");
            }
            finally
            {
                lblLoading.SendToBack();
                lblLoading.Text = "Loading. . .";
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Accepts either a last name or "Last, First". Text before the first comma goes to the
        /// server as the last name, and text after it filters first names here, case-insensitively,
        /// by substring. For "Lee, ann" the query uses "Lee" and keeps leads whose first name
        /// contains "ann", such as Ann or Joanne. "Lee," leaves FName empty, so no first-name
        /// filter applies.
        /// </summary>
        private void GetLeadsByLastName()
        {
            lstWebLeads.Items.Clear();
            String LastName = txtSeachLastName.Text;

            String MName = "";
            String FName = "";
            // Only the first comma splits the text; with "A, B, C" the first-name filter becomes
            // "B, C".
            int x = LastName.IndexOf(',');
            if (x == -1)
            {
                MName = LastName.Trim();
            }
            else
            {
                MName = LastName.Substring(0, x).Trim();
                FName = LastName.Substring(x + 1).Trim();
            }

            String email = "";
            if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked)
                email = QRGlobals.User.EmailAddress;
            QRGlobals.WebLeads = QRFrontDoorClient.GetWebLeadsByLastName(MName, email);
            foreach (WebLead WebLead in QRGlobals.WebLeads)
            {
                if (String.IsNullOrEmpty(FName))
                {
                    lstWebLeads.Items.Add(String.Format("{0} - {1} {2}", WebLead.Id, WebLead.NameFirst, WebLead.NameLast));
                }
                else
                {
                    if (WebLead.NameFirst.ToLower().Contains(FName.ToLower()))
                        lstWebLeads.Items.Add(String.Format("{0} - {1} {2}", WebLead.Id, WebLead.NameFirst, WebLead.NameLast));
                }
            }
        }

        #endregion Client Selection

        #region QRF ACORD Exports / Imports

        /// <summary>
        /// Exports the current lead to a .qrf file, and does nothing unless SaveClient returns
        /// true. The in-memory client, policy, driver, auto, flood and quote data are combined with
        /// values read back from QRFrontDoorClient at export time.
        /// </summary>
        private void mnuExportToQRF_Click(object sender, EventArgs e)
        {
            if (SaveClient())
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.InitialDirectory = QRGlobals.ExportFolder;
                    // The default file name is first name, last name and client id separated by
                    // spaces, for example "Ann Lee 42"; the dialog adds the .qrf extension from
                    // the filter.
                    saveFileDialog.FileName = string.Format("{0} {1} {2}", QRGlobals.client.NameFirst, QRGlobals.client.NameLast, QRGlobals.client.Id);
                    saveFileDialog.Filter = "QuoteRush File|*.qrf";
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // MobileHome, PreviousAddress, Claims and RCEs are fetched from the server
                        // by client id or QRGlobals.ho.Id. The other members reference the current
                        // QRGlobals objects directly.
                        QRLead QRLead = new QRLead
                        {
                            Client = QRGlobals.client,
                            HO = QRGlobals.ho,
                            MobileHome = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString()),
                            AutoPolicy = QRGlobals.autoPolicy,
                            Drivers = QRGlobals.DriversList,
                            Autos = QRGlobals.AutosList,
                            Flood = QRGlobals.flood,
                            PreviousAddress = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), ""),
                            Claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id),
                            PropertyQuotes = QRGlobals.PropertyQuoteList,
                            FloodQuotes = QRGlobals.FloodQuoteList,
                            AutoQuotes = QRGlobals.AutoQuoteList,
                            RCEs = QRFrontDoorClient.GetPropertyRCEs(QRGlobals.agency.DatabaseName,QRGlobals.ho.Id)
                        };
                        // These Driver objects are the same instances held in
                        // QRGlobals.DriversList, so filling each DriverViolationsList here also
                        // fills it on the shared list.
                        foreach (Driver driver in QRLead.Drivers)
                        {
                            driver.DriverViolationsList = QRFrontDoorClient.GetDriverViolations(QRGlobals.agency.DatabaseName, driver.Id);
                        }
                        // The file is written only after every driver has its violations loaded,
                        // so the violations are included in it.
                        QRLead.ToQRFile(saveFileDialog.FileName);
                    }
                }
                // Records an Exported audit entry with empty before and after text, identified by
                // the client id, user, agency, public IP and machine name.
                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange =  string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = QRFrontDoor.AuditAction.Exported,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                });
            }
        }

        /// <summary>
        /// Imports a .qrf file as a new lead, but only if ResetAll returns true for the form reset.
        /// The file is read by QRLead.FromQRFile and saved in a single SaveQRLead call.
        /// </summary>
        private void mnuImportQRF_Click(object sender, EventArgs e)
        {
            if (ResetAll(true, false))
            {
                using (OpenFileDialog openQRFFile = new OpenFileDialog())
                {
                    openQRFFile.InitialDirectory = QRGlobals.QRDocsFolder;
                    openQRFFile.Filter = "QuoteRush File|*.qrf";
                    if (openQRFFile.ShowDialog(this) == DialogResult.OK)
                    {
                        QRLead qrLead = QRLead.FromQRFile(openQRFFile.FileName);
                        int newLeadId = QRFrontDoorClient.SaveQRLead(qrLead);
                        // A positive id counts as success. Any other value leaves the form reset
                        // and empty, with no audit entry and no message.
                        if (newLeadId > 0)
                        {
                            // The audit entry stores the imported lead as JSON in AfterChange,
                            // keyed by the new lead id.
                            QRFrontDoorClient.AddAudit(new Audit
                            {
                                BeforeChange = string.Empty,
                                AfterChange = qrLead.ToJson(false),
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Agency_Id = QRGlobals.agency.Agency_Id,
                                AuditAction = QRFrontDoor.AuditAction.Added,
                                IPAddress = QRFrontDoorClient.GetPublicIP(),
                                MachineName = QRGlobals.PCName,
                                QRMaster = QRGlobals.IsQRMaster,
                                ResourceType = "Lead",
                                ResourceIdentifier = newLeadId.ToString()
                            });
                            // The form is filled by loading the saved lead through its new id, not
                            // from the in-memory qrLead.
                            LoadLead(newLeadId);
                        }
                    }
                }
            }
        }

        #endregion QRF ACORD Exports / Imports

        #region QQCatalyst

        /// <summary>
        /// Runs the policy import dialog, then fills and saves the client left in QRGlobals. When
        /// the current client already has both names, the user must answer OK before the form is
        /// reset; any other answer returns with nothing changed.
        /// </summary>
        private void mnuQQCatalystImport_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(QRGlobals.client.NameFirst) && !String.IsNullOrEmpty(QRGlobals.client.NameLast))
            {
                DialogResult dr = MessageBox.Show(this, "Are you sure you want to enter a NEW Client?", "Non saved items will be lost for the current client", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dr != DialogResult.OK) return;
                ResetAll(true, false);
            }

            FormQQCatalystPolicyImport _FormQQCatalystPolicyImport = new FormQQCatalystPolicyImport();
            // ShowDialog is modal, so the checks below run only after the dialog closes.
            _FormQQCatalystPolicyImport.ShowDialog();
            _FormQQCatalystPolicyImport.BringToFront();

            if (!String.IsNullOrEmpty(QRGlobals.client.NameFirst) && !String.IsNullOrEmpty(QRGlobals.client.NameLast))
            {
                // The follow-up runs only for a client with both names whose Id is still 0;
                // anything else left by the dialog is not touched.
                if (QRGlobals.client.Id == 0)
                {
                    switch (QRGlobals.ho.FormType)
                    {
                        // FormType "Auto" or "Personal Auto" takes the auto path: the policy ids
                        // are zeroed and ResetPolicyIds runs before saving, and the driver and
                        // auto grids are refreshed afterwards. Every other FormType takes the
                        // default path, which saves and then looks up missing counties.
                        case "Auto":
                        case "Personal Auto":
                            PopulateFormWithClientInfo(QRGlobals.client);
                            PopulateFormWithPropertyInfo(QRGlobals.ho);
                            PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);
                            QRGlobals.ho.Id = 0;
                            QRGlobals.autoPolicy.Id = 0;
                            ResetPolicyIds();
                            SaveClient();
                            // If the client Id is still 0 after SaveClient, SaveClientMain is
                            // tried as a second way to store the client.
                            if (QRGlobals.client.Id == 0) SaveClientMain();
                            PopulateDriverDataGridView();
                            PopulateAutosDataGridView();
                            break;
                        default:
                            PopulateFormWithClientInfo(QRGlobals.client);
                            PopulateFormWithPropertyInfo(QRGlobals.ho);
                            SaveClient();
                            if (QRGlobals.client.Id == 0) SaveClientMain();

                            string docType = QRFrontDoor.QRFrontDoorClient.SaveLead(null);

                            // Each county lookup runs only when a zip is present and the county is
                            // blank, so a county that is already filled is kept.
                            if (!string.IsNullOrEmpty(QRGlobals.ho.Zip) && string.IsNullOrWhiteSpace(QRGlobals.ho.County))
                                GetPropertyCounty();

                            if (string.IsNullOrWhiteSpace(QRGlobals.client.County) && !string.IsNullOrWhiteSpace(QRGlobals.client.Zip))
                                GetMailingCounty();

                            break;
                    }
                }
            }
        }

        #endregion QQCatalyst

        #region Carrier menu items

        #region A

        /// <summary>
        /// Each carrier handler only passes a fixed name to OpenCarrierSite.Start. Handler names
        /// and the strings they pass do not always match, so go by the string when tracing which
        /// site opens.
        /// </summary>
        private void mnuAllRisks_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("All Risks");
        }

        private void mnuAmericanIntegrity_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("American Integrity");
        }

        private void mnuAmericanHome_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("AAA");
        }

        private void mnuAlliedTrust_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Allied Trust");
        }

        private void mnuAllstate_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Allstate");
        }

        private void mnuAmericanRisk_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("American Risk");
        }

        private void mnuAmericanStrategic_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("American Strategic");
        }

        private void mnuAmericanTraditions_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("American Traditions");
        }

        private void mnuAmericanMobile_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("American Mobile Insurance Exchange");
        }

        private void mnuAmericanModern_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("American Modern");
        }

        private void mnuOrion180_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Orion180");
        }

        private void mnuOpenWebsiteOvation_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Ovation");
        }

        private void mnuAmwins_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Amwins");
        }

        private void mnuAnnex_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Annex");
        }

        private void mnuAnnexFlood_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Annex");
        }

        private void mnuAtlasGeneral_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Atlas General");
        }

        private void mnuAutoOwners_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Auto Owners");
        }

        #endregion A

        #region B

        private void mnuBassUnderwriters_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Bass Underwriters");
        }

        #endregion B

        #region C

        private void mnuCabrillo_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Cabrillo");
        }

        private void mnuCentauri_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Centauri");
        }

        private void mnuOpenWebsiteCentauriStar_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Centauri - Star");
        }

        private void mnuCitizens_Click(object sender, EventArgs e)
        {
            // This handler calls OpenWebsite.Start instead of OpenCarrierSite.Start, the only
            // carrier menu handler here that does.
            OpenWebsite.Start("Citizens Wind Pool");
        }

        private void mnuCitizensPolicyCenter_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Citizens Policy Center");
        }

        private void mnuClearinghouse_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Clearinghouse");
        }

        private void mnuColumbiaLloyds_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Columbia Lloyds");
        }

        private void mnuOpenWebsiteCypress_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Cypress");
        }

        #endregion C

        #region E

        private void mnuEdison_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Edison");
        }

        private void mnuElements_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Elements");
        }

        #endregion E

        #region F

        private void mnuFloridaFamily_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Florida Family");
        }

        private void mnuFloridaPeninsula_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Florida Peninsula");
        }

        private void mnuForemostStar_Click(object sender, EventArgs e)

        {
            OpenCarrierSite.Start("ForemostStar");
        }

        private void mnuFrontline_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Frontline");
        }

        #endregion F

        #region G

        private void mnuGuard_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Guard");
        }

        #endregion G

        #region H

        private void mnuHeritageMajesco_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Heritage Majesco");
        }

        private void mnuHeritageGuidewire_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Heritage Guidewire");
        }

        private void mnuHippo_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Hippo");
        }

        private void mnuHomeownersChoice_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("HomeOwners Choice");
        }

        private void mnuHomeownersofAmerica_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Homeowners of America");
        }

        #endregion H

        #region L

        private void mnuLemonade_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Lemonade");
        }

        private void mnuLoggerhead_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Loggerhead");
        }

        #endregion L

        #region M

        private void mnuMercury_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Mercury");
        }

        private void mnuOpenWebsiteMonarch_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Monarch");
        }

        private void mnuMountBeacon_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Mount Beacon");
        }

        #endregion M

        #region N

        private void mnuNationalGeneral_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("National General");
        }

        private void mnuNationalSummit_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("National Summit");
        }

        #endregion N

        #region O

        private void mnuOlympus_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Olympus");
        }

        #endregion O

        #region P

        private void mnuPacificSpecialty_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Pacific Specialty");
        }

        private void mnuHomePatriotSelect_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Patriot Select");
        }

        private void mnuCentauriBriteCore_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Centauri (BriteCore)");
        }

        private void mnuPeoplesTrust_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Peoples Trust");
        }

        #endregion P

        #region S

        private void mnuSecurityFirst_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Security First");
        }

        private void mnuSafeco_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Safeco");
        }

        private void mnuSafepoint_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Safepoint");
        }

        private void mnuOpenWebsiteSafePort_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("SafePort");
        }

        private void mnuSageSure_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("SageSure");
        }

        private void mnuSouthernInsuranceUnderwriters_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Southern Insurance Underwriters");
        }

        private void mnuOpenWebsiteSlide_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Slide Old");
        }

        private void slideVioletToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Slide");
        }

        private void mnuMiverelPersonalLines_Click(object sender, EventArgs e)

        {
            OpenCarrierSite.Start("Miverel Personal Lines");
        }

        private void mnuStillwater_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Stillwater");
        }

        #endregion S

        #region T

        private void mnuTexasFairPlan_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Texas Fair Plan");
        }

        private void mnuTexasSecurityGeneral_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Texas Security General");
        }

        private void mnuTowerHill_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Tower Hill");
        }

        private void mnuTravelers_Click(object sender, EventArgs e)
        {
            // The only carrier handler that uses the three-argument Start call, with null in the
            // middle and the name repeated as the third argument.
            OpenCarrierSite.Start("Travelers", null, "Travelers");
        }

        private void mnuTrident_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Trident");
        }

        private void mnuTrue_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("True");
        }

        private void mnuTwia_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("TWIA");
        }

        private void mnuTypTap_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("TypTap");
        }

        #endregion T

        #region U

        private void mnuUniversalNorthAmerica_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Universal North America");
        }

        private void mnuUniversalPC_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Universal PC");
        }

        #endregion U

        #region V

        private void mnuOpenWebsiteVYRD_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("VYRD");
        }

        #endregion V

        #region W

        private void mnuWellington_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Wellington");
        }

        private void mnuWesternWorld_Click(object sender, EventArgs e)
        {
            OpenCarrierSite.Start("Western World");
        }

        #endregion W

        #endregion Carrier menu items

        /// <summary>
        /// Hover handlers for three buttons: enter sets Blue and leave sets SteelBlue, so each pair
        /// toggles between those two colours. Changing a button's resting colour means changing its
        /// leave handler too.
        /// </summary>
        private void btnViewHomeRoof_MouseEnter(object sender, EventArgs e)
        {
            btnViewHomeRoof.BackColor = Color.Blue;
        }

        private void btnViewHomeRoof_MouseLeave(object sender, EventArgs e)
        {
            btnViewHomeRoof.BackColor = Color.SteelBlue;
        }

        private void btnViewHomePool_MouseEnter(object sender, EventArgs e)
        {
            btnViewHomePool.BackColor = Color.Blue;
        }

        private void btnViewHomePool_MouseLeave(object sender, EventArgs e)
        {
            btnViewHomePool.BackColor = Color.SteelBlue;
        }

        private void btnZillow_MouseEnter(object sender, EventArgs e)
        {
            btnZillow.BackColor = Color.Blue;
        }

        private void btnZillow_MouseLeave(object sender, EventArgs e)
        {
            btnZillow.BackColor = Color.SteelBlue;
        }

        #region controls

        /// <summary>
        /// Choosing Individual clears any entity name from both the client object and its text box,
        /// then hides the entity name panel; any other entity type shows the panel.
        /// ToggleSwapApplicantButton runs after the panel change in both branches.
        /// </summary>
        private void cboEntityType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboEntityType.Text == "Individual")
            {
                if (!string.IsNullOrEmpty(QRGlobals.client.EntityName))
                {
                    QRGlobals.client.EntityName = string.Empty;
                    txtEntityName.Clear();
                }
                CF.DisableAndHideControl(pnlEntityName);
                ToggleSwapApplicantButton();
            }
            else
            {
                CF.EnableAndShowControl(pnlEntityName);
                ToggleSwapApplicantButton();
            }
        }

        #endregion

        /// <summary>
        /// Picks the wind pool check by the property state text. TX opens TexPC.pdf from the
        /// program directory with the shell's default handler, SC runs CheckWindpoolSC, and any
        /// other value, including an empty state, runs CheckWindpoolFL.
        /// </summary>
        private void btnCheckWindpool_Click(object sender, EventArgs e)
        {
            switch (cboPropertyState.Text)
            {
                case "TX":
                    // If the PDF is missing, the click does nothing and shows no message.
                    if (System.IO.File.Exists(QRGlobals.QuoteRushProgramDirectory + "\\TexPC.pdf"))
                        System.Diagnostics.Process.Start(QRGlobals.QuoteRushProgramDirectory + "\\TexPC.pdf");
                    break;

                case "SC":
                    CheckWindpoolSC();
                    break;

                default:
                    CheckWindpoolFL();
                    break;
            }
        }

        #endregion "General"
    }
}
