/*
 * Runs unattended quoting and handles several property, auto and utility screens of the main form.
 * A timer polls a remote queue for the next bot submission, runs it, and checks that its status
 * moved on. It then reschedules itself, with a longer wait while the queue stays empty.
 * QuoteThreadedWebServiceSite sends one site to its own hands-free routine and posts the parsed
 * premium back to the bot queue. Two eligibility checks decide whether a site may take that
 * threaded web-service path; unlisted sites return false. The remaining handlers validate fields,
 * import a lead from XML, run a miles-to-coast thread while pumping UI events, and maintain the
 * replacement-cost grid, sharing state through QRGlobals.
 */
using CyviRix.EllaNia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using static System.Windows.Forms.Design.AxImporter;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using DateTimePicker = System.Windows.Forms.DateTimePicker;
using Label = System.Windows.Forms.Label;
using ListView = System.Windows.Forms.ListView;
using TextBox = System.Windows.Forms.TextBox;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Quotes one site for a lead and reports the outcome on the given submission. Form type
        /// picks the switch: Auto leads pass the auto policy, drivers and autos, and every other
        /// form type passes client and HO to a home routine. A site name matching no case leaves
        /// returnstring empty. Site names found in both switches reach different routines depending
        /// on form type. Whatever the routine returns, the submission is handed to AddToBotQueue at
        /// the end, whether or not it was marked as quoted.
        /// </summary>
        private void QuoteThreadedWebServiceSite(string site, QRLead lead, BotSubmission submission)
        {
            // Stamped before dispatch so the queued submission names the site that was actually
            // attempted, even if no case matches.
            submission.CarrierName = site;
            bool addressValidationIssue = false;
            // Captured in UTC before the carrier call so Started and Finished bracket the whole
            // quoting attempt.
            DateTime started = DateTime.UtcNow;
            string returnstring = string.Empty;

            if (submission.FormType == FormType.Auto)
            {
                switch (site)
                {
                    case "AssuranceAmerica": returnstring = HandsFreeAssuranceAmerica(lead.Client, lead.HO, lead.AutoPolicy, lead.Drivers, lead.Autos); break;
                    case "Clearcover": returnstring = HandsFreeClearcover(lead.Client, lead.HO, lead.AutoPolicy, lead.Drivers, lead.Autos); break;
                    case "Fenix General": returnstring = HandsFreeFenixGeneral(lead.Client, lead.HO, lead.AutoPolicy, lead.Drivers, lead.Autos); break;
                    case "Mercury": returnstring = HandsFreeAutoMercury(lead.Client, lead.HO, lead.AutoPolicy, lead.Drivers, lead.Autos); break;
                    case "MideRix Group": returnstring = HandsFreeMideRix(lead.Client, lead.HO, lead.AutoPolicy, lead.Drivers, lead.Autos); break;
                    case "Root": returnstring = HandsFreeRoot(lead.Client, lead.HO, lead.AutoPolicy, lead.Drivers, lead.Autos); break;
                    case "Safeco": returnstring = HandsFreeAutoSafeco(lead.Client, lead.HO, lead.AutoPolicy, lead.Drivers, lead.Autos); break;
                    case "QuabeTo": returnstring = HandsFreeQuabeTo(lead.Client, lead.HO, lead.AutoPolicy, lead.Drivers, lead.Autos); break;
                    case "The General": returnstring = HandsFreeTheGeneral(lead.Client, lead.HO, lead.AutoPolicy, lead.Drivers, lead.Autos); break;
                }
            }
            else
            {
                switch (site)
                {
                    case "All Risks": returnstring = HandsFreeAllRisks(lead.Client, lead.HO, null); break;
                    case "American Integrity": returnstring = HandsFreeAmericanIntegrity(lead.Client, lead.HO, null); break;
                    case "American Traditions": returnstring = HandsFreeAmericanTraditions(lead.Client, lead.HO, null); break;
                    case "Amwins": returnstring = HandsFreeAmwins(lead.Client, lead.HO, null); break;
                    case "Annex": returnstring = HandsFreeAnnex(lead.Client, lead.HO, null); break;
                    // Both site names share one routine, and the site string is passed through so
                    // that routine can tell the two apart.
                    case "Cabrillo":
                    case "Cabrillo - Surplus":
                        returnstring = HandsFreeCabrillo(lead.Client, lead.HO, null, site); break;
                    case "Centauri": returnstring = HandsFreeCentauri(lead.Client, lead.HO, null); break;
                    // A few home routines take the site name as their third argument, where most
                    // others get null.
                    case "Edison": returnstring = HandsFreeEdison(lead.Client, lead.HO, site); break;
                    case "Florida Family": returnstring = HandsFreeFloridaFamily(lead.Client, lead.HO, null); break;
                    case "Florida Peninsula": returnstring = HandsFreeFloridaPeninsula(lead.Client, lead.HO, site); break;
                    case "Frontline": returnstring = HandsFreeFrontline(lead.Client, lead.HO, null, false); break;
                    case "Heritage": returnstring = HandsFreeHeritage(lead.Client, lead.HO, null); break;
                    case "Loggerhead": returnstring = HandsFreeLoggerhead(lead.Client, lead.HO, null); break;
                    case "Mercury": returnstring = HandsFreeMercury(lead.Client, lead.HO, null); break;
                    case "Monarch": returnstring = HandsFreeMonarch(lead.Client, lead.HO, null); break;
                    case "Olympus": returnstring = HandsFreeOlympus(lead.Client, lead.HO, null); break;
                    case "Orion180": returnstring = HandsFreeOrion180(lead.Client, lead.HO, null); break;
                    case "Ovation": returnstring = HandsFreeOvation(lead.Client, lead.HO, site); break;
                    case "Patriot Select": returnstring = HandsFreePatriotSelect(lead.Client, lead.HO, null); break;
                    case "Peoples Trust": returnstring = HandsFreePeoplesTrust(lead.Client, lead.HO, null); break;
                    case "Progressive": returnstring = HandsFreeProgressive(lead.Client, lead.HO, null); break;
                    case "Safeco": returnstring = HandsFreeSafeco(lead.Client, lead.HO, null); break;
                    case "Security First":
                        returnstring = HandsFreeSecurityFirst(lead.Client, lead.HO, null, false, false);
                        // The routine's text is compared exactly with this sentinel. Only this
                        // site and one other can raise the flag, and a raised flag stops the
                        // submission from being marked Quoted.
                        if (returnstring == "Address Validation issue")
                            addressValidationIssue = true;
                        break;
                    case "Southern Oak": returnstring = HandsFreeSouthernOak(lead.Client, lead.HO, null); break;
                    case "Miverel Personal Lines": returnstring = HandsFreeMiverelPersonalLines(lead.Client, lead.HO, null); break;
                    case "Tower Hill":
                        returnstring = HandsFreeTowerHill(lead.Client, lead.HO, null, false);
                        // Same sentinel check as above. Any other return text is treated as a
                        // quote result and parsed for a premium below.
                        if (returnstring == "Address Validation issue") addressValidationIssue = true;
                        break;
                    case "Universal North America": returnstring = HandsFreeUniversalNorthAmerica(lead.Client, lead.HO, null); break;
                    case "Universal PC": returnstring = HandsFreeUniversalPC(lead.Client, lead.HO, null); break;
                }
            }

            // With an address validation issue, QuotingPC, Status, times and Premium keep whatever
            // values the submission already had. The submission is still queued.
            if (!addressValidationIssue)
            {
                submission.QuotingPC = "VIP";
                submission.Status = "Quoted";
                submission.Started = started;
                submission.Finished = DateTime.UtcNow;
                // The return text is reduced by GetNumbersAndDecimalOnly, converted to double and
                // tested before decimal.Parse runs on the same reduced text. For example, if the
                // reduction yields "1234.50", the double is not negative, so Premium becomes
                // 1234.50m. A negative conversion result sets Premium to 0.
                if (CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(returnstring)) >= 0)
                    submission.Premium = decimal.Parse(CF.GetNumbersAndDecimalOnly(returnstring));
                else
                    submission.Premium = 0m;
            }
            // Runs on every path, so even a failed or skipped site reports back to the queue.
            QRFrontDoorClient.AddToBotQueue(submission);
        }

        /// <summary>
        /// Returns true when a home site may use the threaded web-service path. Listed sites that
        /// reach break are eligible. Sites whose Run...UsingSite check returns true stay on the
        /// site-driven path and get false. Any site not listed falls to default and gets false. For
        /// example, the site that tests State returns true for ho.State "FL" and false for any
        /// other state.
        /// </summary>
        private bool CanRunAsThreadedWebServiceSite(string currentSite, Client client, HO ho)
        {
            // Please sort alphabetically by carrier name for ease in future updates
            switch (currentSite)
            {
                case "All Risks": break;
                case "American Integrity":
                    // Besides its own check, this site is refused whenever QRGlobals.Debug is set.
                    if (RunAmericanIntegrityUsingSite(ho, GetAmericanIntegrityDefaults())) { return false; }
                    else if (QRGlobals.Debug) { return false; }
                    else break;
                case "American Traditions":
                    if (RunAmericanTraditionsUsingSite(ho)) { return false; }
                    else break;
                case "Amwins": break;
                case "Annex": break;
                case "Cabrillo":
                case "Cabrillo - Surplus":
                    // For both names, a set RCE flag on the HO keeps the site off this path.
                    if (ho.RCE) { return false; }
                    else break;
                case "Centauri":
                    // Eligible only for the exact state code "FL"; an empty or lower-case value is
                    // refused.
                    if (ho.State != "FL") { return false; }
                    else break;
                case "Miverel Personal Lines": break;
                case "Edison":
                    if (RunEdisonUsingSite(ho)) { return false; }
                    else break;
                case "Florida Family":
                    if (RunFloridaFamilyUsingSite(ho)) { return false; }
                    else break;
                case "Florida Peninsula":
                    if (RunFloridaPeninsulaUsingSite(ho)) { return false; }
                    else break;
                case "Frontline":
                    if (RunFrontlineUsingSite(ho)) { return false; }
                    else break;
                case "Heritage":
                    // Carrier defaults are loaded for the quoting agency user under a fixed
                    // identifier. When UseNewGuidewireAPI reports true, the site is eligible
                    // without running its site check. That decision reads the state from
                    // QRGlobals.ho, not from the ho parameter. The same defaults list is then
                    // passed to RunHeritageUsingSite.
                    List<CarrierDefault> carrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec4df-33b1-11ea-b9f6-000d3a7ae61a");
                    var useNewGuidewireAPI = Service_Heritage_Guidewire_Home.UseNewGuidewireAPI(QRGlobals.ho?.State, carrierDefaults);

                    if (useNewGuidewireAPI)
                        break;

                    if (RunHeritageUsingSite(ho, carrierDefaults)) { return false; }
                    else break;
                case "Loggerhead": break;
                case "Mercury": break;
                case "Monarch": break;
                case "Olympus":
                    if (RunOlympusUsingSite(ho)) { return false; }
                    else break;
                case "Orion180": break;
                case "Ovation":
                    if (RunOvationUsingSite(ho)) { return false; }
                    else break;
                case "Patriot Select":
                    if (RunPatriotSelectUsingSite(ho)) { return false; }
                    else break;
                case "Peoples Trust": break;
                case "Progressive":
                    // Unlike the other checks, this one also receives the client.
                    if (RunASIProgressiveUsingSite(client, ho)) { return false; }
                    else break;
                case "Safeco":
                    if (RunSafecoHomeUsingSite(ho)) { return false; }
                    else break;
                case "Security First":
                    if (RunSecurityFirstUsingSite(ho)) { return false; }
                    else break;
                case "Southern Oak":
                    if (RunSouthernOakUsingSite(ho)) { return false; }
                    else break;
                case "Tower Hill":
                    if (RunTowerHillUsingSite(ho)) { return false; }
                    else break;
                case "Universal North America": break;
                case "Universal PC":
                    if (RunUniversalPCUsingSite(ho)) { return false; }
                    else break;
                // Unknown or unlisted site names are never run on the threaded path.
                default: return false;
            }

            return true;
        }

        /// <summary>
        /// Auto counterpart of the home check: listed sites are eligible unless their check says to
        /// use the site, and anything else returns false. Only one site has a check, based on the
        /// policy's GarageState.
        /// </summary>
        private bool CanRunAsThreadedWebServiceAutoSite(string currentSite, Client client, AutoPolicy autoPolicy)
        {
            switch (currentSite)
            {
                case "AssuranceAmerica":break;
                case "Clearcover":break;
                case "Fenix General":break;
                case "Mercury":break;
                case "MideRix Group":break;
                case "Root":break;
                case "Safeco":
                    // True from RunSafecoAutoUsingSite for the garage state routes this site to
                    // its site-driven run instead.
                    if (RunSafecoAutoUsingSite(autoPolicy.GarageState)) { return false; }
                    else break;
                case "The General":break;
                default: return false;
            }

            return true;
        }

        /// <summary>
        /// Refreshes each auto's saved garage location when it mirrors the mailing or property
        /// address, so the stored copy follows edits made on the form. Autos with an empty
        /// GarageLocation are skipped, and only values holding exactly one '*' are examined.
        /// Contains on the split array compares whole elements, so the label before '*' must match
        /// exactly. For example, "Same As The Mailing Address*1 Main : : Town : FL : 33101" with
        /// the mailing city since edited is rebuilt from the current mailing fields.
        /// </summary>
        public void UpdateGarageLocations()
        {
            // Grab all the Autos with a Saved GarageLocation
            var validAutosForChanging = QRGlobals.AutosList.Where(a => !string.IsNullOrEmpty(a.GarageLocation));

            foreach (var auto in validAutosForChanging)
            {
                // Split Current Values
                // Example Saved Value:  Same As The Mailing Address*Street : Address2 : City : State : Zip
                var changeCheck = auto.GarageLocation.Split('*');
                // Values with no '*' or more than one '*' are left untouched.
                if (changeCheck.Length.Equals(2))
                {
                    // Get Saved Address - this is the 2nd value in the above index
                    var oldGarageLocation = changeCheck[1];

                    // Determine if using the Mailing Or Property Address
                    if (changeCheck.Contains("Same As The Mailing Address"))
                    {
                        // Build New GarageLocation Using Current Values
                        var newGarageLocation = txtMailingAddress.Text + " : " + txtMailingAddress2.Text + " : "
                                                + txtMailingCity.Text + " : " + cboMailingState.Text + " : " + txtMailingZip.Text;

                        // Compare
                        if (newGarageLocation != oldGarageLocation)
                            auto.GarageLocation = "Same As The Mailing Address*" + newGarageLocation;
                    }
                    else if (changeCheck.Contains("Same As The Property Address"))
                    {
                        // Build New GarageLocation Using Current Values
                        var newGarageLocation = txtPropertyAddress.Text + " : " + txtPropertyAddress2.Text + " : "
                                                + txtPropertyCity.Text + " : " + cboPropertyState.Text + " : " + txtPropertyZip.Text;

                        // Compare
                        if (newGarageLocation != oldGarageLocation)
                            auto.GarageLocation = "Same As The Property Address*" + newGarageLocation;
                    }
                }
            }
        }

        /// <summary>
        /// Prompts for login only when no user is set, passing showBelmeRo false, and returns that
        /// login's result. Otherwise it reports success straight away.
        /// </summary>
        private bool QRLoginCheck()
        {
            if (QRGlobals.User == null)
                return BelmeRoLogin(showBelmeRo: false);
            else
                return true;
        }

        /// <summary>
        /// Asks for confirmation only when LeadChanged is set; anything but OK cancels the exit.
        /// With no pending changes the form closes at once.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (QRGlobals.LeadChanged)
            {
                if (MessageBox.Show(this, "Are you sure you want to EXIT the Program?", "Non saved items will be lost",
                      MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;
            }
            Close();
        }

        /// <summary>
        /// Runs on every main-tab change. A client with no id yet (empty label or "0") is saved
        /// first, but only once both first and last names are filled in. The handler then moves
        /// focus to a starting control for the newly selected tab, and some tabs get extra checks.
        /// </summary>
        private void tabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            if (string.IsNullOrEmpty(lblQuickViewClientId.Text) || lblQuickViewClientId.Text == "0")
                if (!string.IsNullOrEmpty(txtNameFirst.Text) && !string.IsNullOrEmpty(txtNameLast.Text))
                    SaveClient();

            if (e.TabPage == tabPageClient)
            {
                cboEntityType.Focus();
            }
            else if (e.TabPage == tabPageProperty)
            {
                cboFormType.Focus();
            }
            else if (e.TabPage == tabPagePropertyRCE)
            {
                cboKitchenType1.Focus();
                // The total is compared as text, so only exactly "100" clears the warning; "100.0"
                // or "99" shows the requirement label and the required background colour.
                if (txtFlooringTotal.Text != "100")
                {
                    txtFlooringTotal.BackColor = QRGlobals.RequiredBackGroundColor;
                    lblFlooringTotalRequirement.Visible = true;
                }
                else
                {
                    lblFlooringTotalRequirement.Visible = false;
                    txtFlooringTotal.BackColor = Color.Azure;
                }
            }
            else if (e.TabPage == tabPageRunQuotes)
            {
                tabPageRunQuotes.AutoScroll = false;
            }
            else if (e.TabPage == tabPageAuto)
            {
                // With no auto quotes yet, the auto sub-tabs are switched to the policy page so
                // entry starts there.
                if (QRGlobals.AutoQuoteList == null || QRGlobals.AutoQuoteList.Count == 0)
                {
                    tabControlAuto.SelectedIndex = tabControlAuto.TabPages.IndexOf(tabPagePolicyAuto);
                    tabControlAuto.TabPages["tabPagePolicyAuto"].Parent.Select();
                }
            }
            else if(e.TabPage == tabPagePredictor)
            {
                // Predictor quotes are requested only when IsPredictorDataComplete reports the
                // inputs are complete.
                if (IsPredictorDataComplete())
                    GetPredictorQuotes();
            }
        }

        /// <summary>
        /// The drivers list on the auto run-quotes page is rebuilt from QRGlobals.DriversList on
        /// each visit, one "Id - First Last" entry per driver. Focus then moves to the policy type
        /// box whichever sub-tab was chosen.
        /// </summary>
        private void tabControlAuto_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tabPageRunQuotesAuto)
            {
                lstDrivers.Items.Clear();
                for (var x = 0; x < QRGlobals.DriversList.Count; x++)
                    lstDrivers.Items.Add(QRGlobals.DriversList[x].Id.ToString() + " - " + QRGlobals.DriversList[x].NameFirst + " " + QRGlobals.DriversList[x].NameLast);
            }

            cboAutoPolicyType.Focus();
        }

        /// <summary>
        /// Marks the lead changed and revalidates the control. The poured-concrete roof with
        /// superior construction combination forces the wall connection to "Structural"; other
        /// combinations leave it as it is.
        /// </summary>
        private void cboRoofMaterial_TextChanged_1(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboRoofMaterial);

            if (cboRoofMaterial.Text == "Poured Concrete" && cboConstruction.Text == "Superior")
            {
                cboRoofWallConnection.Text = "Structural";
            }
        }

        /// <summary>
        /// Each tick deletes the previous remote-quote log and disables the timer so it cannot fire
        /// again while a submission runs and events are pumped. It reads optional user and carrier
        /// filters, asks the queue for the next submission, runs it, and ensures the status moved
        /// off Quoting or New. The timer is re-enabled at the end only while QuoteBotRunning is
        /// set. Exceptions are logged to RemoteQuoteErrors, and the finally block always clears the
        /// running flags and the current submission.
        /// </summary>
        private void timerRemoteQuote_Tick(object sender, EventArgs e)
        {
            var errorLog = Path.Combine(QRGlobals.LoggingFolder, QRGlobals.RQLogFile + ".log");
            if (File.Exists(errorLog))
            {
                try { File.Delete(errorLog); }
                catch (Exception ex) { Logging.writeLog(ex.ToString(), "BelmeRo"); }
            }
            Cursor = Cursors.WaitCursor;

            try
            {
                lblRemoteQuoteStatus.Text = "Checking Queue. . .";
                lblRemoteQuoteStatus.Refresh();
                timerRemoteQuote.Enabled = false;

                // A missing option or the "NoFile" marker becomes an empty string. Split then
                // yields one empty entry, which the Where filters below drop, leaving an empty
                // list.
                string optionUsers = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, "Options/Users");
                if (string.IsNullOrEmpty(optionUsers) || optionUsers == "NoFile") optionUsers = "";

                string optionCarriers = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, "Options/Carriers");
                if (string.IsNullOrEmpty(optionCarriers) || optionCarriers == "NoFile") optionCarriers = "";

                string[] users = optionUsers.Split('*');
                string[] carriers = optionCarriers.Split('*');

                /* Check if we're on premise but running a virtual bot */
                if (!QRGlobals.IsVirtualBot && QRGlobals.agency.HasVirtualBot)
                {
                    // The check only runs when this machine is not yet flagged as a virtual bot
                    // and the agency has one. Both tests must pass: the machine name must be
                    // "QRBOT" followed by digits, and one IPv4 address must start with octets 10
                    // and 5. A DNS failure is swallowed, leaving hasCorpIP false. Once the flag is
                    // set, nothing in this method clears it.
                    bool hostnameMatches = System.Text.RegularExpressions.Regex.IsMatch(Environment.MachineName, @"^QRBOT\d+$");
                    bool hasCorpIP = false;
                    try
                    {
                        IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                        foreach (IPAddress ip in host.AddressList)
                        {
                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                            {
                                byte[] address = ip.GetAddressBytes();
                                if (address[0] == 10 && address[1] == 5)
                                {
                                    hasCorpIP = true;
                                    break;
                                }
                            }
                        }
                    }
                    catch {}

                    if (hostnameMatches && hasCorpIP)
                        QRGlobals.IsVirtualBot = true;
                }

                Logging.writeLog("Checking for Remote Quotes", QRGlobals.RQLogFile);
                var leadSubmission = QRFrontDoorClient.GetNextBotSubmissionInQueue(new BotConfig
                {
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    Carriers = carriers.Where(x => x != "").ToList(),
                    Users = users.Where(x => x != "").ToList(),
                    MachineName = QRGlobals.PCName,
                    VirtualBot = QRGlobals.IsVirtualBot
                });

                // A null result or a LeadId of 0 or less counts as an empty queue.
                if (leadSubmission != null && leadSubmission.LeadId > 0)
                {
                    // Exposed globally for the duration of the run and cleared in the finally
                    // block.
                    QRGlobals.CurrentBotSubmission = leadSubmission;

                    lblRemoteQuoteStatus.Text = $"Running Lead Id {leadSubmission.LeadId}";
                    if (QRGlobals.IsVirtualBot)
                        QRFrontDoorClient.RegisterVirtualBot(QRGlobals.CreateBot("VirtualBot", $@"Running Lead Id {leadSubmission.LeadId} for carrier {leadSubmission.CarrierName}"));

                    // Both checkboxes are forced on for unattended runs, and HandsFreeRunning
                    // stays true until the finally block.
                    chkIEKiller.Checked = true;
                    chkAutoIEKiller.Checked = true;
                    QRGlobals.HandsFreeRunning = true;

                    // SelectedAgent is reset on every run, so a previous submitter's email never
                    // carries over. It is set from this submission only when the
                    // SubmittersCredentials option is true.
                    QRGlobals.UseSubmittersCredentials = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, @"Options/SubmittersCredentials");
                    QRGlobals.SelectedAgent = null;
                    if (QRGlobals.UseSubmittersCredentials)
                        QRGlobals.SelectedAgent = leadSubmission.SubmitterEmail;
                    
                    RunBotSubmission(leadSubmission);

                    // Make sure status is updated even if carrier says success, but doesn't actually submit.  
                    string submissionStatus = QRFrontDoorClient.GetBotSubmissionStatus(leadSubmission.Id.ToString());
                    // Runs after RunBotSubmission returns. A run that left the status at "Quoting"
                    // or "New" is closed as "Error" with this PC's name and the finish time.
                    if (submissionStatus == "Quoting" || submissionStatus == "New")
                    {
                        QRFrontDoorClient.UpdateBotSubmission(new BotSubmissionUpdate
                        {
                            Id = leadSubmission.Id,
                            Status = "Error",
                            QuotingPC = QRGlobals.PCName,
                            Finished = DateTime.UtcNow
                        });
                    }

                    lblRemoteQuoteStatus.Text = $"Finished {leadSubmission.CarrierName} for {leadSubmission.LeadId}";
                    if (QRGlobals.IsVirtualBot)
                        QRFrontDoorClient.RegisterVirtualBot(QRGlobals.CreateBot("VirtualBot", $"Finished {leadSubmission.CarrierName} for {leadSubmission.LeadId}"));

                    CF.WaitUsingTicks(2);
                    Application.DoEvents();

                    // After a processed lead, the next poll comes after a random 1 to 20 seconds
                    // and the empty-queue backoff resets.
                    timerRemoteQuote.Interval = CF.RandomNumberCreate(1000, 20000);
                    emptyQueueAdditionalWait = 0;
                }
                else
                {
                    // Empty-queue backoff in milliseconds. Starting from 0 extra, successive empty
                    // polls wait 60000, 75000, 90000, 105000, then 120000 and stay there, because
                    // the extra stops growing once it reaches 60000.
                    timerRemoteQuote.Interval = 60000 + emptyQueueAdditionalWait;
                    if (emptyQueueAdditionalWait < 60000) emptyQueueAdditionalWait += 15000;
                    lblRemoteQuoteStatus.Text = "No leads found.";
                    if (QRGlobals.IsVirtualBot)
                        QRFrontDoorClient.RegisterVirtualBot(QRGlobals.CreateBot("VirtualBot", "No leads found."));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Remote Quote Error:  " + ex.Message, "RemoteQuoteErrors");
                Logging.writeLog(ex.StackTrace, "RemoteQuoteErrors");
            }
            finally
            {
                QRGlobals.HandsFreeRunning = false;
                Cursor = Cursors.Default;
                QRGlobals.CurrentBotSubmission = null;
            }

            if (QRGlobals.QuoteBotRunning)
            {
                timerRemoteQuote.Enabled = true;
            }
            else
            {
                // When the bot has been stopped, the form is reset without clearing data or
                // saving, and the timer stays disabled.
                ResetAll(clearthedata: false, savefirst: false);
            }
        }

        /// <summary>
        /// Marks the lead changed, then for condo or apartment structures compares the digit-only
        /// stories and floor values. For example, stories "3" with floor "5" shows the warning; "5"
        /// and "5" passes. Both fields must be non-empty, and conversion errors are ignored. Unlike
        /// the floor handler, this one does not recolour a field.
        /// </summary>
        private void cboStories_TextChanged_1(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboStories);

            if (cboStructureType.Text == "Condo" || cboStructureType.Text == "Apartment")
            {
                if (!string.IsNullOrEmpty(cboStories.Text) && !string.IsNullOrEmpty(txtFloor.Text))
                {
                    try
                    {
                        int stories = CF.ConvertStringToInteger(CF.GetNumbersOnly(cboStories.Text));
                        int floor = CF.ConvertStringToInteger(CF.GetNumbersOnly(txtFloor.Text));

                        if (stories < floor)
                            MessageBox.Show(this, "The number of Stories in the Building must be >= to the floor the unit is on.  Update number of stories or floor.", "Invalid Stories", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch { ; } // CF.GetNumbersOnly throws an exception if null
                }
            }
        }

        /// <summary>
        /// Mirrors the stories check when the floor changes. On failure it shows the warning and
        /// marks txtFloor with the required colour; on success it restores Azure. Outside condo or
        /// apartment structures, or with either field empty, the colour is not touched.
        /// </summary>
        private void txtFloor_TextChanged(object sender, EventArgs e)
        {
            if (cboStructureType.Text == "Condo" || cboStructureType.Text == "Apartment")
            {
                if (!string.IsNullOrEmpty(cboStories.Text) && !string.IsNullOrEmpty(txtFloor.Text))
                {
                    try
                    {
                        int stories = CF.ConvertStringToInteger(CF.GetNumbersOnly(cboStories.Text));
                        int floor = CF.ConvertStringToInteger(CF.GetNumbersOnly(txtFloor.Text));

                        if (stories < floor)
                        {
                            MessageBox.Show(this, "The number of Stories in the Building must be >= to the floor the unit is on.  Update number of stories or floor.", "Invalid Stories", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtFloor.BackColor = QRGlobals.RequiredBackGroundColor;
                        }
                        else
                        {
                            txtFloor.BackColor = Color.Azure;
                        }
                    }
                    catch { ; } // CF.GetNumbersOnly throws an exception if null
                }
            }
        }

        /// <summary>
        /// Only raises the shared cancel flag; nothing in this file clears it.
        /// </summary>
        private void btnCancelQuoting_Click(object sender, EventArgs e)
        {
            QRGlobals.CancelQuoting = true;
        }

        /// <summary>
        /// Imports a lead from a chosen XML file. The dialog result is not checked; an empty
        /// FileName, as after cancelling, skips everything. The form is cleared first, the importer
        /// fills QRGlobals, and each form section is populated from those globals. Saving needs
        /// first and last names. After saving, drivers and autos are re-added under the stored auto
        /// policy id and reloaded, so the lists hold server ids.
        /// </summary>
        private void mnuImportFromEZLynx_Click(object sender, EventArgs e)
        {
            using (var fbd = new OpenFileDialog())
            {
                fbd.Filter = "*.xml|*.XML";
                fbd.ShowDialog(this);

                if (!string.IsNullOrEmpty(fbd.FileName))
                {
                    ResetAll(clearthedata: true, savefirst: false);
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                    tabControlMain.TabPages["tabPageClient"].Parent.Select();

                    string sDirectory = fbd.FileName;
                    EZLynxImport.Import(sDirectory);

                    PopulateFormWithClientInfo(QRGlobals.client);
                    PopulateFormWithPropertyInfo(QRGlobals.ho);
                    // Underwriting is created when missing so PopulateFormWithUnderwritingInfo
                    // receives an object.
                    if (QRGlobals.ho.underwriting == null)
                        QRGlobals.ho.underwriting = new Underwriting();
                    PopulateFormWithUnderwritingInfo(QRGlobals.ho.underwriting);
                    PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);

                    if (string.IsNullOrEmpty(QRGlobals.client.NameFirst) || string.IsNullOrEmpty(QRGlobals.client.NameLast))
                    {
                        MessageBox.Show(this, 
                            "You need to enter the Client's First and Last name to Save the imported Lead", 
                            "Client Name required");
                    }
                    else
                    {
                        SaveClient();
                        // grab the policy id so it can be set on the list of drivers
                        int id = QRFrontDoorClient.GetAutoPolicyIdForLead(QRGlobals.client.Id.ToString(), "");
                        // The imported policy id is kept when the lookup returns 0 or less.
                        if (id > 0)
                            QRGlobals.autoPolicy.Id = id;
                        foreach (var drivers in QRGlobals.DriversList)
                        {
                            drivers.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                            drivers.Id = QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, drivers);
                        }
                        QRGlobals.DriversList = QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id);

                        foreach (var autos in QRGlobals.AutosList)
                        {
                            // Id is cleared before AddAuto so each auto is inserted as a new
                            // record, then overwritten with the returned id.
                            autos.Id = 0;
                            autos.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                            autos.Id = QRFrontDoorClient.AddAuto(autos);
                        }
                        QRGlobals.AutosList = QRFrontDoorClient.GetAutosList(QRGlobals.autoPolicy.Id);

                        PopulateDriverDataGridView();
                        PopulateAutosDataGridView();

                        // The county lookup runs only with a property zip, and the second
                        // SaveClient stores that and the re-added records.
                        if (!string.IsNullOrEmpty(QRGlobals.ho.Zip)) GetPropertyCounty();
                        SaveClient();
                    }
                }
            }
        }

        private void btnDistanceToCoast_Click(object sender, EventArgs e)
        {
            GetMilesToCoast();
        }

        /// <summary>
        /// Builds the property address from the form, trims the zip to five characters and strips
        /// unit designators. It then runs the lookup on a background STA thread while pumping UI
        /// events, so the caller blocks but the form stays responsive. A click during that wait
        /// re-enters here and reaches the already-running prompt. When the thread ends or the wait
        /// throws, the finally block copies a non-null MilesToCoast into the textbox and clears the
        /// thread.
        /// </summary>
        private void GetMilesToCoast()
        {
            HomeDetails HD = new HomeDetails();
            HD.Address = txtPropertyAddress.Text;
            HD.Address2 = txtPropertyAddress2.Text;
            HD.City = txtPropertyCity.Text;
            HD.State = cboPropertyState.Text;
            HD.Zip = txtPropertyZip.Text;

            // Remove +4
            if (!string.IsNullOrEmpty(HD.Zip) && HD.Zip.Length > 5)
                HD.Zip = HD.Zip.Substring(0, 5);

            // Clean Address - Remove All Unit Types
            if (System.Text.RegularExpressions.Regex.IsMatch(HD.Address, "((PH|APT|UNIT|STE|#)([0-9]|\\s))",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                HD.Address = HD.Address.ToUpper();
                HD.Address = System.Text.RegularExpressions.Regex.Replace(HD.Address, "\\b(PH|APT|UNIT|STE)(?=[0-9]|\\s|#)", "#");
                if (HD.Address.IndexOf('#') >= 0)
                    HD.Address = HD.Address.Remove(HD.Address.IndexOf('#')).Trim();
            }

            // Determine if Miles To Coast is Already Running
            if(MilesToCoastThread != null)
            {
                var r = MessageBox.Show(this, "The Miles-To-Coast Agent is already running. Would you like to stop it?", "Active Process Detected", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Yes aborts the running thread before a new one starts; No leaves it running and
                // returns without starting another.
                if (r == DialogResult.Yes)
                {
                    MilesToCoastThread.Abort();
                    MilesToCoastThread = null;
                }
                else
                {
                    return;
                }
            }

            MilesToCoastThread = new Thread(() => T_MilesToCoast.OpenSite(HD));
            MilesToCoastThread.SetApartmentState(ApartmentState.STA);
            MilesToCoastThread.IsBackground = true;
            MilesToCoastThread.Start();

            // Waits in short pauses, pumping events, until the new thread has actually left the
            // Unstarted state, so the IsAlive loop below does not end before it begins.
            while (!MilesToCoastThread.IsAlive && (MilesToCoastThread.ThreadState & System.Threading.ThreadState.Unstarted) != 0) { Application.DoEvents(); CF.WaitUsingTicks(.1); }
            try
            {
                try { while (MilesToCoastThread.IsAlive) Application.DoEvents(); }
                catch { return; }
            }
            finally
            {
                if (HD.MilesToCoast != null) { txtMilesToCoast.Text = HD.MilesToCoast; }
                HD = null;
                MilesToCoastThread?.Abort();
                MilesToCoastThread = null;
            }
        }

        /// <summary>
        /// Saves the client, then shows FormRCE2 modelessly with the agency's HO sites and pumps
        /// events until the form hides. The site and estimate are read before Close is called. For
        /// example, a site "A B" with "$250,000" is stored as "AB", and the estimate is kept when
        /// the digit helper gives 250000. Convert.ToInt32 rounds any fraction to the nearest
        /// integer. The grid is refilled either way.
        /// </summary>
        private void btnRCEAdd(object sender, EventArgs e)
        {
            SaveClientMain();
            List<string> sites = QRFrontDoorClient.GetAgencySitesByType_V2(QRGlobals.agency.Agency_Id.ToString(), "HO");
            FormRCE2 f = new FormRCE2(sites, this);
            f.Visible = true;
            while (f.Visible)
                Application.DoEvents();

            if (!string.IsNullOrEmpty(f.cboSites.Text) && !string.IsNullOrEmpty(f.txtRCE.Text))
            {
                string carrier = f.cboSites.Text.Trim().Replace(" ", "");
                PropertyRCE rce = new PropertyRCE();
                rce.Property_Id = QRGlobals.ho.Id;
                rce.SiteName = carrier;
                rce.RCE = Convert.ToInt32(CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(f.txtRCE.Text)));
                QRFrontDoorClient.SetPropertyRCE(QRGlobals.agency.DatabaseName, rce);
                FillRCEData();
            }
            f.Close();
            f = null;
            FillRCEData();
        }

        /// <summary>
        /// Clears the grid, reloads the HO's estimates into QRGlobals.PropertyRCEList and adds one
        /// row per entry with site name, RCE and date.
        /// </summary>
        public void FillRCEData()
        {
            dgvRCE.Rows.Clear();
            QRGlobals.PropertyRCEList = QRFrontDoorClient.GetPropertyRCEs(QRGlobals.agency.DatabaseName, QRGlobals.ho.Id);
            foreach (PropertyRCE rce in QRGlobals.PropertyRCEList)
            {
                string[] row = { rce.SiteName, rce.RCE.ToString(), rce.RCEDate };
                dgvRCE.Rows.Add(row);
            }
        }

        /// <summary>
        /// Deletes every selected estimate from the server by carrier name and HO id and removes
        /// its grid row. The selected rows are copied to a list first, so removing rows does not
        /// change the collection being looped over. A final FillRCEData reloads the grid from the
        /// server.
        /// </summary>
        private void DeleteRCE()
        {
            // Return the count of selected rows
            int rowcount = dgvRCE.Rows.GetRowCount(DataGridViewElementStates.Selected);

            if (rowcount > 0)
            {
                List<DataGridViewRow> selectedRows = dgvRCE.SelectedRows.Cast<DataGridViewRow>().ToList();
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    int rowselected = selectedRows[i].Index;
                    string carrier = dgvRCE.Rows[rowselected].Cells["RCECarrier"].Value.ToString();
                    QRFrontDoorClient.DeletePropertyRCE(QRGlobals.agency.DatabaseName, carrier, QRGlobals.ho.Id);
                    dgvRCE.Rows.RemoveAt(rowselected);
                    dgvRCE.Update();
                }
                FillRCEData();
            }
        }

        /// <summary>
        /// Each flooring box, like the four that follow, marks the lead changed and recomputes the
        /// total through AddFloorPercents. The Property RCE tab later checks that total.
        /// </summary>
        private void txtFlooringCarpet_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            AddFloorPercents();
        }

        private void txtFlooringHardwood_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            AddFloorPercents();
        }

        private void txtFlooringTile_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            AddFloorPercents();
        }

        private void txtFlooringVinyl_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            AddFloorPercents();
        }

        private void txtFlooringTerrazzo_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            AddFloorPercents();
        }
    }
}
