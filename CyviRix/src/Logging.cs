using System;
using System.IO;
namespace CyviRix
{
    /// <summary>
    /// Appends timestamped entries to files under QRGlobals.LoggingFolder; any failure is swallowed
    /// so logging never throws to the caller.
    /// </summary>
    class Logging
    {
        public static void writeLog(string logText, string logFile = QRGlobals.LogFileName)
        {
            // Don't write empty logs.
            if (string.IsNullOrWhiteSpace(logText))
                return;

            try
            {
                // A name already containing ".log" anywhere (case-insensitive) is used as is;
                // otherwise the extension is added, so "belmero" becomes "belmero.log".
                if (logFile.ToLower().Contains(".log") == true)
                {
                    logFile = Path.Combine(QRGlobals.LoggingFolder, logFile);
                }
                else
                {
                    logFile = Path.Combine(QRGlobals.LoggingFolder, logFile + ".log");
                }
                bool encoded = false;
                //check for " < "
                if (logText.Contains("<"))
                {
                    // Angle brackets are escaped so the text can be viewed as HTML, e.g. "a<b" is
                    // written as "a&lt;b".
                    logText = logText.Replace("<", "&lt;");
                    encoded = true;
                }
                if (logText.Contains(">"))
                {
                    logText = logText.Replace(">", "&gt;");
                    encoded = true;
                }
                using (FileStream fs = File.Open(logFile, FileMode.Append, FileAccess.Write))
                {
                    using (StreamWriter w = new StreamWriter(fs))
                    {
                        // Each entry is a time/date header, an optional encoding note, the text
                        // and a blank separator line.
                        w.WriteLine(DateTime.Now.ToLongTimeString() + " " + DateTime.Now.ToLongDateString());
                        if (encoded == true)
                            w.WriteLine("(Encoded for web view)");
                        w.WriteLine("  :" + logText);
                        w.WriteLine("");
                    }
                }
            }
            catch { }

        }

    }
}
