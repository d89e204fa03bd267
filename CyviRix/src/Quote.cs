/*
 * Turns a finished carrier quote into a displayed or stored result. Both SetQuote overloads parse
 * PremiumText into Premium, add standard notes to Messages only when the premium is positive, and
 * build Description through GetDescription. The overload taking the main form shows the quote in a
 * window and waits. The other tags the quote with property, user and run-mode markers, saves it
 * through the QRFrontDoor client and closes out any current bot submission. Both finish by logging
 * every public property through LogPropertyQuoteDetails.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CyviRix
{
    public class Quote
    {
        /// <summary>
        /// The quote is changed in place: ho, pq and main are the same references as H, PQ and
        /// MainForm. The method does not return until its wait loop ends.
        /// </summary>
        public static void SetQuote(FormBelmeRo MainForm, HO H, PropertyQuote PQ, string addDesc = "", string QuoteText = "")
        {
            FormBelmeRo main = MainForm;
            HO ho = H;
            PropertyQuote pq = PQ;
            // PremiumText that is empty or fails CF.IsNumeric gives Premium 0, and a zero premium
            // skips every message addition below.
            if (!string.IsNullOrEmpty(pq.PremiumText) && CF.IsNumeric(pq.PremiumText))
                pq.Premium = Convert.ToDouble(pq.PremiumText);
            else
                pq.Premium = 0;
            if (pq.Premium > 0)
            {
                // The Contains test keeps the defaults notice from being prepended twice. Existing
                // text loses its non-ASCII characters only when the notice is added.
                if (!pq.Messages.Contains("Quote on carriers site may have been created using some defaults."))
                    pq.Messages = "Quote on carriers site may have been created using some defaults.  Verify quote details for accuracy and eligibility." + Environment.NewLine + Environment.NewLine + CF.RemoveNonASCIICharacters(pq.Messages);

                // Without the replacement-cost option, an ACV note is appended unless one is
                // already there.
                if (!pq.OptionalPersonalPropertyReplacementCost)
                {
                    if (string.IsNullOrEmpty(pq.Messages) || !pq.Messages.Contains("Personal Property quoted at ACV"))
                        pq.Messages = pq.Messages + "Personal Property quoted at ACV." + Environment.NewLine;
                }

                pq.Messages += AddCoverageChangeMessage(ho, pq);
            }


            pq.Description = "";

            // The match is case-insensitive, so any casing of VIP CARRIER in Messages puts "VIP "
            // before the summary.
            if (!string.IsNullOrEmpty(pq.Messages) && pq.Messages.ToUpper().Contains("VIP CARRIER"))
            {
                PQ.Description += "VIP ";
            }


            pq.Description += GetDescription(ho, pq.PolicyId, pq.CoverageA, pq.CoverageC, QuoteText, addDesc);

            var f = new formQuote(main, pq);
            f.lblCarrierName.Text = pq.SiteName;
            f.lblPremiumText.Text = pq.PremiumText;
            f.txtDescription.Text = pq.Description;
            f.TopMost = true;
            f.StartPosition = FormStartPosition.CenterParent;
            // The window is shown with Visible rather than ShowDialog. The loop below keeps the UI
            // alive with Application.DoEvents until the window is hidden or QRGlobals.NextSite or
            // CancelQuoting becomes true.
            f.Visible = true;
            while (f.Visible && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) Application.DoEvents();

            LogPropertyQuoteDetails(pq);
        }

        /// <summary>
        /// This overload builds Description before the premium notes are added, so its VIP check
        /// sees Messages without them. It saves the quote instead of showing it.
        /// </summary>
        public static void SetQuote(HO H, PropertyQuote PQ, string addDesc = "", string QuoteText = "")
        {
            HO ho = H;
            PropertyQuote pq = PQ;
            pq.Property_Id = ho.Id;


            int userId;
            // In multi-user or submitter-credential mode with an agent selected, the quote is
            // credited to the agency user found by that agent's email. Otherwise it goes to the
            // logged-in user.
            if ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !string.IsNullOrWhiteSpace(QRGlobals.SelectedAgent))
                userId = QRFrontDoor.QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent).Id;
            else
                userId = QRGlobals.User.Id;
            pq.User_Id = userId;

            pq.Description = "";

            // A lex_db database, compared lower-cased, gets "*TLE " no matter which bot flags are
            // set. Otherwise virtual bot, quote bot and hands-free are checked in that order, and
            // with none set there is no prefix.
            if (QRGlobals.agency.DatabaseName.ToLower() == "lex_db")
            {
                pq.Description = "*TLE ";
            }
            else
            {
                if (QRGlobals.IsVirtualBot)
                    PQ.Description = "*VB ";
                else if (QRGlobals.QuoteBotRunning)
                    pq.Description = "*QB ";
                else
                if (QRGlobals.HandsFreeRunning)
                    pq.Description = "*HF ";
            }

            // The VIP mark follows any run-mode prefix, e.g. "*QB VIP ".
            if (!string.IsNullOrEmpty(PQ.Messages) && PQ.Messages.ToUpper().Contains("VIP CARRIER"))
            {
                PQ.Description += "VIP ";
            }
            pq.Description += GetDescription(ho, pq.PolicyId, pq.CoverageA, pq.CoverageC, QuoteText, addDesc);

            if (!string.IsNullOrEmpty(pq.PremiumText) && CF.IsNumeric(pq.PremiumText))
                pq.Premium = Convert.ToDouble(pq.PremiumText);
            else
                pq.Premium = 0;
            if (pq.Premium > 0)
            {
                if (!pq.Messages.Contains("Quote on carriers site may have been created using some defaults."))
                    pq.Messages = "Quote on carriers site may have been created using some defaults.  Verify quote details for accuracy and eligibility." + Environment.NewLine + Environment.NewLine + CF.RemoveNonASCIICharacters(pq.Messages);

                if (!pq.OptionalPersonalPropertyReplacementCost)
                {
                    if (string.IsNullOrEmpty(pq.Messages) || !pq.Messages.Contains("Personal Property quoted at ACV"))
                        pq.Messages = pq.Messages + "Personal Property quoted at ACV." + Environment.NewLine;
                }

                pq.Messages += AddCoverageChangeMessage(ho, pq);
            }
            try
            {
                // The saved Id is written back to the quote. If this call throws, the global add
                // and the bot update are also skipped, since they share the try block.
                PQ.Id = QRFrontDoor.QRFrontDoorClient.AddPropertyQuote(QRGlobals.agency.DatabaseName, PQ);
                if (pq.Premium > 0)
                    QRFrontDoor.QRFrontDoorClient.AddToGlobalPropertyQuotes(ho, pq);

                // A current submission with a non-empty Id is marked Quoted with a UTC finish
                // time, even when Premium is 0.
                if (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty)
                {
                    var botSubmissionUpdate = new QRFrontDoor.BotSubmissionUpdate
                    {
                        Id = QRGlobals.CurrentBotSubmission.Id,
                        Premium = (decimal)PQ.Premium,
                        Status = "Quoted",
                        Finished = DateTime.UtcNow
                    };
                    QRFrontDoor.QRFrontDoorClient.UpdateBotSubmission(botSubmissionUpdate);
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Adding Property Quote in HandsFree or Remote Quote: " + e.Message, pq.SiteName);
            }

            LogPropertyQuoteDetails(pq);
        }
        /// <summary>
        /// addDesc also serves as a control value. "DP3C" replaces the form type and is then
        /// dropped, and "VIP" starts the string with VIP. Text containing PTBasicChoice switches
        /// the type to Basic Choice with the marker removed.
        /// </summary>
        private static string GetDescription(HO ho, string pid, string CovA, string CovC, string QuoteText, string addDesc)
        {
            string returnString = "";
            string pidDesc = "";
            if (!string.IsNullOrEmpty(pid))
                pidDesc = "Policy ID: " + pid;
            string dType = CF.GetFormType(ho.FormType);
            if (addDesc == "DP3C")
            {
                dType = "DP3C";
                addDesc = "";
            }
            else if (addDesc == "VIP")
            {
                returnString = "VIP";
            }
            else if (!string.IsNullOrEmpty(addDesc) && addDesc.Contains("PTBasicChoice"))
            {
                dType = "Basic Choice";
                addDesc = addDesc.Replace("PTBasicChoice", "");
            }

            returnString = returnString + dType + ": ";

            // A QuoteText replaces the coverage summary. Only the policy ID and that text, with CR
            // and LF removed, follow the type, and addDesc and the wind notes are ignored.
            if (!string.IsNullOrEmpty(QuoteText))
            {
                if (!string.IsNullOrEmpty(pidDesc))
                    returnString = returnString + pidDesc + " ";
                QuoteText = QuoteText.Replace("\r", "").Replace("\n", "");
                returnString += QuoteText;
            }
            else
            {
                // HO4 shows Personal Property from CovC, and other types show Dwelling from CovA;
                // a null or "0" amount is left out. For example, dType HO3, CovA 300000 and pid 77
                // give "HO3: Dwelling = 300000, Policy ID: 77".
                if (dType == "HO4")
                {
                    if (CovC != null && CovC != "0")
                        returnString = returnString + "Personal Property = " + CovC + ", ";
                }
                else
                {
                    if (CovA != null && CovA != "0")
                        returnString = returnString + "Dwelling = " + CovA + ", ";
                }


                returnString += pidDesc;

                // An excluded all-other-perils deductible marks the quote Wind Only. Otherwise, in
                // FL, an excluded hurricane deductible adds X-Wind unless addDesc says X-Wind is
                // not available.
                if (ho.AllOtherPerilsDeductible == "Excluded")
                {
                    returnString += " - Wind Only";
                }
                else if (ho.State == "FL")
                {
                    if (ho.HurricaneDeductible == "Excluded" && (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("X-Wind not available")))
                        returnString += " - X-Wind";
                }

                // Non-blank addDesc is appended after a comma. A "VIP" value was not cleared
                // above, so it also appears here at the end.
                if (!string.IsNullOrEmpty(addDesc))
                {
                    if (!string.IsNullOrEmpty(addDesc.Trim()))
                        returnString = returnString + ", " + addDesc;
                }
            }

            return CF.RemoveNonASCIICharacters(returnString);
        }
        /// <summary>
        /// Writes one "Name:  value" line per public instance property, with null shown as empty
        /// and DatabaseName left out. The log target is LogFileName, or SiteName when LogFileName
        /// is empty.
        /// </summary>
        private static void LogPropertyQuoteDetails(PropertyQuote PQ)
        {
            // Every exception here is swallowed, so a failing getter or log write does not reach
            // SetQuote.
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (var p in PQ.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
                {
                    if (p.Name == "DatabaseName") continue;
                    string name = p.Name;
                    object value = PQ.GetType().GetProperty(name).GetValue(PQ, null);
                    if (value == null) value = "";
                    sb.AppendLine(name + ":  " + value.ToString());
                }
                string logName = PQ.LogFileName;
                if (string.IsNullOrEmpty(logName)) logName = PQ.SiteName;
                Logging.writeLog(sb.ToString(), logName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds a line for each coverage or deductible whose quoted value is non-empty and differs
        /// from the requested value on ho after both pass through CF.GetNumbersOnly. A line already
        /// in pq.Messages is skipped, and the result is empty when nothing differs.
        /// </summary>
        private static string AddCoverageChangeMessage(HO ho, PropertyQuote pq)
        {
            StringBuilder sb = new StringBuilder();

            // Coverage A and B are checked only when the requested form type does not contain
            // HO-4.
            if (!ho.FormType.Contains("HO-4"))
            {
                string message = "Coverage A modified from requested value in order to complete quote.";
                if (!string.IsNullOrEmpty(pq.CoverageA) && CF.GetNumbersOnly(ho.CoverageA) != CF.GetNumbersOnly(pq.CoverageA) && !pq.Messages.Contains(message)) sb.AppendLine(message);

                message = "Coverage B modified from requested value in order to complete quote.";
                if (!string.IsNullOrEmpty(pq.CoverageB) && CF.GetNumbersOnly(ho.CoverageB) != CF.GetNumbersOnly(pq.CoverageB) && !pq.Messages.Contains(message)) sb.AppendLine(message);
            }

            string msg = "Coverage C modified from requested value in order to complete quote.";
            if (!string.IsNullOrEmpty(pq.CoverageC) && CF.GetNumbersOnly(ho.CoverageC) != CF.GetNumbersOnly(pq.CoverageC) && !pq.Messages.Contains(msg)) sb.AppendLine(msg);

            msg = "Coverage D modified from requested value in order to complete quote.";
            if (!string.IsNullOrEmpty(pq.CoverageD) && CF.GetNumbersOnly(ho.CoverageD) != CF.GetNumbersOnly(pq.CoverageD) && !pq.Messages.Contains(msg)) sb.AppendLine(msg);

            msg = "Coverage E modified from requested value in order to complete quote.";
            if (!string.IsNullOrEmpty(pq.CoverageE) && CF.GetNumbersOnly(ho.CoverageE) != CF.GetNumbersOnly(pq.CoverageE) && !pq.Messages.Contains(msg)) sb.AppendLine(msg);

            msg = "Coverage F modified from requested value in order to complete quote.";
            if (!string.IsNullOrEmpty(pq.CoverageF) && CF.GetNumbersOnly(ho.CoverageF) != CF.GetNumbersOnly(pq.CoverageF) && !pq.Messages.Contains(msg)) sb.AppendLine(msg);

            msg = "All Other Perils Deductible modified from requested value in order to complete quote.";
            if (!string.IsNullOrEmpty(pq.AllOtherPerils) && CF.GetNumbersOnly(ho.AllOtherPerilsDeductible) != CF.GetNumbersOnly(pq.AllOtherPerils) && !pq.Messages.Contains(msg)) sb.AppendLine(msg);

            msg = "Hurricane Deductible modified from requested value in order to complete quote.";
            if (!string.IsNullOrEmpty(pq.HurricaneDeductible) && CF.GetNumbersOnly(ho.HurricaneDeductible) != CF.GetNumbersOnly(pq.HurricaneDeductible) && !pq.Messages.Contains(msg)) sb.AppendLine(msg);

            msg = "Wind Hail Deductible modified from requested value in order to complete quote.";
            if (!string.IsNullOrEmpty(pq.WindHailDeductible) && CF.GetNumbersOnly(ho.WindHailDeductible) != CF.GetNumbersOnly(pq.WindHailDeductible) && !pq.Messages.Contains(msg)) sb.AppendLine(msg);

            msg = "Named Storm Deductible modified from requested value in order to complete quote.";
            if (!string.IsNullOrEmpty(pq.NamedStormDeductible) && CF.GetNumbersOnly(ho.NamedStormDeductible) != CF.GetNumbersOnly(pq.NamedStormDeductible) && !pq.Messages.Contains(msg)) sb.AppendLine(msg);

            return sb.ToString();
        }
    }
}
