/*
 * Records the outcome of one carrier's auto quote. One SetQuote overload shows the quote in a
 * FormQuoteAuto window and waits until it is hidden or quoting moves on. The other stamps the
 * quote with the policy, user and run-mode prefix, saves it through QRFrontDoorClient and logs its
 * properties. Both derive Premium from PremiumText, build the description with GetDescription and,
 * for a positive premium, prepend a defaults warning to Messages; shared run state comes from
 * QRGlobals.
 */
using CyviRix.EllaNia;
using System;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyviRix
{
    public class AutoQuote
    {
        public Guid BotSubmission_Id { get; set; } = Guid.Empty;
        public string QuoteDate { get; set; } = null;
        public Guid AgencyUser_Id { get; set; } = Guid.Empty;
        public Guid Agency_Id { get; set; } = Guid.Empty;
        public Guid FranchiseService_Id { get; set; } = Guid.Empty;


        public AutoQuote() { }
        /// <summary>
        /// Copies only identity and run settings, so a quote made from an earlier one starts with
        /// no premium, description, policy ID, term or messages.
        /// </summary>
        public AutoQuote(AutoQuote propertyQuote)
        {
            User_Id = propertyQuote.User_Id;
            AgencyUser_Id = propertyQuote.AgencyUser_Id;
            Agency_Id = propertyQuote.Agency_Id;
            SiteName = propertyQuote.SiteName;
            LogFileName = propertyQuote.LogFileName;
            AutoPolicy_Id = propertyQuote.AutoPolicy_Id;
            BotSubmission_Id = propertyQuote.BotSubmission_Id;
            FranchiseService_Id = propertyQuote.FranchiseService_Id;
            Vip = propertyQuote.Vip;
            VirtualBot = propertyQuote.VirtualBot;
            ExecutionType = propertyQuote.ExecutionType;
        }

        public int Id { get; set; }
        public int AutoPolicy_Id { get; set; }
        public string SiteName { get; set; }
        public string LogFileName { get; set; }
        public string Description { get; set; }
        public double Premium { get; set; }
        public DateTime QuoteDateTime { get; set; }
        public bool Deleted { get; set; }
        public string PremiumText { get; set; }
        public string PolicyId { get; set; }
        public string Term { get; set; }
        public string State { get; set; }
        public int User_Id { get; set; }
        /// <summary>
        /// Left out of XML serialization, so XmlSerializer neither writes nor restores it.
        /// </summary>
        [XmlIgnore]
        public ExecutionType ExecutionType { get; set; }
        public bool Vip { get; set; }
        public bool VirtualBot { get; set; }
        public string urlQuote { get; set; }
        [Obsolete("Column set to not visible on 9/3/24")]
        public string urlOther { get; set; }
        public string Messages { get; set; }

        public static void SetQuote(FormBelmeRo MainForm, AutoQuote AQ, string addDesc = "")
        {
            FormBelmeRo fMain = MainForm;
            AutoQuote autoQuote = AQ;
            // When CF.GetNumbersOnly reduces PremiumText to "0", the term is cleared so a zero
            // quote's description carries no term.
            if (CF.GetNumbersOnly(autoQuote.PremiumText) == "0")
                autoQuote.Term = "";

            autoQuote.Description = GetDescription(autoQuote.PolicyId, autoQuote.Term, addDesc);
            // Premium is parsed only when CF.IsNumeric accepts the text; anything else, including
            // null or empty, sets it to 0, which also skips the warning below.
            if (!string.IsNullOrEmpty(autoQuote.PremiumText) && CF.IsNumeric(autoQuote.PremiumText))
                autoQuote.Premium = Convert.ToDouble(autoQuote.PremiumText);
            else autoQuote.Premium = 0;

            if (autoQuote.Premium > 0)
            {
                 // The warning goes in front of the existing messages, separated by a blank line,
                 // and the earlier text passes through CF.RemoveNonASCIICharacters.
                 autoQuote.Messages = "Quote on carriers site may have been created using some defaults.  Verify quote details for accuracy and eligibility."
                                   + Environment.NewLine + Environment.NewLine
                                   + CF.RemoveNonASCIICharacters(autoQuote.Messages);

            }

            using (FormQuoteAuto f = new FormQuoteAuto(fMain, autoQuote))
            {
                f.lblCarrier.Text = autoQuote.SiteName;
                f.lblCarrier.Visible = true;
                f.cboCarriers.Visible = false;
                f.txtQuoteAmount.Text = autoQuote.PremiumText;
                f.txtDescription.Text = autoQuote.Description;
                f.TopMost = true;
                f.Visible = true;
                // Application.DoEvents keeps the UI responsive while waiting. The loop ends once
                // the form is hidden or QRGlobals.NextSite or QRGlobals.CancelQuoting is set, and
                // the using block then disposes the form.
                while (f.Visible && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    Application.DoEvents();
            }
        }

        public static void SetQuote(AutoQuote AQ, string addDesc = "")
        {
            AutoQuote autoQuote = AQ;
            // A quote with no policy ID is attached to the policy currently held in
            // QRGlobals.autoPolicy.
            if (autoQuote.AutoPolicy_Id == 0) autoQuote.AutoPolicy_Id = QRGlobals.autoPolicy.Id;

            // In multi-user or submitter-credentials mode with an agent selected, the quote
            // belongs to that agent's agency user, looked up by email; otherwise it belongs to the
            // logged-in user.
            autoQuote.User_Id = ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !string.IsNullOrWhiteSpace(QRGlobals.SelectedAgent)) ? CyviRix.EllaNia.QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent).Id : QRGlobals.User.Id;
            autoQuote.Description = string.Empty;
            // Only one prefix is used, checked in the order virtual bot, quote bot, hands-free.
            // For a virtual bot run with Term "6" and PolicyId "P1" the description becomes "*VB
            // Auto Policy for 6 Months, Policy ID: P1".
            if (QRGlobals.IsVirtualBot)
                autoQuote.Description = "*VB ";
            else if (QRGlobals.QuoteBotRunning)
                autoQuote.Description = "*QB ";
            else if (QRGlobals.HandsFreeRunning)
                autoQuote.Description = "*HF ";

            // Compared in upper case, so any casing matches; this check runs before the defaults
            // warning is added to Messages.
            if (!string.IsNullOrEmpty(autoQuote.Messages) && autoQuote.Messages.ToUpper().Contains("VIP CARRIER"))
            {
                autoQuote.Description += "VIP ";
            }

            autoQuote.Description += GetDescription(autoQuote.PolicyId, autoQuote.Term, addDesc);
            if (!string.IsNullOrEmpty(autoQuote.PremiumText) && CF.IsNumeric(autoQuote.PremiumText))
                autoQuote.Premium = Convert.ToDouble(autoQuote.PremiumText);
            else autoQuote.Premium = 0;

            if (autoQuote.Premium > 0)
            {
                 autoQuote.Messages = "Quote on carriers site may have been created using some defaults.  Verify quote details for accuracy and eligibility."
                                   + Environment.NewLine + Environment.NewLine
                                   + CF.RemoveNonASCIICharacters(autoQuote.Messages);
            }

            try
            {
                // The saved record's Id replaces the quote's Id, and only a positive premium also
                // goes to the global quote store. A current bot submission is marked Quoted with
                // the premium and a UTC finish time.
                autoQuote.Id = CyviRix.EllaNia.QRFrontDoorClient.AddAutoQuote(QRGlobals.agency.DatabaseName, autoQuote);
                if(autoQuote.Premium > 0)
                    CyviRix.EllaNia.QRFrontDoorClient.AddToGlobalAutoQuote(autoQuote);

                if (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty)
                {
                    QRFrontDoorClient.UpdateBotSubmission(new BotSubmissionUpdate()
                    {
                        Id = QRGlobals.CurrentBotSubmission.Id,
                        Premium = (decimal)autoQuote.Premium,
                        Status = "Quoted",
                        Finished = DateTime.UtcNow,
                    });
                }
            }
            catch (Exception ex)
            {
                // Hands-free runs only log the failure; interactive runs also show a message box
                // owned by a new topmost form so it appears above other windows.
                if (QRGlobals.HandsFreeRunning)
                    Logging.writeLog("Error Adding Auto Quote in HandsFree or Remote Quote: " + ex.Message, autoQuote.SiteName);
                else
                {
                    Logging.writeLog("Error Adding Auto Quote in HandsFree or Remote Quote: " + ex.Message, autoQuote.SiteName);
                    MessageBox.Show(new Form() { TopMost = true }, ex.Message, "Error Adding Property Quote");
                }
            }
            // Runs whether or not saving succeeded.
            LogAutoQuoteDetails(autoQuote);
        }
        /// <summary>
        /// Builds "Auto Policy", then adds " for {Term} Months", ", Policy ID: {pid}" and " -
        /// {addDesc}" for each non-empty input; with all three empty the result is just "Auto
        /// Policy".
        /// </summary>
        private static string GetDescription(string pid, string Term, string addDesc)
        {
            string desc = "Auto Policy";
            if (!String.IsNullOrEmpty(Term))
            {
                desc += " for " + Term + " Months";
            }

            string pidDesc = "";
            if (!string.IsNullOrEmpty(pid))
            {
                pidDesc = ", Policy ID: " + pid;
                desc += pidDesc;
            }

            if (!string.IsNullOrEmpty(addDesc))
                desc += " - " + addDesc;

            return CF.RemoveNonASCIICharacters(desc);
        }
        private static void LogAutoQuoteDetails(AutoQuote AQ)
        {
            // Any error here is swallowed, so logging never interrupts the quote flow.
            try
            {
                StringBuilder sb = new StringBuilder();
                // Each public instance property is written as "Name:  value" on its own line, with
                // null shown as empty; a property named "DatabaseName" is skipped if present.
                foreach (PropertyInfo p in AQ.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (p.Name == "DatabaseName")
                    {
                        continue;
                    }

                    string nm = p.Name;

                    object val = AQ.GetType().GetProperty(nm).GetValue(AQ, null);
                    if (val == null) val = "";
                    sb.AppendLine(nm + ":  " + val.ToString());

                }

                // The log goes under LogFileName, or under SiteName when that is empty.
                string logFileName = AQ.LogFileName;
                if (String.IsNullOrEmpty(logFileName))
                    logFileName = AQ.SiteName;

                Logging.writeLog(sb.ToString(), logFileName);
            }
            catch { }
        }
    }
}
