using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Waits, logging, the quoting user and agency, form controls and the machine itself.
    /// </summary>
    public static partial class CommonFunctions
    {
        #region Waits and Logging

        /// <summary>
        /// Waits one second; see WaitUsingTicks(double).
        /// </summary>
        public static void WaitUsingTicks()
        {
            WaitUsingTicks(1);
        }

        /// <summary>
        /// Waits the given number of seconds (fractions allowed, e.g. 0.5) by watching the clock
        /// ticks, pumping window messages all the while so the forms stay responsive and their
        /// buttons (Next Site, Cancel) keep working during the wait.
        /// </summary>
        public static void WaitUsingTicks(double Seconds)
        {
            long endTicks = DateTime.Now.Ticks + (long)(Seconds * TimeSpan.TicksPerSecond);
            while (DateTime.Now.Ticks < endTicks)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Seconds since the given start time, e.g. while (... && CF.ElapsedTime(start) &lt; 30).
        /// </summary>
        public static double ElapsedTime(DateTime StartTime)
        {
            return (DateTime.Now - StartTime).TotalSeconds;
        }

        /// <summary>
        /// Logs an exception with the line it was thrown from. The line number comes from the top
        /// frame of the exception's stack and is 0 when no debug symbols are present.
        /// </summary>
        public static void LogLineError(Exception ex, string LogFileName)
        {
            if (ex == null)
                return;

            int lineNumber = 0;
            string method = "";
            try
            {
                StackFrame frame = new StackTrace(ex, true).GetFrame(0);
                if (frame != null)
                {
                    lineNumber = frame.GetFileLineNumber();
                    method = frame.GetMethod()?.Name ?? "";
                }
            }
            catch { }

            Logging.writeLog(string.Format("ERROR in {0} at line number {1}. {2}", method, lineNumber, ex.Message), LogFileName);
        }

        /// <summary>
        /// Writes who is quoting from where at the top of a carrier log: the agency (name and
        /// QRId), the user, the machine, Windows and the program version.
        /// </summary>
        public static void LogAgencyAndPCDetails(string LogFileName)
        {
            try
            {
                Logging.writeLog("AGENCY:  " + QRGlobals.agency?.AgencyName + " (" + QRGlobals.agency?.QRId + ")", LogFileName);
                Logging.writeLog("USER:  " + QRGlobals.User?.EmailAddress, LogFileName);
                Logging.writeLog("PC:  " + QRGlobals.PCName + " - " + (string.IsNullOrWhiteSpace(QRGlobals.OSVersion) ? Environment.OSVersion.ToString() : QRGlobals.OSVersion), LogFileName);
                Logging.writeLog("VERSION:  " + QRGlobals.QRVersionLocal, LogFileName);
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
            }
        }

        #endregion

        #region Agency and User

        /// <summary>
        /// True when the signed-in agency is the given one (QRId compared without regard to case).
        /// </summary>
        public static bool CheckQRIdMatch(string QRId)
        {
            if (string.IsNullOrWhiteSpace(QRId) || QRGlobals.agency == null || string.IsNullOrWhiteSpace(QRGlobals.agency.QRId))
                return false;

            return string.Equals(QRGlobals.agency.QRId.Trim(), QRId.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the signed-in agency is any of the given ones, e.g. the company's own agencies.
        /// </summary>
        public static bool CheckQRIdMatch(IEnumerable<string> QRIds)
        {
            return QRIds != null && QRIds.Any(CheckQRIdMatch);
        }

        /// <summary>
        /// The user the quote runs for. With several users on one machine, or when a bot quotes
        /// with the submitter's credentials, that is the selected agent; otherwise the signed-in
        /// user.
        /// </summary>
        internal static EllaNia.AgencyUser GetQuotingAgencyUser()
        {
            if ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !string.IsNullOrWhiteSpace(QRGlobals.SelectedAgent))
                return QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent);

            return QRGlobals.User;
        }

        /// <summary>
        /// The AgencyUser_Id of the quoting user (see GetQuotingAgencyUser), as text.
        /// </summary>
        public static string GetQuotingAgencyUserId()
        {
            return GetQuotingAgencyUser().AgencyUser_Id.ToString();
        }

        /// <summary>
        /// How the current quote was started: by the quote bot, in hands-free or from the Execute
        /// button.
        /// </summary>
        public static ExecutionType GetExecutionType()
        {
            if (QRGlobals.QuoteBotRunning || QRGlobals.IsVirtualBot)
                return ExecutionType.Bot;
            if (QRGlobals.HandsFreeRunning)
                return ExecutionType.HandsFree;

            return ExecutionType.Execute;
        }

        /// <summary>
        /// Asks for the admin password and checks it with the front door: the agency's admin
        /// password, or with Level "qr" the company's own. False when it is wrong or the prompt is
        /// left empty.
        /// </summary>
        public static bool IsAdmin(string Level = "")
        {
            using (FormTextBox TB = new FormTextBox(0, 0, "Optional"))
            {
                TB.txtMessage.Text = Level == "qr" ? "Enter the BelmeRo admin password" : "Enter the agency admin password";
                TB.txtEntry.Text = "";
                TB.txtEntry.PasswordChar = '*';
                TB.TopMost = true;
                TB.ShowDialog();

                string password = TB.txtEntry.Text;
                if (string.IsNullOrEmpty(password))
                    return false;

                string qrId = Level == "qr" ? QRGlobals.QRID_BelmeRoMain : QRGlobals.agency.QRId;
                if (QRFrontDoorClient.VerifyAdminPassword(qrId, password))
                    return true;

                MessageBox.Show(new Form { TopMost = true }, "The admin password is not correct.", "Admin Password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// How many releases the local program is behind the agency's current version. Within the
        /// same major.minor line it is the difference of the build numbers; a newer major or minor
        /// line counts all its builds plus one. 0 when up to date or when a version can't be read.
        /// </summary>
        public static int GetUpdatesBehindCount(string LocalVersion, string LatestVersion)
        {
            Version local, latest;
            if (!Version.TryParse((LocalVersion ?? "").Trim(), out local) || !Version.TryParse((LatestVersion ?? "").Trim(), out latest) || latest <= local)
                return 0;

            if (latest.Major == local.Major && latest.Minor == local.Minor)
                return Math.Max(0, latest.Build - local.Build);

            return Math.Max(0, latest.Build) + 1;
        }

        #endregion

        #region Browsers

        /// <summary>
        /// The browser a carrier's site runs in, for each line of business: Chrome (AutomateChrome)
        /// for every carrier, as no carrier is set to run in Edge.
        /// </summary>
        private static BrowserType GetBrowserType(string Carrier)
        {
            return BrowserType.Chrome;
        }

        public static BrowserType GetBrowserTypeForHome(string Carrier)
        {
            return GetBrowserType(Carrier);
        }

        public static BrowserType GetBrowserTypeForAuto(string Carrier)
        {
            return GetBrowserType(Carrier);
        }

        public static BrowserType GetBrowserTypeForFlood(string Carrier)
        {
            return GetBrowserType(Carrier);
        }

        public static BrowserType GetBrowserTypeForOpenCarrierSite(string SiteName)
        {
            return GetBrowserType(SiteName);
        }

        #endregion

        #region Controls and Windows

        /// <summary>
        /// Makes the control usable and visible.
        /// </summary>
        public static void EnableAndShowControl(Control Control)
        {
            if (Control == null)
                return;

            Control.Enabled = true;
            Control.Visible = true;
        }

        /// <summary>
        /// Disables and hides the control so it neither shows nor takes input.
        /// </summary>
        public static void DisableAndHideControl(Control Control)
        {
            if (Control == null)
                return;

            Control.Enabled = false;
            Control.Visible = false;
        }

        /// <summary>
        /// Clears the combo box's selection and text, so it shows blank.
        /// </summary>
        public static void ResetComboBoxText(ComboBox ComboBox)
        {
            if (ComboBox == null)
                return;

            ComboBox.SelectedIndex = -1;
            ComboBox.Text = "";
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        /// <summary>
        /// True when a top-level window with exactly this title is open, e.g. a browser's
        /// "Message from webpage" dialog. Where the Windows API is missing the answer is false.
        /// </summary>
        public static bool DialogBoxExist(string Title = "Message from webpage")
        {
            try
            {
                return FindWindow(null, Title) != IntPtr.Zero;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The centre of the given window, where prompts are placed over the browser. Falls back to
        /// the centre of the primary screen when the window or the Windows API is not there.
        /// </summary>
        public static void GetCenterCoordinates(IntPtr WindowHandle, out int XCoordinate, out int YCoordinate)
        {
            try
            {
                RECT rect;
                if (WindowHandle != IntPtr.Zero && GetWindowRect(WindowHandle, out rect) && rect.Right > rect.Left && rect.Bottom > rect.Top)
                {
                    XCoordinate = rect.Left + (rect.Right - rect.Left) / 2;
                    YCoordinate = rect.Top + (rect.Bottom - rect.Top) / 2;
                    return;
                }
            }
            catch { }

            Rectangle area = Screen.PrimaryScreen != null ? Screen.PrimaryScreen.WorkingArea : new Rectangle(0, 0, 1024, 768);
            XCoordinate = area.Left + area.Width / 2;
            YCoordinate = area.Top + area.Height / 2;
        }

        #endregion

        #region Machine

        /// <summary>
        /// True when the program runs with administrator rights (elevated).
        /// </summary>
        public static bool ProgramRunningAsAdmin()
        {
            try
            {
                using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                    return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when a network connection other than loopback is up.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            try
            {
                return NetworkInterface.GetIsNetworkAvailable();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The processor's name, e.g. "Intel(R) Core(TM) i5-8500 CPU @ 3.00GHz"; "" if unknown.
        /// </summary>
        public static string GetCPU()
        {
            try
            {
                using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT Name FROM Win32_Processor"))
                {
                    foreach (System.Management.ManagementObject processor in searcher.Get())
                        return processor["Name"]?.ToString().Trim() ?? "";
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Installed memory in whole gigabytes, e.g. "8"; "" if unknown.
        /// </summary>
        public static string GetRAM()
        {
            try
            {
                ulong bytes = new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory;
                return Math.Round(bytes / 1073741824.0).ToString("0");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The screen's horizontal dots per inch, e.g. "96" at 100% scaling; "" if unknown.
        /// </summary>
        public static string GetDPI()
        {
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                    return g.DpiX.ToString("0");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The display scaling as a percent of 96 DPI, e.g. "125%"; "" if unknown.
        /// </summary>
        public static string GetZoomLevel()
        {
            string dpi = GetDPI();
            if (string.IsNullOrEmpty(dpi))
                return "";

            return Math.Round(ConvertStringToDouble(dpi) / 96 * 100).ToString("0") + "%";
        }

        #endregion
    }
}
