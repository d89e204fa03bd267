/*
 * Builds per-file statistics from log files and writes text reports into a rich text box. On
 * Analyze, the chosen time frame is stored and GenerateLogFileStats scans the log folder into
 * logFileStats. One of four Populate methods then groups those stats and renders them with tab
 * stops. The file list and the context-menu open action resolve the same folder from QRGlobals, so
 * a selected log name from a report opens from where it was read. LogFileStat derives elapsed time
 * and timeout status from its start and end times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class formLogFileToolBox : Form
    {
        /// <summary>
        /// Combo text captured per click; GetTimeSpan reads it, so it must be set before
        /// GenerateLogFileStats runs.
        /// </summary>
        private string timeFrame;
        private List<LogFileStat> logFileStats;

        public formLogFileToolBox()
        {
            InitializeComponent();
        }

        private void btnAnalyze_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboAnalysisType.Text))
                MessageBox.Show(this, "Please select an Analysis Type");
            else if (string.IsNullOrWhiteSpace(cboTimeFrame.Text))
                MessageBox.Show(this, "Please select a Time Frame");
            else
            {
                timeFrame = cboTimeFrame.Text;
                // A new list per click keeps results from earlier clicks from accumulating.
                logFileStats = new List<LogFileStat>();
                GenerateLogFileStats();
                // Cases must match the combo items exactly; any other text produces no report.
                switch (cboAnalysisType.Text)
                {
                    case "Average HF Quote Time":
                        PopulateAverageTime();
                        break;
                    case "Total HF Quote Time":
                        PopulateTotalTime();
                        break;
                    case "Files with Timeouts":
                        PopulateTimeouts();
                        break;
                    case "Files with Errors":
                        PopulateErrors();
                        break;
                }
            }
        }

        private void GenerateLogFileStats()
        {
            TimeSpan timespan = GetTimeSpan();
            foreach (var fileName in GetQRLogFiles())
            {
                FileInfo file = new FileInfo(fileName);
                // A zero span (All, or unrecognised text) disables the filter. With 24 Hours, a
                // file last written 30 hours ago is skipped.
                if (timespan != TimeSpan.Zero && DateTime.Now - file.LastWriteTime > timespan)
                    continue;

                //Convert the file name to the entity being logged for
                bool handsFree = false;
                // For "HF_A_B.log" the parts are ["HF","A","B.log"], and the first two are
                // blanked, giving "B". For "HF_B.log" only "HF" is blanked, also giving "B".
                // "A_B.log" stays "A B".
                var u = file.Name.Replace('_', ' ').Split(' ');
                if (u.Length >= 2 && u[0] == "HF")
                {
                    u[0] = "";
                    if (u.Length > 2)
                        u[1] = "";
                    handsFree = true;
                }

                var loggingFor = String.Join(" ", u).Trim().Replace(".log", "");
                // A name that reduces to blank is skipped, so every stored LoggingFor is
                // non-blank, which the grouping loops rely on.
                if (string.IsNullOrWhiteSpace(loggingFor))
                    continue;
                using (StreamReader reader = new StreamReader(fileName))
                {
                    try
                    {
                        // The first line must parse as a date. An empty file or an unparseable
                        // line throws, and the empty catch drops that file silently.
                        var startTime = DateTime.Parse(reader.ReadLine());
                        // Case-sensitive search for "ERROR" anywhere after the first line.
                        var hasError = reader.ReadToEnd().Contains("ERROR");
                        logFileStats.Add(new LogFileStat()
                        {
                            EndTime = file.LastWriteTime,
                            StartTime = startTime,
                            LoggingFor = loggingFor,
                            ErrorInFile = hasError,
                            HandsFree = handsFree,
                            LogName = file.Name
                        });

                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The virtual-bot branch lists every file in a shared folder keyed by the agency id. The
        /// other branch takes only *.log files from the local logging folder.
        /// </summary>
        private string[] GetQRLogFiles()
        {
            if (QRGlobals.IsVirtualBot)
                return Directory.GetFiles($@"\\files.example\botfarm\BotConfigs\{QRGlobals.agency.QRId}\BelmeRo\Logs");
            else
                return Directory.GetFiles(QRGlobals.LoggingFolder, "*.log");
        }

        /// <summary>
        /// Gets the timespan of the selected time frame
        /// </summary>
        private TimeSpan GetTimeSpan()
        {
            // Unknown or null text falls through to zero, which GenerateLogFileStats treats the
            // same as All.
            switch (timeFrame)
            {
                case "24 Hours":
                    return (new TimeSpan(24, 0, 0));
                case "48 Hours":
                    return (new TimeSpan(48, 0, 0));
                case "72 Hours":
                    return (new TimeSpan(72, 0, 0));
                case "1 Week":
                    return (new TimeSpan(7, 0, 0, 0));
                case "All":
                    return (new TimeSpan(0, 0, 0));
            }
            return (new TimeSpan(0, 0, 0));
        }

        private void PopulateAverageTime()
        {
            // Hands-free files only, averaged per entity in seconds.
            var results = logFileStats.Where(x => x.HandsFree).GroupBy(x => x.LoggingFor).Select(x => new { LoggingFor = x.Key, AverageTime = TimeSpan.FromSeconds(x.Average(y => y.ElapsedTime.TotalSeconds)), Total = x.Count() });
            rtbResults.ResetText();
            rtbResults.AppendText($"Logs For\tFile Count\tAverage Quote Time{Environment.NewLine}");
            foreach (var x in results)
            {
                // The mm:ss format drops hours, so an average of 1h05m30s prints as 05:30.
                rtbResults.AppendText($"{x.LoggingFor}\t{x.Total}\t{x.AverageTime.ToString(@"mm\:ss")}{Environment.NewLine}");
            }
            rtbResults.SelectAll();
            // SelectAll makes the tab stops apply to every line. Select(0,0) then clears the
            // selection and moves the caret to the start.
            rtbResults.SelectionTabs = new int[] { 125, 200 };
            rtbResults.Select(0, 0);
        }

        private void PopulateTotalTime()
        {
            var results = logFileStats.Where(x => x.HandsFree).GroupBy(x => x.LoggingFor).Select(x => new { LoggingFor = x.Key, TotalTime = TimeSpan.FromSeconds(x.Sum(y => y.ElapsedTime.TotalSeconds)), Total = x.Count() });
            rtbResults.ResetText();
            rtbResults.AppendText($"Logs For\tFile Count\tTotal Quote Time{Environment.NewLine}");
            foreach (var x in results)
            {
                // Whole hours are prefixed to the mm:ss part. For example, 3725 seconds prints as
                // 1:02:05.
                rtbResults.AppendText($"{x.LoggingFor}\t{x.Total}\t{(int)x.TotalTime.TotalHours}:{x.TotalTime.ToString(@"mm\:ss")}{Environment.NewLine}");
            }
            rtbResults.SelectAll();
            rtbResults.SelectionTabs = new int[] { 125, 200 };
            rtbResults.Select(0, 0);
        }

        private void PopulateTimeouts()
        {
            // Ordering by entity makes equal keys adjacent, so the loop can emit a subtotal each
            // time the key changes. For files A1, A2 and B1, the output lists A1 and A2, then
            // "Total Timeouts for A 2", then B1 and the final total of 1.
            var results = logFileStats.Where(x => x.TimedOut && x.HandsFree).OrderBy(x => x.LoggingFor);
            rtbResults.ResetText();
            var lastLogFor = "";
            int count = 0;
            foreach (var x in results)
            {
                if (lastLogFor != x.LoggingFor)
                {
                    // On the first record count is still 0, so no subtotal is written for the
                    // initial empty key.
                    if (count != 0)
                    {
                        rtbResults.AppendText($"{Environment.NewLine}Total Timeouts for {lastLogFor}\t{count}{Environment.NewLine}{Environment.NewLine}{Environment.NewLine}");
                        count = 0;
                    }
                    lastLogFor = x.LoggingFor;
                }
                rtbResults.AppendText($"{x.LogName}{Environment.NewLine}");
                count++;
            }
            // The loop only writes a subtotal when the key changes, so this writes the last
            // group's total.
            if (count != 0)
            {
                rtbResults.AppendText($"{Environment.NewLine}Total Timeouts for {lastLogFor}\t{count}");
            }
            rtbResults.SelectAll();
            rtbResults.SelectionTabs = new int[] { 150, 200 };
            rtbResults.Select(0, 0);
        }

        private void PopulateErrors()
        {
            // Unlike timeouts, this includes files that are not hands-free.
            var results = logFileStats.Where(x => x.ErrorInFile).OrderBy(x => x.LoggingFor);
            rtbResults.ResetText();
            var lastLogFor = "";
            int count = 0;
            foreach (var x in results)
            {
                if (lastLogFor != x.LoggingFor)
                {
                    if (count != 0)
                    {
                        rtbResults.AppendText($"{Environment.NewLine}Total Files with errors for {lastLogFor}\t{count}{Environment.NewLine}{Environment.NewLine}{Environment.NewLine}");
                        count = 0;
                    }
                    lastLogFor = x.LoggingFor;
                }
                rtbResults.AppendText($"{x.LogName}{Environment.NewLine}");
                count++;
            }
            if (count != 0)
            {
                rtbResults.AppendText($"{Environment.NewLine}Total Files with errors for {lastLogFor}\t{count}");
            }
            rtbResults.SelectAll();
            rtbResults.SelectionTabs = new int[] { 150, 200 };
            rtbResults.Select(0, 0);
        }

        private void ctmResultBox_Click(object sender, System.EventArgs e)
        {
            // Only "\n" is stripped before checking the extension. The selection must be exactly a
            // file name ending in ".log".
            if (string.IsNullOrWhiteSpace(rtbResults.SelectedText) || !rtbResults.SelectedText.Replace("\n","").EndsWith(".log"))
                return;
            // Process.Start opens the file with the shell's associated application, in the same
            // folder GetQRLogFiles read from.
            if (QRGlobals.IsVirtualBot)
                System.Diagnostics.Process.Start(Path.Combine($@"\\files.example\botfarm\BotConfigs\{QRGlobals.agency.QRId}\BelmeRo\Logs", rtbResults.SelectedText.Replace("\n", "")));
            else
                System.Diagnostics.Process.Start(Path.Combine(QRGlobals.LoggingFolder, rtbResults.SelectedText.Replace("\n", "")));
        }
    }

    public class LogFileStat
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>
        /// Runs from the first-line timestamp to the file's last write time.
        /// </summary>
        public TimeSpan ElapsedTime { get => (EndTime - StartTime); }
        public string LoggingFor { get; set; }
        public bool ErrorInFile { get; set; }
        /// <summary>
        /// Recomputed on each read against the current QRGlobals.TimeoutLimit.
        /// </summary>
        public bool TimedOut { get => (ElapsedTime >= QRGlobals.TimeoutLimit); }
        public bool HandsFree { get; set; }
        public string LogName { get; set; }
    }
}
