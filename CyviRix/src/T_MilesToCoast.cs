using System;
using System.IO;
using System.Windows.Forms;
using CyviRix.Automation;
using Log = CyviRix.Logging;


namespace CyviRix
{
    /// <summary>
    /// Finds the property's distance to the coast: the property is shown on the map and the agent
    /// enters the miles measured there. The result goes to hd.MilesToCoast; hd.Error is set when no
    /// distance was found.
    /// </summary>
    public static class T_MilesToCoast
    {
        static readonly string siteName = "Miles To Coast";

        static private IAutomateBrowser browser { get; set; }
        static private FormSiteInfo infoBox;

        //main method
        internal static void OpenSite(HomeDetails hd, bool LeaveSiteOpen = true)
        {
            hd.Error = false;

            if (hd.Logging)
            {
                // The log file for this site is deleted first so that each run starts a fresh log.
                string logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");

                if (File.Exists(logFilePath))
                {
                    File.Delete(logFilePath);
                }
            }

            browser = new AutomateChrome(siteName);
            infoBox = new FormSiteInfo(null, siteName);
            try
            {
                // Creating the browser is tried a second time when the first attempt fails.
                if (!browser.CreateNewInstance(false, true, false))
                    browser.CreateNewInstance(false, true, false);

                // Spaces become "+" for the map query string, as for the property's map elsewhere.
                string url = "https://maps.google.com/maps?q=" + hd.Address?.Trim().Replace(" ", "+") + ",+" + hd.City?.Trim().Replace(" ", "+") + ",+" + hd.State + ",+" + hd.Zip + "&v=satellite&t=h&z=12";
                Log.writeLog("The url being used for the miles to coast is " + url, siteName);

                infoBox.Update(browser.SafehWnd(), "Opening Up " + siteName, siteName);
                browser.GoTo(url);
                browser.Maximize();

                infoBox.Update(browser.SafehWnd(), "Measure the distance from the property to the coast, please continue manually", siteName, true);

                FormFixEntry frmFixEntry = new FormFixEntry("Required", "Numeric", "Positive");
                frmFixEntry.txtMessage.Text = "Enter the property's distance to the coast";
                frmFixEntry.txtEntry.Text = "";
                frmFixEntry.lblEntry.Text = "Miles To Coast";
                frmFixEntry.TopMost = true;
                frmFixEntry.StartPosition = FormStartPosition.CenterScreen;
                frmFixEntry.ShowDialog();

                if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                    hd.MilesToCoast = frmFixEntry.txtEntry.Text;
                else
                    hd.Error = true;
            }
            catch (Exception ex)
            {
                Log.writeLog(ex.Message, siteName);
                hd.Error = true;
            }
            finally
            {
                infoBox.Close();
                if (!LeaveSiteOpen)
                {
                    try { browser.Close(); } catch { }
                }
                hd.Finished = true;
            }
        }
    }
}
