/*
 * Imports lead and policy files that other agency systems drop into watched folders, and sets up
 * the form's menus and lists from the agency's data. A watcher event asks the user to confirm,
 * resets the form, and runs ACORD.Import or Applied.Import, which fill the QRGlobals objects. The
 * Populate methods then copy those objects onto the form. The ACORD paths also save the client,
 * link drivers and autos to the lead's auto policy, and save again. QRGlobals is shared by every
 * method here, and hawksoftTime and ams360Time hold the debounce timestamps. Each carrier menu is
 * rebuilt by calling its Hide method and then its Set method, since the Set methods only ever make
 * items visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Events;
using System.Data.SqlClient;
using static CyviRix.EllaNia.QRFrontDoorClient;


namespace CyviRix
{
  public partial class FormBelmeRo : Form
  {
    #region Misc Events

    /// <summary>
    /// Handles a Hawksoft export. After the debounce check and a Yes answer, it imports the file,
    /// shows it on the form, and, when the client has a full name, saves the client with its
    /// drivers and autos under the lead's auto policy.
    /// </summary>
    private void OnChanged(object sender, FileSystemEventArgs e)
    {
      // hawksoftTime is stamped before the prompt and again after the whole import. Events raised
      // while the dialog is open or the import is running are therefore dropped, and the 30 window
      // restarts from the end of the import.
      if (CF.ElapsedTime(hawksoftTime) > 30)            //check if enough time has gone by to avoid multiple event handlers from triggering when one file is detected
      {
        hawksoftTime = DateTime.Now;
        // The DialogResult is compared by its enum name, so "Yes" matches DialogResult.Yes.
        string result = MessageBox.Show(this, "Lead exported from Hawksoft is available to import into BelmeRo.\r\nDo you want to import this file now?", "Hawksoft Lead",
            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
        if (result == "Yes")
        {
          string path = e.FullPath;
          string LogFileName = "Hawksoft_Import";
          // The previous log with this name is deleted, so the log holds only the current run.
          // CF.WaitUsingTicks(1) adds a short pause between the delete and the first write under
          // the same name.
          string filename = Path.Combine(QRGlobals.LoggingFolder, LogFileName + ".log");
          if (File.Exists(filename))
          {
            File.Delete(filename);
            CF.WaitUsingTicks(1);
          }
          Logging.writeLog("Starting. . . ", LogFileName);
          // The reset runs before the import. Whatever ResetAll clears therefore cannot overwrite
          // the imported values that the Populate calls below read.
          ResetAll(true, false);
          // Switches to the client tab so the imported client is what the user sees while the rest
          // of the handler runs.
          tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
          tabControlMain.TabPages["tabPageClient"].Parent.Select();
          // The Populate calls below read QRGlobals.client, ho and autoPolicy after this call
          // returns, so they show what the import left in those objects.
          ACORD.Import(path, LogFileName);
          Logging.writeLog("Import Finished. . . ", LogFileName);
          // In debug mode the export file stays on disk, so the same file can be imported again.
          if (!QRGlobals.Debug)
          {
            //delete the file only if we are not on debug mode
            if (File.Exists(path))
              File.Delete(path);
          }
          #region Populate
          PopulateFormWithClientInfo(QRGlobals.client);
          PopulateFormWithPropertyInfo(QRGlobals.ho);
          // Underwriting is replaced with a new default object before it is shown, so an imported
          // lead starts with empty underwriting answers instead of any earlier ones.
          QRGlobals.ho.underwriting = new Underwriting();
          PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);
          PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);
          #endregion Populate
          //need to save client and get the ID of auto policy to save drivers
          if (string.IsNullOrEmpty(QRGlobals.client.NameFirst) || string.IsNullOrEmpty(QRGlobals.client.NameLast))
          {
            // When either name is missing, the imported data stays on the form only. Nothing is
            // saved, and the drivers and autos are not sent to the server.
            MessageBox.Show(this, "You need to enter the Client's First and Last name to Save the imported Lead", "Client Name required");
          }
          else
          {
            // The client is saved first because the auto policy lookup below uses
            // QRGlobals.client.Id.
            SaveClient();
            PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);
            // A result of zero or less leaves autoPolicy.Id as it was. The drivers and autos below
            // then get whatever id autoPolicy already had.
            int autopolicyID = QRFrontDoorClient.GetAutoPolicyIdForLead(QRGlobals.client.Id.ToString());
            if (autopolicyID > 0)
              QRGlobals.autoPolicy.Id = autopolicyID;
            // Each driver is linked to the policy, and its Id is replaced with the one AddDriver
            // returns.
            foreach (Driver driver in QRGlobals.DriversList)
            {
              driver.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
              driver.Id = QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, driver);
            }
            // DriversList is reloaded from the server for this policy, so the driver grid shows
            // the stored records rather than the imported objects.
            QRGlobals.DriversList = QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id);
            // Autos get the same policy id and their Id comes from AddAuto. Unlike drivers,
            // AutosList is not reloaded afterwards.
            foreach (Auto auto in QRGlobals.AutosList)
            {
              auto.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
              auto.Id = QRFrontDoorClient.AddAuto(auto, true);
            }
            PopulateDriverDataGridView();
            PopulateAutosDataGridView();
            // The county lookup runs only when the property has a ZIP.
            if (!string.IsNullOrEmpty(QRGlobals.ho.Zip))
              GetPropertyCounty();
            // Saving again persists what changed after the first save, such as the policy id and
            // anything GetPropertyCounty set.
            SaveClient();
          }
          // Restarts the 30 window from the end of the import, not from when the file appeared.
          hawksoftTime = DateTime.Now;
        }
      }
    }

    /// <summary>
    /// Handles a file created by an Applied export. The file is copied into AppliedFolder, and
    /// after a Yes answer (and a confirmation if the current lead has unsaved changes) it is
    /// imported with Applied.Import and renamed to .old so it is not picked up again.
    /// </summary>
    private void fswApplied_Created(object sender, FileSystemEventArgs e)    //Applied
    {
      string fullname = e.FullPath;                                        //source with full path to file
      string destination = Path.Combine(QRGlobals.AppliedFolder, e.Name);  //full path to destination i.e. applied folder
      // File.Copy without the overwrite flag throws if a file with that name already exists in
      // AppliedFolder.
      File.Copy(fullname, destination);                                    //copy file to Applied folder and release it
      DateTime timeout = DateTime.Now;
      // The loop pumps UI messages with Application.DoEvents until the copy is visible or 3 have
      // passed. After that it goes on to the prompt either way.
      while (!File.Exists(destination) && CF.ElapsedTime(timeout) < 3)     //give it 3 seconds to make sure it copies over file has exported totally
        Application.DoEvents();

      string result = MessageBox.Show(this, "Lead exported from Applied is available to import into BelmeRo.\r\nDo you want to import this file now?", "Applied Lead",
          MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
      if (result == "Yes")
      {
        string path = destination;
        // If the user cancels the new-client confirmation, nothing is reset. The copy is renamed
        // to .old and the handler returns.
        if (QRGlobals.LeadChanged == true)       //Lead was modified show message box to confirm that we really want a new lead
        {
          var confirmResult = MessageBox.Show(this, "Are you sure you want to enter a NEW Client?", "Non saved items will be lost for the current client", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
          if (confirmResult != DialogResult.OK)      //we don't want a new policy quote, move the file applied as old
          {
            // File.Move fails when the target already exists, so an older .old file is deleted
            // first. The same order is used after a successful import below.
            if (File.Exists(destination + ".old"))
              File.Delete(destination + ".old");
            File.Move(destination, destination + ".old");
            return;
          }
        }
        // The reset happens only once the user has agreed to replace the current lead.
        ResetAll(true, false);
        try
        {
          // If Import throws, only its message is shown. The file keeps its name in AppliedFolder,
          // and the Populate calls still run with whatever QRGlobals holds.
          Applied applied = new Applied();
          applied.Import(path);
          applied = null;
          if (File.Exists(destination + ".old"))
            File.Delete(destination + ".old");
          File.Move(destination, destination + ".old"); //move file after we imported, applied to old so file doesnt stay on applied folder and imports every time new form comes up
        }
        catch (Exception ex)
        {
          MessageBox.Show(this, ex.Message, "Applied Import");
        }
        #region Populate
        // Only client, property and a fresh underwriting are shown here. Unlike the ACORD paths,
        // nothing is saved and no drivers or autos are handled.
        PopulateFormWithClientInfo(QRGlobals.client);
        PopulateFormWithPropertyInfo(QRGlobals.ho);
        QRGlobals.ho.underwriting = new Underwriting();
        PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);
        #endregion Populate
      }
    }

    /// <summary>
    /// Handles a new AMS360 file. After a Yes answer and the unsaved-lead confirmation, it resets
    /// the form and repopulates the client, property and a new underwriting from QRGlobals.
    /// </summary>
    private void fswAMS360_OnCreated(object sender, FileSystemEventArgs e)    //ACORD Export
    {
      string path = e.FullPath;  //get full path to file
      string result = MessageBox.Show(this, "New AMS360 Policy is available for import.\r\nDo you want to import this file now?", "New Policy Was Detected",
        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
      if (result == "Yes")
      {
        string file = path;
        if (QRGlobals.LeadChanged == true)       //Lead was modified show message box to confirm that we really want a new lead
        {
          var confirmResult = MessageBox.Show(this, "Are you sure you want to enter a NEW Client?", "Non saved items will be lost for the current client", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
          if (confirmResult != DialogResult.OK)      //we don't want a new policy quote, move the file applied as old
          {
            // On cancel the file is renamed to path + ".old" so this lead is not offered again,
            // and the form is left as it was.
            File.Move(path, path + ".old");
            return;
          }
        }
        ResetAll(true, false);
        try
        {
          
        }
        catch (Exception ex)
        {
          MessageBox.Show(this, ex.Message, "Applied Import");
        }
        #region Populate
        PopulateFormWithClientInfo(QRGlobals.client);
        PopulateFormWithPropertyInfo(QRGlobals.ho);
        QRGlobals.ho.underwriting = new Underwriting();
        PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);
        #endregion Populate
      }
    }

    /// <summary>
    /// Handles a changed AMS360 export file with the same steps as the Hawksoft handler, but with
    /// its own debounce stamp and its own log name.
    /// </summary>
    private void fswAMS360_OnChanged(object sender, FileSystemEventArgs e)    //AMS360 Export
    {
      MessageBox.Show("File Detected");
      // ams360Time is stamped before the prompt, so change events raised while the dialog is open
      // fall inside the 30 window and are dropped.
      if (CF.ElapsedTime(ams360Time) > 30)            //check if enough time has gone by to avoid multiple event handlers from triggering when one file is detected
      {
        ams360Time = DateTime.Now;
        string result = MessageBox.Show(this, "New Policy Export from AMS360 was detected. \r\nDo you want to import this file now?", "New Policy Export",
          MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
        if (result == "Yes")
        {
          string path = e.FullPath;
          // A separate log name keeps AMS360 runs apart from Hawksoft runs. Its old log is deleted
          // the same way before the first write.
          string LogFileName = "AMS360_Policy_Import";
          string filename = Path.Combine(QRGlobals.LoggingFolder, LogFileName + ".log");
          if (File.Exists(filename))
          {
            File.Delete(filename);
            CF.WaitUsingTicks(1);
          }
          Logging.writeLog("Starting. . . ", LogFileName);
          ResetAll(true, false);
          tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
          tabControlMain.TabPages["tabPageClient"].Parent.Select();

          ACORD.Import(path, LogFileName);
          Logging.writeLog("Import Finished. . . ", LogFileName);
          if (!QRGlobals.Debug)
          {
            //delete the file only if we are not on debug mode
            if (File.Exists(path))
              File.Delete(path);
          }
          #region Populate
          PopulateFormWithClientInfo(QRGlobals.client);
          PopulateFormWithPropertyInfo(QRGlobals.ho);
          QRGlobals.ho.underwriting = new Underwriting();
          PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);
          PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);
          #endregion Populate
          //need to save client and get the ID of auto policy to save drivers
          if (string.IsNullOrEmpty(QRGlobals.client.NameFirst) || string.IsNullOrEmpty(QRGlobals.client.NameLast))
          {
            MessageBox.Show(this, "You need to enter the Client's First and Last name to Save the imported Lead", "Client Name required");
          }
          else
          {
            // As in the Hawksoft path, SaveClient must come before the lookup, which uses the
            // client Id.
            SaveClient();
            int autopolicyID = QRFrontDoorClient.GetAutoPolicyIdForLead(QRGlobals.client.Id.ToString());
            if (autopolicyID > 0)
              QRGlobals.autoPolicy.Id = autopolicyID;
            foreach (Driver driver in QRGlobals.DriversList)
            {
              driver.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
              driver.Id = QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, driver);
            }
            // Replaces the imported drivers with the server's copies for this policy before the
            // grid is filled.
            QRGlobals.DriversList = QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id);
            foreach (Auto auto in QRGlobals.AutosList)
            {
              auto.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
              auto.Id = QRFrontDoorClient.AddAuto(auto, true);
            }
            PopulateDriverDataGridView();
            PopulateAutosDataGridView();
            if (!string.IsNullOrEmpty(QRGlobals.ho.Zip))
              GetPropertyCounty();
            SaveClient();
          }
          hawksoftTime = DateTime.Now;
        }
      }
    }

    #endregion






    #region LeftNavBar Setup
    /// <summary>
    /// Rebuilds cboStatus from QRGlobals.StatusList and puts back the text the user had. The first
    /// item is an empty string, so a blank status can always be chosen. When StatusList is null,
    /// only that blank item is listed.
    /// </summary>
    private void PopulateSaveGroup()
    {
      string previousSelection = cboStatus.Text;

      cboStatus.Items.Clear();
      cboStatus.Items.Add("");

      if (QRGlobals.StatusList != null)
      {
        foreach (string status in QRGlobals.StatusList)
        {
          cboStatus.Items.Add(status);
        }
      }
      cboStatus.Text = previousSelection;
    }

    /// <summary>
    /// Fills cboAssigned with agency user emails. The list is fetched from the server only when
    /// QRGlobals.AgencyUsers is null or empty, and it is kept there for later calls. If a fetch
    /// returns nothing, the combo is left empty and the next call tries again.
    /// </summary>
    private void PopulateAssigned()
    {
      string previousSelection = cboAssigned.Text;

      cboAssigned.Items.Clear();

      if (QRGlobals.AgencyUsers == null || QRGlobals.AgencyUsers.Count == 0)
      {
        QRGlobals.AgencyUsers = CyviRix.EllaNia.QRFrontDoorClient.GetAgencyUsersEmails(QRGlobals.agency.QRId);
      }
      if (QRGlobals.AgencyUsers != null && QRGlobals.AgencyUsers.Count > 0)
      {
        foreach (string user in QRGlobals.AgencyUsers)
        {
          cboAssigned.Items.Add(user);
        }
      }
      cboAssigned.Text = previousSelection;
    }

    private void PopulateSource(string previousSource = null)
    {
      // An explicit previousSource wins over the combo's current text. This lets a caller restore
      // a value it saved before the combo changed, for example when a lead is loaded.
      string previousSelection = previousSource != null ? previousSource : cboSource.Text;

      //DataSource will override already items in combo box
      cboSource.DataSource = new List<string>(QRGlobals.LeadSourceList);
      cboSource.Text = previousSelection;

    }
    #endregion

    #region Carriers Setup

    //Home Carriers
    #region Home Carriers
    private void HideAllCarriers()
    {
      //loop and hide all items under opend website
      foreach (ToolStripItem item in mnuAtoK.DropDownItems)
      {
        // Hides every item in both the A–K and L–Z menus. SetOpenWebsiteCarriers can then show
        // only the agency's carriers, since it never hides anything itself.
        item.Visible = false;
      }

      foreach (ToolStripItem item in mnuLtoZ.DropDownItems)
      {
        item.Visible = false;
      }
    }

    /// <summary>
    /// Shows the home carrier menu items that match names in SitesList. Matching is exact and
    /// case-sensitive, and names with no case are ignored. Some names show several items and
    /// several names share one item, so call HideAllCarriers first.
    /// </summary>
    private void SetOpenWebsiteCarriers(List<string> SitesList)
    {
      //loop through our carriers list to add visibility to the same items under OpenWebsite

      foreach (string carrierName in SitesList)
      {
        // For example, {"Cabrillo - Palomar", "Annex"} shows mnuCabrillo, mnuAnnex and
        // mnuAnnexFlood, while "AAA" here shows the American Home item.
        switch (carrierName)
        {
          case "AAA":
          case "American Home":
            mnuAmericanHome.Visible = true;
            break;
          case "Allied Trust":
            mnuAlliedTrust.Visible = true;
            break;
          case "All Risks":
            mnuAllRisks.Visible = true;
            break;
          case "Allstate":
            mnuAllstate.Visible = true;
            break;
          case "American Integrity":
            mnuAmericanIntegrity.Visible = true;
            break;
          case "American Risk":
            mnuAmericanRisk.Visible = true;
            break;
          case "American Traditions":
            mnuAmericanTraditions.Visible = true;
            break;
          case "American Modern":
            mnuAmericanModern.Visible = true;
            break;
          case "Amwins":
            mnuAmwins.Visible = true;
            break;
          case "Annex":
            mnuAnnex.Visible = true;
            mnuAnnexFlood.Visible = true;
            break;
          case "Atlas General":
            mnuAtlasGeneral.Visible = true;
            break;
          case "Auto Owners":
            mnuAutoOwners.Visible = true;
            break;
          case "Bass Underwriters":
            mnuBassUnderwriters.Visible = true;
            break;
          case "Cabrillo":
          case "Cabrillo - Palomar":
          case "Cabrillo - Safe Harbor":
          case "Cabrillo - Spinnaker":
          case "Cabrillo - Surplus":
          case "Cabrillo - US Coastal PC":
            mnuCabrillo.Visible = true;
            break;
          case "Centauri":
            mnuCentauri.Visible = true;
            mnuOpenWebsiteCentauriStar.Visible = true;
            mnuCentauriBriteCore.Visible = true;
            break;
          case "Citizens":
          case "Citizens Policy Center":
            mnuCitizens.Visible = true;
            mnuCitizensPolicyCenter.Visible = true;
            break;
          case "Clearinghouse":
            mnuClearinghouse.Visible = true;
            break;
          case "Columbia Lloyds":
            mnuColumbiaLloyds.Visible = true;
            break;
          case "Cypress":
            mnuOpenWebsiteCypress.Visible = true;
            break;
          case "Edison":
            mnuEdison.Visible = true;
            break;
          case "Elements":
            mnuElements.Visible = true;
            break;
          case "Florida Family":
            mnuFloridaFamily.Visible = true;
            break;
          case "Florida Peninsula":
            mnuFloridaPeninsula.Visible = true;
            break;
          case "ForemostStar":
            mnuForemostStar.Visible = true;
            break;
          case "Frontline":
            mnuFrontline.Visible = true;
            break;
          case "GeoVera":
            mnuGeoVera.Visible = true;
            break;
          case "Guard":
            mnuGuard.Visible = true;
            break;
          case "Heritage":
            // The Majesco item is always shown for "Heritage". The Guidewire item is added only
            // when UseNewGuidewireAPI accepts the property's state and the carrier defaults
            // fetched for the quoting agency user.
            mnuHeritageMajesco.Visible = true;
            // This function checks whether the carrier defaults call for the new Guidewire API.
            // If so, the Guidewire version is added to the menu
            try
            {
              List<CarrierDefault> carrierDefaults = GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec4df-33b1-11ea-b9f6-000d3a7ae61a");
              // QRGlobals.ho?.State passes null instead of throwing when there is no property
              // object.
              if (Service_Heritage_Guidewire_Home.UseNewGuidewireAPI(QRGlobals.ho?.State, carrierDefaults))
              {
                mnuHeritageGuidewire.Visible = true;
              }
            }
            catch (Exception ex)
            {
              // Any failure while fetching the defaults or running the check is only logged. The
              // Guidewire item stays hidden and the loop goes on to the next carrier.
              Logging.writeLog("Error while trying to check new Heritage Default: " + ex.Message);
            }
            
            break;
          case "Heritage Guidewire":
            // The "Heritage Guidewire" name shows the Guidewire item without the defaults check.
            mnuHeritageGuidewire.Visible = true;
            break;
          case "Hippo":
            mnuHippo.Visible = true;
            break;
          case "HomeOwners Choice":
            mnuHomeownersChoice.Visible = true;
            break;
          case "Homeowners of America":
            mnuHomeownersofAmerica.Visible = true;
            break;
          case "Lemonade":
            mnuLemonade.Visible = true;
            break;
          case "Loggerhead":
            mnuLoggerhead.Visible = true;
            break;
          case "Mercury":
            mnuMercury.Visible = true;
            break;
          case "Mount Beacon":
            mnuMountBeacon.Visible = true;
            break;
          case "Monarch":
            mnuOpenWebsiteMonarch.Visible = true;
            break;
          case "National General":
            mnuNationalGeneral.Visible = true;
            break;
          case "National Summit":
            mnuNationalSummit.Visible = true;
            break;
          case "Olympus":
            mnuOlympus.Visible = true;
            break;
          case "Orion180":
            mnuOrion180.Visible = true;
            break;
          case "Ovation":
            mnuOpenWebsiteOvation.Visible = true;
            break;
          case "Pacific Specialty":
            mnuPacificSpecialty.Visible = true;
            break;
          case "Patriot Select":
            mnuHomePatriotSelect.Visible = true;
            break;
          case "Peoples Trust":
            mnuPeoplesTrust.Visible = true;
            break;
          case "Progressive":
            mnuProgressiveHome.Visible = true;
            break;
          case "Safeco":
            mnuSafeco.Visible = true;
            break;
          case "Safepoint":
            mnuSafepoint.Visible = true;
            break;
          case "SageSure":
            mnuSageSure.Visible = true;
            break;
          case "Security First":
            mnuSecurityFirst.Visible = true;
            break;
          case "Slide":
            slideVioletToolStripMenuItem.Visible = true;
            break;
          case "Southern Insurance Underwriters":
            mnuSouthernInsuranceUnderwriters.Visible = true;
            break;
          case "Southern Oak":
            mnuSouthernOak.Visible = true;
            break;
          case "Spinnaker":
            mnuSpinnaker.Visible = true;
            break;
          case "Miverel Personal Lines":
            mnuMiverelPersonalLines.Visible = true;
            break;
          case "Stillwater":
            mnuStillwater.Visible = true;
            break;
          case "Texas Fair Plan":
            mnuTexasFairPlan.Visible = true;
            break;
          case "Texas Security General":
            mnuTexasSecurityGeneral.Visible = true;
            break;
          case "Tower Hill":
            mnuTowerHill.Visible = true;
            break;
          case "Travelers":
            mnuTravelers.Visible = true;
            break;
          case "Trident":
            mnuTrident.Visible = true;
            break;
          case "True":
            mnuTrue.Visible = true;
            break;
          case "TWIA":
            mnuTwia.Visible = true;
            break;
          case "TypTap":
            mnuTypTap.Visible = true;
            break;
          case "Universal PC":
            mnuUniversalPC.Visible = true;
            break;
          case "Universal North America":
            mnuUniversalNorthAmerica.Visible = true;
            break;
          case "VYRD":
            mnuOpenWebsiteVYRD.Visible = true;
            break;
          case "Wellington":
            mnuWellington.Visible = true;
            break;
          case "Western World":
            mnuWesternWorld.Visible = true;
            break;
        }
      }
    }
    #endregion

    //Auto Carriers
    #region Auto Carriers
    private void HideAllAutoCarriers()
    {
      //loop and hide all items under opend website
      foreach (ToolStripItem item in mnuOpenWebsiteAutoCarriers.DropDownItems)
      {
        // The item is matched by its displayed Text, so changing that text would make this loop
        // hide it along with the carriers.
        if (item.Text != "Show All Auto Carriers") //don't touch this one. Has its own button to handle active carriers
          item.Visible = false;
      }
    }

    /// <summary>
    /// Shows the auto carrier menu items whose names appear in AutoSitesList, matched exactly. Call
    /// HideAllAutoCarriers first, because nothing is hidden here.
    /// </summary>
    private void SetOpenWebsiteAutoCarriers(List<string> AutoSitesList)
    {
      //loop through our carriers list to add visibility to the same items under OpenWebsite

      foreach (string carrierName in AutoSitesList)
      {
        switch (carrierName)
        {
          case "AAA":
            // In the auto list "AAA" shows its own AAA item, while in the home list the same name
            // shows the American Home item.
            mnuOpenWebSiteAAA.Visible = true;
            break;
          case "AssuranceAmerica":
            mnuOpenWebsiteAssuranceAmerica.Visible = true;
            break;
          case "Allstate":
            mnuOpenWebSiteAllstateAuto.Visible = true;
            break;
          case "Bristol West":
            mnuOpenWebsiteBristolWest.Visible = true;
            break;
          case "Auto Owners":
            mnuOpenWebsiteAutoCarriersAutoOwners.Visible = true;
            break;
          case "Clearcover":
            mnuOpenWebsiteAutoClearcover.Visible = true;
            break;
          case "Dairyland":
            mnuDairyland.Visible = true;
            break;
          case "Fenix General":
            mnuOpenWebsiteAutoFenixGeneral.Visible = true;
            break;
          case "Gainsco":
            GainscoToolStripMenuItem.Visible = true;
            break;
          case "Kemper":
            mnuOpenWebsiteAutoKemper.Visible = true;
            break;
          case "Mercury":
            MercuryToolStripMenuItem.Visible = true;
            break;
          case "National General":
            mnuOpenWebsiteAutoNationalGeneral.Visible = true;
            break;
          case "MideRix Group":
            mnuOpenWebsiteMideRix.Visible = true;
            break;
          case "Progressive":
            progressiveToolStripMenuItem.Visible = true;
            break;
          case "Root":
            mnuOpenWebsiteAutoRootAPI.Visible = true;
            break;
          case "Safeco":
            safeCoToolStripMenuItem.Visible = true;
            break;
          case "The General":
            mnuAutoOpenWebsiteTheGeneral.Visible = true;
            break;
          case "Travelers":
            travelersToolStripMenuItem.Visible = true;
            break;
          case "Windhaven":
            break;
        }
      }
      // The Show All item is made visible after the loop even when AutoSitesList is empty.
      mnuShowAllAutoCarriers.Visible = true;
    }
    #endregion

    //Flood Carriers
    #region Flood Carriers
    private void HideAllFloodCarriers()
    {

      //loop and hide all items under opend website
      foreach (ToolStripItem item in mnuOpenWebsiteFloodCarriers.DropDownItems)
      {
        // As with the auto menu, this is a Text comparison, so the Show All item keeps its current
        // visibility.
        if (item.Text != "Show All Flood Carriers") //don't touch this one. Has its own button to handle active carriers
          item.Visible = false;
      }

    }

    /// <summary>
    /// Shows the flood carrier menu items named in FloodSitesList. Plain and "(Torrent)" names
    /// often share one item, but not always.
    /// </summary>
    private void SetOpenWebsiteFloodCarriers(List<string> FloodSitesList)
    {
      //loop through our carriers list to add visibility to the same items under OpenWebsite

      foreach (string carrierName in FloodSitesList)
      {
        switch (carrierName)
        {
          case "Allstate (Torrent)":
            mnuOpenWebsiteAllstateTorrent.Visible = true;
            break;
          case "American Strategic":
            mnuOpenWebsiteASIFlood.Visible = true;
            break;
          case "American Traditions (Torrent)":
            mnuOpenWebsiteAmericanTraditionsTorrent.Visible = true;
            break;
          // "Bankers" and "Bankers (Torrent)" both show the single Torrent item.
          case "Bankers":
          case "Bankers (Torrent)":
            mnuOpenWebsiteBankersTorrent.Visible = true;
            break;
          case "Centauri":
          case "Centauri (Torrent)":
            mnuOpenWebsiteCentauriTorrent.Visible = true;
            break;
          case "Flood Risk Solutions":
            mnuOpenWebsiteFloodRiskSolutions.Visible = true;
            break;
          case "FloodPro":
            mnuOpenWebsiteFloodPro.Visible = true;
            break;
          case "Florida Family (Torrent)":
            mnuOpenWebsiteFloridaFamilyTorrent.Visible = true;
            break;
          case "Frontline (Torrent)":
            mnuOpenWebsiteFrontlineTorrent.Visible = true;
            break;
          case "National General":
          case "National General (Torrent)":
            mnuOpenWebsiteNationalGeneralTorrent.Visible = true;
            break;
          case "Neptune":
            mnuNeptune.Visible = true;
            break;
          case "Olympus Flood":
          case "Olympus Flood (Torrent)":
            mnuOlympusFlood.Visible = true;
            break;
          case "Rocket MGA":
            mnuRocketMGA.Visible = true;
            break;
          case "Safehold Special Risk (Torrent)":
            mnuOpenWebsiteFloodSafehold.Visible = true;
            break;
          case "Safepoint (Torrent)":
            mnuOpenWebsiteSafepointTorrent.Visible = true;
            break;
          case "Selective Flood (Torrent)":
            mnuOpenWebsiteFloodSelective.Visible = true;
            break;
          case "The Hartford (Torrent)":
            mnuOpenWebSiteTheHartfordTorrent.Visible = true;
            break;
          // "Tower Hill" and "Tower Hill (Torrent)" are separate items, unlike most pairs in this
          // switch.
          case "Tower Hill":
            mnuOpenWebsiteTowerHillFlood.Visible = true;
            break;
          case "Tower Hill (Torrent)":
            mnuOpenWebsiteTowerHillTorrent.Visible = true;
            break;
          case "Universal North America":
          case "Universal NA (Torrent)":
            mnuOpenWebsiteUniversalNATorrent.Visible = true;
            break;
          // All three Mirabex Flood names map to one menu item.
          case "Mirabex Flood":
          case "Mirabex Flood (NFIP)":
          case "Mirabex Flood (Hiscox)":
            mnuOpenWebsiteMirabexFlood.Visible = true;
            break;
        }
      }
      // Like the auto menu, Show All is shown whatever the list held.
      mnuShowAllFloodCarriers.Visible = true;
    }
    #endregion
    #endregion

    #region Queue Lead Management
    private void FillQueueList()
    {
      // WinForms does not allow Items.Add on a ListBox while DataSource is set, so the binding is
      // cleared before items are added one at a time.
      lstQueueLeads.DataSource = null;
      // Without an agency and a signed-in user, no queue items are fetched.
      if (QRGlobals.agency != null && QRGlobals.User != null)
      {
        List<string> qItemsAgency = QRFrontDoorClient.GetQItems();
        foreach (string qItem in qItemsAgency)
        {
          lstQueueLeads.Items.Add(qItem);
        }
      }
    }
    #endregion

    private void SetSqFtOption()
    {
      // Convert.ToBoolean returns false for null, so a missing default row or a null value means
      // capacity mode. If DefaultValue is a string other than true or false, it throws
      // FormatException.
      QRGlobals.SqFtGarage = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UseSqftForGarages")?.DefaultValue);
      if (QRGlobals.SqFtGarage)
      {

        // Only one garage input is shown at a time, and the same label is renamed to match it.
        CF.DisableAndHideControl(cboGarageCapacity);
        CF.EnableAndShowControl(txtGarageSqFt);
        lblGarageSqFt.Text = "Square Feet";
      }
      else
      {
        CF.EnableAndShowControl(cboGarageCapacity);
        CF.DisableAndHideControl(txtGarageSqFt);
        lblGarageSqFt.Text = "Capacity";
      }
        
    }

    private void MakeMAChanges()
    {

      // Widens the currently-insured panel and binds it to currentlyInsuredMassList in place of
      // its earlier choices.
      pnlPropertyCurrentlyInsured.Width = 375;
      cboPropertyCurrentlyInsured.DataSource = currentlyInsuredMassList;

      pnlPropertyLapses.Width = 250;
      // The lapses question is reused as "years with prior carrier". The leading "" entry gives a
      // blank first choice.
      lblAnyLapses.Text = "Years with prior carrier";
      cboAnyLapses.DataSource = new List<string>() { "", "1 Year or less", "More than 1 year up to 3 years", "More than 3 years up to 5 years", "More than 5 years", "No prior carrier" };

      // Shows five panels for prior liability, plumbing, renovation, electrical and heat source,
      // and hides both wind mitigation panels.
      CF.EnableAndShowControl(pnlPriorLiability);
      CF.EnableAndShowControl(pnlPlumbing);
      CF.EnableAndShowControl(pnlConstructionRenovation);
      CF.EnableAndShowControl(pnlElectrical);
      CF.EnableAndShowControl(pnlPrimaryHeatSource);
      CF.DisableAndHideControl(pnlWindMitFL);
      CF.DisableAndHideControl(flpWindMitFL);
    }

    /// <summary>
    /// Shows the reminders form for the current user. If one is already open, it is brought to the
    /// front instead. Automatic calls open it only when at least one reminder is past due. Calls
    /// from the menu open it whenever any reminders exist, and otherwise say there are none.
    /// </summary>
    private void RunReminder(bool fromMenu = false)
    {
      // The reminder list is fetched before the open-form check, so a server call is made even
      // when the existing window is only brought forward.
      List<LeadReminder> reminderList = QRFrontDoorClient.GetLeadRemindersByEmailAddress(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress);

      // An open reminders window is found by its form Name "FormReminders".
      if (System.Windows.Forms.Application.OpenForms.OfType<Form>().Any(x => x.Name == "FormReminders"))
      {
        Application.OpenForms.OfType<Form>().First(x => x.Name == "FormReminders").BringToFront();
        return;
      }

      // For example, an automatic call with two reminders both in the future returns without a
      // window, while one past-due reminder opens it.
      if (reminderList.Count > 0)
      {
        //If its not from menu then don't open the form where no reminder is past
        if (!fromMenu && reminderList.All(x => !CF.DateIsPast(x.ReminderDate))) return;
        FormReminders Reminders = new FormReminders();
        // LoadLead is wired to this form's handler, so the reminders window can raise a lead load
        // back into this form.
        Reminders.LoadLead += this.LoadLeadEventHandler;
        Reminders.StartPosition = FormStartPosition.CenterScreen;
        // Show rather than ShowDialog keeps the main form usable while reminders are open.
        Reminders.Show();
      }
      else
      {
        if (fromMenu)
          MessageBox.Show(this, "You do not have any Reminders to View.", "No Reminders");
      }
  
    }
    /// <summary>
    /// Creates the client settings XML file with a "Details" root, but only when the agency name
    /// and the user's email are known and the file does not already exist. An existing file is left
    /// untouched.
    /// </summary>
    private void SetLocalClientSettings()
    {
      if (QRGlobals.agency.AgencyName != null && QRGlobals.User != null && QRGlobals.User.EmailAddress != null)
      {
        if (!File.Exists(QRGlobals.ClientSettingsFile))
        {
          XMLClass.CreateXML(QRGlobals.ClientSettingsFile, "Details");
        }
      }
    }
  }
}
