/*
 * Base class for a third-party integration run. The subclass calls `GetLogins` to fetch
 * credentials by vendor name, loads its own defaults in `GetDefaults`, and does its work in
 * `Start`. Logs go to a file named from the vendor and a creation-time stamp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyviRix.EllaNia;

namespace CyviRix.Automation
{
    public abstract class IntegrationVendor
    {
        protected List<CarrierDefault> IntegrationVendorDefaults;
        private string LogFileLocation => Path.Combine(QRGlobals.LoggingFolder, LogFileName + ".log");
        protected string logDateTime = CF.GetNumbersOnly(DateTime.Now.ToString());
        /// <summary>
        /// For vendor "Acme Sync", this gives "Acme_Sync_" followed by the stamp.
        /// </summary>
        public virtual string LogFileName => (IntegrationVendorName.Replace(" ", "_") + "_" + logDateTime).Trim('_');
        public abstract string IntegrationVendorName { get; }
        public abstract Guid IntegrationVendor_Id { get; }
        public CarrierLoginInfo CLI { get; set; }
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
        protected abstract void GetDefaults();
        protected bool LoginsAreEmpty()
        {
            return CLI == null || string.IsNullOrWhiteSpace(CLI.Username);
        }
        /// <summary>
        /// Always uses the signed-in user's address, with an empty state and `handsFree` false,
        /// unlike the carrier lookup.
        /// </summary>
        protected virtual void GetLogins()
        {
            CLI = LoginToolBox.GetCarrierLogins(IntegrationVendorName, QRGlobals.User.EmailAddress, "", false);
        }
        public abstract void Start();
    }
}
