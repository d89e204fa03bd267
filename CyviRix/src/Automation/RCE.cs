/*
 * Base for carrier-specific RCE work: Translator loads defaults only when the XML file exists,
 * then returns the subclass's own translation result.
 */
using System.IO;

namespace CyviRix.Automation
{
    public abstract class RCE
    {
        protected Client client;
        protected HO ho;

        protected string rceValue;
        protected bool rceCompleted;

        /// <summary>
        /// Digits of the creation time, with the digit order set by the current culture's date
        /// format.
        /// </summary>
        protected string logDateTime = CF.GetNumbersOnly( System.DateTime.Now.ToString() );
        public string LogFileName;

        public  virtual string DefaultsFileLocation
        {
            get => Path.Combine(QRGlobals.SiteOptionsFolder, "RCE.xml");
        }

        public string CarrierName;

        protected virtual bool Translator()
        {
            if (File.Exists(DefaultsFileLocation)) GetDefaults();
            return RCESpecificTranslator();
        }

        protected abstract void GetDefaults();

        protected abstract bool RCESpecificTranslator();
    }
}
