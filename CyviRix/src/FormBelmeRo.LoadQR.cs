/*
 * Runs the main form's startup in a fixed order while a loading window reports each step. The
 * steps are local cleanup and document copying, creation of the log and settings files,
 * identifying the agency from the stored ID through web-service calls, update and version-lockout
 * checks, status checks and user login. After that it fills lists, menus, file watchers and
 * background cleanup tasks. Nearly all state is shared through the static QRGlobals, the options,
 * defaults, login and remote-quote XML files, and the form fields frmLoading, InLoadEvent and
 * unloadMe. GetAgencyInfoWithWebservices must fill QRGlobals.agency before its status, version,
 * services and site database are read, and login must set QRGlobals.User before the lead filters,
 * tickets and reminders use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using PrinoNo.Ticketing;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using System.Management;
using System.Drawing;
using System.Data;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Timers;
using System.Web;
using System.Xml.Linq;
using Microsoft.Win32;
using CyviRix.Automation;
using Newtonsoft.Json;
using CyviRix;
using CyviRix.EllaNia;
using System.ComponentModel;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// The whole main-form startup runs in one pass on the UI thread. Any exception in the
        /// first, guarded part ends startup with a message and Close(). The later, unguarded part
        /// reads QRGlobals.agency and QRGlobals.User as the guarded part left them. Conditions that
        /// make the program unusable, such as an unknown ID, a locked-out version, a failed login
        /// or an "Off" status, call Close(), most of them followed by return.
        /// </summary>
        private void LoadQR()
        {
            // InLoadEvent is set before any control is touched and is cleared only on the last
            // lines of this method, so every return in between leaves it true.
            InLoadEvent = true;

            try
            {
                #region Show Loading Form

                // The loading window is created first because nearly every later step writes its
                // progress into lblInfo and calls Refresh. Refresh repaints at once without
                // pumping messages, so the text updates even though startup blocks the UI thread.
                frmLoading = new FormLoading();
                frmLoading.lblInfo.Text = "Setting My Initial Settings";
                frmLoading.Refresh();
                frmLoading.Show();
                // The window is placed one window-height below the top of the main form and 50
                // pixels in from its left edge.
                frmLoading.Top = this.Top + frmLoading.Height;
                frmLoading.Left = this.Left + 50;
                frmLoading.Visible = true;
                frmLoading.BringToFront();

                #endregion

                // QRVersionLocal is later compared as plain text, with exact equality, against the
                // version in Version.xml and against the agency's BelmeRoVersion, so the two
                // formats must match exactly to count as "same version".
                QRGlobals.QRVersionLocal = Application.ProductVersion;

                this.Text = "BelmeRo - Fast, Intelligent Rating  Technology          ver. " + QRGlobals.QRVersionLocal + @"           For Support Call " + QRGlobals.SupportNumber;

                #region Reset LeadChanged

                // LeadChanged is cleared here and again after several later steps, because startup
                // sets many controls. Only its final false value at the end of loading survives.
                QRGlobals.LeadChanged = false;
                QRGlobals.CancelQuoting = false;
                btnPrintDetails.Enabled = true;

                #endregion

                #region Load My Color Settings

                frmLoading.lblInfo.Text = "Setting My Colors";
                frmLoading.Refresh();

                // The default colours are applied first so the separators keep a colour when the
                // options file has no value or a malformed one.
                SetSeparatorBackColor(0, 128, 255);
                SetSeparatorForeColor(255, 255, 255);

                // The option is expected as three dash-separated numbers. For example "0-128-255"
                // splits into "0", "128" and "255" and gives a back colour of R=0, G=128, B=255.
                // Any other part count, such as an empty string splitting into one part, keeps the
                // defaults. A non-numeric part makes Convert.ToInt16 throw, which reaches the
                // outer catch and ends startup.
                string SeparatorBackgroundColor = XMLClass.GetNodeValue(QRGlobals.OptionsFile, "Options/SeparatorBackgroundColor");
                string[] SeparatorBackgroundColorParts = SeparatorBackgroundColor.Split('-');
                if (SeparatorBackgroundColorParts.Length == 3)
                {
                    SetSeparatorBackColor(Convert.ToInt16(SeparatorBackgroundColorParts[0]), Convert.ToInt16(SeparatorBackgroundColorParts[1]), Convert.ToInt16(SeparatorBackgroundColorParts[2]));
                }

                // The foreground colour follows the same three-part rule, with the same fallback
                // to the default set above.
                string SeparatorForegroundColor = XMLClass.GetNodeValue(QRGlobals.OptionsFile, "Options/SeparatorForegroundColor");
                string[] SeparatorForegroundColorParts = SeparatorForegroundColor.Split('-');
                if (SeparatorForegroundColorParts.Length == 3)
                {
                    SetSeparatorForeColor(Convert.ToInt16(SeparatorForegroundColorParts[0]), Convert.ToInt16(SeparatorForegroundColorParts[1]), Convert.ToInt16(SeparatorForegroundColorParts[2]));
                }

                // The defaults flag picks the required-field highlight, LightSkyBlue when set and
                // LightPink otherwise, and the menu item's check mark is synced to match.
                if (XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/mnuSettingsSetColorsUseAlternateRequiredFieldColor"))
                {
                    QRGlobals.RequiredBackGroundColor = Color.LightSkyBlue;
                    mnuSettingsSetColorsUseAlternateRequiredFieldColor.Checked = true;

                }
                else
                {
                    QRGlobals.RequiredBackGroundColor = Color.LightPink;
                    mnuSettingsSetColorsUseAlternateRequiredFieldColor.Checked = false;
                }



                #endregion

                #region Delete Old Log Files

                // The four purge lists are each handled in their own try, so a failure in one list
                // doesn't stop the next. Parallel.ForEach deletes a list's existing entries
                // concurrently. If any deletion throws, the loop stops and its AggregateException
                // is swallowed, so other entries of that same list can remain until a later start.
                frmLoading.lblInfo.Text = "Cleaning up Old Files...this may take up to 30 seconds";
                frmLoading.Refresh();

                try
                {
                    // Folders are removed with Delete(true), which deletes their contents
                    // recursively. The two file lists below use Delete() on single files.
                    Parallel.ForEach(
                            QRGlobals.PurgableFoldersInAppData
                                .Where(x => x.Exists),
                            x => x.Delete(true)
                    );
                }
                catch { }

                // Directories
                try
                {
                    // TEMP
                    Parallel.ForEach(
                        QRGlobals.PurgableFoldersInQRDirectory
                                    .Where(x => x.Exists),
                        x => x.Delete(true)
                    );
                }
                catch { }

                // TEMP FILES
                try
                {
                    Parallel.ForEach(
                            QRGlobals.PurgableFilesInQRDirectory
                                .Where(x => x.Exists),
                            x => x.Delete()
                    );
                }
                catch { }


                // Files
                try
                {
                    Parallel.ForEach(
                            QRGlobals.PurgableFilesInAppData
                                .Where(x => x.Exists),
                            x => x.Delete()
                    );
                }
                catch { }


                // The two SaveLogs folders, one under the program directory and one under
                // BelmeRoFolder, are removed on background tasks that nothing waits for, so
                // startup goes on at once. Errors inside the tasks are swallowed. The files are
                // deleted one by one before the folder is deleted recursively.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        var DirSaveLogs = new DirectoryInfo(Path.Combine(QRGlobals.BelmeRoFolderProgramDirectory, "SaveLogs"));
                        if (DirSaveLogs.Exists && DirSaveLogs.Attributes != FileAttributes.ReadOnly)
                        {
                            foreach (FileInfo file in DirSaveLogs.GetFiles())
                            {
                                file.Delete();
                            }
                            DirSaveLogs.Delete(true);
                        }
                    }
                    catch { }
                });

                // This task is identical to the one above but targets the SaveLogs folder under
                // BelmeRoFolder, so the two folders are cleared independently of each other.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        var DirSaveLogs = new DirectoryInfo(Path.Combine(QRGlobals.BelmeRoFolder, "SaveLogs"));
                        if (DirSaveLogs.Exists && DirSaveLogs.Attributes != FileAttributes.ReadOnly)
                        {
                            foreach (FileInfo file in DirSaveLogs.GetFiles())
                            {
                                file.Delete();
                            }
                            DirSaveLogs.Delete(true);
                        }
                    }
                    catch { }
                });

                #endregion

                frmLoading.lblInfo.Text = "Initial Folder Check";
                frmLoading.Refresh();

                #region Move Old Documents From Program Files 


                // Documents are moved from the program-directory copy to the per-profile docs
                // folder. If the profile folder doesn't exist yet, everything is copied and then
                // the local version is stamped into Version.xml there. The stamp is in the same
                // try as the copy, so a copy that throws records no version.
                DirectoryInfo dirProgram = new DirectoryInfo(QRGlobals.QRDocsFolderProgramDirectory);
                DirectoryInfo dirTarget = new DirectoryInfo(QRGlobals.QRDocsFolder);


                if (!Directory.Exists(QRGlobals.QRDocsFolder))
                {
                    frmLoading.lblInfo.Text = "Transferring files to new profile section";
                    frmLoading.Refresh();

                    try
                    {
                        // CopyAll receives the loading label so it can report its own progress
                        // while it copies.
                        CopyAll(dirProgram, dirTarget, frmLoading.lblInfo);

                        #region Record Correct Version Number To Version.xml 

                        string VersionFile = Path.Combine(QRGlobals.QRDocsFolder, "Version.xml");
                        XMLClass.SetNodeValue(VersionFile, "Versions/BelmeRo", QRGlobals.QRVersionLocal);

                        #endregion

                    }
                    catch { }

                }
                else
                {
                    // When the profile folder already exists, CopyUpdates runs only if the
                    // recorded docs version differs as text from QRVersionLocal. An equal version
                    // skips copying entirely.
                    if (GetQRDocsVersion() != QRGlobals.QRVersionLocal)
                        CopyUpdates(dirProgram, dirTarget, frmLoading.lblInfo);
                }

                #endregion

                // Application.DoEvents processes pending window messages, so each label change is
                // painted and queued input is handled before the next blocking step.
                frmLoading.lblInfo.Text = "Finished Copying";
                Application.DoEvents();
                frmLoading.lblInfo.Text = "Creating Folders";
                Application.DoEvents();
                // Folders and log files are created before the first Logging.writeLog call. The
                // options and defaults files are created before the remaining reads of them below.
                CreateFolders();
                frmLoading.lblInfo.Text = "Creating BelmeRo Log File";
                Application.DoEvents();
                CreateNewBelmeRoLogFile();
                CreateNewHandsFreeLogFile();
                CreateNewRemoteQuoteLogFile();
                Logging.writeLog("Local Version: " + QRGlobals.QRVersionLocal, "BelmeRo");

                Logging.writeLog("CreateOptionsXMLFile", "BelmeRo");
                CreateOptionsXMLFile();
                Logging.writeLog("CreateDefaultsXMLFile", "BelmeRo");
                CreateDefaultsXMLFile();

                // A missing login settings file is created with a Login root, so the QRId and Name
                // reads below have a document to read from.
                if (!File.Exists(QRGlobals.LoginSettingsFile))
                    XMLClass.CreateXML(QRGlobals.LoginSettingsFile, "Login");

                frmLoading.lblInfo.Text = "Getting PC Info";
                frmLoading.Refresh();

                #region Set Predictor Home Values if Kept In The Defaults File

                // Each predictor value is restored in its own try, so a non-numeric string, or a
                // number the control rejects, drops only that one field. An empty or missing value
                // leaves the control unchanged.
                try { var val = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults", "SuggesterYearBuilt"); if (!String.IsNullOrEmpty(val)) numPredictorYearBuilt.Value = Convert.ToDecimal(val); }
                catch { }
                try { var val = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults", "SuggesterCovA"); if (!String.IsNullOrEmpty(val)) numPredictorCoverage.Value = Convert.ToDecimal(val); }
                catch { }
                try { var val = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults", "SuggesterSqFt"); if (!String.IsNullOrEmpty(val)) numPredictorSqft.Value = Convert.ToDecimal(val); }
                catch { }
                try { var val = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults", "SuggesterZip"); if (!String.IsNullOrEmpty(val)) numPredictorZipCode.Value = Convert.ToDecimal(val); }
                catch { }

                #endregion

                frmLoading.lblInfo.Text = "Who am I?";
                frmLoading.Refresh();

                #region QRId

                Logging.writeLog("Getting QRID from local XML file", "BelmeRo");
                QRGlobals.agency = new Agency();
                // The stored ID is upper-cased, so a stored "qr123" is treated as "QR123" in every
                // comparison that follows.
                QRGlobals.agency.QRId = XMLClass.GetNodeValue(QRGlobals.LoginSettingsFile, "/Login/QRId").ToUpper();
                Logging.writeLog("BelmeRo Agency ID from Local XML File: " + QRGlobals.agency.QRId, "BelmeRo");

                // Every DayOfWeek value has a case, so the label text always changes here.
                switch (DateTime.Now.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        frmLoading.lblInfo.Text = "Sending out positive vibes. . .";
                        break;
                    case DayOfWeek.Tuesday:
                        frmLoading.lblInfo.Text = "Turning frowns upside down. . .";
                        break;
                    case DayOfWeek.Wednesday:
                        frmLoading.lblInfo.Text = "Happy HUMP Day. . .";
                        break;
                    case DayOfWeek.Thursday:
                        frmLoading.lblInfo.Text = "Locating silver linings for you. . .";
                        break;
                    case DayOfWeek.Friday:
                        frmLoading.lblInfo.Text = "Optimizing positive attitude. . .";
                        break;
                    case DayOfWeek.Saturday:
                        frmLoading.lblInfo.Text = "Aligning planets in your favor. . .";
                        break;
                    case DayOfWeek.Sunday:
                        frmLoading.lblInfo.Text = "Accelerating happiness. . .";
                        break;
                }
                frmLoading.Refresh();

                // An empty stored ID marks a fresh install and opens the ID dialog. Afterwards
                // QRGlobals.agency.QRId is tested again, and if it is still empty, unloadMe is set
                // and Close() is called.
                if (QRGlobals.agency.QRId == "")
                {
                    freshInstall = true;
                    frmLoading.lblInfo.Visible = false;
                    frmLoading.Refresh();
                    Logging.writeLog("QRId is empty.. Starting QRId Form", "BelmeRo");
                    // ShowDialog(this) blocks until the dialog closes, and the using block
                    // disposes it right afterwards.
                    using (FormQRId fQRId = new FormQRId())
                    {
                        fQRId.StartPosition = FormStartPosition.CenterParent;
                        fQRId.txtQRId.Text = QRGlobals.agency.QRId;
                        fQRId.ShowDialog(this);
                    }

                    if (string.IsNullOrEmpty(QRGlobals.agency.QRId))
                    {
                        unloadMe = true;
                        Close();
                    }

                }

                // The agency or location choice runs unless both StartServer and AutoLogin are
                // true in the remote-quote file. When both are true, the stored ID is used as is
                // and no chooser appears.
                if (!XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/StartServer") || !XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/AutoLogin"))
                {
                    Logging.writeLog("Check Point - Master?", "BelmeRo");
                    // On a master install the chooser opens only when the stored ID is the one
                    // compared here and the web service returns an employee with an email address
                    // for this PC's name.
                    if (QRGlobals.IsQRMaster)
                    {
                        Logging.writeLog("Check Point - Is Master!", "BelmeRo");
                        if (QRGlobals.agency != null && QRGlobals.agency.QRId != null && QRGlobals.agency.QRId == "QR6243778160")
                        {
                            Employee employee = QRFrontDoorClient.GetEmployeeByMachineName(QRGlobals.PCName);
                            if (QRGlobals.agency.QRId == "QR6243778160" && employee != null && !string.IsNullOrWhiteSpace(employee.Email))
                            {

                                List<Agency> Agencies = QRFrontDoorClient.GetAllActiveAgencies();
                                // OrderBy on a bool key sorts false before true. So agencies whose
                                // QRId is in BelmeRoCompanyQRIDs, or equals the ID named in the
                                // lambda, come first. OrderBy is stable, so each group keeps the
                                // service's order. Each entry is formatted as "AgencyName *QRId".
                                List<string> agencyNames = Agencies.OrderBy(x => !QRGlobals.BelmeRoCompanyQRIDs.Contains(x.QRId) && x.QRId != "QR129114979879")
                                                                   .Select(x => x.AgencyName + " *" + x.QRId).ToList();
                                string WhichAgency;

                                using (FormChooseAgency fca = new FormChooseAgency(agencyNames))
                                {
                                    fca.StartPosition = FormStartPosition.Manual;
                                    fca.Top = this.Top + 100;
                                    fca.Left = this.Left + 100;
                                    fca.ShowDialog(this);
                                    WhichAgency = fca.cboAgencyName.Text;
                                }

                                // The chosen text is split on '*'. For example "Sample *QR1" gives
                                // "Sample " and "QR1", and the trimmed second part becomes the ID.
                                // Text with no '*', as when nothing was chosen, or with a '*'
                                // inside the name gives a part count other than 2, and the ID
                                // stays unchanged.
                                string[] AgencyNameParts = WhichAgency.Split('*');
                                if (AgencyNameParts.Length == 2)
                                    QRGlobals.agency.QRId = AgencyNameParts[1].Trim();
                            }
                        }
                    }
                    else
                    {
                        Logging.writeLog("Check Point - Is Not Master!", "BelmeRo");
                        Logging.writeLog("Check Point - Getting Login Name", "BelmeRo");
                        string Name = XMLClass.GetNodeValue(QRGlobals.LoginSettingsFile, "/Login/Name").ToLower();
                        Logging.writeLog("Check Point - Got Login Name = " + Name, "BelmeRo");
                        Logging.writeLog("Check Point - Getting Location Managers using QRID " + QRGlobals.agency.QRId, "BelmeRo");
                        // The service answers with a string: either the "belmero id not
                        // recognized" sentinel (matched case-insensitively) or text that is
                        // searched for the lower-cased login name as a substring.
                        string isLocationManager = QRFrontDoorClient.GetLocationManagers(QRGlobals.agency.QRId);
                        Logging.writeLog("Check Point - Got Location Manager = " + isLocationManager, "BelmeRo");
                        // An empty answer skips both branches and leaves the stored ID in place.
                        // An answer that is not the sentinel and contains the user's name opens
                        // the location chooser only when there is more than one location. With one
                        // location or none, the ID stays as it is.
                        if (!string.IsNullOrEmpty(isLocationManager))
                        {
                            if (isLocationManager.ToLower() != "belmero id not recognized" && isLocationManager.Contains(Name))
                            {

                                List<string> locations = QRFrontDoorClient.GetLocations(QRGlobals.agency.QRId);
                                if (locations.Count > 1)
                                {
                                    string WhichAgency;

                                    using (FormChooseAgency fca = new FormChooseAgency(locations))
                                    {
                                        fca.StartPosition = FormStartPosition.Manual;
                                        fca.Top = this.Top + 100;
                                        fca.Left = this.Left + 100;
                                        fca.ShowDialog(this);
                                        WhichAgency = fca.cboAgencyName.Text;
                                    }

                                    // This uses the same "name *ID" split as the agency chooser:
                                    // exactly two parts replace the ID with the trimmed second
                                    // part.
                                    string[] AgencyName = WhichAgency.Split('*');
                                    if (AgencyName.Length == 2)
                                        QRGlobals.agency.QRId = AgencyName[1].Trim();
                                }

                            }
                            else
                            {
                                // An unrecognised ID is blanked in the login file before the
                                // message, so the next start finds an empty ID and goes down the
                                // fresh-install dialog path.
                                if (isLocationManager.ToLower() == "belmero id not recognized")
                                {
                                    XMLClass.SetNodeValue(QRGlobals.LoginSettingsFile, "Login/QRId", "");
                                    MessageBox.Show(this,
                                        "Your BelmeRo Id of " + QRGlobals.agency.QRId + " is not recognized as a valid ID." + Environment.NewLine + Environment.NewLine +
                                        "Call " + QRGlobals.SupportNumber + " for support.", "ID Not Recognized");

                                    Close();
                                    return;
                                }
                            }
                        }
                    }
                }

                // GetAgencyInfoWithWebservices fills the agency fields that everything below
                // reads: DatabaseName, Status, BelmeRoVersion, AgencyServices and so on.
                if (QRGlobals.agency.QRId != "")
                {
                    frmLoading.lblInfo.Text = "Locating My Owner";
                    frmLoading.Refresh();
                    Logging.writeLog("Starting GetAgencyInfoWithWebservices with QRID of " + QRGlobals.agency.QRId, "belmero");
                    GetAgencyInfoWithWebservices(QRGlobals.agency.QRId);
                    Logging.writeLog("Finished GetAgencyInfoWithWebservices", "BelmeRo");
                    Logging.writeLog("I am " + QRGlobals.agency.AgencyName, "belmero");
                    frmLoading.lblInfo.Text = "I am " + QRGlobals.agency.AgencyName + "!";
                    frmLoading.Refresh();
                    // CF.WaitUsingTicks(2) pauses briefly so the agency name stays readable on the
                    // loading window before the next step overwrites it.
                    CF.WaitUsingTicks(2);
                }
                else
                {
                    // An ID that is still empty after the dialogs and choosers sets unloadMe and
                    // closes the form.
                    Logging.writeLog("QRGlobals.agency.QRId is empty", "BelmeRo");
                    unloadMe = true;
                    Close();
                }

                if (QRGlobals.agency != null)
                {
                    frmLoading.lblInfo.Text = "I am " + QRGlobals.agency.AgencyName + "!";
                    frmLoading.Refresh();
                    // The title bar is rebuilt with the agency name appended after the version and
                    // the support number.
                    this.Text = "BelmeRo         ver. " + QRGlobals.QRVersionLocal + @"          For Support Call " + QRGlobals.SupportNumber + "          " + QRGlobals.agency.AgencyName;
                    Logging.writeLog("Agency detected by QRID: " + QRGlobals.agency.AgencyName, "BelmeRo");
                }
                else
                {
                    Logging.writeLog("QrGlobals.agency = NULL", "BelmeRo");
                    Close();
                    return;
                }
                
                #endregion

                #region Get Database Name

                frmLoading.lblInfo.Visible = true;
                frmLoading.Refresh();
                
                // A null DatabaseName means the service matched no agency. The ID dialog is shown
                // again with the current ID. The ID is then re-read from the login file rather
                // than from the in-memory object, upper-cased, and the agency info is fetched
                // again.
                if (QRGlobals.agency.DatabaseName == null)
                {
                    frmLoading.Visible = false;
                    Logging.writeLog("Agency Database Name is null. So no agency is associated with the QRId. Starting QRId Form", "BelmeRo");

                    using (FormQRId fQRId = new FormQRId())
                    {
                        fQRId.StartPosition = FormStartPosition.CenterParent;
                        fQRId.txtQRId.Text = QRGlobals.agency.QRId;
                        fQRId.ShowDialog(this);
                    }

                    QRGlobals.agency.QRId = XMLClass.GetNodeValue(QRGlobals.LoginSettingsFile, "/Login/QRId").ToUpper();
                    GetAgencyInfoWithWebservices(QRGlobals.agency.QRId);

                }

                // If the retry still gives no database name, the message is shown and the method
                // returns without calling Close(). The form stays open, and every later step of
                // startup is skipped.
                if (String.IsNullOrEmpty(QRGlobals.agency.DatabaseName))
                {
                    MessageBox.Show(this, "BelmeRo Agency not recognized. Click Settings and Set Agency QRId to set or verify BelmeRo Id then shut down and restart BelmeRo. Contact BelmeRo Support at " + QRGlobals.SupportNumber, "Database not found");
                    return;
                }
                else
                {
                    frmLoading.Visible = true;
                    frmLoading.lblInfo.Text = "Agency Detection Complete";
                    frmLoading.Refresh();
                    Logging.writeLog("Agency Detection Complete", "BelmeRo");
                }

                #endregion

                mnuDisableNameAllUppercase.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/DisableNameAllUppercase");

                #region Check for Updates

                // NoUpdatePrompt suppresses the whole update check below. The version lockout that
                // follows it still runs either way.
                bool NoUpdatePrompt = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/NoUpdatePrompt");
                mnuAutoLogin.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/AutoLogin");

                Logging.writeLog("Enable Auto Login is set to " + mnuAutoLogin.Checked.ToString(), "BelmeRo");



                if (!NoUpdatePrompt)
                {
                    frmLoading.lblInfo.Text = "Checking for Updates";
                    frmLoading.Refresh();
                    Logging.writeLog("Checking for Updates", "BelmeRo");

                    mnuAutoUpdate.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/AutoUpdate");
                    Logging.writeLog("Enable Auto Update is set to " + mnuAutoUpdate.Checked.ToString(), "BelmeRo");

                    #region Check Agency Version

                    // An update is offered only when the service returned a version and that text
                    // differs from QRVersionLocal. The strings are compared as they are, not
                    // parsed.
                    if (!string.IsNullOrEmpty(QRGlobals.agency.BelmeRoVersion))
                    {


                        if (QRGlobals.QRVersionLocal != QRGlobals.agency.BelmeRoVersion)
                        {
                            Logging.writeLog("Updates are available", "BelmeRo");

                            // With auto-update on, Options/LastTriedInstall and
                            // Options/VersionUpdateAttemptNumber track retries of the same
                            // version. A first attempt at a new version records it with the count
                            // "1" and installs without asking. When the recorded version already
                            // equals the offered one, the last attempt is treated as failed. What
                            // happens next depends on whether this PC runs as a server bot.
                            if (mnuAutoUpdate.Checked)
                            {
                                if (QRGlobals.agency.BelmeRoVersion == XMLClass.GetNodeValue(QRGlobals.OptionsFile, "Options/LastTriedInstall"))
                                {
                                    // isVirtualBot is true only for agencies that have one of the
                                    // two bot services and whose remote-quote file has StartServer
                                    // set. Otherwise the user is asked before any retry.
                                    var isVirtualBot = false;
                                    if (QRGlobals.agency.HasQuoteBot || QRGlobals.agency.HasVirtualBot)
                                        isVirtualBot = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/StartServer");

                                    if (!isVirtualBot)
                                    {
                                        DialogResult tryInstallAgainResult = MessageBox.Show(this, "The last update failed. Would you like to try again?", "Update Issue", MessageBoxButtons.YesNo);
                                        if (tryInstallAgainResult == DialogResult.Yes)
                                        {
                                            Logging.writeLog("Starting BelmeRo Update", "BelmeRo");

                                            // The attempt is recorded before UpdateBelmeRo runs.
                                            // If the update never finishes, the next start still
                                            // sees that this version was tried.
                                            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/LastTriedInstall", QRGlobals.agency.BelmeRoVersion);
                                            // An interactive retry sets the count to "2" before
                                            // installing.
                                            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/VersionUpdateAttemptNumber", "2");

                                            UpdateBelmeRo(QRGlobals.agency.BelmeRoVersion);
                                        }
                                    }
                                    else
                                    {

                                        // On a server bot the count decides. The first try writes
                                        // "1". The next start sees "1", installs again without
                                        // asking and writes "2". The start after that sees "2" and
                                        // shows the prompt, which on Yes writes "0". The following
                                        // start reads "0", installs silently and writes "1", and
                                        // the cycle repeats. Options/IsVirtualBot set in the
                                        // options file skips the prompt every time.
                                        string updateAttemptNumbers = XMLClass.GetNodeValue(QRGlobals.OptionsFile, "Options/VersionUpdateAttemptNumber");
                                        if (updateAttemptNumbers != "2" || XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/IsVirtualBot"))
                                        {
                                            Logging.writeLog("Starting BelmeRo Update", "BelmeRo");

                                            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/LastTriedInstall", QRGlobals.agency.BelmeRoVersion);
                                            if (updateAttemptNumbers == "1")
                                                XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/VersionUpdateAttemptNumber", "2");
                                            else
                                                XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/VersionUpdateAttemptNumber", "1");


                                            UpdateBelmeRo(QRGlobals.agency.BelmeRoVersion);
                                        }
                                        else
                                        {
                                            DialogResult tryAlternateResult = MessageBox.Show(this, "The last update failed. Would you like to try again?", "Update Issue", MessageBoxButtons.YesNo);
                                            if (tryAlternateResult == DialogResult.Yes)
                                            {
                                                Logging.writeLog("Starting BelmeRo Update", "BelmeRo");

                                                XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/LastTriedInstall", QRGlobals.agency.BelmeRoVersion);
                                                XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/VersionUpdateAttemptNumber", "0");

                                                UpdateBelmeRo(QRGlobals.agency.BelmeRoVersion);
                                            }

                                        }
                                    }
                                }
                                else
                                {
                                    Logging.writeLog("Starting BelmeRo Update", "BelmeRo");

                                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/LastTriedInstall", QRGlobals.agency.BelmeRoVersion);
                                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/VersionUpdateAttemptNumber", "1");
                                    UpdateBelmeRo(QRGlobals.agency.BelmeRoVersion);
                                }
                            }
                            else
                            {
                                // With auto-update off, Yes installs now without touching the
                                // retry bookkeeping, and No shows pnlUpdate instead.
                                DialogResult result = MessageBox.Show(this, "There is an update available. Would you like to update now?", "Update Available", MessageBoxButtons.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    Logging.writeLog("Starting BelmeRo Update", "BelmeRo");
                                    UpdateBelmeRo(QRGlobals.agency.BelmeRoVersion);
                                }
                                else
                                {
                                    Logging.writeLog("Update Panel is set to visible", "BelmeRo");
                                    pnlUpdate.Visible = true;
                                }
                            }
                        }
                    }

                    #endregion
                }

                #region Agency Full Version Lockout
                {
                    // The threshold is how many versions behind stops startup: 3 normally, 2 with
                    // a debugger attached, and 1 for agencies with the "Early Access" service. For
                    // example, a count of 2 from CF.GetUpdatesBehindCount stops an Early Access
                    // agency but not a normal one. The debugger check comes first, so an Early
                    // Access agency under a debugger uses 2.
                    double QrDisableUpdatesBehind = 3;
                    if (System.Diagnostics.Debugger.IsAttached)
                    {
                        QrDisableUpdatesBehind = 2;
                    }
                    else if (QRGlobals.agency.AgencyServices.Any(x => x.Name == "Early Access"))
                    {
                        QrDisableUpdatesBehind = 1;
                    }

                    if (CF.GetUpdatesBehindCount(QRGlobals.QRVersionLocal, QRGlobals.agency.BelmeRoVersion) >= QrDisableUpdatesBehind)
                    {
                        bool isVirtualBot = false;
                        if (QRGlobals.agency.HasQuoteBot || QRGlobals.agency.HasVirtualBot)
                            isVirtualBot = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/StartServer");


                        // On a server bot a support ticket is filed, and NoUpdatePrompt is written
                        // as false so the update check runs on the next start. The message and
                        // Close() follow in both cases.
                        if (isVirtualBot)
                        {
                            TicketFields createTicket = new TicketFields();
                            createTicket.Method = "newTicket";
                            createTicket.Priority = "Medium";
                            createTicket.AssignTo = "6";
                            createTicket.ClientId = QRGlobals.agency.QRId;
                            createTicket.ClientName = QRGlobals.agency.AgencyName;
                            createTicket.SubmittedBy = "QR-Automation";
                            createTicket.AgentEmail = QRGlobals.agency.ContactEmail;
                            createTicket.Carrier = "QuoteBOT";
                            createTicket.LineOfBusiness = TicketFields.GetIdentifier(TicketFields.LOB.NotApplicable);
                            createTicket.Product = TicketFields.GetIdentifier(TicketFields.Products.QuoteBot);
                            createTicket.Desc = "QuoteBOT out of Date on " + QRGlobals.PCName;
                            createTicket.Type = "Technical-Support";
                            createTicket.Notes = "Current BelmeRo version is " + QRGlobals.agency.BelmeRoVersion + ". BelmeRo version on this PC is " + QRGlobals.QRVersionLocal + "." + Environment.NewLine
                                + "Please contact the agency and have them update their QuoteBOT or Upgrade to VirtualBOT!" + Environment.NewLine;
                            var ticket = createTicket;
                            // The ticket task is not awaited here, so the message box appears
                            // without waiting for the ticket call to finish.
                            TicketingClient.CreateTicket(ticket);
                            XMLClass.SetNodeValue(QRGlobals.RemoteQuoteFile, "Options/NoUpdatePrompt", "false");
                        }

                        MessageBox.Show(this, "Critical components are missing and preventing BelmeRo from running properly." + Environment.NewLine +
                                    "To resolve the issue, update BelmeRo to the latest version." + Environment.NewLine +
                                    "If you are unable to update BelmeRo, contact your local IT Administrator for assistance.",
                                    "Update Required", MessageBoxButtons.OK);
                        Close();

                        
                    }

                }
                #endregion


                #endregion


                frmLoading.lblInfo.Text = "Checking Program Integrity";
                frmLoading.Refresh();

                #region Double Install Detection

                try
                {
                    // The running executable's path is compared, after GetFullPath and ignoring
                    // case, with the two standard install locations. A copy is reported when an
                    // executable exists at a location this process isn't running from. For
                    // example, running from the ProgramFilesX86 location while a file also exists
                    // under LocalApplicationData gives dirA true and compareA false. Running from
                    // one location with no file at the other reports nothing.
                    string currentAssemblyLocation = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;

                    string expectedPath_A = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Programs", "BelmeRo2", "BelmeRo.exe");
                    string expectedPath_B = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "BelmeRo2", "BelmeRo.exe");

                    var dirA = File.Exists(expectedPath_A);
                    var dirB = File.Exists(expectedPath_B);

                    Logging.writeLog("Current running path: " + currentAssemblyLocation, "BelmeRo");

                    var compareA = string.Equals(Path.GetFullPath(currentAssemblyLocation), Path.GetFullPath(expectedPath_A), StringComparison.OrdinalIgnoreCase);
                    var compareB = string.Equals(Path.GetFullPath(currentAssemblyLocation), Path.GetFullPath(expectedPath_B), StringComparison.OrdinalIgnoreCase);

                    if ((dirA && !compareA) || (dirB && !compareB))
                    {
                        // Server bots file a ticket and then poll until the task completes or
                        // CF.ElapsedTime reaches 30, waiting between checks. Other installs write
                        // to the service's error log instead. Any exception thrown in this check
                        // is swallowed and startup continues.
                        if (QRGlobals.IsVirtualBot)
                        {
                            TicketFields createTicket = new TicketFields();
                            createTicket.Method = "newTicket";
                            createTicket.Priority = "Medium";
                            createTicket.AssignTo = TicketFields.GetIdentifier(TicketFields.Assignments.VirtualBotSupport);
                            createTicket.ClientId = QRGlobals.agency.QRId;
                            createTicket.ClientName = QRGlobals.agency.AgencyName;
                            createTicket.SubmittedBy = "QR-Automation";
                            createTicket.Carrier = "VirtualBOT";
                            createTicket.LineOfBusiness = TicketFields.GetIdentifier(TicketFields.LOB.NotApplicable);
                            createTicket.Product = TicketFields.GetIdentifier(TicketFields.Products.VirtualBot);
                            createTicket.AgentEmail = QRGlobals.User.EmailAddress;
                            createTicket.Desc = "VirtualBOT possible double installation - " + QRGlobals.PCName;
                            createTicket.Type = "Technical-Support";
                            createTicket.Notes = "VirtualBOT may have a possible instance of double installation. Check the following directories." + Environment.NewLine
                                + expectedPath_A + Environment.NewLine + expectedPath_B;
                            var ticket = createTicket;
                            Task<TicketResponse> createTask = TicketingClient.CreateTicket(ticket);
                            DateTime stTicket = DateTime.Now;

                            while (!createTask.IsCompleted && CF.ElapsedTime(stTicket) < 30) CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            QRFrontDoorClient.WriteToErrorLog("BelmeRo - " + QRGlobals.agency.AgencyName, "Program Integrity Check - Double Install", "QuoteRSUH appears to be installed multiple times on " + QRGlobals.PCName);
                        }
                    }
                }
                catch { }
                #endregion




                frmLoading.lblInfo.Text = "Checking Status";
                frmLoading.Refresh();

                #region Check for agency Status
                // Empty, "Off" and "Payment Declined" each show a message, set unloadMe and close.
                // "QR Take-Out" keeps running but removes the predictor and run-quote tabs and
                // disables the property lookup buttons. Any other status passes through unchanged.
                // The comparisons are exact and case-sensitive.
                if (string.IsNullOrEmpty(QRGlobals.agency.Status))
                {
                    Logging.writeLog("Agency Staus is NULL", "BelmeRo");
                    MessageBox.Show(this, "Please contact BelmeRo Support for assistance. " + QRGlobals.SupportNumber, "Agency Status Issue");
                    unloadMe = true;
                    Close();
                    return;
                }
                else if (QRGlobals.agency.Status == "Off")
                {
                    Logging.writeLog("Agency Staus is set to Off", "BelmeRo");
                    MessageBox.Show(this, "Please contact BelmeRo Support for assistance. " + QRGlobals.SupportNumber, "Agency Status Issue");
                    unloadMe = true;
                    Close();
                    return;
                }
                else if (QRGlobals.agency.Status == "Payment Declined")
                {
                    Logging.writeLog("Agency Status Issue - Billing", "BelmeRo");
                    MessageBox.Show(this, "Please contact Dana Reed, Senior Account Manager at " + QRGlobals.BillingNumber + " for assistance.", "Agency Status Issue");
                    unloadMe = true;
                    Close();
                    return;
                }
                else if (QRGlobals.agency.Status == "QR Take-Out")
                {
                    tabControlMain.TabPages.Remove(tabPagePredictor);
                    tabControlMain.TabPages.Remove(tabPageRunQuotes);
                    tabControlAuto.TabPages.Remove(tabPageRunQuotesAuto);
                    tabControlFlood.TabPages.Remove(tabPageRunQuotesFlood);
                    btnDistanceToCoast.Enabled = false;
                    btnGetPropertyDetails.Enabled = false;
                    btnCheckWindpool.Enabled = false;
                    btnFemaFloodMap.Enabled = false;
                    btnViewHome.Enabled = false;
                    btnViewHomePool.Enabled = false;
                    btnViewHomeRoof.Enabled = false;
                }
                #endregion


                frmLoading.lblInfo.Text = "Setting Options";
                frmLoading.Refresh();
                Logging.writeLog("SetOptions", "BelmeRo");
                // SetOptions and LoadDropDownData run before the prior-liability block below,
                // which sets cboPropertyPriorLiabilityLimits.DataSource on every path.
                SetOptions();

                frmLoading.lblInfo.Text = "Loading Dropdown Data";
                frmLoading.Refresh();
                Logging.writeLog("LoadDropDownData", "BelmeRo");
                LoadDropDownData();


                // N/A field tweaks
                if (QRGlobals.agency.PrimaryQuotingState == "TX" || QRGlobals.agency.PrimaryQuotingState == "AL" || QRGlobals.agency.PrimaryQuotingState == "GA")
                {
                    // The first branch tests PrimaryQuotingState, but the MA and NH branches test
                    // State. So an agency with State "MA" and a primary quoting state of "TX"
                    // takes this first branch. MA and NH share priorLiabilityLimit_MA, and every
                    // other case hides the panel but still binds the generic options.
                    CF.EnableAndShowControl(pnlPriorLiability);
                    cboPropertyPriorLiabilityLimits.DataSource =
                        HO.GetPriorLiabilityOptions();
                }
                else if (QRGlobals.agency.State == "MA")
                {
                    CF.EnableAndShowControl(pnlPriorLiability);
                    cboPropertyPriorLiabilityLimits.DataSource = priorLiabilityLimit_MA;
                }
                else if (QRGlobals.agency.State == "NH")
                {
                    CF.EnableAndShowControl(pnlPriorLiability);
                    cboPropertyPriorLiabilityLimits.DataSource = priorLiabilityLimit_MA;
                }
                else
                {
                    CF.DisableAndHideControl(pnlPriorLiability);
                    cboPropertyPriorLiabilityLimits.DataSource = HO.GetPriorLiabilityOptions();
                }

                #region States With Mapped Carriers
                Logging.writeLog("Getting States with Carriers Mapped", "BelmeRo");
                // Each state list is sorted and then gets an empty string at index 0. For example
                // ["TX","FL"] becomes ["","FL","TX"], which gives the combo boxes a blank first
                // choice. The call with true fills the separate hands-free list.
                QRGlobals.StatesMappedList = QRFrontDoorClient.GetStatesMapped(false);
                QRGlobals.StatesMappedList.Sort();
                QRGlobals.StatesMappedList.Insert(0, "");
                QRGlobals.StatesMappedListHF = QRFrontDoorClient.GetStatesMapped(true);
                QRGlobals.StatesMappedListHF.Sort();
                QRGlobals.StatesMappedListHF.Insert(0, "");
                #endregion

                frmLoading.lblInfo.Text = "Resetting All";
                frmLoading.Refresh();
                Logging.writeLog("ResetAll", "BelmeRo");
                // N/A Field Tweaks - end

                #region Setup Form

                QRGlobals.LeadChanged = false;
                // ResetAll runs after the drop-down and state lists are loaded, with LeadChanged
                // cleared just before it.
                ResetAll(true, false);

                #endregion

                #region Setup SortOrder

                frmLoading.lblInfo.Text = "Setting Sort Order";
                frmLoading.Refresh();
                Logging.writeLog("dgvQuotes.SortCompare", "BelmeRo");
                // All four grids share customSortCompare, so a change to its ordering affects the
                // home, auto, flood and RCE results together.
                this.dgvQuotes.SortCompare += new

                System.Windows.Forms.DataGridViewSortCompareEventHandler(this.customSortCompare);
                this.dgvAutoQuotes.SortCompare += new

                System.Windows.Forms.DataGridViewSortCompareEventHandler(this.customSortCompare);
                this.dgvFloodQuotes.SortCompare += new

                System.Windows.Forms.DataGridViewSortCompareEventHandler(this.customSortCompare);
                this.dgvRCE.SortCompare += new

                System.Windows.Forms.DataGridViewSortCompareEventHandler(this.customSortCompare);


                #endregion

                #region Set Checkbox for Carriers to Quote 
                // Set the data source
                frmLoading.Visible = true;
                frmLoading.lblInfo.Text = "Setting Carrier Data Source";
                frmLoading.Refresh();
                Logging.writeLog("Getting Agency Sites Property", "BelmeRo");

                //Faster to pull only the sites in this array without fetching the whole thing via the webservice API.
                var activeSites = QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), "HO3",
                                                                                        cboPropertyState.Text, false);
                clbAvailablePropertyCarriers.DataSource = activeSites;



                #endregion

                frmLoading.Visible = false;

                #region Login
                QRGlobals.LeadChanged = false;

                // With AutoLogin set, a failed automatic login writes AutoLogin False to the
                // remote-quote file and closes the form, so the next start takes the interactive
                // path. Without AutoLogin, a failed or cancelled login closes the form and
                // returns.
                if (XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/AutoLogin"))
                {
                    if (BelmeRoLogin(true) == false)
                    {
                        XMLClass.AppendXML(QRGlobals.RemoteQuoteFile, "Options", "AutoLogin", "False");
                        Close();
                    }
                }
                else
                {
                    if (!BelmeRoLogin())
                    {
                        Close();
                        return;
                    }
                }
                #endregion



                // Everything after this point reads QRGlobals.User, so a login that left no user,
                // or a user with no email address, ends startup here.
                if (QRGlobals.User == null || string.IsNullOrEmpty(QRGlobals.User.EmailAddress))
                {
                    Close();
                    return;
                }


                #region Manage Sites


                frmLoading.Visible = true;
                frmLoading.lblInfo.Text = "Restoring Order To The Universe";
                frmLoading.Refresh();

                // The site login manager opens only when the agency lacks the "NoQuoting" service
                // and the managed-sites database lists no active sites. && stops at the first
                // false test, so NoQuoting agencies never make the web-service call.
                if (!QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting") && QRGlobals.User != null && QRGlobals.User.EmailAddress != null && QRFrontDoorClient.GetActiveSitesList(QRGlobals.agency.ManagedSitesDatabaseName).Count == 0)
                {
                    frmLoading.Visible = false;

                    Logging.writeLog("No Active Sites Detected. Starting Login Manager.", "BelmeRo");
                    using (FormSiteLoginManager flm = new FormSiteLoginManager())
                    {
                        flm.StartPosition = FormStartPosition.CenterParent;
                        flm.ShowDialog(this);
                    }

                    Logging.writeLog("Leaving Login Manager", "BelmeRo");
                }

                if (QRGlobals.User != null)
                {
                    try
                    {
                        //Register this machine with QRFD
                        HardwareInfo myHW = HardwareCheck.GetHardwareInfo();
                        // Hardware info is sent only when a machine name was found.
                        if (!string.IsNullOrEmpty(myHW.MachineName))
                            QRFrontDoorClient.RecordHardWareInfo(QRGlobals.agency.QRId, myHW);

                        //Block based on ip
                        string[] blockedIps = QRGlobals.agency.BlockedIps.Split(';');
                        foreach (var ip in blockedIps)
                        {
                            if (!string.IsNullOrEmpty(ip) && !string.IsNullOrEmpty(myHW.PublicIP) && ip == myHW.PublicIP)
                            {
                                MessageBox.Show(this, "This office location has not been registered with BelmeRo." + Environment.NewLine +
                                    "Call " + QRGlobals.SupportNumber + " for support.", "Unregistered Location");
                                unloadMe = true;
                                Close();
                            }
                        }
                    }
                    catch { }
                }



                #endregion


                frmLoading.Visible = true;
                frmLoading.lblInfo.Text = "Checking Registered Services";
                frmLoading.Refresh();
                // CheckServices runs after login and before the user lists below are filled.
                CheckServices();

                #region Load Collections
                if (QRGlobals.AgencyUsers != null)
                {
                    Logging.writeLog("Adding Agency Users to Assignment Combo Box", "BelmeRo");
                    // "Unassigned" is appended to AgencyUsers before PopulateAssigned runs below,
                    // so it appears among the assignment choices.
                    QRGlobals.AgencyUsers.Add("Unassigned");
                }
                #endregion


                frmLoading.Visible = true;
                frmLoading.lblInfo.Text = "Setting Local Client Settings";
                frmLoading.Refresh();

                Logging.writeLog("Setting Local Client Settings", "BelmeRo");
                SetLocalClientSettings();

                Logging.writeLog("Finished Setting Local Client Settings", "BelmeRo");

                QRGlobals.LeadChanged = false;

                #region Save Groups

                Logging.writeLog("Populating Save Groups", "BelmeRo");
                PopulateSaveGroup();
                #endregion

                #region Assigned To
                Logging.writeLog("Populating Assigned To", "BelmeRo");
                PopulateAssigned();
                #endregion

                #region Lead Source
                Logging.writeLog("Populating Lead Source", "BelmeRo");
                PopulateSource();
                #endregion

                #region Show Agency Reminders
                if (QRGlobals.User != null)
                {
                    Logging.writeLog("Start RunReminder", "BelmeRo");
                    RunReminder();
                    Logging.writeLog("Finish Run Reminder", "BelmeRo");
                }
                #endregion

                if (QRGlobals.agency != null)
                {
                    if (QRGlobals.agency.State == "MA")
                    {
                        frmLoading.Visible = true;
                        frmLoading.lblInfo.Text = "Setting MA Settings";
                        frmLoading.Refresh();
                        // MA-specific changes run only after the lists and local client settings
                        // above are loaded.
                        MakeMAChanges();
                    }
                }

                #region Setup Hands-Free Config File
                // Load settings for the hands-free file
                string XMLFileConfig1 = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "HandsFree.xml");

                // Only the exact text "Yes" in the hands-free options turns both kill options on.
                // Any other value leaves the check boxes as they were.
                string myString = XMLClass.GetNodeValue(XMLFileConfig1, "Options/HandsFreeIEKiller");
                if (myString == "Yes")
                {
                    chkIEKiller.Checked = true;
                    chkAutoIEKiller.Checked = true;
                }
                #endregion

                Logging.writeLog("End MENU Settings", "BelmeRo");

                // pnlFoundation is sized to match its combo box.
                pnlFoundation.Width = cboFoundation.Width;

                QRGlobals.LeadChanged = false;

                // unloadMe may have been set by the ID dialog, the status checks or the IP block.
                // Here the form is closed once more at the end of the guarded section.
                if (unloadMe)
                    Close();

                lblFormTypeRestrictions.Text = "Some Carriers may be hidden" + Environment.NewLine + "due to 'Form Type Restrictions'.";

                // The label text is set for every agency, but only agencies with "MultiState QR"
                // get the form-type and auto-carrier restriction panels shown.
                if (QRGlobals.agency.AgencyServices.Any(x => x.Name == "MultiState QR"))
                {
                    CF.EnableAndShowControl(pnlFormTypeRestrictions);
                    CF.EnableAndShowControl(pnlAutoCarrierRestrictions);
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes to the log, and the user
                // sees a shorter message. Messages containing "no endpoint listening" or "Cannot
                // find table 0" are wrapped in a connectivity hint, and all others are shown as
                // ex.Message alone.
                var errMsg = ex.ToString();
                Logging.writeLog(errMsg, "belmero");

                if (ex.Message.Contains("no endpoint listening") || ex.Message.Contains("Cannot find table 0"))
                    errMsg = "BelmeRo Web Service not found." + Environment.NewLine +
                             "Check internet connectivity and try again." + Environment.NewLine +
                             "Or call " + QRGlobals.SupportNumber + " for support." + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                             "The Error Message Details are:" + Environment.NewLine + Environment.NewLine + ex.Message;
                else
                    errMsg = ex.Message;

                MessageBox.Show(this, errMsg, "Error Starting BelmeRo - Contact Support @ " + QRGlobals.SupportNumber);
                Close();
                return;
            }

            

            // One specific agency ID also gets the RCE style panel.
            if (QRGlobals.agency.QRId == "QR9818884463") CF.EnableAndShowControl(pnlRCEStyle);

            frmLoading.lblInfo.Text = "Get All Available Property Carriers";
            frmLoading.Refresh();
            // Get AllActive Sites
            if (QRGlobals.agency != null)
            {
                // Carrier and integration-vendor agencies lose the predictor tab and the
                // hands-free button. All other agencies get the predictor carrier list from
                // GetHomeSites.
                if (QRGlobals.agency.IsCarrier || QRGlobals.agency.IsIntegrationVendor)
                {
                    if (tabControlMain.TabPages.Contains(tabPagePredictor))
                        tabControlMain.TabPages.Remove(tabPagePredictor);
                    btnOpenFormHandsFree.Visible = false;
                }
                else
                {
                    cboPredictorSpecificCarrier.DataSource = QRFrontDoorClient.GetHomeSites();
                }
            }

            // The two menu items get the demo label only when the agency's custom URL exactly
            // equals the demo login URL. Any other answer, an empty one included, gives the plain
            // label.
            if (QRFrontDoorClient.GetPrinoNoCustomUrl(QRGlobals.agency.Agency_Id.ToString()) != "https://demo.prinono.com/login.php")
            {
                this.mnuOpenWebsiteCRMPrinoNo.Text = "PrinoNo";
                this.mnuOpenWebsiteAMSPrinoNo.Text = "PrinoNo";
            }
            else
            {
                this.mnuOpenWebsiteCRMPrinoNo.Text = "PrinoNo Demo";
                this.mnuOpenWebsiteAMSPrinoNo.Text = "PrinoNo Demo";
            }


            #region Agency OS Type
            // Get OS Info
            lblWinVer.Text = "Win Ver: " + getOSInfo();
            // The appended " (Terminal Server)" itself contains "Server". So on a non-master
            // install, any terminal-server session turns the menu bar LightCoral, just as an OS
            // name containing "Server" does.
            if (SystemInformation.TerminalServerSession)
                lblWinVer.Text += " (Terminal Server)";
            if (lblWinVer.Text.Contains("Server") && !QRGlobals.IsQRMaster)
                menuStrip1.BackColor = Color.LightCoral;
            Logging.writeLog(lblWinVer.Text, "BelmeRo");
            #endregion

            #region Set Virtual Bot Checkbox

            // QRGlobals.IsVirtualBot is assigned from the options file here, and every read of it
            // from this point on, such as in the driver check below, sees this value.
            mnuHelp_Support_Tools_IsAVirtualBot.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/IsVirtualBot");
            QRGlobals.IsVirtualBot = mnuHelp_Support_Tools_IsAVirtualBot.Checked;

            #endregion

            #region Remove ChromeDriver service if exists

            // Running driver processes are stopped before the driver file is touched, because
            // Windows won't delete an executable that is still running.
            BrowserKiller.TerminateDriverOnly(BrowserType.Chrome);
            frmLoading.lblInfo.Text = "Getting Chrome Version";
            frmLoading.Refresh();
            try
            {
                // The old driver in the program directory is removed before verification. Failures
                // here are swallowed, so verification still runs.
                if (System.IO.File.Exists(Path.Combine(QRGlobals.BelmeRoProgramDirectory, "chromedriver.exe")))
                {
                    // Try to clear any remaining instances
                    BrowserKiller.TerminateDriverAndBrowser(BrowserType.Chrome);
                    // Resetting the attributes to Normal clears ReadOnly, which would otherwise
                    // make File.Delete throw.
                    File.SetAttributes(Path.Combine(QRGlobals.BelmeRoProgramDirectory, "chromedriver.exe"), FileAttributes.Normal);
                    File.Delete(Path.Combine(QRGlobals.BelmeRoProgramDirectory, "chromedriver.exe"));
                }
            }
            catch { }

            try
            {
                // When verification throws, the message and stack trace are logged. The public
                // download page is then probed to tell a blocked network from a local problem.
                // Server bots file a ticket noting whether the page was reachable, wait for it and
                // close. Other installs get one of two messages and carry on.
                AutomateChrome.VerifyChromeDriver();
            }
            catch (Exception ex)
            {
                Logging.writeLog(ex.Message, "BelmeRo");
                Logging.writeLog(ex.StackTrace, "BelmeRo");
                var urlWorks = false;
                try
                {
                    using (HttpClient client = new HttpClient())
                    {
                        client.Timeout = TimeSpan.FromSeconds(5);
                        // .Result blocks the UI thread until the request completes or the 5-second
                        // timeout expires. Any exception, including the timeout, leaves urlWorks
                        // false.
                        var response = client.GetAsync("https://googlechromelabs.github.io/chrome-for-testing/").Result;
                        urlWorks = response.IsSuccessStatusCode;
                    }
                }
                catch
                {
                    urlWorks = false;
                }
                if (QRGlobals.IsVirtualBot)
                {
                    TicketFields createTicket = new TicketFields();
                    createTicket.Method = "newTicket";
                    createTicket.Priority = "Medium";
                    createTicket.AssignTo = TicketFields.GetIdentifier(TicketFields.Assignments.VirtualBotSupport);
                    createTicket.ClientId = QRGlobals.agency.QRId;
                    createTicket.ClientName = QRGlobals.agency.AgencyName;
                    createTicket.SubmittedBy = "QR-Automation";
                    createTicket.Carrier = "VirtualBOT";
                    createTicket.LineOfBusiness = TicketFields.GetIdentifier(TicketFields.LOB.NotApplicable);
                    createTicket.Product = TicketFields.GetIdentifier(TicketFields.Products.VirtualBot);
                    // QRGlobals.User is set at this point, because startup returns earlier when
                    // login leaves no user.
                    createTicket.AgentEmail = QRGlobals.User.EmailAddress;
                    createTicket.Desc = "VirtualBOT failed to Verify Chrome Automation Components " + QRGlobals.PCName;
                    createTicket.Type = "Technical-Support";
                    createTicket.Notes = "VirtualBOT failed to verify Chrome Automation Components. " + (!urlWorks ? "https://googlechromelabs.github.io/chrome-for-testing/ was unreachable." : "") + Environment.NewLine
                        + "Message and Stack trace listed below" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                    var ticket = createTicket;
                    Task<TicketResponse> createTask = TicketingClient.CreateTicket(ticket);
                    DateTime start = DateTime.Now;

                    while (!createTask.IsCompleted && CF.ElapsedTime(start) < 30) CF.WaitUsingTicks(1);
                    this.Close();
                    return;
                }
                if (urlWorks)
                {
                    MessageBox.Show(this, "There was an error verifying the integrity of the Chrome Automation components." + Environment.NewLine +
                        "It's recommended that you verify your Chrome installation before proceeding." + Environment.NewLine +
                        "If you have trouble opening websites and/or running quotes locally, please contact support " + QRGlobals.SupportNumber,
                        "Failed to verify Chrome Automation");
                }
                else
                {
                    MessageBox.Show(this, "There was an issue when attempting to verify the Chrome Automation components. The URL https://googlechromelabs.github.io/chrome-for-testing/ was " +
                        "unreachable." + Environment.NewLine + "Check your internet connection and confirm with your IT department that this website is not blocked." + Environment.NewLine +
                        Environment.NewLine + "Please note, access to this URL is NOT controlled by BelmeRo so our Support Team is not able to resolve the issue.",
                        "Failed to verify Chrome Automation");
                }
            }

            #endregion

            #region Remove Edge service if exists

            frmLoading.lblInfo.Text = "Checking For Edge";
            frmLoading.Refresh();
            // The second browser driver file is removed the same way, but a failed verification is
            // only logged, with no message or ticket.
            try
            {
                if (System.IO.File.Exists(Path.Combine(QRGlobals.BelmeRoProgramDirectory, "edgedriver.exe")))
                {
                    // Try to clear any remaining instances
                    BrowserKiller.TerminateDriverOnly(BrowserType.Edge);
                    File.SetAttributes(Path.Combine(QRGlobals.BelmeRoProgramDirectory, "edgedriver.exe"), FileAttributes.Normal);
                    File.Delete(Path.Combine(QRGlobals.BelmeRoProgramDirectory, "edgedriver.exe"));
                }
            }
            catch { }

            try
            {
                AutomateEdge.VerifyEdgeDriver();
            }
            catch (Exception ex)
            {
                Logging.writeLog(ex.Message, "BelmeRo");
                Logging.writeLog(ex.StackTrace, "BelmeRo");
            }

            #endregion

            #region Clean Up Selenium Zip Files
            try
            {
                // The automation zip folder is cleared synchronously, file by file and then
                // recursively. Errors are logged, not shown.
                var DirSaveLogs = new DirectoryInfo(QRGlobals.SeleniumZipFolder);
                if (DirSaveLogs.Exists && DirSaveLogs.Attributes != FileAttributes.ReadOnly)
                {
                    foreach (FileInfo file in DirSaveLogs.GetFiles())
                    {
                        file.Delete();
                    }
                    DirSaveLogs.Delete(true);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(ex.Message, "BelmeRo");
                Logging.writeLog(ex.StackTrace, "BelmeRo");
            }

            #endregion

            #region Get List Of Sites
            var availableSites = QRFrontDoorClient.GetAvailableSites();
            // Each per-state list takes sites whose upper-cased SiteType contains "HO", "AUTO" or
            // "FLOOD" and whose Notes contain PrimaryQuotingState as a substring. For example,
            // SiteType "ho3" with Notes "FL, GA" lands in the home list for a GA agency. Sites
            // with a null or blank type or notes are left out.
            QRGlobals.StateHomeSitesList = availableSites.Where(x => x.SiteType != null && !string.IsNullOrWhiteSpace(x.SiteType) && x.SiteType.ToUpper().Contains("HO") && x.Notes != null && !string.IsNullOrWhiteSpace(x.Notes) && x.Notes.Contains(QRGlobals.agency.PrimaryQuotingState)).Select(x => x.SiteName).ToList();
            QRGlobals.StateAutoSitesList = availableSites.Where(x => x.SiteType != null && !string.IsNullOrWhiteSpace(x.SiteType) && x.SiteType.ToUpper().Contains("AUTO") && x.Notes != null && !string.IsNullOrWhiteSpace(x.Notes) && x.Notes.Contains(QRGlobals.agency.PrimaryQuotingState)).Select(x => x.SiteName).ToList();
            QRGlobals.StateFloodSitesList = availableSites.Where(x => x.SiteType != null && !string.IsNullOrWhiteSpace(x.SiteType) && x.SiteType.ToUpper().Contains("FLOOD") && x.Notes != null && !string.IsNullOrWhiteSpace(x.Notes) && x.Notes.Contains(QRGlobals.agency.PrimaryQuotingState)).Select(x => x.SiteName).ToList();

            // The agency's own active sites. Each carrier menu below shows either this list or the
            // per-state list, depending on its Show All option.
            var agencySites = QRFrontDoorClient.GetActiveSitesList(QRGlobals.agency.ManagedSitesDatabaseName);

            mnuShowAllCarriers.Text = "Show All Home Carriers in " + QRGlobals.agency.PrimaryQuotingState;
            mnuShowAllAutoCarriers.Text = "Show All Auto Carriers in " + QRGlobals.agency.PrimaryQuotingState;
            mnuShowAllFloodCarriers.Text = "Show All Flood Carriers in " + QRGlobals.agency.PrimaryQuotingState;

            #endregion

            #region Show All Home Carriers

            mnuShowAllCarriers.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/ShowAllCarriers");

            frmLoading.lblInfo.Text = "Get All Available Property Carriers";
            frmLoading.Refresh();
            SetOpenWebsiteCarriers(mnuShowAllCarriers.Checked ? QRGlobals.StateHomeSitesList : agencySites);
            // The discount check box appears only when some agency site name contains the tested
            // text, and chkTheftVandalism is hidden for every agency here.
            if (agencySites.Any(x => x.Contains("Progressive"))) CF.EnableAndShowControl(chkASIProgressiveAutoDiscount);
            CF.DisableAndHideControl(chkTheftVandalism);

            #endregion

            #region Show All Auto Carriers

            mnuShowAllAutoCarriers.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/ShowAllAutoCarriers");

            frmLoading.lblInfo.Text = "Get All Available Auto Carriers";
            frmLoading.Refresh();
            SetOpenWebsiteAutoCarriers(mnuShowAllAutoCarriers.Checked ? QRGlobals.StateAutoSitesList : agencySites);
            #endregion

            #region Show All Flood Carriers

            mnuShowAllFloodCarriers.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/ShowAllFloodCarriers");

            frmLoading.lblInfo.Text = "Get All Available Flood Carriers";
            frmLoading.Refresh();
            SetOpenWebsiteFloodCarriers(mnuShowAllFloodCarriers.Checked ? QRGlobals.StateFloodSitesList : agencySites);
            #endregion

            this.mnuTestArea.Visible = false;
            this.mnuCarrierTesting.Visible = false;
            // The test and carrier-testing menus start hidden. Company IDs get the full set, each
            // listed agency ID opens only its own items, and any other ID leaves them hidden.
            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                this.mnuTestArea.Visible = true;
                this.mnuCarrierTesting.Visible = true;
                this.mnuCarrierTestingHeritage.Visible = true;
                this.mnuCarrierTestingSlideSite.Visible = true;
                this.mnuCarrierTestingSlideAPI.Visible = true;
                this.mnuCarrierTestingFenixGeneralAPI.Visible = true; this.mnuOpenWebsiteAutoFenixGeneral.Visible = true;
                this.mnuCarrierTestingPeoplesTrustAPI.Visible = true;
                this.mnuCarrierTestNatGenBeyondFloodAPI.Visible = true;
                this.mnuAutoOpenWebsiteTheGeneral.Visible = true;
                this.mnuCarrierTestingCentauriBriteCoreAPI.Visible = true;
                this.mnuCentauriBriteCore.Visible = true;
                this.mnuCarrierTestingQuabeToAPI.Visible = true;
                this.mnuOpenWebSiteQuabeTo.Visible = true;
                this.mnuCarrierTestingUniversalNAAPI.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR335356264448")
            {
                this.mnuCarrierTesting.Visible = true;
                this.mnuCarrierTestingAssuranceAmericaProductionQuote.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR86702944885")
            {
                this.mnuCarrierTesting.Visible = true;
                this.mnuCarrierTestingHeritage.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR369247974301")
            {
                this.mnuCarrierTestingFenixGeneralAPI.Visible = true; this.mnuOpenWebsiteAutoFenixGeneral.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR166726771216")
            {
                this.mnuCarrierTesting.Visible = true;
                this.mnuCarrierTestingPeoplesTrustAPI.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR404391183135")
            {
                this.mnuAutoOpenWebsiteTheGeneral.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR413489011932")
            {
                this.mnuCarrierTesting.Visible = true;
                this.mnuCarrierTestingRootAPI.Visible = true; this.mnuOpenWebsiteAutoRootAPI.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR321019391347")
            {
                this.mnuCarrierTesting.Visible = true;
                this.mnuCarrierTestingAutoClubGroupAPI.Visible = true;
                this.mnuOpenWebSiteAAA.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR425824757929")
            {
                this.mnuCarrierTesting.Visible = true;
                this.mnuCarrierTestingCentauriBriteCoreAPI.Visible = true;
                this.mnuCentauriBriteCore.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR430750401949")
            {
                this.mnuCarrierTesting.Visible = true;
                this.mnuCarrierTestingQuabeToAPI.Visible = true;
                this.mnuOpenWebSiteQuabeTo.Visible = true;
            }
            else if (QRGlobals.agency.QRId == "QR158256336274")
            {
                this.mnuCarrierTesting.Visible = true;
                this.mnuCarrierTestingUniversalNAAPI.Visible = true;
            }

            #region Load Handsfree QueueList

            frmLoading.lblInfo.Text = "Filling Queue List";
            frmLoading.Refresh();

            FillQueueList();
            FillAutoQueueList();

            // The ListChanged handler is attached before DataSource is set, so the reset raised by
            // that assignment already reaches it. The queue is copied into a new List, so later
            // changes to handsFreeFloodQueue don't show until the source is rebuilt.
            handsFreeFloodQueueBindingSource.ListChanged += HandsFreeFloodQueueBindingSource_ListChanged;
            handsFreeFloodQueueBindingSource.DataSource = new List<HandsFreeSubmission>(handsFreeFloodQueue);
            lstFloodQueuedLeads.DataSource = handsFreeFloodQueueBindingSource;
            lstFloodQueuedLeads.DisplayMember = "DisplayName";

            FillFloodQueueList();

            // The start button depends only on the home queue list; auto and flood queue counts
            // don't enable it. Enabled, it gets a DodgerBlue, bold, 10-point look, and disabled, a
            // grey, regular, 8-point one.
            if (lstQueueLeads.Items.Count > 0)
            {
                btnStartHandsFree.Enabled = true;
                btnStartHandsFree.BackColor = Color.DodgerBlue;
                btnStartHandsFree.ForeColor = Color.White;
                btnStartHandsFree.Font = new Font("Serif", 10, FontStyle.Bold);
            }
            else
            {
                btnStartHandsFree.Enabled = false;
                btnStartHandsFree.BackColor = Color.Gainsboro;
                btnStartHandsFree.ForeColor = Color.DimGray;
                btnStartHandsFree.Font = new Font("Serif", 8, FontStyle.Regular);
            }
            #endregion

            #region Final Prep

            frmLoading.lblInfo.Text = "Applying Feng Shui";
            frmLoading.Refresh();

            mnuEnableSaveGrouping.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableSaveGrouping");

            // chkMyLeadsOnly is changed with its handler detached, so setting Checked doesn't run
            // chkMyLeadsOnly_CheckedChanged during load, and the handler is re-attached right
            // after. Users who can't see all leads are forced to their own leads. Users who can
            // see all leads, with DisableMyLeadsOnly set, have the box cleared and the menu item
            // checked.
            if (!QRGlobals.User.CanSeeAllLeads)
            {
                chkMyLeadsOnly.CheckedChanged -= chkMyLeadsOnly_CheckedChanged;
                chkMyLeadsOnly.Checked = true;
                chkMyLeadsOnly.CheckedChanged += chkMyLeadsOnly_CheckedChanged;
            }

            if (QRGlobals.User.CanSeeAllLeads)
            {
                if (XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/DisableMyLeadsOnly"))
                {
                    chkMyLeadsOnly.CheckedChanged -= chkMyLeadsOnly_CheckedChanged;
                    disableMyLeadsOnlyToolStripMenuItem.Checked = true;
                    chkMyLeadsOnly.Checked = false;
                    chkMyLeadsOnly.CheckedChanged += chkMyLeadsOnly_CheckedChanged;
                }
            }

            SetComboLeadTypeData();

            // When the LoadLeadsOnStartup node is missing, the default is true and is written
            // back, so later starts read the stored value. With the option on, the lead type is
            // set to "All Leads" and leads are fetched now. Otherwise the lead type selection is
            // blanked.
            LoadLeadsOnStartup = XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/LoadLeadsOnStartup");
            var NodeExists = XMLClass.NodeAlreadyExists(QRGlobals.DefaultsFile, "Defaults/LoadLeadsOnStartup");
            if (!NodeExists)
            {
                LoadLeadsOnStartup = true;
                mnuLoadLeadsOnStartup.Checked = true;
                XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/LoadLeadsOnStartup", mnuLoadLeadsOnStartup.Checked.ToString());
            }
            else
            {
                LoadLeadsOnStartup = XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/LoadLeadsOnStartup");
                mnuLoadLeadsOnStartup.Checked = LoadLeadsOnStartup;
            }

            if (LoadLeadsOnStartup)
            {
                cboLeadType.Text = "All Leads";
                GetThoseLeads();
            }
            else
            {
                cboLeadType.SelectedItem = "";
            }

            // lblAdmin shows when the user account is an administrator, and lblRunAsAdmin when the
            // process itself runs elevated. Under UAC the two can differ.
            if (RegistryEditor.LocalMachine.IsUserAdministrator())
                lblAdmin.Visible = true;

            lblRunAsAdmin.Visible = CyviRix.CommonFunctions.ProgramRunningAsAdmin();

            SetExclusions();

            QRFrontDoorClient.GetAgencyLogo(QRGlobals.agency.QRId);
            #endregion

            #region Setup Hawksoft

            // For agencies with the service checked here, the folder chain under the Personal
            // folder is created one level at a time. A file watcher then points either at the
            // import path from the integration's config file, with each "/" doubled, or at the
            // default input folder. SynchronizingObject = this raises the watcher's events on the
            // UI thread. Errors are logged, and the watcher may then stay off.
            if (QRGlobals.agency.AgencyServices.Any(x => x.Name == "Hawksoft"))
            {
                frmLoading.lblInfo.Text = "Setting up Hawksoft";
                frmLoading.Refresh();
                try
                {
                    var HawksoftPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "BelmeRo");
                    if (!Directory.Exists(HawksoftPath))
                    {
                        Directory.CreateDirectory(HawksoftPath);
                        CF.WaitUsingTicks(1);
                    }

                    HawksoftPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "BelmeRo\\Hawksoft");
                    if (!Directory.Exists(HawksoftPath))
                    {
                        Directory.CreateDirectory(HawksoftPath);
                        CF.WaitUsingTicks(1);
                    }

                    HawksoftPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "BelmeRo\\Hawksoft\\Input");
                    if (!Directory.Exists(HawksoftPath))
                    {
                        Directory.CreateDirectory(HawksoftPath);
                        CF.WaitUsingTicks(1);
                    }


                    var hawksoftConfigFile = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "Hawksoft.xml");
                    string hawksoftPath = XMLClass.GetNodeValue(hawksoftConfigFile, "Options", "HawksoftImport");
                    if (!string.IsNullOrEmpty(hawksoftPath))
                    {
                        fswHawksoft.Path = hawksoftPath.Replace("/", "//");
                        fswHawksoft.SynchronizingObject = this;
                        fswHawksoft.Filter = "FromHawkSoft*.xml";
                    }
                    else
                    {
                        fswHawksoft.Path = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "BelmeRo\\Hawksoft\\Input");
                        fswHawksoft.SynchronizingObject = this;
                        // Hawksoft Version < 4.9.2
                        fswHawksoft.Path = fswHawksoft.Path.Replace("Document", "My Document");

                        fswHawksoft.Filter = "FromHawkSoft*.xml";

                    }
                    fswHawksoft.EnableRaisingEvents = true;


                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error Creating Hawksoft Directory:  " + ex.Message, "belmero");
                }
            }
            #endregion

            #region Setup Applied

            // For agencies with this service, the export folder is created only when QRDocsFolder
            // exists, and files in it created more than one day ago, in UTC, are deleted. A
            // watcher on the fixed integration folder, created if missing, then reports every file
            // on the UI thread.
            if (QRGlobals.agency.AgencyServices.Any(x => x.Name == "Applied TAM"))
            {


                if (Directory.Exists(QRGlobals.QRDocsFolder))
                    if (!Directory.Exists(QRGlobals.AppliedFolder))
                        Directory.CreateDirectory(QRGlobals.AppliedFolder);


                if ((Directory.Exists(QRGlobals.QRDocsFolder)) && (Directory.Exists(QRGlobals.AppliedFolder)))
                {
                    DirectoryInfo info = new DirectoryInfo(QRGlobals.AppliedFolder);
                    FileInfo[] filesApplied = info.GetFiles();

                    foreach (FileInfo fi in filesApplied)
                    {
                        if (DateTime.UtcNow - fi.CreationTimeUtc > TimeSpan.FromDays(1))
                            File.Delete(fi.FullName);
                    }
                }

                frmLoading.lblInfo.Text = "Setting Up Applied";
                frmLoading.Refresh();

                var IntegrationPath = "C:\\Applied Systems\\AppliedOnLineVCI\\IntData";
                if (!Directory.Exists(IntegrationPath))
                {
                    Directory.CreateDirectory(IntegrationPath);
                    CF.WaitUsingTicks(1);
                }

                fswApplied.Path = "C:\\Applied Systems\\AppliedOnLineVCI\\IntData";
                fswApplied.SynchronizingObject = this;
                fswApplied.Filter = ("*.*");
                fswApplied.EnableRaisingEvents = true;
            }
            #endregion

            #region Get Stuff From Applied
            // A first command-line argument containing "C:" is treated as a file to import. The
            // client, the property and a fresh, empty underwriting object are pushed into the
            // form. The county is looked up only when the import gave a ZIP code but no county.
            if (args.Length != 0 && !string.IsNullOrEmpty(args[0]))
            {
                Logging.writeLog(string.Format("Records Args information for TAM File. Args[0] = \"{0}\"", args[0]), "belmero");
                if (args[0].Contains("C:"))
                {
                    frmLoading.lblInfo.Text = "Importing TAM File";
                    frmLoading.Refresh();
                    Applied myApplied = new Applied();
                    myApplied.Import(args[0]);
                    myApplied = null;
                    PopulateFormWithClientInfo(QRGlobals.client);
                    PopulateFormWithPropertyInfo(QRGlobals.ho);

                    QRGlobals.ho.underwriting = new Underwriting();
                    PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);

                    if (String.IsNullOrEmpty(QRGlobals.ho.County) && !String.IsNullOrEmpty(QRGlobals.ho.Zip))
                        GetPropertyCounty();
                }
            }
            #endregion

            #region Sync Server Agency Information
            frmLoading.lblInfo.Text = "Synchronizing Agency Information. . .";
            frmLoading.Refresh();
            #endregion

            #region Get Stuff From Applied Integration
            if (args.Length != 0 && !string.IsNullOrEmpty(args[0]))
            {
                Logging.writeLog(string.Format("Records Args information for TAM File. Args[0] = \"{0}\"", args[0]), "belmero");
                // The same import runs for an argument containing "AS_TEMP".
                if (args[0].Contains("AS_TEMP"))
                {
                    frmLoading.lblInfo.Text = "Importing Applied / TAM Object";
                    frmLoading.Refresh();
                    Applied myApplied = new Applied();
                    myApplied.Import(args[0]);
                    myApplied = null;
                    PopulateFormWithClientInfo(QRGlobals.client);
                    PopulateFormWithPropertyInfo(QRGlobals.ho);
                    QRGlobals.ho.underwriting = new Underwriting();
                    PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);

                    if (String.IsNullOrEmpty(QRGlobals.ho.County) && !String.IsNullOrEmpty(QRGlobals.ho.Zip))
                        GetPropertyCounty();
                }
            }
            #endregion

            // The option is read again here. When it is set, the six applicant name boxes stop
            // converting typed text to another case.
            mnuDisableNameAllUppercase.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/DisableNameAllUppercase");
            if (mnuDisableNameAllUppercase.Checked)
            {
                txtNameFirst.CharacterCasing = CharacterCasing.Normal;
                txtNameMiddle.CharacterCasing = CharacterCasing.Normal;
                txtNameLast.CharacterCasing = CharacterCasing.Normal;
                txtCoApplicantNameFirst.CharacterCasing = CharacterCasing.Normal;
                txtCoApplicantNameMiddle.CharacterCasing = CharacterCasing.Normal;
                txtCoApplicantNameLast.CharacterCasing = CharacterCasing.Normal;

            }
            chkNoZeroPremiumsPrint.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/NoZeroPremiumsOnPrint");
            frmLoading.lblInfo.Text = "Checking For Notifications";
            frmLoading.Refresh();
            frmLoading.Visible = false;
            // One specific training ID gets a notice dialog on every start, and the survey below
            // is skipped for it.
            if (QRGlobals.agency.QRId == "QR73049302035")
            {
                var title = "Sample Agency Training Account";
                var message = "\r\nThis is set to a training account for Sample Agency and is for training purposes only.\r\nOnce you have finished training contact BelmeRo to get your very own BelmeRo Id!";
                using (FormNotice fn = new FormNotice(title, message))
                {
                    fn.StartPosition = FormStartPosition.CenterParent;
                    fn.ShowDialog(this);
                }
            }

            if (!mnuStartLocalBot.Checked)
            {
                if (QRGlobals.agency.QRId != "QR73049302035")
                {
                    #region Show Survey
                    try
                    {
                        if (!File.Exists(QRGlobals.SurveyDataFile)) XMLClass.CreateXML(QRGlobals.SurveyDataFile, "Surveys");

                        string currentSurveyName = "Post-Support Q4 2015"; //<-- Make sure this is the name in the XML for a Survey that is turned on.
                        string surveyTriggeredTime = XMLClass.GetNodeValue(QRGlobals.SurveyDataFile, "Surveys", "SurveyTriggeredTime");
                        string surveyNameInFile = XMLClass.GetNodeValue(QRGlobals.SurveyDataFile, "Surveys", "SurveyName");
                        string surveyCompletedInFile = XMLClass.GetNodeValue(QRGlobals.SurveyDataFile, "Surveys", "SurveyCompleted");
                        bool optOut = XMLClass.GetNodeValue(QRGlobals.SurveyDataFile, "Surveys", "OptOut") == "True" ? true : false;

                        // The survey shows only when the data file names the current survey and
                        // has a trigger time, OptOut isn't exactly "True", and the survey is
                        // neither completed nor declined. More than one hour must also have passed
                        // since the trigger: a trigger three hours ago gives 3 and shows it.
                        // Company IDs force the duration to 2, so they see it as soon as the other
                        // conditions hold. An unparseable trigger time throws, and the survey is
                        // skipped.
                        if (!string.IsNullOrEmpty(surveyNameInFile) && !string.IsNullOrEmpty(surveyTriggeredTime) && !optOut)
                        {
                            if (surveyNameInFile == currentSurveyName && surveyCompletedInFile != "Yes" && surveyCompletedInFile != "Declined")
                            {
                                DateTime trigger = Convert.ToDateTime(surveyTriggeredTime);
                                double dur = (DateTime.Now - trigger).TotalHours;

                                if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId)) dur = 2;

                                if (dur > 1)
                                {
                                    using (FormSurveyNotification fSurvey = new FormSurveyNotification())
                                    {
                                        fSurvey.StartPosition = FormStartPosition.CenterParent;
                                        fSurvey.BringToFront();
                                        fSurvey.ShowDialog(this);
                                    }

                                }
                            }
                        }

                    }
                    catch { }
                    #endregion
                }
            }

            frmLoading.Visible = true;
            frmLoading.lblInfo.Text = "Copying Files";
            frmLoading.Refresh();

            Logging.writeLog("FINISHED", "BelmeRo");
            CopyFiles("Docs");
            CopyFiles("Images");

            //Start saving last entered premium amounts.
            if (QRGlobals.CalcAmounts != null)
            {
                // Only non-empty amounts are written, so a blank value keeps the previous default
                // in the file.
                if (!string.IsNullOrEmpty(QRGlobals.CalcAmounts.Economy)) XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/Economy", QRGlobals.CalcAmounts.Economy);
                if (!string.IsNullOrEmpty(QRGlobals.CalcAmounts.Standard)) XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/Standard", QRGlobals.CalcAmounts.Standard);
                if (!string.IsNullOrEmpty(QRGlobals.CalcAmounts.AboveAverage)) XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/AboveAverage", QRGlobals.CalcAmounts.AboveAverage);
                if (!string.IsNullOrEmpty(QRGlobals.CalcAmounts.Custom)) XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/Custom", QRGlobals.CalcAmounts.Custom);
                if (!string.IsNullOrEmpty(QRGlobals.CalcAmounts.Premium)) XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/Premium", QRGlobals.CalcAmounts.Premium);
            }

            //Start building QuickLinks
            frmLoading.lblInfo.Text = "Building QuickLinks";
            frmLoading.Refresh();
            BuildQuickLinks();

            #region Enable Feature Plugin
            // Feature-usage and mouse-wheel handlers are attached after every control has its
            // final data.
            ControlExtension.AddFeatureUsageEvent<ToolStripMenuItem>(this);
            ControlExtension.AddFeatureUsageEvent<Button>(this);
            ControlExtension.AddMouseWheelHandle<ComboBox>(this);
            #endregion

            if (QRGlobals.agency != null)
                if (QRGlobals.agency.State == "MA")
                    this.cboRoofMaterial.DataSource = this.roofMaterialMAList;
            // The remote-quote timer gets a random interval from CF.RandomNumberCreate(5000,
            // 10000). The daily update time starts at 07:00 today, moves to tomorrow if that has
            // passed, and then gets a random 0–120 minute offset. Started at 09:30 with an offset
            // of 45, it becomes 07:45 the next day. CheckNewUpdate is hooked to Application.Idle,
            // so it runs whenever the message loop goes idle.
            timerRemoteQuote.Interval = CF.RandomNumberCreate(5000, 10000);
            checkForUpdateTime = DateTime.Today.AddHours(7);
            if (DateTime.Compare(checkForUpdateTime, DateTime.Now) < 0) checkForUpdateTime = checkForUpdateTime.AddDays(1);
            checkForUpdateTime = checkForUpdateTime.AddMinutes(CF.RandomNumberCreate(0, 120));
            Application.Idle += new EventHandler(CheckNewUpdate);
            QRGlobals.LeadChanged = false;

            try
            {
                // The previous carrier login log is removed, and the log call runs only when a
                // file was actually deleted.
                string CarrierLogin = System.IO.Path.Combine(QRGlobals.LoggingFolder, "CarrierLogin.log");
                if (File.Exists(CarrierLogin))
                {
                    File.Delete(CarrierLogin);
                    Logging.writeLog("Created Carrier Login File", "CarrierLogin");
                }

            }
            catch { }


            frmLoading.lblInfo.Text = "Cleaning Up Log Files. . .";
            frmLoading.Refresh();
            // The cleanup tasks are started and not awaited, so they run alongside the rest of
            // startup and after it. History folder cleanup is chained with ContinueWith, so it
            // starts only after the history file deletion ends, whether that succeeded or failed.
            Task.Factory.StartNew(() => DeleteOldLogFiles());


            frmLoading.lblInfo.Text = "Cleaning Up History Files. . .";
            frmLoading.Refresh();
            var historyDeleteFiles = Task.Factory.StartNew(() => DeleteOldHistoryFiles());
            historyDeleteFiles.ContinueWith(priorTask => Task.Factory.StartNew(() => DeleteOldHistoryFolders()));

            frmLoading.lblInfo.Text = "Cleaning Up XML Files. . .";
            frmLoading.Refresh();
            Task.Factory.StartNew(() => DeleteOldXMLFiles());


            frmLoading.lblInfo.Text = "Cleaning up Json Files. . .";
            frmLoading.Refresh();
            Task.Factory.StartNew(() => DeleteOldJsonFiles());

            frmLoading.lblInfo.Text = "Cleaning up Automation Files. . .";
            frmLoading.Refresh();
            Task.Factory.StartNew(() => DeleteOldSeleniumFiles());


            // Users who can see all leads end startup with My Leads Only cleared, whatever was set
            // above, again with the handler detached.
            if (QRGlobals.User.CanSeeAllLeads && chkMyLeadsOnly.Checked)
            {
                chkMyLeadsOnly.CheckedChanged -= chkMyLeadsOnly_CheckedChanged;
                chkMyLeadsOnly.Checked = false;
                chkMyLeadsOnly.CheckedChanged += chkMyLeadsOnly_CheckedChanged;
            }


            // The predictor range starts at position 1, labelled "Within 30 Days".
            trbPredictorRange.Value = 1;
            lblPredictorTimeFrame.Text = "Within 30 Days";


            CheckWindowsVersionBuild();

            if (QRGlobals.IsQRMaster)
            {
                // Quote ID columns are shown only on master installs. The document button columns
                // below are hidden for everyone.
                this.dgvQuotes.Columns["txtPropertyQuoteId"].Visible = true;
                this.dgvAutoQuotes.Columns["txtAutoQuoteId"].Visible = true;
                this.dgvFloodQuotes.Columns["txtFloodQuoteId"].Visible = true;
            }

            this.dgvQuotes.Columns["btnPropertyQuoteDoc"].Visible = false; //Turning off because available in the document tab. It is confusing this way. 
            this.dgvAutoQuotes.Columns["btnAutoQuoteDoc"].Visible = false;
            this.dgvFloodQuotes.Columns["btnFloodQuoteDoc"].Visible = false;


            var ams360ConfigFile = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "AMS360.xml");
            // The policy-export watcher is enabled only when the config file exists, its path
            // value isn't "NoFile" and that directory exists. A missing node or folder leaves the
            // watcher off.
            if (File.Exists(ams360ConfigFile))
            {
                var ams360ConfigFilex = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "AMS360.xml");
                if (File.Exists(ams360ConfigFilex))
                {
                    var expImpPath = XMLClass.GetNodeValue(ams360ConfigFilex, "Options", "AMS360PolicyExport");
                    if (expImpPath != "NoFile")
                    {
                        var directical = XMLClass.GetNodeValue(ams360ConfigFilex, "Options", "AMS360PolicyExport");
                        if (Directory.Exists(directical))
                        {
                            fswAMS360.Path = XMLClass.GetNodeValue(ams360ConfigFilex, "Options", "AMS360PolicyExport");
                            fswAMS360.SynchronizingObject = this;
                            fswAMS360.Filter = ("*.*");
                            fswAMS360.EnableRaisingEvents = true;
                        }
                    }
                }

            }
            // Reaching this point clears InLoadEvent, hides the loading window and drops the
            // reference to it. frmLoading is created anew at the start of every LoadQR call.
            InLoadEvent = false;

            frmLoading.Visible = false;
            frmLoading = null;
        }

    }
}
