/*
 * Base class for one county's property lookup. The subclass translator fills `hdCounty` with home
 * details, and `SetItemsNotMentioned` supplies defaults for fields the county record left unset.
 * Logs go to a file named from the client, the county and a creation-time stamp.
 */
using System;
using AngleSharp.Text;
using System.IO;

namespace CyviRix.Automation
{
    public abstract class CountyPropertyAppraiser
    {

        protected Client client;
        private string LogFileLocation => Path.Combine(QRGlobals.LoggingFolder, LogFileName + ".log");
        protected string logDateTime = CF.GetNumbersOnly(DateTime.Now.ToString());
        protected HomeDetails hdCounty;
        /// <summary>
        /// For client "Doe" and county "Polk County", the name is
        /// "Doe_Polk_County_CountyAppraiser_" followed by the stamp.
        /// </summary>
        public virtual string LogFileName => (client?.NameLast + "_" + CountyName.Replace(" ", "_") + "_CountyAppraiser_" + logDateTime).Trim('_');
        public abstract string CountyName { get; }
        protected virtual void ClearLogFile()
        {
            try
            {
                if (File.Exists(LogFileLocation)) File.Delete(LogFileLocation);
            }
            catch
            {
                // ignored
            }
        }
        protected abstract bool CountySpecificTranslator();
        protected void LogClientInfo()
        {
            Logging.writeLog($"LEAD: {client.Id} - {client.NameFirst} {client.NameLast}", LogFileName);
        }
        protected virtual bool Translator()
        {
            return CountySpecificTranslator();
        }

        /// <summary>
        /// Requires `hdCounty` to be set already. Foundation, fireplaces and pool are defaulted
        /// only when null, so an empty string stays as it is, while central heat and air is also
        /// defaulted when empty. The pool is set to "None" only if both pool fields are null.
        /// </summary>
        protected void SetItemsNotMentioned()
        {
            if (hdCounty.FoundationType == null)
                hdCounty.FoundationType = "Slab";
            if (hdCounty.Fireplaces == null)
                hdCounty.Fireplaces = "None";
            if (hdCounty.Pool == null && hdCounty.PoolSqFt == null)
                hdCounty.Pool = "None";
            if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
                hdCounty.CentralHeatAndAir = "Yes";
        }
    }
}
