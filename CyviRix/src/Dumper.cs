using Newtonsoft.Json;

namespace CyviRix.Streamlining_Processes
{
    /// <summary>
    /// Writes an object and everything it holds to the log under a label, to see what a service
    /// sent back.
    /// </summary>
    public static class Dumper
    {
        public static void Dump(string name, object value, string logFile = QRGlobals.LogFileName)
        {
            Logging.writeLog(name + " = " + JsonConvert.SerializeObject(value, Formatting.Indented), logFile);
        }
    }
}
