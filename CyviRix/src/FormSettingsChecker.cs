/*
 * Runs a diagnostic check of this machine and the installed application, and shows the results in
 * the form's result labels, the antivirus list box and the warning text box. CheckSettings runs on
 * Load and on each Check Settings click. It first resets every label to "?", then fills each one
 * from globals, registry reads and CF helpers. SetWarnings then builds its messages from those
 * label texts, and the CPU label is filled last from a background task. The other two buttons open
 * browser windows through AutomateChrome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormSettingsChecker : Form
    {

        public FormSettingsChecker()
        {
            InitializeComponent();
            // The static ResultLabels list is built from this instance's labels here, so Reset has
            // it filled before Load calls CheckSettings.
            PopulateResultLabels();
        }
        private void FormSettingsChecker_Load(object sender, EventArgs e)
        {
            CheckSettings();
        }

        private void btnCheckSettings_Click(object sender, EventArgs e)
        {
            CheckSettings();
        }

        private async void CheckSettings()
        {
            Reset();
            
            lblQuoteRushVersionResult.Text = QRGlobals.QRVersionLocal;
            // The global agency is replaced by a fresh lookup on its QRId before the latest
            // version is read from it; the call is not awaited.
            QRGlobals.agency = QRFrontDoorClient.GetAgencyByQRId(QRGlobals.agency.QRId);
            lblLatestQuoteRushVersionResult.Text = QRGlobals.agency.QuoteRushVersion;
            lblOSVersionResult.Text = QRGlobals.OSVersion;
            lblOSIs64BitResult.Text = GetIs64Bit();

            // The CPU lookup starts on a thread-pool task so the remaining checks run meanwhile;
            // it is awaited only at the end.
            Task<string> getCPUTask = Task.Factory.StartNew(() => GetGoodValue(CF.GetCPU()));
            lblRAMResult.Text = GetGoodValue(CF.GetRAM());
            lblJavaVersionResult.Text = FormatJavaVersion(RegistryEditor.LocalMachine.GetJavaVersionInstalled());
            lblUserLevelResult.Text = GetUserIsAdmin();
            lblUserDPIResult.Text = GetGoodValue(CF.GetDPI());
            PopulateListBox(lstboxAntivirus, RegistryEditor.LocalMachine.GetAntiVirusList());
            // SetWarnings runs before the CPU value arrives, and none of its checks read the CPU
            // label.
            SetWarnings();
            lblCPUResult.Text = "Getting CPU...";
            // Until the await resumes on the UI thread, the label shows the placeholder; then it
            // gets the trimmed value or "Unknown".
            lblCPUResult.Text = await getCPUTask;
        }
        private void SetWarnings()
        {
            StringBuilder sb = new StringBuilder();

            // This is a plain string comparison, so any textual difference counts, e.g. "5.1"
            // against "5.1.0".
            if(lblQuoteRushVersionResult.Text != lblLatestQuoteRushVersionResult.Text)
                sb.AppendLine("-QuoteRush is out of date");

            if (!string.IsNullOrWhiteSpace(lblOSVersionResult.Text))
            {
                if(lblOSVersionResult.Text.ToUpper().Contains("VISTA") || lblOSVersionResult.Text.ToUpper().Contains("XP"))
                    sb.AppendLine("-Incompatible OS Version");
            }

            if (lblJavaVersionResult.Text == "Not Installed")
                sb.AppendLine("-Java 32-bit may not be installed");

            // The RAM label is parsed back to an integer; a value of 3 adds the warning, while 4
            // or more does not.
            if (CF.ConvertStringToInteger(lblRAMResult.Text) < 4)
                sb.AppendLine("-RAM below Minimum Requirements");

            // When no check fired, a single all-clear line is written instead, so the box never
            // ends up empty.
            if(sb.Length == 0)
                sb.AppendLine("No Potential Problems Found");

            txtWarning.Text = sb.ToString();
        }

        private void Reset()
        {
            //re-read info 
            foreach (Label lbl in ResultLabels)
                lbl.Text = "?";

            ClearListItems(this.Controls);
        }

        private void ClearListItems(Control.ControlCollection C)
        {
            foreach (Control c in C)
            {
                // The match is on the exact type, so ListBox subclasses are skipped; recursion
                // reaches the list box nested in groupBox4.
                if (c.GetType() == typeof(ListBox))
                    ((ListBox)c).Items.Clear();
                if (c.Controls.Count > 0)
                    ClearListItems(c.Controls);
            }
        }

        public string FormatJavaVersion(string javaVersion) => javaVersion?.Replace('_', '.').Trim().Replace('*', ' ').TrimEnd();

        private string GetUserIsAdmin() => RegistryEditor.LocalMachine.IsUserAdministrator() ? "Admin" : "Standard";

        private string GetIs64Bit() => Environment.Is64BitOperatingSystem ? "Yes" : "No";

        /// <summary>
        /// For example, "  96 " becomes "96", while null or whitespace becomes "Unknown".
        /// </summary>
        private string GetGoodValue(string value) => !string.IsNullOrWhiteSpace(value) ? value.Trim() : "Unknown"; 

        private string GetOnOffValue(bool value) => value ? "On" : "Off";

        /// <summary>
        /// Items are appended without clearing, which relies on Reset having emptied the list
        /// first.
        /// </summary>
        private void PopulateListBox(ListBox listBox, List<string> list) => list.ForEach(x => listBox.Items.Add(x));

        private void btnCompareCPU_Click(object sender, EventArgs e)
        {
            // The label may still read "Getting CPU..." or "Unknown" if the lookup has not
            // finished or failed.
            OpenCPUBenchmarkCompareSite(lblCPUResult.Text);
        }

        private void OpenCPUBenchmarkCompareSite(string cpuModal)
        {
            AutomateChrome AC;
            try
            {
                AC = new AutomateChrome("cpubenchmark");
                AC.CreateNewInstance(false, true, false, false);
                AC.GoToNoWait("https://www.cpubenchmark.net/singleCompare.php");
                CF.WaitUsingTicks(2);
                AC.Visible = true;
                AC.BringToFront();
                AC.Maximize();

                // A fixed CPU name is typed first and the local one second, with pauses in
                // between; any step returning "NoPage" ends the method.
                if (AC.TextBoxByIdTypeUsingKeyboard("autocomplete", "Intel Core i3-2100 @ 3.10GHz", .01) == "NoPage")
                    return;

                CF.WaitUsingTicks(3);

                if (AC.TextBoxByIdTypeUsingKeyboard("autocomplete", cpuModal, .01) == "NoPage")
                    return;

                CF.WaitUsingTicks(3);

                if (AC.ButtonByIdClick("sidebar_button", "NoWait") == "NoPage")
                    return;
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so the form stays open.
                Logging.writeLog($"Issue while comparing CPU: {e.Message}", "cpubenchmark");
            }

            AC = null;
        }

        private void btnOpenJavaSite_Click(object sender, EventArgs e)
        {
            AutomateChrome AC = new AutomateChrome("cpubenchmark");
            AC.CreateNewInstance(false, true, false, false);
            AC.GoToNoWait("https://java.com/en/download/uninstallapplet.jsp");
            // Only the window-state calls are guarded; instance creation and navigation above can
            // still throw.
            try
            {
                AC.Visible = true;
                AC.BringToFront();
                AC.Maximize();
            }
            catch { }
            AC = null;
        }

        private void FormSettingsChecker_Shown(object sender, EventArgs e)
        {
            // Feature-usage tracking is attached for ToolStripMenuItem and Button controls once
            // the form is shown.
            this.AddFeatureUsageEvent<ToolStripMenuItem>();
            this.AddFeatureUsageEvent<Button>();
        }
    }
}
