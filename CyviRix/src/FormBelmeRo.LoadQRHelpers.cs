/*
 * Startup and maintenance helpers for the main form: deleting aged log, XML, JSON, history and
 * Selenium temp files, loading agency data from the web service into QRGlobals, building the Quick
 * Links menus, and copying program documents into the user's data folder.
 * GetAgencyInfoWithWebservices fills QRGlobals.agency, QuickLinkList and the other lists that
 * BuildQuickLinks, AddQuickLinktMenuItem and SetCountyMenuItem read afterwards, so it must run
 * first. Menu items store either a link Id in Tag or, for county appraisers, only their text, and
 * OpenQuickLink and OpenQRCarrierSite use those to fetch the link again when clicked. CopyUpdates
 * and CopyAll walk a folder tree recursively and record QRGlobals.QRVersionLocal in Version.xml,
 * which GetQRDocsVersion reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CyviRix
{
    public partial class FormBelmeRo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the Windows build number from the registry, but only for agencies whose QRId is in
        /// BelmeRoCompanyQRIDs. The parsed build stays in a local variable, and any failure is
        /// logged and swallowed, so the form's startup goes on either way.
        /// </summary>
        private void CheckWindowsVersionBuild()
        {
            // Only agencies listed in BelmeRoCompanyQRIDs are checked.
            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                int buildInt = 0;
                string osVer = null;
                try
                {
                    buildInt = 0;
                    Microsoft.Win32.RegistryKey rKey = default;
                    // OpenSubKey returns null when the key is absent and GetValue returns null
                    // when the value is absent; either makes the following ToString throw, and the
                    // catch below logs it.
                    rKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                    string osBuild = rKey.GetValue("CurrentBuild").ToString();
                    // Convert.ToInt32 throws FormatException for a non-numeric build string, which
                    // also lands in the catch.
                    buildInt = Convert.ToInt32(osBuild);
                    osVer = null;
                    Logging.writeLog("Windows " + osVer + " was Detected ", "BelmeRo");
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error Determining Windows Version in Method: CheckWindowsVersionBuild in Form BelmeRo " + ex.Message + " StackTrace: " + ex.StackTrace, "BelmeRo");
                }

            }
        }

        /// <summary>
        /// Fills the lead type combo with fixed filter choices ahead of the agency's lead sources.
        /// A copy of LeadSourceList is taken so the shared global list is not changed by the
        /// inserts.
        /// </summary>
        private void SetComboLeadTypeData()
        {
            var lst = new List<string>(QRGlobals.LeadSourceList);
            // Each Insert(0, ...) pushes the earlier ones down, so the inserts run in reverse
            // order. The final list starts "All Leads", "Leads Assigned To Me", "New Web Leads",
            // "By Zip Code", "By Property State", "By Email Address", "By Phone Number", followed
            // by the lead sources in their original order.
            lst.Insert(0, "By Phone Number");
            lst.Insert(0, "By Email Address");
            lst.Insert(0, "By Property State");
            lst.Insert(0, "By Zip Code");
            lst.Insert(0, "New Web Leads");
            lst.Insert(0, "Leads Assigned To Me");
            lst.Insert(0, "All Leads");
            cboLeadType.DataSource = lst;
        }

        /// <summary>
        /// Removes .log and .xml files under LoggingFolder, including subfolders, whose creation
        /// time is more than seven days ago. Each delete has its own try, so one locked file is
        /// only logged and the loop goes on. The folder listing sits outside the try, so a missing
        /// LoggingFolder throws out of the method.
        /// </summary>
        private void DeleteOldLogFiles()
        {
            // Age is measured from CreationTimeUtc, not last write. A log created eight days ago
            // and still being written to is therefore deleted, or logged if it is locked.
            foreach (var file in new DirectoryInfo(QRGlobals.LoggingFolder).GetFiles("*.log", SearchOption.AllDirectories).Where(x => (DateTime.UtcNow - x.CreationTimeUtc) > TimeSpan.FromDays(7)))
            {
                try
                {
                    file.Delete();
                }
                catch (Exception ex)
                {
                    // perhaps the file has remained in use
                    // we leave it alone
                    Logging.writeLog("Error deleting File - " + file.FullName + System.Environment.NewLine + ex.Message, "belmero");
                }
            }

            // Second pass with the same seven-day rule for XML files in the logging tree.
            foreach (var file in new DirectoryInfo(QRGlobals.LoggingFolder).GetFiles("*.xml", SearchOption.AllDirectories).Where(x => (DateTime.UtcNow - x.CreationTimeUtc) > TimeSpan.FromDays(7)))
            {
                try
                {

                    file.Delete();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error deleting File - " + file.FullName + System.Environment.NewLine + ex.Message, "belmero");
                }
            }
        }
        /// <summary>
        /// Same pattern for XML files under XMLFileFolder, with a fourteen-day limit on creation
        /// time.
        /// </summary>
        private void DeleteOldXMLFiles()
        {
            foreach (var file in new DirectoryInfo(QRGlobals.XMLFileFolder).GetFiles("*.xml", SearchOption.AllDirectories).Where(x => (DateTime.UtcNow - x.CreationTimeUtc) > TimeSpan.FromDays(14)))
            {
                try
                {
                    file.Delete();
                }
                catch (Exception ex)
                {
                    // perhaps the file has remained in use
                    // we leave it alone
                    Logging.writeLog("Error deleting File - " + file.FullName + System.Environment.NewLine + ex.Message, "belmero");
                }
            }
        }
        /// <summary>
        /// Same pattern for .json files under JSONFileFolder, with a fourteen-day limit.
        /// </summary>
        private void DeleteOldJsonFiles()
        {
            foreach (var file in new DirectoryInfo(QRGlobals.JSONFileFolder).GetFiles("*.json", SearchOption.AllDirectories).Where(x => (DateTime.UtcNow - x.CreationTimeUtc) > TimeSpan.FromDays(14)))
            {
                try
                {
                    file.Delete();
                }
                catch (Exception ex)
                {
                    // perhaps the file has remained in use
                    // we leave it alone
                    Logging.writeLog("Error deleting File - " + file.FullName + System.Environment.NewLine + ex.Message, "belmero");
                }
            }
        }

        /// <summary>
        /// Deletes every subdirectory of SeleniumTempFolder recursively, whatever its age. Files
        /// sitting directly in SeleniumTempFolder are left untouched.
        /// </summary>
        private void DeleteOldSeleniumFiles()
        {
            foreach (var di in new DirectoryInfo(QRGlobals.SeleniumTempFolder).GetDirectories())
            {
                try
                {
                    // Delete(true) removes the directory and all of its contents. A failure
                    // partway through can leave some of the contents already removed.
                    di.Delete(true);
                }
                catch (Exception ex)
                {
                    // perhaps the directory has remained in use
                    // we leave it alone
                    Logging.writeLog("Error deleting directory - " + di.FullName + System.Environment.NewLine + ex.Message, "belmero");
                }
            }
        }
        /// <summary>
        /// Deletes history XML files, searched recursively under HistoryFolder, that were created
        /// more than seven days ago.
        /// </summary>
        private void DeleteOldHistoryFiles()
        {
            foreach (var file in new DirectoryInfo(QRGlobals.HistoryFolder).GetFiles("*.xml", SearchOption.AllDirectories).Where(x => (DateTime.UtcNow - x.CreationTimeUtc) > TimeSpan.FromDays(7)))
            {
                try
                {
                    file.Delete();
                }
                catch (Exception ex)
                {
                    // perhaps the file has remained in use
                    // we leave it alone
                    Logging.writeLog("Error deleting File - " + file.FullName + System.Environment.NewLine + ex.Message, "belmero");
                }
            }
        }
        /// <summary>
        /// Deletes whole first-level folders under HistoryFolder. Unlike the file passes, the age
        /// test uses LastWriteTimeUtc, older than seven days.
        /// </summary>
        private void DeleteOldHistoryFolders()
        {
            foreach (var file in new DirectoryInfo(QRGlobals.HistoryFolder).GetDirectories().Where(x => (DateTime.UtcNow - x.LastWriteTimeUtc) > TimeSpan.FromDays(7)))
            {
                try
                {
                    // If the folder's modified date is past the preferred expiry date, delete it
                    file.Delete(true);
                }
                catch (Exception ex)
                {
                    // perhaps the folder has remained in use
                    // we leave it alone
                    Logging.writeLog("Error deleting Folder - " + file.FullName + System.Environment.NewLine + ex.Message, "belmero");
                }
            }
        }

        /// <summary>
        /// Loads the agency record and its related lists from the web service into QRGlobals,
        /// showing progress on a loading form. Display controls whether that form is visible and
        /// whether errors pop up message boxes. A missing agency, a blocked PC or an agency status
        /// of "off" closes this form and returns early. Every later fetch has its own try, so one
        /// failed list does not stop the others from loading.
        /// </summary>
        private void GetAgencyInfoWithWebservices(string qrId, bool Display = true)
        {
            Logging.writeLog("Starting GetAgencyWithWebServices", "BelmeRo");
            // The existing frmLoading is reused when present. A new FormLoading is created only
            // outside the load event, and the finally block below closes only that case.
            FormLoading frmLoad = frmLoading;
            if (!InLoadEvent && frmLoad == null)
                frmLoad = new FormLoading();
            frmLoad.Visible = Display;
            

            try
            {
                Logging.writeLog("Starting GetAgencyByQRId QRId=" + qrId, "belmero");
                // Later steps read QRId and DatabaseName from this shared agency object, so it has
                // to be set before any of them run.
                QRGlobals.agency = CyviRix.EllaNia.QRFrontDoorClient.GetAgencyByQRId(qrId);
                if (QRGlobals.agency == null)
                {
                    System.Windows.Forms.MessageBox.Show(this, "Unable to retrieve Agency Information from BelmeRo server." + System.Environment.NewLine + "Check your Internet connection. If you have Internet and still see this message call Support at " + QRGlobals.SupportNumber + " for assistance.", "Possible Internet Connectivity Issue?");
                    Close();
                    return;
                }
                frmLoad.lblInfo.Text = "I am " + QRGlobals.agency.AgencyName + "!";
                frmLoad.Refresh();
                Logging.writeLog("Agency = " + QRGlobals.agency.AgencyName, "belmero");
                // The block check is keyed on the agency's QRId and this machine's PCName.
                if (CyviRix.EllaNia.QRFrontDoorClient.IsPCBlocked(QRGlobals.agency.QRId, QRGlobals.PCName))
                {
                    System.Windows.Forms.MessageBox.Show(this, "PC " + QRGlobals.PCName + " is restricted from using BelmeRo." + System.Environment.NewLine + "Please contact BelmeRo Administration at " + QRGlobals.BillingNumber + " for more information.", "Unauthorized Access");
                    Close();
                    return;

                }

                // The status comparison is an exact, case-sensitive match against "off".
                if (QRGlobals.agency != null && QRGlobals.agency.Status == "off")
                {
                    if (QRGlobals.agency == null)
                        Logging.writeLog("Agency return NULL", "BelmeRo");
                    else if (QRGlobals.agency.Status == "off")
                        Logging.writeLog("Agency status = Off", "BelmeRo");
                    System.Windows.Forms.MessageBox.Show(this, "Please contact BelmeRo Support." + System.Environment.NewLine + QRGlobals.SupportNumber, "Agency Status = Off");
                    Close();
                    return;
                }
            }
            catch (Exception exGAWD)
            {
                // After a failure here, execution continues to the later fetches, which read
                // QRGlobals.agency as it stands.
                Logging.writeLog("ERROR in GetAgencyByQRId: " + exGAWD.Message, "belmero");
                if (Display)
                    System.Windows.Forms.MessageBox.Show(this, exGAWD.Message, "GetAgencyInfoWithWebservices  GetAgencyByQRId Error");
            }
            try
            {
                // The user list is fetched by QRId. It later supplies the email addresses that
                // UserHasAccess compares against.
                QRGlobals.AllUsers = CyviRix.EllaNia.QRFrontDoorClient.GetAgencyUsersEmails(QRGlobals.agency.QRId);
                frmLoad.lblInfo.Text = "Retrieved Users List";
                frmLoad.Refresh();


            }
            catch (Exception exGU)
            {
                Logging.writeLog("ERROR in QRFrontDoorClient.GetUsers: " + exGU.Message + System.Environment.NewLine + exGU.StackTrace, "belmero");
                if (Display)
                    System.Windows.Forms.MessageBox.Show(this, exGU.ToString(), "GetAgencyInfoWithWebservices  GetUsers Error");
            }
            try
            {
                // Status and action lists are keyed by the agency's DatabaseName rather than its
                // QRId.
                QRGlobals.StatusList = CyviRix.EllaNia.QRFrontDoorClient.GetStatusList(QRGlobals.agency.DatabaseName);
                frmLoad.lblInfo.Text = "Retrieved Status List";
                frmLoad.Refresh();
            }
            catch (Exception exGSL)
            {
                Logging.writeLog("ERROR in QRFrontDoorClient.GetStatusList: " + exGSL.Message + System.Environment.NewLine + exGSL.StackTrace, "belmero");
                if (Display)
                    System.Windows.Forms.MessageBox.Show(this, exGSL.ToString(), "GetAgencyInfoWithWebservices  GetStatusList Error");
            }
            try
            {
                QRGlobals.ActionList = CyviRix.EllaNia.QRFrontDoorClient.GetActionList(QRGlobals.agency.DatabaseName);
                frmLoad.lblInfo.Text = "Retrieved Action List";
                frmLoad.Refresh();
            }
            catch (Exception exGAL)
            {
                Logging.writeLog("ERROR in QRFrontDoorClient.GetActionList: " + exGAL.Message + System.Environment.NewLine + exGAL.StackTrace, "belmero");
                if (Display)
                    System.Windows.Forms.MessageBox.Show(this, exGAL.ToString(), "GetAgencyInfoWithWebservices  GetActionList Error");
            }
            // The label is set before the call as well, so a slow quick-link fetch still shows
            // what it is waiting on.
            frmLoad.lblInfo.Text = "Retrieving Quick Link List";
            frmLoad.Refresh();
            try
            {
                // QuickLinkList is the source BuildQuickLinks iterates, so this fetch must finish
                // before the menus are built.
                QRGlobals.QuickLinkList = CyviRix.EllaNia.QRFrontDoorClient.GetQuickLinksDisplayInfo(QRGlobals.agency.QRId);
                frmLoad.lblInfo.Text = "Retrieved Quick Link List";
                frmLoad.Refresh();
            }
            catch (Exception exGQL)
            {
                Logging.writeLog("ERROR in QRFrontDoorClient.GetQuickLinks: " + exGQL.Message + System.Environment.NewLine + exGQL.StackTrace, "belmero");
                if (Display)
                    System.Windows.Forms.MessageBox.Show(this, exGQL.ToString(), "GetAgencyInfoWithWebservices  GetQuickLinks Error");
            }
            
            // The outer try exists only so the finally closes the loading form even if the
            // calculator fetch or its error handling throws.
            try
            {
                try
                {
                    QRGlobals.CalcAmounts = CyviRix.EllaNia.QRFrontDoorClient.GetCurrentCalculatorAmounts(QRGlobals.agency.QRId);
                    frmLoad.lblInfo.Text = "Retrieved Calculator Amounts List";
                    frmLoad.Refresh();
                }
                catch (Exception exGQL)
                {
                    Logging.writeLog("ERROR in QRFrontDoorClient.GetCalculatorAmounts: " + exGQL.Message + System.Environment.NewLine + exGQL.StackTrace, "belmero");
                    if (Display)
                        System.Windows.Forms.MessageBox.Show(this, exGQL.ToString(), "GetAgencyInfoWithWebservices  GetCalculatorAmounts Error");
                }
            }
            finally
            {
                // During the load event the shared loading form is left open for the load event's
                // own code to keep using.
                if (InLoadEvent == false)
                {
                    if (frmLoad != null) {
                        frmLoad.Close();
                        frmLoad = null;
                    }
                }
            }
            // Integration vendor agencies lose the property lookup buttons, the web form and quick
            // link menus, and the underwriting, predictor and quote-running tabs. Each tab is
            // removed only while it is still in its TabControl, so running this a second time
            // leaves nothing further to remove.
            if (QRGlobals.agency != null && QRGlobals.agency.IsIntegrationVendor)
            {
                btnDistanceToCoast.Enabled = false;
                btnGetPropertyDetails.Enabled = false;
                btnCheckWindpool.Enabled = false;
                btnViewHome.Enabled = false;
                btnViewHomePool.Enabled = false;
                btnViewHomeRoof.Enabled = false;
                btnFemaFloodMap.Enabled = false;
                mnuWebForms.Enabled = false;
                mnuQuickLinks.Enabled = false;
                if (tabControlMain.TabPages.Contains(tabPageUnderwriting))
                    tabControlMain.TabPages.Remove(tabPageUnderwriting);
                if (tabControlMain.TabPages.Contains(tabPagePredictor))
                    tabControlMain.TabPages.Remove(tabPagePredictor);
                if (tabControlMain.TabPages.Contains(tabPageRunQuotes))
                    tabControlMain.TabPages.Remove(tabPageRunQuotes);
                if (tabControlFlood.TabPages.Contains(tabPageRunQuotesFlood))
                    tabControlFlood.TabPages.Remove(tabPageRunQuotesFlood);
                if (tabControlAuto.TabPages.Contains(tabPageRunQuotesAuto))
                    tabControlAuto.TabPages.Remove(tabPageRunQuotesAuto);
            }
        }

        /// <summary>
        /// Rebuilds all Quick Links submenus from QRGlobals.QuickLinkList and the county appraiser
        /// list. Every submenu is cleared first so repeated calls do not duplicate items. Only the
        /// county submenus that match the agency's PrimaryQuotingState are made visible.
        /// </summary>
        private void BuildQuickLinks()
        {
            mnuQuickLinksHomeAtoM.DropDownItems.Clear();
            mnuQuickLinksHomeNtoZ.DropDownItems.Clear();
            mnuQuickLinksAutoAtoM.DropDownItems.Clear();
            mnuQuickLinksAutoNtoZ.DropDownItems.Clear();

            mnuQuickLinksCountyAtoE.DropDownItems.Clear();
            mnuQuickLinksCountyFtoJ.DropDownItems.Clear();
            mnuQuickLinksCountyKtoO.DropDownItems.Clear();
            mnuQuickLinksCountyPtoZ.DropDownItems.Clear();

            mnuQuickLinksCountyAtoB.DropDownItems.Clear();
            mnuQuickLinksCountyC.DropDownItems.Clear();
            mnuQuickLinksCountyDtoF.DropDownItems.Clear();
            mnuQuickLinksCountyGtoH.DropDownItems.Clear();
            mnuQuickLinksCountyItoK.DropDownItems.Clear();
            mnuQuickLinksCountyLtoM.DropDownItems.Clear();
            mnuQuickLinksCountyNtoR.DropDownItems.Clear();
            mnuQuickLinksCountyStoT.DropDownItems.Clear();
            mnuQuickLinksCountyUtoZ.DropDownItems.Clear();


            mnuQuickLinksSpecialtyAtoM.DropDownItems.Clear();
            mnuQuickLinksSpecialtyNtoZ.DropDownItems.Clear();
            mnuQuickLinksOtherAtoM.DropDownItems.Clear();
            mnuQuickLinksOtherNtoZ.DropDownItems.Clear();

            mnuQuickLinksFlood.DropDownItems.Clear();
            mnuQuickLinksInspectors.DropDownItems.Clear();
            mnuQuickLinksMGA.DropDownItems.Clear();
            mnuQuickLinksTakeouts.DropDownItems.Clear();


            // PrimaryQuotingState picks both which county submenus are shown and which
            // state-specific links are kept.
            string State = QRGlobals.agency.PrimaryQuotingState;
            // All county submenus start hidden. A state other than FL, SC or TX therefore shows
            // none of them.
            mnuQuickLinksCountyAtoE.Visible = false;
            mnuQuickLinksCountyFtoJ.Visible = false;
            mnuQuickLinksCountyKtoO.Visible = false;
            mnuQuickLinksCountyPtoZ.Visible = false;

            mnuQuickLinksCountyAtoB.Visible = false;
            mnuQuickLinksCountyC.Visible = false;
            mnuQuickLinksCountyDtoF.Visible = false;
            mnuQuickLinksCountyGtoH.Visible = false;
            mnuQuickLinksCountyItoK.Visible = false;
            mnuQuickLinksCountyLtoM.Visible = false;
            mnuQuickLinksCountyNtoR.Visible = false;
            mnuQuickLinksCountyStoT.Visible = false;
            mnuQuickLinksCountyUtoZ.Visible = false;

            // FL and SC split counties into four letter ranges, while TX uses nine finer ranges.
            // SetCountyMenuItem fills whichever set is visible here.
            if (State == "FL" || State == "SC")
            {
                mnuQuickLinksCountyAtoE.Visible = true;
                mnuQuickLinksCountyFtoJ.Visible = true;
                mnuQuickLinksCountyKtoO.Visible = true;
                mnuQuickLinksCountyPtoZ.Visible = true;
            }
            else if (State == "TX")
            {
                mnuQuickLinksCountyAtoB.Visible = true;
                mnuQuickLinksCountyC.Visible = true;
                mnuQuickLinksCountyDtoF.Visible = true;
                mnuQuickLinksCountyGtoH.Visible = true;
                mnuQuickLinksCountyItoK.Visible = true;
                mnuQuickLinksCountyLtoM.Visible = true;
                mnuQuickLinksCountyNtoR.Visible = true;
                mnuQuickLinksCountyStoT.Visible = true;
                mnuQuickLinksCountyUtoZ.Visible = true;
            }

            // A link is added only when the user is allowed and its State is empty or contains the
            // agency state as a substring. For example, a State of "FL,SC" matches an agency in
            // "SC".
            foreach (var qLink in QRGlobals.QuickLinkList)
            {
                if (UserHasAccess(qLink.QuickLinkUsers))
                {
                    if (string.IsNullOrEmpty(qLink.State) || qLink.State.Contains(State))
                    {
                        AddQuickLinktMenuItem(qLink);
                    }
                }
            }
            // County appraiser items come from a separate master list, loaded inside
            // SetCountyMenuItem, not from QuickLinkList.
            SetCountyMenuItem(State);
        }

        /// <summary>
        /// Creates one menu item for a link and files it under the submenu named by MenuType. The
        /// four alphabetised types are split into A-M and N-Z halves by the first character of the
        /// shown text. A MenuType outside the switch creates an item that is never added anywhere.
        /// </summary>
        private void AddQuickLinktMenuItem(CyviRix.EllaNia.QuickLink qLink)
        {
            System.Windows.Forms.ToolStripMenuItem qlMenu = new System.Windows.Forms.ToolStripMenuItem();
            // SiteNameCustom wins over SiteName whenever it holds any non-whitespace text.
            if (string.IsNullOrWhiteSpace(qLink.SiteNameCustom))
                qlMenu.Text = qLink.SiteName;
            else
                qlMenu.Text = qLink.SiteNameCustom;
            // The URL value "OpenCarrierSite" marks a link that goes to the carrier handler
            // instead of the generic opener.
            if (qLink.URL == "OpenCarrierSite")
                qlMenu.Click += OpenQRCarrierSite;
            else
                qlMenu.Click += OpenQuickLink;
            // The click handlers read this Tag back as an int Id and fetch the link from the
            // server by it.
            qlMenu.Tag = qLink.Id;

            // Only the first character is tested, and digits count as A-M. "Zillow" goes to N-Z
            // and "3D Maps" to A-M, while a leading symbol such as "_" matches nothing and falls
            // to N-Z.
            var matches = System.Text.RegularExpressions.Regex.Matches(qlMenu.Text.Substring(0, 1), "[0-9a-mA-M]");
            switch (qLink.MenuType)
            {
                case "Home":
                    if (matches.Count > 0)
                        mnuQuickLinksHomeAtoM.DropDownItems.Add(qlMenu);
                    else
                        mnuQuickLinksHomeNtoZ.DropDownItems.Add(qlMenu);
                    break;
                case "Auto":
                    if (matches.Count > 0)
                        mnuQuickLinksAutoAtoM.DropDownItems.Add(qlMenu);
                    else
                        mnuQuickLinksAutoNtoZ.DropDownItems.Add(qlMenu);
                    break;
                case "Specialty":
                    if (matches.Count > 0)
                        mnuQuickLinksSpecialtyAtoM.DropDownItems.Add(qlMenu);
                    else
                        mnuQuickLinksSpecialtyNtoZ.DropDownItems.Add(qlMenu);
                    break;
                case "Other":
                    if (matches.Count > 0)
                        mnuQuickLinksOtherAtoM.DropDownItems.Add(qlMenu);
                    else
                        mnuQuickLinksOtherNtoZ.DropDownItems.Add(qlMenu);
                    break;
                case "Flood":
                    mnuQuickLinksFlood.DropDownItems.Add(qlMenu);
                    break;
                case "Inspectors":
                    mnuQuickLinksInspectors.DropDownItems.Add(qlMenu);
                    break;
                case "MGAs":
                    mnuQuickLinksMGA.DropDownItems.Add(qlMenu);
                    break;
                case "Takeouts":
                    mnuQuickLinksTakeouts.DropDownItems.Add(qlMenu);
                    break;
            }
        }

        /// <summary>
        /// Downloads the master quick-link list into QRGlobals.QuickLinkListMaster and adds that
        /// state's county appraiser entries to the county submenus. An entry is used only when its
        /// SiteName contains "Appraiser" (case-sensitive) and its State equals the agency state
        /// exactly. Its submenu is chosen by the SiteName's first character.
        /// </summary>
        private void SetCountyMenuItem(string State)
        {
            // The master list is fetched on every call and replaces the global. OpenQuickLink
            // later searches this same list when a county item is clicked.
            QRGlobals.QuickLinkListMaster = CyviRix.EllaNia.QRFrontDoorClient.GetMasterQuickLinks();
            foreach (var qLink in QRGlobals.QuickLinkListMaster)
            {
                if (string.IsNullOrWhiteSpace(qLink.SiteNameCustom))
                {
                    // Blank custom names are filled from SiteName on the shared master objects
                    // themselves.
                    qLink.SiteNameCustom = qLink.SiteName;
                }

                if (! string.IsNullOrEmpty(qLink.SiteName ) && qLink.SiteName.Contains("Appraiser"))
                {
                    // County items carry no Tag. OpenQuickLink recognises them by their text
                    // instead and finds them in QuickLinkListMaster.
                    System.Windows.Forms.ToolStripMenuItem qlMenu = new System.Windows.Forms.ToolStripMenuItem();
                    qlMenu.Text = qLink.SiteName;
                    qlMenu.Click += OpenQuickLink;

             
                        if (State == "TX" && qLink.State == State)
                    {
                        // The TX tests run one after another, but a single character can match
                        // only one of the disjoint ranges. Each item is therefore added at most
                        // once, and digits land in A-B. For example, "Harris County Appraiser"
                        // matches [g-hG-H].
                        var matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[0-9a-bA-B]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyAtoB.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[cC]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyC.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[d-fD-F]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyDtoF.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[g-hG-H]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyGtoH.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[i-kI-K]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyItoK.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[l-mL-M]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyLtoM.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[n-rN-R]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyNtoR.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[s-tS-T]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyStoT.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[u-zU-Z]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyUtoZ.DropDownItems.Add(qlMenu);
                    }
                    else if ( (State == "FL" || State == "SC") && qLink.State == State)
                    {
                        // The rename is written into the master list entry as well as the menu
                        // text. OpenQuickLink can then still match the item by SiteName, and the
                        // new leading "M" files it under K-O instead of A-E.
                        if (qLink.SiteName == "Dade County Appraiser")
                        {
                            qLink.SiteName = "Miami-Dade County Appraiser";
                            qlMenu.Text = qLink.SiteName;
                        }
                        // FL/SC buckets: a leading digit or A-E, F-J, K-O, and P-Z.
                        var matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[0-9a-eA-E]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyAtoE.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[f-jF-J]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyFtoJ.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[k-oK-O]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyKtoO.DropDownItems.Add(qlMenu);

                        matches = System.Text.RegularExpressions.Regex.Matches(qLink.SiteName.Substring(0, 1), "[p-zP-Z]");
                        if (matches.Count > 0)
                            mnuQuickLinksCountyPtoZ.DropDownItems.Add(qlMenu);
                    }
                }
            }
        }

        /// <summary>
        /// Click handler for general quick links and county appraiser items. The item's text
        /// (ToolStripItem.ToString returns Text) decides the route. Text containing "county
        /// appraiser", in any case, is looked up in QuickLinkListMaster by exact SiteName and the
        /// agency's state. Anything else is fetched from the server by the Id stored in Tag.
        /// </summary>
        private void OpenQuickLink(object sender, EventArgs e)
        {
            CyviRix.EllaNia.QuickLink qLink;
            if (!string.IsNullOrWhiteSpace(sender.ToString()) && sender.ToString().ToLower().Contains("county appraiser"))
            {
                // FirstOrDefault yields null when no master entry has exactly this text and state.
                // That null is then passed to OpenQuickLinkSite.Start.
                qLink  = QRGlobals.QuickLinkListMaster.FirstOrDefault(x => x.SiteName == sender.ToString() && x.State == QRGlobals.agency.PrimaryQuotingState);
            }
            else
            {
                qLink = CyviRix.EllaNia.QRFrontDoorClient.GetQuickLinkById(QRGlobals.agency.QRId, Convert.ToInt32(((System.Windows.Forms.ToolStripMenuItem)sender).Tag));
            }
            try
            {
                // Only the opening is guarded. Errors from the lookup above are outside this try
                // and are not caught here.
                OpenQuickLinkSite.Start(qLink);
            }
            catch (Exception ex)
            {
                Logging.writeLog(ex.Message, "belmero");
            }
        }

        /// <summary>
        /// Click handler for links marked "OpenCarrierSite". It fetches the link again by the Id in
        /// Tag and passes its SiteName and the link to OpenCarrierSite.Start, logging any failure.
        /// </summary>
        private void OpenQRCarrierSite(object sender, EventArgs e)
        {
            var qLink = CyviRix.EllaNia.QRFrontDoorClient.GetQuickLinkById(QRGlobals.agency.QRId, Convert.ToInt32(((System.Windows.Forms.ToolStripMenuItem)sender).Tag));
            try
            {
                OpenCarrierSite.Start(qLink.SiteName, qLink);
            }
            catch (Exception ex)
            {
                Logging.writeLog(ex.Message, "belmero");
            }
        }
        /// <summary>
        /// Copies the top-level files of the program's BelmeRo\&lt;QRFolder&gt; into
        /// BelmeRoFolder\&lt;QRFolder&gt;, skipping any file already present at the target.
        /// Subfolders are not copied. Any exception silently ends the copy, so files after the
        /// failing one are left uncopied.
        /// </summary>
        private void CopyFiles(string QRFolder)
        {
            try
            {
                string sourceDirectory = System.IO.Path.Combine(QRGlobals.QRDocsFolderProgramDirectory, "BelmeRo\\" + QRFolder);
                string targetDirectory = System.IO.Path.Combine(QRGlobals.BelmeRoFolder, QRFolder);
                var sourceDir = new System.IO.DirectoryInfo(sourceDirectory);
                foreach (System.IO.FileInfo fi in sourceDir.GetFiles())
                {
                    string targetFile = System.IO.Path.Combine(targetDirectory.ToString(), fi.Name);
                    // The existence check means user-edited copies are never replaced, even though
                    // CopyTo is given overwrite true.
                    if (System.IO.File.Exists(targetFile) == false)
                        fi.CopyTo(targetFile, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recursively copies a program folder tree into the user's folder, adding only files that
        /// are missing so existing user files are kept. A folder named in FolderUpdateNoCopy is
        /// skipped unless it does not exist yet, in which case it is seeded in full. Files excluded
        /// by FileNoCopy are never copied. Errors are logged locally and to the server error log.
        /// </summary>
        private void CopyUpdates(System.IO.DirectoryInfo source, System.IO.DirectoryInfo target, System.Windows.Forms.Label lblInfo)
        {
            try
            {
                string xmlFile;
                // The exclusion test uses the target folder's name at every recursion level. A
                // nested folder named "Logs" is therefore skipped as well once it exists.
                if (!FolderUpdateNoCopy(target.Name) || target.Exists == false)
                {
                    Directory.CreateDirectory(target.FullName);

                    foreach (var fi in source.GetFiles())
                    {
                        if (fi.Name != null && (!FileNoCopy(fi.Name)))
                        {
                            if (File.Exists(Path.Combine(target.ToString(), fi.Name)) == false)
                            {
                                lblInfo.Text = "Copying File " + fi.Name;
                                // DoEvents lets the label repaint during a long copy on the UI
                                // thread.
                                System.Windows.Forms.Application.DoEvents();
                                fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
                            }
                        }
                    }
                    foreach (var diSourceSubDir in source.GetDirectories())
                    {
                        // CreateSubdirectory returns the existing folder when it is already there,
                        // so recursing into partly populated trees is fine.
                        var nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                        lblInfo.Text = "Copying Directory " + diSourceSubDir.Name;
                        System.Windows.Forms.Application.DoEvents();
                        CopyUpdates(diSourceSubDir, nextTargetSubDir, lblInfo);
                    }
                }
                // This write runs at every recursion level and also when the folder's contents
                // were skipped. After a successful walk, Version.xml records QRVersionLocal, which
                // GetQRDocsVersion reads back.
                xmlFile = Path.Combine(QRGlobals.QRDocsFolder, "Version.xml");
                XMLClass.SetNodeValue(xmlFile, "Versions/BelmeRo", QRGlobals.QRVersionLocal);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Copying Updates", "BelmeRo");
                Logging.writeLog(ex.Message??"", "BelmeRo");
                Logging.writeLog(ex.StackTrace??"", "BelmeRo");
                CyviRix.EllaNia.QRFrontDoorClient.WriteToErrorLog("BelmeRo Startup", "CopyUpdates", ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the version stored under Versions/BelmeRo in QRDocsFolder\Version.xml, the value
        /// CopyUpdates and CopyAll write.
        /// </summary>
        private string GetQRDocsVersion()
        {
            string xmlFile = Path.Combine(QRGlobals.QRDocsFolder, "Version.xml");
            return XMLClass.GetNodeValue(xmlFile, "Versions/BelmeRo");
        }

        /// <summary>
        /// Full recursive copy of a tree, skipping folders named in FolderNoCopy and any file whose
        /// name contains ".log". It has no try, so an error stops the walk and reaches the caller.
        /// </summary>
        private void CopyAll(System.IO.DirectoryInfo source, System.IO.DirectoryInfo target, System.Windows.Forms.Label lblInfo)
        {
            string xmlFile;
            if (!FolderNoCopy(target.Name))
            {
                Directory.CreateDirectory(target.FullName);
                CF.WaitUsingTicks(2);
                foreach (var fi in source.GetFiles())
                {
                    if (fi.Name != null && !fi.Name.ToLower().Contains(".log"))
                    {
                        lblInfo.Text = "Copying " + fi.Name;
                        System.Windows.Forms.Application.DoEvents();
                        // Overwrite is false, so a file that already exists at the target throws
                        // IOException here. That makes this path meant for an empty or new target.
                        fi.CopyTo(Path.Combine(target.ToString(), fi.Name), false);
                    }

                }
                foreach (var diSourceSubDir in source.GetDirectories())
                {
                    var nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                    lblInfo.Text = "Directory " + diSourceSubDir.Name;
                    System.Windows.Forms.Application.DoEvents();
                    CopyAll(diSourceSubDir, nextTargetSubDir, lblInfo);
                }
            }
            // The version node is written after every folder, including skipped ones, just as in
            // CopyUpdates.
            xmlFile = Path.Combine(QRGlobals.QRDocsFolder, "Version.xml");
            XMLClass.SetNodeValue(xmlFile, "Versions/BelmeRo", QRGlobals.QRVersionLocal);
        }

        /// <summary>
        /// Case-insensitive match of a folder name against the folders CopyAll never copies into.
        /// </summary>
        private bool FolderNoCopy(string FolderName)
        {
            List<string> notDirectories = new List<string>() { "e2ValueXML", "Exports", "History", "Logs", "Updates" };
            foreach (string nd in notDirectories)
            {
                if (FolderName.ToLower() == nd.ToLower())
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The wider exclusion list used by CopyUpdates, which holds agency-specific and generated
        /// data. The comparison ignores case, so "logs" matches "Logs".
        /// </summary>
        private bool FolderUpdateNoCopy(string FolderName)
        {
            List<string> notDirectories = new List<string>() { "Ads", "e2ValueXML", "ExcelMappings", "Exports", "Hawksoft", "History", "Leads360Imports", "LeadVendors", "Logs", "QQSolutions", "SafeSites", "SaveLogs", "SiteOptions", "Updates", "SeleniumTempFiles" };
            foreach (string nd in notDirectories)
            {
                if (FolderName.ToLower() == nd.ToLower())
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Decides which files an update must never replace. That covers any name containing
        /// ".log", even mid-name as in "a.logx", plus the listed settings, template and logo files,
        /// compared case-insensitively.
        /// </summary>
        private bool FileNoCopy(string fileName)
        {
            if (fileName.ToLower().Contains(".log"))
                return true;
            switch (fileName.ToLower())
            {
                case "clientsettings.xml":
                case "defaults.xml":
                case "defaultsauto.xml":
                case "handsfreeoptions.xml":
                case "loginsettings.xml":
                case "options.xml":
                case "companylogo.jpg":
                case "quotedoc.docx":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only clears the Home A-M quick-link submenu. BuildQuickLinks does the full clearing and
        /// rebuild.
        /// </summary>
        private void CreateQuickLinksMenu()
        {
            mnuQuickLinksHomeAtoM.DropDownItems.Clear();
        }
        private bool UserHasAccess(string AccessList)
        {
            if (string.IsNullOrEmpty(AccessList))
                return true;
            bool hasAccess = false;
            // Entries are not trimmed, so a space around a '*' makes that entry fail to match.
            string[] Users = AccessList.Split('*');
            foreach (string user in Users)
                if (user.ToLower() == QRGlobals.User.EmailAddress.ToLower())
                    return true;
            return hasAccess;
        }
    }
}
