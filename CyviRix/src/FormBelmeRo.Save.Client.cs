/*
 * Saves the lead being edited on the main form to the agency database and can then queue it for
 * remote quoting. SaveClient first snapshots the shared QRGlobals lead objects as JSON and
 * rebuilds them from the form controls. It then checks the status, last name, login and user, and
 * picks carriers when a remote quote is requested. Next it saves through QRFrontDoorClient, writes
 * the returned ids back into the globals and records an audit entry. On a remote quote it finally
 * submits one bot job per carrier, partly on background tasks and partly in batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyviRix.EllaNia;
using static CyviRix.CommonFunctions;


namespace CyviRix
{
    public partial class FormBelmeRo
    {
        /// <summary>
        /// Returns true only when the lead was saved with nonzero client and property ids. The args
        /// flags "RemoteQuote", "Home" and "Auto" are tested with Contains, so their order does not
        /// matter, and args is also passed to createPropertyObjectFromForm. Each early return
        /// leaves the globals holding whatever the form builders put in them.
        /// </summary>
        public bool SaveClient(params string[] args)
		{
            // When the grouping setting is on, an empty status combo blocks the save before
            // anything is read from the form.
            if (mnuEnableSaveGrouping.Checked && String.IsNullOrEmpty(cboStatus.Text)) {
                MessageBox.Show(this, "Set a status or uncheck 'Enforce Setting Status' in the settings menu to continue.", "Set Status Is Required");
                cboStatus.Focus();
                return false;
            }
            
            // The snapshot must be taken before the create*FromForm calls overwrite the globals.
            // It becomes the audit's BeforeChange when an existing lead is modified.
            string beforeClientJson = string.Empty;

            // make backup of current form settings
            beforeClientJson = (new QRLead() {
                Client = QRGlobals.client,
                HO = QRGlobals.ho,
                AutoPolicy = QRGlobals.autoPolicy,
                Flood = QRGlobals.flood
            }).ToJson(false);


            // The save button's caption doubles as a progress display for each stage.
            btnSaveLead.Text = "Creating client Object";
            createClientObjectFromForm();
            btnSaveLead.Text = "Creating Property Object";
            createPropertyObjectFromForm(args);
            CreateUnderwritingObjectFromForm();
            createFloodObjectFromForm();
            btnSaveLead.Text = "Creating AutoPolicy Object";
            createAutoPolicyObjectFromForm();
            // A null client or an empty last name stops the save, even though the global objects
            // were already rebuilt from the form above.
            if (QRGlobals.client == null || String.IsNullOrEmpty(QRGlobals.client.NameLast))
            {
                MessageBox.Show(this, "Your lead needs a last name to be saved to your Agency Database. How else would you find them later?", "Information needed.",
               MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // When IsDriverRelationshipValid returns false, the marital status combo is forced to
            // "Married" and CheckControl is run on it. The save then continues rather than
            // returning.
            if (!IsDriverRelationshipValid(QRGlobals.client.MaritalStatus, QRGlobals.client.CoApplicantRelationship))
            {
                MessageBox.Show(this, "Relationship set to coapplicant is not allowed because the insured marital status was set to single. Changing insured marital status to 'Married'. Please verify.", "Relationship to insured not allowed",
         MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                cboMaritalStatus.Text = "Married";
                CheckControl(cboMaritalStatus);
            }

            // UpdateGarageLocations runs only when at least one auto is in AutosList.
            if (QRGlobals.AutosList.Any()) UpdateGarageLocations();

            // A status is assigned only when none was given. "Verified" is used when all three
            // pink checks return false, and "New Lead" is used when any one of them returns true.
            if (String.IsNullOrEmpty(QRGlobals.client.LeadStatus))
            {
                
                if (!CheckForPinkClient() && !CheckForPinkProperty() && !CheckForPinkRCE())
                    QRGlobals.client.LeadStatus = "Verified";
                else QRGlobals.client.LeadStatus = "New Lead";
            }

            btnSaveLead.Text = "Creating Backup XML";
            // DoEvents lets the new caption repaint before the blocking serialization and network
            // calls that follow.
            Application.DoEvents();

            string clientXml = SerializerClass.SaveObjectsToXML();
            // The lead objects are serialized to XML and a backup is written before any server
            // call, so a later failure still leaves a local copy.
            XMLClass.CreateBackupXML("");

            btnSaveLead.Text = "Checking Login Status";
            Application.DoEvents();

            // The login check and the user check fail separately. A user that is null or has Id 0
            // counts as not logged in, even when QRLoginCheck passes.
            if (!QRLoginCheck())
            {
                MessageBox.Show(this, "Not logged in.", "Lead not saved",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (QRGlobals.User == null || QRGlobals.User.Id == 0)
            {
                MessageBox.Show(this, "Cannot save lead until you log in.", "Agency User not active");
                return false;
            }

            // results collects home carrier names to quote and autoResults collects auto carrier
            // names. Both stay empty unless "RemoteQuote" is passed.
            List<string> results = new List<string>();
            List<string> autoResults = new List<string>();

            //Go to the Quote Machine Process
            if (args.Contains("RemoteQuote"))
            {
                if (args.Contains("Home"))
                {
                    // The agency's enabled sites are fetched for the form type abbreviation and
                    // the property state. The later home selection is limited to this list.
                    List<string> agencySitesByFormTypeAndState = QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(
                            QRGlobals.agency.Agency_Id.ToString(),
                            HO.GetFormTypeAbbreviation(cboFormType.Text),
                            cboPropertyState.Text, true);

                    // When one particular carrier name is in the list and a second one is missing,
                    // the second is added, so both are always offered together.
                    if (agencySitesByFormTypeAndState.Contains("American Strategic") && !agencySitesByFormTypeAndState.Contains("Progressive"))
                    {
                        agencySitesByFormTypeAndState.Add("Progressive");
                    }

                    //Go to the tab so the client understands what happenned
                    if (tabControlMain.TabPages.Contains(tabPageRunQuotes))
                    {
                        // Switches to the run-quotes tab only if it is present in the tab control.
                        tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageRunQuotes);
                        tabControlMain.TabPages["tabPageRunQuotes"].Parent.Select();
                    }

                    // When no property carrier is checked, the carrier list is reloaded. If the
                    // selected-sites list is then still empty, defaults are applied.
                    if (clbAvailablePropertyCarriers.CheckedItems.Count == 0)
                    {
                        LoadQuoteBotCarriers(true);

                        if (this.lstSelectedSites.Items.Count == 0)
                        {
                            // Blank out the previous list of Property Carriers
                            lstSelectedSites.Items.Clear();
                            // Both flags are cleared just before the loop, so the loop condition
                            // reduces to membership in the agency site list.
                            pinkClient = false;
                            pinkProperty = false;

                            // Checks each available carrier that also appears in the agency's site
                            // list for this form type and state.
                            for (var i = 0; i < clbAvailablePropertyCarriers.Items.Count; i++)
                            {
                                string carrier = clbAvailablePropertyCarriers.Items[i].ToString();

                                if (!pinkProperty && !pinkClient && agencySitesByFormTypeAndState.Contains(carrier))
                                    clbAvailablePropertyCarriers.SetItemCheckState(i, CheckState.Checked);
                            }
                        }
                    }

                    // results becomes the selected sites that the agency may quote, in the
                    // selected list's order. For example, selected A, B, C with agency sites B, C,
                    // D gives results B, C.
                    if (this.lstSelectedSites.Items.Count > 0)
                    {
                        for (var i = 0; i < lstSelectedSites.Items.Count; i++)
                        {
                            string potentialBotName = lstSelectedSites.Items[i].ToString();

                            if (agencySitesByFormTypeAndState.Contains(potentialBotName)) results.Add(potentialBotName);
                        }
                    }
                }

                // Auto Quoting if Selected
                if (args.Contains("Auto") && QRGlobals.agency.HasVirtualBot)
                {
                    // Auto quoting saves the lead first. A result containing "error" in any letter
                    // case aborts the whole save with a support message.
                    string leadResult = QRFrontDoorClient.SaveLead(null);

                    if (leadResult.ToLower().Contains("error"))
                    {
                        MessageBox.Show(this, "LEAD NOT SAVED CORRECTLY!" + Environment.NewLine + leadResult, "Call " + QRGlobals.SupportNumber + " For Assistance.");
                        return false;
                    }

                    // The quotable auto sites are looked up for the saved client's Id, keyed by
                    // the agency's QRId. The home lookup further down uses Agency_Id instead.
                    List<string> quotableAutoSites = QRFrontDoorClient.GetQuotableSitesForLead(QRGlobals.agency.QRId, QRGlobals.client.Id, LineOfBusiness.Auto, true);

                    // This mirrors the home default selection: with nothing checked, the auto
                    // carriers are reloaded and every quotable one is checked.
                    if (clbAutoAvailableCarriers.CheckedItems.Count == 0)
                    {
                        LoadQuoteBotCarriersAuto(true);

                        if (this.lstSelectedSitesAuto.Items.Count == 0)
                        {
                            // Blank out the previous list of Auto Carriers
                            lstSelectedSitesAuto.Items.Clear();
                            pinkClient = false;
                            pinkAutoPolicy = false;

                            for (var i = 0; i < clbAutoAvailableCarriers.Items.Count; i++)
                            {
                                string carrier = clbAutoAvailableCarriers.Items[i].ToString();

                                if (!pinkAutoPolicy && !pinkClient && quotableAutoSites.Contains(carrier))
                                    clbAutoAvailableCarriers.SetItemCheckState(i, CheckState.Checked);
                            }
                        }
                    }

                    // autoResults keeps only the selected auto sites that also appear in the
                    // quotable list, in the selected order.
                    if (this.lstSelectedSitesAuto.Items.Count > 0)
                    {
                        for (var i = 0; i < lstSelectedSitesAuto.Items.Count; i++)
                        {
                            string potentialBotName = lstSelectedSitesAuto.Items[i].ToString();
                            if (quotableAutoSites.Contains(potentialBotName)) autoResults.Add(potentialBotName);
                        }
                    }
                }

                // The name and the ids are logged before and after the form objects are rebuilt a
                // second time, so that the log shows whether the rebuild changed them.
                Logging.writeLog("Lead being sent to BOT!", "BelmeRo");
                Logging.writeLog(String.Format("Lead Name before Creating Client Object From Form is {0} {1}", QRGlobals.client.NameFirst, QRGlobals.client.NameLast), "BelmeRo");
                Logging.writeLog(String.Format("Lead Client Id before Creating Client Object From Form is {0}", QRGlobals.client.Id), "BelmeRo");
                Logging.writeLog(String.Format("Lead Property Id before Creating Client Object From Form is {0}", QRGlobals.ho.Id), "BelmeRo");
                Logging.writeLog(String.Format("Lead Auto Policy Id before Creating Client Object From Form is {0}", QRGlobals.autoPolicy.Id), "BelmeRo");
                // The lead objects are rebuilt from the form again after the carrier-selection
                // steps above. This rebuild skips the flood object.
                createClientObjectFromForm();
                createPropertyObjectFromForm(args);
                CreateUnderwritingObjectFromForm();
                createAutoPolicyObjectFromForm();
                Logging.writeLog(String.Format("Lead Name after Creating Client Object From Form is {0} {1}", QRGlobals.client.NameFirst, QRGlobals.client.NameLast), "BelmeRo");
                Logging.writeLog(String.Format("Lead Client Id after Creating Client Object From Form is {0}", QRGlobals.client.Id), "BelmeRo");
                Logging.writeLog(String.Format("Lead Property Id after Creating Client Object From Form is {0}", QRGlobals.ho.Id), "BelmeRo");
                Logging.writeLog(String.Format("Lead Auto Policy Id after Creating Client Object From Form is {0}", QRGlobals.autoPolicy.Id), "BelmeRo");

                // Add Amwins site if conditions are met
                if (AddAmwins(QRGlobals.ho.FormType, QRGlobals.ho.State.ToUpper()) == true)
                {
                    if (!results.Contains("Amwins")) results.Insert(0, "Amwins");
                }                 
            }

            if (args.Contains("RemoteQuote"))
                Logging.writeLog(String.Format("Final Check: Client Id before automatic save when submitting to BOT is {0} and Form Lead Id is {1}", QRGlobals.client.Id, lblQuickViewClientId.Text), "BelmeRo");

            //Do we want to reset this client back to 0?
            bool doRESetOfClientId = false;
            // Holds the client id as it stood before any reset. Zero here marks a brand-new lead
            // for the audit, and a nonzero value is the source for cloning lead files.
            int holdClientIdFromApp = QRGlobals.client.Id;

            // Only a lead that already has an id is compared against the stored web lead.
            if (QRGlobals.client.Id != 0)
            {
                WebLead wl = QRFrontDoorClient.GetWebLeadById(QRGlobals.client.Id);

                if (wl != null)
                {
                    // The prompt appears only when every condition holds. The stored first name,
                    // last name and address must be nonempty; both names must differ
                    // case-insensitively; and GetNumbersOnly must differ for the two addresses. A
                    // change to the name alone never triggers it.
                    if (!string.IsNullOrEmpty(wl.NameFirst) &&
                        wl.NameFirst.ToUpper() != QRGlobals.client.NameFirst.ToUpper() &&
                        !string.IsNullOrEmpty(wl.NameLast) &&
                        wl.NameLast.ToUpper() != QRGlobals.client.NameLast.ToUpper() &&
                        !string.IsNullOrEmpty(wl.Address) &&
                        !string.IsNullOrEmpty(QRGlobals.ho.Address) &&
                        GetNumbersOnly(wl.Address) != GetNumbersOnly(QRGlobals.ho.Address)
                        )
                    {
                        Logging.writeLog("Lead name has changed. Displaying prompt message to user.", "BelmeRo");

                        DialogResult  dr = MessageBox.Show(this, "The name of your lead changed from " + wl.NameFirst + " " + wl.NameLast +  " to " + 
                            QRGlobals.client.NameFirst + " " + QRGlobals.client.NameLast + " and the Address changed from " + wl.Address 
                            + " to " + QRGlobals.ho.Address + "." + Environment.NewLine + Environment.NewLine +
                            "Do you want to create a new Lead instead of updating the existing lead?" + Environment.NewLine + Environment.NewLine+
                            "NOTE:  If you did NOT change the Name and Address, Please call support at " + QRGlobals.SupportNumber + " IMMEDIATELY!","Lead Changed",
                            MessageBoxButtons.YesNo);

                        // Choosing Yes zeroes the ids of the client, property, auto policy, flood
                        // and underwriting, and flags the reset for the file-clone step further
                        // down.
                        if (dr ==  DialogResult.Yes)
                        {
                            QRGlobals.client.Id = 0;
                            QRGlobals.ho.Id = 0;
                            QRGlobals.autoPolicy.Id = 0;
                            QRGlobals.flood.Id = 0;
                            QRGlobals.ho.underwriting.Id = 0;
                            doRESetOfClientId = true;
                        }
                    }
                }
            }

            

            DateTime startTime = DateTime.Now;
            // SaveLead returns either an error text or comma-separated ids in this order: client,
            // property, auto policy, then an optional flood id and an optional underwriting id.
            string resultId = QRFrontDoorClient.SaveLead(null);
            if (resultId.ToLower().Contains("error"))
            {
                MessageBox.Show(this, "LEAD NOT SAVED CORRECTLY!" + Environment.NewLine + resultId, "Call " + QRGlobals.SupportNumber + " For Assistance.");
                return false;
            }

            // A result without a comma leaves the client id at 0, which the check after this block
            // reports as a failed save.
            if (resultId.Contains(","))
            {
                string[] ids = resultId.Split(',');

                // Example: "101,202,303,404,505" sets client 101, property 202, auto policy 303,
                // flood 404 and underwriting 505. Every Lead_Id becomes 101, and flood and
                // underwriting get PropertyId 202. A non-numeric part makes Convert.ToInt32 throw.
                if (ids.Length >= 3) // Updated for Auto Policy
                {
                    QRGlobals.client.Id = Convert.ToInt32(ids[0]);

                    if (args.Contains("RemoteQuote"))
                        Logging.writeLog(String.Format("Final Check: Client Id after automatic save when submitting to BOT is {0}", QRGlobals.client.Id), "BelmeRo");

                    QRGlobals.ho.Id = Convert.ToInt32(ids[1]);
                    QRGlobals.ho.Lead_Id = QRGlobals.client.Id;
                    QRGlobals.autoPolicy.Id = Convert.ToInt32(ids[2]);
                    QRGlobals.autoPolicy.Lead_Id = QRGlobals.client.Id;

                    if (ids.Length >= 4) // Account for Flood Id
                    {
                        QRGlobals.flood.Id = Convert.ToInt32(ids[3]);
                        QRGlobals.flood.Lead_Id = QRGlobals.client.Id;
                        QRGlobals.flood.PropertyId = QRGlobals.ho.Id;
                    }

                    if (ids.Length >= 5)
                    {
                        QRGlobals.ho.underwriting.Id = Convert.ToInt32(ids[4]);
                        QRGlobals.ho.underwriting.Lead_Id = QRGlobals.client.Id;
                        QRGlobals.ho.underwriting.PropertyId = QRGlobals.ho.Id;
                    }
                }
                else
                {
                    // With fewer than three parts the raw result is shown and no id is updated.
                    // The garage, clone and audit steps below still run.
                    MessageBox.Show(this, resultId, "QRFrontDoorClient.SaveLead Error");;
                }
                // Garage ids queued for removal are marked deleted on the server, and the list is
                // then cleared so they are not sent twice.
                if (lstGaragesDelete.Items.Count > 0)
                {
                    foreach (string id in lstGaragesDelete.Items)
                    {
                        int garageId = ConvertStringToInteger(id);
                        QRFrontDoorClient.GarageMarkAsDeleted(QRGlobals.agency.DatabaseName, garageId);
                    }

                    lstGaragesDelete.Items.Clear();
                }
                // Garages are reloaded from the server under the saved client id, and the list
                // shown on the form is replaced with the reloaded one.
                if (QRGlobals.UseGarageList && QRGlobals.ho.GarageList.Count > 0)
                {
                    QRGlobals.ho.GarageList = QRFrontDoorClient.GetGarages(QRGlobals.client.Id);
                    SetGarageList(QRGlobals.ho.GarageList);
                }

                // save clone/copy lead files on save as.  Copy must be completed before the audit
                if (doRESetOfClientId)
                {
                    // Files are cloned from the previous lead id only when the user chose to
                    // create a new lead and an earlier id existed.
                    if (holdClientIdFromApp != 0)
                    {
                        CloneOtherLeadFiles(holdClientIdFromApp, "", "", "");                        
                    }
                }

                // AfterChange is serialized after the ids were written back, so it holds the saved
                // ids.
                var audit = new Audit()
                {
                    AfterChange = (new QRLead
                    {
                        Client = QRGlobals.client,
                        HO = QRGlobals.ho,
                        AutoPolicy = QRGlobals.autoPolicy,
                        Flood = QRGlobals.flood
                    }).ToJson(false),
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = QRGlobals.client.Id.ToString()
                };

                // A lead that had no id before is audited as Added with an empty BeforeChange. Any
                // other lead is audited as Modified against the snapshot, including one that was
                // reset to a new lead.
                if (holdClientIdFromApp == 0)
                {
                    audit.BeforeChange = string.Empty;
                    audit.AuditAction = AuditAction.Added;
                }
                else
                {
                    audit.BeforeChange = beforeClientJson;
                    audit.AuditAction = AuditAction.Modified;
                }

                QRFrontDoorClient.AddAudit(audit);
            }
            else
            {
                QRGlobals.client.Id = 0;
            }

            DateTime endTime = DateTime.Now;
            Double elapsedSeconds = endTime.Subtract(startTime).TotalSeconds;

            // Either a zero client id or a zero property id counts as a failed save, whichever
            // branch above produced it.
            if (QRGlobals.client.Id == 0 || QRGlobals.ho.Id == 0)
            {
                btnSaveLead.Text = "Error saving Client";
                Application.DoEvents();

                MessageBox.Show(this, "Error saving lead to database. Call BelmeRo support at " + QRGlobals.SupportNumber + ".", "Houston, we have a problem!");
                return false;
            }
            else
            {
                List<string> listWithFailures = new List<string>();
                List<string> listWithFailuresAuto = new List<string>();

                //Kick off any Bots, in background
                if (args.Contains("RemoteQuote"))
                {
                    // The submitting agent defaults to the logged-in user. SelectedAgent is
                    // cleared first, so the multi-user picker's choice applies only when it sets a
                    // non-blank value.
                    string agentEmail = QRGlobals.User.EmailAddress;
                    QRGlobals.SelectedAgent = null;

                    if (QRGlobals.MultiUser)
                    {
                        using (FormSelectUser formSelectUser = new FormSelectUser { StartPosition = FormStartPosition.CenterParent })
                            formSelectUser.ShowDialog(this);

                        if (!String.IsNullOrWhiteSpace(QRGlobals.SelectedAgent)) agentEmail = QRGlobals.SelectedAgent;
                    }

                    // The agency user is looked up by the chosen agent's email, and that user's
                    // AgencyUser_Id owns the report and every submission.
                    AgencyUser agencyUserByEmailAddress = QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.Agency_Id.ToString(), agentEmail);

                    // The lead, including drivers and autos, is assembled here and then converted
                    // with ToQRFrontDoor into the EllaNia types that BotSubmission carries.
                    QRLead qrLead = new QRLead {
                        Client = QRGlobals.client,
                        HO = QRGlobals.ho,
                        AutoPolicy = QRGlobals.autoPolicy,
                        Drivers = GetDriversList(),
                        Autos = QRGlobals.AutosList
                    };

                    CyviRix.EllaNia.QRLead qr = new CyviRix.EllaNia.QRLead {
                        Client = qrLead.Client.ToQRFrontDoor(),
                        HO = qrLead.HO.ToQRFrontDoor(),
                        AutoPolicy = qrLead.AutoPolicy.ToQRFrontDoor(),
                        Drivers = qrLead.Drivers.Select(x => x.ToQRFrontDoor()).ToList(),
                        Autos = qrLead.Autos.Select(x => x.ToQRFrontDoor()).ToList()
                    };

                    // When any chosen home or auto carrier is on an MFA list and the user is not
                    // MFA-ready, the user is offered the account manager. The submission goes
                    // ahead whatever the answer.
                    if (results.Any(x => QRGlobals.MFAHomeCarrierList.Contains(x)) ||
                        autoResults.Any(x => QRGlobals.MFAAutoCarrierList.Contains(x))){
                        if (!agencyUserByEmailAddress.IsMfaReady())
                        {
                            if (MessageBox.Show(@"One or more of the carriers you've selected requires MFA." + Environment.NewLine + Environment.NewLine +
                               "The BelmeRo account, " + agentEmail + ", is missing information to quote MFA carriers. An BelmeRo MFA preference (this is different from carrier preference) and either a text ready phone or email are needed." + Environment.NewLine + Environment.NewLine + "Would you like to complete this information now?", "Complete Account Information for MFA Quoting", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                using (FormAgencyUserManager formAum = new FormAgencyUserManager())
                                    formAum.ShowDialog(this);
                            }
                        }
                    }                      

                    // submit to BOT
                    var masterSubmission = new BotSubmission
                    {
                        AgencyUser_Id = agencyUserByEmailAddress.AgencyUser_Id,
                        LeadId = QRGlobals.client.Id,
                        Priority = 1,
                        QrLead = qr,
                        Series_Id = Guid.NewGuid(),
                        Report_Id = QRFrontDoorClient.CreateBotSubmissionReport(new BotSubmissionReport() { AgencyUser_Id = agencyUserByEmailAddress.AgencyUser_Id, Name = String.Format("Lead #{0} Batch (Auto-Generated)", QRGlobals.client.Id) }) // create a new recordable report
                    };

                    // SendToBotPressed stays true for the duration of the queueing and is reset
                    // after the result dialogs close.
                    QRGlobals.SendToBotPressed = true;

                    if (results.Count > 0)
                    {
                        // The home results are filtered again against the server's quotable sites
                        // for this saved lead.
                        List<string> quotablePropertySites = QRFrontDoorClient.GetQuotableSitesForLead(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.client.Id, LineOfBusiness.Home, true);
                        results = results.Where(x => quotablePropertySites.Contains(x)).ToList();

                        // At most three carriers that pass CanRunAsThreadedWebServiceSite are
                        // queued one by one, and all others go into a batch. Example: with five
                        // results where four pass, the first three passing run threaded and the
                        // other two are batched.
                        List<string> webServiceCarriers = results.FindAll(x => CanRunAsThreadedWebServiceSite(x, QRGlobals.client, QRGlobals.ho)).Take(3).ToList();

                        List<string> noWebServiceCarriers = results.Where(x => !webServiceCarriers.Contains(x)).ToList();

                        var homeFormType = QRFrontDoorExtensions.ToFormType(QRGlobals.ho.FormType);
                        masterSubmission.FormType = homeFormType;
                        // The task is started and not awaited, and its queue results are not
                        // examined. A failure here does not reach listWithFailures.
                        Task t = Task<ParallelLoopResult>.Factory.StartNew(() => Parallel.ForEach(webServiceCarriers.Take(3), web => {
                            // Each clone gets the home form type set directly. If QuoteBotFactory
                            // returns a non-blank bot name, an extra copy is queued under that
                            // name before the site itself.
                            BotSubmission botSub = masterSubmission.CloneWithSiteName(web);
                            botSub.FormType = homeFormType;
                            String sBot = QuoteBotFactory.GetBot(web, false);
                            if (!String.IsNullOrWhiteSpace(sBot)) {
                                BotSubmissionResult sr1 = QRFrontDoorClient.AddToBotQueue(botSub.CloneWithSiteName(sBot));
                            }
                            BotSubmissionResult sr2 = QRFrontDoorClient.AddToBotQueue(botSub);
                        }));

                        if (noWebServiceCarriers.Count > 0)
                        {
                            // Batched home sites are queued in one call, and the carrier names
                            // whose result is not successful are collected for the message.
                            List<BotSubmission> batchBotSubmissions = noWebServiceCarriers.Select(x => masterSubmission.CloneWithSiteName(x)).ToList();
                            List<BotSubmissionResult> botSubmissionResults = QRFrontDoorClient.AddBatchToBotQueue(batchBotSubmissions);

                            // collect sites that failed to be queued
                            listWithFailures.AddRange(botSubmissionResults
                                .Where(x => !x.Success)
                                .Select(x => x.CarrierName).ToList());
                        }
                    }
                    if (autoResults.Count > 0)
                    {
                        List<string> quotableAutoSites = QRFrontDoorClient.GetQuotableSitesForLead(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.client.Id, LineOfBusiness.Auto, true);
                        autoResults = autoResults.Where(x => quotableAutoSites.Contains(x))
                                                 .ToList();

                        // Unlike home, auto has no limit of three: every auto carrier passing
                        // CanRunAsThreadedWebServiceAutoSite is queued individually.
                        List<string> webServiceAutoCarriers = autoResults.FindAll(x => CanRunAsThreadedWebServiceAutoSite(x, QRGlobals.client, QRGlobals.autoPolicy));

                        List<string> noWebServiceAutoCarriers = autoResults.Where(x => !webServiceAutoCarriers.Contains(x)).ToList();

                        // The master form type is switched to Auto before the auto clones are made
                        // from it.
                        masterSubmission.FormType = CyviRix.EllaNia.FormType.Auto;

                        Task t2 = Task<ParallelLoopResult>.Factory.StartNew(() => Parallel.ForEach(webServiceAutoCarriers, web => {
                            BotSubmission botSub = masterSubmission.CloneWithSiteName(web);
                            BotSubmissionResult sr = QRFrontDoorClient.AddToBotQueue(botSub);
                        }));

                        if (noWebServiceAutoCarriers.Count > 0)
                        {
                            List<BotSubmission> batchBotSubmissions = noWebServiceAutoCarriers.Select(x => masterSubmission.CloneWithSiteName(x)).ToList();
                            List<BotSubmissionResult> botSubmissionResults = QRFrontDoorClient.AddBatchToBotQueue(batchBotSubmissions);

                            // collect sites that failed to be queued
                            listWithFailuresAuto.AddRange(botSubmissionResults
                                .Where(x => !x.Success)
                                .Select(x => x.CarrierName).ToList());
                        }
                    }
                    // Any batch failure shows per-line counts in place of the bot queue window.
                    // The status is then left unchanged.
                    if (listWithFailures.Count > 0 || listWithFailuresAuto.Count > 0)
                    {
                        String msgText = "";
                        if (listWithFailures.Count > 0) msgText += String.Format("{0} HOME sites were NOT ADDED.{1}", listWithFailures.Count, Environment.NewLine);
                        if (listWithFailuresAuto.Count > 0) msgText += String.Format("{0} AUTO sites were NOT ADDED.{1}", listWithFailuresAuto.Count, Environment.NewLine);

                        MessageBox.Show(this,
                          msgText + @"They are already in the queue waiting to be quoted.",
                          "Some Sites Not Added",
                          MessageBoxButtons.OK);
                    }
                    else
                    {
                        // Only a lead whose status is "New Lead" or "Verified" is promoted to
                        // "Quoted", both on the server and in the status combo. A status set any
                        // other way stays as it is.
                        if (QRGlobals.client.LeadStatus == "New Lead" || QRGlobals.client.LeadStatus == "Verified") {
                            QRGlobals.client.LeadStatus = "Quoted";
                            QRFrontDoorClient.UpdateStatus("Quoted", QRGlobals.client.Id.ToString());
                            if (QRGlobals.client.Id == QRGlobals.client.Id) SetControlText("Quoted", cboStatus);
                        }

                        // Show Bot Queue
                        using (var formBotQueue = new FormViewMyBotQueue { StartPosition = FormStartPosition.CenterParent })
                            formBotQueue.ShowDialog(this);
                    }

                    QRGlobals.SendToBotPressed = false;

                    // The quick-view labels show the ids assigned by the save.
                    lblQuickViewClientId.Text = QRGlobals.client.Id.ToString();
                    lblQuickViewPropertyId.Text = QRGlobals.ho.Id.ToString();
                    lblFloodId.Text = QRGlobals.flood.Id.ToString();
                    
                    btnSaveLead.Text = "Client Saved";
                    Application.DoEvents();

                    dgvDrivers.Refresh();
                    dgvAutos.Refresh();
                    // The "Client Saved" caption stays visible for a short wait before the default
                    // caption returns, and LeadChanged is then cleared.
                    WaitUsingTicks(2);
                    btnSaveLead.Text = "Save / Update";
                    QRGlobals.LeadChanged = false;
                    return true;
                } // end RemoteQuote
                else
                {
                    // A plain save ends with the same display updates and reset as the
                    // remote-quote path, without queueing anything.
                    lblQuickViewClientId.Text = QRGlobals.client.Id.ToString();
                    lblQuickViewPropertyId.Text = QRGlobals.ho.Id.ToString();
                    lblFloodId.Text = QRGlobals.flood.Id.ToString();

                    btnSaveLead.Text = "Client Saved";
                    Application.DoEvents();

                    dgvDrivers.Refresh();
                    dgvAutos.Refresh();
                    WaitUsingTicks(2);
                    btnSaveLead.Text = "Save / Update";
                    QRGlobals.LeadChanged = false;
                    return true;
                }
            }
        }
    }
}
