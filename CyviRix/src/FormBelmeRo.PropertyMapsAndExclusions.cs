using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Carriers offered only to the BelmeRo companies for testing, as "Carrier - FormTypes -
        /// States", and to one agency, as "QRID - Carrier - FormTypes - States". The front door's
        /// carrier lists and the credentials form add them.
        /// </summary>
        internal static List<string> TestCarriers = new List<string>();
        internal static List<string> TestCarriersByAgency = new List<string>();

        /// <summary>
        /// The property address of the form as a map query: spaces become "+".
        /// </summary>
        private string PropertyAddressQuery()
        {
            return string.Join(",+", new[] { txtPropertyAddress.Text.Trim(), txtPropertyCity.Text.Trim(), cboPropertyState.Text, txtPropertyZip.Text }).Replace(" ", "+");
        }

        /// <summary>
        /// Opens Bing Maps' aerial view of the property address.
        /// </summary>
        internal void OpenBing2()
        {
            OpenMapUrl("https://www.bing.com/maps?q=" + PropertyAddressQuery() + "&style=a&lvl=20");
        }

        /// <summary>
        /// Opens Google Maps' satellite view of the property address, the query the lat/long
        /// look-up uses.
        /// </summary>
        internal void OpenGoogle2()
        {
            OpenMapUrl("https://maps.google.com/maps?q=" + PropertyAddressQuery() + "&v=satellite&t=h&z=20");
        }

        private void OpenMapUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Open map " + url + ": " + ex.Message, "BelmeRo");
            }
        }

        /// <summary>
        /// When BelmeRo runs as administrator, the program folder and the QRDocs folder (browser
        /// drivers, downloaded quotes, logs) are excluded from Windows Defender scanning, so
        /// scanning does not lock the files the carriers' browsers work with. Failures are logged
        /// only.
        /// </summary>
        private void SetExclusions()
        {
            if (!CF.ProgramRunningAsAdmin()) return;
            foreach (string folder in new[] { QRGlobals.BelmeRoProgramDirectory, QRGlobals.QRDocsFolder })
            {
                if (string.IsNullOrWhiteSpace(folder)) continue;
                try
                {
                    ProcessStartInfo psi = new ProcessStartInfo("powershell.exe", "-NoProfile -NonInteractive -Command \"Add-MpPreference -ExclusionPath '" + folder.Replace("'", "''") + "'\"")
                    {
                        CreateNoWindow = true,
                        UseShellExecute = false
                    };
                    using (Process p = Process.Start(psi))
                        p?.WaitForExit(15000);
                    Logging.writeLog("Defender exclusion set for " + folder, "BelmeRo");
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Defender exclusion for " + folder + " failed: " + ex.Message, "BelmeRo");
                }
            }
        }
    }
}
