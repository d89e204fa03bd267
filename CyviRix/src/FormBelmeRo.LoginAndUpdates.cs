using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region Login and updates
        /// <summary>
        /// Signs a user of the agency in. With showBelmeRo (auto login) the name and password saved
        /// in the login settings file are tried without asking and the window shows straight away;
        /// otherwise the login dialog is shown. True when a user is signed in.
        /// </summary>
        private bool BelmeRoLogin(bool showBelmeRo = false)
        {
            if (showBelmeRo)
            {
                string name = XMLClass.GetNodeValue(QRGlobals.LoginSettingsFile, "/Login/Name");
                string password = XMLClass.GetNodeValue(QRGlobals.LoginSettingsFile, "/Login/Password");
                if (!string.IsNullOrWhiteSpace(name) && !string.IsNullOrEmpty(password))
                {
                    AgencyUser user = QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, name);
                    if (user != null && user.Id != 0 && QRFrontDoorClient.LoginAgencyUser(QRGlobals.agency.Agency_Id.ToString(), user.EmailAddress, password))
                    {
                        user.Password = password;
                        QRGlobals.User = user;
                        Logging.writeLog("Auto login as " + user.EmailAddress, "BelmeRo");
                        return true;
                    }
                }
                Logging.writeLog("Auto login failed", "BelmeRo");
                return false;
            }

            AgencyUser before = QRGlobals.User;
            QRGlobals.User = null;
            using (FormQRDatabaseLogin form = new FormQRDatabaseLogin(QRGlobals.agency.DatabaseName) { StartPosition = FormStartPosition.CenterScreen, TopMost = true })
                form.ShowDialog();
            // The dialog leaves a user with the password it accepted only after a good login.
            if (QRGlobals.User != null && QRGlobals.User.Id != 0 && !string.IsNullOrEmpty(QRGlobals.User.Password))
            {
                Logging.writeLog("Logged in as " + QRGlobals.User.EmailAddress, "BelmeRo");
                return true;
            }
            QRGlobals.User = before;
            return false;
        }

        /// <summary>
        /// Hands the update to the updater beside the program (it downloads and runs the setup of
        /// the version) and closes the window so the setup can replace the files.
        /// </summary>
        private void UpdateBelmeRo(string version)
        {
            string updater = Path.Combine(QRGlobals.BelmeRoProgramDirectory, "SOLSARO.exe");
            if (!File.Exists(updater))
            {
                Logging.writeLog("Updater not found: " + updater, "BelmeRo");
                MessageBox.Show(this, "The updater could not be found in " + QRGlobals.BelmeRoProgramDirectory + ". Please reinstall BelmeRo.", "Update Issue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Logging.writeLog("Starting updater for version " + version, "BelmeRo");
            Process.Start(new ProcessStartInfo(updater, version) { UseShellExecute = true, WorkingDirectory = QRGlobals.BelmeRoProgramDirectory });
            unloadMe = true;
            QRGlobals.LeadChanged = false;
            Application.Exit();
        }

        /// <summary>
        /// Application.Idle: once the daily check time has passed, the agency's version is read
        /// again and, with automatic updates on and no quoting running, a newer version is
        /// installed; otherwise the update panel is shown.
        /// </summary>
        private void CheckNewUpdate(object sender, EventArgs e)
        {
            if (DateTime.Compare(checkForUpdateTime, DateTime.Now) > 0) return;
            checkForUpdateTime = DateTime.Today.AddDays(1).AddHours(7).AddMinutes(CF.RandomNumberCreate(0, 120));
            try
            {
                Agency agency = QRFrontDoorClient.GetAgencyByQRId(QRGlobals.agency.QRId);
                if (agency == null || string.IsNullOrEmpty(agency.BelmeRoVersion) || agency.BelmeRoVersion == QRGlobals.QRVersionLocal) return;
                Logging.writeLog("Updates are available: " + agency.BelmeRoVersion, "BelmeRo");
                if (mnuAutoUpdate.Checked && !QRGlobals.QuoteBotRunning && !QRGlobals.LeadChanged)
                {
                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/LastTriedInstall", agency.BelmeRoVersion);
                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/VersionUpdateAttemptNumber", "1");
                    UpdateBelmeRo(agency.BelmeRoVersion);
                }
                else
                {
                    pnlUpdate.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("CheckNewUpdate: " + ex.Message, "BelmeRo");
            }
        }

        private void btnUpdateQuoteRush_Click(object sender, EventArgs e)
        {
            if (QRGlobals.LeadChanged && !string.IsNullOrEmpty(txtNameLast.Text)) SaveClient();
            Logging.writeLog("Starting BelmeRo Update", "BelmeRo");
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/LastTriedInstall", QRGlobals.agency.BelmeRoVersion);
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/VersionUpdateAttemptNumber", "1");
            UpdateBelmeRo(QRGlobals.agency.BelmeRoVersion);
        }

        private void mnuUpdateBelmeRo_Click(object sender, EventArgs e) => btnUpdateQuoteRush_Click(sender, e);

        /// <summary>
        /// Help > Support Tools: installs the front door's latest early access version.
        /// </summary>
        private void mnuUpdateEarlyAccess_Click(object sender, EventArgs e)
        {
            if (QRGlobals.LeadChanged && !string.IsNullOrEmpty(txtNameLast.Text)) SaveClient();
            UpdateBelmeRo(QRFrontDoorClient.GetLatestBelmeRoEarlyAccessVersionInformation().VersionNumber);
        }

        /// <summary>
        /// Help > Support Tools: installs the front door's current release version.
        /// </summary>
        private void mnuUpdateCurrentRelease_Click(object sender, EventArgs e)
        {
            if (QRGlobals.LeadChanged && !string.IsNullOrEmpty(txtNameLast.Text)) SaveClient();
            UpdateBelmeRo(QRFrontDoorClient.GetLatestBelmeRoReleaseVersionInformation().VersionNumber);
        }

        private void mnuAutoUpdate_Click(object sender, EventArgs e)
        {
            XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/AutoUpdate", mnuAutoUpdate.Checked.ToString());
        }

        private void mnuAutoLogin_Click(object sender, EventArgs e)
        {
            XMLClass.SetNodeValue(QRGlobals.RemoteQuoteFile, "Options/AutoLogin", mnuAutoLogin.Checked.ToString());
        }
        #endregion
    }
}
