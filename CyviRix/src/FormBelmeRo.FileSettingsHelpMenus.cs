using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region File menu
        /// <summary>
        /// Saves the open lead as a new lead: every record id is cleared so the save creates new
        /// records, then the other records of the old lead are copied to it.
        /// </summary>
        private void mnuSaveAsNewLead_Click(object sender, EventArgs e)
        {
            // A lead that was never saved has no records to copy, so a plain save creates it and
            // the method stops.
            if (QRGlobals.client.Id == 0)
            {
                SaveClient();
                return;
            }
            // The old id is kept before the ids are cleared because the claims, mobile home and
            // previous address are looked up by it afterwards; the names only go into the log
            // line.
            int oldLeadId = QRGlobals.client.Id;
            string oldNameFirst = txtNameFirst.Text;
            string oldNameLast = txtNameLast.Text;
            string oldMiddle = txtNameMiddle.Text;
            // With every id at 0 the save adds new client, home, auto, flood and underwriting
            // records instead of updating the old lead's records.
            QRGlobals.client.Id = 0;
            QRGlobals.ho.Id = 0;
            QRGlobals.autoPolicy.Id = 0;
            QRGlobals.flood.Id = 0;
            QRGlobals.ho.underwriting.Id = 0;
            lblFloodId.Text = "";
            // The garage lines carry their stored ids (*N): *0 makes the save add the new lead's own garages.
            for (int i = 0; i < lstGarages.Items.Count; i++) lstGarages.Items[i] = lstGarages.Items[i].ToString().Split('*')[0] + "*0";
            ResetPolicyIds();
            // The copy runs only after a good save, because it reads the new client, home and auto
            // policy ids that the save gives.
            if (SaveClient())
                CloneOtherLeadFiles(oldLeadId, oldNameFirst, oldNameLast, oldMiddle);
        }

        /// <summary>
        /// Starts a new lead that carries only the client information of the open lead.
        /// </summary>
        private void mnuDuplicateClient_Click(object sender, EventArgs e)
        {
            if (QRGlobals.client.Id == 0)
            {
                MessageBox.Show(this, "You must have a lead open before you can duplicate its client.  Please open a lead.", "No lead", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Pending edits go to the old lead before the form is cleared; this is why ResetAll is
            // told not to save.
            if (QRGlobals.LeadChanged) SaveClient();
            // The client object is held across ResetAll and put back afterwards, so only the
            // client information comes to the new lead.
            Client client = QRGlobals.client;
            ResetAll(clearthedata: true, savefirst: false);
            // Id 0 makes the next save add a new lead rather than overwrite the open one.
            client.Id = 0;
            QRGlobals.client = client;
            PopulateFormWithClientInfo(QRGlobals.client);
            // The status is set before the save so the new lead is stored as "New Lead".
            cboStatus.Text = "New Lead";
            SaveClient();
        }

        /// <summary>
        /// Copies the drivers (with their violations), vehicles, claims, mobile home details and
        /// previous address of the lead oldLeadId to the lead now open (same agency).
        /// </summary>
        private void CloneOtherLeadFiles(int oldLeadId, string oldNameFirst, string oldNameLast, string oldMiddle)
        {
            Logging.writeLog($"Copying the records of lead {oldLeadId} ({oldNameFirst} {oldMiddle} {oldNameLast}) to lead {QRGlobals.client.Id}", "BelmeRo");
            string dbName = QRGlobals.agency.DatabaseName;
            // A null list is taken as empty, so a lead with no drivers or autos copies nothing.
            foreach (Driver driver in QRGlobals.DriversList ?? new List<Driver>())
            {
                // The old driver id must be read before Id is replaced, since the violations are
                // looked up by it.
                int oldDriverId = driver.Id;
                driver.Id = 0;
                // autoPolicy.Id here is the new policy's id from the save in
                // mnuSaveAsNewLead_Click.
                driver.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                // The driver is added before its violations, which need its new id in Driver_Id.
                driver.Id = QRFrontDoorClient.AddDriver(dbName, driver);
                foreach (DriverViolation violation in QRFrontDoorClient.GetDriverViolations(dbName, oldDriverId))
                {
                    violation.Id = 0;
                    violation.Driver_Id = driver.Id;
                    QRFrontDoorClient.SaveDriverViolations(dbName, violation);
                }
            }
            // These are the objects in the global lists, changed in place, so afterwards the lists
            // hold the new lead's records.
            foreach (Auto auto in QRGlobals.AutosList ?? new List<Auto>())
            {
                auto.Id = 0;
                auto.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                QRFrontDoorClient.AddAuto(auto, false, dbName);
            }
            // Claims are read from the server by the old lead id, not from memory, and tied to the
            // new lead and its new home record.
            foreach (Claim claim in QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, oldLeadId))
            {
                claim.Id = 0;
                claim.Lead_Id = QRGlobals.client.Id;
                claim.PropertyId = QRGlobals.ho.Id;
                QRFrontDoorClient.AddPropertyClaim(QRGlobals.agency.QRId, claim);
            }
            // Mobile home details are copied only when the structure type is exactly "Mobile
            // Home".
            if (QRGlobals.ho.StructureType == "Mobile Home")
            {
                MobileHome mobileHome = QRFrontDoorClient.GetMobileHomeDetails(dbName, oldLeadId.ToString());
                // A lead without stored details gets none copied.
                if (mobileHome != null)
                {
                    mobileHome.Id = 0;
                    mobileHome.Lead_Id = QRGlobals.client.Id;
                    mobileHome.PropertyId = QRGlobals.ho.Id;
                    QRFrontDoorClient.SaveMobileHomeDetails(dbName, mobileHome);
                }
            }
            PreviousAddress previousAddress = QRFrontDoorClient.GetPreviousAddress(oldLeadId.ToString(), "");
            // A lead without a previous address gets none copied.
            if (previousAddress != null)
            {
                previousAddress.Id = 0;
                previousAddress.Lead_Id = QRGlobals.client.Id;
                QRFrontDoorClient.UpdatePreviousAddress(previousAddress, dbName);
            }
            // The grids are redrawn from the lists just changed in place.
            PopulateDriverDataGridView();
            PopulateAutosDataGridView();
        }

        private void mnuImportFromExcel_Click(object sender, EventArgs e)
        {
            using (FormImportExcel form = new FormImportExcel() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        /// <summary>
        /// Imports the leads tagged on the FMAP web site, each saved as it is read; the last one is shown.
        /// </summary>
        private void mnuImportFromFMAPWebsite_Click(object sender, EventArgs e)
        {
            // The open lead is saved and the form cleared before the import, which leaves the last
            // imported lead in QRGlobals.
            ResetAll(clearthedata: true, savefirst: true);
            new LeadImportFMAPWebsite().Start();
            PopulateFormWithClientInfo(QRGlobals.client);
            PopulateFormWithPropertyInfo(QRGlobals.ho);
            // The county is looked up only when the import left it empty and a zip is there to
            // look it up from.
            if (string.IsNullOrEmpty(QRGlobals.ho.County) && !string.IsNullOrEmpty(QRGlobals.ho.Zip))
                GetPropertyCounty();
        }

        private void mnuAgencyMatrixExport_Click(object sender, EventArgs e)
        {
            // The export runs only on a lead that saved.
            if (!SaveClient()) return;
            new AgencyMatrix().Export();
        }

        private void mnuFileCarrierComparisonReport_Click(object sender, EventArgs e)
        {
            using (FormCarrierComparisonReport2 form = new FormCarrierComparisonReport2() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void mnuFileProposalPrinoNo_Click(object sender, EventArgs e)
        {
            // The proposal is built only from a lead that saved.
            if (!SaveClient()) return;
            using (FormPrinoNoProposal form = new FormPrinoNoProposal(QRGlobals.client) { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void mnuQuoteReportGenerator_Click(object sender, EventArgs e)
        {
            using (FormQuoteReport form = new FormQuoteReport() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }
        #endregion

        #region Settings menu
        private void mnuDefaultsProperty_Click(object sender, EventArgs e)
        {
            using (formDefaults form = new formDefaults() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void mnuDefaultsAuto_Click(object sender, EventArgs e)
        {
            using (FormDefaultsAuto form = new FormDefaultsAuto() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void mnuDefaultsFlood_Click(object sender, EventArgs e)
        {
            using (FormDefaultsFlood form = new FormDefaultsFlood() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void siteManagerAutotoolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormCarrierDefaultsAuto form = new FormCarrierDefaultsAuto() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void cloudSiteManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormSiteLoginManager form = new FormSiteLoginManager() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void userManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormAgencyUserManager form = new FormAgencyUserManager() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void mnuSettingsQuoteSummarySettings_Click(object sender, EventArgs e)
        {
            using (FormQuoteSummarySettings form = new FormQuoteSummarySettings(this) { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void mnuSettingsChecker_Click(object sender, EventArgs e)
        {
            using (FormSettingsChecker form = new FormSettingsChecker() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        private void mnuViewReminders_Click(object sender, EventArgs e)
        {
            using (FormReminders form = new FormReminders() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
        }

        /// <summary>
        /// Shows or hides File > Save As New Lead; the choice is kept in the options file.
        /// </summary>
        private void mnuEnableSaveAsNew_Click(object sender, EventArgs e)
        {
            // Checked is written as "True" or "False".
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/EnableSaveAsNew", mnuEnableSaveAsNew.Checked.ToString());
            mnuSaveAsNewLead.Visible = mnuEnableSaveAsNew.Checked;
        }

        /// <summary>
        /// Multi-user mode: the agent who quotes is chosen on each quote.
        /// </summary>
        private void mnuEnableUserSelection_Click(object sender, EventArgs e)
        {
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/MultiUser", mnuEnableUserSelection.Checked.ToString());
            QRGlobals.MultiUser = mnuEnableUserSelection.Checked;
        }

        /// <summary>
        /// "Show All Leads On Startup": kept in the options file that the lead list reads at start.
        /// </summary>
        private void disableMyLeadsOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A user without CanSeeAllLeads cannot turn this on: the tick is undone and nothing is
            // written. Turning it off is always written.
            if (disableMyLeadsOnlyToolStripMenuItem.Checked && !QRGlobals.User.CanSeeAllLeads)
            {
                disableMyLeadsOnlyToolStripMenuItem.Checked = false;
                MessageBox.Show(this, "Your user is not setup to see all leads.\r\nIf you believe this to be in error, please contact your system adminstrator or office manager.", "Access Restrictied", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/DisableMyLeadsOnly", disableMyLeadsOnlyToolStripMenuItem.Checked.ToString());
        }

        /// <summary>
        /// Sets the agency's QR Id in the login settings file; the new agency is used from the next
        /// start.
        /// </summary>
        private void mnuSetQRID_Click(object sender, EventArgs e)
        {
            using (FormQRId form = new FormQRId() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
            // The stored id is upper-cased before the compare; when it still equals the running
            // agency's id, no restart message is shown.
            if (XMLClass.GetNodeValue(QRGlobals.LoginSettingsFile, "/Login/QRId").ToUpper() != QRGlobals.agency.QRId)
                MessageBox.Show(this, "The new QRId will be used the next time BelmeRo starts.", "Restart Required");
        }

        /// <summary>
        /// Signs in as another user of the agency.
        /// </summary>
        private void mnuLoggedInAs_Click(object sender, EventArgs e)
        {
            // A lead with no last name is not saved before the user changes.
            if (QRGlobals.LeadChanged && !string.IsNullOrEmpty(txtNameLast.Text)) SaveClient();
            // The menu text changes only when the new sign-in succeeds.
            if (BelmeRoLogin())
                mnuLoggedInAs.Text = "Logged in as " + QRGlobals.User.EmailAddress;
        }
        #endregion

        #region Help menu
        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // The support tools are offered when Help is opened with Ctrl held.
            if (Control.ModifierKeys == Keys.Control)
                mnuHelpSupportTools.Visible = true;
        }

        private void mnuContactBelmeRo_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "BelmeRo support can be reached at " + QRGlobals.SupportNumber + ".", "Contact BelmeRo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void mnuHelpTrainingCenter_Click(object sender, EventArgs e)
        {
            OpenHelpSite("training");
        }

        private void supportScreencastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelpSite("support");
        }

        /// <summary>
        /// Opens a page of the BelmeRo web site in the default browser.
        /// </summary>
        private void OpenHelpSite(string page)
        {
            try
            {
                // The page is opened through the shell, so any failure to start the browser is
                // caught below.
                Process.Start("https://www.belmero.com/" + page);
            }
            catch (Exception ex)
            {
                Logging.writeLog("OpenHelpSite " + page + ": " + ex.Message, "BelmeRo");
                MessageBox.Show(this, "The page could not be opened. Please call support at " + QRGlobals.SupportNumber + ".", "Help");
            }
        }

        /// <summary>
        /// Runs the updater for the agency's version, as the automatic update does.
        /// </summary>
        private void mnuHelpClassicBelmeRoUpdate_Click(object sender, EventArgs e) => btnUpdateQuoteRush_Click(sender, e);

        /// <summary>
        /// Checks that the front door can be reached through this machine's firewall.
        /// </summary>
        private void checkFirewallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cursor is put back in finally, so it resets even when the call throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Any answer from GetPublicIP counts as reaching the servers; any exception counts
                // as blocked.
                string ip = QRFrontDoorClient.GetPublicIP();
                MessageBox.Show(this, "BelmeRo reached its servers (public IP " + ip + "). The firewall is not blocking BelmeRo.", "Check Firewall", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Check Firewall: " + ex.Message, "BelmeRo");
                MessageBox.Show(this, "BelmeRo could not reach its servers:\r\n" + ex.Message + "\r\nPlease check the firewall or call support at " + QRGlobals.SupportNumber + ".", "Check Firewall", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Open website menu
        private void mnuGeoVera_Click(object sender, EventArgs e) => OpenCarrierSite.Start("GeoVera");

        private void mnuOpenWebsiteAssuranceAmerica_Click(object sender, EventArgs e) => OpenCarrierSite.Start("AssuranceAmerica");

        private void mnuOpenWebsiteAutoCarriersAutoOwners_Click(object sender, EventArgs e) => OpenCarrierSite.Start("Auto Owners");

        private void mnuOpenWebsiteAutoCarriersHartford_Click(object sender, EventArgs e) => OpenCarrierSite.Start("The Hartford");
        #endregion

        #region Carrier testing menu (API carriers)
        /// <summary>
        /// An agency whose services hold NoQuoting (take-out access only) may not quote.
        /// </summary>
        private bool QuotingAllowed()
        {
            // With no agency loaded, quoting is allowed. Only a service named exactly "NoQuoting"
            // blocks it.
            if (QRGlobals.agency != null && QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting"))
            {
                MessageBox.Show(this, noQuotingText, "Unauthorized Quoting");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs one home carrier's API quote for the open lead after its preflight checks.
        /// </summary>
        private void TestHomeCarrier(string siteName, Action execute)
        {
            // Order: the NoQuoting check, then the preflight list, then a save, so the carrier
            // quotes the lead as stored.
            if (!QuotingAllowed()) return;
            if (PreFlightHome.PreFlightCheckList(this, siteName))
            {
                SaveClient();
                execute();
            }
        }

        private void TestAutoCarrier(string siteName, Func<Client, HO, AutoPolicy, List<Driver>, List<Auto>, string> execute)
        {
            if (!QuotingAllowed()) return;
            if (PreFlightAuto.PreFlightCheckList(this, siteName))
            {
                SaveClient();
                // The carrier gets the live global objects, not copies.
                execute(QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy, QRGlobals.DriversList, QRGlobals.AutosList);
            }
        }

        private void TestFloodCarrier(string siteName, Action execute)
        {
            if (!QuotingAllowed()) return;
            if (PreFlightFlood.PreFlightCheckList(this, siteName))
            {
                SaveClient();
                execute();
            }
        }

        /// <summary>
        /// Two menu items may run the same carrier with the same site name, as Heritage, Slide and
        /// Universal NA do here.
        /// </summary>
        private void amwinsAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestHomeCarrier("Amwins", executeAmwins);
        private void annexHomeownersAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestHomeCarrier("Annex", executeAnnex);
        private void heritageAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestHomeCarrier("Heritage", executeHeritage);
        private void mnuCarrierTestingHeritage_Click(object sender, EventArgs e) => TestHomeCarrier("Heritage", executeHeritage);
        private void olympusHomeAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestHomeCarrier("Olympus", executeOlympus);
        private void peoplesTrustAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestHomeCarrier("Peoples Trust", executePeoplesTrust);
        private void slideAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestHomeCarrier("Slide", executeSlide);
        private void slideHomeAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestHomeCarrier("Slide", executeSlide);
        private void mnuCarrierTestingUniversalNAAPI_Click(object sender, EventArgs e) => TestHomeCarrier("Universal NA", executeUniversalNorthAmerica);
        private void mnuUniversalNATest_Click(object sender, EventArgs e) => TestHomeCarrier("Universal NA", executeUniversalNorthAmerica);

        /// <summary>
        /// Opens Slide's agent site (signed in) to look at the quote the API made.
        /// </summary>
        private void slideVioletTestSiteToolStripMenuItem_Click(object sender, EventArgs e) => OpenCarrierSite.Start("Slide");

        /// <summary>
        /// The auto carriers get the same preflight and save steps through TestAutoCarrier.
        /// </summary>
        private void autoClubGroupAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestAutoCarrier("AAA", HandsFreeAutoAAA);
        private void fenixAutoAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestAutoCarrier("Fenix General", HandsFreeFenixGeneral);
        private void fenixGeneralAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestAutoCarrier("Fenix General", HandsFreeFenixGeneral);
        private void rootAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestAutoCarrier("Root", HandsFreeRoot);
        private void quabeToAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestAutoCarrier("QuabeTo", HandsFreeQuabeTo);

        /// <summary>
        /// The site name is given twice, to the preflight and to the quote, and both must be the
        /// same text.
        /// </summary>
        private void mirabexFloodNFIPAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestFloodCarrier("Mirabex Flood (NFIP)", () => executeMirabexFlood("Mirabex Flood (NFIP)"));
        private void mirabexFloodHiscoxAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestFloodCarrier("Mirabex Flood (Hiscox)", () => executeMirabexFlood("Mirabex Flood (Hiscox)"));
        private void mirabexFloodPrivateAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestFloodCarrier("Mirabex Flood", () => executeMirabexFlood("Mirabex Flood"));
        private void torrentFloodAPIToolStripMenuItem_Click(object sender, EventArgs e) => TestFloodCarrier("Torrent Flood", () => executeTorrentFlood("Torrent Flood"));
        #endregion
    }
}
