/*
 * Sets up the process for a Windows Forms app, then runs its main form. The culture is pinned to
 * US English with custom date patterns before anything else runs. A crash handler is registered
 * next; it builds a text report, appends it to a local log through Logging.writeLog, and also
 * sends it remotely when a connection is available. Leftover debug.log files are removed before
 * the form starts. After the form closes, the process is ended outright.
 */
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Linq;
using CyviRix.EllaNia;

namespace CyviRix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(params string[] Args)
        {
            CultureInfo USCultureInfo = new CultureInfo("en-US");
            // "yyy" gives the year at least three digits, so four-digit years print unchanged.
            USCultureInfo.DateTimeFormat.ShortDatePattern = "M/d/yyy";
            USCultureInfo.DateTimeFormat.LongDatePattern = "dddd, MMMM d, yyyy";
            USCultureInfo.DateTimeFormat.DateSeparator = "/";
            // These defaults cover threads created later; the next two lines cover the thread that
            // already exists.
            CultureInfo.DefaultThreadCurrentCulture = USCultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = USCultureInfo;
            Thread.CurrentThread.CurrentCulture = USCultureInfo;
            Thread.CurrentThread.CurrentUICulture = USCultureInfo;
            
            // Both calls must run before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Registered before the form runs, so crashes from then on are reported.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler((sender, e) =>
            {
                StringBuilder sb = new StringBuilder();
                Exception ex = (e.ExceptionObject as Exception);
                sb.AppendLine("Unhandled Exception in BelmeRo");
                sb.AppendLine(string.Format("Exception Type - {0}", ex.GetType()));
                sb.AppendLine("Exception Message - " + ex.Message);
                sb.AppendLine("Exception Stack Trace - " + ex.StackTrace);
                sb.AppendLine();
                sb.AppendLine("Exception Method Info");
                sb.AppendLine("Method Name - " + ex.TargetSite.Name);
                sb.AppendLine(string.Format("Method Type - {0}", ex.TargetSite.MemberType));
                sb.AppendLine(string.Format("Method Parameters (Count) - ({0})", ex.TargetSite.GetParameters().Count()));
                foreach (ParameterInfo p in ex.TargetSite.GetParameters())
                {
                    sb.AppendLine(string.Format("{0}", p));
                }
                sb.AppendLine();
                sb.AppendLine("Agency Info");
                sb.AppendLine("Name - " + QRGlobals.agency?.AgencyName);
                sb.AppendLine("Version - " + QRGlobals.QRVersionLocal);
                sb.AppendLine("User - " + QRGlobals.User?.EmailAddress);
                sb.AppendLine("OS Version - " + QRGlobals.OSVersion);
                sb.AppendLine("Machine Name - " + QRGlobals.PCName);
                // The name has no ".log", so writeLog adds the extension in the logging folder.
                Logging.writeLog("ERROR " + sb.ToString(), "BelmeRoUnhandledException");
                if (CF.IsConnectedToInternet()) QRFrontDoorClient.WriteToErrorLog("BelmeRo", ex.TargetSite.Name, sb.ToString());
            });

            //Delete leftover debug.log files in the application folder
            DirectoryInfo dta = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Only this exact name in the application folder matches; subfolders are not searched.
            FileInfo[] dla = dta.GetFiles("debug.log", SearchOption.TopDirectoryOnly);
            foreach (FileInfo file in dla)
            {
                try
                {
                    // Pending finalizers run first, so unreachable objects can let go of the file
                    // before the delete.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    file.Delete();
                }
                catch (Exception e)
                {
                    // A failed delete is logged and the loop moves on to the next file.
                    CyviRix.Logging.writeLog("Error deleting File - " + file.FullName + Environment.NewLine + e.Message, "belmero");
                }
            }
            
            // Blocks until the main form closes.
            Application.Run(new FormBelmeRo(Args));

            //Addresses stuff that is still running somehow
            Environment.Exit(21);
        }
    }
}
