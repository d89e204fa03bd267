using CyviRix.EllaNia;
using System;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using System.Reflection;


namespace CyviRix
{
    /// <summary> Used to store Flood quote results </summary>
    public class FloodQuote
    {
        /// <summary>Constructor for Flood quote class</summary>
        public FloodQuote() { }

        /// <summary>Constructor for flood quotes</summary>
        /// <param name="propertyQuote"> Base property quote </param>
        public FloodQuote(FloodQuote propertyQuote)
        {
            // Copies only identity and run context; quote results such as premium and coverage
            // start empty.
            User_Id = propertyQuote.User_Id;
            AgencyUser_Id = propertyQuote.AgencyUser_Id;
            Agency_Id = propertyQuote.Agency_Id;
            SiteName = propertyQuote.SiteName;
            LogFileName = propertyQuote.LogFileName;
            Lead_Id = propertyQuote.Lead_Id;
            PropertyId = propertyQuote.PropertyId;
            BotSubmission_Id = propertyQuote.BotSubmission_Id;
            FranchiseService_Id = propertyQuote.FranchiseService_Id;
            Vip = propertyQuote.Vip;
            VirtualBot = propertyQuote.VirtualBot;
            ExecutionType = propertyQuote.ExecutionType;
        }
        
        /// <summary> The quote Id </summary>
        public int Id { get; set; }

        /// <summary> The Lead Id to associate the quote with </summary>
        public int Lead_Id { get; set; }

        /// <summary> The property Id of the quote </summary>
        public int PropertyId { get; set; }

        /// <summary> Agency Id</summary>
        public Guid Agency_Id { get; set; }

        /// <summary> Agency user Id</summary>
        public Guid AgencyUser_Id { get; set; }

        /// <summary> The name of the carrier site that the quote was executed on </summary>
        public string SiteName { get; set; }

        /// <summary> The name of the log file to be written to </summary>
        public string LogFileName { get; set; }

        /// <summary> The description of the quote </summary>
        public string Description { get; set; }

        /// <summary> The value of the premium as a double </summary>
        public double Premium { set; get; } = 0;

        /// <summary> The date/time that the quote was created </summary>
        public DateTime QuoteDateTime { get; set; }

        /// <summary> If the quote has been flagged as deleted </summary>
        public bool Deleted { get; set; } = false;

        /// <summary> The Id of the Bot Submission if part of the Quote Bot </summary>
        public Guid BotSubmission_Id { get; set; } = Guid.Empty;

        public string QuoteDate { get; set; } = null;

        public string PolicyId { get; set; }
        public string CoverageA { get; set; }
        public string CoverageC { get; set; }
        public string FloodDeductible { get; set; }
        public string FloodZone { get; set; }
        public string EffectiveDate { get; set; }
        public string PremiumText { get; set; }
        public int User_Id { get; set; }
        public Guid FranchiseService_Id { get; set; } = Guid.Empty;
        /// <summary>
        /// Left out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public ExecutionType ExecutionType { get; set; }
        public bool Vip { get; set; }
        public bool VirtualBot { get; set; }

        /// <summary>
        /// The primary url
        /// </summary>
        public string urlQuote { get; set; }

        /// <summary>
        /// ** Column set to not visible on 9/3/24
        /// </summary>
        [Obsolete("Column set to not visible on 9/3/24")]
        public string urlOther { get; set; }

        public string Messages { get; set; }


        /// <summary>
        /// Displays Quote Window
        /// </summary>
        /// <param name="MainForm"></param>
        /// <param name="FQ"></param>
        /// <param name="addDesc"></param>
        public static void SetQuote(FormBelmeRo MainForm, FloodQuote FQ, string addDesc = "")
        {
            FormBelmeRo mainForm = MainForm;
            FloodQuote flood = FQ;

            // PremiumText is the source of truth: any non-numeric or empty text resets Premium to
            // 0, overwriting a value set earlier.
            if (!string.IsNullOrEmpty(flood.PremiumText) && CF.IsNumeric(flood.PremiumText))
                flood.Premium = Convert.ToDouble(flood.PremiumText);
            else
                flood.Premium = 0;

            // A premium below 1 (including 0 from unparsable text) leaves the dwelling amount out
            // of the description.
            if (flood.Premium < 1)
                flood.Description = GetDescription(flood.PolicyId, "", addDesc);
            else
                flood.Description = GetDescription(flood.PolicyId, flood.CoverageA, addDesc);

            // The disclaimer is prepended only for a positive premium; existing messages are kept
            // after it with non-ASCII characters removed.
            if (flood.Premium > 0)
            {
                flood.Messages = "Quote on carriers site may have been created using some defaults.  Verify quote details for accuracy and eligibility." + Environment.NewLine + Environment.NewLine + CF.RemoveNonASCIICharacters(flood.Messages);
            }

            using (formQuote f = new formQuote(mainForm, flood))
            {
                f.lblCarrierName.Text = flood.SiteName;
                f.lblPremiumText.Text = flood.PremiumText;
                f.txtDescription.Text = flood.Description;
                f.TopMost = true;
                f.StartPosition = FormStartPosition.CenterParent;
                f.Visible = true;

                // Blocks until the form is hidden or the run moves to the next site or is
                // cancelled, pumping messages so the form stays responsive; the form is disposed
                // when the loop exits.
                while (f.Visible && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Saves the flood quote and logs its details
        /// </summary>
        /// <param name="FQ">The flood quote</param>
        /// <param name="addDesc">Additional description</param>
        public static void SetQuote(FloodQuote FQ, string addDesc = "")
        {
            FloodQuote flood = FQ;

            // In multi-user or submitter-credential mode with an agent selected, the quote is
            // credited to that agent's account instead of the signed-in user.
            if ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !string.IsNullOrWhiteSpace(QRGlobals.SelectedAgent))
            {
                var agencyUser = QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent);
                flood.User_Id = agencyUser.Id;
                flood.AgencyUser_Id = agencyUser.AgencyUser_Id;
            }
            else
            {
                flood.User_Id = QRGlobals.User.Id;
                flood.AgencyUser_Id = QRGlobals.User.AgencyUser_Id;
            }

            flood.Agency_Id = QRGlobals.agency.Agency_Id;

            // The description is rebuilt from scratch each time; the run-mode prefix checks
            // virtual bot first, then quote bot, then hands-free, so only one prefix applies.
            flood.Description = string.Empty;
            if (QRGlobals.IsVirtualBot)
                flood.Description = "*VB ";
            else if (QRGlobals.QuoteBotRunning)
                flood.Description = "*QB ";
            else if (QRGlobals.HandsFreeRunning)
                flood.Description = "*HF ";

            // The VIP tag comes from a case-insensitive search of the messages, so it must run
            // before the disclaimer is prepended below.
            if (!string.IsNullOrWhiteSpace(flood.Messages) && flood.Messages.ToUpper().Contains("VIP CARRIER"))
                flood.Description += "VIP ";


            if (!string.IsNullOrEmpty(flood.PremiumText) && CF.IsNumeric(flood.PremiumText))
                flood.Premium = Convert.ToDouble(flood.PremiumText);
            else
                flood.Premium = 0;

            // The description is appended after the prefix, e.g. "*QB VIP Dwelling = 250000,
            // Policy ID: 123".
            if (flood.Premium < 1)
                flood.Description += GetDescription(flood.PolicyId, "", addDesc);
            else
                flood.Description += GetDescription(flood.PolicyId, flood.CoverageA, addDesc);

            if (flood.Premium > 0)
                flood.Messages = "Quote on carriers site may have been created using some defaults.  Verify quote details for accuracy and eligibility." + Environment.NewLine + Environment.NewLine + CF.RemoveNonASCIICharacters(flood.Messages);


            try
            {
                // The saved quote's Id is taken from the back office; the bot submission is marked
                // quoted only if this save does not throw.
                flood.Id = QRFrontDoorClient.AddFloodQuote(QRGlobals.agency.DatabaseName, flood);

                //Update the bot submission if the id is not null
                if (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty)
                {
                    QRFrontDoorClient.UpdateBotSubmission(new BotSubmissionUpdate()
                    {
                        Id = QRGlobals.CurrentBotSubmission.Id,
                        Premium = (decimal)flood.Premium,
                        Status = "Quoted",
                        Finished = DateTime.UtcNow
                    });
                }
            }
            catch (Exception er)
            {
                // Hands-free runs only log the failure, so no dialog can stall unattended quoting.
                if (QRGlobals.HandsFreeRunning)
                    Logging.writeLog("Error Adding Auto Quote in HandsFree or Remote Quote: " + er.Message, flood.SiteName);
                else
                {
                    Logging.writeLog("Error Adding Auto Quote in HandsFree or Remote Quote: " + er.Message, flood.SiteName);
                    MessageBox.Show(new Form() { TopMost = true }, er.Message, "Error Adding Property Quote");
                }
            }


            // Details are logged even when the save failed, so the log keeps the attempted values.
            LogFloodQuoteDetails(FQ);
        }


        #region Support


        /// <summary>
        /// Builds "Dwelling = X, Policy ID: Y, extra" from the non-blank parts and trims trailing
        /// commas and spaces; all blank gives an empty string.
        /// </summary>
        private static string GetDescription(string pid, string covA, string addDesc)
        {
            string s = "";
            if (!string.IsNullOrWhiteSpace(covA)) s += "Dwelling = " + covA + ", ";
            if (!string.IsNullOrWhiteSpace(pid)) s += "Policy ID: " + pid + ", ";
            if (!string.IsNullOrWhiteSpace(addDesc)) s += addDesc;

            var result = CF.RemoveNonASCIICharacters(s).TrimEnd(new char[] { ' ', ',' });
            return result;
        }

        /// <summary>
        /// logs flood details
        /// </summary>
        /// <param name="AQ">the Flood</param>
        private static void LogFloodQuoteDetails(FloodQuote AQ)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Every public instance property is written as "Name:  value", with null shown as
                // empty.
                PropertyInfo[] properties = AQ.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                foreach (PropertyInfo property in properties)
                {
                    // DatabaseName is skipped if present, keeping it out of the log.
                    if (property.Name == "DatabaseName")
                    {
                        continue;
                    }
                    string propertyName = property.Name;
                    object obpropval = AQ.GetType().GetProperty(propertyName).GetValue(AQ, null);
                    if (obpropval == null) obpropval = "";
                    sb.AppendLine(propertyName + ":  " + obpropval);
                }
                string logFileName = AQ.LogFileName;
                // Falls back to the site name when no log file name is set.
                if (string.IsNullOrEmpty(logFileName)) logFileName = AQ.SiteName;
                Logging.writeLog(sb.ToString(), logFileName);
            }
            catch { }
        }

        #endregion
    }
}
